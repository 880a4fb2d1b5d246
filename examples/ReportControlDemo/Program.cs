namespace ReportControlDemo
{
    using System;
    using System.Reflection;
    using System.Windows.Forms;
    using AxXtremeReportControl;
    using XtremeReportControl;

    /// <summary>
    /// Hosts AxReportControl on the stand-in ReportControl from stubs/, without a window.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            AxReportControl report = new AxReportControl();

            // Used before its OCX exists, the control throws.
            try
            {
                report.Populate();
            }
            catch (AxHost.InvalidActiveXStateException e)
            {
                Console.WriteLine("Too early: " + e.GetType().Name + " (" + e + ")");
            }

            // The host's part, which COM activation does on Windows: the OCX goes into AxHost's field
            // instance, then the control takes its interface.
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(report, new ReportControl());
            typeof(AxReportControl).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(report, null);

            report.ShowGroupBox = true;
            report.AllowColumnSort = true;
            report.FilterText = "Price > 10";
            report.LoadSettings("columns=Name,Price;sort=Price");
            report.Populate();
            ReportHitTestInfo hit = report.HitTest(30, 40);
            Console.WriteLine("ShowGroupBox: " + report.ShowGroupBox + ", AllowColumnSort: " + report.AllowColumnSort + ", FilterText: " + report.FilterText);
            Console.WriteLine("Settings: " + report.SaveSettings());
            Console.WriteLine("HitTest(30, 40): " + (hit != null ? hit.GetType().Name : "nothing"));

            // The OCX's connection point fires its events into the sink, which raises the control's events.
            ReportColumn column = new ReportColumn();
            ReportRow row = new ReportRow();
            report.ColumnClick += (sender, e) => Console.WriteLine("ColumnClick from " + sender.GetType().Name + ", the column fired: " + (e.column == column));
            report.RowDblClick += (sender, e) => Console.WriteLine("RowDblClick from " + sender.GetType().Name + ", the row fired: " + (e.row == row));
            AxReportControlEventMulticaster sink = new AxReportControlEventMulticaster(report);
            sink.ColumnClick(column);
            sink.RowDblClick(row);
        }
    }
}
