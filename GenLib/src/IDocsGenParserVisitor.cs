using System;
using DFA = Antlr4.Runtime.Dfa.DFA;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Sharpen;
using Antlr4.Runtime.Tree;
using DecisionState = Antlr4.Runtime.Atn.DecisionState;

[System.CodeDom.Compiler.GeneratedCode("ANTLR", "4.9.1")]
[System.CLSCompliant(false)]
public interface IDocsGenParserVisitor<Result> : IParseTreeVisitor<Result> {
	Result VisitParse([NotNull] DocsGenParser.ParseContext context);

	Result VisitBlock([NotNull] DocsGenParser.BlockContext context);
	Result VisitAtom([NotNull] DocsGenParser.AtomContext context);
	Result VisitFormal([NotNull] DocsGenParser.FormalContext context);
	Result VisitVariable([NotNull] DocsGenParser.VariableContext context);
	Result VisitProperty_or_method([NotNull] DocsGenParser.Property_or_methodContext context);
	Result VisitFormal_property_or_method([NotNull] DocsGenParser.Formal_property_or_methodContext context);
	Result VisitDirective([NotNull] DocsGenParser.DirectiveContext context);
	Result VisitProperty_end([NotNull] DocsGenParser.Property_endContext context);
	Result VisitParameters([NotNull] DocsGenParser.ParametersContext context);
	Result VisitForeach_directive([NotNull] DocsGenParser.Foreach_directiveContext context);
	Result VisitTableforeach_directive([NotNull] DocsGenParser.Tableforeach_directiveContext context);
	Result VisitInclude_directive([NotNull] DocsGenParser.Include_directiveContext context);
	Result VisitEnd([NotNull] DocsGenParser.EndContext context);
	Result VisitParameter([NotNull] DocsGenParser.ParameterContext context);
	Result VisitId([NotNull] DocsGenParser.IdContext context);
}
