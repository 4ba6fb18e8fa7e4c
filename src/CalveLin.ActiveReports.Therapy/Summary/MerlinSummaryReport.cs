/*
 * Fills a one-page section report summarising the therapy settings of the last session and the
 * humidifier settings. The layout is built in InitializeComponent with three therapy group headers
 * that start hidden. When the report starts, the handler reads the session's therapy mode from the
 * injected report logic and makes exactly one of those headers visible. It then formats each of
 * that header's statistics into label text. A fourth header for humidifier settings is shown or
 * hidden by a flag on the same logic object, and its rows are chosen by the humidification method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.Utilities;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace CalveLin.ActiveReports.Therapy.Summary
{

    /// <summary>
    /// Merlin Summary Report.
    /// </summary>
    internal class MerlinSummaryReport : SectionReport
    {
        #region 1 Attributes (private)

        /// <summary>
        /// Source of session info, statistics and humidifier flags; it is read only in the
        /// ReportStart handler, so it must be set through the logic-taking constructor before the
        /// report runs.
        /// </summary>
        private MerlinReportLogic _reportLogic;

        /// <summary>
        /// Zero-height detail band; all visible content sits in the group headers, so the detail
        /// only anchors the group nesting.
        /// </summary>
        private Detail detail;
        /// <summary>
        /// Header for modes outside the AVAPS family; it starts hidden and is shown only by the
        /// final else branch of the start handler.
        /// </summary>
        private GroupHeader aVAPSnotEnabledSettings;
        private GroupFooter groupFooter1;
        private GroupHeader aVAPSEnabledSettings;
        private GroupFooter groupFooter2;
        private Label lblAVAPSNotEnabledMode;
        private Label lblAVAPSnotenabled;
        private Label fldAVAPSNotEnabledMode;
        private Label lblIPAP;
        private Label fldIPAP;
        private Label lblAVAPSnotEnabledEPAP;
        private Label fldAVAPSNotEnabledEPAP;
        private Label lblAVAPSNotEnabledBreathRate;
        private Label fldAVAPSNotEnabledBreathRate;
        private Label lblAVAPSenabled;
        private Label lblAVAPSEnabledMode;
        private Label fldAVAPSEnabledMode;
        private Label lblMaxIPAP;
        private Label fldMaxIPAP;
        private Label lblMinIPAP;
        private Label fldMinIPAP;
        private Label lblAVAPSEnabledEPAP;
        private Label fldAVAPSEnabledEPAP;
        private Label lblAVAPSRate;
        private Label fldAVAPSRate;
        private Label lblTidalVolume;
        private Label fldTargetTidalVolume;
        private Label lblAVAPSEnabledBreathRate;
        private Label fldAVAPSEnabledBreathRate;
        /// <summary>
        /// Header for AVAPS_AE mode, holding eleven label/value rows spaced 0.2 inch apart, from
        /// 0.25 to 2.05.
        /// </summary>
        private GroupHeader aVPAS_AE_ModeSettings;
        private Label lblAVAPSAE;
        private Label lblAVAPSAEMode;
        private Label fldAvapsAeMode;
        private GroupFooter groupFooter3;
        private Label lblEpapMin;
        private Label fldEpapMin;
        private Label lblEpapMax;
        private Label fldEpapMax;
        private Label lblPSmin;
        private Label fldPSMin;
        private Label lblPSMax;
        private Label fldPSMax;
        private Label lblMaxPressure;
        private Label fldMaxPressure;
        private Label lblAvapRate_AvapsAE;
        private Label fldAVAPSRate_AvapsAE;
        private Label lblAvapsAETidalVolume;
        private Label fldAvapsAETidalVolume;
        private Label lblAVAPSAEBreathRate;
        private Label fldavapsAEBreathRate;
        private Label lblInspiratoryTime;
        private Label fldInspiratoryTime;
        /// <summary>
        /// Header for humidifier rows; unlike the therapy headers it is visible by default and its
        /// visibility is reassigned on every start.
        /// </summary>
        private GroupHeader HumidifierSettings;
        private GroupFooter groupFooter4;
        private Label lblHumidificationMode;
        private Label lblHumidifierSetting1;
        private Label lblHumidifierSetting2;
        private Label fldHumidificationMode;
        private Label fldHumidifierSetting2;
        private Label fldHumidifierSetting1;
        #endregion

        #region 2 Constructors

        /// <summary>
        /// Builds only the layout and leaves _reportLogic null, so running a report made this way
        /// fails when ReportStart dereferences the logic.
        /// </summary>
        public MerlinSummaryReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MerlinSummaryReport"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public MerlinSummaryReport(MerlinReportLogic logic)
            : this()
        {
            // Chained after this(), so the layout exists before the logic is stored.
            _reportLogic = logic;
        }
        #endregion

        /// <summary>
        /// Adds nothing to the base disposal; the controls are released through the report's own
        /// sections.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region InitializeComponent
        /// <summary>
        /// Creates every control and places it in inches, with captions at Left 0 and values at
        /// Left 2.25. Captions come from the .resx through ApplyResources, and value Text is
        /// cleared so it can be filled at run time. The three therapy headers start with Visible
        /// false and CanShrink true. Headers are added outermost first and footers innermost first,
        /// so groupFooter4 closes HumidifierSettings and groupFooter1 closes
        /// aVAPSnotEnabledSettings. ReportStart is wired here, so the handler runs once per report
        /// run.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MerlinSummaryReport));
            this.lblAVAPSNotEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSnotenabled = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSNotEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSnotEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSNotEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSNotEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSNotEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSenabled = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSEnabledMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMaxIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMaxIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMinIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMinIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSEnabledEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldTargetTidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSEnabledBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSAE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSAEMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvapsAeMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblEpapMin = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldEpapMin = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblEpapMax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldEpapMax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPSmin = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPSMin = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPSMax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldPSMax = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMaxPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldMaxPressure = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvapRate_AvapsAE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAVAPSRate_AvapsAE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvapsAETidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldAvapsAETidalVolume = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAVAPSAEBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldavapsAEBreathRate = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblInspiratoryTime = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldInspiratoryTime = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHumidificationMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHumidifierSetting1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblHumidifierSetting2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldHumidificationMode = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldHumidifierSetting2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.fldHumidifierSetting1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.aVAPSnotEnabledSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter1 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.aVAPSEnabledSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter2 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.aVPAS_AE_ModeSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter3 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.HumidifierSettings = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.groupFooter4 = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotenabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSenabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMaxIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMinIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldTargetTidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSAE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSAEMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvapsAeMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEpapMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldEpapMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEpapMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldEpapMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPSmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPSMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPSMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPSMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMaxPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvapRate_AvapsAE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSRate_AvapsAE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvapsAETidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvapsAETidalVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSAEBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldavapsAEBreathRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInspiratoryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldInspiratoryTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidificationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidificationMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblAVAPSNotEnabledMode
            // 
            this.lblAVAPSNotEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledMode.Height = 0.188F;
            this.lblAVAPSNotEnabledMode.HyperLink = null;
            this.lblAVAPSNotEnabledMode.Left = 0F;
            this.lblAVAPSNotEnabledMode.Name = "lblAVAPSNotEnabledMode";
            resources.ApplyResources(this.lblAVAPSNotEnabledMode, "lblAVAPSNotEnabledMode");
            this.lblAVAPSNotEnabledMode.Top = 0.3F;
            this.lblAVAPSNotEnabledMode.Width = 2.2F;
            // 
            // lblAVAPSnotenabled
            // 
            this.lblAVAPSnotenabled.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSnotenabled.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotenabled.Height = 0.1875F;
            this.lblAVAPSnotenabled.HyperLink = null;
            this.lblAVAPSnotenabled.Left = 0F;
            this.lblAVAPSnotenabled.Name = "lblAVAPSnotenabled";
            resources.ApplyResources(this.lblAVAPSnotenabled, "lblAVAPSnotenabled");
            this.lblAVAPSnotenabled.Top = 0F;
            this.lblAVAPSnotenabled.Width = 3.25F;
            // 
            // fldAVAPSNotEnabledMode
            // 
            this.fldAVAPSNotEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledMode.Height = 0.188F;
            this.fldAVAPSNotEnabledMode.HyperLink = null;
            this.fldAVAPSNotEnabledMode.Left = 2.25F;
            this.fldAVAPSNotEnabledMode.Name = "fldAVAPSNotEnabledMode";
            resources.ApplyResources(this.fldAVAPSNotEnabledMode, "fldAVAPSNotEnabledMode");
            this.fldAVAPSNotEnabledMode.Text = null;
            this.fldAVAPSNotEnabledMode.Top = 0.3F;
            this.fldAVAPSNotEnabledMode.Width = 2.063F;
            // 
            // lblIPAP
            // 
            this.lblIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblIPAP.Height = 0.188F;
            this.lblIPAP.HyperLink = null;
            this.lblIPAP.Left = 0F;
            this.lblIPAP.Name = "lblIPAP";
            resources.ApplyResources(this.lblIPAP, "lblIPAP");
            this.lblIPAP.Top = 0.5F;
            this.lblIPAP.Width = 2.2F;
            // 
            // fldIPAP
            // 
            this.fldIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldIPAP.Height = 0.188F;
            this.fldIPAP.HyperLink = null;
            this.fldIPAP.Left = 2.25F;
            this.fldIPAP.Name = "fldIPAP";
            resources.ApplyResources(this.fldIPAP, "fldIPAP");
            this.fldIPAP.Text = null;
            this.fldIPAP.Top = 0.5F;
            this.fldIPAP.Width = 1.313F;
            // 
            // lblAVAPSnotEnabledEPAP
            // 
            this.lblAVAPSnotEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSnotEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSnotEnabledEPAP.Height = 0.188F;
            this.lblAVAPSnotEnabledEPAP.HyperLink = null;
            this.lblAVAPSnotEnabledEPAP.Left = 0F;
            this.lblAVAPSnotEnabledEPAP.Name = "lblAVAPSnotEnabledEPAP";
            resources.ApplyResources(this.lblAVAPSnotEnabledEPAP, "lblAVAPSnotEnabledEPAP");
            this.lblAVAPSnotEnabledEPAP.Top = 0.7F;
            this.lblAVAPSnotEnabledEPAP.Width = 2.2F;
            // 
            // fldAVAPSNotEnabledEPAP
            // 
            this.fldAVAPSNotEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledEPAP.Height = 0.188F;
            this.fldAVAPSNotEnabledEPAP.HyperLink = null;
            this.fldAVAPSNotEnabledEPAP.Left = 2.25F;
            this.fldAVAPSNotEnabledEPAP.Name = "fldAVAPSNotEnabledEPAP";
            resources.ApplyResources(this.fldAVAPSNotEnabledEPAP, "fldAVAPSNotEnabledEPAP");
            this.fldAVAPSNotEnabledEPAP.Text = null;
            this.fldAVAPSNotEnabledEPAP.Top = 0.7F;
            this.fldAVAPSNotEnabledEPAP.Width = 1.313F;
            // 
            // lblAVAPSNotEnabledBreathRate
            // 
            this.lblAVAPSNotEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSNotEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSNotEnabledBreathRate.Height = 0.188F;
            this.lblAVAPSNotEnabledBreathRate.HyperLink = null;
            this.lblAVAPSNotEnabledBreathRate.Left = 0F;
            this.lblAVAPSNotEnabledBreathRate.Name = "lblAVAPSNotEnabledBreathRate";
            resources.ApplyResources(this.lblAVAPSNotEnabledBreathRate, "lblAVAPSNotEnabledBreathRate");
            this.lblAVAPSNotEnabledBreathRate.Top = 0.9F;
            this.lblAVAPSNotEnabledBreathRate.Width = 2.2F;
            // 
            // fldAVAPSNotEnabledBreathRate
            // 
            this.fldAVAPSNotEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSNotEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSNotEnabledBreathRate.Height = 0.188F;
            this.fldAVAPSNotEnabledBreathRate.HyperLink = null;
            this.fldAVAPSNotEnabledBreathRate.Left = 2.25F;
            this.fldAVAPSNotEnabledBreathRate.Name = "fldAVAPSNotEnabledBreathRate";
            resources.ApplyResources(this.fldAVAPSNotEnabledBreathRate, "fldAVAPSNotEnabledBreathRate");
            this.fldAVAPSNotEnabledBreathRate.Text = null;
            this.fldAVAPSNotEnabledBreathRate.Top = 0.9F;
            this.fldAVAPSNotEnabledBreathRate.Width = 1.313F;
            // 
            // lblAVAPSenabled
            // 
            this.lblAVAPSenabled.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSenabled.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSenabled.Height = 0.1875F;
            this.lblAVAPSenabled.HyperLink = null;
            this.lblAVAPSenabled.Left = 0F;
            this.lblAVAPSenabled.Name = "lblAVAPSenabled";
            resources.ApplyResources(this.lblAVAPSenabled, "lblAVAPSenabled");
            this.lblAVAPSenabled.Top = 0F;
            this.lblAVAPSenabled.Width = 3.25F;
            // 
            // lblAVAPSEnabledMode
            // 
            this.lblAVAPSEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledMode.Height = 0.188F;
            this.lblAVAPSEnabledMode.HyperLink = null;
            this.lblAVAPSEnabledMode.Left = 0F;
            this.lblAVAPSEnabledMode.Name = "lblAVAPSEnabledMode";
            resources.ApplyResources(this.lblAVAPSEnabledMode, "lblAVAPSEnabledMode");
            this.lblAVAPSEnabledMode.Top = 0.25F;
            this.lblAVAPSEnabledMode.Width = 2.2F;
            // 
            // fldAVAPSEnabledMode
            // 
            this.fldAVAPSEnabledMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledMode.Height = 0.1875F;
            this.fldAVAPSEnabledMode.HyperLink = null;
            this.fldAVAPSEnabledMode.Left = 2.25F;
            this.fldAVAPSEnabledMode.Name = "fldAVAPSEnabledMode";
            resources.ApplyResources(this.fldAVAPSEnabledMode, "fldAVAPSEnabledMode");
            this.fldAVAPSEnabledMode.Text = null;
            this.fldAVAPSEnabledMode.Top = 0.25F;
            this.fldAVAPSEnabledMode.Width = 2.0625F;
            // 
            // lblMaxIPAP
            // 
            this.lblMaxIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblMaxIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAP.Height = 0.188F;
            this.lblMaxIPAP.HyperLink = null;
            this.lblMaxIPAP.Left = 0F;
            this.lblMaxIPAP.Name = "lblMaxIPAP";
            resources.ApplyResources(this.lblMaxIPAP, "lblMaxIPAP");
            this.lblMaxIPAP.Top = 0.45F;
            this.lblMaxIPAP.Width = 2.2F;
            // 
            // fldMaxIPAP
            // 
            this.fldMaxIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldMaxIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxIPAP.Height = 0.188F;
            this.fldMaxIPAP.HyperLink = null;
            this.fldMaxIPAP.Left = 2.25F;
            this.fldMaxIPAP.Name = "fldMaxIPAP";
            resources.ApplyResources(this.fldMaxIPAP, "fldMaxIPAP");
            this.fldMaxIPAP.Text = null;
            this.fldMaxIPAP.Top = 0.45F;
            this.fldMaxIPAP.Width = 1.313F;
            // 
            // lblMinIPAP
            // 
            this.lblMinIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblMinIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAP.Height = 0.188F;
            this.lblMinIPAP.HyperLink = null;
            this.lblMinIPAP.Left = 0F;
            this.lblMinIPAP.Name = "lblMinIPAP";
            resources.ApplyResources(this.lblMinIPAP, "lblMinIPAP");
            this.lblMinIPAP.Top = 0.65F;
            this.lblMinIPAP.Width = 2.2F;
            // 
            // fldMinIPAP
            // 
            this.fldMinIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldMinIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMinIPAP.Height = 0.188F;
            this.fldMinIPAP.HyperLink = null;
            this.fldMinIPAP.Left = 2.25F;
            this.fldMinIPAP.Name = "fldMinIPAP";
            resources.ApplyResources(this.fldMinIPAP, "fldMinIPAP");
            this.fldMinIPAP.Text = null;
            this.fldMinIPAP.Top = 0.65F;
            this.fldMinIPAP.Width = 1.313F;
            // 
            // lblAVAPSEnabledEPAP
            // 
            this.lblAVAPSEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledEPAP.Height = 0.188F;
            this.lblAVAPSEnabledEPAP.HyperLink = null;
            this.lblAVAPSEnabledEPAP.Left = 0F;
            this.lblAVAPSEnabledEPAP.Name = "lblAVAPSEnabledEPAP";
            resources.ApplyResources(this.lblAVAPSEnabledEPAP, "lblAVAPSEnabledEPAP");
            this.lblAVAPSEnabledEPAP.Top = 0.85F;
            this.lblAVAPSEnabledEPAP.Width = 2.2F;
            // 
            // fldAVAPSEnabledEPAP
            // 
            this.fldAVAPSEnabledEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledEPAP.Height = 0.188F;
            this.fldAVAPSEnabledEPAP.HyperLink = null;
            this.fldAVAPSEnabledEPAP.Left = 2.25F;
            this.fldAVAPSEnabledEPAP.Name = "fldAVAPSEnabledEPAP";
            resources.ApplyResources(this.fldAVAPSEnabledEPAP, "fldAVAPSEnabledEPAP");
            this.fldAVAPSEnabledEPAP.Text = null;
            this.fldAVAPSEnabledEPAP.Top = 0.85F;
            this.fldAVAPSEnabledEPAP.Width = 1.313F;
            // 
            // lblAVAPSRate
            // 
            this.lblAVAPSRate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSRate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSRate.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSRate.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSRate.Height = 0.188F;
            this.lblAVAPSRate.HyperLink = null;
            this.lblAVAPSRate.Left = 0F;
            this.lblAVAPSRate.Name = "lblAVAPSRate";
            resources.ApplyResources(this.lblAVAPSRate, "lblAVAPSRate");
            this.lblAVAPSRate.Top = 1.05F;
            this.lblAVAPSRate.Width = 2.2F;
            // 
            // fldAVAPSRate
            // 
            this.fldAVAPSRate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate.Height = 0.188F;
            this.fldAVAPSRate.HyperLink = null;
            this.fldAVAPSRate.Left = 2.25F;
            this.fldAVAPSRate.Name = "fldAVAPSRate";
            resources.ApplyResources(this.fldAVAPSRate, "fldAVAPSRate");
            this.fldAVAPSRate.Text = null;
            this.fldAVAPSRate.Top = 1.05F;
            this.fldAVAPSRate.Width = 1.313F;
            // 
            // lblTidalVolume
            // 
            this.lblTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.lblTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblTidalVolume.Height = 0.188F;
            this.lblTidalVolume.HyperLink = null;
            this.lblTidalVolume.Left = 0F;
            this.lblTidalVolume.Name = "lblTidalVolume";
            resources.ApplyResources(this.lblTidalVolume, "lblTidalVolume");
            this.lblTidalVolume.Top = 1.25F;
            this.lblTidalVolume.Width = 2.2F;
            // 
            // fldTargetTidalVolume
            // 
            this.fldTargetTidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.fldTargetTidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldTargetTidalVolume.Height = 0.188F;
            this.fldTargetTidalVolume.HyperLink = null;
            this.fldTargetTidalVolume.Left = 2.25F;
            this.fldTargetTidalVolume.Name = "fldTargetTidalVolume";
            resources.ApplyResources(this.fldTargetTidalVolume, "fldTargetTidalVolume");
            this.fldTargetTidalVolume.Text = null;
            this.fldTargetTidalVolume.Top = 1.25F;
            this.fldTargetTidalVolume.Width = 1.313F;
            // 
            // lblAVAPSEnabledBreathRate
            // 
            this.lblAVAPSEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSEnabledBreathRate.Height = 0.188F;
            this.lblAVAPSEnabledBreathRate.HyperLink = null;
            this.lblAVAPSEnabledBreathRate.Left = 0F;
            this.lblAVAPSEnabledBreathRate.Name = "lblAVAPSEnabledBreathRate";
            resources.ApplyResources(this.lblAVAPSEnabledBreathRate, "lblAVAPSEnabledBreathRate");
            this.lblAVAPSEnabledBreathRate.Top = 1.45F;
            this.lblAVAPSEnabledBreathRate.Width = 2.2F;
            // 
            // fldAVAPSEnabledBreathRate
            // 
            this.fldAVAPSEnabledBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSEnabledBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSEnabledBreathRate.Height = 0.188F;
            this.fldAVAPSEnabledBreathRate.HyperLink = null;
            this.fldAVAPSEnabledBreathRate.Left = 2.25F;
            this.fldAVAPSEnabledBreathRate.Name = "fldAVAPSEnabledBreathRate";
            resources.ApplyResources(this.fldAVAPSEnabledBreathRate, "fldAVAPSEnabledBreathRate");
            this.fldAVAPSEnabledBreathRate.Text = null;
            this.fldAVAPSEnabledBreathRate.Top = 1.4375F;
            this.fldAVAPSEnabledBreathRate.Width = 1.313F;
            // 
            // lblAVAPSAE
            // 
            this.lblAVAPSAE.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSAE.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAE.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSAE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAE.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSAE.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAE.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSAE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAE.Height = 0.1875F;
            this.lblAVAPSAE.HyperLink = null;
            this.lblAVAPSAE.Left = 0F;
            this.lblAVAPSAE.Name = "lblAVAPSAE";
            resources.ApplyResources(this.lblAVAPSAE, "lblAVAPSAE");
            this.lblAVAPSAE.Top = 0F;
            this.lblAVAPSAE.Width = 3.25F;
            // 
            // lblAVAPSAEMode
            // 
            this.lblAVAPSAEMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSAEMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSAEMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSAEMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSAEMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEMode.Height = 0.188F;
            this.lblAVAPSAEMode.HyperLink = null;
            this.lblAVAPSAEMode.Left = 0F;
            this.lblAVAPSAEMode.Name = "lblAVAPSAEMode";
            resources.ApplyResources(this.lblAVAPSAEMode, "lblAVAPSAEMode");
            this.lblAVAPSAEMode.Top = 0.25F;
            this.lblAVAPSAEMode.Width = 2.2F;
            // 
            // fldAvapsAeMode
            // 
            this.fldAvapsAeMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAvapsAeMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAeMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAvapsAeMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAeMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldAvapsAeMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAeMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldAvapsAeMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAeMode.Height = 0.1875F;
            this.fldAvapsAeMode.HyperLink = null;
            this.fldAvapsAeMode.Left = 2.25F;
            this.fldAvapsAeMode.Name = "fldAvapsAeMode";
            resources.ApplyResources(this.fldAvapsAeMode, "fldAvapsAeMode");
            this.fldAvapsAeMode.Text = null;
            this.fldAvapsAeMode.Top = 0.25F;
            this.fldAvapsAeMode.Width = 2.0625F;
            // 
            // lblEpapMin
            // 
            this.lblEpapMin.Border.BottomColor = System.Drawing.Color.Black;
            this.lblEpapMin.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMin.Border.LeftColor = System.Drawing.Color.Black;
            this.lblEpapMin.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMin.Border.RightColor = System.Drawing.Color.Black;
            this.lblEpapMin.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMin.Border.TopColor = System.Drawing.Color.Black;
            this.lblEpapMin.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMin.Height = 0.188F;
            this.lblEpapMin.HyperLink = null;
            this.lblEpapMin.Left = 0F;
            this.lblEpapMin.Name = "lblEpapMin";
            resources.ApplyResources(this.lblEpapMin, "lblEpapMin");
            this.lblEpapMin.Top = 0.45F;
            this.lblEpapMin.Width = 2.2F;
            // 
            // fldEpapMin
            // 
            this.fldEpapMin.Border.BottomColor = System.Drawing.Color.Black;
            this.fldEpapMin.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMin.Border.LeftColor = System.Drawing.Color.Black;
            this.fldEpapMin.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMin.Border.RightColor = System.Drawing.Color.Black;
            this.fldEpapMin.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMin.Border.TopColor = System.Drawing.Color.Black;
            this.fldEpapMin.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMin.Height = 0.188F;
            this.fldEpapMin.HyperLink = null;
            this.fldEpapMin.Left = 2.25F;
            this.fldEpapMin.Name = "fldEpapMin";
            resources.ApplyResources(this.fldEpapMin, "fldEpapMin");
            this.fldEpapMin.Top = 0.45F;
            this.fldEpapMin.Width = 1.875F;
            // 
            // lblEpapMax
            // 
            this.lblEpapMax.Border.BottomColor = System.Drawing.Color.Black;
            this.lblEpapMax.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMax.Border.LeftColor = System.Drawing.Color.Black;
            this.lblEpapMax.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMax.Border.RightColor = System.Drawing.Color.Black;
            this.lblEpapMax.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMax.Border.TopColor = System.Drawing.Color.Black;
            this.lblEpapMax.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEpapMax.Height = 0.188F;
            this.lblEpapMax.HyperLink = null;
            this.lblEpapMax.Left = 0F;
            this.lblEpapMax.Name = "lblEpapMax";
            resources.ApplyResources(this.lblEpapMax, "lblEpapMax");
            this.lblEpapMax.Top = 0.65F;
            this.lblEpapMax.Width = 2.2F;
            // 
            // fldEpapMax
            // 
            this.fldEpapMax.Border.BottomColor = System.Drawing.Color.Black;
            this.fldEpapMax.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMax.Border.LeftColor = System.Drawing.Color.Black;
            this.fldEpapMax.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMax.Border.RightColor = System.Drawing.Color.Black;
            this.fldEpapMax.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMax.Border.TopColor = System.Drawing.Color.Black;
            this.fldEpapMax.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldEpapMax.Height = 0.188F;
            this.fldEpapMax.HyperLink = null;
            this.fldEpapMax.Left = 2.25F;
            this.fldEpapMax.Name = "fldEpapMax";
            resources.ApplyResources(this.fldEpapMax, "fldEpapMax");
            this.fldEpapMax.Top = 0.65F;
            this.fldEpapMax.Width = 1.875F;
            // 
            // lblPSmin
            // 
            this.lblPSmin.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPSmin.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSmin.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPSmin.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSmin.Border.RightColor = System.Drawing.Color.Black;
            this.lblPSmin.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSmin.Border.TopColor = System.Drawing.Color.Black;
            this.lblPSmin.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSmin.Height = 0.188F;
            this.lblPSmin.HyperLink = null;
            this.lblPSmin.Left = 0F;
            this.lblPSmin.Name = "lblPSmin";
            resources.ApplyResources(this.lblPSmin, "lblPSmin");
            this.lblPSmin.Top = 0.85F;
            this.lblPSmin.Width = 2.2F;
            // 
            // fldPSMin
            // 
            this.fldPSMin.Border.BottomColor = System.Drawing.Color.Black;
            this.fldPSMin.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMin.Border.LeftColor = System.Drawing.Color.Black;
            this.fldPSMin.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMin.Border.RightColor = System.Drawing.Color.Black;
            this.fldPSMin.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMin.Border.TopColor = System.Drawing.Color.Black;
            this.fldPSMin.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMin.Height = 0.188F;
            this.fldPSMin.HyperLink = null;
            this.fldPSMin.Left = 2.25F;
            this.fldPSMin.Name = "fldPSMin";
            resources.ApplyResources(this.fldPSMin, "fldPSMin");
            this.fldPSMin.Top = 0.85F;
            this.fldPSMin.Width = 1.875F;
            // 
            // lblPSMax
            // 
            this.lblPSMax.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPSMax.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSMax.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPSMax.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSMax.Border.RightColor = System.Drawing.Color.Black;
            this.lblPSMax.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSMax.Border.TopColor = System.Drawing.Color.Black;
            this.lblPSMax.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPSMax.Height = 0.188F;
            this.lblPSMax.HyperLink = null;
            this.lblPSMax.Left = 0F;
            this.lblPSMax.Name = "lblPSMax";
            resources.ApplyResources(this.lblPSMax, "lblPSMax");
            this.lblPSMax.Top = 1.05F;
            this.lblPSMax.Width = 2.2F;
            // 
            // fldPSMax
            // 
            this.fldPSMax.Border.BottomColor = System.Drawing.Color.Black;
            this.fldPSMax.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMax.Border.LeftColor = System.Drawing.Color.Black;
            this.fldPSMax.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMax.Border.RightColor = System.Drawing.Color.Black;
            this.fldPSMax.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMax.Border.TopColor = System.Drawing.Color.Black;
            this.fldPSMax.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldPSMax.Height = 0.188F;
            this.fldPSMax.HyperLink = null;
            this.fldPSMax.Left = 2.25F;
            this.fldPSMax.Name = "fldPSMax";
            resources.ApplyResources(this.fldPSMax, "fldPSMax");
            this.fldPSMax.Top = 1.05F;
            this.fldPSMax.Width = 1.875F;
            // 
            // lblMaxPressure
            // 
            this.lblMaxPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMaxPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMaxPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxPressure.Border.RightColor = System.Drawing.Color.Black;
            this.lblMaxPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxPressure.Border.TopColor = System.Drawing.Color.Black;
            this.lblMaxPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxPressure.Height = 0.188F;
            this.lblMaxPressure.HyperLink = null;
            this.lblMaxPressure.Left = 0F;
            this.lblMaxPressure.Name = "lblMaxPressure";
            resources.ApplyResources(this.lblMaxPressure, "lblMaxPressure");
            this.lblMaxPressure.Top = 1.25F;
            this.lblMaxPressure.Width = 2.2F;
            // 
            // fldMaxPressure
            // 
            this.fldMaxPressure.Border.BottomColor = System.Drawing.Color.Black;
            this.fldMaxPressure.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxPressure.Border.LeftColor = System.Drawing.Color.Black;
            this.fldMaxPressure.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxPressure.Border.RightColor = System.Drawing.Color.Black;
            this.fldMaxPressure.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxPressure.Border.TopColor = System.Drawing.Color.Black;
            this.fldMaxPressure.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldMaxPressure.Height = 0.188F;
            this.fldMaxPressure.HyperLink = null;
            this.fldMaxPressure.Left = 2.25F;
            this.fldMaxPressure.Name = "fldMaxPressure";
            resources.ApplyResources(this.fldMaxPressure, "fldMaxPressure");
            this.fldMaxPressure.Top = 1.25F;
            this.fldMaxPressure.Width = 1.875F;
            // 
            // lblAvapRate_AvapsAE
            // 
            this.lblAvapRate_AvapsAE.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvapRate_AvapsAE.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapRate_AvapsAE.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvapRate_AvapsAE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapRate_AvapsAE.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvapRate_AvapsAE.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapRate_AvapsAE.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvapRate_AvapsAE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapRate_AvapsAE.Height = 0.188F;
            this.lblAvapRate_AvapsAE.HyperLink = null;
            this.lblAvapRate_AvapsAE.Left = 0F;
            this.lblAvapRate_AvapsAE.Name = "lblAvapRate_AvapsAE";
            resources.ApplyResources(this.lblAvapRate_AvapsAE, "lblAvapRate_AvapsAE");
            this.lblAvapRate_AvapsAE.Top = 1.45F;
            this.lblAvapRate_AvapsAE.Width = 2.2F;
            // 
            // fldAVAPSRate_AvapsAE
            // 
            this.fldAVAPSRate_AvapsAE.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAVAPSRate_AvapsAE.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate_AvapsAE.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAVAPSRate_AvapsAE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate_AvapsAE.Border.RightColor = System.Drawing.Color.Black;
            this.fldAVAPSRate_AvapsAE.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate_AvapsAE.Border.TopColor = System.Drawing.Color.Black;
            this.fldAVAPSRate_AvapsAE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAVAPSRate_AvapsAE.Height = 0.188F;
            this.fldAVAPSRate_AvapsAE.HyperLink = null;
            this.fldAVAPSRate_AvapsAE.Left = 2.25F;
            this.fldAVAPSRate_AvapsAE.Name = "fldAVAPSRate_AvapsAE";
            resources.ApplyResources(this.fldAVAPSRate_AvapsAE, "fldAVAPSRate_AvapsAE");
            this.fldAVAPSRate_AvapsAE.Text = null;
            this.fldAVAPSRate_AvapsAE.Top = 1.45F;
            this.fldAVAPSRate_AvapsAE.Width = 1.875F;
            // 
            // lblAvapsAETidalVolume
            // 
            this.lblAvapsAETidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvapsAETidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapsAETidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvapsAETidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapsAETidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvapsAETidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapsAETidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvapsAETidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvapsAETidalVolume.Height = 0.188F;
            this.lblAvapsAETidalVolume.HyperLink = null;
            this.lblAvapsAETidalVolume.Left = 0F;
            this.lblAvapsAETidalVolume.Name = "lblAvapsAETidalVolume";
            resources.ApplyResources(this.lblAvapsAETidalVolume, "lblAvapsAETidalVolume");
            this.lblAvapsAETidalVolume.Top = 1.65F;
            this.lblAvapsAETidalVolume.Width = 2.2F;
            // 
            // fldAvapsAETidalVolume
            // 
            this.fldAvapsAETidalVolume.Border.BottomColor = System.Drawing.Color.Black;
            this.fldAvapsAETidalVolume.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAETidalVolume.Border.LeftColor = System.Drawing.Color.Black;
            this.fldAvapsAETidalVolume.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAETidalVolume.Border.RightColor = System.Drawing.Color.Black;
            this.fldAvapsAETidalVolume.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAETidalVolume.Border.TopColor = System.Drawing.Color.Black;
            this.fldAvapsAETidalVolume.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldAvapsAETidalVolume.Height = 0.188F;
            this.fldAvapsAETidalVolume.HyperLink = null;
            this.fldAvapsAETidalVolume.Left = 2.25F;
            this.fldAvapsAETidalVolume.Name = "fldAvapsAETidalVolume";
            resources.ApplyResources(this.fldAvapsAETidalVolume, "fldAvapsAETidalVolume");
            this.fldAvapsAETidalVolume.Text = null;
            this.fldAvapsAETidalVolume.Top = 1.65F;
            this.fldAvapsAETidalVolume.Width = 1.875F;
            // 
            // lblAVAPSAEBreathRate
            // 
            this.lblAVAPSAEBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAVAPSAEBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAVAPSAEBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.lblAVAPSAEBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.lblAVAPSAEBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAVAPSAEBreathRate.Height = 0.188F;
            this.lblAVAPSAEBreathRate.HyperLink = null;
            this.lblAVAPSAEBreathRate.Left = 0F;
            this.lblAVAPSAEBreathRate.Name = "lblAVAPSAEBreathRate";
            resources.ApplyResources(this.lblAVAPSAEBreathRate, "lblAVAPSAEBreathRate");
            this.lblAVAPSAEBreathRate.Top = 1.85F;
            this.lblAVAPSAEBreathRate.Width = 2.2F;
            // 
            // fldavapsAEBreathRate
            // 
            this.fldavapsAEBreathRate.Border.BottomColor = System.Drawing.Color.Black;
            this.fldavapsAEBreathRate.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldavapsAEBreathRate.Border.LeftColor = System.Drawing.Color.Black;
            this.fldavapsAEBreathRate.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldavapsAEBreathRate.Border.RightColor = System.Drawing.Color.Black;
            this.fldavapsAEBreathRate.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldavapsAEBreathRate.Border.TopColor = System.Drawing.Color.Black;
            this.fldavapsAEBreathRate.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldavapsAEBreathRate.Height = 0.188F;
            this.fldavapsAEBreathRate.HyperLink = null;
            this.fldavapsAEBreathRate.Left = 2.25F;
            this.fldavapsAEBreathRate.Name = "fldavapsAEBreathRate";
            resources.ApplyResources(this.fldavapsAEBreathRate, "fldavapsAEBreathRate");
            this.fldavapsAEBreathRate.Text = null;
            this.fldavapsAEBreathRate.Top = 1.85F;
            this.fldavapsAEBreathRate.Width = 1.875F;
            // 
            // lblInspiratoryTime
            // 
            this.lblInspiratoryTime.Border.BottomColor = System.Drawing.Color.Black;
            this.lblInspiratoryTime.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblInspiratoryTime.Border.LeftColor = System.Drawing.Color.Black;
            this.lblInspiratoryTime.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblInspiratoryTime.Border.RightColor = System.Drawing.Color.Black;
            this.lblInspiratoryTime.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblInspiratoryTime.Border.TopColor = System.Drawing.Color.Black;
            this.lblInspiratoryTime.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblInspiratoryTime.Height = 0.188F;
            this.lblInspiratoryTime.HyperLink = null;
            this.lblInspiratoryTime.Left = 0F;
            this.lblInspiratoryTime.Name = "lblInspiratoryTime";
            resources.ApplyResources(this.lblInspiratoryTime, "lblInspiratoryTime");
            this.lblInspiratoryTime.Top = 2.05F;
            this.lblInspiratoryTime.Width = 2.2F;
            // 
            // fldInspiratoryTime
            // 
            this.fldInspiratoryTime.Border.BottomColor = System.Drawing.Color.Black;
            this.fldInspiratoryTime.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldInspiratoryTime.Border.LeftColor = System.Drawing.Color.Black;
            this.fldInspiratoryTime.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldInspiratoryTime.Border.RightColor = System.Drawing.Color.Black;
            this.fldInspiratoryTime.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldInspiratoryTime.Border.TopColor = System.Drawing.Color.Black;
            this.fldInspiratoryTime.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldInspiratoryTime.Height = 0.188F;
            this.fldInspiratoryTime.HyperLink = null;
            this.fldInspiratoryTime.Left = 2.25F;
            this.fldInspiratoryTime.Name = "fldInspiratoryTime";
            resources.ApplyResources(this.fldInspiratoryTime, "fldInspiratoryTime");
            this.fldInspiratoryTime.Text = null;
            this.fldInspiratoryTime.Top = 2.05F;
            this.fldInspiratoryTime.Width = 1.875F;
            // 
            // lblHumidificationMode
            // 
            this.lblHumidificationMode.Border.BottomColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Border.LeftColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Border.RightColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Border.TopColor = System.Drawing.Color.Black;
            this.lblHumidificationMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidificationMode.Height = 0.188F;
            this.lblHumidificationMode.HyperLink = null;
            this.lblHumidificationMode.Left = 0F;
            this.lblHumidificationMode.Name = "lblHumidificationMode";
            resources.ApplyResources(this.lblHumidificationMode, "lblHumidificationMode");
            this.lblHumidificationMode.Top = 0F;
            this.lblHumidificationMode.Width = 2.2F;
            // 
            // lblHumidifierSetting1
            // 
            this.lblHumidifierSetting1.Border.BottomColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Border.LeftColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Border.RightColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Border.TopColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting1.Height = 0.188F;
            this.lblHumidifierSetting1.HyperLink = null;
            this.lblHumidifierSetting1.Left = 0F;
            this.lblHumidifierSetting1.Name = "lblHumidifierSetting1";
            resources.ApplyResources(this.lblHumidifierSetting1, "lblHumidifierSetting1");
            this.lblHumidifierSetting1.Top = 0.1875F;
            this.lblHumidifierSetting1.Width = 2.2F;
            // 
            // lblHumidifierSetting2
            // 
            this.lblHumidifierSetting2.Border.BottomColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Border.LeftColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Border.RightColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Border.TopColor = System.Drawing.Color.Black;
            this.lblHumidifierSetting2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblHumidifierSetting2.Height = 0.188F;
            this.lblHumidifierSetting2.HyperLink = null;
            this.lblHumidifierSetting2.Left = 0F;
            this.lblHumidifierSetting2.Name = "lblHumidifierSetting2";
            resources.ApplyResources(this.lblHumidifierSetting2, "lblHumidifierSetting2");
            this.lblHumidifierSetting2.Top = 0.375F;
            this.lblHumidifierSetting2.Width = 2.2F;
            // 
            // fldHumidificationMode
            // 
            this.fldHumidificationMode.Border.BottomColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Border.LeftColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Border.RightColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Border.TopColor = System.Drawing.Color.Black;
            this.fldHumidificationMode.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidificationMode.Height = 0.188F;
            this.fldHumidificationMode.HyperLink = null;
            this.fldHumidificationMode.Left = 2.25F;
            this.fldHumidificationMode.Name = "fldHumidificationMode";
            resources.ApplyResources(this.fldHumidificationMode, "fldHumidificationMode");
            this.fldHumidificationMode.Top = 0F;
            this.fldHumidificationMode.Width = 1.875F;
            // 
            // fldHumidifierSetting2
            // 
            this.fldHumidifierSetting2.Border.BottomColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Border.LeftColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Border.RightColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Border.TopColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting2.Height = 0.188F;
            this.fldHumidifierSetting2.HyperLink = null;
            this.fldHumidifierSetting2.Left = 2.25F;
            this.fldHumidifierSetting2.Name = "fldHumidifierSetting2";
            resources.ApplyResources(this.fldHumidifierSetting2, "fldHumidifierSetting2");
            this.fldHumidifierSetting2.Top = 0.375F;
            this.fldHumidifierSetting2.Width = 1.875F;
            // 
            // fldHumidifierSetting1
            // 
            this.fldHumidifierSetting1.Border.BottomColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Border.LeftColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Border.RightColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Border.TopColor = System.Drawing.Color.Black;
            this.fldHumidifierSetting1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.fldHumidifierSetting1.Height = 0.188F;
            this.fldHumidifierSetting1.HyperLink = null;
            this.fldHumidifierSetting1.Left = 2.25F;
            this.fldHumidifierSetting1.Name = "fldHumidifierSetting1";
            resources.ApplyResources(this.fldHumidifierSetting1, "fldHumidifierSetting1");
            this.fldHumidifierSetting1.Top = 0.1875F;
            this.fldHumidifierSetting1.Width = 1.875F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Height = 0F;
            this.detail.Name = "detail";
            // 
            // aVAPSnotEnabledSettings
            // 
            this.aVAPSnotEnabledSettings.CanShrink = true;
            this.aVAPSnotEnabledSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAVAPSNotEnabledMode,
            this.lblAVAPSnotenabled,
            this.fldAVAPSNotEnabledMode,
            this.lblIPAP,
            this.fldIPAP,
            this.lblAVAPSnotEnabledEPAP,
            this.fldAVAPSNotEnabledEPAP,
            this.lblAVAPSNotEnabledBreathRate,
            this.fldAVAPSNotEnabledBreathRate});
            this.aVAPSnotEnabledSettings.Height = 1.15625F;
            this.aVAPSnotEnabledSettings.Name = "aVAPSnotEnabledSettings";
            this.aVAPSnotEnabledSettings.Visible = false;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            this.groupFooter1.Visible = false;
            // 
            // aVAPSEnabledSettings
            // 
            this.aVAPSEnabledSettings.CanShrink = true;
            this.aVAPSEnabledSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAVAPSenabled,
            this.lblAVAPSEnabledMode,
            this.fldAVAPSEnabledMode,
            this.lblMaxIPAP,
            this.fldMaxIPAP,
            this.lblMinIPAP,
            this.fldMinIPAP,
            this.lblAVAPSEnabledEPAP,
            this.fldAVAPSEnabledEPAP,
            this.lblAVAPSRate,
            this.fldAVAPSRate,
            this.lblTidalVolume,
            this.fldTargetTidalVolume,
            this.lblAVAPSEnabledBreathRate,
            this.fldAVAPSEnabledBreathRate});
            this.aVAPSEnabledSettings.Height = 1.78125F;
            this.aVAPSEnabledSettings.Name = "aVAPSEnabledSettings";
            this.aVAPSEnabledSettings.Visible = false;
            // 
            // groupFooter2
            // 
            this.groupFooter2.Height = 0F;
            this.groupFooter2.Name = "groupFooter2";
            this.groupFooter2.Visible = false;
            // 
            // aVPAS_AE_ModeSettings
            // 
            this.aVPAS_AE_ModeSettings.CanShrink = true;
            this.aVPAS_AE_ModeSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblAVAPSAE,
            this.lblAVAPSAEMode,
            this.fldAvapsAeMode,
            this.lblEpapMin,
            this.fldEpapMin,
            this.lblEpapMax,
            this.fldEpapMax,
            this.lblPSmin,
            this.fldPSMin,
            this.lblPSMax,
            this.fldPSMax,
            this.lblMaxPressure,
            this.fldMaxPressure,
            this.lblAvapRate_AvapsAE,
            this.fldAVAPSRate_AvapsAE,
            this.lblAvapsAETidalVolume,
            this.fldAvapsAETidalVolume,
            this.lblAVAPSAEBreathRate,
            this.fldavapsAEBreathRate,
            this.lblInspiratoryTime,
            this.fldInspiratoryTime});
            this.aVPAS_AE_ModeSettings.Height = 2.260417F;
            this.aVPAS_AE_ModeSettings.Name = "aVPAS_AE_ModeSettings";
            this.aVPAS_AE_ModeSettings.Visible = false;
            // 
            // groupFooter3
            // 
            this.groupFooter3.Height = 0F;
            this.groupFooter3.Name = "groupFooter3";
            // 
            // HumidifierSettings
            // 
            this.HumidifierSettings.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.lblHumidificationMode,
            this.lblHumidifierSetting1,
            this.lblHumidifierSetting2,
            this.fldHumidificationMode,
            this.fldHumidifierSetting2,
            this.fldHumidifierSetting1});
            this.HumidifierSettings.Height = 0.6875F;
            this.HumidifierSettings.Name = "HumidifierSettings";
            // 
            // groupFooter4
            // 
            this.groupFooter4.Height = 0.01041667F;
            this.groupFooter4.Name = "groupFooter4";
            // 
            // MerlinSummaryReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.aVAPSnotEnabledSettings);
            this.Sections.Add(this.aVAPSEnabledSettings);
            this.Sections.Add(this.aVPAS_AE_ModeSettings);
            this.Sections.Add(this.HumidifierSettings);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter4);
            this.Sections.Add(this.groupFooter3);
            this.Sections.Add(this.groupFooter2);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font" +
                        "-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic;" +
                        " ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.MerlinSummaryReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotenabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSnotEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSNotEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSNotEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSenabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMaxIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMinIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldTargetTidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSEnabledBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSAE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSAEMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvapsAeMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEpapMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldEpapMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEpapMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldEpapMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPSmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPSMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPSMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldPSMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldMaxPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvapRate_AvapsAE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAVAPSRate_AvapsAE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvapsAETidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldAvapsAETidalVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAVAPSAEBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldavapsAEBreathRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInspiratoryTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldInspiratoryTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidificationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblHumidifierSetting2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidificationMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fldHumidifierSetting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles the ReportStart event of the MerlinSummaryReport control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void MerlinSummaryReport_ReportStart(object sender, EventArgs e)
        {

            #region Therapy Settings

            // With no last session, no therapy header is made visible, and only the humidifier
            // section can print.
            if (_reportLogic.LastSessionInfo != null)
            {
                // LastSessionInfo is cast to SessionInfoV6 in every branch, so any other session
                // type throws InvalidCastException here.
                TherapyModes displayMode = TherapyModeUtilities.GetDisplayMode(((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode);

                // Four raw modes share the AVAPS header, while AVAPS_AE gets its own layout, so a
                // new AVAPS variant must be added to one of these tests or it falls into the
                // non-AVAPS branch.
                if (((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.AVAPS ||
                    ((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.AVAPS_PS ||
                    ((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.AVAPS_ST ||
                    ((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.INVASIVE_AVAPS)
                {
                    // Only one of the three therapy headers is switched on, and the others keep
                    // the hidden state set in InitializeComponent.
                    this.aVAPSEnabledSettings.Visible = true;

                    // The resource key is built from the display mode, not the raw mode. For
                    // example, a display mode of CPAP looks up "TherapyMode_CPAP".
                    // ResourceManager.GetString returns null for a missing key, which leaves the
                    // field blank.
                    this.fldAVAPSEnabledMode.Text = Resources.ResourceManager.GetString("TherapyMode_" + displayMode.ToString());

                    // Pressure-like statistics are formatted with one decimal place through
                    // FormatAverage.
                    float fMaxIPAP = _reportLogic.GetFloatStatistic(StatisticType.MaxIpapPressureSetting);
                    this.fldMaxIPAP.Text = CommonReportUtilityFunctions.FormatAverage(fMaxIPAP, 1);

                    float fMinIPAP = _reportLogic.GetFloatStatistic(StatisticType.MinIpapPressureSetting);
                    this.fldMinIPAP.Text = CommonReportUtilityFunctions.FormatAverage(fMinIPAP, 1);

                    float fAverageEPAP = _reportLogic.GetFloatStatistic(StatisticType.EpapPressureSetting);
                    this.fldAVAPSEnabledEPAP.Text = CommonReportUtilityFunctions.FormatAverage(fAverageEPAP, 1);

                    float fAvapsBreathRate = _reportLogic.GetFloatStatistic(StatisticType.AVAPSRateSetting);
                    this.fldAVAPSRate.Text = CommonReportUtilityFunctions.FormatAverage(fAvapsBreathRate, 1);

                    float fAvapsTargetTidalVolume = _reportLogic.GetFloatStatistic(StatisticType.TargetTidalVolumeSetting);
                    this.fldTargetTidalVolume.Text = CommonReportUtilityFunctions.FormatAverage(fAvapsTargetTidalVolume, 1);

                    // The float statistic is truncated toward zero by the cast, so 12.7 becomes 12
                    // before it is turned into backup-rate text.
                    Int32 selected = (Int32)_reportLogic.GetFloatStatistic(StatisticType.AssistedBreathRateSetting);
                    this.fldAVAPSEnabledBreathRate.Text = CommonReportUtilityFunctions.GetStringBackUpRateSetting(selected, false);

                }
                else if (((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.AVAPS_AE)
                {
                    // AVAPS_AE shows EPAP and pressure-support ranges instead of the fixed
                    // IPAP/EPAP rows.
                    this.aVPAS_AE_ModeSettings.Visible = true;

                    this.fldAvapsAeMode.Text = Resources.ResourceManager.GetString("TherapyMode_" + displayMode.ToString());

                    float fEpapMin = _reportLogic.GetFloatStatistic(StatisticType.MinEpapPressureSetting);
                    this.fldEpapMin.Text = CommonReportUtilityFunctions.FormatAverage(fEpapMin, 1);

                    float fEpapMax = _reportLogic.GetFloatStatistic(StatisticType.MaxEpapPressureSetting);
                    this.fldEpapMax.Text = CommonReportUtilityFunctions.FormatAverage(fEpapMax, 1);

                    float fPSMax = _reportLogic.GetFloatStatistic(StatisticType.MaxPressureSupportSetting);
                    this.fldPSMax.Text = CommonReportUtilityFunctions.FormatAverage(fPSMax, 1);

                    float fPSMin = _reportLogic.GetFloatStatistic(StatisticType.MinPressureSupportSetting);
                    this.fldPSMin.Text = CommonReportUtilityFunctions.FormatAverage(fPSMin, 1);

                    float fMaxPressure = _reportLogic.GetFloatStatistic(StatisticType.MaxPressureSetting);
                    this.fldMaxPressure.Text = CommonReportUtilityFunctions.FormatAverage(fMaxPressure, 1);

                    float fAvapsBreathRate = _reportLogic.GetFloatStatistic(StatisticType.AVAPSRateSetting);
                    this.fldAVAPSRate_AvapsAE.Text = CommonReportUtilityFunctions.FormatAverage(fAvapsBreathRate, 1);

                    float fAvapsTargetTidalVolume = _reportLogic.GetFloatStatistic(StatisticType.TargetTidalVolumeSetting);
                    this.fldAvapsAETidalVolume.Text = CommonReportUtilityFunctions.FormatAverage(fAvapsTargetTidalVolume, 1);

                    Int32 selected = (Int32)_reportLogic.GetFloatStatistic(StatisticType.AssistedBreathRateSetting);
                    this.fldavapsAEBreathRate.Text = CommonReportUtilityFunctions.GetStringBackUpRateSetting(selected, false);

                    // A backup rate of 0 or 255 hides the inspiratory-time caption and skips
                    // reading that statistic, so its value field keeps the null text from the
                    // designer.
                    if (selected == 0 || selected == 255)
                    {
                        this.lblInspiratoryTime.Visible = false;
                    }
                    else
                    {
                        float fAverageAvapsInspiratoryTime = _reportLogic.GetFloatStatistic(StatisticType.InspiratoryTimeSetting);
                        this.fldInspiratoryTime.Text = CommonReportUtilityFunctions.FormatAverage(fAverageAvapsInspiratoryTime, 1);
                    }
                }
                else
                {
                    // The fallback covers every mode not tested above, including CPAP and
                    // CPAP_Check.
                    this.aVAPSnotEnabledSettings.Visible = true;

                    this.fldAVAPSNotEnabledMode.Text = Resources.ResourceManager.GetString("TherapyMode_" + displayMode.ToString());

                    Int32 selected = (Int32)_reportLogic.GetFloatStatistic(StatisticType.AssistedBreathRateSetting);
                    this.fldAVAPSNotEnabledBreathRate.Text = CommonReportUtilityFunctions.GetStringBackUpRateSetting(selected, false);

                    // CPAP modes have a single pressure, so it goes in the IPAP row and the EPAP
                    // row shows the NA resource.
                    if (((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.CPAP || ((SessionInfoV6)_reportLogic.LastSessionInfo).TherapyMode == TherapyModes.CPAP_Check)
                    {
                        float fCPAPPressure = _reportLogic.GetFloatStatistic(StatisticType.CpapPressureSetting);
                        // The IPAP caption is replaced with the mode name plus a colon, for
                        // example "TherapyMode_CPAP" text followed by ":".
                        this.lblIPAP.Text = Resources.ResourceManager.GetString("TherapyMode_" + displayMode.ToString()) + ":";
                        this.fldIPAP.Text = CommonReportUtilityFunctions.FormatAverage(fCPAPPressure, 1);
                        this.fldAVAPSNotEnabledEPAP.Text = Resources.NA;
                    }
                    else
                    {
                        // Bilevel modes read separate IPAP and EPAP settings, so the IPAP caption
                        // keeps its resource text.
                        float fAverageIPAP = _reportLogic.GetFloatStatistic(StatisticType.IpapPressureSetting);
                        this.fldIPAP.Text = CommonReportUtilityFunctions.FormatAverage(fAverageIPAP, 1);

                        float fAverageEPAP = _reportLogic.GetFloatStatistic(StatisticType.EpapPressureSetting);
                        this.fldAVAPSNotEnabledEPAP.Text = CommonReportUtilityFunctions.FormatAverage(fAverageEPAP, 1);
                    }

                }
            }
            #endregion

            #region Humidifier Settings
            // This flag hides or shows the whole humidifier header whether or not any session data
            // exists.
            this.HumidifierSettings.Visible = _reportLogic.IncludeHeatedTubeComponents;

            if (_reportLogic.IncludeHeatedTubeComponents)
            {
                // All six controls are hidden first, so a method matched by no case below leaves
                // an empty but visible section.
                this.lblHumidificationMode.Visible = false;
                this.lblHumidifierSetting1.Visible = false;
                this.lblHumidifierSetting2.Visible = false;
                this.fldHumidificationMode.Visible = false;
                this.fldHumidifierSetting1.Visible = false;
                this.fldHumidifierSetting2.Visible = false;

                // The switch picks which rows to show: one setting row for None and
                // HumidifierOnly, two rows for HumidifierFollower, and none for any other value.
                HumidificationMethod selectedMethod = _reportLogic.GetHumidificationMode();
                switch (selectedMethod)
                {
                    // None and HumidifierOnly share a layout that shows the mode plus one
                    // humidifier-setting row.
                    case HumidificationMethod.None:
                    case HumidificationMethod.HumidifierOnly:

                        this.lblHumidificationMode.Visible = true;
                        this.fldHumidificationMode.Visible = true;
                        this.fldHumidificationMode.Text = CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(selectedMethod);

                        this.lblHumidifierSetting1.Visible = true;
                        this.fldHumidifierSetting1.Visible = true;
                        this.lblHumidifierSetting1.Text = Resources.HumidifierSettingLabel_HS + ":";
                        // The float statistic is truncated to an int before
                        // GetStringHumidifierSetting formats it.
                        Int32 hs = (Int32)_reportLogic.GetFloatStatistic(StatisticType.HumidifierSetting);

                        this.fldHumidifierSetting1.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(hs);

                        break;
                    // Follower mode reuses both setting rows, relabelling them for heated-tube and
                    // humidity-level values.
                    case HumidificationMethod.HumidifierFollower:

                        this.lblHumidificationMode.Visible = true;
                        this.fldHumidificationMode.Visible = true;
                        this.fldHumidificationMode.Text = CommonReportUtilityFunctions.GetStringHumidificationMethodSetting(selectedMethod);

                        this.lblHumidifierSetting1.Visible = true;
                        this.lblHumidifierSetting2.Visible = true;
                        this.fldHumidifierSetting1.Visible = true;
                        this.fldHumidifierSetting2.Visible = true;

                        // The first row's caption is overwritten at run time, so its resource text
                        // from InitializeComponent never shows in this case.
                        this.lblHumidifierSetting1.Text = Resources.HumidifierSettingLabel_TT + ":";
                        Int32 tt = (Int32)_reportLogic.GetFloatStatistic(StatisticType.HeatedTubeSetting);

                        this.fldHumidifierSetting1.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(tt);


                        // The second row is used only in this case, so lblHumidifierSetting2 stays
                        // hidden for every other method.
                        this.lblHumidifierSetting2.Text = Resources.HumidifierSettingLabel_HL + ":";
                        Int32 hl = (Int32)_reportLogic.GetFloatStatistic(StatisticType.HumidityLevelSetting);

                        this.fldHumidifierSetting2.Text = CommonReportUtilityFunctions.GetStringHumidifierSetting(hl);

                        break;
                }
            }

            #endregion
        }
        #endregion

    }
}
