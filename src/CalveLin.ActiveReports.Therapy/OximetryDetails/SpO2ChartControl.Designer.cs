using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    partial class SpO2ChartControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpO2ChartControl));
            SpO2Chart = new C1Chart();
            DesaturationChart = new C1Chart();
            LegendChart = new C1Chart();
            ((System.ComponentModel.ISupportInitialize)(this.SpO2Chart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesaturationChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LegendChart)).BeginInit();
            this.SuspendLayout();
            // 
            // SpO2Chart
            // 
            this.SpO2Chart.BackColor = System.Drawing.Color.Transparent;
            this.SpO2Chart.Font = new System.Drawing.Font("Verdana", 7F);
            this.SpO2Chart.Location = new System.Drawing.Point(0, 0);
            this.SpO2Chart.Margin = new System.Windows.Forms.Padding(0);
            this.SpO2Chart.Name = "SpO2Chart";
            this.SpO2Chart.PropBag = resources.GetString("SpO2Chart.PropBag");
            this.SpO2Chart.Size = new System.Drawing.Size(200, 150);
            this.SpO2Chart.TabIndex = 0;
            // 
            // DesaturationChart
            // 
            this.DesaturationChart.BackColor = System.Drawing.Color.Transparent;
            this.DesaturationChart.Font = new System.Drawing.Font("Verdana", 7F);
            this.DesaturationChart.Location = new System.Drawing.Point(67, 38);
            this.DesaturationChart.Margin = new System.Windows.Forms.Padding(0);
            this.DesaturationChart.Name = "DesaturationChart";
            this.DesaturationChart.PropBag = resources.GetString("DesaturationChart.PropBag");
            this.DesaturationChart.Size = new System.Drawing.Size(200, 150);
            this.DesaturationChart.TabIndex = 1;
            // 
            // LegendChart
            // 
            this.LegendChart.BackColor = System.Drawing.Color.Transparent;
            this.LegendChart.Font = new System.Drawing.Font("Verdana", 7F);
            this.LegendChart.Location = new System.Drawing.Point(193, 78);
            this.LegendChart.Margin = new System.Windows.Forms.Padding(0);
            this.LegendChart.Name = "LegendChart";
            this.LegendChart.PropBag = resources.GetString("LegendChart.PropBag");
            this.LegendChart.Size = new System.Drawing.Size(200, 150);
            this.LegendChart.TabIndex = 2;
            // 
            // SpO2ChartControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.LegendChart);
            this.Controls.Add(this.SpO2Chart);
            this.Controls.Add(this.DesaturationChart);
            this.Name = "SpO2ChartControl";
            this.Size = new System.Drawing.Size(528, 262);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.SpO2ChartControl_Layout);
            ((System.ComponentModel.ISupportInitialize)(this.SpO2Chart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesaturationChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LegendChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private C1Chart SpO2Chart;
        private C1Chart DesaturationChart;
        private C1Chart LegendChart;
    }
}
