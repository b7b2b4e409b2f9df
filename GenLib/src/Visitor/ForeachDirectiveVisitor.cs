/*
 * Builds a ForeachDirective from its loop variable, the chain being iterated and the body block.
 * It registers the loop variable in the body block's own controllingVariables.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class ForeachDirectiveVisitor : DocsGenParserBaseVisitor<ForeachDirective>
    {
        public override ForeachDirective VisitForeach_directive([NotNull] DocsGenParser.Foreach_directiveContext context)
        {
            Variable localVariable = new VariableVisitor().Visit(context.variable());
            Variable propOrMethod = new PropertyOrMethodVisitor().Visit(context.property_or_method());
            Block block = new BlockVisitor().Visit(context.block());

            // The loop variable is keyed by its identifier in the freshly built body block, so
            // only atoms inside this body see it as a controlling variable.
            block.controllingVariables.Add(localVariable.Identificator, new ControllingVariable(localVariable.Identificator));

            return new ForeachDirective(localVariable, propOrMethod, block);
        }
    }
}
