/*
 * A metadata tree node read from JSON, with leaf Attributes and child Descendants. Array objects
 * are shown without their children.
 */
using System.Collections.Generic;

namespace TemplateBuilder.Model.Entities
{
    public class MetadataObject
    {
        public string Name { get; set; }
        public string Label { get; set; }
        public bool IsArray { get; set; }
        public bool IsExpanded { get; set; }
        public List<MetadataAttribute> Attributes { get; set; }
        public List<MetadataObject> Descendants { get; set; }
    }
}
