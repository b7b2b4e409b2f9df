/*
 * A named string value attached to a DataObject.
 */
namespace GenLib.Data
{
    public class DataAttribute
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
