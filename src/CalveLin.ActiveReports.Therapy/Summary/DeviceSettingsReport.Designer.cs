namespace CalveLin.ActiveReports.Therapy.Summary
{
	/// <summary>
	/// Device Settings subreport for Summary Report
	/// </summary>
	internal class DeviceSettingsReport : GrapeCity.ActiveReports.SectionReport
	{
		private TherapyDataReportLogic _reportLogic;
		private System.Collections.Generic.IList<GrapeCity.ActiveReports.SectionReport> _chartSubReports;
		private int _subReportIndex;

		/// <summary>
		/// Default constructor.
		/// </summary>
		private DeviceSettingsReport()
		{
			InitializeComponent();
		}

		/// <param name="logic">Main report logic object.</param>
		/// <param name="subReports">Device Settings subreports.</param>
		/// <param name="rxDate">Rx's "as of date" to be displayed in the header.</param>
		public DeviceSettingsReport(TherapyDataReportLogic logic, System.Collections.Generic.IList<GrapeCity.ActiveReports.SectionReport> subReports, string rxDate) : this()
		{
			this._reportLogic = logic;
			this._chartSubReports = subReports;
			this._lblRxDate.Text = rxDate;
		}

		private void DeviceSettingsReport_FetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
		{
			if (!eArgs.EOF)
			{
				this._subReportIndex++;
			}
		}

		private void DeviceSettingsReport_Format(object sender, System.EventArgs e)
		{
			if (_subReportIndex>0)
			{
				this._srptDevicePrescription.Report = this._chartSubReports[this._subReportIndex - 1];
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region ActiveReport Designer generated code

		GrapeCity.ActiveReports.SectionReportModel.Detail _detail;
		GrapeCity.ActiveReports.SectionReportModel.Label _lblDeviceSettings;
		GrapeCity.ActiveReports.SectionReportModel.Label _lblRxDate;
		GrapeCity.ActiveReports.SectionReportModel.SubReport _srptDevicePrescription;
		GrapeCity.ActiveReports.SectionReportModel.Line _line1;

		/// <summary>
		/// Required method for designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSettingsReport));
            this._lblDeviceSettings = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this._lblRxDate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this._srptDevicePrescription = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this._detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this._line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            ((System.ComponentModel.ISupportInitialize)(this._lblDeviceSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblRxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // _lblDeviceSettings
            // 
            this._lblDeviceSettings.Border.BottomColor = System.Drawing.Color.Black;
            this._lblDeviceSettings.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._lblDeviceSettings.Border.LeftColor = System.Drawing.Color.Black;
            this._lblDeviceSettings.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._lblDeviceSettings.Border.RightColor = System.Drawing.Color.Black;
            this._lblDeviceSettings.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._lblDeviceSettings.Border.TopColor = System.Drawing.Color.Black;
            this._lblDeviceSettings.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this._lblDeviceSettings, "_lblDeviceSettings");
            this._lblDeviceSettings.Height = 0.2F;
            this._lblDeviceSettings.HyperLink = null;
            this._lblDeviceSettings.Left = 0F;
            this._lblDeviceSettings.Name = "_lblDeviceSettings";
            this._lblDeviceSettings.Top = 0F;
            this._lblDeviceSettings.Width = 2.75F;
            // 
            // _lblRxDate
            // 
            this._lblRxDate.Border.BottomColor = System.Drawing.Color.Black;
            this._lblRxDate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._lblRxDate.Border.LeftColor = System.Drawing.Color.Black;
            this._lblRxDate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._lblRxDate.Border.RightColor = System.Drawing.Color.Black;
            this._lblRxDate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._lblRxDate.Border.TopColor = System.Drawing.Color.Black;
            this._lblRxDate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this._lblRxDate, "_lblRxDate");
            this._lblRxDate.Height = 0.2F;
            this._lblRxDate.HyperLink = null;
            this._lblRxDate.Left = 2.813F;
            this._lblRxDate.Name = "_lblRxDate";
            this._lblRxDate.Top = 0F;
            this._lblRxDate.Width = 2.125F;
            // 
            // _srptDevicePrescription
            // 
            this._srptDevicePrescription.Border.BottomColor = System.Drawing.Color.Black;
            this._srptDevicePrescription.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._srptDevicePrescription.Border.LeftColor = System.Drawing.Color.Black;
            this._srptDevicePrescription.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._srptDevicePrescription.Border.RightColor = System.Drawing.Color.Black;
            this._srptDevicePrescription.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._srptDevicePrescription.Border.TopColor = System.Drawing.Color.Black;
            this._srptDevicePrescription.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._srptDevicePrescription.CloseBorder = false;
            this._srptDevicePrescription.Height = 0.188F;
            this._srptDevicePrescription.Left = 0F;
            this._srptDevicePrescription.Name = "_srptDevicePrescription";
            this._srptDevicePrescription.Report = null;
            resources.ApplyResources(this._srptDevicePrescription, "_srptDevicePrescription");
            this._srptDevicePrescription.Top = 0.21F;
            this._srptDevicePrescription.Width = 7.5F;
            // 
            // _detail
            // 
            this._detail.CanShrink = true;
            this._detail.ColumnSpacing = 0F;
            this._detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this._lblDeviceSettings,
            this._lblRxDate,
            this._srptDevicePrescription,
            this._line1});
            this._detail.Height = 0.8645833F;
            this._detail.KeepTogether = true;
            this._detail.Name = "_detail";
            this._detail.Format += new System.EventHandler(this.DeviceSettingsReport_Format);
            // 
            // _line1
            // 
            this._line1.Border.BottomColor = System.Drawing.Color.Black;
            this._line1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._line1.Border.LeftColor = System.Drawing.Color.Black;
            this._line1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._line1.Border.RightColor = System.Drawing.Color.Black;
            this._line1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._line1.Border.TopColor = System.Drawing.Color.Black;
            this._line1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this._line1.Height = 0F;
            this._line1.Left = 0F;
            this._line1.LineWeight = 1F;
            this._line1.Name = "_line1";
            this._line1.Top = 0.2F;
            this._line1.Width = 7.5F;
            this._line1.X1 = 0F;
            this._line1.X2 = 7.5F;
            this._line1.Y1 = 0.2F;
            this._line1.Y2 = 0.2F;
            // 
            // SourceReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this._detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                        "lic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.DeviceSettingsReport_FetchData);
            ((System.ComponentModel.ISupportInitialize)(this._lblDeviceSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lblRxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}

		#endregion
	}
}
