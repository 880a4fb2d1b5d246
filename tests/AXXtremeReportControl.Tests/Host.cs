namespace AXXtremeReportControl.Tests
{
    using System.Reflection;
    using System.Windows.Forms;
    using AxXtremeReportControl;

    /// <summary>
    /// Does the host's part that Mono's AxHost cannot: the OCX goes into AxHost's field instance,
    /// which COM activation fills and GetOcx() returns, then the control's AttachInterfaces() runs.
    /// </summary>
    internal static class Host
    {
        public static AxReportControl Attach(object ocx)
        {
            AxReportControl control = new AxReportControl();
            // This is the field COM activation would fill and GetOcx returns. It must be set
            // before AttachInterfaces, which reads the OCX from it.
            typeof(AxHost).GetField("instance", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(control, ocx);
            // AttachInterfaces is not public, so it is reached by reflection.
            typeof(AxReportControl).GetMethod("AttachInterfaces", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, null);
            return control;
        }
    }
}
