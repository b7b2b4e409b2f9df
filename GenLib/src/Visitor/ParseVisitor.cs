/*
 * Entry point of the tree visit: it converts the root block and wraps it in a Parse object.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class ParseVisitor : DocsGenParserBaseVisitor<Parse>
    {
        public override Parse VisitParse([NotNull] DocsGenParser.ParseContext context)
        {
            return new Parse(new BlockVisitor().Visit(context.block()));
        }
    }
}
