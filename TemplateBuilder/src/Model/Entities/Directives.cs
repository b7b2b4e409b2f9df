/*
 * Text names of the foreach and table-foreach directives.
 */
namespace TemplateBuilder.Model.Entities
{
    public static class Directives
    {
        public static readonly string FOREACH = "Foreach";
        public static readonly string TABLE_FOREACH = "Table foreach";
    }
}
