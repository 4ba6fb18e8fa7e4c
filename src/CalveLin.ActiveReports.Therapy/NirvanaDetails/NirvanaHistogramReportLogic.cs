/*
 * Builds per-pressure histogram values for one therapy day and an apnea-hypopnea total for the
 * report, based on the auto CPAP or auto bi-level table type. Construction runs everything at
 * once: the session window length comes first, then for each pressure channel (CPAP, or IPAP then
 * EPAP) the channel's connect time is summed and a histogram map is built. Each histogram map goes
 * under the channel's chart type name in ChartData. While the maps are built, minute-weighted
 * event rates accumulate in instance fields, and these become the averaged rates behind TotalAHI.
 * All per-day dictionaries are indexed by StartDate, and only records that
 * IsHistogramDataAvailable accepts for the table type are counted.
 */
using C1.Win.C1Chart;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.DailyDetails;
using static CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    /// <summary>
    /// Per-day histogram logic layered on an existing TherapyDataReportLogic, whose state is passed
    /// to the base constructor and then read through RDL.Day for the pressure and event counters.
    /// </summary>
    internal class NirvanaHistogramReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Exact key into every per-day dictionary read here, and the start of the one-day window
        /// that CalculateTotalDuration clamps sessions to, so it must equal the stored DateTime
        /// key, not just fall on the same day.
        /// </summary>
        DateTime startDate = new DateTime();
        /// <summary>
        /// Length in minutes of the clamped session window; when it is zero or negative, connect
        /// time stays zero and no histogram fields are written.
        /// </summary>
        double totalSessionDurationInMinutes = 0.0;
        /// <summary>
        /// Minutes the current channel spent at any pressure; it is the denominator for
        /// PercentOfNight, so it must be set for a channel before that channel's histogram is
        /// built.
        /// </summary>
        double connectDurationInMinutes = 0.0;

        /// <summary>
        /// Running sums of per-hour rate times minutes at pressure, over all buckets;
        /// ProcessReportData divides them by totalMinutesAtPressure to turn them into
        /// minute-weighted average rates.
        /// </summary>
        double totalRawOA = 0.0;
        double totalRawCA = 0.0;
        double totalRawHypopnea = 0.0;
        /// <summary>
        /// Total minutes across all pressure buckets seen by GetHistogramChartData; it weights the
        /// averages of the raw rate sums above.
        /// </summary>
        double totalMinutesAtPressure = 0.0;

        /// <summary>
        /// Either supplied by the caller or, when left at zero, computed from the averaged
        /// obstructive, central and hypopnea rates.
        /// </summary>
        float totalAHI = 0;

        private IList<GroupSessionInfo> groupSessionInfo;

        /// <summary>
        /// Keyed by chart type name ("CPAP", "IPAP" or "EPAP"), each value maps a generated field
        /// name to its number; it stays empty for table types other than AutoCPAP and AutoBiLevel.
        /// </summary>
        private SortedDictionary<string, IDictionary<string, double>> chartData;

        public SortedDictionary<string, IDictionary<string, double>> ChartData
        {
            get { return chartData; }
        }

        public float NinetyPctCPAP { get; set; }
        public float NinetyPctIPAP { get; set; }
        public float NinetyPctEPAP { get; set; }
        public float TotalAHI
        {
            get { return totalAHI; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
        }

        /// <summary>
        /// Chooses which channels ProcessReportData builds, and is passed to
        /// IsHistogramDataAvailable to filter every record.
        /// </summary>
        private DailyDetailsSummaryType tableType = DailyDetailsSummaryType.None;

        public string NinetyPctField1 { get; set; }
        public string NinetyPctField { get; set; }

        /// <summary>
        /// Leaves totalAHI at zero, so ProcessReportData computes it from the weighted event rates
        /// when any minutes at pressure exist.
        /// </summary>
        public NirvanaHistogramReportLogic(TherapyDataReportLogic logic, DateTime key, IList<GroupSessionInfo> groupSessionInfo, DailyDetailsSummaryType tableType):base(logic)
        {
            // Fields are assigned before ProcessReportData runs, because every helper it calls
            // reads startDate, groupSessionInfo and tableType from the instance.
            this.groupSessionInfo = groupSessionInfo;
            this.startDate = key;
            totalAHI = 0;
            this.tableType = tableType;
            ProcessReportData(tableType);
        }
        /// <summary>
        /// Takes an AHI value that ProcessReportData keeps unless it is zero, in which case the
        /// computed value replaces it as in the other constructor.
        /// </summary>
        public NirvanaHistogramReportLogic(TherapyDataReportLogic logic, DateTime key, IList<GroupSessionInfo> groupSessionInfo, DailyDetailsSummaryType tableType, float AHI)
            : base(logic)
        {
            this.groupSessionInfo = groupSessionInfo;
            this.startDate = key;
            totalAHI = AHI;
            this.tableType = tableType;
            ProcessReportData(tableType);
        }

        /// <summary>
        /// Drives all computation: window length, then per channel the connect time followed by the
        /// histogram map, then averaging of the weighted rate sums. The order matters, because each
        /// later step reads fields the earlier one set.
        /// </summary>
        private void ProcessReportData(DailyDetailsSummaryType tableType)
        {

            // Must run first, since GetConnectTimeDuration and GetHistogramChartData do nothing
            // when this is not positive.
            totalSessionDurationInMinutes = CalculateTotalDuration(groupSessionInfo);
            // A fresh map each run, so ChartData only holds the channels built for this table
            // type.
            chartData = new SortedDictionary<string, IDictionary<string, double>>();
            if (tableType == DailyDetailsSummaryType.AutoCPAP)
            {
                // Connect time is computed before the histogram because PercentOfNight in
                // GetHistogramChartData divides each bucket's minutes by it.
                connectDurationInMinutes = GetConnectTimeDuration(RDL.Day.GetTimeAtPressures(), "CPAP");
                IDictionary<string, double> cpapHistogramData = GetHistogramChartData(RDL.Day.GetTimeAtPressures(), "CPAP");
                // typeof(...).Name yields the nested type's simple name, "CPAP", which callers use
                // to find this channel in ChartData.
                chartData.Add(typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart.CPAP).Name, cpapHistogramData);
            }
            if (tableType == DailyDetailsSummaryType.AutoBiLevel)
            {
                // Bi-level builds two channels in sequence, and connectDurationInMinutes is
                // overwritten between them, so each channel's percentages are relative to its own
                // connect time.
                connectDurationInMinutes = GetConnectTimeDuration(RDL.Day.GetTimeAtPressures(), "IPAP");
                IDictionary<string, double> ipapHistogramData = GetHistogramChartData(RDL.Day.GetTimeAtPressures(), "IPAP");
                chartData.Add(typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart.IPAP).Name, ipapHistogramData);
                // Clearing the minutes after the IPAP pass leaves totalMinutesAtPressure holding
                // only EPAP minutes when the averaging below runs, while the raw sums keep what
                // both passes added.
                totalMinutesAtPressure = 0.0;
                connectDurationInMinutes = GetConnectTimeDuration(RDL.Day.GetTimeAtPressures(), "EPAP");
                IDictionary<string, double> epapHistogramData = GetHistogramChartData(RDL.Day.GetTimeAtPressures(), "EPAP");
                chartData.Add(typeof(CalveLin.ActiveReports.Therapy.DailyDetails.HistogramChart.EPAP).Name, epapHistogramData);
            }
            // Need this on total AHI...
            if (totalMinutesAtPressure > 0)
            {
                // Turns the weighted sums into average per-hour rates; for example, 120 minutes at
                // 2.0 per hour plus 60 minutes at 5.0 per hour gives (240 + 300) / 180 = 3.0.
                totalRawOA /= totalMinutesAtPressure;
                totalRawCA /= totalMinutesAtPressure;
                totalRawHypopnea /= totalMinutesAtPressure;
                // A zero AHI, whether passed in or left by the first constructor, is replaced by
                // the sum of the three averages, each rounded to one decimal before adding, e.g.
                // 3.0 + 0.4 + 1.2 = 4.6.
                if (this.totalAHI == 0)
                    this.totalAHI = (float)Math.Round(totalRawOA, 1) + (float)Math.Round(totalRawCA, 1) + (float)Math.Round(totalRawHypopnea, 1);
            }
        }

        /// <summary>
        /// Returns minutes from the first session's start to the last session's end, clamped to the
        /// day that begins at startDate; a null or empty list gives 0. Only the first and last
        /// entries are read, so gaps between sessions count toward the span, and the list must
        /// already be in time order.
        /// </summary>
        private double CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            TimeSpan totalDuration = new TimeSpan();
            if ((null != sessions) && (sessions.Count > 0))
            {
                // Both ends are cast to SessionInfoV6, so a session info of any other type raises
                // InvalidCastException here.
                DateTime start = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime end = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;

                // Get the first session time that falls in our day...
                DateTime sessionStart = start < startDate ? startDate : start;

                // Get the end time that falls in our day...
                DateTime sessionEnd = end > startDate.AddDays(1) ? startDate.AddDays(1) : end;
                // For example, sessions from 22:00 the previous evening to 06:00 clamp to
                // startDate through 06:00, giving 360 minutes. A window wholly before startDate
                // gives a negative value, which later checks treat the same as zero.
                totalDuration = sessionEnd - sessionStart;
            }

            return totalDuration.TotalMinutes;
        }

        /// <summary>
        /// Sums the chosen channel's counter over every pressure bucket and record for startDate,
        /// reading the counters as seconds, and returns minutes. It returns 0 when the window
        /// length is not positive, the data is null, the day key is missing or the channel name
        /// matches no case.
        /// </summary>
        private double GetConnectTimeDuration(IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> connectData, string histogramType)
        {
            double duration = 0;
            if ((totalSessionDurationInMinutes > 0) && (null != connectData) && (connectData.ContainsKey(startDate)))
            {
                // The bucket keys are copied to a list before the loop, and the bucket lists are
                // then fetched by key from the dictionary.
                List<int> keys = new List<int>(connectData[startDate].Keys);

                foreach (int key in keys)
                {
                    List<HistogramCounterAtPressureData> histoList = connectData[startDate][key];
                    foreach (HistogramCounterAtPressureData data in histoList)
                    {
                        if (IsHistogramDataAvailable(data, tableType))
                        {
                            switch (histogramType)
                            {
                                case "CPAP":
                                    // Each record must be a HistogramCounterAtPressureDataV5, or
                                    // the cast throws.
                                    duration += ((HistogramCounterAtPressureDataV5)data).CpapCounterAtPressure;
                                    break;

                                case "IPAP":
                                    duration += ((HistogramCounterAtPressureDataV5)data).IpapCounterAtPressure;
                                    break;

                                case "EPAP":
                                    duration += ((HistogramCounterAtPressureDataV5)data).EpapCounterAtPressure;
                                    break;
                            }
                        }
                    }
                }
            }
            // For example, counters of 1800 and 3600 add to 5400 seconds, which becomes 90
            // minutes.
            TimeSpan sessionDuration = TimeSpan.FromSeconds(duration);

            return sessionDuration.TotalMinutes;
        }
        /// <summary>
        /// Builds one channel's histogram as a map from generated field name to value. Each
        /// accepted record adds minutes at pressure, percent of connect time and per-hour event
        /// rates taken from GetCounterAtPressure. It also adds to the fields that ProcessReportData
        /// later averages into TotalAHI. Records that share a pressure add into the same keys.
        /// </summary>
        private IDictionary<string, double> GetHistogramChartData(IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> timeAtPressures, string histogramTypeName)
        {
            // A SortedList keeps the entries ordered by field name, and a repeated key is summed
            // in place instead of added twice, which would throw.
            IDictionary<string, double> dicHistogramData = new SortedList<string, double>();
            string FieldXName = string.Empty, FieldYName = string.Empty, FieldZName = string.Empty, FieldLimitationName = string.Empty,
                   FieldOSName = string.Empty, FieldCSName = string.Empty, FieldHName = string.Empty, FieldAHIName = string.Empty,
                   FieldNinetyPctName = string.Empty;
            double MinutesAtPressure = 0, PercentOfNight = 0;
            KeyValuePair<double, double> limitation = new KeyValuePair<double, double>(0, 0),
                                          snore = new KeyValuePair<double, double>(0, 0),
                                          centralApnea = new KeyValuePair<double, double>(0, 0),
                                          hypopnea = new KeyValuePair<double, double>(0, 0),
                                          rera = new KeyValuePair<double, double>(0, 0),
                                          obstructiveApnea = new KeyValuePair<double, double>(0, 0);
            double AHIData = 0;
            double sessionDurationInMinutes = 0.0;
            var ninetyPctDuration = TimeSpan.FromSeconds(0);
            double totalDurationInSeconds = 0.0;
            // Nothing is produced when there is no data or no entry for startDate, and the result
            // is then an empty map.
            if ((null != timeAtPressures) && (timeAtPressures.ContainsKey(startDate)))
            {
                List<int> keys = new List<int>(timeAtPressures[startDate].Keys);
                if (totalSessionDurationInMinutes > 0)
                {
                    // First pass: adds the channel's counter in seconds across all accepted
                    // records into totalDurationInSeconds, gated the same way as
                    // GetConnectTimeDuration.
                    foreach (int key in keys)
                    {
                        List<HistogramCounterAtPressureData> histoList = timeAtPressures[startDate][key];
                        foreach (HistogramCounterAtPressureData data in histoList)
                        {
                            if (IsHistogramDataAvailable(data, tableType))
                            {
                                switch (histogramTypeName)
                                {
                                    case "CPAP":
                                        ninetyPctDuration = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)data).CpapCounterAtPressure);
                                        totalDurationInSeconds += ninetyPctDuration.TotalSeconds;
                                        break;

                                    case "IPAP":
                                        ninetyPctDuration = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)data).IpapCounterAtPressure);
                                        totalDurationInSeconds += ninetyPctDuration.TotalSeconds;
                                        break;

                                    case "EPAP":
                                        ninetyPctDuration = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)data).EpapCounterAtPressure);
                                        totalDurationInSeconds += ninetyPctDuration.TotalSeconds;
                                        break;
                                }
                            }
                        }
                    }
                }
                // Second pass: builds the field values for each accepted record in bucket order.
                foreach (int key in keys)
                {
                    
                    List<HistogramCounterAtPressureData> histoList = timeAtPressures[startDate][key];
                    foreach (HistogramCounterAtPressureData data in histoList)
                    {
                        if (IsHistogramDataAvailable(data, tableType))
                        {
                            // Every per-record value is reset so a record that sets no field
                            // names, because the window is not positive or the channel is unknown,
                            // adds nothing to the map.
                            FieldXName = string.Empty;
                            FieldYName = string.Empty;
                            FieldZName = string.Empty;
                            FieldLimitationName = string.Empty;
                            FieldOSName = string.Empty;
                            FieldCSName = string.Empty;
                            FieldHName = string.Empty;
                            FieldAHIName = string.Empty;
                            FieldNinetyPctName = string.Empty;
                            MinutesAtPressure = 0.0;
                            PercentOfNight = 0.0;
                            limitation = new KeyValuePair<double, double>(0, 0);
                            snore = new KeyValuePair<double, double>(0, 0);
                            obstructiveApnea = new KeyValuePair<double, double>(0, 0);
                            centralApnea = new KeyValuePair<double, double>(0, 0);
                            rera = new KeyValuePair<double, double>(0, 0);
                            hypopnea = new KeyValuePair<double, double>(0, 0);
                            AHIData = 0;

                            // With no positive window, all names stay empty and every add below is
                            // skipped.
                            if (totalSessionDurationInMinutes > 0)
                            {
                                switch (histogramTypeName)
                                {
                                    case "CPAP":
                                        // Keys are "fldCPAP", then the string form of the CPAP
                                        // member, then the record's pressure. Here FieldZName
                                        // carries snore, FieldHName RERA, FieldOSName obstructive,
                                        // FieldCSName central and FieldNinetyPctName hypopnea.
                                        FieldXName = "fldCPAP" + CPAP.MinutesAtPressure.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldYName = "fldCPAP" + CPAP.PercentOfNight.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldLimitationName = "fldCPAP" + CPAP.FlowLimitation.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldZName = "fldCPAP" + CPAP.Snore.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldHName = "fldCPAP" + CPAP.RERA.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldOSName = "fldCPAP" + CPAP.ObstructedAirwayApnea.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldCSName = "fldCPAP" + CPAP.ClearAirwayApnea.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldNinetyPctName = "fldCPAP" + CPAP.Hypopnea.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldAHIName = "fldCPAP" + CPAP.AHI.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        // The counter is read as seconds. For example, 2700
                                        // seconds is 45 minutes, and with 180 connect minutes
                                        // PercentOfNight is 45 / 180 * 100 = 25.0.
                                        TimeSpan duration = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)data).CpapCounterAtPressure);
                                        MinutesAtPressure = duration.TotalMinutes;
                                        totalMinutesAtPressure += MinutesAtPressure;
                                        sessionDurationInMinutes += duration.TotalSeconds;
                                        PercentOfNight = (double)Math.Round(((duration.TotalMinutes / connectDurationInMinutes) * 100), 1);
                                        // Each event lookup passes this bucket's minutes so
                                        // GetCounterAtPressure can return a per-hour rate in the
                                        // pair's Value. Only that rate is used below.
                                        limitation = GetCounterAtPressure(RDL.Day.GetFlowLimitationAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        snore = GetCounterAtPressure(RDL.Day.GetSevereSnoreAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        centralApnea = GetCounterAtPressure(RDL.Day.GetClearAirwayApneasAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        obstructiveApnea = GetCounterAtPressure(RDL.Day.GetObstructedAirwayApneasAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        rera = GetCounterAtPressure(RDL.Day.GetRERAsAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        hypopnea = GetCounterAtPressure(RDL.Day.GetHypopneasAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        // The per-pressure AHI is the sum of the obstructive,
                                        // central and hypopnea per-hour rates, e.g. 1.3 + 0.0 +
                                        // 2.7 = 4.0.
                                        AHIData = obstructiveApnea.Value + centralApnea.Value + hypopnea.Value;
                                        // Rates are weighted by minutes so that dividing by
                                        // totalMinutesAtPressure in ProcessReportData gives a
                                        // time-weighted average.
                                        totalRawOA += (obstructiveApnea.Value * MinutesAtPressure);
                                        totalRawCA += (centralApnea.Value * MinutesAtPressure);
                                        totalRawHypopnea += (hypopnea.Value * MinutesAtPressure);
                                        break;

                                    case "IPAP":
                                        // The IPAP channel sets only minutes, percent, flow
                                        // limitation, RERA and hypopnea names, and adds only to
                                        // the hypopnea weighted sum.
                                        FieldXName = "fldIPAP" + IPAP.MinutesAtPressure.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldYName = "fldIPAP" + IPAP.PercentOfNight.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldLimitationName = "fldIPAP" + IPAP.FlowLimitation.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldHName = "fldIPAP" + IPAP.RERA.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldNinetyPctName = "fldIPAP" + IPAP.Hypopnea.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        TimeSpan ipapDuration = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)data).IpapCounterAtPressure);
                                        MinutesAtPressure = ipapDuration.TotalMinutes;
                                        totalMinutesAtPressure += MinutesAtPressure;
                                        sessionDurationInMinutes += ipapDuration.TotalSeconds;
                                        PercentOfNight = (double)Math.Round(((MinutesAtPressure / connectDurationInMinutes) * 100), 1);
                                        limitation = GetCounterAtPressure(RDL.Day.GetFlowLimitationAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        rera = GetCounterAtPressure(RDL.Day.GetRERAsAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        hypopnea = GetCounterAtPressure(RDL.Day.GetHypopneasAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        totalRawHypopnea += (hypopnea.Value * MinutesAtPressure);
                                        break;

                                    case "EPAP":
                                        // The EPAP channel sets only minutes, percent, snore,
                                        // central and obstructive names, and adds only to the
                                        // obstructive and central weighted sums. In bi-level mode,
                                        // this pass and the IPAP pass together supply all three
                                        // AHI components.
                                        FieldXName = "fldEPAP" + EPAP.MinutesAtPressure.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldYName = "fldEPAP" + EPAP.PercentOfNight.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldZName = "fldEPAP" + EPAP.Snore.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldOSName = "fldEPAP" + EPAP.ObstructedAirwayApnea.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        FieldCSName = "fldEPAP" + EPAP.ClearAirwayApnea.ToString() + ((HistogramCounterAtPressureDataV5)data).Pressure;
                                        TimeSpan epapDuration = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)data).EpapCounterAtPressure);
                                        MinutesAtPressure = epapDuration.TotalMinutes;
                                        totalMinutesAtPressure += MinutesAtPressure;
                                        sessionDurationInMinutes += epapDuration.TotalSeconds;
                                        PercentOfNight = (double)Math.Round(((MinutesAtPressure / connectDurationInMinutes) * 100), 1);
                                        snore = GetCounterAtPressure(RDL.Day.GetSevereSnoreAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        centralApnea = GetCounterAtPressure(RDL.Day.GetClearAirwayApneasAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        obstructiveApnea = GetCounterAtPressure(RDL.Day.GetObstructedAirwayApneasAtPressures(), MinutesAtPressure, ((HistogramCounterAtPressureDataV5)data).Pressure, histogramTypeName);
                                        totalRawOA += (obstructiveApnea.Value * MinutesAtPressure);
                                        totalRawCA += (centralApnea.Value * MinutesAtPressure);
                                        break;
                                }
                            }

                            // Minutes and percent are written for every channel; a pressure seen
                            // again adds to the existing entry rather than replacing it.
                            if (string.Empty != FieldXName)
                            {
                                if (false == dicHistogramData.ContainsKey(FieldXName))
                                    dicHistogramData.Add(new KeyValuePair<string, double>(FieldXName, MinutesAtPressure));
                                else
                                    dicHistogramData[FieldXName] = dicHistogramData[FieldXName] + MinutesAtPressure;
                            }
                            if (string.Empty != FieldYName)
                            {
                                if (false == dicHistogramData.ContainsKey(FieldYName))
                                    dicHistogramData.Add(new KeyValuePair<string, double>(FieldYName, PercentOfNight));
                                else
                                    dicHistogramData[FieldYName] = dicHistogramData[FieldYName] + PercentOfNight;
                            }

                            // The channel checks restrict which event keys each channel may write.
                            // They match the names each switch case sets, so the empty-name checks
                            // already exclude the others.
                            if ((histogramTypeName == "CPAP") || (histogramTypeName == "IPAP"))
                            {
                                if (string.Empty != FieldLimitationName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldLimitationName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldLimitationName, limitation.Value));
                                    else
                                        dicHistogramData[FieldLimitationName] = dicHistogramData[FieldLimitationName] + limitation.Value;
                                }
                            }

                            if ((histogramTypeName == "CPAP") || (histogramTypeName == "EPAP"))
                            {
                                if (string.Empty != FieldZName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldZName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldZName, snore.Value));
                                    else
                                        dicHistogramData[FieldZName] = dicHistogramData[FieldZName] + snore.Value;
                                }
                            }

                            if ((histogramTypeName == "CPAP") || (histogramTypeName == "EPAP"))
                            {
                                if (string.Empty != FieldCSName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldCSName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldCSName, centralApnea.Value));
                                    else
                                        dicHistogramData[FieldCSName] = dicHistogramData[FieldCSName] + centralApnea.Value;
                                }

                                if (string.Empty != FieldOSName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldOSName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldOSName, obstructiveApnea.Value));
                                    else
                                        dicHistogramData[FieldOSName] = dicHistogramData[FieldOSName] + obstructiveApnea.Value;
                                }
                            }
                            if ((histogramTypeName == "CPAP") || (histogramTypeName == "IPAP"))
                            {
                                if (string.Empty != FieldHName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldHName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldHName, rera.Value));
                                    else
                                        dicHistogramData[FieldHName] = dicHistogramData[FieldHName] + rera.Value;
                                }

                                if (string.Empty != FieldNinetyPctName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldNinetyPctName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldNinetyPctName, hypopnea.Value));
                                    else
                                        dicHistogramData[FieldNinetyPctName] = dicHistogramData[FieldNinetyPctName] + hypopnea.Value;
                                }

                                // A per-pressure AHI entry is produced only for CPAP, since only
                                // that case computes AHIData and sets FieldAHIName.
                                if (histogramTypeName == "CPAP" && string.Empty != FieldAHIName)
                                {
                                    if (false == dicHistogramData.ContainsKey(FieldAHIName))
                                        dicHistogramData.Add(new KeyValuePair<string, double>(FieldAHIName, AHIData));
                                    else
                                        dicHistogramData[FieldAHIName] = dicHistogramData[FieldAHIName] + AHIData;
                                }
                            }
                            
                        }
                    }
                }
            }
            // May be empty, as described above; ProcessReportData still stores it under the
            // channel name.
            return dicHistogramData;
        }

        /// <summary>
        /// Looks up the event records for startDate in the bucket at the given pressure and sums
        /// the channel's counter across the accepted ones. It returns that count as Key and the
        /// count per hour of minAtPressure as Value. A missing day or bucket gives an empty list
        /// and a result of (0, 0).
        /// </summary>
        private KeyValuePair<double, double> GetCounterAtPressure(IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> dataSet, double minAtPressure, double pressure, string histogramType)
        {
            SortedList<int, List<HistogramCounterAtPressureData>> sessionList = new SortedList<int, List<HistogramCounterAtPressureData>>();

            // Defaults to an empty list, so a missing day leads to an empty bucket lookup rather
            // than an exception.
            if (dataSet.ContainsKey(startDate))
                sessionList = dataSet[startDate];

            List<HistogramCounterAtPressureData> sessionDataList = new List<HistogramCounterAtPressureData>();

            // The pressure is truncated to an int bucket key, so 10.5 and 10.9 both read bucket
            // 10.
            if (sessionList.ContainsKey((int)pressure))
                sessionDataList = sessionList[(int)pressure];

            float metricCount = 0.0f;
            double metricPerHour = 0;

            foreach (HistogramCounterAtPressureData data in sessionDataList)
            {
                if (IsHistogramDataAvailable(data, tableType))
                {
                    switch (histogramType)
                    {
                        case "CPAP":
                            metricCount += ((HistogramCounterAtPressureDataV5)data).CpapCounterAtPressure;
                            break;

                        case "IPAP":
                            metricCount += ((HistogramCounterAtPressureDataV5)data).IpapCounterAtPressure;
                            break;

                        case "EPAP":
                            metricCount += ((HistogramCounterAtPressureDataV5)data).EpapCounterAtPressure;
                            break;
                    }

                    // The rate is recomputed after each record, so the final value reflects the
                    // full count; for example 3 events over 45 minutes gives 3 / 45 * 60 = 4.0.
                    // With zero minutes the rate stays 0 while the count is still summed.
                    if (0 < minAtPressure)
                        metricPerHour = (double)Math.Round(((metricCount / minAtPressure) * 60), 1);

                }
            }

            // The float count is widened to double for the pair's Key; in this class callers read
            // only the Value.
            return new KeyValuePair<double, double>((double)metricCount, metricPerHour);
        }

    }
}
