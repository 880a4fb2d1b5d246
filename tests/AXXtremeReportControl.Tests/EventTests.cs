/*
 * Checks that AxReportControlEventMulticaster, built over an AxReportControl, turns each sink call
 * named as in _DReportControlEvents into the matching control event, with the control as sender.
 * Each test subscribes handlers that append sender, event name and argument fields to raised,
 * fires the sink methods directly, and compares the list in order. Handlers that change by-ref
 * fields must see those changes reach the caller's variables. No OCX is attached, so subscribing
 * and raising must work on a bare control. The last test fires every sink method with no handler
 * to show that an unsubscribed event is skipped and leaves by-ref values as passed.
 */
namespace AXXtremeReportControl.Tests
{
    using System;
    using System.Collections.Generic;
    using AxXtremeReportControl;
    using XtremeReportControl;
    using Xunit;

    /// <summary>
    /// Events fired into the sink as the OCX's connection point would fire them.
    /// </summary>
    public class EventTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so the control, raised and these
        /// objects are fresh every time.
        /// </summary>
        private readonly AxReportControl control = new AxReportControl();
        private readonly List<object[]> raised = new List<object[]>();
        private readonly ReportRow row = new ReportRow();
        private readonly ReportColumn column = new ReportColumn();
        private readonly ReportRecords records = new ReportRecords();

        /// <summary>
        /// Each read makes a new multicaster over the same control; the tests read it once into a
        /// local.
        /// </summary>
        private AxReportControlEventMulticaster Sink
        {
            get { return new AxReportControlEventMulticaster(control); }
        }

        [Fact]
        public void RowColumnAndNotificationEventsReachTheControl()
        {
            control.RowExpanded += (sender, e) => raised.Add(new object[] { sender, "RowExpanded", e.row });
            control.BeforeDrawRow += (sender, e) => raised.Add(new object[] { sender, "BeforeDrawRow", e.row });
            control.RowDblClick += (sender, e) => raised.Add(new object[] { sender, "RowDblClick", e.row });
            control.RowRClick += (sender, e) => raised.Add(new object[] { sender, "RowRClick", e.row });
            control.ColumnClick += (sender, e) => raised.Add(new object[] { sender, "ColumnClick", e.column });
            control.InplaceButtonDown += (sender, e) => raised.Add(new object[] { sender, "InplaceButtonDown", e.row, e.column });
            control.ValueChanged += (sender, e) => raised.Add(new object[] { sender, "ValueChanged", e.row, e.column });
            control.ItemCheck += (sender, e) => raised.Add(new object[] { sender, "ItemCheck", e.row, e.column });
            // The three notification events carry no data, and the expected list requires the very
            // EventArgs.Empty instance, since EventArgs does not override Equals.
            control.SortOrderChanged += (sender, e) => raised.Add(new object[] { sender, "SortOrderChanged", e });
            control.ColumnOrderChanged += (sender, e) => raised.Add(new object[] { sender, "ColumnOrderChanged", e });
            control.SelectionChanged += (sender, e) => raised.Add(new object[] { sender, "SelectionChanged", e });

            AxReportControlEventMulticaster sink = Sink;
            sink.RowExpanded(row);
            sink.BeforeDrawRow(row);
            sink.RowDblClick(row);
            sink.RowRClick(row);
            sink.ColumnClick(column);
            sink.InplaceButtonDown(row, column);
            sink.ValueChanged(row, column);
            sink.ItemCheck(row, column);
            sink.SortOrderChanged();
            sink.ColumnOrderChanged();
            sink.SelectionChanged();

            // Assert.Equal compares the lists and their arrays item by item, so the events must
            // arrive in firing order, and rows and columns match only as the same objects.
            Assert.Equal(new List<object[]>
            {
                new object[] { control, "RowExpanded", row },
                new object[] { control, "BeforeDrawRow", row },
                new object[] { control, "RowDblClick", row },
                new object[] { control, "RowRClick", row },
                new object[] { control, "ColumnClick", column },
                new object[] { control, "InplaceButtonDown", row, column },
                new object[] { control, "ValueChanged", row, column },
                new object[] { control, "ItemCheck", row, column },
                new object[] { control, "SortOrderChanged", EventArgs.Empty },
                new object[] { control, "ColumnOrderChanged", EventArgs.Empty },
                new object[] { control, "SelectionChanged", EventArgs.Empty },
            }, raised);
        }

        [Fact]
        public void MouseAndKeyEventsReachTheControlAndKeyCodesComeBack()
        {
            // The wrapper's mouse and key events end in Event because Control already declares
            // MouseDown, KeyDown and the like; the sink keeps the OCX's names.
            control.MouseDownEvent += (sender, e) => raised.Add(new object[] { sender, "MouseDown", e.button, e.shift, e.x, e.y });
            control.MouseMoveEvent += (sender, e) => raised.Add(new object[] { sender, "MouseMove", e.button, e.shift, e.x, e.y });
            control.MouseUpEvent += (sender, e) => raised.Add(new object[] { sender, "MouseUp", e.button, e.shift, e.x, e.y });
            // Each handler records the key code first, then overwrites it, so the list holds the
            // values passed in while the variables show the returned ones.
            control.KeyDownEvent += (sender, e) => { raised.Add(new object[] { sender, "KeyDown", e.keyCode, e.shift }); e.keyCode = 0; };
            control.KeyUpEvent += (sender, e) => { raised.Add(new object[] { sender, "KeyUp", e.keyCode, e.shift }); e.keyCode = 13; };

            AxReportControlEventMulticaster sink = Sink;
            // Button and shift are short; the expected list casts them because a boxed int 1 does
            // not equal a boxed short 1.
            sink.MouseDown(1, 2, 10, 20);
            sink.MouseMove(1, 0, 15, 25);
            sink.MouseUp(2, 4, 30, 40);
            short keyDown = 65;
            short keyUp = 66;
            sink.KeyDown(ref keyDown, 1);
            sink.KeyUp(ref keyUp, 0);

            Assert.Equal(new List<object[]>
            {
                new object[] { control, "MouseDown", (short)1, (short)2, 10, 20 },
                new object[] { control, "MouseMove", (short)1, (short)0, 15, 25 },
                new object[] { control, "MouseUp", (short)2, (short)4, 30, 40 },
                new object[] { control, "KeyDown", (short)65, (short)1 },
                new object[] { control, "KeyUp", (short)66, (short)0 },
            }, raised);
            // The handlers' writes must come back through ref: 65 became 0 and 66 became 13.
            Assert.Equal(0, keyDown);
            Assert.Equal(13, keyUp);
        }

