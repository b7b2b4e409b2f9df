using System;
using System.Text.RegularExpressions;
using Word = Microsoft.Office.Interop.Word;

namespace GenLib.Document
{
    /// <summary>
    /// Class that provides text source preprocessing.
    /// </summary>
    public class DocumentPreprocessor
    {
        //Regex to find include directives
        private static readonly Regex INCLUDE_REGEX = new Regex("#include[\\s]*\\(\"(?<path>[^\\)]+)\"\\)");
        public Word.Document Document { get; set; }

        //Constructor with text
        public DocumentPreprocessor(Word.Document document)
        {
            Document = document;
        }

        /// <summary>
        /// Remove all include directives in text.
        /// </summary>
        public void Preprocess()
        {
            ProcessIncludeDirectives(Document);
        }

        /// <summary>
        /// Remove include directives in document.
        /// </summary>
        /// <param name="document">The document.</param>
        private void ProcessIncludeDirectives(Word.Document document)
        {
            var matches = INCLUDE_REGEX.Matches(document.Content.Text.Replace("\u0007", ""));
            while (matches != null && matches.Count > 0)
            {
                //Include directive needs to be replaced by text from file, so we need to replace matches from end
                for (int i = matches.Count - 1; i >= 0; i--)
                {
                    //Replace include directive with corresponding text from file content
                    var match = matches[i];
                    var groups = match.Groups;
                    ReplaceIncludeDirectives(document, groups["path"].Value, match.Index, match.Index + match.Length);
                }
                matches = INCLUDE_REGEX.Matches(document.Content.Text.Replace("\u0007", ""));
            }
        }

        /// <summary>
        /// Replace particular include directives with file content in document.
        /// </summary>
        /// <param name="mainDocument">The document for search.</param>
        /// <param name="path">The path to  file which will be included into document.</param>
        /// <param name="startIndex">The first index of include directive occurence to replace.</param>
        /// <param name="endIndex">The last index of include directive occurence to replace.</param>
        private void ReplaceIncludeDirectives(Word.Document mainDocument, string path, int startIndex, int endIndex)
        {
            if (!System.IO.Path.IsPathRooted(path))
            {
                path = System.IO.Path.GetFullPath(path);
            }

            var includedFile = DocumentUtil.LoadWordFile(path, true);
            includedFile.Range(includedFile.Content.Start, includedFile.Content.End - 1).Copy();
            mainDocument.Range(startIndex, endIndex).Paste();
            includedFile.Close(Type.Missing, Type.Missing, Type.Missing);
        }
    }
}
