/*
 * Converts one atom node into an entity. It is a single character of text, a single escaped
 * character, a variable, a formal, a property or method chain, or a directive, and the first
 * matching child decides which. It then records the atom's source range. The result is null if no
 * child matches.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;
    using GenLib.Util;

    internal class AtomVisitor : DocsGenParserBaseVisitor<Atom>
    {
        public override Atom VisitAtom([NotNull] DocsGenParser.AtomContext context)
        {
            Atom atom = null;

            if (context.TEXT() != null)
            {
                // Only the first character of the TEXT token is kept, so each TEXT atom holds one
                // character.
                atom = new Text(context.TEXT().GetText()[0]);
            }
            else if (context.ESCAPED_CHAR() != null)
            {
                // Index 1 takes the character after the first one in the token.
                atom = new EscapedChar(context.ESCAPED_CHAR().GetText()[1]);
            }
            else
            {
                if (context.variable() != null)
                {
                    atom = new VariableVisitor().Visit(context.variable());
                }
                else if (context.formal() != null)
                {
                    atom = new FormalVisitor().Visit(context.formal());
                }
                else if (context.property_or_method() != null)
                {
                    atom = new PropertyOrMethodVisitor().Visit(context.property_or_method());
                }
                else if (context.directive() != null)
                {
                    atom = new DirectiveVisitor().Visit(context.directive());
                }
            }

            if (atom != null)
            {
                atom.ElementRange = ElementUtil.GetElementRange(context);
            }

            if (atom is Directive)
            {
                // Directive ranges start one position earlier than their context; a range starting
                // at 10 becomes 9.
                atom.ElementRange.Start -= 1;
            }

            return atom;
        }
    }
}
