namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    partial class PeakFlowReport
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CalveLin.ActiveReports.Common.Workarounds.ActiveReports3Workarounds.CleanupCustomControl(this.ctGraph);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails.PeakFlowReport));
            this.lblPeakFlow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblAvgPeakFlow = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.txtAvgPeakFlow = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.shape2 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.shape1 = new GrapeCity.ActiveReports.SectionReportModel.Shape();
            this.ctGraph = new GrapeCity.ActiveReports.SectionReportModel.CustomControl();
            ((System.ComponentModel.ISupportInitialize)(this.lblPeakFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPeakFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPeakFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // lblPeakFlow
            // 
            this.lblPeakFlow.Border.BottomColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Border.LeftColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Border.RightColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Border.TopColor = System.Drawing.Color.Black;
            this.lblPeakFlow.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblPeakFlow.Height = 0.17F;
            this.lblPeakFlow.HyperLink = null;
            this.lblPeakFlow.Left = 0.07F;
            this.lblPeakFlow.Name = "lblPeakFlow";
            resources.ApplyResources(this.lblPeakFlow, "lblPeakFlow");
            this.lblPeakFlow.Top = 0.02F;
            this.lblPeakFlow.Width = 5.88F;
            // 
            // lblAvgPeakFlow
            // 
            this.lblAvgPeakFlow.Border.BottomColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Border.LeftColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Border.RightColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Border.TopColor = System.Drawing.Color.Black;
            this.lblAvgPeakFlow.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.lblAvgPeakFlow.Height = 0.31F;
            this.lblAvgPeakFlow.HyperLink = null;
            this.lblAvgPeakFlow.Left = 6.021F;
            this.lblAvgPeakFlow.Name = "lblAvgPeakFlow";
            resources.ApplyResources(this.lblAvgPeakFlow, "lblAvgPeakFlow");
            this.lblAvgPeakFlow.Top = 0.30F;
            this.lblAvgPeakFlow.Width = 1.4F;
            // 
            // txtAvgPeakFlow
            // 
            this.txtAvgPeakFlow.Border.BottomColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Border.LeftColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Border.RightColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Border.TopColor = System.Drawing.Color.Black;
            this.txtAvgPeakFlow.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.None;
            this.txtAvgPeakFlow.Height = 0.15F;
            this.txtAvgPeakFlow.Left = 6.021F;
            this.txtAvgPeakFlow.Name = "txtAvgPeakFlow";
            resources.ApplyResources(this.txtAvgPeakFlow, "txtAvgPeakFlow");
            this.txtAvgPeakFlow.Text = null;
            this.txtAvgPeakFlow.Top = 0.63F;
            this.txtAvgPeakFlow.Width = 1.4F;
            // 
            // detail
            // 
            this.detail.CanShrink = true;
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.shape2,
            this.shape1,
            this.lblPeakFlow,
            this.ctGraph,
            this.lblAvgPeakFlow,
            this.txtAvgPeakFlow});
            this.detail.Height = 1.8F;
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
            this.shape2.Height = 1.78F;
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
            this.shape1.Height = 1.53F;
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
            this.ctGraph.Height = 1.53F;
            this.ctGraph.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
            this.ctGraph.Left = 0.07F;
            this.ctGraph.Name = "ctGraph";
            this.ctGraph.Top = 0.19F;
            this.ctGraph.Type = typeof(C1.Win.C1Chart.C1Chart);
            this.ctGraph.Width = 5.88F;
            // 
            // PeakFlowReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.5F;
            this.Sections.Add(this.detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                        "; font-size: 10pt; color: Black; ", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold; ", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-styl" +
                        "e: italic; ", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold; ", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.PeakFlowReport_ReportStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblPeakFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAvgPeakFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAvgPeakFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        #region ARControl declarations

        private GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private System.ComponentModel.Container components;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblPeakFlow;
        private GrapeCity.ActiveReports.SectionReportModel.CustomControl ctGraph;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblAvgPeakFlow;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox txtAvgPeakFlow;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape1;
        private GrapeCity.ActiveReports.SectionReportModel.Shape shape2;
        #endregion
    }
}
