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
public interface IDocsGenParserListener : IParseTreeListener {
	void EnterParse([NotNull] DocsGenParser.ParseContext context);
	void ExitParse([NotNull] DocsGenParser.ParseContext context);
	void EnterBlock([NotNull] DocsGenParser.BlockContext context);
	void ExitBlock([NotNull] DocsGenParser.BlockContext context);
	void EnterAtom([NotNull] DocsGenParser.AtomContext context);
	void ExitAtom([NotNull] DocsGenParser.AtomContext context);
	void EnterFormal([NotNull] DocsGenParser.FormalContext context);
	void ExitFormal([NotNull] DocsGenParser.FormalContext context);
	void EnterVariable([NotNull] DocsGenParser.VariableContext context);
	void ExitVariable([NotNull] DocsGenParser.VariableContext context);
	void EnterProperty_or_method([NotNull] DocsGenParser.Property_or_methodContext context);
	void ExitProperty_or_method([NotNull] DocsGenParser.Property_or_methodContext context);
	void EnterFormal_property_or_method([NotNull] DocsGenParser.Formal_property_or_methodContext context);
	void ExitFormal_property_or_method([NotNull] DocsGenParser.Formal_property_or_methodContext context);
	void EnterDirective([NotNull] DocsGenParser.DirectiveContext context);
	void ExitDirective([NotNull] DocsGenParser.DirectiveContext context);
	void EnterProperty_end([NotNull] DocsGenParser.Property_endContext context);
	void ExitProperty_end([NotNull] DocsGenParser.Property_endContext context);
	void EnterParameters([NotNull] DocsGenParser.ParametersContext context);
	void ExitParameters([NotNull] DocsGenParser.ParametersContext context);
	void EnterForeach_directive([NotNull] DocsGenParser.Foreach_directiveContext context);
	void ExitForeach_directive([NotNull] DocsGenParser.Foreach_directiveContext context);
	void EnterTableforeach_directive([NotNull] DocsGenParser.Tableforeach_directiveContext context);
	void ExitTableforeach_directive([NotNull] DocsGenParser.Tableforeach_directiveContext context);
	void EnterInclude_directive([NotNull] DocsGenParser.Include_directiveContext context);
	void ExitInclude_directive([NotNull] DocsGenParser.Include_directiveContext context);
	void EnterEnd([NotNull] DocsGenParser.EndContext context);
	void ExitEnd([NotNull] DocsGenParser.EndContext context);
	void EnterParameter([NotNull] DocsGenParser.ParameterContext context);
	void ExitParameter([NotNull] DocsGenParser.ParameterContext context);
	void EnterId([NotNull] DocsGenParser.IdContext context);
	void ExitId([NotNull] DocsGenParser.IdContext context);
}
