/*
 * Turns template text into a final document in two stages. The ANTLR lexer and parser build a
 * syntax tree, and ParseVisitor converts that tree into a Parse object. Generate then hands the
 * Parse object and the data root to DocumentBuilder to render text, while Analyze stops after the
 * Parse object. Both methods replace the parser's error listeners, so the first syntax error
 * throws AntlrSyntaxException out of parse().
 */
using GenLib.Builder;
using GenLib.Data;
using GenLib.Entity;
using GenLib.Visitor;
using Antlr4.Runtime;

namespace GenLib
{
    /// <summary>
    /// Single shared instance reached through Instance; the private constructor prevents creating
    /// others.
    /// </summary>
    public class Generator
    {
        private static readonly Generator INSTANCE = new Generator();

        private Generator()
        {
        }

        public static Generator Instance => INSTANCE;

        public string Generate(string inputText, DataObject dataRoot)
        {
            // PARSE INPUT TO AST
            DocsGenLexer lex = new DocsGenLexer(new AntlrInputStream(inputText));
            DocsGenParser parser = new DocsGenParser(new CommonTokenStream(lex));
            // This removes ANTLR's default console listener, so syntax errors are no longer only
            // printed and parsing is not allowed to continue past them.
            parser.RemoveErrorListeners();
            parser.AddErrorListener(SyntaxErrorListener.Instance);
            var parseTree = parser.parse();
            // BUILD PARSE OBJECT
            Parse parse = new ParseVisitor().Visit(parseTree);
            // BUILD TEXT
            var docsBuilder = new DocumentBuilder(parse, dataRoot);
            var finalText = docsBuilder.BuildText();
            // RETURNING OF FINAL TEXT
            return finalText;
        }

        /// <summary>
        /// Does the same parsing and visiting as Generate but needs no data, returning the Parse
        /// structure without rendering text.
        /// </summary>
        public Parse Analyze(string inputText)
        {
            // PARSE INPUT TO AST
            DocsGenLexer lex = new DocsGenLexer(new AntlrInputStream(inputText));
            DocsGenParser parser = new DocsGenParser(new CommonTokenStream(lex));
            parser.RemoveErrorListeners();
            parser.AddErrorListener(SyntaxErrorListener.Instance);
            var parseTree = parser.parse();
            // BUILD PARSE OBJECT
            Parse parse = new ParseVisitor().Visit(parseTree);

            return parse;
        }
    }

    /// <summary>
    /// Connects a Parse object and a data root to ParseBuilder, which renders the output into the
    /// static Builder.FinalText field.
    /// </summary>
    internal class DocumentBuilder
    {
        private readonly Parse _parse;
        private readonly DataObject _dataRoot;

        public DocumentBuilder(Parse parse, DataObject dataRoot)
        {
            this._parse = parse;
            this._dataRoot = dataRoot;
        }

        public string BuildText()
        {
            // The reset must come first because FinalText is static; without it, text left from an
            // earlier document would stay at the start of this result.
            Builder.Builder.FinalText = "";
            ParseBuilder parseBuilder = new ParseBuilder(_parse, _dataRoot);
            parseBuilder.Build();
            // The result is read back from the static field after Build returns, not from a return
            // value.
            return Builder.Builder.FinalText;
        }
    }
}
