/*
 * A parsed foreach directive: the loop variable, the variable naming the array, and the block
 * repeated for each element; it is marked FOREACH for DirectiveBuilder.
 */
using GenLib.Entity.Enum;

namespace GenLib.Entity
{
    class ForeachDirective : Directive
    {
        public Variable ControlVariableId { get; set; }

        public Variable ControlArray { get; set; }

        public Block Block { get; set; }

        public ForeachDirective(Variable controlVariableId, Variable controlArray, Block block)
        {
            ControlVariableId = controlVariableId;
            ControlArray = controlArray;
            Block = block;
            DirectiveType = EDirectiveType.FOREACH;
        }
    }
}
