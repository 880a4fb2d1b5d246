// Stand-ins for the interop types of the Xtreme ReportControl ActiveX control that AxReportControl names.
// Nothing calls a member of any of them, so they have none.
namespace XtremeReportControl
{
    /// <summary>
    /// Border style of the report.
    /// </summary>
    public enum XTPReportBorderStyle
    {
    }

    /// <summary>
    /// Custom draw flags of the report.
    /// </summary>
    public enum XTPReportCustomDraw
    {
    }

    public class FieldChooser
    {
    }

    public class ImageManagerIcons
    {
    }

    public class ReportRecords
    {
    }

    public class ReportPaintManager
    {
    }

    public class ReportRows
    {
    }

    public class ReportSelectedRows
    {
    }

    public class ReportRow
    {
    }

    public class ReportColumnOrder
    {
    }

    public class ReportColumn
    {
    }

    public class ReportColumns
    {
    }

    public class ToolTipContext
    {
    }

    public class PropExchange
    {
    }

    public class ReportHitTestInfo
    {
    }
}
