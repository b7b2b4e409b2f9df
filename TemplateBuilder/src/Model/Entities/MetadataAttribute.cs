/*
 * One leaf field of the metadata tree. DataType selects its icon, and Example, when set, appears
 * in its label.
 */
namespace TemplateBuilder.Model.Entities
{
    public class MetadataAttribute
    {
        public EDataType DataType { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string Example { get; set; }
    }
}
