// Stand-in for the interop event interface of the Xtreme ReportControl ActiveX control:
// the sink methods its connection point calls, with what each name says.
namespace XtremeReportControl
{
    /// <summary>
    /// The control's event sink interface.
    /// </summary>
    public interface _DReportControlEvents
    {
        void ValueChanging(ReportRow row, ReportColumn column, ref object newValue, ref bool cancel);
        void BeforePaste(ReportRecords records, ref bool cancel);
        void BeforePasteFromText(string text, ref bool cancel);
        void BeforeCopyToText(ReportRecords records, ref string text);
        void RequestEdit(ReportRow row, ReportColumn column, ref bool cancel);
        void RowExpanded(ReportRow row);
        void MeasureRow(ReportRow row, int hDC, int width, ref int height);
        void DrawItem(ReportRow row, ReportColumn column, int hDC, ref bool doDefault);
        void MouseUp(short button, short shift, int x, int y);
        void MouseDown(short button, short shift, int x, int y);
        void MouseMove(short button, short shift, int x, int y);
        void InplaceButtonDown(ReportRow row, ReportColumn column);
        void ValueChanged(ReportRow row, ReportColumn column);
        void SortOrderChanged();
        void ColumnOrderChanged();
        void BeforeDrawRow(ReportRow row);
        void ItemCheck(ReportRow row, ReportColumn column);
        void KeyUp(ref short keyCode, short shift);
        void KeyDown(ref short keyCode, short shift);
        void SelectionChanged();
        void RowDblClick(ReportRow row);
        void RowRClick(ReportRow row);
        void ColumnClick(ReportColumn column);
    }
}
