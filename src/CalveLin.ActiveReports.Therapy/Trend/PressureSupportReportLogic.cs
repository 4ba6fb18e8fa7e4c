/*
 * Supplies the pressure-support report with its data: Initialize loads the per-day average
 * pressure support, wraps it in a bar series keyed "PessureSupport", and reads the overall average
 * statistic. HasData is true only if some day has a value above -1. Minimum and maximum are
 * computed only when the parent is a MerlinReportLogic without ASV data; otherwise both are -1,
 * which makes the report hide them. Dispose clears the series dictionary and sets it to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using C1.Win.C1Chart;
using Encore.Utilities;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.Properties;
using Encore.Exception;

namespace CalveLin.ActiveReports.Therapy.Trend
{
    class PressureSupportReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Makes repeated Dispose calls do nothing after the first one.
        /// </summary>
        bool disposed = false;
        bool hasData = false;
        private TherapyDataReportLogic reportLogic;

        public PressureSupportReportLogic(TherapyDataReportLogic logic) : base(logic)
        {
            this.reportLogic = logic;
        }

        /// <summary>
        /// Keyed by series label. It is null before Initialize and after Dispose, which is why the
        /// report checks it for null.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get;
            private set;
        }

        /// <summary>
        /// The report shows "N/A" when this is 0.
        /// </summary>
        public float AveragePressureSupport
        {
            get;
            set;
        }

        /// <summary>
        /// This property determines the minimum value of PressureSupport for selected date range.
        /// </summary>
        public float MinPressureSupport
        {
            get;
            set;
        }

        /// <summary>
        /// This property determines the maximum value of PressureSupport for selected date range.
        /// </summary>
        public float MaxPressureSupport
        {
            get;
            set;
        }

        public override bool HasData
        {
            get
            {
                return this.hasData;
            }
        }

        override protected void Initialize()
        {
            base.Initialize();

            ChartData = new Dictionary<string, ChartDataSeries>();
            IDictionary<DateTime, float> avgPressureSupport;

            avgPressureSupport = this.RDL.Day.GetAvgPressureSupport();
            // The label "PessureSupport" is both the dictionary key and the value the report's
            // switch matches, so changing it on one side drops the bars from the chart.
            ChartDataSeries pressureSupportGraphSeries = this.CreateBarGraphDataSeries("PessureSupport", avgPressureSupport);
            
            ChartData.Add(pressureSupportGraphSeries.Label, pressureSupportGraphSeries);

            this.AveragePressureSupport = this.GetFloatStatistic(StatisticType.AvgPressureSupport);

            // Days with a value of -1 or below do not count as data.
            this.hasData = avgPressureSupport.Where(A => A.Value > -1).Count() > 0;
            // A value of -1 serves as the "not computed" marker; the report hides the high and low
            // fields for any value that is not positive.
            if (this.Parent is MerlinReportLogic && !this.Parent.HasASVData) {
                this.MinPressureSupport = this.GetMinimumValue(avgPressureSupport);
                this.MaxPressureSupport = this.GetMaximumValue(avgPressureSupport);
            } else {
                this.MinPressureSupport = -1;
                this.MaxPressureSupport = -1;
            }
        }

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.ChartData != null)
                        {
                            this.ChartData.Clear();
                            this.ChartData = null;
                        }
                    }
                }
                finally
                {
                    // Set in finally so that the object counts as disposed, and the base is still
                    // disposed, even if clearing the dictionary throws.
                    this.disposed = true;

                    //always call the base last
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
