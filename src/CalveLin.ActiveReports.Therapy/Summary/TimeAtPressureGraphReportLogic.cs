namespace CalveLin.ActiveReports.Therapy.Summary
{
    using System;
    using System.Collections.Generic;
    using global::C1.Win.C1Chart;
    using CalveLin.TherapyDataContainers.PTD;
    using CalveLin.TherapyDataContainers.PSTD;
    using Properties;

    /// <summary>
    /// Define the logic for the time at pressure graph report.
    /// </summary>
    internal class TimeAtPressureGraphReportLogic : TherapyDataReportLogic
    {
        #region Enumerations
        /// <summary>
        /// Define the kinds of pressure types supported by this report.
        /// </summary>
        private enum PressureType
        {
            /// <summary>
            /// Represents CPAP Pressure type.
            /// </summary>
            CPAP = 0,

            /// <summary>
            /// Represents IPAP pressure type.
            /// </summary>
            IPAP = 1,
            
            /// <summary>
            /// Represents EPAP Pressure type.
            /// </summary>
            EPAP = 2
        }
        #endregion

        #region Fields
        /// <summary>
        /// Indicates if this report has been disposed yet.
        /// </summary>
        private bool disposed;
        
        /// <summary>
        /// Define the hours of use / percentage of time data series.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;
        
        /// <summary>
        /// Define the chart title.
        /// </summary>
        private string reportTitle;

        /// <summary>
        /// Define the start date of the report.
        /// </summary>
        private DateTime startDate;

        /// <summary>
        /// Define the end date of the report.
        /// </summary>
        private DateTime endDate;

        /// <summary>
        /// Sum of the first histogram that is non-null and non-empty. Later histograms reuse it, so
        /// every percentage is measured against the same total.
        /// </summary>
        private TimeSpan totalDuration = TimeSpan.Zero;

        /// <summary>
        /// Zero means no pressure seen yet, so a real pressure of 0 never sticks as the minimum. It
        /// spans every histogram built on this instance.
        /// </summary>
        private float minimumPressure;

        /// <summary>
        /// Zero means no pressure seen yet. It spans every histogram built on this instance.
        /// </summary>
        private float maximumPressure;
        #endregion

        #region Constructors / Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeAtPressureGraphReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The TherapyDataReportLogic for this report.</param>
        /// <param name="startDate">The start date of the report.</param>
        /// <param name="endDate">The end date of the report.</param>
        /// <param name="cpapHistogram">The total reported duration data for the report.</param>
        public TimeAtPressureGraphReportLogic(TherapyDataReportLogic logic, DateTime startDate, DateTime endDate, IDictionary<float, TimeSpan> cpapHistogram)
            : base(logic)
        {
            this.reportTitle = Resources.TimeAtPressureGraph_AutoCPAPTitle;
            this.startDate = startDate;
            this.endDate = endDate;
            
            this.chartData = new Dictionary<string, ChartDataSeries>();
            // The percent lines read totalDuration and the minimum and maximum pressures, so they
            // must be built after every histogram series.
            this.BuildHistogramDataSeries(PressureType.CPAP.ToString(), cpapHistogram);
            this.CreatePercentOfTimeDataSeries();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeAtPressureGraphReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The TherapyDataReportLogic for this report.</param>
        /// <param name="startDate">The start date of the report.</param>
        /// <param name="endDate">The end date of the report.</param>
        /// <param name="ipapHistogram">The total reported IPAP duration data for the report.</param>
        /// <param name="epapHistogram">The total reported EPAP duration data for the report.</param>
        public TimeAtPressureGraphReportLogic(TherapyDataReportLogic logic, DateTime startDate, DateTime endDate, IDictionary<float, TimeSpan> ipapHistogram, IDictionary<float, TimeSpan> epapHistogram)
            : base(logic)
        {
            this.reportTitle = Resources.TimeAtPressureGraph_AutoBiLevelTitle;
            this.startDate = startDate;
            this.endDate = endDate;

            this.chartData = new Dictionary<string, ChartDataSeries>();
            this.BuildHistogramDataSeries(PressureType.IPAP.ToString(), ipapHistogram);
            // EPAP reuses the total summed from the IPAP histogram, because the total is only
            // summed while it is still zero.
            this.BuildHistogramDataSeries(PressureType.EPAP.ToString(), epapHistogram);
            this.CreatePercentOfTimeDataSeries();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets Chart Title.
        /// </summary>
        public string ReportTitle
        {
            get
            {
                return this.reportTitle;
            }
        }

        /// <summary>
        /// Gets the start date of the report.
        /// </summary>
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
        }

        /// <summary>
        /// Gets the end date of the report.
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                return this.endDate;
            }
        }

        /// <summary>
        /// Gets the minimum pressure found in the data.
        /// </summary>
        public float MinimumPressure
        {
            get
            {
                return this.minimumPressure;
            }
        }

        /// <summary>
        /// Gets the maximum pressure found in the data.
        /// </summary>
        public float MaximumPressure
        {
            get
            {
                return this.maximumPressure;
            }
        }

        /// <summary>
        /// Gets the total duration that the percentage lines and the 90% marker are measured
        /// against.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get
            {
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Gets the hours of use / percentage of time data series.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                return this.chartData;
            }
        }
        #endregion

        #region Private/Protected Helpers
        /// <summary>
        /// Create the units of time at pressure data series.
        /// </summary>
        /// <param name="label">A label identifying which type of data series this is, CPAP, IPAP or EPAP</param>
        /// <param name="histogram">The reported duration at pressure data for the report.</param>
        private void BuildHistogramDataSeries(string label, IDictionary<float, TimeSpan> histogram)
        {
            float maximumPressureAt90Percent = 0.0f;

            // Only summed once, while still zero, so a second histogram is measured against the
            // first one's total.
            if (this.totalDuration == TimeSpan.Zero && histogram != null)
            {
                foreach (TimeSpan duration in histogram.Values)
                {
                    this.totalDuration = this.totalDuration.Add(duration);
                }
            }

            ChartDataSeries series = new ChartDataSeries();
            series.Label = label;
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            
            TimeSpan runningTotal = TimeSpan.Zero;
            TimeSpan ninetyPercentDuration = TimeSpan.Zero;

            if (histogram != null)
            {
                // The histogram must enumerate pressures in ascending order for Y to be a
                // cumulative curve and for the 90% point to be the lowest such pressure.
                foreach (float pressure in histogram.Keys)
                {
                    float displayPressure = (float)pressure;
                    runningTotal = runningTotal.Add(histogram[displayPressure]);
                    
                    // Remember the pressure at which 90% of the time was reached.
                    if (ninetyPercentDuration == TimeSpan.Zero && 
                        (runningTotal.TotalSeconds / this.totalDuration.TotalSeconds) >= 0.90)
                    {
                        ninetyPercentDuration = runningTotal;
                        maximumPressureAt90Percent = displayPressure;
                    }

                    series.X.Add(displayPressure);
                    // Y holds cumulative hours up to and including this pressure, not the hours at
                    // this pressure alone.
                    series.Y.Add(runningTotal.TotalHours);

                    if (this.minimumPressure == 0 ||
                        this.minimumPressure > displayPressure)
                    {
                        this.minimumPressure = displayPressure;
                    }

                    if (this.maximumPressure == 0 ||
                        this.maximumPressure < displayPressure)
                    {
                        this.maximumPressure = displayPressure;
                    }
                }
            }
            
            // Dictionary.Add throws on a duplicate key, so each label may be built only once per
            // instance.
            this.chartData.Add(series.Label, series);

            // Two points at the same X draw a vertical marker from 0 to the 90% hours. If 90% was
            // never reached, both points sit at (0, 0).
            ChartDataSeries additionalSeries = new ChartDataSeries();
            additionalSeries.Label = label + "_90%";
            additionalSeries.X.DataType = typeof(float);
            additionalSeries.Y.DataType = typeof(float);
            additionalSeries.X.Add(maximumPressureAt90Percent);
            additionalSeries.Y.Add(0f);
            additionalSeries.X.Add(maximumPressureAt90Percent);
            additionalSeries.Y.Add(ninetyPercentDuration.TotalHours);        
            this.chartData.Add(additionalSeries.Label, additionalSeries);  
        }

        /// <summary>
        /// Create the percentage of time data series.
        /// </summary>
        private void CreatePercentOfTimeDataSeries()
        {
            // In the case where pressure start and pressure end values are the same we need to augment
            // the min and max pressure values so that the 90,70,50,30, and 10% lines can be drawn.
            if (this.minimumPressure == this.maximumPressure)
            {
                this.minimumPressure--;
                this.maximumPressure++;
            }

            float percentSum = .9f;
            // Draws horizontal lines at 90, 70, 50, 30 and 10% of the total. For example, a 10h
            // total puts them at 9, 7, 5, 3 and 1 hours.
            for (int n = 0; n < 5; n++)
            {
                ChartDataSeries series = new ChartDataSeries();
                // The float steps drift slightly from exact tenths, but "##%" rounds to whole
                // percents, so the labels stay distinct and usable as keys.
                series.Label = percentSum.ToString("##%");
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);

                series.X.Add(this.minimumPressure);
                series.Y.Add(this.totalDuration.TotalHours * percentSum);
                series.X.Add(this.maximumPressure);
                series.Y.Add(this.totalDuration.TotalHours * percentSum);

                this.chartData.Add(series.Label, series);
                percentSum -= .2f;
            }
        }

        /// <summary>
        /// Subclasses may override this method to provide custom cleanup, and to prevent the base class
        /// Dispose() method executing twice. This class has additional IDisposable fields that the base
        /// class doesn't know about, so those fields can't be cleaned up by the base class.
        /// </summary>
        /// <param name="disposing"><c>true</c> if we're explicitly disposing, <c>false</c> if GC is doing it lazily.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            // After disposal, ChartData returns null.
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    // This is set in finally so the flag is raised and the base cleanup runs even
                    // if clearing the series throws.
                    this.disposed = true;              // remember cleanup has been done, just in case Dispose is executed a second time.
                    base.Dispose(disposing);
                }
            }
        }
        #endregion
    }    
}
