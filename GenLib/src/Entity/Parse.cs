/*
 * The parse result, wrapping the template's top-level block.
 */
namespace GenLib.Entity
{
    public class Parse
    {
        public Block Block { get; private set; }

        public Parse(Block block)
        {
            Block = block;
        }
    }
}
