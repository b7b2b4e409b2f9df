using GenLib.Document.Entity;
using GenLib.Entity;
using Microsoft.Office.Interop.Word;
using System;
using System.IO;
using Word = Microsoft.Office.Interop.Word;

namespace GenLib.Document
{
    /// <summary>
    /// Class that manages current processed document.
    /// </summary>
    public class DocumentManager
    {
        //Document manager instance
        private static readonly DocumentManager INSTANCE = new DocumentManager();
        //Current temporary template file path
        private string TempTemplatePath { get; set; }
        //Current generated document file path
        private string DocumentPath { get; set; }
        //Current temporary template file object
        private Word.Document TempTemplate { get; set; }
        //Current generated document file object
        private Word.Document Document { get; set; }

        //Private empty constructor
        private DocumentManager() { }

        //Returns DocumentManager instance
        public static DocumentManager Instance
        {
            get
            {
                return INSTANCE;
            }
        }

        /// <summary>
        /// Loads a temporary template file from a given path
        /// </summary>
        /// <param name="templatePath">Path to the template file</param>
        public void LoadTempTemplateFromFile(string templatePath)
        {
            String tempTemplatePath = CreateTempTemplate();
            CopyTemplateContentToTempTemplate(templatePath, tempTemplatePath);
        }

        /// <summary>
        /// Loads a temporary template file from an existing Word Document
        /// </summary>
        /// <param name="template">The Word Document used as a template</param>
        public void LoadTempTemplate(Word.Document template)
        {
            String tempTemplatePath = CreateTempTemplate();
            CopyTemplateContentToTempTemplate(template, tempTemplatePath);
        }

        /// <summary>
        /// Copies an existing template file onto a newly created temporary template file
        /// </summary>
        /// <param name="source">The template file to copy from</param>
        /// <param name="destination">The temporary template where we paste the file into</param>
        private void CopyTemplateContentToTempTemplate(string source, string destination)
        {
            System.IO.File.Copy(source, destination, true);
            TempTemplate = DocumentUtil.LoadWordFile(destination, false);
            TempTemplatePath = destination;
        }

        /// <summary>
        /// Copies an existing Word Document onto a newly created temporary template file
        /// </summary>
        /// <param name="template">The Document to copy from</param>
        /// <param name="destination">The temporary template where we paste the file into</param>
        public void CopyTemplateContentToTempTemplate(Word.Document template, string destination)
        {
            TempTemplate = DocumentUtil.LoadWordFile(destination, false);
            TempTemplatePath = destination;
            // Copy the contents of the selected Word Document
            Range copyRange = template.Content;
            // Set the range where we want to paste the copied Document
            Range pasteRange = TempTemplate.Range(TempTemplate.Content.End - 1, TempTemplate.Content.End - 1);
            copyRange.Copy();
            // Paste all the copied contents
            pasteRange.PasteAndFormat(WdRecoveryType.wdFormatOriginalFormatting);
            // Delete the extra paragraph
            pasteRange = TempTemplate.Range(TempTemplate.Content.End - 1, TempTemplate.Content.End);
            pasteRange.Delete(Type.Missing, Type.Missing);
            TempTemplate.Save();
        }

        /// <summary>
        /// Creates a new path where we can set our empty temp template
        /// </summary>
        /// <returns> String representing our newly created temporary template path </returns>
        private string CreateTempTemplate()
        {
            return Path.GetTempFileName();
        }

        /// <summary>
        /// Removes all include directives from content of current temporary template file.
        /// </summary>
        public void Preprocess()
        {
            DocumentPreprocessor documentPreprocessor = new DocumentPreprocessor(TempTemplate);
            documentPreprocessor.Preprocess();
            TempTemplate.Save();
        }

        /// <summary>
        /// Crates new document from current temporary template file.
        /// </summary>
        /// <param name="documentPath">The path to create document.</param>
        public void CreateDocument(string documentPath)
        {
            File.Copy(TempTemplatePath, documentPath, true);
            Document = DocumentUtil.LoadWordFile(documentPath, false);
            DocumentPath = documentPath;
        }

