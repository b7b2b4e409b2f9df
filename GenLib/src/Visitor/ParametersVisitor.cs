/*
 * Reads the single parameter child of a parameters node. It returns one Parameter, not a list.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class ParametersVisitor : DocsGenParserBaseVisitor<Parameter>
    {
        public override Parameter VisitParameters([NotNull] DocsGenParser.ParametersContext context)
        {
            return new ParameterVisitor().Visit(context.parameter());
        }
    }
}
