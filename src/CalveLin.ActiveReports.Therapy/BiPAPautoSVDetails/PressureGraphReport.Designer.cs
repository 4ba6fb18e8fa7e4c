using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    internal class PressureGraphReport
    : GrapeCity.ActiveReports.SectionReport, IComponentHeight
    {
        private PressureGraphReportLogic reportLogic;
        private C1.Win.C1Chart.C1Chart chart;
        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components = null;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMaxIPAPSetting;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMaxIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtPeakIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAveragePeakIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMinIPAPSetting;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtMinIPAP;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblEPAP;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;

        private PressureGraphReport()
        {
            InitializeComponent();

            shape2.BackColor = TemplatedTherapyDataReport.Palette.Purple;
        }

        public PressureGraphReport(PressureGraphReportLogic logic)
            : this()
        {
            reportLogic = logic;

            labelTitle.Text = string.Format(CalveLin.ActiveReports.Therapy.Properties.Resources.PressureGraphLabel,
                                            reportLogic.GetUnitofPressure(reportLogic.UnitOfPressure));
        }

        #region IComponentHeight Members

        public float ComponentHeight
        {
            get { return detail.Height; }
        }

        #endregion

        #region Private Methods

        private void PressureGraphReport_Start(object sender, EventArgs e)
        {
            chart = (C1.Win.C1Chart.C1Chart)ctGraph.Control;

            FormatChart();
            PopulateChart();

            this.txtPeakIPAP.Value = reportLogic.PeakIPAPPressure;
            this.txtMinIPAP.Value = reportLogic.MinIPAPPressure;
            this.txtMaxIPAP.Value = reportLogic.MaxIPAPPressure;

            this.txtEPAP.Value = reportLogic.EPAPPressure;
        }

        private void FormatChart()
        {
            // Begin C1 code

            //don't adjust for dpi
            chart.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

            chart.BackColor = System.Drawing.Color.White;
            chart.BorderStyle = System.Windows.Forms.BorderStyle.None;
            chart.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular);

            chart.Footer.Visible = false;

            chart.Header.Visible = false;

            chart.ChartArea.Margins.SetMargins(0, 0, 0, 0);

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
            chart.ChartGroups.Group1.Visible = true;

            chart.ChartArea.AxisX.AnnoFormat = C1.Win.C1Chart.FormatEnum.Numeric;

            chart.ChartArea.AxisX.Min = 0;

            chart.ChartArea.AxisX.AnnotationRotation = 0;

            chart.ChartArea.AxisX.Max = ((reportLogic.TotalDuration.TotalHours > 8) ?
                                          Math.Ceiling(reportLogic.TotalDuration.TotalHours):8);

            chart.ChartArea.AxisX.AutoMajor = false;

            chart.ChartArea.AxisX.UnitMajor = 1;

            int ticksMax = (int)reportLogic.TotalDuration.TotalHours;
            if ((double)ticksMax / (double)chart.ChartArea.AxisX.UnitMajor > 24)
            {
                chart.ChartArea.AxisX.UnitMajor = (double)(ticksMax / 24);
                if ((double)ticksMax % chart.ChartArea.AxisX.UnitMajor > 0)
                {
                    chart.ChartArea.AxisX.UnitMajor += 1;
                }
            }

            chart.ChartArea.AxisX.AutoMax = false;

            chart.ChartArea.AxisX.AutoMin = false;

            chart.ChartArea.AxisX.AutoMinor = false;

            chart.ChartArea.AxisX.AutoOrigin = false;

            chart.ChartArea.AxisX.Compass = C1.Win.C1Chart.CompassEnum.South;

            chart.ChartArea.AxisX.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;

            chart.ChartArea.AxisX.GridMajor.Visible = true;

            chart.ChartArea.AxisX.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;

            chart.ChartArea.AxisX.GridMinor.Visible = false;

            chart.ChartArea.AxisX.Thickness = 1;

            chart.ChartArea.AxisX.Visible = true;

            chart.ChartArea.AxisY.AnnoFormat = C1.Win.C1Chart.FormatEnum.Numeric;

            chart.ChartArea.AxisY.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.Values;

            chart.ChartArea.AxisY.AnnotationRotation = 0;

            chart.ChartArea.AxisY.AutoMajor = false;

            chart.ChartArea.AxisY.UnitMajor = 5;

            chart.ChartArea.AxisY.AutoMax = false;

            chart.ChartArea.AxisY.Max = 30;

            chart.ChartArea.AxisY.AutoMin = false;

            chart.ChartArea.AxisY.Min = 0;

            chart.ChartArea.AxisY.AutoMinor = false;

            chart.ChartArea.AxisY.UnitMinor = 2.5;

            chart.ChartArea.AxisY.AutoOrigin = false;

            chart.ChartArea.AxisY.Compass = C1.Win.C1Chart.CompassEnum.West;

            chart.ChartArea.AxisY.GridMajor.Pattern = C1.Win.C1Chart.LinePatternEnum.Dash;

            chart.ChartArea.AxisY.GridMinor.Visible = false;

            chart.ChartArea.AxisY.Text = "";

            chart.ChartArea.AxisY.Thickness = 1;

            chart.ChartArea.AxisY.TickLabels = C1.Win.C1Chart.TickLabelsEnum.Both;

            chart.ChartArea.AxisY.TickMajor = C1.Win.C1Chart.TickMarksEnum.Outside;
            chart.ChartArea.AxisY.TickMinor = C1.Win.C1Chart.TickMarksEnum.Outside;

            chart.ChartArea.AxisY.Visible = true;

            chart.ChartArea.AxisY2.Visible = false;
            chart.ChartArea.AxisY2.TickMinor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisY2.TickMajor = C1.Win.C1Chart.TickMarksEnum.None;
            chart.ChartArea.AxisY2.Max = 25;
            chart.ChartArea.AxisY2.Min = 0;
            chart.ChartArea.AxisY2.AutoMajor = false;
            chart.ChartArea.AxisY2.AutoMin = false;
            chart.ChartArea.AxisY2.AutoMax = false;
            chart.ChartArea.AxisY2.AutoMinor = false;
            chart.ChartArea.AxisY2.AnnoMethod = C1.Win.C1Chart.AnnotationMethodEnum.ValueLabels;
            chart.Legend.Compass = C1.Win.C1Chart.CompassEnum.West;
            chart.Legend.Orientation = C1.Win.C1Chart.LegendOrientationEnum.TopLeft;
            chart.Legend.Location = new System.Drawing.Point(0, -8);
            chart.Legend.Visible = true;
        }

        private void PopulateChart()
        {
            chart.ChartGroups.Group0.ChartData.SeriesList.Clear();
            chart.ChartGroups.Group1.ChartData.SeriesList.Clear();

            if (reportLogic.ChartData != null)
            {
                C1.Win.C1Chart.ChartDataSeries data;

                foreach (PressureType type in reportLogic.ChartData.Keys)
                {
                    data = reportLogic.ChartData[type];

                    switch (type)
                    {
                        case PressureType.EPAP:
                            if (data.Length == 1) //TD27193 Marker needs to be displayed if there is only one point
                            {
                                data.SymbolStyle.Color = System.Drawing.Color.Blue;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
                                data.LineStyle.Color = System.Drawing.Color.Blue;
                            }
                            else
                            {
                                data.LineStyle.Color = System.Drawing.Color.Blue;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                            }
                            data.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_EPAPSetting_Tag;
                            break;
                        case PressureType.MinIPAP:
                            if (data.Length == 1) //TD27193 Marker needs to be displayed if there is only one point
                            {
                                data.SymbolStyle.Color = System.Drawing.Color.Pink;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
                                data.LineStyle.Color = System.Drawing.Color.Pink;
                            }
                            else
                            {
                                data.LineStyle.Color = System.Drawing.Color.Pink;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                            }
                            data.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_MinIPAPSetting_Tag;
                            break;
                        case PressureType.MaxIPAP:
                            if (data.Length == 1) //TD27193 Marker needs to be displayed if there is only one point
                            {
                                data.SymbolStyle.Color = System.Drawing.Color.DarkOliveGreen;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
                                data.LineStyle.Color = System.Drawing.Color.DarkOliveGreen;
                            }
                            else
                            {
                                data.LineStyle.Color = System.Drawing.Color.DarkOliveGreen;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                            }
                            data.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_MaxIPAPSetting_Tag;
                            break;
                        case PressureType.PeakIPAP:
                            if (data.Length == 1) //TD27193 Marker needs to be displayed if there is only one point
                            {
                                data.SymbolStyle.Color = System.Drawing.Color.Orange;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.Box;
                                data.LineStyle.Color = System.Drawing.Color.Orange;
                            }
                            else
                            {
                                data.LineStyle.Color = System.Drawing.Color.Orange;
                                data.LineStyle.Thickness = 1;
                                data.SymbolStyle.Shape = C1.Win.C1Chart.SymbolShapeEnum.None;
                            }
                            data.Label = CalveLin.ActiveReports.Therapy.Properties.Resources.PressureType_AvgPeakIPAP_Tag;
                            break;
                        default:
                            data.LineStyle.Color = System.Drawing.Color.Gray;
                            data.Label = "Undefined";
                            break;
                    }



                    data.LineStyle.Pattern = C1.Win.C1Chart.LinePatternEnum.Solid;
                    data.LegendEntry = true;
                    data.Display = C1.Win.C1Chart.SeriesDisplayEnum.Normal; // Normal, Hole, Histogram

                    #region Disable Bar
                    chart.ChartGroups.Group0.ChartData.SetHole(-1f);
                    #endregion

                    chart.ChartGroups.Group0.ChartData.SeriesList.Add(data);
                }

            }
        }

        #endregion


        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(ctGraph);

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressureGraphReport));
            this.lblMaxIPAPSetting = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtMaxIPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtPeakIPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblAveragePeakIPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMinIPAPSetting = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtMinIPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.txtEPAP = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.lblEPAP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxIPAPSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeakIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePeakIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinIPAPSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinIPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEPAP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblMaxIPAPSetting
            // 
            this.lblMaxIPAPSetting.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMaxIPAPSetting.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAPSetting.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMaxIPAPSetting.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAPSetting.Border.RightColor = System.Drawing.Color.Black;
            this.lblMaxIPAPSetting.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMaxIPAPSetting.Border.TopColor = System.Drawing.Color.Black;
            this.lblMaxIPAPSetting.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblMaxIPAPSetting, "lblMaxIPAPSetting");
            this.lblMaxIPAPSetting.Height = 0.15F;
            this.lblMaxIPAPSetting.HyperLink = null;
            this.lblMaxIPAPSetting.Left = 6.021F;
            this.lblMaxIPAPSetting.Name = "lblMaxIPAPSetting";
            this.lblMaxIPAPSetting.Top = 0.2166667F;
            this.lblMaxIPAPSetting.Width = 1.4F;
            // 
            // txtMaxIPAP
            // 
            this.txtMaxIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtMaxIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtMaxIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtMaxIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtMaxIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtMaxIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtMaxIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtMaxIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.txtMaxIPAP, "txtMaxIPAP");
            this.txtMaxIPAP.DistinctField = null;
            this.txtMaxIPAP.Height = 0.15F;
            this.txtMaxIPAP.Left = 6.021F;
            this.txtMaxIPAP.Name = "txtMaxIPAP";
            this.txtMaxIPAP.SummaryGroup = null;
            this.txtMaxIPAP.Text = null;
            this.txtMaxIPAP.Top = 0.3933333F;
            this.txtMaxIPAP.Width = 1.4F;
            // 
            // txtPeakIPAP
            // 
            this.txtPeakIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtPeakIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPeakIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtPeakIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPeakIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtPeakIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtPeakIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtPeakIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.txtPeakIPAP, "txtPeakIPAP");
            this.txtPeakIPAP.DistinctField = null;
            this.txtPeakIPAP.Height = 0.15F;
            this.txtPeakIPAP.Left = 6.021F;
            this.txtPeakIPAP.Name = "txtPeakIPAP";
            this.txtPeakIPAP.SummaryGroup = null;
            this.txtPeakIPAP.Text = null;
            this.txtPeakIPAP.Top = 0.9233333F;
            this.txtPeakIPAP.Width = 1.4F;
            // 
            // lblAveragePeakIPAP
            // 
            this.lblAveragePeakIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAveragePeakIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePeakIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAveragePeakIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePeakIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.lblAveragePeakIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAveragePeakIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.lblAveragePeakIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblAveragePeakIPAP, "lblAveragePeakIPAP");
            this.lblAveragePeakIPAP.Height = 0.34F;
            this.lblAveragePeakIPAP.HyperLink = null;
            this.lblAveragePeakIPAP.Left = 6.021F;
            this.lblAveragePeakIPAP.Name = "lblAveragePeakIPAP";
            this.lblAveragePeakIPAP.Top = 0.5699999F;
            this.lblAveragePeakIPAP.Width = 1.4F;
            // 
            // lblMinIPAPSetting
            // 
            this.lblMinIPAPSetting.Border.BottomColor = System.Drawing.Color.Black;
            this.lblMinIPAPSetting.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAPSetting.Border.LeftColor = System.Drawing.Color.Black;
            this.lblMinIPAPSetting.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAPSetting.Border.RightColor = System.Drawing.Color.Black;
            this.lblMinIPAPSetting.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblMinIPAPSetting.Border.TopColor = System.Drawing.Color.Black;
            this.lblMinIPAPSetting.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.lblMinIPAPSetting, "lblMinIPAPSetting");
            this.lblMinIPAPSetting.Height = 0.15F;
            this.lblMinIPAPSetting.HyperLink = null;
            this.lblMinIPAPSetting.Left = 6.021F;
            this.lblMinIPAPSetting.Name = "lblMinIPAPSetting";
            this.lblMinIPAPSetting.Top = 1.1F;
            this.lblMinIPAPSetting.Width = 1.4F;
            // 
            // txtMinIPAP
            // 
            this.txtMinIPAP.Border.BottomColor = System.Drawing.Color.Black;
            this.txtMinIPAP.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtMinIPAP.Border.LeftColor = System.Drawing.Color.Black;
            this.txtMinIPAP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtMinIPAP.Border.RightColor = System.Drawing.Color.Black;
            this.txtMinIPAP.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtMinIPAP.Border.TopColor = System.Drawing.Color.Black;
            this.txtMinIPAP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            resources.ApplyResources(this.txtMinIPAP, "txtMinIPAP");
            this.txtMinIPAP.DistinctField = null;
            this.txtMinIPAP.Height = 0.15F;
            this.txtMinIPAP.Left = 6.021F;
            this.txtMinIPAP.Name = "txtMinIPAP";
            this.txtMinIPAP.SummaryGroup = null;
            this.txtMinIPAP.Text = null;
            this.txtMinIPAP.Top = 1.268333F;
            this.txtMinIPAP.Width = 1.4F;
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
            resources.ApplyResources(this.txtEPAP, "txtEPAP");
            this.txtEPAP.DistinctField = null;
            this.txtEPAP.Height = 0.15F;
            this.txtEPAP.Left = 6.021F;
            this.txtEPAP.Name = "txtEPAP";
            this.txtEPAP.SummaryGroup = null;
            this.txtEPAP.Text = null;
            this.txtEPAP.Top = 1.596667F;
            this.txtEPAP.Width = 1.4F;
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
            resources.ApplyResources(this.lblEPAP, "lblEPAP");
            this.lblEPAP.Height = 0.15F;
            this.lblEPAP.HyperLink = null;
            this.lblEPAP.Left = 6.021F;
            this.lblEPAP.Name = "lblEPAP";
            this.lblEPAP.Top = 1.436667F;
            this.lblEPAP.Width = 1.4F;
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
            this.labelTitle.Height = 0.17F;
            this.labelTitle.HyperLink = null;
            this.labelTitle.Left = 0.07F;
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Top = 0.02F;
            this.labelTitle.Width = 5.88F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.ctGraph,
            this.lblMaxIPAPSetting,
            this.txtMaxIPAP,
            this.txtPeakIPAP,
            this.lblAveragePeakIPAP,
            this.lblMinIPAPSetting,
            this.txtMinIPAP,
            this.txtEPAP,
            this.lblEPAP,
            this.labelTitle});
            this.detail.Height = 1.86F;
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
            this.shape2.Height = 1.84F;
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
            this.shape1.Height = 1.59F;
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
            this.ctGraph.Height = 1.59F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // PressureGraphReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; fo" +
                        "nt-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PressureGraphReport_Start);
            ((System.ComponentModel.ISupportInitialize)(this.lblMaxIPAPSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaxIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPeakIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAveragePeakIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinIPAPSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinIPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEPAP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
