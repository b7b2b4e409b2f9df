/*
 * Converts a formal node into a Variable. It takes the plain id if there is one, and otherwise
 * delegates to FormalPropertyOrMethodVisitor.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class FormalVisitor : DocsGenParserBaseVisitor<Variable>
    {
        public override Variable VisitFormal([NotNull] DocsGenParser.FormalContext context)
        {
            // IsEmpty is checked as well as null, so a node that exists but holds no tokens falls
            // through to the next case.
            if (context.id() != null && !context.id().IsEmpty)
            {
                return new Variable(context.id().GetText());
            }

            if (context.formal_property_or_method() != null && !context.formal_property_or_method().IsEmpty)
            {
                return new FormalPropertyOrMethodVisitor().Visit(context.formal_property_or_method());
            }

            // This is reached when neither child exists or both are empty.
            throw new CustomSyntaxException(ErrorType.INCONSISTENT_FORMAL_VISITOR);
        }
    }
}
