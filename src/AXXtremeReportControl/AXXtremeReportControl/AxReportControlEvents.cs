/*
 * Turns each callback of the report control's _DReportControlEvents interface into a .NET event on
 * an AxReportControl. For every callback, AxReportControlEventMulticaster packs the parameters
 * into the matching argument class, whose members are public fields. It hands that object to one
 * of the parent's RaiseOn methods, with the parent as sender. Callbacks that have ref parameters
 * read those fields back after the raise call returns, so a value a handler writes into the
 * arguments object is what the caller of the callback sees. Callbacks without parameters pass
 * EventArgs.Empty, and the sink keeps no state beyond its parent.
 */
namespace AxXtremeReportControl
{
    using System;
    using System.Runtime.InteropServices;
    using XtremeReportControl;

    #region ActiveX Control Event Arguments

    /// <summary>
    /// Arguments of the control's ValueChanging event.
    /// </summary>
    public class _DReportControlEvents_ValueChangingEvent
    {
        public ReportRow row;
        public ReportColumn column;
        /// <summary>
        /// ValueChanging copies this back into its ref newValue after the handlers run, so a
        /// handler can replace the value being set; reassigning row or column here has no effect on
        /// the caller.
        /// </summary>
        public object newValue;
        /// <summary>
        /// Starts as the caller's cancel value and is copied back by ValueChanging, so a handler
        /// that sets it true makes the callback return true.
        /// </summary>
        public bool cancel;

