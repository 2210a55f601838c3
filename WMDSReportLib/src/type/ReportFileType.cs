/*
 * Two report file formats, PDF (0) and Excel (1).
 */
namespace WMDSReportLib.core.type
{
    public enum ReportFileType
    {
        PDF,
        Excel
    }
}
