/*
 * Checks formatDate in three places: inside generated templates, in the method library called
 * directly, and in the add-in's method node, which refuses bad formats before insertion. Each test
 * changes the current culture, and Dispose restores the culture that was current when the test
 * class was created.
 */
using System;
using System.Globalization;
using GenLib.Entity;
using GenLib.Methods;
using TemplateBuilder.Model.Entities.NodeObjects.Methods;
using Xunit;

namespace DocsGen.Tests
{
    /// <summary>Runs under en-US, where "18.12.2026" is no date and "05.03.2024" reads as 3 May.</summary>
    public class DateTests : IDisposable
    {
        /// <summary>
        /// Saved when xUnit creates the class for a test, and put back in Dispose after that test.
        /// </summary>
        private readonly CultureInfo culture = CultureInfo.CurrentCulture;

        public DateTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = culture;
        }

        [Fact]
        public void FormatDateFormatsDataDatesAndTheCurrentDate()
        {
            // The due date is written both with and without formatDate, and currentDate() is
            // compared with DateTime.Now formatted the same way; TrimEnd drops trailing whitespace
            // from the generated output.
            Assert.Equal("05.03.2024 / 2024-03-05, 05.03.2024 / " + DateTime.Now.ToString("yyyy-MM-dd"),
                GenerationTests.Generate("${invoice.header.date.formatDate(\"dd.MM.yyyy\")} / ${invoice.due.formatDate(\"yyyy-MM-dd\")}, ${invoice.due} / "
                    + "${currentDate().formatDate(\"yyyy-MM-dd\")}").TrimEnd());
        }

        [Theory]
        [InlineData("18.12.2026", "yyyy-MM-dd", "2026-12-18")]
        [InlineData("2024-03-05", "d. MMMM yyyy", "5. March 2024")]
        public void FormatDateReadsTheCurrentDateFormAndIsoDates(string input, string format, string expected)
        {
            Assert.Equal(expected, MethodsLib.MethodFormatDate(input, new Parameter(format)));
        }

        [Theory]
        [InlineData("no date", "dd.MM.yyyy", "Datetime value is not valid.")]
        [InlineData("18.12.2026", "", "Datetime format is not valid.")]
        [InlineData("18.12.2026", "DD.MM.YYYY", "Datetime format is not valid.")]
        public void FormatDateRefusesValuesAndFormatsThatAreNoDates(string input, string format, string message)
        {
            // The library throws its own GenLib.DateTimeFormatException, whose message tells a bad
            // value apart from a bad format.
            var exception = Assert.Throws<GenLib.DateTimeFormatException>(() => MethodsLib.MethodFormatDate(input, new Parameter(format)));
            Assert.Equal(message, exception.Message);
        }

        [Fact]
        public void TheAddInAcceptsDateFormatsAndRefusesOthers()
        {
            foreach (string format in new[] { "dd.MM.yyyy", "yyyy-MM-dd", "d. MMMM yyyy" })
            {
                Assert.Equal(".formatDate(\"" + format + "\")", new NodeObjectFormatDateMethod(format).ToString());
            }
            foreach (string format in new[] { "", "DD.MM.YYYY" })
            {
                // The add-in throws a separate TemplateBuilder.DateTimeFormatException while the
                // node is constructed, and its message ends with the format that was entered.
                var exception = Assert.Throws<TemplateBuilder.DateTimeFormatException>(() => new NodeObjectFormatDateMethod(format));
                Assert.Equal("Datetime format is not valid. Entered format: " + format, exception.Message);
            }
        }
    }
}
