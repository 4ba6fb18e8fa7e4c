/*
 * Builds the data for one session's sleep-therapy flags chart. For each of five flag types (VS, H,
 * OA, FL, NR) it turns the session's timed flag records into chart points and works out an
 * events-per-hour index. All the work runs once, from the constructor, so the properties just
 * return cached fields. Flag records and pressure histograms are looked up in dictionaries keyed
 * by the session's start time, read from the session info cast to SessionInfoV6. Each index
 * divides the events counted over all pressures by the rounded minutes spent at pressure, and AHI
 * is the sum of the OA and H indices.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers;
using C1.Win.C1Chart;
using V3 = CalveLin.TherapyDataContainers.PSTD.V3;
using V5 = CalveLin.TherapyDataContainers.PSTD.V5;
using V6 = CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    /// <summary>
    /// Holds the results for a single session; a new instance is needed for each session.
    /// </summary>
    internal class FlagsReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Set once Dispose has run, so later Dispose calls do nothing.
        /// </summary>
        private bool disposed = false;
        private SessionInfo sessionInfo;
        private TimeSpan totalDuration;
        /// <summary>
        /// The five averages are per-hour indices from GetFlagIndiceValue, or 0 when no time at
        /// pressure was recorded for the session.
        /// </summary>
        private float avgVS;
        private float avgH;
        private float avgOA;
        private float avgFL;
        private float avgNR;
        private float ahi;

        /// <summary>
        /// Keyed by flag type. If the session has no record list for a flag, the entry holds an
        /// empty series. If the list exists but has no record with a positive value, the flag has
        /// no entry at all, so readers must allow for missing keys.
        /// </summary>
        IDictionary<FlagType, ChartDataSeries> chartData;

        public FlagsReportLogic(SessionInfo info, TherapyDataReportLogic logic)
            : base(logic)
        {
            // Must be assigned before ProcessReportData runs, because every lookup there keys on
            // this session's start time.
            sessionInfo = info;
            // The cast throws InvalidCastException unless the session info is a SessionInfoV6.
            this.totalDuration = ((V6.SessionInfoV6)this.sessionInfo).EndTime - ((V6.SessionInfoV6)this.sessionInfo).StartTime;
            ProcessReportData();
        }

        #region Properties

        internal TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        internal float AvgVS
        {
            get { return avgVS; }
        }

        internal float AvgH
        {
            get { return avgH; }
        }

        internal float AvgOA
        {
            get { return avgOA; }
        }

        internal float AvgFL
        {
            get { return avgFL; }
        }

        internal float AvgNR
        {
            get { return avgNR; }
        }

        internal float AHI
        {
            get { return ahi; }
        }

        /// <summary>
        /// Null after Dispose.
        /// </summary>
        internal IDictionary<FlagType, ChartDataSeries> ChartData
        {
            get { return chartData; }
        }
        #endregion

        #region Implementation

        /// <summary>
        /// Repeats the same steps for VS, H, OA, FL and NR in turn. Each step looks up this
        /// session's flag records, stores a series, and then computes that flag's index. The
        /// time-at-pressure histogram is fetched again for each flag.
        /// </summary>
        private void ProcessReportData()
        {
            this.chartData = new Dictionary<FlagType, ChartDataSeries>();

            ChartDataSeries series;
            List<RelativeTimeData> snoreValues;
            IDictionary<DateTime, List<RelativeTimeData>> vsData = this.RDL.Session.GetSnoreFlags();
            // A missing start-time key stores an empty series with float X and Y. This keeps a
            // placeholder key for the flag even though there is nothing to plot.
            if (!vsData.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out snoreValues))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);
                this.ChartData.Add(FlagType.VS, series);
            }
            else
            {
                series = LoadFlagData(FlagType.VS, snoreValues);
                // A non-empty list whose values are all zero or less yields an empty series, and
                // nothing is stored for that flag.
                if (series.Length > 0)
                {
                    this.chartData.Add(FlagType.VS, series);
                }

            }

            this.avgVS = this.GetAverageValue(FlagType.VS, this.RDL.Session.GetTimeAtPressures());

            List<RelativeTimeData> hypoValues;
            IDictionary<DateTime, List<RelativeTimeData>> hData = this.RDL.Session.GetHypopneaFlags();
            if (!hData.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out hypoValues))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);
                this.ChartData.Add(FlagType.H, series);
            }
            else
            {
                series = LoadFlagData(FlagType.H, hypoValues);
                if (series.Length > 0)
                {
                    this.chartData.Add(FlagType.H, series);
                }
            }

            this.avgH = this.GetAverageValue(FlagType.H, this.RDL.Session.GetTimeAtPressures());

            List<RelativeTimeData> apneaValues;
            IDictionary<DateTime, List<RelativeTimeData>> oaData = this.RDL.Session.GetApneaFlags();
            if (!oaData.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out apneaValues))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);
                this.ChartData.Add(FlagType.OA, series);
            }
            else
            {
                series = LoadFlagData(FlagType.OA, apneaValues);
                if (series.Length > 0)
                {
                    this.chartData.Add(FlagType.OA, series);
                }
            }

            this.avgOA = this.GetAverageValue(FlagType.OA, this.RDL.Session.GetTimeAtPressures());

            List<RelativeTimeData> flValues;
            IDictionary<DateTime, List<RelativeTimeData>> flData = this.RDL.Session.GetFlowLimitationFlags();
            if (!flData.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out flValues))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);
                this.ChartData.Add(FlagType.FL, series);
            }
            else
            {
                series = LoadFlagData(FlagType.FL, flValues);
                if (series.Length > 0)
                {
                    this.chartData.Add(FlagType.FL, series);
                }
            }

            this.avgFL = this.GetAverageValue(FlagType.FL, this.RDL.Session.GetTimeAtPressures());

            List<RelativeTimeData> nrValues;
            IDictionary<DateTime, List<RelativeTimeData>> nrData = this.RDL.Session.GetNRAHFlags();
            if (!nrData.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out nrValues))
            {
                series = new ChartDataSeries();
                series.X.DataType = typeof(float);
                series.Y.DataType = typeof(float);
                this.ChartData.Add(FlagType.NR, series);
            }
            else
            {
                series = LoadFlagData(FlagType.NR, nrValues);
                if (series.Length > 0)
                {
                    this.chartData.Add(FlagType.NR, series);
                }
            }

            this.avgNR = this.GetAverageValue(FlagType.NR, this.RDL.Session.GetTimeAtPressures());
            // Computed last, because it needs both the OA and H indices already set.
            this.ahi = this.avgOA + this.avgH;

        }

        /// <summary>
        /// Returns one point per record whose Value is above zero. X is the record's offset from
        /// the session start in hours, and Y is a fixed row per flag: VS 1, H 2, OA 3, FL 4, NR 5.
        /// Records with a Value of zero or less are skipped. Each element is cast to
        /// RelativeTimeDataV3, so any other record type throws InvalidCastException.
        /// </summary>
        private ChartDataSeries LoadFlagData(FlagType flagType, List<RelativeTimeData> relativeTimeData)
        {
            double totalOccurrences = 0;
            double totalIndices = 0;

            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);

            // An empty list returns an empty series, so the caller adds no entry for that flag.
            if (relativeTimeData.Count > 0)
            {
                // A flag type outside these five cases also returns an empty series.
                switch (flagType)
                {
                    case FlagType.VS:
                        for (int i = 0; i < relativeTimeData.Count; ++i)
                        {
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value > 0)
                            {
                                totalIndices += ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value;
                                totalOccurrences++;

                                // Minutes to hours. For example, a record 105 minutes into the
                                // session plots at X = 1.75, and one at 40 minutes at about 0.67.
                                series.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                // The constant Y puts every VS marker on the same horizontal row,
                                // so each flag type gets its own band of the chart.
                                series.Y.Add(1);
                            }
                        }
                        break;

                    case FlagType.H:
                        for (int i = 0; i < relativeTimeData.Count; ++i)
                        {
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value > 0)
                            {
                                totalIndices += ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value;
                                totalOccurrences++;

                                series.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                series.Y.Add(2);
                            }
                        }

                        break;
                    case FlagType.OA:
                        for (int i = 0; i < relativeTimeData.Count; ++i)
                        {
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value > 0)
                            {
                                totalIndices += ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value;
                                totalOccurrences++;

                                series.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                series.Y.Add(3);
                            }
                        }

                        break;
                    case FlagType.FL:
                        for (int i = 0; i < relativeTimeData.Count; ++i)
                        {
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value > 0)
                            {
                                totalIndices += ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value;
                                totalOccurrences++;

                                series.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                series.Y.Add(4);
                            }
                        }
                        break;

                    case FlagType.NR:
                        for (int i = 0; i < relativeTimeData.Count; ++i)
                        {
                            if (((V3.RelativeTimeDataV3)relativeTimeData[i]).Value > 0)
                            {
                                totalIndices += ((V3.RelativeTimeDataV3)relativeTimeData[i]).Value;
                                totalOccurrences++;

                                series.X.Add(((V3.RelativeTimeDataV3)relativeTimeData[i]).RelativeTime.TotalMinutes / 60);
                                series.Y.Add(5);
                            }
                        }
                        break;
                }
            }

            return series;
        }

        /// <summary>
        /// The denominator is the total time at pressure. Each histogram entry's
        /// CpapCounterAtPressure is read as seconds, turned into minutes, and rounded to one
        /// decimal before summing. For example, 125 s gives 2.0833 min, which rounds to 2.1, so
        /// entries of 125 s and 3600 s give 62.1 minutes. The flag's own at-pressure counts are
        /// then divided by that total.
        /// </summary>
        private float GetAverageValue(FlagType flagType, IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> timepressure)
        {
            float averageValue = 0;
            float totalRoundedToFractionalMinutes = 0;
            float currentFormattedTime = 0;
            TimeSpan span;

            SortedList<int, HistogramCounterAtPressureData> sortedList;
            // If the histogram has no entry for this session's start time, the total stays 0 and
            // the index is 0.
            if (timepressure.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out sortedList))
            {
                foreach (KeyValuePair<int, HistogramCounterAtPressureData> sortedListEntry in sortedList)
                {
                    span = TimeSpan.FromSeconds(((V5.HistogramCounterAtPressureDataV5)sortedListEntry.Value).CpapCounterAtPressure);
                    currentFormattedTime = (float)Math.Round((float)span.TotalMinutes, 1);
                    totalRoundedToFractionalMinutes += currentFormattedTime;
                }
            }

            // This guard is what keeps GetFlagIndiceValue from dividing by zero. A session with no
            // recorded time at pressure reports 0 for every flag.
            if (totalRoundedToFractionalMinutes > 0)
            {
                switch (flagType)
                {
                    case FlagType.VS:
                        // calculate average based on totalRounded since that is how the indice values are calculated.
                        averageValue = this.GetFlagIndiceValue(FlagType.VS, this.RDL.Session.GetSevereSnoreAtPressures(), totalRoundedToFractionalMinutes);
                        break;
                    case FlagType.H:
                        averageValue = this.GetFlagIndiceValue(FlagType.H, this.RDL.Session.GetHypopneasAtPressures(), totalRoundedToFractionalMinutes);
                        break;
                    case FlagType.OA:
                        averageValue = this.GetFlagIndiceValue(FlagType.OA, this.RDL.Session.GetApneasAtPressures(), totalRoundedToFractionalMinutes);
                        break;
                    case FlagType.FL:
                        averageValue = this.GetFlagIndiceValue(FlagType.FL, this.RDL.Session.GetFlowLimitationAtPressures(), totalRoundedToFractionalMinutes);
                        break;
                    case FlagType.NR:
                        averageValue = this.GetFlagIndiceValue(FlagType.NR, this.RDL.Session.GetNRAHAtPressures(), totalRoundedToFractionalMinutes);
                        break;
                }
            }

            return averageValue;
        }

        /// <summary>
        /// Adds up the event counts across all pressure entries of this session, using the counter
        /// that fits the therapy mode. It then scales the total to events per hour. The caller
        /// guarantees totalMinutesAtPressure is above zero. If the flag's histogram has no entry
        /// for the session, the result is 0.
        /// </summary>
        private float GetFlagIndiceValue(FlagType flag, IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> flagPressureData, float totalMinutesAtPressure)
        {
            float averageValue = 0;
            float eventsForFlag = 0;

            SortedList<int, HistogramCounterAtPressureData> sortedList;
            if (flagPressureData.TryGetValue(((V6.SessionInfoV6)this.sessionInfo).StartTime, out sortedList))
            {
                foreach (HistogramCounterAtPressureData sortedListEntry in sortedList.Values)
                {
                    // The mode is read from the session info and is the same for every entry. Any
                    // mode not listed below falls through the switch and adds nothing, which gives
                    // an index of 0.
                    switch (((V6.SessionInfoV6)this.sessionInfo).TherapyMode)
                    {
                        case TherapyModes.CPAP:
                        case TherapyModes.CPAPPlus:
                        case TherapyModes.BiLevel:
                        case TherapyModes.BiLevelPlus:
                        case TherapyModes.AutoBiLevel:
                        case TherapyModes.BiLevelST:
                        case TherapyModes.PAV:
                            eventsForFlag += ((V5.HistogramCounterAtPressureDataV5)sortedListEntry).CpapCounterAtPressure;
                            break;

                        case TherapyModes.ASVAuto:
                        case TherapyModes.ASV:
                            // Compares the enum's name. In ASV and ASVAuto sessions, OA events are
                            // read from the EPAP counter and every other flag from the CPAP
                            // counter.
                            if (flag.ToString() == "OA")
                            {
                                eventsForFlag += ((V5.HistogramCounterAtPressureDataV5)sortedListEntry).EpapCounterAtPressure;
                            }
                            else
                            {
                                eventsForFlag += ((V5.HistogramCounterAtPressureDataV5)sortedListEntry).CpapCounterAtPressure;
                            }
                            break;

                        case TherapyModes.BiPAPAssured:
                        case TherapyModes.PAC:
                            eventsForFlag += ((V5.HistogramCounterAtPressureDataV5)sortedListEntry).CpapCounterAtPressure;
                            break;

                        // CPAPCheck sessions count no events, so every index is 0 for them.
                        case TherapyModes.CPAPCheck:
                            break;
                    }
                }
            }

            // For example, 5 events over 120 minutes at pressure gives 5 / 120 * 60 = 2.5 per
            // hour.
            averageValue = (eventsForFlag / totalMinutesAtPressure) * 60; //convert to per-hour value

            return averageValue;
        }
        #endregion

        /// <summary>
        /// Clears and drops the chart data only when called from Dispose(). The finally block still
        /// marks the object disposed and calls the base Dispose even if clearing throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }
    }
}
