/*
 * Declares a few Word COM interfaces (Cell, Columns, Documents, Range, Row) with only a handful of
 * members each, whereas the Word interop versions of these interfaces declare many more properties
 * and methods.
 */
namespace Microsoft.Office.Interop.Word {
    using System;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;
    using System.Collections;
    
    [DefaultMemberAttribute("Range")]
    [GuidAttribute("0002094E-0000-0000-C000-000000000046")]
    [ComImport()]
    public interface Cell {
        
        [DispIdAttribute(0)]
        Range Range {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(0)]
            get;
        }
    }

    [GuidAttribute("0002094B-0000-0000-C000-000000000046")]
    [ComImport()]
    [DefaultMemberAttribute("Item")]
    public interface Columns : IEnumerable {
        
        [DispIdAttribute(2)]
        int Count {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            get;
        }
    }
    
    [GuidAttribute("0002096C-0000-0000-C000-000000000046")]
    [ComImport()]
    [DefaultMemberAttribute("Item")]
    public interface Documents : IEnumerable {
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(19)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        Document Open(
                    [InAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object FileName, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object ConfirmConversions, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object ReadOnly, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object AddToRecentFiles, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object PasswordDocument, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object PasswordTemplate, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Revert, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object WritePasswordDocument, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object WritePasswordTemplate, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Format, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Encoding, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Visible, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object OpenAndRepair, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object DocumentDirection, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object NoEncodingDialog, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object XMLTransform);
    }

    [DefaultMemberAttribute("Text")]
    [GuidAttribute("0002095E-0000-0000-C000-000000000046")]
    [ComImport()]
    public interface Range {
        
        [DispIdAttribute(0)]
        string Text {
            [return: MarshalAsAttribute(UnmanagedType.BStr)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(0)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(0)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.BStr)]
            set;
        }
        
        [DispIdAttribute(2)]
        Range FormattedText {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(2)]
            [param: InAttribute()]
            [param: MarshalAsAttribute(UnmanagedType.Interface)]
            set;
        }
        
        [DispIdAttribute(3)]
        int Start {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(3)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(3)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(4)]
        int End {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(4)]
            [param: InAttribute()]
            set;
        }
        
        [DispIdAttribute(6)]
        Range Duplicate {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(6)]
            get;
        }
        
        [DispIdAttribute(50)]
        Tables Tables {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(50)]
            get;
        }
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(111)]
        int MoveEnd(
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Unit, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Count);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(120)]
        void Copy();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(121)]
        void Paste();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(127)]
        int Delete(
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Unit, 
                    [InAttribute()]
                    [OptionalAttribute()]
                    [MarshalAsAttribute(UnmanagedType.Struct)]
                    ref object Count);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispIdAttribute(412)]
        void PasteAndFormat(
                    [InAttribute()]
                    WdRecoveryType Type);

        /// <summary>
        /// In this stub, Select has no DispId or InternalCall attributes, unlike its neighbours and
        /// unlike Select in the Word interop.
        /// </summary>
        void Select();
    }

    [GuidAttribute("00020950-0000-0000-C000-000000000046")]
    [ComImport()]
    [DefaultMemberAttribute("Range")]
    public interface Row {
        
        [DispIdAttribute(0)]
        Range Range {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispIdAttribute(0)]
            get;
        }
    }
}
