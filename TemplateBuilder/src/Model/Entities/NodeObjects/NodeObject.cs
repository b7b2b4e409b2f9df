/*
 * Base for items taken from the metadata tree. It holds the dotted full name and the label, and
 * each subclass builds its own TemplateMark. ToString returns the label, so the object shows as
 * its label wherever it is turned into text.
 */
using TemplateBuilder.Model.Entities.Metadata;
using TemplateBuilder.Model.Services;

namespace TemplateBuilder.Model.Entities.NodeObjects
{
    public abstract class NodeObject
    {
        public abstract string TemplateMark { get; }
        public ENodeObjectType ObjectType { get; set; }
        public string NodeObjectFullName { get; set; }
        public string Label { get; set; }

        public NodeObject(string nodeObjectFullName, string label)
        {
            NodeObjectFullName = nodeObjectFullName;
            Label = label;
        }

        public override string ToString()
        {
            return Label;
        }
    }
}
