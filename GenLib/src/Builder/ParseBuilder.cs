/*
 * Entry point of a build: the constructor stores the data root in the shared static DataRoot, and
 * Build then builds the top-level block.
 */
using Antlr4.Runtime.Misc;
using GenLib.Data;
using GenLib.Entity;
using GenLib.Entity.Enum;

namespace GenLib.Builder{
    class ParseBuilder : Builder{

        public Parse Parse {get; set;}

        public ParseBuilder(Parse parse, DataObject dataRoot)
        {
            Parse = parse;
            DataRoot = dataRoot;
        }

        public void Build()
        {
            new BlockBuilder(Parse.Block).Build();
        }
    }
}