        /// <summary>
        /// Generates document content from current temporary template file by data source file.
        /// </summary>
        /// <param name="dataFile">Path to the data soruce.</param>
        public void GenerateDocument(string dataFile)
        {
            var dataLoader = new GenLib.Data.DataLoader(dataFile);
            dataLoader.LoadDataJson();
            var content = Document.Content.Text;
            content = RemoveTableCharsFromText(content);
            Generator.Instance.Generate(content, dataLoader.Root);
        }

        private string RemoveTableCharsFromText(string text)
        {
            var newText = text.Replace("\u0007", "");
            return newText;
        }

        public DocumentParams AnalyzeDocument(Word.Document template, int currentIndex)
        {
            var generator = Generator.Instance;
            var content = template.Content.Text;
            content = RemoveTableCharsFromText(content);
            Parse parse = generator.Analyze(content);
            return SearchGrammarObjectByIndex(parse, currentIndex);
        }

        private DocumentParams SearchGrammarObjectByIndex(Parse parse, int index)
        {
            ForeachDirective foundForeachDirective = SearchForeachDirectiveByIndex(parse.Block, index, null);
            TableForeachDirective foundTableForeachDirective = SearchTableForeachDirectiveByIndex(parse.Block, index, null);
            if (foundForeachDirective != null)
            {
                return new DocumentParamsForeachDirective(foundForeachDirective.ControlVariableId, foundForeachDirective.ControlArray);
            }
            else if (foundTableForeachDirective != null)
            {
                return new DocumentParamsTableForeachDirective(foundTableForeachDirective.ControlVariableId, foundTableForeachDirective.ControlArray);
            }
            return null;
        }

        private ForeachDirective SearchForeachDirectiveByIndex(Block block, int index, ForeachDirective foundForeachDirective)
        {
            foreach (var atom in block.Atoms)
            {
                if (atom is ForeachDirective directive)
                {
                    var foreachBlock = directive.Block;
                    int startIndex = foreachBlock.ElementRange.Start;
                    int endIndex = foreachBlock.ElementRange.Stop;
                    if (index >= startIndex && index <= endIndex)
                    {
                        return SearchForeachDirectiveByIndex(foreachBlock, index, directive);
                    }
                }
            }
            return foundForeachDirective;
        }

        private TableForeachDirective SearchTableForeachDirectiveByIndex(Block block, int index, TableForeachDirective foundTableForeachDirective)
        {
            foreach (var atom in block.Atoms)
            {
                if (atom is TableForeachDirective directive)
                {
                    var foreachBlock = directive.Block;
                    int startIndex = foreachBlock.ElementRange.Start;
                    int endIndex = foreachBlock.ElementRange.Stop;
                    if (index >= startIndex && index <= endIndex)
                    {
                        return SearchTableForeachDirectiveByIndex(foreachBlock, index, directive);
                    }
                }
            }
            return foundTableForeachDirective;
        }

        /// <summary>
        /// Closes currently processing document.
        /// </summary>
        public void Close()
        {
            if (Document != null)
            {
                Document.Save();
                Document.Close();
                Document = null;
            }

            if (TempTemplate != null)
            {
                TempTemplate.Save();
                TempTemplate.Close();
                TempTemplate = null;
            }

            if (System.IO.File.Exists(TempTemplatePath))
            {
                File.Delete(TempTemplatePath);
                TempTemplatePath = null;
            }
        }

        /// <summary>
        /// Closes word processes. First must be free source for delete temporary file.
        /// </summary>
        public void CloseWordProcesses()
        {
            var word_proceses = DocumentUtil.currentWordProcesses;
            for (int i = 0; i < word_proceses.Count; i++)
            {
                var word_proc = word_proceses[i];
                if (word_proc != null && !word_proc.HasExited)
                {
                    word_proc.Kill();
                }
            }
            word_proceses.Clear();
        }

