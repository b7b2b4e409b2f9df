/*
 * Builds one block: pushes its controlling-variable scope, builds its atoms through AtomBuilder,
 * then pops that scope so later lookups no longer see it.
 */
using Antlr4.Runtime.Misc;
using GenLib.Entity;

namespace GenLib.Builder{
    class BlockBuilder : Builder{

        public Block Block {get; set;}
        public BlockBuilder(Block block) : base()
        {
            Block = block;
        }

        public void Build()
        {
            AddControllingVariables(Block.controllingVariables);
            new AtomBuilder(Block.Atoms).Build();
            RemoveLastControllingVarsList();
        }
    }
}
