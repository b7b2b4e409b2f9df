/*
 * Turns the first ANTLR syntax error into an AntlrSyntaxException, so parsing stops there instead
 * of recovering. The message holds the line, the column and ANTLR's text.
 */
using Antlr4.Runtime;
using System.IO;

namespace GenLib
{
    internal class SyntaxErrorListener : BaseErrorListener
    {
        /// <summary>
        /// The listener holds no state, so one shared instance serves every parser.
        /// </summary>
        public static SyntaxErrorListener Instance => INSTANCE;

        private static readonly SyntaxErrorListener INSTANCE = new SyntaxErrorListener();

        public override void SyntaxError(TextWriter output, IRecognizer recognizer, IToken offendingSymbol, int line, int charPositionInLine, string msg, RecognitionException e)
        {
            throw new AntlrSyntaxException("SYNTAX ERROR: line " + line + ":" + charPositionInLine + " " + msg);
        }
    }
}
