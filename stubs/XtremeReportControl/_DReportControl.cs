// Stand-in for the interop interface of the Xtreme ReportControl ActiveX control:
// only the properties and methods that AxReportControl calls on it, in the form it calls them.
namespace XtremeReportControl
{
    /// <summary>
    /// The control's dispatch interface, as AxReportControl uses it.
    /// </summary>
    public interface _DReportControl
    {
        #region Properties

        int hWnd { get; set; }
        bool ShowGroupBox { get; set; }
        bool PreviewMode { get; set; }
        bool AllowColumnRemove { get; set; }
        bool AllowColumnReorder { get; set; }
        bool AllowColumnResize { get; set; }
        bool MultipleSelection { get; set; }
        bool ShowItemsInGroups { get; set; }
        XTPReportBorderStyle BorderStyle { get; set; }
        bool AllowColumnSort { get; set; }
        FieldChooser FieldChooser { get; set; }
        bool SkipGroupsFocus { get; set; }
        ImageManagerIcons Icons { get; set; }
        ReportRecords Records { get; }
        ReportPaintManager PaintManager { get; }
        ReportRows Rows { get; }
        ReportSelectedRows SelectedRows { get; }
        ReportRow FocusedRow { get; set; }
        ReportColumnOrder SortOrder { get; }
        ReportColumnOrder GroupsOrder { get; }
        bool AllowEdit { get; set; }
        bool FocusSubItems { get; set; }
        bool EditOnClick { get; set; }
        bool AutoColumnSizing { get; set; }
        bool ShowHeader { get; set; }
        string FilterText { get; set; }
        ReportColumn FocusedColumn { get; set; }
        int TopRowIndex { get; set; }
        bool ShowFooter { get; set; }
        bool RightToLeft { get; set; }
        bool RightToLeftReading { get; set; }
        int FreezeColumnsCount { get; set; }
        ReportColumns Columns { get; }
        ToolTipContext ToolTipContext { get; }
        bool CanCut { get; }
        bool CanCopy { get; }
        bool CanPaste { get; }
        int PopulatedRecordsCount { get; }

        #endregion Properties

        #region Methods

        void AboutBox();
        void Paste();
        void Copy();
        void Cut();
        void DoPropExchange(PropExchange pPX);
        void PrintReport(int lHDC);
        void SetCustomDraw(XTPReportCustomDraw flags);
        void EditItem(ReportRow row, ReportColumn column);
        void EnableToolTips(bool enable);
        void SetVirtualMode(int rowCount);
        ReportHitTestInfo HitTest(int x, int y);
        void LoadSettings(string profile);
        string SaveSettings();
        void SetImageList(object imageList);
        void Redraw();
        void Populate();

        #endregion Methods
    }
}
