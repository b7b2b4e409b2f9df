/*
 * Stand-in for Microsoft Word (the application behind Microsoft.Office.Interop.Word), which can't
 * be had here. A plain one: a document is text in memory, with no formatting.
 * - File: UTF-8 text, one paragraph a line. A line that ends in '|' is a table row whose cells
 *   each end in '|'; consecutive rows are one table. An empty file is an empty document.
 * - Positions: one a character. A paragraph ends in a paragraph mark ("\r" in Text); each
 *   end-of-cell and end-of-row mark is one position that Text reports as "\r\a", as Word does.
 * - Ranges are live: an edit inside a range or before it moves its ends; text inserted exactly at
 *   a range's end does not join it.
 * - Copy and Paste go through one clipboard, shared by all documents.
 */
namespace Microsoft.Office.Interop.Word
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;

    public class ApplicationClass : Application
    {
        private readonly List<DocumentClass> documents = new List<DocumentClass>();
        internal DocumentClass activeDocument;

        public bool Visible { get; set; }
        public Documents Documents => new DocumentsClass(this, documents);
        public Document ActiveDocument => activeDocument;
        public Selection Selection => activeDocument == null ? null : new SelectionClass(activeDocument);
        public Options Options { get; } = new OptionsClass();
        public Microsoft.Office.Core.CommandBars CommandBars { get; } = new Microsoft.Office.Core.CommandBars();
    }

    internal class DocumentsClass : Documents
    {
        private readonly ApplicationClass application;
        private readonly List<DocumentClass> documents;

        internal DocumentsClass(ApplicationClass application, List<DocumentClass> documents)
        {
            this.application = application;
            this.documents = documents;
        }

        /// <summary>
        /// Only FileName is read here; ReadOnly, Visible, Format, Encoding and the other arguments
        /// are ignored, unlike Word, which honors them.
        /// </summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair,
            ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            var document = new DocumentClass(application, (string)FileName);
            documents.Add(document);
            application.activeDocument = document;
            return document;
        }

        public IEnumerator GetEnumerator() => documents.GetEnumerator();
    }

    public class DocumentClass : Document
    {
        internal const char CELL_MARK = '\u001F';
        internal const char ROW_MARK = '\u001E';

        private readonly List<WeakReference<RangeClass>> ranges = new List<WeakReference<RangeClass>>();
        private readonly string path;
        internal readonly ApplicationClass application;
        internal readonly StringBuilder chars = new StringBuilder();
        internal readonly RangeClass cursor;

        /// <summary>Raised after every edit, for a host that shows the document.</summary>
        public event EventHandler Changed;

        internal DocumentClass(ApplicationClass application, string path)
        {
            this.application = application;
            this.path = path;
            chars.Append(FromFileForm(File.ReadAllText(path)));
            cursor = NewRange(0, 0);
        }

        /// <summary>The document in its file form; setting it replaces the whole text.</summary>
        public string FileForm
        {
            get { return chars.ToString().Replace('\r', '\n').Replace(CELL_MARK, '|').Replace(ROW_MARK, '\n'); }
            set { Replace(0, chars.Length, FromFileForm(value)); }
        }

        public Range Content => NewRange(0, chars.Length);

        public Range Range(ref object Start, ref object End)
        {
            return NewRange(Start is int start ? start : 0, End is int end ? end : chars.Length);
        }

        public void Save() => File.WriteAllText(path, FileForm);

        /// <summary>
        /// Empty here, so SaveChanges is ignored and the document stays open, listed and active. In
        /// Word, Close closes the document and removes it from Documents.
        /// </summary>
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }

        private static string FromFileForm(string text)
        {
            var result = new StringBuilder();
            string[] lines = text.Replace("\r\n", "\n").Split('\n');
            int count = text.EndsWith("\n") ? lines.Length - 1 : lines.Length;
            foreach (string line in lines.Take(count))
            {
                if (line.EndsWith("|"))
                {
                    foreach (string cell in line.Substring(0, line.Length - 1).Split('|'))
                    {
                        result.Append(cell).Append(CELL_MARK);
                    }
                    result.Append(ROW_MARK);
                }
                else
                {
                    result.Append(line).Append('\r');
                }
            }
            if (result.Length == 0 || result[result.Length - 1] != '\r')
            {
                result.Append('\r');
            }
            return result.ToString();
        }

        internal static bool IsMark(char c) => c == CELL_MARK || c == ROW_MARK;

        internal RangeClass NewRange(int start, int end)
        {
            var range = new RangeClass(this, start, end);
            ranges.Add(new WeakReference<RangeClass>(range));
            return range;
        }

        /// <summary>Replaces the text between start and end and moves every live range.</summary>
        internal void Replace(int start, int end, string text)
        {
            chars.Remove(start, end - start).Insert(start, text);
            int delta = text.Length - (end - start);
            ranges.RemoveAll(reference => !reference.TryGetTarget(out _));
            foreach (var reference in ranges)
            {
                if (reference.TryGetTarget(out RangeClass range))
                {
                    range.start = Move(range.start, start, end, delta);
                    range.end = Move(range.end, start, end, delta);
                }
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private static int Move(int position, int start, int end, int delta)
        {
            if (position <= start)
            {
                return position;
            }
            return position >= end ? position + delta : start;
        }

        /// <summary>The tables that touch the given span, each as a live range over its rows.</summary>
        internal TablesClass TablesIn(int start, int end)
        {
            var tables = new List<TableClass>();
            void AddTable(int tableStart, int tableEnd)
            {
                if (start < tableEnd && (tableStart < end || tableStart <= start))
                {
                    tables.Add(new TableClass(NewRange(tableStart, tableEnd)));
                }
            }
            int lineStart = 0, rowsStart = -1;
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == ROW_MARK && rowsStart < 0)
                {
                    rowsStart = lineStart;
                }
                else if (chars[i] == '\r' && rowsStart >= 0)
                {
                    AddTable(rowsStart, lineStart);
                    rowsStart = -1;
                }
                if (chars[i] == ROW_MARK || chars[i] == '\r')
                {
                    lineStart = i + 1;
                }
            }
            if (rowsStart >= 0)
            {
                AddTable(rowsStart, lineStart);
            }
            return new TablesClass(this, tables);
        }
    }

    public class RangeClass : Range
    {
        private static string clipboard = string.Empty;
        private readonly DocumentClass document;
        internal int start;
        internal int end;

        internal RangeClass(DocumentClass document, int start, int end)
        {
            this.document = document;
            this.start = start;
            this.end = end;
        }

        public string Text
        {
            get
            {
                var text = new StringBuilder();
                foreach (char c in document.chars.ToString(start, end - start))
                {
                    text.Append(DocumentClass.IsMark(c) ? "\r\a" : c.ToString());
                }
                return text.ToString();
            }
            // the end mark of a cell stays when the cell's text is set
            set { Put(start, end > start && DocumentClass.IsMark(document.chars[end - 1]) ? end - 1 : end, value); }
        }

        public Range FormattedText
        {
            get { return Duplicate; }
            set
            {
                var source = (RangeClass)value;
                Put(start, end, source.document.chars.ToString(source.start, source.end - source.start));
            }
        }

        public int Start
        {
            get { return start; }
            set
            {
                start = value;
                end = Math.Max(start, end);
            }
        }

        public int End
        {
            get { return end; }
            set
            {
                end = value;
                start = Math.Min(start, end);
            }
        }

        public Range Duplicate => document.NewRange(start, end);

        public Tables Tables => document.TablesIn(start, end);

        /// <summary>
        /// Unit is ignored and always counts characters here. The end is not clamped to the
        /// document, and the requested Count is returned, whereas Word returns the number of units
        /// actually moved.
        /// </summary>
        public int MoveEnd(ref object Unit, ref object Count)
        {
            End = end + (int)Count;
            return (int)Count;
        }

        public void Copy() => clipboard = document.chars.ToString(start, end - start);

        public void Paste() => Put(start, end, clipboard);

        /// <summary>
        /// Unit and Count are ignored, and a collapsed range deletes nothing and returns 0. In
        /// Word, Delete on a collapsed range removes the next character.
        /// </summary>
        public int Delete(ref object Unit, ref object Count)
        {
            int deleted = end - start;
            Put(start, end, string.Empty);
            return deleted;
        }

        /// <summary>
        /// Type is ignored here, so this is plain Paste; Word uses it to choose the formatting of
        /// the pasted text.
        /// </summary>
        public void PasteAndFormat(WdRecoveryType Type) => Paste();

        public void Select()
        {
            document.cursor.start = start;
            document.cursor.end = end;
            document.application.activeDocument = document;
        }

        internal void Put(int from, int to, string text)
        {
            document.Replace(from, to, text);
            start = from;
            end = from + text.Length;
        }

        internal int CountMarks(char mark) => document.chars.ToString(start, end - start).Count(c => c == mark);

        /// <summary>The spans between the given marks inside this range, each with its mark.</summary>
        internal List<RangeClass> Split(char mark)
        {
            var parts = new List<RangeClass>();
            int partStart = start;
            for (int i = start; i < end; i++)
            {
                if (document.chars[i] == mark)
                {
                    parts.Add(document.NewRange(partStart, i + 1));
                    partStart = i + 1;
                }
            }
            return parts;
        }
    }

    internal class TablesClass : Tables
    {
        private readonly DocumentClass document;
        private readonly List<TableClass> tables;

        internal TablesClass(DocumentClass document, List<TableClass> tables)
        {
            this.document = document;
            this.tables = tables;
        }

        public int Count => tables.Count;

        public Table this[int Index] => tables[Index - 1];

        // the table starts a new paragraph
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            var range = (RangeClass)Range;
            int at = range.start;
            string paragraph = at > 0 && document.chars[at - 1] != '\r' && document.chars[at - 1] != DocumentClass.ROW_MARK ? "\r" : string.Empty;
            string row = new string(DocumentClass.CELL_MARK, NumColumns) + DocumentClass.ROW_MARK;
            range.Put(at, range.end, paragraph + string.Concat(Enumerable.Repeat(row, NumRows)));
            return new TableClass(document.NewRange(at + paragraph.Length, range.end));
        }
    }

    internal class TableClass : Table
    {
        private readonly RangeClass range;

        internal TableClass(RangeClass range)
        {
            this.range = range;
        }

        public Range Range => range;

        public Rows Rows => new RowsClass(range);

        public Columns Columns => new ColumnsClass(range.Split(DocumentClass.ROW_MARK)[0].CountMarks(DocumentClass.CELL_MARK));

        public Borders Borders { get; } = new BordersClass();

        public bool AllowAutoFit { get; set; }

        public Cell Cell(int Row, int Column) => new CellClass(range.Split(DocumentClass.ROW_MARK)[Row - 1].Split(DocumentClass.CELL_MARK)[Column - 1]);
    }

    internal class RowsClass : Rows
    {
        private readonly RangeClass table;

        internal RowsClass(RangeClass table)
        {
            this.table = table;
        }

        public int Count => table.CountMarks(DocumentClass.ROW_MARK);

        public Row this[int Index] => new RowClass(table.Split(DocumentClass.ROW_MARK)[Index - 1]);

        // inserts an empty row with as many cells as the row before which it goes
        public Row Add(ref object BeforeRow)
        {
            // BeforeRow is required here: an omitted argument fails the cast. In Word, omitting it
            // appends the row at the end of the table.
            var before = (RangeClass)((RowClass)BeforeRow).Range;
            var row = before.Duplicate as RangeClass;
            row.Put(before.start, before.start, new string(DocumentClass.CELL_MARK, before.CountMarks(DocumentClass.CELL_MARK)) + DocumentClass.ROW_MARK);
            return new RowClass(row);
        }
    }

    internal class RowClass : Row
    {
        internal RowClass(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }

    internal class CellClass : Cell
    {
        internal CellClass(Range range)
        {
            Range = range;
        }

        public Range Range { get; }
    }

    internal class ColumnsClass : Columns
    {
        internal ColumnsClass(int count)
        {
            Count = count;
        }

        public int Count { get; }

        public IEnumerator GetEnumerator() => Enumerable.Range(1, Count).GetEnumerator();
    }

    internal class BordersClass : Borders
    {
        public WdLineStyle InsideLineStyle { get; set; }
        public WdLineStyle OutsideLineStyle { get; set; }
    }

    internal class OptionsClass : Options
    {
        public bool Overtype { get; set; }
    }

    internal class SelectionClass : Selection
    {
        private readonly DocumentClass document;

        internal SelectionClass(DocumentClass document)
        {
            this.document = document;
        }

        public Range Range => document.cursor.Duplicate;

        public Tables Tables => document.cursor.Tables;

        public WdSelectionType Type => document.cursor.start == document.cursor.end ? WdSelectionType.wdSelectionIP : WdSelectionType.wdSelectionNormal;

        // a new line makes a paragraph; the cursor ends after the typed text
        public void TypeText(string Text)
        {
            var cursor = document.cursor;
            // Options.Overtype is ignored here, so typing always inserts at the cursor or replaces
            // the selection; in Word, Overtype makes typing overwrite the text that follows.
            cursor.Put(cursor.start, cursor.end, Text.Replace("\r\n", "\r").Replace('\n', '\r'));
            cursor.start = cursor.end;
        }

        public void SetRange(int Start, int End)
        {
            document.cursor.start = Start;
            document.cursor.end = End;
        }
    }
}
