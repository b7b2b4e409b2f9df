/*
 * A data tree node with a name, string attributes and child nodes, filled by JSON deserialization.
 */
using System.Collections.Generic;

namespace GenLib.Data
{
    public class DataObject
    {
        public string Name { get; set; }
        public List<DataAttribute> Attributes { get; set; }
        public List<DataObject> Descendants { get; set; }
    }
}
