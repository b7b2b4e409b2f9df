using Microsoft.Office.Interop.Word;
using System;
using System.Data;
using System.Windows.Forms;
using TemplateBuilder;

namespace DocsGen.Services
{
    /// <summary>
    /// Static class handling document modification by utitilizing Word Object Model - Microsoft.Office.Interop.Word.
    /// </summary>
    public static class WordManager
    {
        /// <summary>
        /// Inserting table into document for FOREACH directive with values.
        /// </summary>
        /// <param name="headerRowValues"></param>
        /// <param name="valueRowValues"></param>
        /// <exception cref="AttributeException"></exception>
        public static void InsertForeachTableWithValues(String[] headerRowValues, String[] valueRowValues)
        {
            if (headerRowValues.Length != valueRowValues.Length)
                throw new AttributeException(ErrorType.INCONSISTENT_TABLE);

            int numOfCols = headerRowValues.Length;
            int numOfRows = 2; // default value

            Microsoft.Office.Interop.Word.Application WordApplication = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Word.Selection WordSelection = WordApplication.Selection;

            Range wrdRng = WordSelection.Range;
            Tables tableCollection = WordSelection.Tables;
            Microsoft.Office.Interop.Word.Table tbl;

            tbl = tableCollection.Add(wrdRng, numOfRows, numOfCols);
            tbl.Borders.InsideLineStyle = WdLineStyle.wdLineStyleSingle;
            tbl.Borders.OutsideLineStyle = WdLineStyle.wdLineStyleSingle;
            tbl.AllowAutoFit = true;
            
            for (int i = 1; i <= tbl.Columns.Count; i++)
            {
                tbl.Cell(1, i).Range.Text = headerRowValues[i - 1];
                tbl.Cell(2, i).Range.Text = valueRowValues[i - 1];
            }

            Document doc = WordApplication.ActiveDocument;
            object start = tbl.Range.End;
            object end = tbl.Range.End;
            doc.Range(ref start, ref end).Select();
        }

        /// <summary>
        /// Inserting mark into document at current position.
        /// </summary>
        /// <param name="markToInsert"></param>
        public static void InsertMark(String markToInsert)
        {
            Microsoft.Office.Interop.Word.Application WordApplication = Globals.ThisAddIn.Application;
            Microsoft.Office.Interop.Word.Selection WordSelection = WordApplication.Selection;
            bool isOvertype = WordApplication.Options.Overtype;

            if (Globals.ThisAddIn.Application.Options.Overtype) // overwriting document is done by inserting - typing 
                Globals.ThisAddIn.Application.Options.Overtype = false; // == inserting

            if (WordSelection.Type == WdSelectionType.wdSelectionIP || WordSelection.Type == WdSelectionType.wdSelectionNormal) //must check selection is IP - insertion point (in the middle) - or selected text, which the mark replaces
                WordSelection.TypeText(markToInsert);

            Globals.ThisAddIn.Application.Options.Overtype = isOvertype;
        }
    }

    
}
