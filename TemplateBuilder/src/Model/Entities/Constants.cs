/*
 * Key names under which TreeViewManager registers tree icons and MetadataExecutor.SetIcon selects
 * them. Both sides must use these same strings.
 */
namespace TemplateBuilder.Model.Entities
{
    public static class Constants
    {
        public static readonly string DATE_TIME_IMAGE_KEY = "dateTimeImage";
        public static readonly string NUMBER_IMAGE_KEY = "numberImage";
        public static readonly string TEXT_IMAGE_KEY = "textImage";
        public static readonly string DEFAULT_IMAGE_KEY = "defaultImage";
        public static readonly string DIRECTIVE_IMAGE_KEY = "directiveImage";
        public static readonly string NODE_IMAGE_KEY = "nodeImage";
    }
}
