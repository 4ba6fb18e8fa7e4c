using System;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    partial class PulseChartControl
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
            if (disposing)
            {
                if (Chart != null)
                {
                    Chart.Dispose();
                    Chart = null;
                }

                if (this.components != null)
                {
                    this.components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PulseChartControl));
            Chart = new C1Chart();
            ((System.ComponentModel.ISupportInitialize)(this.Chart)).BeginInit();
            this.SuspendLayout();
            this.Chart.BackColor = System.Drawing.Color.Transparent;
            this.Chart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Chart.Enabled = false;
            this.Chart.Font = new System.Drawing.Font("Verdana", 7F);
            this.Chart.Location = new System.Drawing.Point(0, 0);
            this.Chart.Margin = new System.Windows.Forms.Padding(0);
            this.Chart.Name = "Chart";
            this.Chart.PropBag = resources.GetString("Chart.PropBag");
            this.Chart.Size = new System.Drawing.Size(508, 259);
            this.Chart.TabIndex = 0;
            this.Chart.Layout += new System.Windows.Forms.LayoutEventHandler(Chart_Layout);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.Chart);
            this.Name = "PulseChartControl";
            this.Size = new System.Drawing.Size(508, 259);
            ((System.ComponentModel.ISupportInitialize)(this.Chart)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private C1Chart Chart;
    }
}
