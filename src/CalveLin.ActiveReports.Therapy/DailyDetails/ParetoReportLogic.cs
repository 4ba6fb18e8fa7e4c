/*
 * Turns per-pressure histogram counters into chart series for a time-at-pressure graph. One
 * constructor takes a map of day ranges and a report type string and reads session histograms; the
 * other takes a list of days and a summary type and reads day histograms. Both set the start and
 * end dates, then fill chartData with series for each pressure type: a cumulative usage curve and
 * a two-point vertical marker at the 90% pressure. After those, five horizontal percentage lines
 * are added. The percentage lines reuse the minimum pressure, maximum pressure and maximum hours
 * that the summary methods gather, so they must be built after every pressure series.
 */
namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using C1.Win.C1Chart;
    using Encore.Exception;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    #endregion


    /// <summary>
    /// Histogram counters are treated as seconds throughout; chart Y values are in hours.
    /// </summary>
    internal class ParetoReportLogic : TherapyDataReportLogic
    {
        #region Fields

        private bool disposed;
        /// <summary>
        /// Starts at the extreme opposite value so the first compared day always replaces it; an
        /// empty input leaves MaxValue in place.
        /// </summary>
        private DateTime startDate = DateTime.MaxValue;
        private DateTime endDate = DateTime.MinValue;
        /// <summary>
        /// Each key is a starting day and each value an ending day; the keys select the session
        /// histograms, and the values only set endDate.
        /// </summary>
        private IDictionary<DateTime, DateTime> detailedDays;
        /// <summary>
        /// Keyed by series label, so two series with the same label would make Dictionary.Add
        /// throw.
        /// </summary>
        private IDictionary<string, ChartDataSeries> chartData;
        private IList<DateTime> detailedQSeriesDays;
        private TherapyDataReportLogic reportLogic;
        private DailyDetailsSummaryType summaryType = DailyDetailsSummaryType.None;

        private string reportType;
        private string reportTitle;
        /// <summary>
        /// Zero means "not yet set" to the summary methods, and both bounds are shared across every
        /// pressure type processed, so for BiLevel they span EPAP and IPAP together.
        /// </summary>
        private float minimumPressure;
        private float maximumPressure;
        /// <summary>
        /// Largest total usage, in hours, of any single pressure type summed so far; it scales the
        /// percentage lines.
        /// </summary>
        private float maximumHoursOfUse;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Uses the earliest key date as the start and the latest value date as the end, then
        /// builds the series by report type.
        /// </summary>
        public ParetoReportLogic(IDictionary<DateTime, DateTime> days, string reportType, TherapyDataReportLogic logic)
            : base(logic)
        {
            this.reportType = reportType;
            this.detailedDays = days;
            this.reportLogic = logic;

            foreach (DateTime day in this.detailedDays.Keys)
            {
                if (this.startDate > day.Date)
                {
                    this.startDate = day.Date;
                }
            }

            foreach (DateTime day in this.detailedDays.Values)
            {
                if (this.endDate < day.Date)
                {
                    this.endDate = day.Date;
                }
            }

            this.ProcessReportData();
        }

        /// <summary>
        /// GetStartTime and GetEndTime throw when the list is empty, so this constructor needs at
        /// least one day.
        /// </summary>
        public ParetoReportLogic(IList<DateTime> detailedQSeriesDays, DailyDetailsSummaryType summaryType, TherapyDataReportLogic logic)
            : base(logic)
        {
            this.detailedQSeriesDays = detailedQSeriesDays;
            this.reportLogic = logic;
            this.summaryType = summaryType;

            this.startDate = this.GetStartTime(this.detailedQSeriesDays);
            this.endDate = this.GetEndTime(this.detailedQSeriesDays);

            this.ProcessReportDataByDays();
        }
        #endregion Constructors

        #region Internal Properties

        internal IDictionary<string, ChartDataSeries> ChartData
        {
            get { return this.chartData; }
        }

        internal string ReportTitle
        {
            get { return this.reportTitle; }
        }

        internal DateTime StartDate
        {
            get { return this.startDate; }
        }

        internal DateTime EndDate
        {
            get { return this.endDate; }
        }

        internal float MinimumPressure
        {
            get { return this.minimumPressure; }
        }

        internal float MaximumPressure
        {
            get { return this.maximumPressure; }
        }

        public float MaximumHoursOfUse
        {
            get { return this.maximumHoursOfUse; }
        }

        #endregion Internal Properties

        #region Private Methods

        /// <summary>
        /// Sorts a copy so the caller's list keeps its order; returns the earliest entry, or throws
        /// on an empty list.
        /// </summary>
        private DateTime GetStartTime(IList<DateTime> days)
        {
            List<DateTime> localDays = new List<DateTime>(days);
            localDays.Sort();

            if (localDays.Count > 0)
            {
                return localDays[0];
            }

            throw new EncoreNetException("There is no start date for this summary");
        }

        /// <summary>
        /// Same copy-and-sort as GetStartTime, returning the last (latest) entry; an empty list
        /// throws.
        /// </summary>
        private DateTime GetEndTime(IList<DateTime> days)
        {
            List<DateTime> localDays = new List<DateTime>(days);

            localDays.Sort();

            if (localDays.Count > 0)
            {
                return localDays[localDays.Count - 1];
            }

            throw new EncoreNetException("There is no start date for this summary");
        }

        /// <summary>
        /// The match on "BiLevel" or "CPAP" is exact and case-sensitive; any other value leaves
        /// chartData empty and sets only the fallback title.
        /// </summary>
        private void ProcessReportData()
        {
            this.chartData = new Dictionary<string, ChartDataSeries>();

            if (this.reportType == "BiLevel")
            {
                this.reportTitle = Properties.Resources.TimeAtPressureGraph_AutoBiLevelTitle;
                this.CreateParetoDataSeries(PressureType.EPAP, GroupDailyDetails.BySessions);
                this.CreateParetoDataSeries(PressureType.IPAP, GroupDailyDetails.BySessions);
                this.CreatePercentOfTimeDataSeries();
            }
            else if (this.reportType == "CPAP")
            {
                this.reportTitle = Properties.Resources.TimeAtPressureGraph_AutoCPAPTitle;
                this.CreateParetoDataSeries(PressureType.APAP, GroupDailyDetails.BySessions);
                this.CreatePercentOfTimeDataSeries();
            }
            else
            {
                this.reportTitle = "Time at Pressure - No Data Available";
            }
        }

        /// <summary>
        /// Mirrors ProcessReportData but picks the branch by summary type and groups the histograms
        /// by day instead of by session.
        /// </summary>
        private void ProcessReportDataByDays()
        {
            this.chartData = new Dictionary<string, ChartDataSeries>();

            if (this.summaryType == DailyDetailsSummaryType.AutoBiLevel)
            {
                this.reportTitle = Properties.Resources.TimeAtPressureGraph_AutoBiLevelTitle;
                this.CreateParetoDataSeries(PressureType.EPAP, GroupDailyDetails.ByDays);
                this.CreateParetoDataSeries(PressureType.IPAP, GroupDailyDetails.ByDays);
                this.CreatePercentOfTimeDataSeries();
            }
            else if (this.summaryType == DailyDetailsSummaryType.AutoCPAP)
            {
                this.reportTitle = Properties.Resources.TimeAtPressureGraph_AutoCPAPTitle;
                this.CreateParetoDataSeries(PressureType.APAP, GroupDailyDetails.ByDays);
                this.CreatePercentOfTimeDataSeries();
            }
            else
            {
                this.reportTitle = "Time at Pressure - No Data Available";
            }
        }

        /// <summary>
        /// Builds a cumulative curve for one pressure type plus a vertical line at the pressure
        /// where 90% of usage is reached. Example with 100 minutes in total and cumulative totals
        /// of 30, 60 and 92 minutes at pressures 8, 9 and 10: pressure 10 is the first to reach
        /// 0.9, so the marker is drawn at X=10 from 0 to 92/60 ≈ 1.53 hours.
        /// </summary>
        private void CreateParetoDataSeries(PressureType pressureType, GroupDailyDetails detailsBy)
        {
            // This local reportType holds the runtime type of Parent and hides the string field of
            // the same name inside this method.
            Type reportType = this.Parent.GetType();
            float totalTime = 0.0F;
            // The summary methods return SortedDictionary instances, so the loop below visits
            // pressures in ascending order, which the cumulative sum relies on.
            IDictionary<float, float> usagePerPressure = new Dictionary<float, float>();
            
            switch (detailsBy)
            {
                case GroupDailyDetails.ByDays:
                    usagePerPressure = this.GetPressureSummaryByDays(pressureType, out totalTime);
                    break;

                case GroupDailyDetails.BySessions:
                    usagePerPressure = this.GetPressureSummary(pressureType, out totalTime);
                    break;
            }

            ChartDataSeries cds = new ChartDataSeries();
            cds.Label = pressureType.ToString();
            cds.X.DataType = typeof(float);
            cds.Y.DataType = typeof(float);

            float timeProcessed = 0.0F;
            float pressureNinetyPctTotal = 0.0F;
            float timeOfNinetyPctUsedPressure = 0.0F;
            //we need total Time in Minutes
            TimeSpan span = TimeSpan.FromSeconds((double)totalTime);
            // The total is changed from seconds to minutes here, so the ratio check below compares
            // minutes with minutes.
            totalTime = (float)span.TotalMinutes;
            float totalProcessedTime = 0.0F;

            // For NirvanaReportLogic the 90% pressure comes ready-made from the logic passed to
            // the constructor, and the loop only looks up its cumulative time.
            if (reportType == typeof(NirvanaReportLogic))
            {
                NirvanaReportLogic NvaReportLogic = (NirvanaReportLogic)this.reportLogic;
                if (PressureType.APAP == pressureType)
                {
                    pressureNinetyPctTotal = NvaReportLogic.NinetyPctCPAP;                    
                }
                if (PressureType.EPAP == pressureType)
                {
                    pressureNinetyPctTotal = NvaReportLogic.NinetyPctEPAP;
                }
                if (PressureType.IPAP == pressureType)
                {
                    pressureNinetyPctTotal = NvaReportLogic.NinetyPctIPAP;
                }
            }

            //Parsing through each pressure data to add into the series
            foreach (float pressure in usagePerPressure.Keys)
            {
                // Only a cast, not a rounding; the value must stay identical to the dictionary key
                // because it is used to index back into usagePerPressure.
                float roundedPressure = (float)pressure;

                TimeSpan pressureTime = new TimeSpan();

                //Converting seconds to minutes
                timeProcessed = timeProcessed + usagePerPressure[roundedPressure];
                pressureTime = TimeSpan.FromSeconds((double)timeProcessed);
                totalProcessedTime = (float)pressureTime.TotalMinutes;

                //for nirvana report logic check 90% of CPAP and UPT directly from NirvanaReportLogic
                //for other than that, calculate 90% from total time at Pressure
                if (reportType == typeof(NirvanaReportLogic))
                {
                    // Exact float equality: if no histogram pressure equals the preset value,
                    // timeOfNinetyPctUsedPressure stays 0 and the marker has zero height.
                    if (roundedPressure == pressureNinetyPctTotal)
                    {
                        timeOfNinetyPctUsedPressure = totalProcessedTime;
                    }
                }
                else
                {
                    // The zero check keeps only the first pressure that crosses 90%. Only positive
                    // counts are stored, so totalTime is above zero whenever this loop body runs.
                    if (pressureNinetyPctTotal == 0 && ((totalProcessedTime / totalTime) >= 0.9F))
                    {
                        pressureNinetyPctTotal = roundedPressure;
                        timeOfNinetyPctUsedPressure = totalProcessedTime;
                    }
                }

                cds.X.Add(roundedPressure);
                // Converts minutes to hours so the Y axis matches maximumHoursOfUse.
                cds.Y.Add((totalProcessedTime) / 60);
            }

            this.chartData.Add(cds.Label, cds);

            // Both points share one X value, so the series is drawn as a vertical line from the
            // axis up to the cumulative hours at the 90% pressure. With no data both points are
            // (0, 0).
            ChartDataSeries cdsVertical = new ChartDataSeries();
            cdsVertical.Label = pressureType.ToString() + "_90%";
            cdsVertical.X.DataType = typeof(float);
            cdsVertical.Y.DataType = typeof(float);

            cdsVertical.X.Add(pressureNinetyPctTotal);
            cdsVertical.Y.Add(0.0F);
            cdsVertical.X.Add(pressureNinetyPctTotal);
            cdsVertical.Y.Add((timeOfNinetyPctUsedPressure / 60));

            this.chartData.Add(cdsVertical.Label, cdsVertical);
        }

        /// <summary>
        /// Adds horizontal lines at 90%, 70%, 50%, 30% and 10% of maximumHoursOfUse, each spanning
        /// minimumPressure to maximumPressure. The "##%" format rounds the small float errors from
        /// the repeated subtraction, so the labels stay distinct.
        /// </summary>
        private void CreatePercentOfTimeDataSeries()
        {
            float percent = 0.9F;
            for (int count = 0; count < 5; count++)
            {
                ChartDataSeries cds = new ChartDataSeries();
                cds.Label = percent.ToString("##%");
                cds.X.DataType = typeof(float);
                cds.Y.DataType = typeof(float);

                cds.X.Add(this.minimumPressure);
                cds.Y.Add(this.maximumHoursOfUse * percent);

                cds.X.Add(this.maximumPressure);
                cds.Y.Add(this.maximumHoursOfUse * percent);

                this.chartData.Add(cds.Label, cds);
                // Steps down by 0.2, so five passes stop at about 0.1 before the value could reach
                // zero or go negative.
                percent = percent - 0.2F;
            }
        }

        /// <summary>
        /// Adds up the counters for one pressure type over every selected day and every session
        /// within it, merging equal pressures into a single entry. Days with no histogram data are
        /// skipped, and entries are skipped when IsHistogramDataAvailable rejects them for the
        /// current summary type.
        /// </summary>
        private IDictionary<float, float> GetPressureSummaryByDays(PressureType pressureType, out float totalTime)
        {
            //Minimum pressure to Maximum pressure
            IDictionary<float, float> timeAtPressures = new SortedDictionary<float, float>();
            totalTime = 0.0F;

            // The outer key is a day and the inner key a session index; each session may hold
            // several histogram entries.
            IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> histogramData = this.RDL.Day.GetTimeAtPressures();

            foreach (DateTime day in this.detailedQSeriesDays)
            {
                // Days match only when the DateTime key is exactly equal, time part included.
                if (histogramData.ContainsKey(day))
                {
                    SortedList<int, List<HistogramCounterAtPressureData>> sessionHistograms = histogramData[day];

                    foreach (int i in sessionHistograms.Keys)
                    {
                        List<HistogramCounterAtPressureData> histograms = sessionHistograms[i];
                        foreach (HistogramCounterAtPressureData aHistogram in histograms)
                        {
                            if (this.reportLogic.IsHistogramDataAvailable(aHistogram, this.summaryType))
                            {
                                // The cast needs every accepted entry to be the V5 type, because
                                // only that type exposes the per-mode counters.
                                HistogramCounterAtPressureDataV5 histogramAtPressure = (HistogramCounterAtPressureDataV5)aHistogram;

                                float pressure = histogramAtPressure.Pressure;
                                float pressureData = 0.0F;

                                //Assigned data for each pressure type
                                switch (pressureType)
                                {
                                    case PressureType.APAP:
                                        pressureData = histogramAtPressure.CpapCounterAtPressure;
                                        break;

                                    case PressureType.IPAP:
                                        pressureData = histogramAtPressure.IpapCounterAtPressure;
                                        break;

                                    case PressureType.EPAP:
                                        pressureData = histogramAtPressure.EpapCounterAtPressure;
                                        break;
                                }

                                // Zero counts are left out, so pressures never used add no point
                                // to the curve and do not move the min or max bounds.
                                if (pressureData > 0.0F)
                                {
                                    totalTime = totalTime + pressureData;

                                    //Add the new pressure and time data if the time at pressure already exist, increase the time
                                    if (timeAtPressures.ContainsKey(pressure))
                                    {
                                        timeAtPressures[pressure] = timeAtPressures[pressure] + (pressureData);
                                    }
                                    else
                                    {
                                        timeAtPressures.Add(pressure, pressureData);
                                    }

                                    // Because 0 stands for "unset", a true pressure of 0 could
                                    // never be kept as the minimum.
                                    if (this.minimumPressure == 0.0F || this.minimumPressure > pressure)
                                    {
                                        this.minimumPressure = pressure;
                                    }

                                    if (this.maximumPressure == 0.0F || this.maximumPressure < pressure)
                                    {
                                        this.maximumPressure = pressure;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Seconds divided by 3600 gives hours; the field only ever grows, so after several
            // pressure types it holds the largest total.
            if (this.maximumHoursOfUse < (totalTime / 3600))
            {
                this.maximumHoursOfUse = totalTime / 3600;
            }

            return timeAtPressures;
        }

        /// <summary>
        /// Session-level version of GetPressureSummaryByDays: one histogram entry per session, and
        /// no availability filter.
        /// </summary>
        private IDictionary<float, float> GetPressureSummary(PressureType pressureType, out float totalTime)
        {
            //Minimum pressure to Maximum pressure
            IDictionary<float, float> timeAtPressures = new SortedDictionary<float, float>();
            totalTime = 0.0F;

            IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> histogramData = this.RDL.Session.GetTimeAtPressures();

            foreach (DateTime day in this.detailedDays.Keys)
            {
                // Indexes the data directly, so a starting day that has no session histogram makes
                // the indexer throw KeyNotFoundException.
                SortedList<int, HistogramCounterAtPressureData> histogramAtPressures = histogramData[day];

                foreach (HistogramCounterAtPressureData aHistogram in histogramAtPressures.Values)
                {
                    // As in the by-days version, each entry must be the V5 type or the cast
                    // throws.
                    HistogramCounterAtPressureDataV5 histogramAtPressure = (HistogramCounterAtPressureDataV5)aHistogram;

                    float pressure = histogramAtPressure.Pressure;
                    float pressureData = 0.0F;

                    //Assigned data for each pressure type
                    switch (pressureType)
                    {
                        case PressureType.APAP:
                            pressureData = histogramAtPressure.CpapCounterAtPressure;
                            break;
                            
                        case PressureType.IPAP:
                            pressureData = histogramAtPressure.IpapCounterAtPressure;
                            break;

                        case PressureType.EPAP:
                            pressureData = histogramAtPressure.EpapCounterAtPressure;
                            break;
                    }

                    // Same zero filter and shared min/max update as the by-days version, so the
                    // two stay consistent for the percentage lines.
                    if (pressureData > 0.0F)
                    {
                        totalTime = totalTime + pressureData;
                        
                        //Add the new pressure and time data if the time at pressure already exist, increase the time
                        if (timeAtPressures.ContainsKey(pressure))
                        {
                            timeAtPressures[pressure] = timeAtPressures[pressure] + (pressureData);
                        }
                        else
                        {
                            timeAtPressures.Add(pressure, pressureData);
                        }

                        if (this.minimumPressure == 0.0F || this.minimumPressure > pressure)
                        {
                            this.minimumPressure = pressure;
                        }

                        if (this.maximumPressure == 0.0F || this.maximumPressure < pressure)
                        {
                            this.maximumPressure = pressure;
                        }
                    }
                }
            }

            // Keeps the largest per-type total in hours for the percentage lines, which read this
            // field later.
            if (this.maximumHoursOfUse < (totalTime / 3600))
            {
                this.maximumHoursOfUse = totalTime / 3600;
            }

            return timeAtPressures;
        }
        #endregion Private Methods

        #region IDisposable Implementation

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops; the finally block still marks the
        /// object disposed and calls base.Dispose when clearing the chart data throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // Chart data is released only on an explicit dispose, not on a finalizer
                        // pass where disposing is false.
                        if (this.chartData != null)
                        {
                            this.chartData.Clear();
                            this.chartData = null;
                        }
                    }
                }
                finally
                {
                    this.disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
