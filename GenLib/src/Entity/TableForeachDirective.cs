/*
 * A parsed table foreach directive with a loop variable, a control array and a repeated block; it
 * is marked TABLE_FOREACH so DirectiveBuilder sends it to the table builder.
 */
using GenLib.Entity.Enum;

namespace GenLib.Entity
{
    public class TableForeachDirective : Directive
    {
        public Variable ControlVariableId { get; set; }

        public Variable ControlArray { get; set; }

        public Block Block { get; set; }

        public TableForeachDirective(Variable controlVariableId, Variable controlArray, Block block)
        {
            ControlVariableId = controlVariableId;
            ControlArray = controlArray;
            Block = block;
            DirectiveType = EDirectiveType.TABLE_FOREACH;
        }
    }
}
