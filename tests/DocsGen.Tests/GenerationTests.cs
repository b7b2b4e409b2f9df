/*
 * End-to-end tests that run document generation two ways and compare the written output file with
 * expected text. One way is in process through the DocumentManager instance; the other runs
 * GenTrigger.exe under mono as a child process. Each run gets a fresh temp folder and writes the
 * template and data JSON there. It then reads output.docx back with ReadAllText, so the templates
 * here are plain text in the mark and directive syntax rather than Word packages. Generate calls
 * the manager's steps in a fixed order and closes it on success and on failure. The failure theory
 * checks only the start of each exception message.
 */
using System;
using System.Diagnostics;
using System.IO;
using GenLib;
using GenLib.Document;
using Xunit;

namespace DocsGen.Tests
{
    public class GenerationTests
    {
        /// <summary>
        /// Shared test data: each node has a Name, optional Attributes of Name/Value pairs and
        /// optional Descendants. The tests resolve dotted paths such as invoice.customer.name
        /// through descendant names down to an attribute. Each of the three item nodes holds a
        /// parts node, which gives the nested foreach test a second level.
        /// </summary>
        internal const string DATA = @"{ ""Name"": ""invoice"", ""Attributes"": [ { ""Name"": ""number"", ""Value"": ""2024-001"" }, { ""Name"": ""due"", ""Value"": ""05.03.2024"" } ], ""Descendants"": [
            { ""Name"": ""header"", ""Attributes"": [ { ""Name"": ""date"", ""Value"": ""2024-03-05"" } ] },
            { ""Name"": ""customer"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""ACME"" } ] },
            { ""Name"": ""items"", ""Descendants"": [
                { ""Name"": ""item"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""Widget"" }, { ""Name"": ""price"", ""Value"": ""5"" } ],
                  ""Descendants"": [ { ""Name"": ""parts"", ""Descendants"": [ { ""Name"": ""part"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""W1"" } ] },
                                                                           { ""Name"": ""part"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""W2"" } ] } ] } ] },
                { ""Name"": ""item"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""Gadget"" }, { ""Name"": ""price"", ""Value"": ""7"" } ],
                  ""Descendants"": [ { ""Name"": ""parts"", ""Descendants"": [ { ""Name"": ""part"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""G1"" } ] } ] } ] },
                { ""Name"": ""item"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""Gizmo"" }, { ""Name"": ""price"", ""Value"": ""9"" } ],
                  ""Descendants"": [ { ""Name"": ""parts"", ""Descendants"": [ { ""Name"": ""part"", ""Attributes"": [ { ""Name"": ""name"", ""Value"": ""Z1"" } ] } ] } ] } ] } ] }";

        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no dashes, so every call gets a distinct
        /// folder and runs do not overwrite each other's files.
        /// </summary>
        internal static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "docsgen-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>Generates as GenTrigger's Program does and reads the output document back.</summary>
        internal static string Generate(string template, string data = DATA)
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "template.docx"), template);
            File.WriteAllText(Path.Combine(folder, "data.json"), data);
            // Instance is one shared object, so each generation has to reach Close before the next
            // one starts; the assembly attribute in GrammarTests.cs keeps tests from running in
            // parallel.
            DocumentManager documentManager = DocumentManager.Instance;
            try
            {
                // The required call order is: load template, preprocess, create the output file,
                // fill it from the data, close; output.docx is read only after Close has returned.
                documentManager.LoadTempTemplateFromFile(Path.Combine(folder, "template.docx"));
                documentManager.Preprocess();
                documentManager.CreateDocument(Path.Combine(folder, "output.docx"));
                documentManager.GenerateDocument(Path.Combine(folder, "data.json"));
                documentManager.Close();
            }
            catch (Exception)
            {
                // Closing on the failure path releases the shared manager before the exception
                // reaches the test; the bare throw keeps the original message that
                // FailuresReportTheirCause inspects.
                documentManager.Close();
                throw;
            }
            return File.ReadAllText(Path.Combine(folder, "output.docx"));
        }

        /// <summary>
        /// Arguments are joined to the exe path with spaces, so each path passed in must contain no
        /// spaces.
        /// </summary>
        private static (string output, int exitCode) RunGenTrigger(string arguments)
        {
            var startInfo = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenTrigger.exe") + " " + arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardInput = true
            };
            using (Process process = Process.Start(startInfo))
            {
                // Closing stdin right away means the program gets end-of-input if it reads the
                // console.
                process.StandardInput.Close();
                // Reading stdout to the end before WaitForExit keeps the child from stalling on a
                // full output pipe.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return (output, process.ExitCode);
            }
        }

        /// <summary>
        /// One GenTrigger call covers both mark forms, escaped $ and #, currentDate and formatDate,
        /// foreach, tableforeach and include.
        /// </summary>
        [Fact]
        public void GenTriggerFillsATemplateWithEveryConstruct()
        {
            string folder = NewFolder();
            File.WriteAllText(Path.Combine(folder, "footer.docx"), "Thanks, $invoice.customer.name\n");
            // In C# source "\\$" is the template text \$, which the output shows as a literal $;
            // the include path is absolute, so the footer is found wherever the folder is.
            File.WriteAllText(Path.Combine(folder, "template.docx"), "Invoice ${invoice.number} for $invoice.customer.name, \\$ \\#\n"
                + "Printed ${currentDate()}, issued ${invoice.header.date.formatDate(\"dd.MM.yyyy\")}\n"
                + "#foreach ($item in $invoice.items)\n- ${item.name}\n#end\n"
                + "#tableforeach ($row in $invoice.items)\nName|Price|\n${row.name}|${row.price}|\n#end\n"
                + "#include (\"" + Path.Combine(folder, "footer.docx") + "\")\n");
            File.WriteAllText(Path.Combine(folder, "data.json"), DATA);

            var (output, exitCode) = RunGenTrigger($"{folder}/template.docx {folder}/data.json {folder}/output.docx");

            Assert.Equal(0, exitCode);
            Assert.Equal("Document generation successfull!\n", output);
            // currentDate prints the current day as dd.MM.yyyy, and formatDate rewrites the header
            // date into the same pattern. The table output is framed by one empty line before and
            // after, which the foreach lines are not.
            Assert.Equal("Invoice 2024-001 for ACME, $ #\n"
                + "Printed " + DateTime.Now.ToString("dd.MM.yyyy") + ", issued 05.03.2024\n"
                + "- Widget\n- Gadget\n- Gizmo\n"
                + "\nName|Price|\nWidget|5|\nGadget|7|\nGizmo|9|\n\n"
                + "Thanks, ACME\n", File.ReadAllText(Path.Combine(folder, "output.docx")));
        }

        /// <summary>
        /// A missing template still exits with code 0; EndsWith allows error text to be printed
        /// before the failure line. Two arguments instead of three give exit code 1 and the usage
        /// line alone.
        /// </summary>
        [Fact]
        public void GenTriggerReportsFailuresAndItsUsage()
        {
            string folder = NewFolder();
            var (output, exitCode) = RunGenTrigger($"{folder}/missing.docx {folder}/data.json {folder}/output.docx");
            Assert.Equal(0, exitCode);
            Assert.EndsWith("Document generation failed!\n", output);

            (output, exitCode) = RunGenTrigger("template.docx data.json");
            Assert.Equal(1, exitCode);
            Assert.Equal("Not enough arguments. Usage: <template_file> <data_file> <document_file>\n", output);
        }

        [Fact]
        public void MarksAreReplacedAndTheTextAroundThemKept()
        {
            // "\\\\\\$" in C# is \\\$ in the template: an escaped backslash then an escaped
            // dollar, which prints as \$. "\\#" is \#, which prints a bare #.
            Assert.Equal("To ACME (ACME), invoice 2024-001: \\$ and # stay.\n",
                Generate("To ${invoice.customer.name} ($invoice.customer.name), invoice ${invoice.number}: \\\\\\$ and \\# stay.\n"));
        }

        [Fact]
        public void ForeachRepeatsItsBlockPerItemAndNestedOnesPerOwnItem()
        {
            // Directive lines leave no line of their own in the output. The inner loop walks only
            // the parts of the current item, so each item lists its own parts. The one-line
            // foreach shows that a loop can also sit inside a single line.
            Assert.Equal("Before\nWidget:\n  * W1\n  * W2\nGadget:\n  * G1\nGizmo:\n  * Z1\nBetween\nWidget Gadget Gizmo\nAfter\n",
                Generate("Before\n#foreach ($item in $invoice.items)\n${item.name}:\n#foreach ($part in $item.parts)\n  * ${part.name}\n#end\n#end\n"
                    + "Between\n#foreach ($item in $invoice.items)${item.name} #end\nAfter\n"));
        }

        [Fact]
        public void TableForeachRepeatsTheSecondRowPerItem()
        {
            // The body is a two-row pipe table: the first row appears once as a header, and the
            // second is repeated for each item with its marks filled.
            Assert.Equal("Prices\n\nName|Price|\nWidget|5|\nGadget|7|\nGizmo|9|\n\nEnd\n",
                Generate("Prices\n#tableforeach ($row in $invoice.items)\nName|Price|\n${row.name}|${row.price}|\n#end\nEnd\n"));
        }

        [Fact]
        public void IncludeInsertsTheFileWithItsMarksFilled()
        {
            string footer = Path.Combine(NewFolder(), "footer.docx");
            File.WriteAllText(footer, "Yours, ${invoice.customer.name}\n");

            // The included file's marks are resolved against the same data, and its text replaces
            // the #include line.
            Assert.Equal("A|B|\nYours, ACME\nEnd\n", Generate("A|B|\n#include (\"" + footer + "\")\nEnd\n"));
        }

        /// <summary>
        /// One row without cells and a three-row body both fail the table check. A Name that is a
        /// number and text that is not JSON both count as invalid data. An unknown root variable is
        /// named in its message.
        /// </summary>
        [Theory]
        [InlineData("${invoice.customer.name", DATA, "SYNTAX ERROR: line 1:")]
        [InlineData("${invoice.number}", @"{ ""Name"": 1 }", "Data JSON file is invalid.")]
        [InlineData("${invoice.number}", "no json", "Data JSON file is invalid. ")]
        [InlineData("${order.number}", DATA, "Variable does not exist. Variable: order")]
        [InlineData("${invoice.customer.phone}", DATA, "Attribute does not exist.")]
        [InlineData("#foreach ($item in $invoice.items)${item.phone}#end", DATA, "Attribute does not exist.")]
        [InlineData("#tableforeach ($row in $invoice.items)\n${row.name}\n#end\n", DATA, "SYNTAX ERROR: Table for table foreach is not consistent.")]
        [InlineData("#tableforeach ($row in $invoice.items)\nName|\n${row.name}|\nTotal|\n#end\n", DATA, "SYNTAX ERROR: Table for table foreach is not consistent.")]
        public void FailuresReportTheirCause(string template, string data, string message)
        {
            // Record.Exception captures what Generate rethrows after closing the manager, so the
            // message is the original cause.
            Exception exception = Record.Exception(() => Generate(template, data));
            Assert.StartsWith(message, exception.Message);
        }
    }
}
