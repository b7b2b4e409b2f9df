/*
 * Converts one literal parameter into a Parameter: a string with every double-quote character
 * removed, or an integer. It returns null for any other token.
 */
namespace GenLib.Visitor
{
    using Antlr4.Runtime.Misc;
    using Antlr4.Runtime.Tree;
    using GenLib.Entity;

    internal class ParameterVisitor : DocsGenParserBaseVisitor<Parameter>
    {
        public override Parameter VisitParameter([NotNull] DocsGenParser.ParameterContext context)
        {
            Parameter parameter = null;

            if (context.STRING() != null)
            {
                // Every quote character is removed, embedded ones included, not only the
                // surrounding pair.
                parameter = new Parameter(context.STRING().GetText().Replace("\"", string.Empty));
            }
            else if (context.INTEGER() != null)
            {
                // int.Parse throws OverflowException for digit strings beyond the Int32 range.
                parameter = new Parameter(int.Parse(context.INTEGER().GetText()));
            }

            return parameter;
        }
    }
}
