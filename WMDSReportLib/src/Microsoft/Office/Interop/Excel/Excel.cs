/*
 * Declares local COM definitions for the part of the Excel object model the library uses: cell
 * ranges with their font and fill, the sheet and workbook collections, and two Excel enumerations.
 * Each interface carries Excel's interface GUID and the TypeIdentifier attribute, so the runtime
 * treats it as equivalent to Excel's own type. No class here implements them, so instances come
 * from Excel through COM. A caller takes a Range, reads its Font or Interior, and sets
 * object-typed properties that the runtime marshals as VARIANTs (UnmanagedType.Struct).
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Font properties are typed object because they cross COM as VARIANTs, so callers assign boxed
    /// numbers or booleans and get boxed values back.
    /// </summary>
    [ComImport, TypeIdentifier, CompilerGenerated, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Font
    {
        /// <summary>
        /// Each accessor repeats its member's dispatch ID, and that ID must match the one Excel
        /// publishes for the member.
        /// </summary>
        [DispId(96)]
        object Bold
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(96)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(96)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(99)]
        object Color
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(99)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(99)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        [DispId(104)]
        object Size
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(104)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(104)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    /// <summary>
    /// Interior Color uses dispatch ID 99, the same as Font.Color. That is allowed because dispatch
    /// IDs are scoped to each interface.
    /// </summary>
    [ComImport, Guid("00020870-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual), CompilerGenerated, TypeIdentifier]
    public interface Interior
    {
        [DispId(99)]
        object Color
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(99)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(99)]
            [param: In, MarshalAs(UnmanagedType.Struct)]
            set;
        }
    }

    /// <summary>
    /// Range extends IEnumerable, so a range can be walked with foreach through the COM enumeration
    /// Excel supplies.
    /// </summary>
    [Guid("00020846-0000-0000-C000-000000000046"), CompilerGenerated, TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface Range : IEnumerable
    {
        /// <summary>
        /// The default member (DispId 0, seen in C# as an indexer named _Default) takes row and
        /// column as optional VARIANTs. The setter writes through the same member.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex]
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [param: In, Optional, MarshalAs(UnmanagedType.Struct)]
            set;
        }
        /// <summary>
        /// Font and Interior declare only getters. Callers change formatting by setting properties
        /// on the returned objects, not by replacing them.
        /// </summary>
        [DispId(146)]
        Font Font
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(146)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [DispId(129)]
        Interior Interior
        {
            [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(129)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(235)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object Select();
    }

    /// <summary>
    /// Sheets has no InterfaceType attribute, so it uses the runtime default, dual. Its members
    /// lack PreserveSig, so a failing HRESULT surfaces as an exception.
    /// </summary>
    [Guid("000208D7-0000-0000-C000-000000000046"), ComImport, TypeIdentifier, CompilerGenerated]
    public interface Sheets : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(4) makes the runtime pass a locale ID as the fifth unmanaged argument,
        /// after Before, After, Count and Type. The result comes back as plain IDispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(181), LCIDConversion(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Before, [In, Optional, MarshalAs(UnmanagedType.Struct)] object After, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Count, [In, Optional, MarshalAs(UnmanagedType.Struct)] object Type);
        [DispId(118)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(118)]
            get;
        }
        /// <summary>
        /// Index is a VARIANT, so a sheet can be looked up by position or by name. The item is
        /// returned untyped and needs a cast.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        object this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [Guid("000208DB-0000-0000-C000-000000000046"), ComImport, CompilerGenerated, TypeIdentifier]
    public interface Workbooks : IEnumerable
    {
        /// <summary>
        /// LCIDConversion(1) places the locale ID after the optional Template argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(181), LCIDConversion(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
        [IndexerName("_Default"), DispId(0)]
        Workbook this[[In, MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// These values are Excel's own constants and go to Excel unchanged, so every member must keep
    /// its exact number, including the negative ones.
    /// </summary>
    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlHAlign")]
    public enum XlHAlign
    {
        xlHAlignCenter = -4108,
        xlHAlignCenterAcrossSelection = 7,
        xlHAlignDistributed = -4117,
        xlHAlignFill = 5,
        xlHAlignGeneral = 1,
        xlHAlignJustify = -4130,
        xlHAlignLeft = -4131,
        xlHAlignRight = -4152
    }

    [TypeIdentifier("00020813-0000-0000-c000-000000000046", "Microsoft.Office.Interop.Excel.XlSaveAsAccessMode")]
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2
    }


}
