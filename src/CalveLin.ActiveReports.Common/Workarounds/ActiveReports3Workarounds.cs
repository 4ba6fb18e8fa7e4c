using System.Windows.Forms;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Common.Workarounds
{
    /// <summary>
    /// Works around leaks of ActiveReports 3.
    /// </summary>
    public static class ActiveReports3Workarounds
    {
        /// <summary>
        /// ActiveReports keeps the WinForms control a CustomControl hosts (the chart) alive after the report is disposed:
        /// release it from the CustomControl and dispose it. Called from the reports' Dispose(bool).
        /// </summary>
        public static void CleanupCustomControl(this CustomControl customControl)
        {
            Control hosted = customControl.Control;
            if (hosted != null)
            {
                customControl.Control = null;
                hosted.Dispose();
            }
        }
    }
}
