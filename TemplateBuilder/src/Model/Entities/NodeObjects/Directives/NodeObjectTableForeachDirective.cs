/*
 * Builds a table-foreach mark for an element: a single line #tableforeach ($var in $full.name)
 * with no closing #end, unlike the foreach directive. The control variable gets the same
 * whitespace removal and "variable" default. It is readable from outside, but only the constructor
 * sets it.
 */
using System;
using System.Text.RegularExpressions;
using TemplateBuilder.Model.Services;

namespace TemplateBuilder.Model.Entities.NodeObjects.Directives
{
    public class NodeObjectTableForeachDirective : NodeObjectDirective
    {
        private static readonly string DEFAULT_CONTROLLING_VARIABLE = "variable";

        private string controllingVariable;
        public string ControllingVariable
        {
            get { return controllingVariable; }

            private set
            {
                string tempControllingVariable = value;
                // For example, "row item" becomes "rowitem"; whitespace-only input becomes empty
                // and takes the default.
                tempControllingVariable = Regex.Replace(tempControllingVariable, @"\s+", string.Empty);
                if (tempControllingVariable == null || tempControllingVariable.Equals(string.Empty))
                    controllingVariable = DEFAULT_CONTROLLING_VARIABLE;
                else controllingVariable = tempControllingVariable;
            }
        }
        private string NodeObjectFullName { get; set; }
        public NodeObjectTableForeachDirective(string controllingVariable, string nodeObjectFullName)
        {
            ControllingVariable = controllingVariable;
            NodeObjectFullName = nodeObjectFullName;
            DirectiveType = ENodeObjectDirectiveType.TableForeach;
        }

        public override string ToString()
        {
            return "#tableforeach ($" + ControllingVariable + " in $" + NodeObjectFullName + ")";
        }
    }
}