        /// <summary>
        /// Copies range and insert after 
        /// </summary>
        /// <param name="rangeToCopy">Range to copy.</param>
        /// <param name="insertAfter">Index after copied text will be inserted.</param>
        public void CopyRange(Range rangeToCopy, int insertAfter)
        {
            if (IsFirstCharWhiteSpace(rangeToCopy))
            {
                rangeToCopy.Start += 1;
            }
            var copiedRange = rangeToCopy.Duplicate;
            copiedRange.Start = insertAfter;
            copiedRange.FormattedText = rangeToCopy.FormattedText;
        }

        public void CopyTable(Range rangeToCopy, int insertAfter)
        {
            var copiedRange = rangeToCopy.Duplicate;
            copiedRange.Start = insertAfter;
            copiedRange.FormattedText = rangeToCopy.FormattedText;
        }

        /// <summary>
        /// Check whether first character of a range is a white space.
        /// </summary>
        /// <param name="range">Given range.</param>
        private bool IsFirstCharWhiteSpace(Range range)
        {
            if (Char.IsWhiteSpace(range.Text[0]))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Copies range from template file.
        /// </summary>
        /// <param name="rangeToCopy">Range in template file.</param>
        /// <param name="insertAfter">Index after copied text will be inserted.</param>
        public void CopyRangeFromTemplate(ElementRange rangeToCopy, int insertAfter)
        {
            Range range = TempTemplate.Range(rangeToCopy.Start, rangeToCopy.Stop + 1);
            Range pasteRange = Document.Range(insertAfter, insertAfter);
            range.Copy();
            pasteRange.Paste();
        }

        /// <summary>
        /// Deletes specified range.
        /// </summary>
        public void DeleteRange(Range rangeToDelete)
        {
            rangeToDelete.Delete();
        }

        public void AddWordRange(ElementRange elementRange)
        {
            if (Document != null)
            {
                Range range = Document.Range(elementRange.Start, elementRange.Stop + 1);
                elementRange.Range = range;
            }
        }

        public void AddRowIntoTableAfterHeader(Range range, int requiredTablesCount)
        {
            if (range.Tables.Count != requiredTablesCount)
            {
                throw new CustomSyntaxException(ErrorType.INCONSISTENT_TABLE);
            }
            object headerRow = range.Tables[1].Rows[2];
            range.Tables[1].Rows.Add(ref headerRow);
        }

        public void CopyTableValuesFromTemplate(ElementRange sourceElementRange, Range targetRange)
        {
            Range sourceRange = TempTemplate.Range(sourceElementRange.Start, sourceElementRange.Stop + 1);
            
            int sourceTableCount = sourceRange.Tables.Count;
            int targetTableCount = targetRange.Tables.Count;
            if (sourceTableCount != 1 || targetTableCount != 1)
            {
                throw new CustomSyntaxException(ErrorType.INCONSISTENT_TABLE);
            }
            Table sourceTable = sourceRange.Tables[1];
            Table targetTable = targetRange.Tables[1];

            if (sourceTable.Rows.Count != 2)
            {
                throw new CustomSyntaxException(ErrorType.INCONSISTENT_TABLE);
            }
            if (targetTable.Rows.Count < 2)
            {
                throw new CustomSyntaxException(ErrorType.INCONSISTENT_TABLE);
            }
            for (int i = 1; i <= sourceTable.Columns.Count; i++)
            {
                Range copyFrom = sourceTable.Cell(2, i).Range;
                Range pasteTo = targetTable.Cell(2, i).Range;
                object unit = Word.WdUnits.wdCharacter;
                object count = -1;
                copyFrom.MoveEnd(ref unit, ref count);
                pasteTo.MoveEnd(ref unit, ref count);

                copyFrom.Copy();
                pasteTo.PasteAndFormat(WdRecoveryType.wdFormatOriginalFormatting);
            }
        }

        public void InsertValueAtRange(string value, ElementRange range)
        {
            if (Document != null)
            {
                Document.Range(range.Start, range.Stop + 1).Text = value;
            }
        }
    }
}
