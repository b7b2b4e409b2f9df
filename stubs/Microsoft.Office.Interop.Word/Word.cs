/*
 * Stand-in for Microsoft Word's object model (Microsoft.Office.Interop.Word): the interfaces that
 * Interop.Word.cs lacks, with the members the project calls. They stay [ComImport] so that the
 * callers keep C#'s COM relaxations (omitted optional ref arguments, values for ref object);
 * the classes in Document.cs implement them.
 */
namespace Microsoft.Office.Interop.Word
{
    using System.Runtime.InteropServices;

    [ComImport, Guid("BB2053E3-1D6E-4D1C-AAEF-1E164FBE0EF9"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        bool Visible { get; set; }
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Selection Selection { get; }
        Options Options { get; }
        Microsoft.Office.Core.CommandBars CommandBars { get; }
    }

    [ComImport, Guid("B5AAD365-3737-46F1-885D-17DB9A676576")]
    public interface Document
    {
        Range Content { get; }
        Range Range([In, Optional] ref object Start, [In, Optional] ref object End);
        void Save();
        void Close([In, Optional] ref object SaveChanges, [In, Optional] ref object OriginalFormat, [In, Optional] ref object RouteDocument);
    }

    [ComImport, Guid("0D3147AD-654D-49A0-9513-2D8AF941579F")]
    public interface Tables
    {
        int Count { get; }
        Table this[int Index] { get; }
        Table Add(Range Range, int NumRows, int NumColumns, [In, Optional] ref object DefaultTableBehavior, [In, Optional] ref object AutoFitBehavior);
    }

    [ComImport, Guid("1FC17D84-3C77-4115-AA85-CA39EF6375E5")]
    public interface Table
    {
        Range Range { get; }
        Rows Rows { get; }
        Columns Columns { get; }
        Borders Borders { get; }
        bool AllowAutoFit { get; set; }
        Cell Cell(int Row, int Column);
    }

    [ComImport, Guid("ED4EABE7-AE52-4617-A7CD-4B8ADFA7B690")]
    public interface Rows
    {
        int Count { get; }
        Row this[int Index] { get; }
        Row Add([In, Optional] ref object BeforeRow);
    }

    [ComImport, Guid("79AA56C5-85E6-4A73-9476-6792167A6BFB")]
    public interface Borders
    {
        WdLineStyle InsideLineStyle { get; set; }
        WdLineStyle OutsideLineStyle { get; set; }
    }

    [ComImport, Guid("DCEC353B-CD12-431A-9DD8-77961AA2B70B")]
    public interface Selection
    {
        Range Range { get; }
        Tables Tables { get; }
        WdSelectionType Type { get; }
        void TypeText(string Text);
        void SetRange(int Start, int End);
    }

    [ComImport, Guid("052592D6-E049-4F70-97EB-9EEA78E6B4B7")]
    public interface Options
    {
        bool Overtype { get; set; }
    }

    /// <summary>
    /// These enums list only the members the project uses, while Word's own enums have many more.
    /// Their numbers also follow the order here rather than Word's values: wdCharacter is 1 and
    /// wdSelectionIP is 1 in Word, but 0 here.
    /// </summary>
    public enum WdRecoveryType { wdFormatOriginalFormatting }

    public enum WdUnits { wdCharacter }

    public enum WdLineStyle { wdLineStyleNone, wdLineStyleSingle }

    public enum WdSelectionType { wdSelectionIP, wdSelectionNormal }
}
