/*
 * Builds a landscape header page for the waveform report. The first group header holds the
 * patient, device and day, the second holds the device settings of the last session, and a page
 * footer holds the print date, software version and page number. The constructor only stores the
 * logic and the version text; every other value is read from WaveFormReportLogic at ReportStart,
 * so the logic must be filled before the report runs. FillSettingsFields chooses one statistic
 * group and keeps it in the statistics field, which GetSetting, FormatPressure and
 * ShowHumidifierSetting then read. The detail is hidden with zero height, so the page content
 * comes only from the headers and footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using Utility = Encore.Utilities.Utility;

namespace CalveLin.ActiveReports.Therapy.WaveformReport
{
    /// <summary>
    /// The header page of the waveform report: the patient, the device, the waveform day and the device settings of the
    /// last session (WaveFormReportStatistics). Its pages are put before the waveform pages.
    /// </summary>
    internal class WaveFormReportHeader : SectionReport
    {
        private WaveFormReportLogic reportLogic;
        /// <summary>
        /// Assigned only by the TryGetValue in FillSettingsFields; it is null when that group is
        /// absent, and in that case the helpers that read it are never reached.
        /// </summary>
        private IDictionary<StatisticType, ISummaryStatistic> statistics;

        #region Controls

        private GroupHeader patientHeaderSection;
        private GroupHeader settingsSection;
        private Detail detail;
        private PageFooter pageFooter;
        private Label lblReportTitle;
        private Label fldPatientFullName;
        private Label fldDeviceName;
        private Label fldDateRange;
        private Line line1;
        private Label lblPatientID;
        private Label fldPatientID;
        private Label lblNHS;
        private Label fldNHS;
        private Label lblDOB;
        private TextBox fldDOB;
        private Label lblPatientAge;
        private Label fldPatientAge;
        private Label lblSettingsTitle;
        private Line line2;
        private Label lblEpapMin;
        private Label fldEpapMin;
        private Label lblEpapMax;
        private Label fldEpapMax;
        private Label lblMaxPressure;
        private Label fldMaxPressure;
        private Label lblPSMin;
        private Label fldPSMin;
        private Label lblPSMax;
        private Label fldPSMax;
        private Label lblBackUpRate;
        private Label fldBackUpRate;
        private Label lblFlex;
        private Label fldFlex;
        private Label lblHumidificationMode;
        private Label fldHumidificationMode;
        private Label lblHumidifierSetting1;
        private Label fldHumidifierSetting1;
        private Label lblHumidifierSetting2;
        private Label fldHumidifierSetting2;
        private Label lblPrintedBy;
        private TextBox fldPrintedDate;
        private TextBox fldSoftwareVersion;
        private Label pagelabel;
        private TextBox txtPageNumber;

        #endregion Controls

        private WaveFormReportHeader()
        {
            this.InitializeComponent();
        }

        public WaveFormReportHeader(string softwareVersion, WaveFormReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
            this.fldSoftwareVersion.Text = softwareVersion;
        }

        private void WaveFormReportHeader_ReportStart(object sender, EventArgs e)
        {
            this.fldPatientFullName.Text = this.reportLogic.PatientName;
            // The four values fill the template's placeholders by position, so reordering these
            // arguments changes the displayed text.
            this.fldDeviceName.Text = string.Format(Resources.DeviceNameModelTemplate, this.reportLogic.DeviceName, this.reportLogic.DeviceModel, this.reportLogic.DeviceSerial, this.reportLogic.DeviceFirmwareVersion);
            this.fldDateRange.Text = this.reportLogic.SelectedDate.ToShortDateString();

            Patient patient = this.reportLogic.PatientDemographics;
            this.fldPatientID.Text = patient.FacilityPatientID;
            // When NHS numbers are not used, the label and field are both hidden so no empty
            // caption is printed.
            if (this.reportLogic.UseNHSNumber)
            {
                this.fldNHS.Text = Utility.FormatNHSNumber(patient.PatientReference, false);
            }
            else
            {
                this.lblNHS.Visible = false;
                this.fldNHS.Visible = false;
            }

            this.fldDOB.Text = patient.BirthDate.HasValue ? patient.BirthDate.Value.ToShortDateString() : string.Empty;
            // An age of zero or below prints as a blank.
            this.fldPatientAge.Text = patient.Age > 0 ? patient.Age.ToString(CultureInfo.CurrentCulture) : string.Empty;
            // The printed date is the day the report runs, not the selected waveform day.
            this.fldPrintedDate.Text = DateTime.Today.ToShortDateString();

            this.FillSettingsFields();
        }

        /// <summary>
        /// Shows the settings of the statistic group the waveform report built (ASV4 or DS Vent); none for the other devices.
        /// </summary>
        private void FillSettingsFields()
        {
            // Every report that is not ASV4 looks up the DSVent group.
            StatisticGroup group = this.reportLogic.ASV4WaveReport ? StatisticGroup.ASV4 : StatisticGroup.DSVent;
            // With no statistics for the group the whole settings section is hidden and none of
            // its fields are filled.
            if (!this.reportLogic.WaveFormReportStatistics.StatisticGroups.TryGetValue(group, out this.statistics))
            {
                this.settingsSection.Visible = false;
                return;
            }

            this.fldEpapMin.Text = this.FormatPressure(StatisticType.MinEPAPSettingTrend);
            this.fldEpapMax.Text = this.FormatPressure(StatisticType.MaxEPAPSettingTrend);
            this.fldMaxPressure.Text = this.FormatPressure(StatisticType.MaxPressureSettingTrend);
            this.fldPSMin.Text = this.FormatPressure(StatisticType.MinPSSettingTrend);
            this.fldPSMax.Text = this.FormatPressure(StatisticType.MaxPSSettingTrend);
            // A missing backup rate is passed on as -1 here rather than being turned into NA.
            this.fldBackUpRate.Text = CommonReportUtilityFunctions.GetStringBackUpRateSetting((int)this.GetSetting(StatisticType.BackupRateSettingTrend), true);

            this.lblFlex.Visible = this.reportLogic.ShowASV4FlexSetting;
            this.fldFlex.Visible = this.reportLogic.ShowASV4FlexSetting;
            float flex = this.GetSetting(StatisticType.FlexSettingTrend);
            // The text is filled even when the flex controls are hidden; a stored 2.7 is truncated
            // by the int cast and prints as "2".
            this.fldFlex.Text = flex < 0 ? Resources.NA : ((int)flex).ToString(CultureInfo.CurrentCulture);

            // the humidifier settings are only kept when the last session recorded them
            if (!this.statistics.ContainsKey(StatisticType.LastHMMethodSettingTrend))
            {
                // The humidifier controls keep the hidden state set by the designer.
                return;
            }

            // The stored float is cast to int and then to the enum.
            HumidificationMethod method = (HumidificationMethod)(int)this.GetSetting(StatisticType.LastHMMethodSettingTrend);
            this.lblHumidificationMode.Visible = true;
            this.fldHumidificationMode.Visible = true;
            this.fldHumidificationMode.Text = CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(method);
            // ClimateLine and HumidAire fill only the first setting slot, and HeatedTube fills
            // both slots; any other method shows just the mode, and both slots stay hidden.
            switch (method)
            {
                case HumidificationMethod.ClimateLine:
                case HumidificationMethod.HumidAire:
                    this.ShowHumidifierSetting(this.lblHumidifierSetting1, this.fldHumidifierSetting1, Resources.HumidifierSettingLabel_HS, StatisticType.LastHMOptionSettingTrend);
                    break;
                case HumidificationMethod.HeatedTube:
                    this.ShowHumidifierSetting(this.lblHumidifierSetting1, this.fldHumidifierSetting1, Resources.HumidifierSettingLabel_TT, StatisticType.LastHTChoiceSettingTrend);
                    this.ShowHumidifierSetting(this.lblHumidifierSetting2, this.fldHumidifierSetting2, Resources.HumidifierSettingLabel_HL, StatisticType.LastHMLevelSettingTrend);
                    break;
            }
        }

        private void ShowHumidifierSetting(Label label, Label field, string name, StatisticType type)
        {
            // This replaces the label text loaded from the resources.
            label.Text = name + ":";
            label.Visible = true;
            // A setting that was not recorded reaches GetStringHumidifierSetting as -1.
            field.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting((int)this.GetSetting(type));
            field.Visible = true;
        }

        /// <summary>
        /// The setting of the last session; -1 when it was not recorded.
        /// </summary>
        private float GetSetting(StatisticType type)
        {
            ISummaryStatistic statistic;
            // Because -1 marks a missing setting, callers that test for < 0 treat any stored
            // negative value the same as a missing one.
            return this.statistics.TryGetValue(type, out statistic) ? (float)statistic.StatisticValue : -1;
        }

        private string FormatPressure(StatisticType type)
        {
            float value = this.GetSetting(type);
            // Zero counts as a real pressure; only negatives give NA. A value is formatted by
            // FormatAverage and followed by a space and UnitOfPressure.
            return value < 0 ? Resources.NA : CommonReportUtilityFunctions.FormatAverage(value, 1) + " " + this.reportLogic.UnitOfPressure;
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            // Runs each time a footer is formatted, so each page shows its own number within this
            // header report.
            this.txtPageNumber.Text = this.PageNumber.ToString(CultureInfo.CurrentCulture);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Texts and positions come from the resource file; the humidifier controls start hidden
        /// and only FillSettingsFields makes them visible.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WaveFormReportHeader));
            this.lblReportTitle = new Label();
            this.fldPatientFullName = new Label();
            this.fldDeviceName = new Label();
            this.fldDateRange = new Label();
            this.line1 = new Line();
            this.lblPatientID = new Label();
            this.fldPatientID = new Label();
            this.lblNHS = new Label();
            this.fldNHS = new Label();
            this.lblDOB = new Label();
            this.fldDOB = new TextBox();
            this.lblPatientAge = new Label();
            this.fldPatientAge = new Label();
            this.lblSettingsTitle = new Label();
            this.line2 = new Line();
            this.lblEpapMin = new Label();
            this.fldEpapMin = new Label();
            this.lblEpapMax = new Label();
            this.fldEpapMax = new Label();
            this.lblMaxPressure = new Label();
            this.fldMaxPressure = new Label();
            this.lblPSMin = new Label();
            this.fldPSMin = new Label();
            this.lblPSMax = new Label();
            this.fldPSMax = new Label();
            this.lblBackUpRate = new Label();
            this.fldBackUpRate = new Label();
            this.lblFlex = new Label();
            this.fldFlex = new Label();
            this.lblHumidificationMode = new Label();
            this.fldHumidificationMode = new Label();
            this.lblHumidifierSetting1 = new Label();
            this.fldHumidifierSetting1 = new Label();
            this.lblHumidifierSetting2 = new Label();
            this.fldHumidifierSetting2 = new Label();
            this.lblPrintedBy = new Label();
            this.fldPrintedDate = new TextBox();
            this.fldSoftwareVersion = new TextBox();
            this.pagelabel = new Label();
            this.txtPageNumber = new TextBox();
            this.patientHeaderSection = new GroupHeader();
            this.settingsSection = new GroupHeader();
            this.detail = new Detail();
            this.pageFooter = new PageFooter();
            ((ISupportInitialize)(this)).BeginInit();
            // 
            // labels and fields: texts and layout from the resources
            // 
            resources.ApplyResources(this.lblReportTitle, "lblReportTitle");
            this.lblReportTitle.Name = "lblReportTitle";
            resources.ApplyResources(this.fldPatientFullName, "fldPatientFullName");
            this.fldPatientFullName.Name = "fldPatientFullName";
            resources.ApplyResources(this.fldDeviceName, "fldDeviceName");
            this.fldDeviceName.Name = "fldDeviceName";
            resources.ApplyResources(this.fldDateRange, "fldDateRange");
            this.fldDateRange.Name = "fldDateRange";
            resources.ApplyResources(this.lblPatientID, "lblPatientID");
            this.lblPatientID.Name = "lblPatientID";
            resources.ApplyResources(this.fldPatientID, "fldPatientID");
            this.fldPatientID.Name = "fldPatientID";
            resources.ApplyResources(this.lblNHS, "lblNHS");
            this.lblNHS.Name = "lblNHS";
            resources.ApplyResources(this.fldNHS, "fldNHS");
            this.fldNHS.Name = "fldNHS";
            resources.ApplyResources(this.lblDOB, "lblDOB");
            this.lblDOB.Name = "lblDOB";
            resources.ApplyResources(this.fldDOB, "fldDOB");
            this.fldDOB.Name = "fldDOB";
            resources.ApplyResources(this.lblPatientAge, "lblPatientAge");
            this.lblPatientAge.Name = "lblPatientAge";
            resources.ApplyResources(this.fldPatientAge, "fldPatientAge");
            this.fldPatientAge.Name = "fldPatientAge";
            resources.ApplyResources(this.lblSettingsTitle, "lblSettingsTitle");
            this.lblSettingsTitle.Name = "lblSettingsTitle";
            resources.ApplyResources(this.lblEpapMin, "lblEpapMin");
            this.lblEpapMin.Name = "lblEpapMin";
            resources.ApplyResources(this.fldEpapMin, "fldEpapMin");
            this.fldEpapMin.Name = "fldEpapMin";
            resources.ApplyResources(this.lblEpapMax, "lblEpapMax");
            this.lblEpapMax.Name = "lblEpapMax";
            resources.ApplyResources(this.fldEpapMax, "fldEpapMax");
            this.fldEpapMax.Name = "fldEpapMax";
            resources.ApplyResources(this.lblMaxPressure, "lblMaxPressure");
            this.lblMaxPressure.Name = "lblMaxPressure";
            resources.ApplyResources(this.fldMaxPressure, "fldMaxPressure");
            this.fldMaxPressure.Name = "fldMaxPressure";
            resources.ApplyResources(this.lblPSMin, "lblPSMin");
            this.lblPSMin.Name = "lblPSMin";
            resources.ApplyResources(this.fldPSMin, "fldPSMin");
            this.fldPSMin.Name = "fldPSMin";
            resources.ApplyResources(this.lblPSMax, "lblPSMax");
            this.lblPSMax.Name = "lblPSMax";
            resources.ApplyResources(this.fldPSMax, "fldPSMax");
            this.fldPSMax.Name = "fldPSMax";
            resources.ApplyResources(this.lblBackUpRate, "lblBackUpRate");
            this.lblBackUpRate.Name = "lblBackUpRate";
            resources.ApplyResources(this.fldBackUpRate, "fldBackUpRate");
            this.fldBackUpRate.Name = "fldBackUpRate";
            resources.ApplyResources(this.lblFlex, "lblFlex");
            this.lblFlex.Name = "lblFlex";
            resources.ApplyResources(this.fldFlex, "fldFlex");
            this.fldFlex.Name = "fldFlex";
            resources.ApplyResources(this.lblHumidificationMode, "lblHumidificationMode");
            this.lblHumidificationMode.Name = "lblHumidificationMode";
            this.lblHumidificationMode.Visible = false;
            resources.ApplyResources(this.fldHumidificationMode, "fldHumidificationMode");
            this.fldHumidificationMode.Name = "fldHumidificationMode";
            this.fldHumidificationMode.Visible = false;
            resources.ApplyResources(this.lblHumidifierSetting1, "lblHumidifierSetting1");
            this.lblHumidifierSetting1.Name = "lblHumidifierSetting1";
            this.lblHumidifierSetting1.Visible = false;
            resources.ApplyResources(this.fldHumidifierSetting1, "fldHumidifierSetting1");
            this.fldHumidifierSetting1.Name = "fldHumidifierSetting1";
            this.fldHumidifierSetting1.Visible = false;
            resources.ApplyResources(this.lblHumidifierSetting2, "lblHumidifierSetting2");
            this.lblHumidifierSetting2.Name = "lblHumidifierSetting2";
            this.lblHumidifierSetting2.Visible = false;
            resources.ApplyResources(this.fldHumidifierSetting2, "fldHumidifierSetting2");
            this.fldHumidifierSetting2.Name = "fldHumidifierSetting2";
            this.fldHumidifierSetting2.Visible = false;
            resources.ApplyResources(this.lblPrintedBy, "lblPrintedBy");
            this.lblPrintedBy.Name = "lblPrintedBy";
            resources.ApplyResources(this.fldPrintedDate, "fldPrintedDate");
            this.fldPrintedDate.Name = "fldPrintedDate";
            resources.ApplyResources(this.fldSoftwareVersion, "fldSoftwareVersion");
            this.fldSoftwareVersion.Name = "fldSoftwareVersion";
            resources.ApplyResources(this.pagelabel, "pagelabel");
            this.pagelabel.Name = "pagelabel";
            resources.ApplyResources(this.txtPageNumber, "txtPageNumber");
            this.txtPageNumber.Name = "txtPageNumber";
            // 
            // line1, line2
            // 
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.X1 = 0F;
            this.line1.X2 = 10.5F;
            this.line1.Y1 = 0.85F;
            this.line1.Y2 = 0.85F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0F;
            this.line2.X2 = 10.5F;
            this.line2.Y1 = 0.4F;
            this.line2.Y2 = 0.4F;
            // 
            // patientHeaderSection
            // 
            this.patientHeaderSection.Controls.AddRange(new ARControl[] {
            this.lblReportTitle,
            this.fldPatientFullName,
            this.fldDeviceName,
            this.fldDateRange,
            this.line1,
            this.lblPatientID,
            this.fldPatientID,
            this.lblNHS,
            this.fldNHS,
            this.lblDOB,
            this.fldDOB,
            this.lblPatientAge,
            this.fldPatientAge});
            this.patientHeaderSection.Height = 1.6F;
            this.patientHeaderSection.KeepTogether = true;
            this.patientHeaderSection.Name = "patientHeaderSection";
            // 
            // settingsSection
            // 
            this.settingsSection.Controls.AddRange(new ARControl[] {
            this.lblSettingsTitle,
            this.line2,
            this.lblEpapMin,
            this.fldEpapMin,
            this.lblEpapMax,
            this.fldEpapMax,
            this.lblMaxPressure,
            this.fldMaxPressure,
            this.lblPSMin,
            this.fldPSMin,
            this.lblPSMax,
            this.fldPSMax,
            this.lblBackUpRate,
            this.fldBackUpRate,
            this.lblFlex,
            this.fldFlex,
            this.lblHumidificationMode,
            this.fldHumidificationMode,
            this.lblHumidifierSetting1,
            this.fldHumidifierSetting1,
            this.lblHumidifierSetting2,
            this.fldHumidifierSetting2});
            this.settingsSection.Height = 1.4F;
            this.settingsSection.KeepTogether = true;
            this.settingsSection.Name = "settingsSection";
            // 
            // detail
            // 
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            this.detail.Visible = false;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new ARControl[] {
            this.lblPrintedBy,
            this.fldPrintedDate,
            this.fldSoftwareVersion,
            this.pagelabel,
            this.txtPageNumber});
            this.pageFooter.Height = 0.3333333F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new EventHandler(this.pageFooter_Format);
            // 
            // WaveFormReportHeader
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0.18F;
            this.PageSettings.Margins.Left = 0.25F;
            this.PageSettings.Margins.Right = 0.25F;
            this.PageSettings.Margins.Top = 0.18F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11.69F;
            this.PageSettings.PaperWidth = 8.27F;
            this.PrintWidth = 10.5F;
            this.Sections.Add(this.patientHeaderSection);
            this.Sections.Add(this.settingsSection);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new EventHandler(this.WaveFormReportHeader_ReportStart);
            ((ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}
