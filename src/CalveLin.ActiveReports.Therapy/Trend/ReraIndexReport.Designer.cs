namespace CalveLin.ActiveReports.Therapy.Trend {
	using GrapeCity.ActiveReports.SectionReportModel;
	using GrapeCity.ActiveReports;

	/// <summary>
	/// Summary description for RERAIndexReport.
	/// </summary>
	partial class ReraIndexReport {
		private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
		private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textAverageRERAIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblRERAIndex;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
		protected override void Dispose(bool disposing) {
			if( disposing ) {
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds
                    .CleanupCustomControl(this.ctGraph);
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
