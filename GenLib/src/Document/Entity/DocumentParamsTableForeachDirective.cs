/*
 * Holds the loop variable and control array of a table foreach directive as text from
 * Variable.ToString; any method call and everything after it are dropped.
 */
using GenLib.Entity;

namespace GenLib.Document.Entity
{
    /// <summary>
    /// Class providing parameters of table foreach directive.
    /// </summary>
    public class DocumentParamsTableForeachDirective : DocumentParams
    {
        public string ControlVariableId { get; private set; }
        public string ControlArray { get; private set; }

        public DocumentParamsTableForeachDirective(Variable controlVariableId, Variable controlArray)
        {
            ControlVariableId = controlVariableId.ToString();
            ControlArray = controlArray.ToString();
        }
    }
}
