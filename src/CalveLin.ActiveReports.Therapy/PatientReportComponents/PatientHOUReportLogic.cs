/*
 * Builds the hours-of-use chart series for the patient report, with one point per calendar day
 * giving the hours connected on that day. Initialize creates the series dictionary and then fills
 * it from the per-day connect-time durations, walking each mode span clipped to the selected date
 * range. Days with no positive duration, and days listed as inactive, are plotted as -1 so every
 * day in range still has a point. Callers read the result through ChartData, and Dispose clears
 * and drops it.
 */
using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers.PSTD.V4;
using CalveLin.TherapyDataContainers.PSTD.V5;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    /// <summary>
    /// Represents the hours of use information shown in the Patient report
    /// </summary>
    internal class PatientHOUReportLogic : TherapyDataReportLogic
    {
        #region Private Fields

        /// <summary>
        /// Series keyed by label; it holds only the "HoursOfUse" series. It is null until
        /// Initialize runs and null again after Dispose.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;

        /// <summary>
        /// Set once Dispose has run, so later Dispose calls do nothing.
        /// </summary>
        private bool disposed;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientHOUReportLogic" /> class.
        /// </summary>
        /// <param name="logic">Provides report data.</param>
        public PatientHOUReportLogic(TherapyDataReportLogic logic):base(logic) 
        {
        }

        #endregion Constructors

        #region Public Properties

        #region Internal Properties

        /// <summary>
        /// Returns the series data required to hours of use chart.
        /// </summary>
        /// <returns>A series of data points.</returns>
        internal IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                return chartData;
            }
        }

        #endregion Internal Properties

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Called on initialization of the report logic object.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // The dictionary must exist before the helper below runs, because the helper adds its
            // series here.
            chartData = new Dictionary<string, ChartDataSeries>();

            CreateHoursOfUseDataSeries();
        }

        #endregion Protected Methods

        #region Helpers

        private void CreateHoursOfUseDataSeries()
        {
            RDL.Day.GetBlowerTimeDuration();
            // Connected seconds per day, keyed by DateTime. Lookups below use exact keys, so only
            // a matching DateTime finds a value.
            IDictionary<DateTime, float> connectedTime = RDL.Day.GetConnectTimeDuration();

            ChartDataSeries hoursOfUseSeries = new ChartDataSeries();
            hoursOfUseSeries.Label = "HoursOfUse";
            hoursOfUseSeries.X.DataType = typeof(DateTime);
            hoursOfUseSeries.Y.DataType = typeof(float);
            // The series is registered before it is filled. Points added later are seen through
            // the same reference.
            chartData.Add(hoursOfUseSeries.Label, hoursOfUseSeries);

            float data = 0;

            foreach (DataModeSourceSpanV5 modeSpan in ModeSpans.Values)
            {
                // Clip the span to the selection: start is the later of the two dates and end is
                // the earlier. For example, a span of 1–20 March with a selection of 5–31 March
                // gives 5 to 20 March. A span wholly outside the selection gives a start after the
                // end, so the loop adds nothing.
                DateTime startDate = modeSpan.StartDate.Date < SelectionStartDate ? SelectionStartDate : modeSpan.StartDate.Date;
                DateTime endDate = modeSpan.EndDate.Date > SelectionEndDate ? SelectionEndDate : modeSpan.EndDate.Date;

                DateTime date = startDate;
                // Points go in span order, then day order within each span. No sorting is done.
                for (; date <= endDate; date = date.AddDays(1))
                {
                    if (!connectedTime.TryGetValue(date, out data))
                    {
                        // Days with no entry are marked -1 so they fall into the no-use branch
                        // below.
                        data = -1;
                    }

                    // A day counts as active when there is no inactive-day list or the date is not
                    // in it.
                    if (InactiveDays == null || (InactiveDays != null && !InactiveDays.Contains(date)))
                    {
                        TimeSpan hoursOfUseValue = TimeSpan.Zero;
                        if (data > 0)
                        {
                            // Converts seconds to hours; for example, 27000 s gives 7.5 h.
                            hoursOfUseValue = TimeSpan.FromSeconds(data);
                            hoursOfUseSeries.X.Add(date);
                            hoursOfUseSeries.Y.Add(hoursOfUseValue.TotalHours);
                        }
                        else
                        {
                            // A zero, negative or missing duration is plotted as -1, so every day
                            // in range still gets an X value.
                            hoursOfUseSeries.X.Add(date);
                            hoursOfUseSeries.Y.Add(-1f);
                        }
                    }
                    else
                    {
                        // Inactive days get -1 whatever their recorded duration.
                        hoursOfUseSeries.X.Add(date);
                        hoursOfUseSeries.Y.Add(-1f);
                    }
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// When overridden in a derived class, releases the unmanaged resources used by the object and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "chartTable", Justification = "The chartTable is only create when a report is created. Never leaves this method and properly disposed by the caller.")]
        protected override void Dispose(bool disposing)
        {
            // This guard makes repeat calls harmless.
            if (!disposed)
            {
                try
                {
                    // The dictionary is cleared only on explicit disposal. During finalization it
                    // is not touched.
                    if (disposing && chartData != null)
                    {
                        chartData.Clear();
                        chartData = null;
                    }
                }
                finally
                {
                    // Done in finally so the flag is set and base cleanup runs even if clearing
                    // throws.
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion Dispose
    }
}
