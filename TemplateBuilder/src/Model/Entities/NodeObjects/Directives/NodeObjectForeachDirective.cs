/*
 * Builds a foreach block for an element: #foreach ($var in $full.name), then a blank line, then
 * #end, leaving space for content between them. The control variable has all whitespace removed
 * and falls back to "variable" when nothing is left. The element's full name is used as given.
 */
using System;
using System.Text.RegularExpressions;
using TemplateBuilder.Model.Services;

namespace TemplateBuilder.Model.Entities.NodeObjects.Directives
{
    public class NodeObjectForeachDirective : NodeObjectDirective
    {
        private static readonly string DEFAULT_CONTROLLING_VARIABLE = "variable";

        private string controllingVariable;
        private string ControllingVariable
        {
            get { return controllingVariable; }

            set
            {
                string tempControllingVariable = value;
                // For example, " my var " becomes "myvar"; input made only of spaces becomes empty
                // and takes the default.
                tempControllingVariable = Regex.Replace(tempControllingVariable, @"\s+", string.Empty);
                if (tempControllingVariable == null || tempControllingVariable.Equals(string.Empty))
                    controllingVariable = DEFAULT_CONTROLLING_VARIABLE;
                else controllingVariable = tempControllingVariable;
            }
        }
        private string NodeObjectFullName { get; set; }
        public NodeObjectForeachDirective(string controllingVariable, string nodeObjectFullName)
        {
            ControllingVariable = controllingVariable;
            NodeObjectFullName = nodeObjectFullName;
            DirectiveType = ENodeObjectDirectiveType.Foreach;
        }

        public override string ToString()
        {
            return "#foreach ($" + ControllingVariable + " in $" + NodeObjectFullName + ")\n\n#end";
        }
    }
}
