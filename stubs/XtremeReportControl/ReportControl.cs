// Plain stand-in for the Xtreme ReportControl ActiveX control, which is a closed Windows product.
// It keeps each value set on it and what each method was called with; it draws, copies and prints nothing.
namespace XtremeReportControl
{
    using System.Collections.Generic;

    /// <summary>
    /// Stand-in for the report control behind AxReportControl.
    /// </summary>
    public class ReportControl : _DReportControl
    {
        #region Properties

        public int hWnd { get; set; }
        public bool ShowGroupBox { get; set; }
        public bool PreviewMode { get; set; }
        public bool AllowColumnRemove { get; set; }
        public bool AllowColumnReorder { get; set; }
        public bool AllowColumnResize { get; set; }
        public bool MultipleSelection { get; set; }
        public bool ShowItemsInGroups { get; set; }
        public XTPReportBorderStyle BorderStyle { get; set; }
        public bool AllowColumnSort { get; set; }
        public FieldChooser FieldChooser { get; set; }
        public bool SkipGroupsFocus { get; set; }
        public ImageManagerIcons Icons { get; set; }
        public ReportRecords Records { get; } = new ReportRecords();
        public ReportPaintManager PaintManager { get; } = new ReportPaintManager();
        public ReportRows Rows { get; } = new ReportRows();
        public ReportSelectedRows SelectedRows { get; } = new ReportSelectedRows();
        public ReportRow FocusedRow { get; set; }
        public ReportColumnOrder SortOrder { get; } = new ReportColumnOrder();
        public ReportColumnOrder GroupsOrder { get; } = new ReportColumnOrder();
        public bool AllowEdit { get; set; }
        public bool FocusSubItems { get; set; }
        public bool EditOnClick { get; set; }
        public bool AutoColumnSizing { get; set; }
        public bool ShowHeader { get; set; }
        public string FilterText { get; set; }
        public ReportColumn FocusedColumn { get; set; }
        public int TopRowIndex { get; set; }
        public bool ShowFooter { get; set; }
        public bool RightToLeft { get; set; }
        public bool RightToLeftReading { get; set; }
        public int FreezeColumnsCount { get; set; }
        public ReportColumns Columns { get; } = new ReportColumns();
        public ToolTipContext ToolTipContext { get; } = new ToolTipContext();
        public bool CanCut { get; set; }
        public bool CanCopy { get; set; }
        public bool CanPaste { get; set; }
        public int PopulatedRecordsCount { get; set; }

        #endregion Properties

        #region What the methods were called with

        /// <summary>
        /// Names of the methods called, in order.
        /// </summary>
        public List<string> Calls { get; } = new List<string>();

        public PropExchange PropExchange { get; private set; }
        public int PrintHDC { get; private set; }
        public XTPReportCustomDraw CustomDraw { get; private set; }
        public ReportRow EditedRow { get; private set; }
        public ReportColumn EditedColumn { get; private set; }
        public bool ToolTipsEnabled { get; private set; }
        public int VirtualRowCount { get; private set; }
        public int HitTestX { get; private set; }
        public int HitTestY { get; private set; }
        public ReportHitTestInfo HitTestInfo { get; } = new ReportHitTestInfo();
        public string Profile { get; private set; }
        public object ImageList { get; private set; }

        #endregion What the methods were called with

        #region Methods

        public void AboutBox()
        {
            Calls.Add("AboutBox");
        }

        public void Paste()
        {
            Calls.Add("Paste");
        }

        public void Copy()
        {
            Calls.Add("Copy");
        }

        public void Cut()
        {
            Calls.Add("Cut");
        }

        public void DoPropExchange(PropExchange pPX)
        {
            Calls.Add("DoPropExchange");
            PropExchange = pPX;
        }

        public void PrintReport(int lHDC)
        {
            Calls.Add("PrintReport");
            PrintHDC = lHDC;
        }

        public void SetCustomDraw(XTPReportCustomDraw flags)
        {
            Calls.Add("SetCustomDraw");
            CustomDraw = flags;
        }

        public void EditItem(ReportRow row, ReportColumn column)
        {
            Calls.Add("EditItem");
            EditedRow = row;
            EditedColumn = column;
        }

        public void EnableToolTips(bool enable)
        {
            Calls.Add("EnableToolTips");
            ToolTipsEnabled = enable;
        }

        public void SetVirtualMode(int rowCount)
        {
            Calls.Add("SetVirtualMode");
            VirtualRowCount = rowCount;
        }

        /// <summary>
        /// Returns the same HitTestInfo object on every call, whatever x and y are, and only
        /// records the point, unlike the library control, which works out what lies at that point.
        /// </summary>
        public ReportHitTestInfo HitTest(int x, int y)
        {
            Calls.Add("HitTest");
            HitTestX = x;
            HitTestY = y;
            return HitTestInfo;
        }

        public void LoadSettings(string profile)
        {
            Calls.Add("LoadSettings");
            Profile = profile;
        }

        public string SaveSettings()
        {
            Calls.Add("SaveSettings");
            return Profile;
        }

        public void SetImageList(object imageList)
        {
            Calls.Add("SetImageList");
            ImageList = imageList;
        }

        public void Redraw()
        {
            Calls.Add("Redraw");
        }

        /// <summary>
        /// Only records the call in this stub and leaves Rows empty, unlike the library control,
        /// whose Populate builds rows from Records.
        /// </summary>
        public void Populate()
        {
            Calls.Add("Populate");
        }

        #endregion Methods
    }
}
