/*
 * Builds one detail section that plots flag events over time on a scatter chart and lists index
 * values in a side panel, all read from a FlagsReportLogic passed to the public constructor.
 * InitializeComponent lays out the controls and hooks ReportStart to FlagReport_Start. That
 * handler takes the chart out of its hosting control, sets the axes from the logic's total
 * duration, adds the logic's series, and fills the text boxes. ComponentHeight reports the section
 * height to whatever embeds this report. Dispose releases the hosted chart through a helper before
 * the designer container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using C1.Win.C1Chart;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Label = GrapeCity.ActiveReports.SectionReportModel.Label;
using StyleSheetRule = DDCssLib.StyleSheetRule;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.Properties;


namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    internal class FlagsReport : GrapeCity.ActiveReports.SectionReport, IComponentHeight
    {
        /// <summary>
        /// Source of every value shown. It is set only by the public constructor, and
        /// FlagReport_Start and FormatChart dereference it, so an instance built through the
        /// private constructor alone would fail when the report starts.
        /// </summary>
        private FlagsReportLogic reportLogic;
        /// <summary>
        /// Null until FlagReport_Start casts it out of ctGraph; FormatChart and PopulateChart both
        /// read this field, so they must run after that assignment.
        /// </summary>
        private C1Chart chart;
        private Detail detail;
        private System.ComponentModel.Container components = null;
        private Label labelTitle;
        private Label lblPB;
        private Label lblPA;
        private Label lblRE;
        private TextBox textRE;
        private TextBox textPA;
        private TextBox textPB;
        private Label labelIndices;
        /// <summary>
        /// Hosts the chart. Its Type is set to C1Chart in InitializeComponent, which is what makes
        /// the cast of its Control in FlagReport_Start valid.
        /// </summary>
        private CustomControl ctGraph;
        private TextBox textAHI;
        private TextBox textFL;
        private TextBox textOA;
        private TextBox textH;
        private TextBox textVS;
        private Label labelFL;
        private Label labelOA;
        private Label labelH;
        private Label labelVS;
        private Label labelAHI;
        private Shape shape1;
        private Label lblLegendInfo;
        private Shape shape2;

        #region Constructors

        /// <summary>
        /// Runs only the designer layout; the public constructor chains here so every instance gets
        /// the same controls before the logic is attached.
        /// </summary>
        private FlagsReport()
        {
            InitializeComponent();
            // Because this runs after InitializeComponent, the palette colour replaces the fixed
            // RGB colour the designer gives the rounded background shape.
            shape2.BackColor = TemplatedTherapyDataReport.Palette.Blue;
        }

        /// <summary>
        /// The logic is stored but not read until ReportStart, so it can still be changed between
        /// construction and running the report.
        /// </summary>
        public FlagsReport(FlagsReportLogic logic)
            : this()
        {
            this.reportLogic = logic;
        }

        #endregion Constructors

        #region Public methods/properties

        /// <summary>
        /// Returns the designed height of the only section (2.02 as laid out). The section has
        /// CanShrink set, so the printed height can come out smaller than this value.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        #endregion Public methods/properties


        #region Event callbacks

        // This is where we will get all of our data, because we need to do
        // things different in the different areas of the report.
        private void FlagReport_Start(object sender, EventArgs e)
        {
            // The chart must be pulled out of the custom control here, at report start, before the
            // two helpers below use it.
            this.chart = (C1Chart)this.ctGraph.Control;
            FormatChart();
            PopulateChart();

            // Each text box gets the raw value from the logic. Note the pairing: textPA shows
            // AvgCA and textRE shows AvgRERA.
            textAHI.Value = reportLogic.AHI;
            textFL.Value = reportLogic.AvgFL;
            textH.Value = reportLogic.AvgH;
            textOA.Value = reportLogic.AvgOA;
            textVS.Value = reportLogic.AvgVS;
            textPB.Value = reportLogic.AvgPB;
            textPA.Value = reportLogic.AvgCA;
            textRE.Value = reportLogic.AvgRERA;

            // For international offices the PB row label and the legend text are swapped for other
            // resources; FormatChart makes the matching swap on the chart's top y-axis label.
            if (reportLogic.IsOfficeInternational)
            {
                lblPB.Text = Properties.Resources.CSR_NirvanaFlag;
                lblLegendInfo.Text = Properties.Resources.CSR_QSleepTherapyLegend;
            }
        }

        #endregion Event callbacks

        #region Using-generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The hosted chart is cleaned up through the workaround helper before the designer
                // container is disposed, and only on an explicit Dispose, not from a finalizer.
                ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code

        /// <summary>
        /// Sizes are in inches on an 8.5 by 11 page with a 7.5 print width. The chart fills the
        /// left part (0.07 to 5.95), and a white rounded panel sits at 6 to 7.43. Label/value rows
        /// sit at tops 0.402, 0.567, 0.721, 0.875, 1.029, 1.175, 1.321 and 1.475. In the first row
        /// the value box textPB is on the left (6.13) and its label on the right, unlike the other
        /// rows, where labels sit at 6.188 and values at 6.65. The last step wires ReportStart to
        /// FlagReport_Start.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlagsReport));
            this.textAHI = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textFL = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textOA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textH = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textVS = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelFL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelOA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelH = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelVS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAHI = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblPB = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textPB = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblPA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textPA = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblRE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textRE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelIndices = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblLegendInfo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelFL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelIndices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // textAHI
            // 
            this.textAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.textAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.textAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Border.RightColor = System.Drawing.Color.Black;
            this.textAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textAHI.Border.TopColor = System.Drawing.Color.Black;
            this.textAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textAHI, "textAHI");
            this.textAHI.DistinctField = null;
            this.textAHI.Height = 0.15f;
            this.textAHI.Left = 6.65f;
            this.textAHI.Name = "textAHI";
            this.textAHI.SummaryGroup = null;
            this.textAHI.Text = null;
            this.textAHI.Top = 1.475f;
            this.textAHI.Width = 0.45f;
            // 
            // textFL
            // 
            this.textFL.Border.BottomColor = System.Drawing.Color.Black;
            this.textFL.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Border.LeftColor = System.Drawing.Color.Black;
            this.textFL.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Border.RightColor = System.Drawing.Color.Black;
            this.textFL.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textFL.Border.TopColor = System.Drawing.Color.Black;
            this.textFL.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textFL, "textFL");
            this.textFL.DistinctField = null;
            this.textFL.Height = 0.15f;
            this.textFL.Left = 6.65f;
            this.textFL.Name = "textFL";
            this.textFL.SummaryGroup = null;
            this.textFL.Text = null;
            this.textFL.Top = 1.029f;
            this.textFL.Width = 0.45f;
            // 
            // textOA
            // 
            this.textOA.Border.BottomColor = System.Drawing.Color.Black;
            this.textOA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Border.LeftColor = System.Drawing.Color.Black;
            this.textOA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Border.RightColor = System.Drawing.Color.Black;
            this.textOA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textOA.Border.TopColor = System.Drawing.Color.Black;
            this.textOA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textOA, "textOA");
            this.textOA.DistinctField = null;
            this.textOA.Height = 0.15f;
            this.textOA.Left = 6.65f;
            this.textOA.Name = "textOA";
            this.textOA.SummaryGroup = null;
            this.textOA.Text = null;
            this.textOA.Top = 0.721f;
            this.textOA.Width = 0.45f;
            // 
            // textH
            // 
            this.textH.Border.BottomColor = System.Drawing.Color.Black;
            this.textH.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Border.LeftColor = System.Drawing.Color.Black;
            this.textH.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Border.RightColor = System.Drawing.Color.Black;
            this.textH.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textH.Border.TopColor = System.Drawing.Color.Black;
            this.textH.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textH, "textH");
            this.textH.DistinctField = null;
            this.textH.Height = 0.15f;
            this.textH.Left = 6.65f;
            this.textH.Name = "textH";
            this.textH.SummaryGroup = null;
            this.textH.Text = null;
            this.textH.Top = 0.875f;
            this.textH.Width = 0.45f;
            // 
            // textVS
            // 
            this.textVS.Border.BottomColor = System.Drawing.Color.Black;
            this.textVS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Border.LeftColor = System.Drawing.Color.Black;
            this.textVS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Border.RightColor = System.Drawing.Color.Black;
            this.textVS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textVS.Border.TopColor = System.Drawing.Color.Black;
            this.textVS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textVS, "textVS");
            this.textVS.DistinctField = null;
            this.textVS.Height = 0.15f;
            this.textVS.Left = 6.65f;
            this.textVS.Name = "textVS";
            this.textVS.SummaryGroup = null;
            this.textVS.Text = null;
            this.textVS.Top = 1.175f;
            this.textVS.Width = 0.45f;
            // 
            // labelFL
            // 
            this.labelFL.Border.BottomColor = System.Drawing.Color.Black;
            this.labelFL.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Border.LeftColor = System.Drawing.Color.Black;
            this.labelFL.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Border.RightColor = System.Drawing.Color.Black;
            this.labelFL.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelFL.Border.TopColor = System.Drawing.Color.Black;
            this.labelFL.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelFL, "labelFL");
            this.labelFL.Height = 0.15f;
            this.labelFL.HyperLink = null;
            this.labelFL.Left = 6.188f;
            this.labelFL.Name = "labelFL";
            this.labelFL.Top = 1.029f;
            this.labelFL.Width = 0.45f;
            // 
            // labelOA
            // 
            this.labelOA.Border.BottomColor = System.Drawing.Color.Black;
            this.labelOA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Border.LeftColor = System.Drawing.Color.Black;
            this.labelOA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Border.RightColor = System.Drawing.Color.Black;
            this.labelOA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelOA.Border.TopColor = System.Drawing.Color.Black;
            this.labelOA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelOA, "labelOA");
            this.labelOA.Height = 0.15f;
            this.labelOA.HyperLink = null;
            this.labelOA.Left = 6.188f;
            this.labelOA.Name = "labelOA";
            this.labelOA.Top = 0.721f;
            this.labelOA.Width = 0.45f;
            // 
            // labelH
            // 
            this.labelH.Border.BottomColor = System.Drawing.Color.Black;
            this.labelH.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Border.LeftColor = System.Drawing.Color.Black;
            this.labelH.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Border.RightColor = System.Drawing.Color.Black;
            this.labelH.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelH.Border.TopColor = System.Drawing.Color.Black;
            this.labelH.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelH, "labelH");
            this.labelH.Height = 0.15f;
            this.labelH.HyperLink = null;
            this.labelH.Left = 6.188f;
            this.labelH.Name = "labelH";
            this.labelH.Top = 0.875f;
            this.labelH.Width = 0.45f;
            // 
            // labelVS
            // 
            this.labelVS.Border.BottomColor = System.Drawing.Color.Black;
            this.labelVS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Border.LeftColor = System.Drawing.Color.Black;
            this.labelVS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Border.RightColor = System.Drawing.Color.Black;
            this.labelVS.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelVS.Border.TopColor = System.Drawing.Color.Black;
            this.labelVS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelVS, "labelVS");
            this.labelVS.Height = 0.15f;
            this.labelVS.HyperLink = null;
            this.labelVS.Left = 6.188f;
            this.labelVS.Name = "labelVS";
            this.labelVS.Top = 1.175f;
            this.labelVS.Width = 0.45f;
            // 
            // labelAHI
            // 
            this.labelAHI.Border.BottomColor = System.Drawing.Color.Black;
            this.labelAHI.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Border.LeftColor = System.Drawing.Color.Black;
            this.labelAHI.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Border.RightColor = System.Drawing.Color.Black;
            this.labelAHI.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelAHI.Border.TopColor = System.Drawing.Color.Black;
            this.labelAHI.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelAHI, "labelAHI");
            this.labelAHI.Height = 0.15f;
            this.labelAHI.HyperLink = null;
            this.labelAHI.Left = 6.188f;
            this.labelAHI.Name = "labelAHI";
            this.labelAHI.Top = 1.475f;
            this.labelAHI.Width = 0.45f;
            // 
            // lblPB
            // 
            this.lblPB.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPB.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPB.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPB.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPB.Border.RightColor = System.Drawing.Color.Black;
            this.lblPB.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPB.Border.TopColor = System.Drawing.Color.Black;
            this.lblPB.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblPB, "lblPB");
            this.lblPB.Height = 0.15f;
            this.lblPB.HyperLink = null;
            this.lblPB.Left = 6.46f;
            this.lblPB.Name = "lblPB";
            this.lblPB.Top = 0.402f;
            this.lblPB.Width = 0.95f;
            // 
            // textPB
            // 
            this.textPB.Border.BottomColor = System.Drawing.Color.Black;
            this.textPB.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPB.Border.LeftColor = System.Drawing.Color.Black;
            this.textPB.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPB.Border.RightColor = System.Drawing.Color.Black;
            this.textPB.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPB.Border.TopColor = System.Drawing.Color.Black;
            this.textPB.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textPB, "textPB");
            this.textPB.DistinctField = null;
            this.textPB.Height = 0.15f;
            this.textPB.Left = 6.13f;
            this.textPB.Name = "textPB";
            this.textPB.SummaryGroup = null;
            this.textPB.Text = null;
            this.textPB.Top = 0.402f;
            this.textPB.Width = 0.313f;
            // 
            // lblPA
            // 
            this.lblPA.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPA.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPA.Border.RightColor = System.Drawing.Color.Black;
            this.lblPA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPA.Border.TopColor = System.Drawing.Color.Black;
            this.lblPA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblPA, "lblPA");
            this.lblPA.Height = 0.15f;
            this.lblPA.HyperLink = null;
            this.lblPA.Left = 6.188f;
            this.lblPA.Name = "lblPA";
            this.lblPA.Top = 0.567f;
            this.lblPA.Width = 0.45f;
            // 
            // textPA
            // 
            this.textPA.Border.BottomColor = System.Drawing.Color.Black;
            this.textPA.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPA.Border.LeftColor = System.Drawing.Color.Black;
            this.textPA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPA.Border.RightColor = System.Drawing.Color.Black;
            this.textPA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textPA.Border.TopColor = System.Drawing.Color.Black;
            this.textPA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textPA, "textPA");
            this.textPA.DistinctField = null;
            this.textPA.Height = 0.15f;
            this.textPA.Left = 6.65f;
            this.textPA.Name = "textPA";
            this.textPA.SummaryGroup = null;
            this.textPA.Text = null;
            this.textPA.Top = 0.567f;
            this.textPA.Width = 0.45f;
            // 
            // lblRE
            // 
            this.lblRE.Border.BottomColor = System.Drawing.Color.Black;
            this.lblRE.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRE.Border.LeftColor = System.Drawing.Color.Black;
            this.lblRE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRE.Border.RightColor = System.Drawing.Color.Black;
            this.lblRE.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblRE.Border.TopColor = System.Drawing.Color.Black;
            this.lblRE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblRE, "lblRE");
            this.lblRE.Height = 0.15f;
            this.lblRE.HyperLink = null;
            this.lblRE.Left = 6.188f;
            this.lblRE.Name = "lblRE";
            this.lblRE.Top = 1.321f;
            this.lblRE.Width = 0.45f;
            // 
            // textRE
            // 
            this.textRE.Border.BottomColor = System.Drawing.Color.Black;
            this.textRE.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textRE.Border.LeftColor = System.Drawing.Color.Black;
            this.textRE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textRE.Border.RightColor = System.Drawing.Color.Black;
            this.textRE.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.textRE.Border.TopColor = System.Drawing.Color.Black;
            this.textRE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.textRE, "textRE");
            this.textRE.DistinctField = null;
            this.textRE.Height = 0.15f;
            this.textRE.Left = 6.65f;
            this.textRE.Name = "textRE";
            this.textRE.SummaryGroup = null;
            this.textRE.Text = null;
            this.textRE.Top = 1.321f;
            this.textRE.Width = 0.45f;
            // 
            // labelTitle
            // 
            this.labelTitle.Border.BottomColor = System.Drawing.Color.Black;
            this.labelTitle.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.LeftColor = System.Drawing.Color.Black;
            this.labelTitle.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.RightColor = System.Drawing.Color.Black;
            this.labelTitle.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelTitle.Border.TopColor = System.Drawing.Color.Black;
            this.labelTitle.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Height = 0.17f;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07f;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Top = 0.02f;
            this.labelTitle.Width = 5.88f;
            // 
            // labelIndices
            // 
            this.labelIndices.Border.BottomColor = System.Drawing.Color.Black;
            this.labelIndices.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Border.LeftColor = System.Drawing.Color.Black;
            this.labelIndices.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Border.RightColor = System.Drawing.Color.Black;
            this.labelIndices.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.labelIndices.Border.TopColor = System.Drawing.Color.Black;
            this.labelIndices.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.labelIndices, "labelIndices");
            this.labelIndices.Height = 0.15f;
            this.labelIndices.HyperLink = null;
            this.labelIndices.Left = 6.13f;
            this.labelIndices.Name = "labelIndices";
            this.labelIndices.Top = 0.23f;
            this.labelIndices.Width = 0.925f;
            // 
            // lblLegendInfo
            // 
            this.lblLegendInfo.Border.BottomColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.LeftColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.RightColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblLegendInfo.Border.TopColor = System.Drawing.Color.Black;
            this.lblLegendInfo.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblLegendInfo, "lblLegendInfo");
            this.lblLegendInfo.Height = 0.313f;
            this.lblLegendInfo.HyperLink = null;
            this.lblLegendInfo.Left = 0.07f;
            this.lblLegendInfo.Name = "lblLegendInfo";
            this.lblLegendInfo.Top = 1.68f;
            this.lblLegendInfo.Width = 7.37f;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.textAHI,
            this.textFL,
            this.textOA,
            this.textH,
            this.textVS,
            this.labelFL,
            this.labelOA,
            this.labelH,
            this.labelVS,
            this.labelAHI,
            this.ctGraph,
            this.lblPB,
            this.textPB,
            this.lblPA,
            this.textPA,
            this.lblRE,
            this.textRE,
            this.labelTitle,
            this.labelIndices,
            this.lblLegendInfo});
            this.detail.Height = 2.02f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(186)))), ((int)(((byte)(223)))));
            this.shape2.Border.BottomColor = System.Drawing.Color.Black;
            this.shape2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.LeftColor = System.Drawing.Color.Black;
            this.shape2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.RightColor = System.Drawing.Color.Black;
            this.shape2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.TopColor = System.Drawing.Color.Black;
            this.shape2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Height = 2F;
            this.shape2.Left = 0.01F;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01F;
            this.shape2.Width = 7.48F;
            // 
            // shape1
            // 
            this.shape1.BackColor = System.Drawing.Color.White;
            this.shape1.Border.BottomColor = System.Drawing.Color.Black;
            this.shape1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.LeftColor = System.Drawing.Color.Black;
            this.shape1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.RightColor = System.Drawing.Color.Black;
            this.shape1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Border.TopColor = System.Drawing.Color.Black;
            this.shape1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape1.Height = 1.48F;
            this.shape1.Left = 6F;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19F;
            this.shape1.Width = 1.43F;
            // 
            // ctGraph
            // 
            this.ctGraph.Border.BottomColor = System.Drawing.Color.Black;
            this.ctGraph.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.LeftColor = System.Drawing.Color.Black;
            this.ctGraph.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.RightColor = System.Drawing.Color.Black;
            this.ctGraph.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Border.TopColor = System.Drawing.Color.Black;
            this.ctGraph.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctGraph.Height = 1.48F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // FlagsReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: " +
                        "normal; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
                        "tyle: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.FlagReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.textAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelFL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelOA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelVS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAHI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textPA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textRE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelIndices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLegendInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion ActiveReports Designer generated code

        #endregion Using-generated code
        
        #region Helpers

        /// <summary>
        /// Configures the chart's look, axes and value labels; it adds no data, which is left to
        /// PopulateChart.
        /// </summary>
        private void FormatChart()
        {
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            // Zero margins let the plot area use the full chart control size set in the designer.
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

            // All series go into Group0. Group1 is configured the same way, but PopulateChart only
            // ever clears it.
            chart.ChartGroups.Group0.ChartType = Chart2DTypeEnum.Scatter;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = Chart2DTypeEnum.Scatter;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = true;

            chart.ChartArea.AxisX.AnnoFormat = FormatEnum.Decimal0;
            chart.ChartArea.AxisX.AnnotationRotation = 0;
            chart.ChartArea.AxisX.Min = 0;
            // The x axis is in hours and never spans less than 8. For example, a total duration of
            // 9.3 h gives Max = ceil(9.3) = 10, while 6 h gives Max = 8.
            if (reportLogic.TotalDuration.TotalHours > 8)
            {
            chart.ChartArea.AxisX.Max = Math.Ceiling(reportLogic.TotalDuration.TotalHours);
            }
            else
            {
                chart.ChartArea.AxisX.Max = 8;
            }
            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;
            // Hours are truncated here, and the major unit grows only when more than 24 one-hour
            // ticks would appear. For 50 h: 50 > 24, so UnitMajor = ceil(50/24) = 3; then 50 % 3 =
            // 2 > 0 adds 1, giving 4. For 48 h: ceil(2) = 2, 48 % 2 = 0, so it stays 2. For 24 h
            // it stays 1.
            int hours = (int)reportLogic.TotalDuration.TotalHours;
            if (hours / chart.ChartArea.AxisX.UnitMajor > 24)
            {
                chart.ChartArea.AxisX.UnitMajor = (Math.Ceiling(hours / 24.0));                
                if (hours % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }
            chart.ChartArea.AxisX.AutoMax = false;
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.AutoOrigin = false;
            chart.ChartArea.AxisX.Compass = CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickMinor = TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;
                
            // The y axis shows text labels at fixed values 1 to 7, one per flag row, inside a 0 to
            // 8 range that leaves a blank row top and bottom. These labels line up only with
            // points whose y values fall on those integers; the series themselves come from the
            // logic unchanged.
            chart.ChartArea.AxisY.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;            
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.Max = 8;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.AutoOrigin = false;
            chart.ChartArea.AxisY.Compass = CompassEnum.North;
            chart.ChartArea.AxisY.GridMajor.Pattern = LinePatternEnum.Dot;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Text = string.Empty;
            if (reportLogic.IsOfficeInternational)
            {
                // Row 7 takes a different label for international offices, matching the lblPB swap
                // in FlagReport_Start.
                chart.ChartArea.AxisY.ValueLabels.Add(7, Properties.Resources.FlagsReportGraph_CSR);
            }
            else
            {
            chart.ChartArea.AxisY.ValueLabels.Add(7, Properties.Resources.FlagsReportGraph_PB);
            }
            chart.ChartArea.AxisY.ValueLabels.Add(6, Properties.Resources.FlagsReportGraph_CA);
            chart.ChartArea.AxisY.ValueLabels.Add(5, Properties.Resources.FlagsReportGraph_OA);
            chart.ChartArea.AxisY.ValueLabels.Add(4, Properties.Resources.FlagsReportGraph_H);
            chart.ChartArea.AxisY.ValueLabels.Add(3, Properties.Resources.FlagsReportGraph_FL);
            chart.ChartArea.AxisY.ValueLabels.Add(2, Properties.Resources.FlagsReportGraph_VS);
            chart.ChartArea.AxisY.ValueLabels.Add(1, Properties.Resources.FlagsReportGraph_RE);
            chart.ChartArea.AxisY.Visible = true;

            // The secondary y axis is shown with a fixed 0 to 5 range and the value-label method,
            // but no labels are added to it.
            chart.ChartArea.AxisY2.Max = 5;
            chart.ChartArea.AxisY2.Min = 0;
            chart.ChartArea.AxisY2.AnnoMethod = AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY2.Visible = true;

            #region Legend Settings
            chart.Legend.Compass = CompassEnum.North;
            chart.Legend.Orientation = LegendOrientationEnum.Horizontal;
            // The legend is anchored at the top, with a manual location offset that places it
            // partly above the plot.
            chart.Legend.Location = new System.Drawing.Point(35, -8);

            chart.Legend.Visible = true;

            #endregion
        }

        /// <summary>
        /// Moves the logic's prebuilt series into the chart, styling each one according to its flag
        /// type.
        /// </summary>
        private void PopulateChart()
        {
            // Both groups are cleared first, so calling this again replaces the series rather than
            // stacking a second copy.
            this.chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            this.chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            try
            {
                // With no ChartData the chart keeps its formatted axes and shows no points.
                if (this.reportLogic.ChartData != null)
                {
                    // Each flag type maps to a list of series. Plain types (PB, CA, OA, HY, FL,
                    // VS, RE) get a distinct colour and a label. Their B-prefixed counterparts get
                    // light grey (234,234,234) and no label. Any other type falls to the default
                    // case and only gets grey.
                    foreach (FlagType type in this.reportLogic.ChartData.Keys)
                    {                        
                        IList<C1.Win.C1Chart.ChartDataSeries> flags;
                        flags = this.reportLogic.ChartData[type];

                        for (int i = 0; i < flags.Count; i++)
                        {
                            switch (type)
                            {
                                case FlagType.PB:
                                    flags[i].SymbolStyle.Color = Color.DarkGreen;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;                                    
                                    // Horizontal-line symbols make each point render as a short
                                    // dash along its row.
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine; 
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_PB;
                                    break;
                                case FlagType.BPB:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;                                    
                                    break;
                                case FlagType.CA:
                                    flags[i].SymbolStyle.Color = Color.DarkViolet;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;                                    
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine; 
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_CA;
                                    break;
                                case FlagType.BPA:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;                                    
                                    break;
                                case FlagType.OA:
                                    flags[i].SymbolStyle.Color = Color.Blue;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;                                    
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine; 
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_OA;
                                    break;
                                case FlagType.BOA:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                                    break;
                                case FlagType.HY:
                                    flags[i].SymbolStyle.Color = Color.DarkBlue;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;                                    
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine; 
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_H;
                                    break;
                                case FlagType.BHY:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                                    break;
                                case FlagType.FL:
                                    flags[i].SymbolStyle.Color = Color.Orange;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_FL;
                                    break;
                                case FlagType.BFL:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                                    break;
                                case FlagType.VS:
                                    flags[i].SymbolStyle.Color = Color.DarkRed;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;                                    
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine; 
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_VS;
                                    break;
                                case FlagType.BVS:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                                    break;
                                case FlagType.RE:
                                    flags[i].SymbolStyle.Color = Color.Brown;
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;                                    
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine; 
                                    flags[i].Label = Properties.Resources.FlagsReportGraph_RE;
                                    break;
                                case FlagType.BRE:
                                    flags[i].SymbolStyle.Color = Color.FromArgb(234, 234, 234);
                                    flags[i].LineStyle.Pattern = LinePatternEnum.Custom;
                                    flags[i].SymbolStyle.Shape = SymbolShapeEnum.HorizontalLine;
                                    break;
                                default:
                                    flags[i].SymbolStyle.Color = System.Drawing.Color.Gray;
                                    break;
                            }
                            
                            // Labels are assigned above, yet every series is kept out of the
                            // legend here, so the visible legend lists none of these series.
                            flags[i].LegendEntry = false;                            
                            flags[i].Display = SeriesDisplayEnum.Show;	
                            // Points whose value equals -1 are treated as gaps rather than
                            // plotted. The call is repeated each iteration with the same value.
                            chart.ChartGroups.Group0.ChartData.SetHole(-1f);							
                            // The series objects from the logic's dictionary are added themselves,
                            // so the styling above also changes the objects the logic holds.
                            this.chart.ChartGroups.Group0.ChartData.SeriesList.Add(flags[i]);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception ends the loop early. Series already added stay on the chart, the
                // message is only read into a local, and the report continues without signalling
                // the failure.
                string s = e.Message;                
            }
        }

        #endregion
    }
}
