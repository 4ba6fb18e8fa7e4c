using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers.PSTD.V4;
using CalveLin.TherapyDataContainers.PSTD.V5;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace CalveLin.ActiveReports.Therapy.PatientReportComponents
{
    /// <summary>
    /// Represents the mask fit information shown in the Patient report
    /// </summary>
    internal class PatientMaskFitReportLogic : TherapyDataReportLogic
    {
        #region Private Fields

        private IDictionary<string, ChartDataSeries> chartData;

        private bool disposed;

        #endregion Private Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="PatientMaskFitReportLogic" /> class.
        /// </summary>
        /// <param name="logic">Provides report data.</param>
        public PatientMaskFitReportLogic(TherapyDataReportLogic logic):base(logic) 
        {
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The average mask fit percentage.
        /// </summary>
        public float AverageMaskFit
        {
            get;
            set;
        }       

        /// <summary>
        /// The maximum mask fit percentage.
        /// </summary>
        public float MaxMaskFit
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the series data required to mask fit chart.
        /// </summary>
        /// <returns>A series of data points.</returns>
        internal IDictionary<string, ChartDataSeries> ChartData
        {
            get
            {
                return chartData;
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Called on initialization of the report logic object.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            // This must exist before CreateMaskFitDataSeries adds its series.
            chartData = new Dictionary<string, ChartDataSeries>();

            CreateMaskFitDataSeries();
        }

        #endregion Protected Methods

        #region Helpers

        /// <summary>
        /// Builds the "MaskFit" series with one point per day of each mode span, clipped to the
        /// selection. AverageMaskFit and MaxMaskFit are set first, from the full percentage map.
        /// </summary>
        private void CreateMaskFitDataSeries()
        {
            IDictionary<DateTime, float> maskfitPercentage = RDL.Day.GetMaskFitPercentage();
            // Each day's mask fit is weighted by that day's connect time.
            AverageMaskFit = GetTimeWeightedAverage(maskfitPercentage, RDL.Day.GetConnectTimeDuration());
            MaxMaskFit = GetMaximumValue(maskfitPercentage);

            ChartDataSeries maskFitSeries = new ChartDataSeries();
            maskFitSeries.Label = "MaskFit";
            maskFitSeries.X.DataType = typeof(DateTime);
            maskFitSeries.Y.DataType = typeof(float);
            chartData.Add(maskFitSeries.Label, maskFitSeries);

            float data = 0;

            foreach (DataModeSourceSpanV5 modeSpan in ModeSpans.Values)
            {
                // Clamping each span to the selection range keeps days outside it from being
                // plotted.
                DateTime startDate = modeSpan.StartDate.Date < SelectionStartDate ? SelectionStartDate : modeSpan.StartDate.Date;
                DateTime endDate = modeSpan.EndDate.Date > SelectionEndDate ? SelectionEndDate : modeSpan.EndDate.Date;

                for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
                {
                    // On a miss, TryGetValue sets data to 0, which the check below turns into -1.
                    // A value from the previous day is never carried over.
                    maskfitPercentage.TryGetValue(date, out data);

                    // Inactive days always plot -1, even when a percentage exists for them.
                    if (InactiveDays == null || (InactiveDays != null && !InactiveDays.Contains(date)))
                    {
                        if (data > 0)
                        {
                            maskFitSeries.X.Add(date);
                            // Rounds to one decimal place, for example 92.34 becomes 92.3.
                            maskFitSeries.Y.Add(Math.Round(data, 1));
                        }
                        else
                        {
                            maskFitSeries.X.Add(date);
                            maskFitSeries.Y.Add(-1f);
                        }
                    }
                    else
                    {
                        maskFitSeries.X.Add(date);
                        maskFitSeries.Y.Add(-1f);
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
            // The flag makes repeated Dispose calls do nothing. The finally block marks the object
            // disposed and still disposes the base if clearing throws.
            if (!disposed)
            {
                try
                {
                    if (disposing && chartData != null)
                    {
                        chartData.Clear();
                        chartData = null;
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion Dispose
    }
}
