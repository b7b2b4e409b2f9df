/*
 * Builds a Variable from a parsed variable node, using the id text when present and otherwise the
 * REFERENCE token text without its first character; no property or method accesses are added here.
 */
using GenLib.Entity;

namespace GenLib.Visitor
{
    class VariableVisitor : DocsGenParserBaseVisitor<Variable>
    {
        public override Variable VisitVariable(DocsGenParser.VariableContext context)
        {
            string ident;
            if (context.id() != null)
            {
                ident = context.id().GetText();
            }
            else
            {
                ident = context.REFERENCE().GetText().Remove(0, 1);
            }
            Variable variable = new Variable(ident);
            return variable;
        }
    }
}
