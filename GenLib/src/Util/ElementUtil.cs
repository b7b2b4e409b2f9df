/*
 * Turns an ANTLR rule context into an ElementRange running from its first token's start index to
 * its last token's stop index.
 */
using GenLib.Entity;

namespace GenLib.Util
{
    public static class ElementUtil
    {
        public static ElementRange GetElementRange(Antlr4.Runtime.ParserRuleContext context) 
        {
            return new ElementRange(context.Start.StartIndex, context.Stop.StopIndex);
        }
    }
}
