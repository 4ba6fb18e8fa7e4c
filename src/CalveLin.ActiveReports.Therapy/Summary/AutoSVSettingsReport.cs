/*
 * Renders a one-section summary of Auto SV therapy settings: the EPAP range, the pressure support
 * range, maximum pressure, backup rate, an optional Flex value and humidification settings. Either
 * public constructor first runs the private one, which builds and lays out the label controls. It
 * then reads each setting once, from a report logic object or from a dictionary of statistic
 * groups, and stores it in fields. When the detail section formats, detail_Format turns the stored
 * values into text and decides which optional rows are visible. The Flex row follows the
 * constructor flag, while the humidification rows depend on the logic type and the humidification
 * mode.
 */
namespace CalveLin.ActiveReports.Therapy.Summary
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.TherapyDataContainers;

    /// <summary>
    /// This class is for report that displays Summary of Auto SV Settings.
    /// </summary>
    internal class AutoSVSettingsReport : SectionReport
    {
        #region Private members

        /// <summary>
        /// Minimum value of EPAP.
        /// </summary>
        private float _minimumEpap;

        /// <summary>
        /// Maximum value of EPAP.
        /// </summary>
        private float _maximumEpap;

        /// <summary>
        /// Minimum value of Pressure Support.
        /// </summary>
        private float _minimumPressureSupport;

        /// <summary>
        /// Maximum value of Pressure Support.
        /// </summary>
        private float _maximumPressureSupport;

        /// <summary>
        /// Maximum value of Pressure Setting.
        /// </summary>
        private float _maximumPressureSetting;

        /// <summary>
        /// BackUp Rate Setting.
        /// </summary>
        private int _backUpRateSetting;

        /// <summary>
        /// Flex Setting.
        /// </summary>
        private int _flexSetting;

        /// <summary>
        /// To mark Flex Setting visible or not.
        /// </summary>
        private bool _showFlexSetting;

        /// <summary>
        /// Holds Last Humidifier Setting.
        /// </summary>
        private int _lastHumidifierSetting;

        /// <summary>
        /// Holds Last Heated Tube Setting.
        /// </summary>
        private int _lastHeatedTubeSetting;

        /// <summary>
        /// Holds Last Humidity Level Setting.
        /// </summary>
        private int _lastHumidityLevelSetting;

        /// <summary>
        /// To hold setting value of last humidification method mode.
        /// </summary>
        private int _lastHumidificationMethodSetting;

        /// <summary>
        /// Reference to data logic layer.
        /// </summary>
        private TherapyDataReportLogic _reportLogic;
        #endregion Private members

        #region Report controls

        /// <summary>
        /// Controls of the single detail section. The lbl* captions sit in a left column at 0 with
        /// width 2.2, and the fld* values sit in a right column at 2.25 with width 1.875. Rows step
        /// by 0.1875 inch from 0.25 (EPAP min) to 1.9375 (second humidifier row), which fits the
        /// detail height of 2.229167.
        /// </summary>
        private Detail detail;
        private Label lblTitle1;
        private Line line8;
        private Label lblEpapMin;
        private Label fldEpapMin;
        private Label lblPSmin;
        private Label fldEpapMax;
        private Label lblEpapMax;
        private Label lblPSMax;
        private Label fldMaxPressure;
        private Label fldPSMin;
        private Label fldPSMax;
        private Label lblMaxPressure;
        private Label lblFlex;
        private Label lblBackUpRate;
        private Label fldFlex;
        private Label fldBackUpRate;
        private Label lblHumidificationMode;
        private Label fldHumidificationMode;
        private Label lblHumidifierSetting1;
        private Label fldHumidifierSetting1;
        private Label fldHumidifierSetting2;
        private Label lblHumidifierSetting2;
        #endregion Report controls

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of AutoSVSettingsReport class.
        /// </summary>
        /// <param name="logic">Therapy data report logic.</param>
        /// <param name="showFlexSetting">To mark Flex Setting visible or not.</param>
        public AutoSVSettingsReport(TherapyDataReportLogic logic, bool showFlexSetting)
            : this()
        {
            // The logic is kept because detail_Format checks its type again and asks it for the
            // humidification mode.
            _reportLogic = logic;
            _showFlexSetting = showFlexSetting;

            // Each setting is read once here and copied into a float field. detail_Format only
            // formats these stored values, so later changes inside the logic do not reach the
            // report.
            _minimumEpap = _reportLogic.GetFloatStatistic(StatisticType.Auto_MinEPAPSetting);

            _maximumEpap = _reportLogic.GetFloatStatistic(StatisticType.Auto_MaxEPAPSetting);

            _minimumPressureSupport = _reportLogic.GetFloatStatistic(StatisticType.Auto_MinPressureSupportSetting);

            _maximumPressureSupport = _reportLogic.GetFloatStatistic(StatisticType.Auto_MaxPressureSupportSetting);

            _maximumPressureSetting = _reportLogic.GetFloatStatistic(StatisticType.Auto_MaxPressureSetting);

            // The float is cast to int, which truncates toward zero, so 14.9 becomes 14 before it
            // is formatted as a backup rate.
            _backUpRateSetting = (int)_reportLogic.GetFloatStatistic(StatisticType.Auto_BackUpRateSetting);

            // Flex is read only when it will be shown. Otherwise _flexSetting stays 0 and its row
            // is hidden in detail_Format.
            if (_showFlexSetting)
            {
                _flexSetting = (int)_reportLogic.GetFloatStatistic(StatisticType.Auto_FlexSetting);
            }

            // Humidification values are read only for BiPapAutoSV4ReportLogic with heated tube
            // components included. Otherwise the four humidification fields keep their default of
            // 0.
            if (_reportLogic is BiPapAutoSV4ReportLogic && _reportLogic.IncludeHeatedTubeComponents)
            {
                _lastHumidificationMethodSetting = (int)_reportLogic.GetFloatStatistic(StatisticType.Auto_HumidificationMethodSetting);
                _lastHumidifierSetting = (int)_reportLogic.GetFloatStatistic(StatisticType.Auto_HumidifierSetting);
                _lastHumidityLevelSetting = (int)_reportLogic.GetFloatStatistic(StatisticType.Auto_HumidityLevelSetting);
                _lastHeatedTubeSetting = (int)_reportLogic.GetFloatStatistic(StatisticType.Auto_HeatedTubeSetting);
            }
        }

        /// <summary>
        /// Initializes a new instance of AutoSVSettingsReport class.
        /// </summary>
        /// <param name="statisticGroups">Dictionary of Summary Statistics.</param>
        /// <param name="statisticGroup">The Stats Group whose statistics are to be rendered in the report.</param>
        /// <param name="showFlexSetting">To mark Flex Setting visible or not.</param>
        public AutoSVSettingsReport(
            IDictionary<StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>> statisticGroups,
            StatisticGroup statisticGroup,
            bool showFlexSetting)
            : this()
        {
            // Reads the same settings as the logic-based constructor, but looks each one up in the
            // chosen statistic group of the dictionary.
            _showFlexSetting = showFlexSetting;
            // Both bounds come from the same group, so minimum and maximum describe one summary
            // period.
            _minimumEpap = CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_MinEPAPSetting, statisticGroups, statisticGroup);

            _maximumEpap = CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_MaxEPAPSetting, statisticGroups, statisticGroup);

            _minimumPressureSupport = CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_MinPressureSupportSetting, statisticGroups, statisticGroup);

            _maximumPressureSupport = CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_MaxPressureSupportSetting, statisticGroups, statisticGroup);

            _maximumPressureSetting = CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_MaxPressureSetting, statisticGroups, statisticGroup);

            _backUpRateSetting = (int)CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_BackUpRateSetting, statisticGroups, statisticGroup);

            if (_showFlexSetting)
            {
                _flexSetting = (int)CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_FlexSetting, statisticGroups, statisticGroup);
            }

            if (_reportLogic is BiPapAutoSV4ReportLogic && _reportLogic.IncludeHeatedTubeComponents)
            {
                _lastHumidificationMethodSetting = (int)CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_HumidificationMethodSetting, statisticGroups, statisticGroup);
                _lastHumidifierSetting = (int)CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_HumidifierSetting, statisticGroups, statisticGroup);
                _lastHumidityLevelSetting = (int)CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_HumidityLevelSetting, statisticGroups, statisticGroup);
                _lastHeatedTubeSetting = (int)CommonReportUtilityFunctions.GetFloatStatistic(StatisticType.Auto_HeatedTubeSetting, statisticGroups, statisticGroup);
            }
        }

        /// <summary>
        /// Prevents a default instance of the AutoSVSettingsReport class from being created.
        /// </summary>
        private AutoSVSettingsReport()
        {
            //// Required for Windows Form Designer support
            InitializeComponent();
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Handles the report start event.
        /// </summary>
        /// <param name="sender">Sender who has fired.</param>
        /// <param name="e">Event data.</param>
        private void AutoSVSettingsReport_ReportStart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Method binds data to report on detail format event.
        /// </summary>
        /// <param name="sender">Sender who has fired.</param>
        /// <param name="e">Event data.</param>
        private void detail_Format(object sender, EventArgs e)
        {
            // Runs each time the detail section formats, so every text and visibility value must
            // be set here rather than relying on a previous pass.
            fldEpapMin.Text = CommonReportUtilityFunctions.FormatAverage(_minimumEpap, 1);
            fldEpapMax.Text = CommonReportUtilityFunctions.FormatAverage(_maximumEpap, 1);
            fldPSMin.Text = CommonReportUtilityFunctions.FormatAverage(_minimumPressureSupport, 1);
            fldPSMax.Text = CommonReportUtilityFunctions.FormatAverage(_maximumPressureSupport, 1);
            fldMaxPressure.Text = CommonReportUtilityFunctions.FormatAverage(_maximumPressureSetting, 1);
            // The backup rate goes through its own helper instead of FormatAverage, receiving the
            // truncated integer value and true.
            fldBackUpRate.Text = CommonReportUtilityFunctions.GetStringBackUpRateSetting(_backUpRateSetting, true);

            // Visibility is set on both branches so the Flex caption and value always match the
            // constructor flag, even if the section formats more than once.
            if (_showFlexSetting)
            {
                fldFlex.Text = _flexSetting.ToString();
                lblFlex.Visible = true;
                fldFlex.Visible = true;
            }
            else
            {
                lblFlex.Visible = false;
                fldFlex.Visible = false;
            }

            // All six humidification controls start hidden. A mode the switch below does not
            // match, or logic of any other type, therefore leaves those rows blank.
            lblHumidificationMode.Visible = false;
            lblHumidifierSetting1.Visible = false;
            lblHumidifierSetting2.Visible = false;
            fldHumidificationMode.Visible = false;
            fldHumidifierSetting1.Visible = false;
            fldHumidifierSetting2.Visible = false;

            if (_reportLogic is BiPapAutoSV4ReportLogic)
            {
                // A BiPapAutoSV4ReportLogic is built from the stored logic to obtain the
                // humidification mode. That mode, not the stored method setting, chooses the
                // branch below.
                BiPapAutoSV4ReportLogic therapyLogic = new BiPapAutoSV4ReportLogic(_reportLogic);
                HumidificationMethod humidificationMode = therapyLogic.GetHumidificationMode();
                switch (humidificationMode)
                {
                    // ClimateLine and HumidAire share one branch. It shows the mode and a single
                    // humidifier row built from _lastHumidifierSetting, and the second row stays
                    // hidden.
                    case HumidificationMethod.ClimateLine:
                    case HumidificationMethod.HumidAire:
                        lblHumidificationMode.Visible = true;
                        fldHumidificationMode.Visible = true;
                        fldHumidificationMode.Text = CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(humidificationMode);
                        lblHumidifierSetting1.Visible = true;
                        fldHumidifierSetting1.Visible = true;
                        // The caption comes from resources plus a colon, replacing whatever text
                        // the label received from ApplyResources.
                        lblHumidifierSetting1.Text = Resources.HumidifierSettingLabel_HS + ":";
                        fldHumidifierSetting1.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(_lastHumidifierSetting);
                        break;
                    // Heated tube mode shows two rows: the tube setting on row one and the
                    // humidity level on row two, both formatted by the humidifier helper. These
                    // values were read only if IncludeHeatedTubeComponents was true at
                    // construction; otherwise they are 0 here.
                    case HumidificationMethod.HeatedTube:
                        lblHumidificationMode.Visible = true;
                        fldHumidificationMode.Visible = true;
                        fldHumidificationMode.Text = CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(humidificationMode);

                        lblHumidifierSetting1.Visible = true;
                        lblHumidifierSetting2.Visible = true;
                        fldHumidifierSetting1.Visible = true;
                        fldHumidifierSetting2.Visible = true;

                        // Row one is reused with a different caption than in the ClimateLine
                        // branch, so the caption is set each time along with the value.
                        lblHumidifierSetting1.Text = Resources.HumidifierSettingLabel_TT + ":";
                        fldHumidifierSetting1.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(_lastHeatedTubeSetting);

                        lblHumidifierSetting2.Text = Resources.HumidifierSettingLabel_HL + ":";
                        fldHumidifierSetting2.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(_lastHumidityLevelSetting);

                        break;
                }
            }
        }

        /// <summary>
        /// Sets a black border without line style on a report control.
        /// </summary>
        /// <param name="control">The control to set up.</param>
        private static void ApplyDefaultBorder(ARControl control)
        {
            // Every side gets a black color but style None, so no border line is drawn on any
            // side.
            control.Border.BottomColor = Color.Black;
            control.Border.BottomStyle = BorderLineStyle.None;
            control.Border.LeftColor = Color.Black;
            control.Border.LeftStyle = BorderLineStyle.None;
            control.Border.RightColor = Color.Black;
            control.Border.RightStyle = BorderLineStyle.None;
            control.Border.TopColor = Color.Black;
            control.Border.TopStyle = BorderLineStyle.None;
        }

        /// <summary>
        /// Sets up border, position, size, name and resources of a label.
        /// </summary>
        /// <param name="resources">Resource manager of the report.</param>
        /// <param name="label">The label to set up.</param>
        /// <param name="name">Name of the label.</param>
        /// <param name="left">Left position.</param>
        /// <param name="top">Top position.</param>
        /// <param name="width">Width of the label.</param>
        /// <param name="height">Height of the label.</param>
        private static void InitializeLabel(ComponentResourceManager resources, Label label, string name, float left, float top, float width, float height)
        {
            // Shared by every label in InitializeComponent, so any change here alters the layout
            // of all rows and of the title.
            ApplyDefaultBorder(label);
            label.Height = height;
            // A null hyperlink means the label is not clickable in the rendered report.
            label.HyperLink = null;
            label.Left = left;
            label.Name = name;
            // ApplyResources sets properties stored under this name in the report's resources. Top
            // and Width are assigned after it and override any stored values, while Height and
            // Left, assigned before it, can be replaced by them.
            resources.ApplyResources(label, name);
            label.Top = top;
            label.Width = width;
        }

        /// <summary>
        /// Creates and lays out the controls of the report.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoSVSettingsReport));
            lblTitle1 = new Label();
            lblEpapMin = new Label();
            fldEpapMin = new Label();
            lblPSmin = new Label();
            fldEpapMax = new Label();
            lblEpapMax = new Label();
            lblPSMax = new Label();
            fldMaxPressure = new Label();
            fldPSMin = new Label();
            fldPSMax = new Label();
            lblMaxPressure = new Label();
            lblFlex = new Label();
            lblBackUpRate = new Label();
            fldFlex = new Label();
            fldBackUpRate = new Label();
            lblHumidificationMode = new Label();
            fldHumidificationMode = new Label();
            lblHumidifierSetting1 = new Label();
            fldHumidifierSetting1 = new Label();
            fldHumidifierSetting2 = new Label();
            lblHumidifierSetting2 = new Label();
            detail = new Detail();
            line8 = new Line();

            Label[] labels = new Label[]
            {
                lblTitle1, lblEpapMin, fldEpapMin, lblPSmin, fldEpapMax, lblEpapMax, lblPSMax,
                fldMaxPressure, fldPSMin, fldPSMax, lblMaxPressure, lblFlex, lblBackUpRate, fldFlex,
                fldBackUpRate, lblHumidificationMode, fldHumidificationMode, lblHumidifierSetting1,
                fldHumidifierSetting1, fldHumidifierSetting2, lblHumidifierSetting2
            };

            foreach (Label label in labels)
            {
                ((ISupportInitialize)label).BeginInit();
            }

            ((ISupportInitialize)this).BeginInit();

            InitializeLabel(resources, lblTitle1, "lblTitle1", 0f, 0f, 3.1875f, 0.19f);
            InitializeLabel(resources, lblEpapMin, "lblEpapMin", 0f, 0.25f, 2.2f, 0.1875f);
            InitializeLabel(resources, fldEpapMin, "fldEpapMin", 2.25f, 0.25f, 1.875f, 0.188f);
            InitializeLabel(resources, lblPSmin, "lblPSmin", 0f, 0.625f, 2.2f, 0.1875f);
            InitializeLabel(resources, fldEpapMax, "fldEpapMax", 2.25f, 0.4375f, 1.875f, 0.188f);
            InitializeLabel(resources, lblEpapMax, "lblEpapMax", 0f, 0.4375f, 2.2f, 0.1875f);
            InitializeLabel(resources, lblPSMax, "lblPSMax", 0f, 0.8125f, 2.2f, 0.1875f);
            InitializeLabel(resources, fldMaxPressure, "fldMaxPressure", 2.25f, 1f, 1.875f, 0.188f);
            InitializeLabel(resources, fldPSMin, "fldPSMin", 2.25f, 0.625f, 1.875f, 0.188f);
            InitializeLabel(resources, fldPSMax, "fldPSMax", 2.25f, 0.8125f, 1.875f, 0.188f);
            InitializeLabel(resources, lblMaxPressure, "lblMaxPressure", 0f, 1f, 2.2f, 0.1875f);
            InitializeLabel(resources, lblFlex, "lblFlex", 0f, 1.375f, 2.2f, 0.1875f);
            InitializeLabel(resources, lblBackUpRate, "lblBackUpRate", 0f, 1.1875f, 2.2f, 0.1875f);
            InitializeLabel(resources, fldFlex, "fldFlex", 2.25f, 1.375f, 1.875f, 0.188f);
            InitializeLabel(resources, fldBackUpRate, "fldBackUpRate", 2.25f, 1.1875f, 1.875f, 0.188f);
            InitializeLabel(resources, lblHumidificationMode, "lblHumidificationMode", 0f, 1.5625f, 2.2f, 0.1875f);
            InitializeLabel(resources, fldHumidificationMode, "fldHumidificationMode", 2.25f, 1.5625f, 1.875f, 0.188f);
            InitializeLabel(resources, lblHumidifierSetting1, "lblHumidifierSetting1", 0f, 1.75f, 2.2f, 0.1875f);
            InitializeLabel(resources, fldHumidifierSetting1, "fldHumidifierSetting1", 2.25f, 1.75f, 1.875f, 0.188f);
            InitializeLabel(resources, fldHumidifierSetting2, "fldHumidifierSetting2", 2.25f, 1.9375f, 1.875f, 0.188f);
            InitializeLabel(resources, lblHumidifierSetting2, "lblHumidifierSetting2", 0f, 1.9375f, 2.2f, 0.1875f);

            // detail
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new ARControl[]
            {
                lblTitle1, line8, lblEpapMin, fldEpapMin, lblPSmin, fldEpapMax, lblEpapMax, lblPSMax,
                fldMaxPressure, fldPSMin, fldPSMax, lblMaxPressure, lblFlex, lblBackUpRate, fldFlex,
                fldBackUpRate, lblHumidificationMode, fldHumidificationMode, lblHumidifierSetting1,
                fldHumidifierSetting1, fldHumidifierSetting2, lblHumidifierSetting2
            });
            detail.Height = 2.229167f;
            detail.KeepTogether = true;
            detail.Name = "detail";
            detail.Format += new EventHandler(detail_Format);

            // line8
            ApplyDefaultBorder(line8);
            line8.Height = 0f;
            line8.Left = 0f;
            line8.LineWeight = 1f;
            line8.Name = "line8";
            line8.Top = 0.1875f;
            line8.Width = 7.5f;
            line8.X1 = 0f;
            line8.X2 = 7.5f;
            line8.Y1 = 0.1875f;
            line8.Y2 = 0.1875f;

            // AutoSVSettingsReport
            MasterReport = false;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 7.5f;
            Sections.Add(detail);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black; ", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            ReportStart += new EventHandler(AutoSVSettingsReport_ReportStart);

            foreach (Label label in labels)
            {
                ((ISupportInitialize)label).EndInit();
            }

            ((ISupportInitialize)this).EndInit();
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Only forwards to the base SectionReport's Dispose; the report adds no cleanup of its
        /// own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion
    }
}