        /// <summary>
        /// Stores each argument as given, with no null or range checks; the sink passes the
        /// callback's current ref values, so handlers see them before changing them.
        /// </summary>
        public _DReportControlEvents_ValueChangingEvent(ReportRow row, ReportColumn column, object newValue, bool cancel)
        {
            this.row = row;
            this.column = column;
            this.newValue = newValue;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// The sender a handler receives is whatever the sink passes, which is the parent
    /// AxReportControl.
    /// </summary>
    public delegate void _DReportControlEvents_ValueChangingEventHandler(object sender, _DReportControlEvents_ValueChangingEvent e);

    /// <summary>
    /// Arguments of the control's BeforePaste event.
    /// </summary>
    public class _DReportControlEvents_BeforePasteEvent
    {
        public ReportRecords records;
        /// <summary>
        /// BeforePaste copies this back into its ref cancel; the records reference only goes to
        /// handlers.
        /// </summary>
        public bool cancel;

        public _DReportControlEvents_BeforePasteEvent(ReportRecords records, bool cancel)
        {
            this.records = records;
            this.cancel = cancel;
        }
    }

    public delegate void _DReportControlEvents_BeforePasteEventHandler(object sender, _DReportControlEvents_BeforePasteEvent e);

    /// <summary>
    /// Arguments of the control's BeforePasteFromText event.
    /// </summary>
    public class _DReportControlEvents_BeforePasteFromTextEvent
    {
        public string text;
        /// <summary>
        /// BeforePasteFromText returns this through its ref cancel; text is not copied back, so
        /// changing it has no effect on the caller.
        /// </summary>
        public bool cancel;

        public _DReportControlEvents_BeforePasteFromTextEvent(string text, bool cancel)
        {
            this.text = text;
            this.cancel = cancel;
        }
    }

    public delegate void _DReportControlEvents_BeforePasteFromTextEventHandler(object sender, _DReportControlEvents_BeforePasteFromTextEvent e);

    /// <summary>
    /// Arguments of the control's BeforeCopyToText event.
    /// </summary>
    public class _DReportControlEvents_BeforeCopyToTextEvent
    {
        public ReportRecords records;
        /// <summary>
        /// BeforeCopyToText copies this field back into its ref text, so a handler can rewrite the
        /// text; reassigning records is not passed back.
        /// </summary>
        public string text;

        public _DReportControlEvents_BeforeCopyToTextEvent(ReportRecords records, string text)
        {
            this.records = records;
            this.text = text;
        }
    }

    public delegate void _DReportControlEvents_BeforeCopyToTextEventHandler(object sender, _DReportControlEvents_BeforeCopyToTextEvent e);

    /// <summary>
    /// Arguments of the control's RequestEdit event.
    /// </summary>
    public class _DReportControlEvents_RequestEditEvent
    {
        public ReportRow row;
        public ReportColumn column;
        /// <summary>
        /// RequestEdit copies this back into its ref cancel; row and column only go to handlers.
        /// </summary>
        public bool cancel;

        public _DReportControlEvents_RequestEditEvent(ReportRow row, ReportColumn column, bool cancel)
        {
            this.row = row;
            this.column = column;
            this.cancel = cancel;
        }
    }

    public delegate void _DReportControlEvents_RequestEditEventHandler(object sender, _DReportControlEvents_RequestEditEvent e);

    /// <summary>
    /// Arguments of the control's RowExpanded event.
    /// </summary>
    public class _DReportControlEvents_RowExpandedEvent
    {
        public ReportRow row;

        public _DReportControlEvents_RowExpandedEvent(ReportRow row)
        {
            this.row = row;
        }
    }

    public delegate void _DReportControlEvents_RowExpandedEventHandler(object sender, _DReportControlEvents_RowExpandedEvent e);

    /// <summary>
    /// Arguments of the control's MeasureRow event.
    /// </summary>
    public class _DReportControlEvents_MeasureRowEvent
    {
        public ReportRow row;
        /// <summary>
        /// hDC and width are given to handlers but never copied back, so changing them has no
        /// effect on the caller.
        /// </summary>
        public int hDC;
        public int width;
        /// <summary>
        /// The only field MeasureRow copies back. For example, called with height 20, a handler
        /// that sets 35 makes the callback's ref height 35; if no handler writes it, it stays 20.
        /// </summary>
        public int height;

        public _DReportControlEvents_MeasureRowEvent(ReportRow row, int hDC, int width, int height)
        {
            this.row = row;
            this.hDC = hDC;
            this.width = width;
            this.height = height;
        }
    }

    public delegate void _DReportControlEvents_MeasureRowEventHandler(object sender, _DReportControlEvents_MeasureRowEvent e);

    /// <summary>
    /// Arguments of the control's DrawItem event.
    /// </summary>
    public class _DReportControlEvents_DrawItemEvent
    {
        public ReportRow row;
        public ReportColumn column;
        public int hDC;
        /// <summary>
        /// DrawItem copies this back into its ref doDefault; hDC, row and column only go to
        /// handlers.
        /// </summary>
        public bool doDefault;

        public _DReportControlEvents_DrawItemEvent(ReportRow row, ReportColumn column, int hDC, bool doDefault)
        {
            this.row = row;
            this.column = column;
            this.hDC = hDC;
            this.doDefault = doDefault;
        }
    }

    public delegate void _DReportControlEvents_DrawItemEventHandler(object sender, _DReportControlEvents_DrawItemEvent e);

    /// <summary>
    /// Arguments of the control's MouseUp event.
    /// </summary>
    public class _DReportControlEvents_MouseUpEvent
    {
        /// <summary>
        /// None of the mouse event fields are read back, since the mouse callbacks take all their
        /// values by value.
        /// </summary>
        public short button;
        public short shift;
        public int x;
        public int y;

        public _DReportControlEvents_MouseUpEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void _DReportControlEvents_MouseUpEventHandler(object sender, _DReportControlEvents_MouseUpEvent e);

    /// <summary>
    /// Arguments of the control's MouseDown event.
    /// </summary>
    public class _DReportControlEvents_MouseDownEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _DReportControlEvents_MouseDownEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void _DReportControlEvents_MouseDownEventHandler(object sender, _DReportControlEvents_MouseDownEvent e);

    /// <summary>
    /// Arguments of the control's MouseMove event.
    /// </summary>
    public class _DReportControlEvents_MouseMoveEvent
    {
        public short button;
        public short shift;
        public int x;
        public int y;

        public _DReportControlEvents_MouseMoveEvent(short button, short shift, int x, int y)
        {
            this.button = button;
            this.shift = shift;
            this.x = x;
            this.y = y;
        }
    }

    public delegate void _DReportControlEvents_MouseMoveEventHandler(object sender, _DReportControlEvents_MouseMoveEvent e);

    /// <summary>
    /// Arguments of the control's InplaceButtonDown event.
    /// </summary>
    public class _DReportControlEvents_InplaceButtonDownEvent
    {
        public ReportRow row;
        public ReportColumn column;

        public _DReportControlEvents_InplaceButtonDownEvent(ReportRow row, ReportColumn column)
        {
            this.row = row;
            this.column = column;
        }
    }

    public delegate void _DReportControlEvents_InplaceButtonDownEventHandler(object sender, _DReportControlEvents_InplaceButtonDownEvent e);

    /// <summary>
    /// Arguments of the control's ValueChanged event.
    /// </summary>
    public class _DReportControlEvents_ValueChangedEvent
    {
        public ReportRow row;
        public ReportColumn column;

        public _DReportControlEvents_ValueChangedEvent(ReportRow row, ReportColumn column)
        {
            this.row = row;
            this.column = column;
        }
    }

    public delegate void _DReportControlEvents_ValueChangedEventHandler(object sender, _DReportControlEvents_ValueChangedEvent e);

    /// <summary>
    /// Arguments of the control's BeforeDrawRow event.
    /// </summary>
    public class _DReportControlEvents_BeforeDrawRowEvent
    {
        public ReportRow row;

        public _DReportControlEvents_BeforeDrawRowEvent(ReportRow row)
        {
            this.row = row;
        }
    }

    public delegate void _DReportControlEvents_BeforeDrawRowEventHandler(object sender, _DReportControlEvents_BeforeDrawRowEvent e);

    /// <summary>
    /// Arguments of the control's ItemCheck event.
    /// </summary>
    public class _DReportControlEvents_ItemCheckEvent
    {
        public ReportRow row;
        public ReportColumn column;

        public _DReportControlEvents_ItemCheckEvent(ReportRow row, ReportColumn column)
        {
            this.row = row;
            this.column = column;
        }
    }

    public delegate void _DReportControlEvents_ItemCheckEventHandler(object sender, _DReportControlEvents_ItemCheckEvent e);

    /// <summary>
    /// Arguments of the control's KeyUp event.
    /// </summary>
    public class _DReportControlEvents_KeyUpEvent
    {
        /// <summary>
        /// KeyUp copies keyCode back into its ref parameter, so a handler can replace the key;
        /// shift is not copied back.
        /// </summary>
        public short keyCode;
        public short shift;

        public _DReportControlEvents_KeyUpEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public delegate void _DReportControlEvents_KeyUpEventHandler(object sender, _DReportControlEvents_KeyUpEvent e);

    /// <summary>
    /// Arguments of the control's KeyDown event.
    /// </summary>
    public class _DReportControlEvents_KeyDownEvent
    {
        /// <summary>
        /// As with KeyUp, only keyCode returns to the caller of KeyDown.
        /// </summary>
        public short keyCode;
        public short shift;

        public _DReportControlEvents_KeyDownEvent(short keyCode, short shift)
        {
            this.keyCode = keyCode;
            this.shift = shift;
        }
    }

    public delegate void _DReportControlEvents_KeyDownEventHandler(object sender, _DReportControlEvents_KeyDownEvent e);

    /// <summary>
    /// Arguments of the control's RowDblClick event.
    /// </summary>
    public class _DReportControlEvents_RowDblClickEvent
    {
        public ReportRow row;

        public _DReportControlEvents_RowDblClickEvent(ReportRow row)
        {
            this.row = row;
        }
    }

    public delegate void _DReportControlEvents_RowDblClickEventHandler(object sender, _DReportControlEvents_RowDblClickEvent e);

    /// <summary>
    /// Arguments of the control's RowRClick event.
    /// </summary>
    public class _DReportControlEvents_RowRClickEvent
    {
        public ReportRow row;

        public _DReportControlEvents_RowRClickEvent(ReportRow row)
        {
            this.row = row;
        }
    }

    public delegate void _DReportControlEvents_RowRClickEventHandler(object sender, _DReportControlEvents_RowRClickEvent e);

    /// <summary>
    /// Arguments of the control's ColumnClick event.
    /// </summary>
    public class _DReportControlEvents_ColumnClickEvent
    {
        /// <summary>
        /// Holds the very column reference the callback was given, so a handler can compare it by
        /// reference with a column it already holds.
        /// </summary>
        public ReportColumn column;

        public _DReportControlEvents_ColumnClickEvent(ReportColumn column)
        {
            this.column = column;
        }
    }

    public delegate void _DReportControlEvents_ColumnClickEventHandler(object sender, _DReportControlEvents_ColumnClickEvent e);

    #endregion ActiveX Control Event Arguments

    /// <summary>
    /// Event sink: the control's connection point calls it, and it raises the AxReportControl's events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxReportControlEventMulticaster : XtremeReportControl._DReportControlEvents
    {
        /// <summary>
        /// The control whose events are raised
        /// </summary>
        private AxReportControl parent;

        /// <summary>
        /// Stores the control whose RaiseOn methods every callback calls. It is not checked, so
        /// with a null parent each callback throws NullReferenceException when it raises.
        /// </summary>
        public AxReportControlEventMulticaster(AxReportControl parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Trace: called with newValue 5 and cancel false, a handler sets e.newValue to 7 and
        /// e.cancel to true, and after the raise the two ref parameters hold 7 and true. If no
        /// handler writes them, the caller gets its own values back.
        /// </summary>
        public virtual void ValueChanging(ReportRow row, ReportColumn column, ref object newValue, ref bool cancel)
        {
            _DReportControlEvents_ValueChangingEvent e = new _DReportControlEvents_ValueChangingEvent(row, column, newValue, cancel);
            parent.RaiseOnValueChanging(parent, e);
            // The copy-back must follow the raise call. Reading the fields earlier would return
            // the caller's own values and drop every handler's change.
            newValue = e.newValue;
            cancel = e.cancel;
        }

        /// <summary>
        /// Only cancel comes back; the records reference is handed to handlers as it is.
        /// </summary>
        public virtual void BeforePaste(ReportRecords records, ref bool cancel)
        {
            _DReportControlEvents_BeforePasteEvent e = new _DReportControlEvents_BeforePasteEvent(records, cancel);
            parent.RaiseOnBeforePaste(parent, e);
            cancel = e.cancel;
        }

        public virtual void BeforePasteFromText(string text, ref bool cancel)
        {
            _DReportControlEvents_BeforePasteFromTextEvent e = new _DReportControlEvents_BeforePasteFromTextEvent(text, cancel);
            parent.RaiseOnBeforePasteFromText(parent, e);
            cancel = e.cancel;
        }

        /// <summary>
        /// The caller's text goes in, and whatever text is in the arguments object after the raise
        /// goes back out, including null if a handler sets it.
        /// </summary>
        public virtual void BeforeCopyToText(ReportRecords records, ref string text)
        {
            _DReportControlEvents_BeforeCopyToTextEvent e = new _DReportControlEvents_BeforeCopyToTextEvent(records, text);
            parent.RaiseOnBeforeCopyToText(parent, e);
            text = e.text;
        }

        public virtual void RequestEdit(ReportRow row, ReportColumn column, ref bool cancel)
        {
            _DReportControlEvents_RequestEditEvent e = new _DReportControlEvents_RequestEditEvent(row, column, cancel);
            parent.RaiseOnRequestEdit(parent, e);
            cancel = e.cancel;
        }

        public virtual void RowExpanded(ReportRow row)
        {
            _DReportControlEvents_RowExpandedEvent e = new _DReportControlEvents_RowExpandedEvent(row);
            parent.RaiseOnRowExpanded(parent, e);
        }

        /// <summary>
        /// width and hDC go in by value; only height is returned through the ref parameter.
        /// </summary>
        public virtual void MeasureRow(ReportRow row, int hDC, int width, ref int height)
        {
            _DReportControlEvents_MeasureRowEvent e = new _DReportControlEvents_MeasureRowEvent(row, hDC, width, height);
            parent.RaiseOnMeasureRow(parent, e);
            height = e.height;
        }

        /// <summary>
        /// doDefault goes in with the caller's value and comes back as the handlers leave it.
        /// </summary>
        public virtual void DrawItem(ReportRow row, ReportColumn column, int hDC, ref bool doDefault)
        {
            _DReportControlEvents_DrawItemEvent e = new _DReportControlEvents_DrawItemEvent(row, column, hDC, doDefault);
            parent.RaiseOnDrawItem(parent, e);
            doDefault = e.doDefault;
        }

        /// <summary>
        /// There are no ref parameters, so nothing is read back after the raise; the same holds for
        /// MouseDown and MouseMove.
        /// </summary>
        public virtual void MouseUp(short button, short shift, int x, int y)
        {
            _DReportControlEvents_MouseUpEvent e = new _DReportControlEvents_MouseUpEvent(button, shift, x, y);
            parent.RaiseOnMouseUpEvent(parent, e);
        }

        public virtual void MouseDown(short button, short shift, int x, int y)
        {
            _DReportControlEvents_MouseDownEvent e = new _DReportControlEvents_MouseDownEvent(button, shift, x, y);
            parent.RaiseOnMouseDownEvent(parent, e);
        }

        public virtual void MouseMove(short button, short shift, int x, int y)
        {
            _DReportControlEvents_MouseMoveEvent e = new _DReportControlEvents_MouseMoveEvent(button, shift, x, y);
            parent.RaiseOnMouseMoveEvent(parent, e);
        }

        public virtual void InplaceButtonDown(ReportRow row, ReportColumn column)
        {
            _DReportControlEvents_InplaceButtonDownEvent e = new _DReportControlEvents_InplaceButtonDownEvent(row, column);
            parent.RaiseOnInplaceButtonDown(parent, e);
        }

        public virtual void ValueChanged(ReportRow row, ReportColumn column)
        {
            _DReportControlEvents_ValueChangedEvent e = new _DReportControlEvents_ValueChangedEvent(row, column);
            parent.RaiseOnValueChanged(parent, e);
        }

        /// <summary>
        /// Callbacks without parameters raise with EventArgs.Empty instead of a new arguments
        /// object.
        /// </summary>
        public virtual void SortOrderChanged()
        {
            parent.RaiseOnSortOrderChanged(parent, EventArgs.Empty);
        }

        public virtual void ColumnOrderChanged()
        {
            parent.RaiseOnColumnOrderChanged(parent, EventArgs.Empty);
        }

        public virtual void BeforeDrawRow(ReportRow row)
        {
            _DReportControlEvents_BeforeDrawRowEvent e = new _DReportControlEvents_BeforeDrawRowEvent(row);
            parent.RaiseOnBeforeDrawRow(parent, e);
        }

        public virtual void ItemCheck(ReportRow row, ReportColumn column)
        {
            _DReportControlEvents_ItemCheckEvent e = new _DReportControlEvents_ItemCheckEvent(row, column);
            parent.RaiseOnItemCheck(parent, e);
        }

        /// <summary>
        /// shift is passed by value, and only keyCode is written back after the raise. For example,
        /// a handler that sets e.keyCode to 0 returns 0 to the caller.
        /// </summary>
        public virtual void KeyUp(ref short keyCode, short shift)
        {
            _DReportControlEvents_KeyUpEvent e = new _DReportControlEvents_KeyUpEvent(keyCode, shift);
            parent.RaiseOnKeyUpEvent(parent, e);
            keyCode = e.keyCode;
        }

        public virtual void KeyDown(ref short keyCode, short shift)
        {
            _DReportControlEvents_KeyDownEvent e = new _DReportControlEvents_KeyDownEvent(keyCode, shift);
            parent.RaiseOnKeyDownEvent(parent, e);
            keyCode = e.keyCode;
        }

        public virtual void SelectionChanged()
        {
            parent.RaiseOnSelectionChanged(parent, EventArgs.Empty);
        }

        /// <summary>
        /// The row reaches handlers as the same reference the callback got.
        /// </summary>
        public virtual void RowDblClick(ReportRow row)
        {
            _DReportControlEvents_RowDblClickEvent e = new _DReportControlEvents_RowDblClickEvent(row);
            parent.RaiseOnRowDblClick(parent, e);
        }

        public virtual void RowRClick(ReportRow row)
        {
            _DReportControlEvents_RowRClickEvent e = new _DReportControlEvents_RowRClickEvent(row);
            parent.RaiseOnRowRClick(parent, e);
        }

        public virtual void ColumnClick(ReportColumn column)
        {
            _DReportControlEvents_ColumnClickEvent e = new _DReportControlEvents_ColumnClickEvent(column);
            parent.RaiseOnColumnClick(parent, e);
        }
    }
}
