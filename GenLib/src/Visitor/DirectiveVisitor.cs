/*
 * Chooses between the two directive kinds by checking which child node exists, and hands the work
 * to the matching visitor. It returns null if neither child is present.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class DirectiveVisitor : DocsGenParserBaseVisitor<Directive>
    {
        public override Directive VisitDirective([NotNull] DocsGenParser.DirectiveContext context)
        {
            Directive directive = null;

            if (context.foreach_directive() != null)
            {
                directive = new ForeachDirectiveVisitor().Visit(context.foreach_directive());
            }
            else if (context.tableforeach_directive() != null)
            {
                directive = new TableForeachDirectiveVisitor().Visit(context.tableforeach_directive());
            }

            return directive;
        }
    }
}
