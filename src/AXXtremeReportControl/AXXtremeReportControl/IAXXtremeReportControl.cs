/*
 * Hosts a COM report control inside Windows Forms by deriving from AxHost. It passes every
 * property read and write and every method call to the dispatch interface held in ocx, and it
 * republishes the control's COM events as .NET events. AxHost creates the object from the class
 * id, then calls AttachInterfaces, which fills ocx. CreateSink then connects an event sink built
 * around this instance, and DetachSink later disconnects it through the stored cookie. Incoming
 * events reach subscribers through the internal RaiseOn methods. Every property accessor and
 * method first checks ocx and throws InvalidActiveXStateException while it is null.
 */
namespace AxXtremeReportControl
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using System.Windows.Forms;
    using XtremeReportControl;
    
    /// <summary>
    /// DefaultEvent makes ColumnClick the event the designer wires up when the control is
    /// double-clicked. The Clsid attribute holds the same class id string that the constructor
    /// passes to AxHost, so the two must always be changed together. DesignTimeVisible keeps the
    /// control available on the designer surface.
    /// </summary>
    [DefaultEvent("ColumnClick"), AxHost.Clsid("{e2e8dfb7-b72f-4e0a-b1da-3a981cc30384}"), DesignTimeVisible(true)]
    public class AxReportControl : AxHost
    {
        #region Class Variables

        /// <summary>
        /// OCX Interface
        /// </summary>
        private _DReportControl ocx = null;

        /// <summary>
        /// Event Multicaster
        /// </summary>
        private AxReportControlEventMulticaster eventMulticaster = null;

        /// <summary>
        /// Connection Cookie
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        #endregion Class Variables

        /// <summary>
        /// Handing the class id to the AxHost base lets AxHost create the COM object itself later.
        /// The constructor does no COM work, so ocx is still null when it returns, and any member
        /// touched before AttachInterfaces runs throws.
        /// </summary>
        public AxReportControl() : base("e2e8dfb7-b72f-4e0a-b1da-3a981cc30384")
        {
            // Registers AboutBox as the delegate that AxHost calls for its About box command.
            // Because AboutBox passes straight to ocx, that command throws
            // InvalidActiveXStateException if the interface has not been attached.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }
        
        #region ActiveX Control Properties

        /// <summary>
        /// Window handle reported by the hosted object, typed as a plain int as the ComAliasName
        /// states. Browsable(false) keeps it out of the property grid, and Hidden serialization
        /// stops the designer from writing code for it.
        /// </summary>
        [DispId(-515), ComAliasName("System.Int32"), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int hWnd
        {
            get
            {
                // This null guard is repeated in every member. ocx is assigned only in
                // AttachInterfaces, so reading before creation, or after the cast there failed,
                // throws with the property name and PropertyGet.
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.hWnd;
            }
            set
            {
                // Setter guards report PropertySet rather than PropertyGet, so the exception tells
                // a failed write apart from a failed read.
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hWnd", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.hWnd = value;
            }
        }

        /// <summary>
        /// DispId(1) binds this property to member 1 of the COM dispatch interface. Hidden
        /// serialization means the designer emits no code for it, even though it stays visible in
        /// the property grid.
        /// </summary>
        [DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowGroupBox
        {
            // Nothing is cached locally, so each read goes across the COM interface and returns
            // the hosted control's current value.
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowGroupBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.ShowGroupBox;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowGroupBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.ShowGroupBox = value;
            }
        }

        /// <summary>
        /// Boolean passthrough. The setter does no validation or change notification of its own;
        /// any reaction is left to the hosted object.
        /// </summary>
        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool PreviewMode
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreviewMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.PreviewMode;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PreviewMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.PreviewMode = value;
            }
        }

        /// <summary>
        /// Same guard-then-forward pattern as the other boolean flags. The DispId, not the C# name,
        /// decides which COM member is called.
        /// </summary>
        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowColumnRemove
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnRemove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.AllowColumnRemove;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnRemove", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.AllowColumnRemove = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 4.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowColumnReorder
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnReorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.AllowColumnReorder;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnReorder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.AllowColumnReorder = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 5.
        /// </summary>
        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowColumnResize
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.AllowColumnResize;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnResize", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.AllowColumnResize = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 6. Whatever the flag does to selection is
        /// handled inside the hosted object, not here.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MultipleSelection
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultipleSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.MultipleSelection;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MultipleSelection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.MultipleSelection = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 7.
        /// </summary>
        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowItemsInGroups
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowItemsInGroups", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.ShowItemsInGroups;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowItemsInGroups", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.ShowItemsInGroups = value;
            }
        }

        /// <summary>
        /// Typed by the XTPReportBorderStyle enum from the interop library. The value reaches the
        /// COM object unchanged, including any integer cast to the enum that has no named member.
        /// </summary>
        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual XTPReportBorderStyle BorderStyle
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.BorderStyle;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("BorderStyle", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.BorderStyle = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 9.
        /// </summary>
        [DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowColumnSort
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnSort", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.AllowColumnSort;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowColumnSort", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.AllowColumnSort = value;
            }
        }

        /// <summary>
        /// Exposes an interop object rather than a simple value, so it is hidden from the property
        /// grid. The getter returns the COM object as it comes back, and the setter passes the
        /// caller's reference through.
        /// </summary>
        [DispId(10), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual FieldChooser FieldChooser
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FieldChooser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.FieldChooser;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FieldChooser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.FieldChooser = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 11.
        /// </summary>
        [DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SkipGroupsFocus
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SkipGroupsFocus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.SkipGroupsFocus;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SkipGroupsFocus", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.SkipGroupsFocus = value;
            }
        }

        /// <summary>
        /// Settable interop object; assigning it hands the caller's ImageManagerIcons reference
        /// directly to the hosted control.
        /// </summary>
        [DispId(12), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ImageManagerIcons Icons
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Icons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.Icons;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Icons", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.Icons = value;
            }
        }

        /// <summary>
        /// Read-only: the wrapper exposes no setter, so callers work through the returned
        /// ReportRecords object and cannot replace it.
        /// </summary>
        [DispId(14), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportRecords Records
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Records", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.Records;
            }
        }

        /// <summary>
        /// Read-only access to the paint manager object returned by the hosted control. Any changes
        /// are made through that object's own members.
        /// </summary>
        [DispId(16), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportPaintManager PaintManager
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PaintManager", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.PaintManager;
            }
        }

        /// <summary>
        /// Read-only; returns the ReportRows object from the COM interface as is.
        /// </summary>
        [DispId(18), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportRows Rows
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Rows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.Rows;
            }
        }

        /// <summary>
        /// Read-only; returns the ReportSelectedRows object from the COM interface, with no copy or
        /// snapshot made here.
        /// </summary>
        [DispId(19), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportSelectedRows SelectedRows
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SelectedRows", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.SelectedRows;
            }
        }

        /// <summary>
        /// Unlike Rows and SelectedRows, this property also has a setter, which hands the given
        /// ReportRow to the hosted object.
        /// </summary>
        [DispId(20), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportRow FocusedRow
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusedRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.FocusedRow;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusedRow", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.FocusedRow = value;
            }
        }

        /// <summary>
        /// Read-only and typed as ReportColumnOrder, the same type as GroupsOrder below. The two
        /// differ only in the dispatch id they call.
        /// </summary>
        [DispId(21), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportColumnOrder SortOrder
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SortOrder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.SortOrder;
            }
        }

        /// <summary>
        /// Read-only ReportColumnOrder bound to dispatch id 22.
        /// </summary>
        [DispId(22), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportColumnOrder GroupsOrder
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroupsOrder", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.GroupsOrder;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 26.
        /// </summary>
        [DispId(26), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AllowEdit
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.AllowEdit;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AllowEdit", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.AllowEdit = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 27.
        /// </summary>
        [DispId(27), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool FocusSubItems
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusSubItems", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.FocusSubItems;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusSubItems", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.FocusSubItems = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 28.
        /// </summary>
        [DispId(28), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EditOnClick
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditOnClick", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.EditOnClick;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditOnClick", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.EditOnClick = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 29.
        /// </summary>
        [DispId(29), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoColumnSizing
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoColumnSizing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.AutoColumnSizing;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoColumnSizing", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.AutoColumnSizing = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 31.
        /// </summary>
        [DispId(31), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowHeader
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.ShowHeader;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowHeader", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.ShowHeader = value;
            }
        }

        /// <summary>
        /// String passthrough. Null and empty strings reach the COM object exactly as given,
        /// because nothing here normalizes them.
        /// </summary>
        [DispId(33), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string FilterText
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.FilterText;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FilterText", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.FilterText = value;
            }
        }

        /// <summary>
        /// Settable ReportColumn reference, hidden from the property grid and passed through
        /// unchanged.
        /// </summary>
        [DispId(35), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportColumn FocusedColumn
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusedColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.FocusedColumn;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FocusedColumn", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.FocusedColumn = value;
            }
        }

        /// <summary>
        /// Integer passthrough with no range check. A negative or too-large index goes to the
        /// hosted object, and how it is handled depends entirely on that object.
        /// </summary>
        [DispId(37), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int TopRowIndex
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopRowIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.TopRowIndex;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TopRowIndex", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.TopRowIndex = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 42.
        /// </summary>
        [DispId(42), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowFooter
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFooter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.ShowFooter;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowFooter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.ShowFooter = value;
            }
        }

        /// <summary>
        /// Named CtlRightToLeft while forwarding to ocx.RightToLeft, because AxHost inherits
        /// Control.RightToLeft, a property of a different type that a bool member of the same name
        /// would hide.
        /// </summary>
        [DispId(43), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlRightToLeft
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlRightToLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.RightToLeft;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CtlRightToLeft", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.RightToLeft = value;
            }
        }

        /// <summary>
        /// Boolean passthrough bound to dispatch id 44. This name does not clash with an inherited
        /// member, so it keeps the COM name.
        /// </summary>
        [DispId(44), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool RightToLeftReading
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightToLeftReading", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.RightToLeftReading;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightToLeftReading", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.RightToLeftReading = value;
            }
        }

        /// <summary>
        /// Integer count passed through with no range check here.
        /// </summary>
        [DispId(45), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int FreezeColumnsCount
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreezeColumnsCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.FreezeColumnsCount;
            }
            set
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FreezeColumnsCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);}
                ocx.FreezeColumnsCount = value;
            }
        }

        /// <summary>
        /// Declared out of numeric dispatch order. Binding uses the DispId, so the order of
        /// declarations in the class has no effect.
        /// </summary>
        [DispId(13), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ReportColumns Columns
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Columns", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.Columns;
            }
        }

        /// <summary>
        /// Read-only ToolTipContext object, hidden from the property grid.
        /// </summary>
        [DispId(39), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ToolTipContext ToolTipContext
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ToolTipContext", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.ToolTipContext;
            }
        }

        /// <summary>
        /// Read-only flag from the hosted object. Cut does not consult it, so a caller that wants a
        /// guarded cut checks it first.
        /// </summary>
        [DispId(120), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanCut
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanCut", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.CanCut;
            }
        }

        /// <summary>
        /// Read-only flag; Copy calls the COM method without checking it.
        /// </summary>
        [DispId(121), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanCopy
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanCopy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.CanCopy;
            }
        }

        /// <summary>
        /// Read-only flag; Paste calls the COM method without checking it.
        /// </summary>
        [DispId(122), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CanPaste
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CanPaste", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.CanPaste;
            }
        }

        /// <summary>
        /// Read-only integer taken from the hosted object on each read.
        /// </summary>
        [DispId(130), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PopulatedRecordsCount
        {
            get
            {
                if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PopulatedRecordsCount", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);}
                return ocx.PopulatedRecordsCount;
            }
        }
        #endregion ActiveX Control Properties

        #region ActiveX Control Events
        /// <summary>
        /// Field-like events stay null until someone subscribes. That is why each RaiseOn method
        /// tests for null before invoking.
        /// </summary>
        public event _DReportControlEvents_ValueChangingEventHandler ValueChanging;

        public event _DReportControlEvents_BeforePasteEventHandler BeforePaste;

        public event _DReportControlEvents_BeforePasteFromTextEventHandler BeforePasteFromText;

        public event _DReportControlEvents_BeforeCopyToTextEventHandler BeforeCopyToText;

        public event _DReportControlEvents_RequestEditEventHandler RequestEdit;

        public event _DReportControlEvents_RowExpandedEventHandler RowExpanded;

        public event _DReportControlEvents_MeasureRowEventHandler MeasureRow;

        public event _DReportControlEvents_DrawItemEventHandler DrawItem;

        /// <summary>
        /// The Event suffix keeps this from clashing with the MouseUp event inherited from Control.
        /// Its delegate type comes from the interop library and carries the COM event arguments.
        /// </summary>
        public event _DReportControlEvents_MouseUpEventHandler MouseUpEvent;

        /// <summary>
        /// Suffixed for the same reason as MouseUpEvent: Control already declares MouseDown.
        /// </summary>
        public event _DReportControlEvents_MouseDownEventHandler MouseDownEvent;

        /// <summary>
        /// Suffixed to stay separate from the inherited Control.MouseMove event.
        /// </summary>
        public event _DReportControlEvents_MouseMoveEventHandler MouseMoveEvent;

        public event _DReportControlEvents_InplaceButtonDownEventHandler InplaceButtonDown;

        public event _DReportControlEvents_ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Uses the plain EventHandler signature because the matching RaiseOn method receives bare
        /// EventArgs, with no payload.
        /// </summary>
        public event EventHandler SortOrderChanged;

        public event EventHandler ColumnOrderChanged;

        public event _DReportControlEvents_BeforeDrawRowEventHandler BeforeDrawRow;

        public event _DReportControlEvents_ItemCheckEventHandler ItemCheck;

        /// <summary>
        /// Suffixed to stay separate from the inherited Control.KeyUp; KeyDownEvent below follows
        /// the same rule.
        /// </summary>
        public event _DReportControlEvents_KeyUpEventHandler KeyUpEvent;

        public event _DReportControlEvents_KeyDownEventHandler KeyDownEvent;

        /// <summary>
        /// Plain EventHandler; subscribers read the current selection from SelectedRows rather than
        /// from the event arguments.
        /// </summary>
        public event EventHandler SelectionChanged;

        public event _DReportControlEvents_RowDblClickEventHandler RowDblClick;

        public event _DReportControlEvents_RowRClickEventHandler RowRClick;

        /// <summary>
        /// The designer's default event, as set by the DefaultEvent attribute on the class.
        /// </summary>
        public event _DReportControlEvents_ColumnClickEventHandler ColumnClick;

        #endregion

        #region ActiveX Control Methods

        /// <summary>
        /// Also the target of the delegate registered in the constructor. The guard reports
        /// MethodInvoke, unlike the property guards.
        /// </summary>
        public virtual void AboutBox()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.AboutBox();
        }

        /// <summary>
        /// Calls the COM Paste unconditionally; CanPaste is not consulted here.
        /// </summary>
        public virtual void Paste()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Paste", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.Paste();
        }

        public virtual void Copy()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Copy", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.Copy();
        }

        public virtual void Cut()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Cut", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.Cut();
        }

        /// <summary>
        /// Passes the PropExchange object straight to the hosted control's own property exchange
        /// routine.
        /// </summary>
        public virtual void DoPropExchange(PropExchange pPX)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DoPropExchange", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.DoPropExchange(pPX);
        }

        /// <summary>
        /// The device context arrives as an int handle and is passed unchanged, so the caller owns
        /// that handle and its lifetime.
        /// </summary>
        public virtual void PrintReport(int lHDC)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.PrintReport(lHDC);
        }

        /// <summary>
        /// Forwards the XTPReportCustomDraw flags value unchanged; nothing in this class decides
        /// which draw events it enables.
        /// </summary>
        public virtual void SetCustomDraw(XTPReportCustomDraw flags)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetCustomDraw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.SetCustomDraw(flags);
        }

        /// <summary>
        /// Both the row and the column reference go to the COM method as given, including null.
        /// </summary>
        public virtual void EditItem(ReportRow row, ReportColumn column)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EditItem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.EditItem(row, column);
        }

        public virtual void EnableToolTips(bool enable)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableToolTips", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.EnableToolTips(enable);
        }

        /// <summary>
        /// Integer row count passed through with no range check in this wrapper.
        /// </summary>
        public virtual void SetVirtualMode(int rowCount)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetVirtualMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.SetVirtualMode(rowCount);
        }

        /// <summary>
        /// Coordinates go to the COM object exactly as supplied, with no client-to-screen or
        /// screen-to-client conversion here. The result is the interop ReportHitTestInfo object it
        /// returns.
        /// </summary>
        public virtual ReportHitTestInfo HitTest(int x, int y)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("HitTest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            return ocx.HitTest(x, y);
        }

        /// <summary>
        /// Takes the settings as a string and forwards it. Any parsing or rejection of a bad
        /// profile happens inside the hosted object.
        /// </summary>
        public virtual void LoadSettings(string profile)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LoadSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.LoadSettings(profile);
        }

        /// <summary>
        /// Returns the string produced by the hosted object unchanged.
        /// </summary>
        public virtual string SaveSettings()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaveSettings", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            return ocx.SaveSettings();
        }

        /// <summary>
        /// Typed as object, so any reference the caller supplies crosses to COM. No type check is
        /// made here.
        /// </summary>
        public virtual void SetImageList(object imageList)
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetImageList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.SetImageList(imageList);
        }

        /// <summary>
        /// Forwards with no arguments.
        /// </summary>
        public virtual void Redraw()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Redraw", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.Redraw();
        }

        /// <summary>
        /// Forwards with no arguments. Whatever the call rebuilds lives entirely in the hosted
        /// object.
        /// </summary>
        public virtual void Populate()
        {
            if (ocx == null) {throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Populate", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);}
            ocx.Populate();
        }

        #endregion ActiveX Control Methods

        #region ActiveX Control Event Wrappers

        /// <summary>
        /// AxHost calls this override to hook up events. It relies on ocx already being set,
        /// because the cookie is created against ocx. The multicaster is built first because the
        /// cookie needs it as the sink to advise.
        /// </summary>
        protected override void CreateSink()
        {
            // Any exception, including one caused by a null ocx, is swallowed. In that case no
            // events are delivered and cookie may remain null, without the caller being told.
            try
            {
                // Create an instance of the Event Multicaster Class
                eventMulticaster = new AxReportControlEventMulticaster(this);
            
                // Create a new instance of the ConnectionPointCookie.
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_DReportControlEvents));
            }
            catch 
            {
                // Catch any Exceptions
            }
        }

        /// <summary>
        /// Releases the event connection made in CreateSink. If CreateSink failed, cookie is null,
        /// and the NullReferenceException from Disconnect is caught here. cookie is not cleared
        /// afterwards.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                // Disconnect the Current Event Interface.
                cookie.Disconnect();
            } 
            catch 
            {
                // Catch any Exceptions
            }
        }

        /// <summary>
        /// AxHost calls this override once the COM object exists. GetOcx returns that object, and
        /// the cast makes it usable through _DReportControl. If the cast throws, the exception is
        /// swallowed and ocx stays null, so the failure only shows later as
        /// InvalidActiveXStateException from the first member used.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try 
            {
                //Create the Interface Objects
                ocx = (_DReportControl)GetOcx();
            } 
            catch
            {
                // Catch any Exceptions
            }
        }

        /// <summary>
        /// Internal so code in the same assembly, such as the sink built in CreateSink around this
        /// instance, can raise the event. With no subscribers the call does nothing. sender and e
        /// pass through untouched, so handlers see exactly what the caller supplied.
        /// </summary>
        internal void RaiseOnValueChanging(object sender, _DReportControlEvents_ValueChangingEvent e)
        {
            if (ValueChanging != null) ValueChanging(sender, e);
        }

        /// <summary>
        /// Same null-check-then-invoke pattern. Handlers run synchronously on whichever thread
        /// calls this method.
        /// </summary>
        internal void RaiseOnBeforePaste(object sender, _DReportControlEvents_BeforePasteEvent e)
        {
            if (BeforePaste != null) BeforePaste(sender, e);
        }

        /// <summary>
        /// Forwards the BeforePasteFromText arguments unchanged to all subscribed handlers.
        /// </summary>
        internal void RaiseOnBeforePasteFromText(object sender, _DReportControlEvents_BeforePasteFromTextEvent e)
        {
            if (BeforePasteFromText != null) BeforePasteFromText(sender, e);
        }

        /// <summary>
        /// Forwards the BeforeCopyToText arguments unchanged to all subscribed handlers.
        /// </summary>
        internal void RaiseOnBeforeCopyToText(object sender, _DReportControlEvents_BeforeCopyToTextEvent e)
        {
            if (BeforeCopyToText != null) BeforeCopyToText(sender, e);
        }

        /// <summary>
        /// Raises RequestEdit. Any values handlers set on e are visible to the caller afterwards,
        /// because the same object is passed to every handler.
        /// </summary>
        internal void RaiseOnRequestEdit(object sender, _DReportControlEvents_RequestEditEvent e)
        {
            if (RequestEdit != null) RequestEdit(sender, e);
        }

        /// <summary>
        /// Raises RowExpanded when at least one handler is subscribed.
        /// </summary>
        internal void RaiseOnRowExpanded(object sender, _DReportControlEvents_RowExpandedEvent e)
        {
            if (RowExpanded != null) RowExpanded(sender, e);
        }

        /// <summary>
        /// Raises MeasureRow. Handlers receive the argument object itself, so they can change it
        /// for the caller.
        /// </summary>
        internal void RaiseOnMeasureRow(object sender, _DReportControlEvents_MeasureRowEvent e)
        {
            if (MeasureRow != null) MeasureRow(sender, e);
        }

        /// <summary>
        /// Raises DrawItem with the COM-supplied argument object.
        /// </summary>
        internal void RaiseOnDrawItem(object sender, _DReportControlEvents_DrawItemEvent e)
        {
            if (DrawItem != null) DrawItem(sender, e);
        }

        /// <summary>
        /// Feeds the suffixed MouseUpEvent, not the inherited Control.MouseUp, so MouseUp handlers
        /// do not see these notifications.
        /// </summary>
        internal void RaiseOnMouseUpEvent(object sender, _DReportControlEvents_MouseUpEvent e)
        {
            if (MouseUpEvent != null) MouseUpEvent(sender, e);
        }

        /// <summary>
        /// Feeds MouseDownEvent only; the inherited Control.MouseDown is not raised here.
        /// </summary>
        internal void RaiseOnMouseDownEvent(object sender, _DReportControlEvents_MouseDownEvent e)
        {
            if (MouseDownEvent != null) MouseDownEvent(sender, e);
        }

        /// <summary>
        /// Feeds MouseMoveEvent only; the inherited Control.MouseMove is not raised here.
        /// </summary>
        internal void RaiseOnMouseMoveEvent(object sender, _DReportControlEvents_MouseMoveEvent e)
        {
            if (MouseMoveEvent != null) MouseMoveEvent(sender, e);
        }

        /// <summary>
        /// Raises InplaceButtonDown when subscribed.
        /// </summary>
        internal void RaiseOnInplaceButtonDown(object sender, _DReportControlEvents_InplaceButtonDownEvent e)
        {
            if (InplaceButtonDown != null) InplaceButtonDown(sender, e);
        }

        /// <summary>
        /// Raises ValueChanged when subscribed. ValueChanging above has its own separate method and
        /// event.
        /// </summary>
        internal void RaiseOnValueChanged(object sender, _DReportControlEvents_ValueChangedEvent e)
        {
            if (ValueChanged != null) ValueChanged(sender, e);
        }

        /// <summary>
        /// Takes bare EventArgs, matching the plain EventHandler type of SortOrderChanged.
        /// </summary>
        internal void RaiseOnSortOrderChanged(object sender, EventArgs e)
        {
            if (SortOrderChanged != null) SortOrderChanged(sender, e);
        }

        /// <summary>
        /// Takes bare EventArgs for ColumnOrderChanged.
        /// </summary>
        internal void RaiseOnColumnOrderChanged(object sender, EventArgs e)
        {
            if (ColumnOrderChanged != null) ColumnOrderChanged(sender, e);
        }

        /// <summary>
        /// Raises BeforeDrawRow when subscribed.
        /// </summary>
        internal void RaiseOnBeforeDrawRow(object sender, _DReportControlEvents_BeforeDrawRowEvent e)
        {
            if (BeforeDrawRow != null) BeforeDrawRow(sender, e);
        }

        /// <summary>
        /// Raises ItemCheck when subscribed.
        /// </summary>
        internal void RaiseOnItemCheck(object sender, _DReportControlEvents_ItemCheckEvent e)
        {
            if (ItemCheck != null) ItemCheck(sender, e);
        }

        /// <summary>
        /// Feeds KeyUpEvent only; the inherited Control.KeyUp is not raised here.
        /// </summary>
        internal void RaiseOnKeyUpEvent(object sender, _DReportControlEvents_KeyUpEvent e)
        {
            if (KeyUpEvent != null) KeyUpEvent(sender, e);
        }

        /// <summary>
        /// Feeds KeyDownEvent only; the inherited Control.KeyDown is not raised here.
        /// </summary>
        internal void RaiseOnKeyDownEvent(object sender, _DReportControlEvents_KeyDownEvent e)
        {
            if (KeyDownEvent != null) KeyDownEvent(sender, e);
        }

        /// <summary>
        /// Takes bare EventArgs for SelectionChanged.
        /// </summary>
        internal void RaiseOnSelectionChanged(object sender, EventArgs e)
        {
            if (SelectionChanged != null) SelectionChanged(sender, e);
        }

        /// <summary>
        /// Raises RowDblClick when subscribed.
        /// </summary>
        internal void RaiseOnRowDblClick(object sender, _DReportControlEvents_RowDblClickEvent e)
        {
            if (RowDblClick != null) RowDblClick(sender, e);
        }

        /// <summary>
        /// Raises RowRClick when subscribed.
        /// </summary>
        internal void RaiseOnRowRClick(object sender, _DReportControlEvents_RowRClickEvent e)
        {
            if (RowRClick != null) RowRClick(sender, e);
        }

        /// <summary>
        /// Raises ColumnClick, the class's default event, when at least one handler is attached.
        /// </summary>
        internal void RaiseOnColumnClick(object sender, _DReportControlEvents_ColumnClickEvent e)
        {
            if (ColumnClick != null) ColumnClick(sender, e);
        }

        #endregion
    }
}
