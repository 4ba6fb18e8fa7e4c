/*
 * Builds a report block that plots 90% IPAP and EPAP pressure lines on a C1Chart hosted in a
 * custom control, with the average pressures shown in a panel to the right. The public constructor
 * takes a PressureGraphReportLogic, picks the frame colour from the vent mode and adds the
 * pressure unit to the title. ShowXLabels has to be set before the report runs, because its setter
 * resizes the layout and FormatChart reads the same flag once ReportStart fires. On ReportStart
 * the chart is taken from the control and filled by PopulateChart before FormatChart runs, since
 * the Y-axis maximum comes from the data just added.
 */
using System.Drawing;
using System.Windows.Forms;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.Common.Workarounds;
using CalveLin.ActiveReports.Therapy.HeaderPage;
using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    internal class NinetyPercentPressureGraphReport : SectionReport, IComponentHeight, IGraphComponent
    {
        /// <summary>
        /// Supplies the selection dates, chart series, averages and pressure unit; only the public
        /// constructor assigns it.
        /// </summary>
        private readonly PressureGraphReportLogic reportLogic;
        /// <summary>
        /// FormatChart reads this only at ReportStart, so a change made after the report starts
        /// does not alter the X axis.
        /// </summary>
        private bool showXTickLabels;

        /// <summary>
        /// Assigned in ReportStart from the hosted control; PopulateChart and FormatChart both
        /// depend on it being set first.
        /// </summary>
        private C1.Win.C1Chart.C1Chart chart;
        #region ActiveReports Designer generated code
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.IContainer components;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblIPAP;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtIPAP;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblEPAP;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox txtEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctPressureGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        /// <summary>
        /// Builds the designer layout; the public constructor chains here so every control exists
        /// before it is recoloured or retitled.
        /// </summary>
        private NinetyPercentPressureGraphReport()
        {
            InitializeComponent();
        }

        #endregion

        public NinetyPercentPressureGraphReport(PressureGraphReportLogic logic)
            : this()
        {
            reportLogic = logic;

            // UDF vent mode gives an aqua frame behind the block; every other mode gives purple,
            // which replaces the designer colour.
            if (TherapyDataReportLogic.IsUDFVentMode(logic.LastTherapyMode, logic.LastModeVariant, logic.GetLastDeviceDataSoruce()))
            {
                shape2.BackColor = TemplatedTherapyDataReport.Palette.Aqua;
            }
            else
            {
                shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
            }

            // Adds the unit in parentheses after the title text loaded from resources; this runs
            // once per instance, in the constructor.
            labelTitle.Text = string.Format("{0} ({1})", labelTitle.Text, reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure));
        }


        /// <summary>
        /// Specifies if tick labels are displayed on the X axis or not.
        /// </summary>
        public bool ShowXLabels
        {
            get
            {
                return showXTickLabels;
            }
            set
            {
                showXTickLabels = value;
                // Only a true value changes the layout, and each assignment of true grows the
                // shapes, chart and band again; assigning false does not shrink them.
                if (showXTickLabels)
                {
                    shape1.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape1.Height);
                    shape2.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(shape2.Height);
                    // Shrinks the frame's corner radius to three quarters of its current value as
                    // the frame gets taller.
                    shape2.RoundingRadius *= 0.75f;
                    ctPressureGraph.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(ctPressureGraph.Height);
                    detail.Height = TemplatedTherapyDataReport.SafeIncrementDateHeight(detail.Height);
                }
            }
        }

        /// <summary>
        /// Returns the detail band height, so it includes any growth added by ShowXLabels.
        /// </summary>
        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        private void PressureGraphReport_ReportStart(object sender, System.EventArgs e)
        {
            // Series must be added before formatting, because FormatChart sizes the Y axis from
            // ChartData.MaxY.
            chart = (C1.Win.C1Chart.C1Chart)this.ctPressureGraph.Control;
            PopulateChart();
            FormatChart();

			lblIPAP.Visible = true;
			lblEPAP.Visible = true;
			// The average values come from the report logic; the labels above them take their text
			// from resources.
			txtIPAP.Value = reportLogic.AveragePressure1;
			txtEPAP.Value = reportLogic.AveragePressure2;
		}

        /// <summary>The format chart.
        /// </summary>
        private void FormatChart()
        {
            this.chart.AutoScaleMode = AutoScaleMode.None;
            this.chart.BackColor = Color.White;
            this.chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chart.Font = new Font("Verdana", 7F, FontStyle.Regular);
            this.chart.UseAntiAliasedText = true;
            this.chart.UseAntiAliasedGraphics = false;

            // 
            // chartControl
            // 
            chart.Footer.Visible = false;
            chart.Header.Visible = false;
            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);
            chart.ChartArea.Inverted = false;

            // 
            // ChartGroups
            // 
            chart.ChartGroups.Group0.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group0.Name = "PressureData";
            chart.ChartGroups.Group0.ShowOutline = false;
            chart.ChartGroups.Group0.Stacked = false;
            chart.ChartGroups.Group0.Use3D = false;
            chart.ChartGroups.Group0.Visible = true;

            chart.ChartGroups.Group1.ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;
            chart.ChartGroups.Group1.Name = "NotUsed";
            chart.ChartGroups.Group1.ShowOutline = false;
            chart.ChartGroups.Group1.Stacked = false;
            chart.ChartGroups.Group1.Use3D = false;
            chart.ChartGroups.Group1.Visible = false;

            // 
            // ChartArea
            // 
            // X AXIS.
            // note unit major is in days.
            // i.e. selection start ... selection end.
            int datesTotal = (int)(this.reportLogic.SelectionEndDate.ToOADate() -
                                   this.reportLogic.SelectionStartDate.ToOADate() + 1);

            chart.ChartArea.AxisX.AutoMajor = false;
            chart.ChartArea.AxisX.UnitMajor = 1;      // 1 day
            // if too many dates, need to extend unit major.
            if (datesTotal / chart.ChartArea.AxisX.UnitMajor > 15)
            {
                // Example: a 31-day selection gives 31/15 = 2, and the remainder 31 % 2 = 1 raises
                // the gridline step to 3 days.
                chart.ChartArea.AxisX.UnitMajor = datesTotal / 15;
                if (datesTotal % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;
            // Padding of 18 hours on each side keeps the first and last daily points away from the
            // plot edges.
            chart.ChartArea.AxisX.Max = this.reportLogic.SelectionEndDate.AddHours(18).ToOADate();  // add 18 hours to last date.
            chart.ChartArea.AxisX.AutoMin = false;
            chart.ChartArea.AxisX.Min = this.reportLogic.SelectionStartDate.AddHours(-18).ToOADate(); // sub 18 hours from start date.
            chart.ChartArea.AxisX.AutoMinor = false;
            chart.ChartArea.AxisX.UnitMinor = chart.ChartArea.AxisX.UnitMajor / 2;
            chart.ChartArea.AxisX.AutoOrigin = false; // we don't want origin to be changed.
            // Pinning the origin to Min keeps the X axis at the left edge of the padded range.
            chart.ChartArea.AxisX.Origin = chart.ChartArea.AxisX.Min;
            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;
            chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
            chart.ChartArea.AxisX.GridMajor.Visible = true;
            chart.ChartArea.AxisX.GridMinor.Visible = false;
            chart.ChartArea.AxisX.Text = string.Empty;
            chart.ChartArea.AxisX.Thickness = 1;
            chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.None;    // no date displayed on X axis by default.
            chart.ChartArea.AxisX.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisX.Visible = true;

            // When ShowXLabels was set to true, month/day labels are drawn under each major tick,
            // rotated -60 degrees.
            if(showXTickLabels)
            {
                chart.ChartArea.AxisX.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
                chart.ChartArea.AxisX.Alignment = StringAlignment.Far;
                chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.MonthDayShort;
                chart.ChartArea.AxisX.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;
                chart.ChartArea.AxisX.AnnotationRotation = -60;
            }

            // Y AXIS.
            int VentMax = (int)chart.ChartGroups.Group0.ChartData.MaxY + 2 < 21 ? 21 : (int)chart.ChartGroups.Group0.ChartData.MaxY + 2;
            chart.ChartArea.AxisY.AutoMajor = false;
            chart.ChartArea.AxisY.UnitMajor = 5;
            // if the range is too large, need to extend unit major.
            if (VentMax / chart.ChartArea.AxisY.UnitMajor > 5)
            {
                chart.ChartArea.AxisY.UnitMajor = VentMax / 5;
                if (VentMax % chart.ChartArea.AxisY.UnitMajor > 0)
                {
                    chart.ChartArea.AxisY.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisY.AutoMax = false;
            chart.ChartArea.AxisY.Max = VentMax;
            chart.ChartArea.AxisY.AutoMin = false;
            chart.ChartArea.AxisY.Min = 0;
            chart.ChartArea.AxisY.AutoMinor = false;
            chart.ChartArea.AxisY.UnitMinor = chart.ChartArea.AxisY.UnitMajor / 2;
            chart.ChartArea.AxisY.AutoOrigin = false; // we don't want origin to be changed.
            chart.ChartArea.AxisY.Origin = chart.ChartArea.AxisY.Min;
            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;
            chart.ChartArea.AxisY.GridMajor.Visible = true;
            chart.ChartArea.AxisY.GridMinor.Visible = false;
            chart.ChartArea.AxisY.Text = string.Empty;
            chart.ChartArea.AxisY.Thickness = 1;
            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.NextToAxis;
            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.Visible = true;
            chart.ChartArea.AxisY.Alignment = StringAlignment.Far;
            chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            chart.ChartArea.AxisY.AnnotationRotation = 0;
            chart.ChartArea.AxisY.Font = new Font("Courier New", 7F, FontStyle.Regular);

            // Adds one label per major step from 0 up to the last multiple that does not exceed
            // Max. With Max 29 and step 6, labels appear at 0, 6, 12, 18 and 24.
            for (int i = 0; i <= chart.ChartArea.AxisY.Max; i += (int) chart.ChartArea.AxisY.UnitMajor)
            {
                // Left-pads the number and keeps the last four characters, so "   10" becomes "
                // 10". With the monospaced Courier New font, the labels line up on the right.
                string value = string.Format("   {0}", i);
                chart.ChartArea.AxisY.ValueLabels.Add(i, value.Substring(value.Length - 4));
            }

            // 
            // Legend
            // 
            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.North;
            chart.Legend.Style.HorizontalAlignment = C1.Win.C1Chart.AlignHorzEnum.Center;
            chart.Legend.Visible = true;
        }

        /// <summary>
        /// Populates chart using chart data.
        /// </summary>
        private void PopulateChart()
        {
            // Clearing both groups first keeps a repeated ReportStart from adding the same series
            // twice.
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            // C1Chart does not plot points whose value equals Hole, so -1 values appear as gaps.
            chart.ChartGroups.Group0.ChartData.Hole = -1;
            chart.ChartGroups.Group1.ChartData.Hole = -1;

            if (reportLogic.ChartData != null)
            {
                foreach (PressureType key in reportLogic.ChartData.Keys)
                {
                    // The series objects are taken from the report logic and styled in place
                    // before they are added to the chart.
                    C1.Win.C1Chart.ChartDataSeries series = reportLogic.ChartData[key];
                    series.LineStyle.Thickness = 1;//this series line thickness
                    series.LegendEntry = true;
                    series.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                    switch (key)
                    {
                        case PressureType.NinetyPercentIPAP:
                            series.Label = Resources.PressureType_NinetyPercentIPAP_Tag;
                            series.LineStyle.Color = System.Drawing.Color.Orange;
                            break;
                        case PressureType.NinetyPercentEPAP:
                            series.Label = Resources.PressureType_NinetyPercentEPAP_Tag;
                            series.LineStyle.Color = System.Drawing.Color.DarkTurquoise;
                            break;
                        // other data are not needed. Hidden from the legend.
                        default:
                            series.LineStyle.Color = Color.Gray;
                            series.LegendEntry = false; 
                            break;
                    }
                    // Every series goes into Group0; Group1 stays empty and hidden.
                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(series);
                }
            }
        }

		protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                // Passes the hosted chart control to the shared workaround cleanup before the
                // designer container is disposed.
                ActiveReports3Workarounds.CleanupCustomControl(this.ctPressureGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// Sets up the layout in inches on a 7.5-inch print width. The chart sits on the left, and
		/// the average labels sit at Left 6.021 inside the white panel shape1. ReportStart is wired
		/// at the end.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NinetyPercentPressureGraphReport));
            this.lblIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtIPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtEPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctPressureGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctPressureGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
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
            this.lblIPAP.Height = 0.31f;
            this.lblIPAP.HyperLink = null;
            this.lblIPAP.Left = 6.021f;
            this.lblIPAP.Name = "lblIPAP";
            resources.ApplyResources(this.lblIPAP, "lblIPAP");
            this.lblIPAP.Top = 0.3f;
            this.lblIPAP.Width = 1.4f;
            // 
            // txtIPAP
            // 
            this.txtIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtIPAP.Height = 0.15f;
            this.txtIPAP.Left = 6.021f;
            this.txtIPAP.Name = "txtIPAP";
            resources.ApplyResources(this.txtIPAP, "txtIPAP");
            this.txtIPAP.Text = null;
            this.txtIPAP.Top = 0.63f;
            this.txtIPAP.Width = 1.4f;
            // 
            // lblEPAP
            // 
            this.lblEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblEPAP.Height = 0.31f;
            this.lblEPAP.HyperLink = null;
            this.lblEPAP.Left = 6.021f;
            this.lblEPAP.Name = "lblEPAP";
            resources.ApplyResources(this.lblEPAP, "lblEPAP");
            this.lblEPAP.Top = 0.8f;
            this.lblEPAP.Width = 1.4f;
            // 
            // txtEPAP
            // 
            this.txtEPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtEPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtEPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtEPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtEPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtEPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtEPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtEPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtEPAP.Height = 0.15f;
            this.txtEPAP.Left = 6.021f;
            this.txtEPAP.Name = "txtEPAP";
            resources.ApplyResources(this.txtEPAP, "txtEPAP");
            this.txtEPAP.Text = null;
            this.txtEPAP.Top = 1.125f;
            this.txtEPAP.Width = 1.4f;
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
            this.labelTitle.Height = 0.17f;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07f;
            this.labelTitle.Name = "labelTitle";
            resources.ApplyResources(this.labelTitle, "labelTitle");
            this.labelTitle.Top = 0.02f;
            this.labelTitle.Width = 5.88f;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,this.ctPressureGraph,
            this.lblIPAP,
            this.txtIPAP,
            this.lblEPAP,
            this.txtEPAP,
            this.labelTitle});
            this.detail.Height = 1.8f;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            // 
            // shape2
            // 
            this.shape2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(144)))), ((int)(((byte)(187)))));
            this.shape2.Border.BottomColor = System.Drawing.Color.Black;
            this.shape2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.LeftColor = System.Drawing.Color.Black;
            this.shape2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.RightColor = System.Drawing.Color.Black;
            this.shape2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Border.TopColor = System.Drawing.Color.Black;
            this.shape2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.shape2.Height = 1.78f;
            this.shape2.Left = 0.01f;
            this.shape2.Name = "shape2";
            this.shape2.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape2.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape2.Top = 0.01f;
            this.shape2.Width = 7.48f;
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
            this.shape1.Height = 1.53f;
            this.shape1.Left = 6f;
            this.shape1.Name = "shape1";
            this.shape1.RoundingRadius = new GrapeCity.ActiveReports.Controls.CornersRadius(9.999999F);
            this.shape1.Style = GrapeCity.ActiveReports.SectionReportModel.ShapeType.RoundRect;
            this.shape1.Top = 0.19f;
            this.shape1.Width = 1.43f;
            // 
            // ctPressureGraph
            // 
            this.ctPressureGraph.Border.BottomColor = System.Drawing.Color.Black;
            this.ctPressureGraph.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctPressureGraph.Border.LeftColor = System.Drawing.Color.Black;
            this.ctPressureGraph.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctPressureGraph.Border.RightColor = System.Drawing.Color.Black;
            this.ctPressureGraph.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctPressureGraph.Border.TopColor = System.Drawing.Color.Black;
            this.ctPressureGraph.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.ctPressureGraph.Height = 1.53f;
            this.ctPressureGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctPressureGraph.Left = 0.07f;
            this.ctPressureGraph.Name = "ctPressureGraph";
            this.ctPressureGraph.Top = 0.19f;
            this.ctPressureGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctPressureGraph.Width = 5.88f;
            // 
            // NinetyPercentPressureGraphReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-style: normal; text-decoration: none; font-weight: normal; color: Black; font-family: Tahoma; font-size: 8pt; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctPressureGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}


}
