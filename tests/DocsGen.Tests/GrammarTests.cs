/*
 * Unit tests for the parser behind Generator.Instance.Analyze, checking the atom tree it builds
 * from template text rather than generated output. They cover variables with property and method
 * chains, foreach and tableforeach directives with nested blocks, escapes and plain text, and the
 * two syntax exception types. The helpers turn a Block's reversed atom list into text order and
 * cut source text by an ElementRange whose Stop is inclusive. The assembly attribute turns off
 * parallel test runs for the whole assembly, so the shared Generator and DocumentManager instances
 * are never used by two tests at once.
 */
using System.Collections.Generic;
using System.Linq;
using GenLib;
using GenLib.Entity;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DocsGen.Tests
{
    public class GrammarTests
    {
        /// <summary>The atoms of a block in text order (a Block keeps them reversed).</summary>
        private static List<Atom> Atoms(Block block) => Enumerable.Reverse(block.Atoms).ToList();

        /// <summary>
        /// Returns the top-level atoms of the parsed text in text order.
        /// </summary>
        private static List<Atom> Analyze(string text) => Atoms(Generator.Instance.Analyze(text).Block);

        /// <summary>
        /// Stop is inclusive, hence the +1: in the first test, "${customer.name}" runs from 5 to
        /// 20, so 20 - 5 + 1 = 16 characters.
        /// </summary>
        private static string Slice(string text, ElementRange range) => text.Substring(range.Start, range.Stop - range.Start + 1);

        [Fact]
        public void MarksAreVariablesCoveringTheWholeMark()
        {
            // Both mark forms give a Variable whose ToString is the dotted path without $ or
            // braces. The range of the braced form includes its braces. The final '.' after the
            // bare mark stays a Text atom and does not join the path.
            string text = "Dear ${customer.name} and $customer.name.";
            List<Atom> atoms = Analyze(text);

            Variable[] variables = atoms.OfType<Variable>().ToArray();
            Assert.Equal(2, variables.Length);
            Assert.All(variables, variable => Assert.Equal("customer.name", variable.ToString()));
            Assert.Equal("${customer.name}", Slice(text, variables[0].ElementRange));
            Assert.Equal("$customer.name", Slice(text, variables[1].ElementRange));
            Assert.Equal('.', ((Text)atoms.Last()).Character);
        }

        [Fact]
        public void MethodsFollowPropertiesOrStandAlone()
        {
            // A method after a property is flagged IsMethod, and its quoted argument is stored in
            // Parameter.ValueStr without the quotes.
            Variable formatted = Analyze("${order.date.formatDate(\"dd.MM.yyyy\")}").OfType<Variable>().Single();
            Assert.Equal("order", formatted.Identificator);
            Assert.False(formatted.PropertyOrMethodList[0].IsMethod);
            Assert.Equal("formatDate", formatted.PropertyOrMethodList[1].Name);
            Assert.True(formatted.PropertyOrMethodList[1].IsMethod);
            Assert.Equal("dd.MM.yyyy", formatted.PropertyOrMethodList[1].Parameter.ValueStr);

            // A method with no variable in front gets the identifier "this", in both the braced
            // and bare forms.
            foreach (string text in new[] { "${currentDate()}", "$currentDate()" })
            {
                Variable method = Analyze(text).OfType<Variable>().Single();
                Assert.Equal("this", method.Identificator);
                Assert.Equal("currentDate", method.PropertyOrMethodList.Single(m => m.IsMethod).Name);
            }

            Variable chained = Analyze("${currentDate().formatDate(\"yyyy-MM-dd\")}").OfType<Variable>().Single();
            Assert.Equal(new[] { "currentDate", "formatDate" }, chained.PropertyOrMethodList.Select(m => m.Name));
            Assert.Equal("yyyy-MM-dd", chained.PropertyOrMethodList[1].Parameter.ValueStr);
        }

        [Fact]
        public void DirectivesRunFromTheirHashToTheirEndAndHoldTheirBlocks()
        {
            // Lines here are separated by \r alone. The foreach range starts at index 2, just
            // after "A\r". IndexOf finds the outer "#end" that is followed by "\r#tableforeach",
            // and +4 takes the range through the last character of that #end. Each block range
            // runs from the \r after the header's closing parenthesis to the \r before its own
            // #end.
            string text = "A\r#foreach ($item in $order.items)\r${item.name}\r#foreach ($part in $item.parts)\r${part.name}\r#end\r#end\r"
                + "#tableforeach ($row in $order.items)\rName\r\r#end";
            List<Atom> atoms = Analyze(text);

            var foreachDirective = atoms.OfType<ForeachDirective>().Single();
            Assert.Equal("item", foreachDirective.ControlVariableId.Identificator);
            Assert.Equal("order.items", foreachDirective.ControlArray.ToString());
            Assert.Equal(text.Substring(2, text.IndexOf("#end\r#tableforeach") + 4 - 2), Slice(text, foreachDirective.ElementRange));
            Assert.Equal("\r${item.name}\r#foreach ($part in $item.parts)\r${part.name}\r#end\r", Slice(text, foreachDirective.Block.ElementRange));

            var nested = Atoms(foreachDirective.Block).OfType<ForeachDirective>().Single();
            Assert.Equal("item.parts", nested.ControlArray.ToString());
            Assert.Equal("\r${part.name}\r", Slice(text, nested.Block.ElementRange));

            var tableForeach = atoms.OfType<TableForeachDirective>().Single();
            Assert.Equal("row", tableForeach.ControlVariableId.Identificator);
            Assert.Equal("#tableforeach ($row in $order.items)\rName\r\r#end", Slice(text, tableForeach.ElementRange));
            Assert.Equal("\rName\r\r", Slice(text, tableForeach.Block.ElementRange));
        }

        [Fact]
        public void EscapesPlainTextAndIncludesAreReadAsText()
        {
            // In C# "\\$\\#\\\\" is \$\#\\, giving three EscapedChar atoms. Periods, parentheses,
            // commas and quotes stay Text. The #include at the end appears as a null last entry in
            // the atom list.
            List<Atom> atoms = Analyze("\\$\\#\\\\ a.b(c), \"d\" #include (\"a/b.txt\")");

            Assert.Equal(new[] { '$', '#', '\\' }, atoms.OfType<EscapedChar>().Select(escaped => escaped.Character));
            Assert.Equal(" a.b(c), \"d\" ", new string(atoms.OfType<Text>().Select(text => text.Character).ToArray()));
            Assert.Null(atoms.Last());
        }

        [Theory]
        [InlineData("Dear ${customer.name")]
        [InlineData("#foreach ($item in $order.items)\r${item.name}\r")]
        [InlineData("#foreach ($item $order.items)\r#end")]
        [InlineData("#tableforeach ($row in $order.items\r#end")]
        public void SyntaxErrorsAreReportedWithTheirPosition(string text)
        {
            var exception = Assert.Throws<AntlrSyntaxException>(() => Generator.Instance.Analyze(text));
            Assert.StartsWith("SYNTAX ERROR: line 1:", exception.Message);
        }

        [Theory]
        [InlineData("${currentDate().name}", "Parenthesis missing.")]
        [InlineData("${currentDate().name.x}", "Function must be followed by function only.")]
        public void AMethodMayBeFollowedByMethodsOnly(string text, string message)
        {
            var exception = Assert.Throws<CustomSyntaxException>(() => Generator.Instance.Analyze(text));
            Assert.Equal("SYNTAX ERROR: " + message, exception.Message);
        }
    }
}
