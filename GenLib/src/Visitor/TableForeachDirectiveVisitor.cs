/*
 * Builds a TableForeachDirective from a loop variable, the chain it iterates and the body block,
 * in the same way as ForeachDirectiveVisitor. The loop variable is registered in the body block's
 * controllingVariables under its identifier.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class TableForeachDirectiveVisitor : DocsGenParserBaseVisitor<TableForeachDirective>
    {
        public override TableForeachDirective VisitTableforeach_directive([NotNull] DocsGenParser.Tableforeach_directiveContext context)
        {
            Variable localVariable = new VariableVisitor().Visit(context.variable());
            Variable propOrMethod = new PropertyOrMethodVisitor().Visit(context.property_or_method());
            Block block = new BlockVisitor().Visit(context.block());

            // The body is built before the loop variable is registered in its
            // controllingVariables, so the variable is scoped to this block only.
            block.controllingVariables.Add(localVariable.Identificator, new ControllingVariable(localVariable.Identificator));

            return new TableForeachDirective(localVariable, propOrMethod, block);
        }
    }
}
