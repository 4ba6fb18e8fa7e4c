namespace CalveLin.ActiveReports.Therapy.Trend
{
    using System.Collections.Generic;

    using C1.Win.C1Chart;

    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers.Base;

    /// <summary>
    /// Contains the business logic relating to the exhaled tidal volume report.
    /// </summary>
    internal class ExhaledTidalVolumeReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Indicates whether this object has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Indicates whether the legend should be shown.
        /// </summary>
        private bool showLegend;

        /// <summary>
        /// Indicates whether the legend should be shown.
        /// </summary>
        private bool showLegendForTidalVolumeRange;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="logic">The logic that contains the details of the data to pull into the logic.</param>
        public ExhaledTidalVolumeReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets the chart data.
        /// </summary>
        public IDictionary<string, ChartDataSeries> ChartData { get; private set; }

        /// <summary>
        /// Gets the average tidal volume.
        /// </summary>
        public float AverageTidalVolume
        {
            get { return this.GetFloatStatistic(StatisticType.Ninety90PctExhaledTidalVolume); }
        }

        /// <summary>
        /// Gets whether to show the legend.
        /// </summary>
        public bool ShowLegend
        {
            get
            {
                return this.showLegend;
            }
        }

        /// <summary>
        /// Gets whether to show the legend for the tidal volume range.
        /// </summary>
        public bool ShowLegendForTidalVolumeRange
        {
            get
            {
                return this.showLegendForTidalVolumeRange;
            }
        }

        /// <summary>
        /// Gets the maximum value in the tidal volume series.
        /// </summary>
        public float MaximumTidalVolume { get; private set; }

        /// <summary>
        /// Gets the minimum value int he tidal volume series.
        /// </summary>
        public float MinimumTidalVolume { get; private set; }

        /// <summary>
        /// Initializes the object.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();

            this.ChartData = new Dictionary<string, ChartDataSeries>();

            // With ventilator data and no ASV data, use the exhaled tidal volume and its minimum and maximum.
            // Otherwise use the average exhaled tidal volume and leave the minimum and maximum unset.
            var exhaledTidalVolumes = this.Parent is VentReportLogic && !this.Parent.HasASVData
                                      ? ((VentReportLogic)this.Parent).ExhaledTidalVolume
                                      : RDL.Day.GetAvgExhaledTidalVolume(); 
            // This must stay the same test as the one choosing exhaledTidalVolumes. Otherwise the
            // minimum and maximum would describe a different series from the one plotted.
            if (this.Parent is VentReportLogic && !this.Parent.HasASVData)
            {
                this.MaximumTidalVolume = this.GetMaximumValue(exhaledTidalVolumes);
                this.MinimumTidalVolume = this.GetMinimumValue(exhaledTidalVolumes);
            }
            else
            {
                // -1 means unset. Readers of MaximumTidalVolume and MinimumTidalVolume must not
                // treat it as a volume.
                this.MaximumTidalVolume = -1;
                this.MinimumTidalVolume = -1;
            }

            // The label must differ from "Tidal Volume Range" below, because both series are keyed
            // by label and a duplicate key throws.
            ChartDataSeries chartDataSeries = CreateStepChartDataSeries("Tidal Volume", exhaledTidalVolumes);
            this.ChartData.Add(chartDataSeries.Label, chartDataSeries);

            // Add a bit of information pulled from MerlinReportLogic. This data is more general than tidal volume,
            // but it is included in the tidal volume report. Other therapy modes do not support this data.
            if (this.Parent is MerlinReportLogic)
            {
                ChartDataSeries cds = CreateHiLoGraphDataSeries("Tidal Volume Range",
                                                                this.RDL.Day.GetMinRepresentativeTidalVolume(),
                                                                this.RDL.Day.GetMaxRepresentativeTidalVolume());
                // The range series is kept out of the chart legend. Whether its legend is shown is
                // carried separately by ShowLegendForTidalVolumeRange.
                cds.LegendEntry = false;
                this.ChartData.Add(cds.Label, cds);

                // Both legend flags start false and are only set here, so they stay false unless
                // the parent is a MerlinReportLogic.
                this.showLegend = true;

                // The range legend also requires no ASV data and a last data source other than the
                // stored-data source tested here.
                if (!this.Parent.HasASVData
                    && this.Parent.GetLastDeviceDataSoruce() != DeviceDataSource.DreamMapperStoredData)
                {
                    this.showLegendForTidalVolumeRange = true;
                }
            }
        }

        /// <summary>
        /// Disposes the object.
        /// </summary>
        /// <param name="disposing">Indicates whether the object is being disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    // On the finalizer path the dictionary is left alone. After Dispose(true),
                    // ChartData is null.
                    if (disposing && this.ChartData != null)
                    {
                        this.ChartData.Clear();
                        this.ChartData = null;
                    }
                }
                finally
                {
                    // Set in finally, so the base is disposed exactly once even if clearing the
                    // dictionary throws.
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}
