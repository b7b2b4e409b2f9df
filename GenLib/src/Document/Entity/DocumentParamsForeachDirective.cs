/*
 * Holds the loop variable and control array of a foreach directive as text produced by
 * Variable.ToString, so a path keeps only the part before its first method call.
 */
using GenLib.Entity;

namespace GenLib.Document.Entity
{
    /// <summary>
    /// Class providing parameters of foreach directive.
    /// </summary>
    public class DocumentParamsForeachDirective : DocumentParams
    {
        public string ControlVariableId { get; private set; }
        public string ControlArray { get; private set; }

        public DocumentParamsForeachDirective(Variable controlVariableId, Variable controlArray)
        {
            ControlVariableId = controlVariableId.ToString();
            ControlArray = controlArray.ToString();
        }
    }
}
