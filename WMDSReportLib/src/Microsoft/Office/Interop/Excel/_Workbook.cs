/*
 * Declares the workbook interface used to reach a workbook's worksheets, save it under a file name
 * and close it; instances come from Excel through COM. Every parameter is optional and
 * VARIANT-typed except AccessMode, so callers pass only what they need.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComImport, Guid("000208DA-0000-0000-C000-000000000046"), CompilerGenerated, TypeIdentifier]
    public interface _Workbook
    {
        /// <summary>
        /// LCIDConversion(3) inserts the locale ID after SaveChanges, Filename and RouteWorkbook.
        /// Omitted arguments reach Excel as missing values.
        /// </summary>
        [LCIDConversion(3), DispId(277), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Close([MarshalAs(UnmanagedType.Struct), In, Optional] object SaveChanges, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Filename, [MarshalAs(UnmanagedType.Struct), Optional, In] object RouteWorkbook);
        [DispId(0x1ee)]
        Sheets Worksheets
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x1ee)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        /// <summary>
        /// LCIDConversion(12) puts the locale ID after all twelve parameters. AccessMode is the
        /// only enum-typed parameter and defaults to XlSaveAsAccessMode.xlNoChange when omitted.
        /// </summary>
        [DispId(0x785), LCIDConversion(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SaveAs([MarshalAs(UnmanagedType.Struct), In, Optional] object Filename, [MarshalAs(UnmanagedType.Struct), Optional, In] object FileFormat, [MarshalAs(UnmanagedType.Struct), Optional, In] object Password, [Optional, MarshalAs(UnmanagedType.Struct), In] object WriteResPassword, [Optional, MarshalAs(UnmanagedType.Struct), In] object ReadOnlyRecommended, [MarshalAs(UnmanagedType.Struct), In, Optional] object CreateBackup, [DefaultParameterValue(XlSaveAsAccessMode.xlNoChange), In, Optional] XlSaveAsAccessMode AccessMode, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [MarshalAs(UnmanagedType.Struct), Optional, In] object AddToMru, [MarshalAs(UnmanagedType.Struct), In, Optional] object TextCodepage, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextVisualLayout, [MarshalAs(UnmanagedType.Struct), In, Optional] object Local);
    }

}
