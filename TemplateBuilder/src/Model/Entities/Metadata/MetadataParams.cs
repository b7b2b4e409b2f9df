/*
 * Tag stored on each metadata tree node. It holds the metadata item behind the node plus an
 * optional control variable id and control array, which are both null through the one-argument
 * constructor. NodeManager uses the id when both are set.
 */
namespace TemplateBuilder.Model.Entities.Metadata
{
    public class MetadataParams
    {
        public object MetadataClass { get; private set; }
        public string ControlVariableId { get; private set; }
        public string ControlArray { get; private set; }

        public MetadataParams(object metadataClass) : this(metadataClass, null, null) { }
        public MetadataParams(object metadataClass, string controlVariableId, string controlArray)
        {
            MetadataClass = metadataClass;
            ControlVariableId = controlVariableId;
            ControlArray = controlArray;
        }
    }
}