        [Fact]
        public void EditClipboardAndDrawingEventsReachTheControlAndByRefValuesComeBack()
        {
            // The handler records 12.5 and false, then sets "changed" and true, which the checks
            // after the list expect in newValue and cancel[0].
            control.ValueChanging += (sender, e) => { raised.Add(new object[] { sender, "ValueChanging", e.row, e.column, e.newValue, e.cancel }); e.newValue = "changed"; e.cancel = true; };
            control.RequestEdit += (sender, e) => { raised.Add(new object[] { sender, "RequestEdit", e.row, e.column, e.cancel }); e.cancel = true; };
            control.BeforePaste += (sender, e) => { raised.Add(new object[] { sender, "BeforePaste", e.records, e.cancel }); e.cancel = true; };
            control.BeforePasteFromText += (sender, e) => { raised.Add(new object[] { sender, "BeforePasteFromText", e.text, e.cancel }); e.cancel = true; };
            control.BeforeCopyToText += (sender, e) => { raised.Add(new object[] { sender, "BeforeCopyToText", e.records, e.text }); e.text = "NAME"; };
            control.MeasureRow += (sender, e) => { raised.Add(new object[] { sender, "MeasureRow", e.row, e.hDC, e.width, e.height }); e.height = 40; };
            control.DrawItem += (sender, e) => { raised.Add(new object[] { sender, "DrawItem", e.row, e.column, e.hDC, e.doDefault }); e.doDefault = false; };

            AxReportControlEventMulticaster sink = Sink;
            object newValue = 12.5;
            // One slot per cancellable event, so the check below shows which of the four handlers'
            // cancel came back; ref may point into an array element.
            bool[] cancel = new bool[4];
            string text = "name";
            int height = 18;
            bool doDefault = true;
            sink.ValueChanging(row, column, ref newValue, ref cancel[0]);
            sink.RequestEdit(row, column, ref cancel[1]);
            sink.BeforePaste(records, ref cancel[2]);
            sink.BeforePasteFromText("Name\tPrice", ref cancel[3]);
            sink.BeforeCopyToText(records, ref text);
            // Height goes in as 18; the handler records 18 and sets 40, which must reach height.
            sink.MeasureRow(row, 99, 320, ref height);
            sink.DrawItem(row, column, 99, ref doDefault);

            // The list holds values as the handlers first saw them, before they changed them.
            Assert.Equal(new List<object[]>
            {
                new object[] { control, "ValueChanging", row, column, 12.5, false },
                new object[] { control, "RequestEdit", row, column, false },
                new object[] { control, "BeforePaste", records, false },
                new object[] { control, "BeforePasteFromText", "Name\tPrice", false },
                new object[] { control, "BeforeCopyToText", records, "name" },
                new object[] { control, "MeasureRow", row, 99, 320, 18 },
                new object[] { control, "DrawItem", row, column, 99, true },
            }, raised);
            Assert.Equal("changed", newValue);
            Assert.Equal(new[] { true, true, true, true }, cancel);
            Assert.Equal("NAME", text);
            Assert.Equal(40, height);
            Assert.False(doDefault);
        }

        [Fact]
        public void FiringWithNoHandlerAttachedDoesNotThrow()
        {
            // No handler is subscribed, so each sink call meets an empty event.
            AxReportControlEventMulticaster sink = Sink;
            object newValue = 1;
            bool cancel = false;
            string text = "text";
            int height = 18;
            short keyCode = 65;
            sink.ValueChanging(row, column, ref newValue, ref cancel);
            sink.BeforePaste(records, ref cancel);
            sink.BeforePasteFromText(text, ref cancel);
            sink.BeforeCopyToText(records, ref text);
            sink.RequestEdit(row, column, ref cancel);
            sink.RowExpanded(row);
            sink.MeasureRow(row, 0, 100, ref height);
            // cancel is reused as DrawItem's doDefault, since any bool variable can be passed by
            // ref.
            sink.DrawItem(row, column, 0, ref cancel);
            sink.MouseUp(1, 0, 1, 1);
            sink.MouseDown(1, 0, 1, 1);
            sink.MouseMove(1, 0, 1, 1);
            sink.InplaceButtonDown(row, column);
            sink.ValueChanged(row, column);
            sink.SortOrderChanged();
            sink.ColumnOrderChanged();
            sink.BeforeDrawRow(row);
            sink.ItemCheck(row, column);
            sink.KeyUp(ref keyCode, 0);
            sink.KeyDown(ref keyCode, 0);
            sink.SelectionChanged();
            sink.RowDblClick(row);
            sink.RowRClick(row);
            sink.ColumnClick(column);
            // With no handler, by-ref values must come back as passed: height stays 18 and keyCode
            // 65 after both key calls.
            Assert.Equal(18, height);
            Assert.Equal(65, keyCode);
        }
    }
}
