/*
 * Checks, through reflection and a hand-attached OCX, that AxReportControl passes each property
 * and method on to the object held in AxHost's instance field and refuses use while none is
 * attached. Host.Attach stores a ReportControl (or any object) in that field and runs
 * AttachInterfaces. The tests then compare the OCX's values, objects and recorded calls with what
 * the wrapper returns. The state test finds public declared members by reflection, so a member
 * added to AxReportControl is checked without editing this file, and it must then throw
 * InvalidActiveXStateException carrying its own name and kind.
 */
namespace AXXtremeReportControl.Tests
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using AxXtremeReportControl;
    using XtremeReportControl;
    using Xunit;

    public class AxReportControlTests
    {
        [Fact]
        public void HostsTheControlAndReachesTheOcxOnceAttached()
        {
            AxReportControl unattached = new AxReportControl();
            // The CLSID sits in AxHost's private clsid field, so it is read by reflection; COM
            // activation on Windows would use it to create the control.
            Assert.Equal(new Guid("e2e8dfb7-b72f-4e0a-b1da-3a981cc30384"), typeof(AxHost).GetField("clsid", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(unattached));
            // HasAboutBox is read with no OCX attached and must still be true, unlike the declared
            // members checked in EveryMemberUsedBeforeTheOcxIsAttachedThrows.
            Assert.True(unattached.HasAboutBox);

            ReportControl ocx = new ReportControl();
            AxReportControl control = Host.Attach(ocx);
            Assert.Same(ocx, control.GetOcx());
            // A value written through the wrapper must then be readable on the OCX itself.
            control.hWnd = 42;
            Assert.Equal(42, ocx.hWnd);
        }

        [Fact]
        public void AnOcxWithoutTheControlsInterfaceLeavesTheControlUnattached()
        {
            // The object lacks the control's interface, so AttachInterfaces must not throw:
            // Host.Attach invokes it by reflection, and any exception would fail the test before
            // Populate runs. The control is then expected to behave as if no OCX were attached.
            AxReportControl control = Host.Attach(new object());
            Assert.Throws<AxHost.InvalidActiveXStateException>(() => control.Populate());
        }

        [Fact]
        public void EveryMemberUsedBeforeTheOcxIsAttachedThrows()
        {
            AxReportControl control = new AxReportControl();
            // DeclaredOnly keeps out inherited AxHost and Control members such as HasAboutBox,
            // which need no OCX.
            BindingFlags declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
            foreach (PropertyInfo property in typeof(AxReportControl).GetProperties(declared))
            {
                // Read-only properties are checked too; only writable ones also get the setter
                // check below.
                AssertInvalidState(property.Name, AxHost.ActiveXInvokeKind.PropertyGet, () => property.GetValue(control));
                if (property.CanWrite)
                {
                    // The setter is given the type's default (false for bool, 0 for int, null for
                    // a class), so only the state check can make it throw.
                    AssertInvalidState(property.Name, AxHost.ActiveXInvokeKind.PropertySet, () => property.SetValue(control, DefaultOf(property.PropertyType)));
                }
            }
            foreach (MethodInfo method in typeof(AxReportControl).GetMethods(declared))
            {
                // Special names are property accessors, already checked above, and event add and
                // remove methods, which must work unattached since EventTests subscribes to a
                // control with no OCX.
                if (!method.IsSpecialName)
                {
                    // A method without parameters gets an empty array.
                    object[] arguments = Array.ConvertAll(method.GetParameters(), parameter => DefaultOf(parameter.ParameterType));
                    AssertInvalidState(method.Name, AxHost.ActiveXInvokeKind.MethodInvoke, () => method.Invoke(control, arguments));
                }
            }
        }

        [Fact]
        public void OptionsAreWrittenToAndReadFromTheOcx()
        {
            // CtlRightToLeft is the wrapper's name for the OCX's RightToLeft, since Control
            // already declares a RightToLeft property; the check below maps it back.
            string[] options = { "ShowGroupBox", "PreviewMode", "AllowColumnRemove", "AllowColumnReorder", "AllowColumnResize", "MultipleSelection", "ShowItemsInGroups", "BorderStyle", "AllowColumnSort", "SkipGroupsFocus", "AllowEdit", "FocusSubItems", "EditOnClick", "AutoColumnSizing", "ShowHeader", "ShowFooter", "FilterText", "TopRowIndex", "CtlRightToLeft", "RightToLeftReading", "FreezeColumnsCount", "hWnd" };
            foreach (string option in options)
            {
                // A new OCX for each option, so that a value that reaches another option is seen.
                ReportControl ocx = new ReportControl();
                AxReportControl control = Host.Attach(ocx);
                PropertyInfo property = typeof(AxReportControl).GetProperty(option);
                // Each value differs from its type's default, so a setter that stores nothing
                // fails: true for bool, 7 boxed as int for the int options, and for BorderStyle
                // (XTPReportBorderStyle)7, which needs no named member because the enum declares
                // none.
                object value = property.PropertyType == typeof(bool) ? true : property.PropertyType == typeof(string) ? (object)"Price > 10" : property.PropertyType.IsEnum ? Enum.ToObject(property.PropertyType, 7) : 7;
                property.SetValue(control, value);
                Assert.Equal(value, typeof(ReportControl).GetProperty(option == "CtlRightToLeft" ? "RightToLeft" : option).GetValue(ocx));
                // Reading back through the wrapper checks that its getter reads the OCX and not a
                // value kept on the wrapper.
                Assert.Equal(value, property.GetValue(control));
            }
        }

        [Fact]
        public void ReportObjectsAreTheOcxs()
        {
            ReportControl ocx = new ReportControl();
            AxReportControl control = Host.Attach(ocx);
            // Assert.Same demands the OCX's very objects, so the wrapper must hand them on without
            // wrapping them.
            Assert.Same(ocx.Records, control.Records);
            Assert.Same(ocx.Columns, control.Columns);
            Assert.Same(ocx.Rows, control.Rows);
            Assert.Same(ocx.SelectedRows, control.SelectedRows);
            Assert.Same(ocx.SortOrder, control.SortOrder);
            Assert.Same(ocx.GroupsOrder, control.GroupsOrder);
            Assert.Same(ocx.PaintManager, control.PaintManager);
            Assert.Same(ocx.ToolTipContext, control.ToolTipContext);

            ocx.PopulatedRecordsCount = 12;
            ocx.CanCut = true;
            ocx.CanPaste = true;
            Assert.Equal(12, control.PopulatedRecordsCount);
            Assert.True(control.CanCut);
            // CanCopy is left at its default on the OCX, so a getter that returns true for all
            // three flags fails here.
            Assert.False(control.CanCopy);
            Assert.True(control.CanPaste);

            // Writable object properties go the other way: set through the wrapper, then compared
            // by reference with the OCX's.
            control.FocusedRow = new ReportRow();
            control.FocusedColumn = new ReportColumn();
            control.FieldChooser = new FieldChooser();
            control.Icons = new ImageManagerIcons();
            Assert.Same(ocx.FocusedRow, control.FocusedRow);
            Assert.Same(ocx.FocusedColumn, control.FocusedColumn);
            Assert.Same(ocx.FieldChooser, control.FieldChooser);
            Assert.Same(ocx.Icons, control.Icons);
        }

        [Fact]
        public void OperationsReachTheOcxWithTheirArguments()
        {
            ReportControl ocx = new ReportControl();
            AxReportControl control = Host.Attach(ocx);
            ReportRow row = new ReportRow();
            ReportColumn column = new ReportColumn();
            PropExchange exchange = new PropExchange();
            object imageList = new object();

            control.Populate();
            control.Redraw();
            control.SetVirtualMode(500);
            control.EditItem(row, column);
            // HitTest must return the OCX's own HitTestInfo object and pass 30 and 40 on, as
            // checked below.
            Assert.Same(ocx.HitTestInfo, control.HitTest(30, 40));
            // The enum declares no members, so the value is cast from an int.
            control.SetCustomDraw((XTPReportCustomDraw)3);
            control.EnableToolTips(true);
            control.SetImageList(imageList);
            control.PrintReport(77);
            control.Cut();
            control.Copy();
            control.Paste();
            control.DoPropExchange(exchange);

            // Calls lists OCX method names in call order, so each wrapper method must make exactly
            // one call to its own OCX method.
            Assert.Equal(new[] { "Populate", "Redraw", "SetVirtualMode", "EditItem", "HitTest", "SetCustomDraw", "EnableToolTips", "SetImageList", "PrintReport", "Cut", "Copy", "Paste", "DoPropExchange" }, ocx.Calls);
            Assert.Equal(500, ocx.VirtualRowCount);
            Assert.Same(row, ocx.EditedRow);
            Assert.Same(column, ocx.EditedColumn);
            Assert.Equal(30, ocx.HitTestX);
            Assert.Equal(40, ocx.HitTestY);
            Assert.Equal((XTPReportCustomDraw)3, ocx.CustomDraw);
            Assert.True(ocx.ToolTipsEnabled);
            Assert.Same(imageList, ocx.ImageList);
            Assert.Equal(77, ocx.PrintHDC);
            Assert.Same(exchange, ocx.PropExchange);
        }

        [Fact]
        public void SettingsSavedAreTheProfileLoaded()
        {
            ReportControl ocx = new ReportControl();
            AxReportControl control = Host.Attach(ocx);
            // The profile must reach the OCX unchanged, and SaveSettings must return what the OCX
            // holds.
            control.LoadSettings("columns=Name,Price;sort=Price");
            Assert.Equal("columns=Name,Price;sort=Price", ocx.Profile);
            Assert.Equal("columns=Name,Price;sort=Price", control.SaveSettings());
        }

        [Fact]
        public void AboutBoxReachesTheOcxFromBothCalls()
        {
            ReportControl ocx = new ReportControl();
            AxReportControl control = Host.Attach(ocx);
            control.AboutBox();
            // ShowAboutBox, inherited from AxHost, must end in the OCX's AboutBox just as the
            // wrapper's own AboutBox does, giving two entries.
            control.ShowAboutBox();
            Assert.Equal(new[] { "AboutBox", "AboutBox" }, ocx.Calls);
        }

        private static object DefaultOf(Type type)
        {
            // Activator.CreateInstance on a value type gives its zero value, such as 0 or false;
            // any reference type gets null.
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }

        private static void AssertInvalidState(string member, AxHost.ActiveXInvokeKind kind, Action use)
        {
            // Reflection wraps an exception thrown inside the member in TargetInvocationException,
            // and both Assert.Throws and Assert.IsType demand the exact type, not a subclass.
            TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(use);
            AxHost.InvalidActiveXStateException invalid = Assert.IsType<AxHost.InvalidActiveXStateException>(thrown.InnerException);
            // The exception names the member and its kind only in its text.
            Assert.Equal(new AxHost.InvalidActiveXStateException(member, kind).ToString(), invalid.ToString());
        }
    }
}
