/*
 * Builds the data for a summary histogram report over a set of days, each given as a start time
 * mapped to an end time. The session's per-day pressure histograms are merged into one list per
 * event type, and time at each pressure becomes named report field values with percent-of-night
 * and events-per-hour figures. The constructor does all the work, so the properties only read
 * results. ProcessReportData merges the six histograms first, because GetCounterAtPressure looks
 * up these merged lists. It also sets the connect duration before each chart, because every
 * percent-of-night value divides by it. GetHistogramChartData adds to shared instance totals and
 * sets the ninety-percent header names, which ProcessReportData then uses for the overall AHI and
 * the charts.
 */
namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    using System;
    using System.Collections.Generic;

    using GrapeCity.ActiveReports;
    using Encore.Exception;
    using Encore.Utilities;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V5;
    using CalveLin.ActiveReports.Common;

    /// <summary>
    /// Report logic for clinical "Summary Histogram".
    /// </summary>
    internal class SummaryHistogramReportLogic : TherapyDataReportLogic
    {
        /// <summary>Ninety Pct Field</summary>
        string ninetyPctField = "";

        /// <summary>Ninety Pct Field1</summary>
        string ninetyPctField1 = "";

        /// <summary>Ninety Pct Field2</summary>
        string ninetyPctField2 = "";

        /// <summary>Start time</summary>
        private DateTime startTime;

        /// <summary>End time</summary>
        private DateTime endTime;
      
        /// <summary>Report type</summary> 
        private string reportType;

        /// <summary>Detailed days</summary>
        private IDictionary<DateTime, DateTime> detailedDays;

        /// <summary>Session duration in minutes</summary>
        private double sessionDurationInMinutes;

        /// <summary>Connect duration in minutes</summary>
        private double connectDurationInMinutes;

        /// <summary>Total Raw Apneas</summary>
        double totalRawApnea;

        /// <summary>Total Raw Hypopneas</summary>
        double totalRawHypopnea;

        /// <summary>Total Minutes at pressure</summary>
        float totalMinutesAtPressure;

        /// <summary>Total AHI</summary>
        double totalAHI;

        /// <summary>Chart Data</summary>
        SortedDictionary<string, IDictionary<string, double>> chartData;

        /// <summary>Time Spent At Pressure </summary>
        IDictionary<int, HistogramCounterAtPressureData> aggTimeAtPressures;

        /// <summary>Flow limitation data</summary>
        IDictionary<int, HistogramCounterAtPressureData> aggFlowLimitation;

        /// <summary>vib snore data</summary>
        IDictionary<int, HistogramCounterAtPressureData> aggVibSnore;

        /// <summary>NRAH data</summary>
        IDictionary<int, HistogramCounterAtPressureData> aggNrah;

        /// <summary>Apnea data</summary>
        IDictionary<int, HistogramCounterAtPressureData> aggApnea;

        /// <summary>Hypopnea data</summary>
        IDictionary<int, HistogramCounterAtPressureData> aggHypopnea;

        /// <summary>
        /// Gets Chart data
        /// </summary>
        public SortedDictionary<string, IDictionary<string, double>> ChartData
        {
            get
            {
                // Holds one entry for a "CPAP" report and two for a "BiLevel" report, keyed by the
                // nested chart type's name. Each entry maps a report field name to its value. It
                // stays empty for any other report type.
                return this.chartData;
            }
        }

        /// <summary>
        /// Gets Total AHI
        /// </summary>
        public double TotalAHI
        {
            get
            {
                // Rounded to one decimal. It is NaN or infinity when no minutes at pressure were
                // counted, because the division is floating point and does not throw.
                return this.totalAHI;
            }
        }

        /// <summary>
        /// Gets NinetyPctField1
        /// </summary>
        public string NinetyPctField1
        {
            get
            {
                // Holds the EPAP header field name of the pressure where cumulative time first
                // reached 90 percent. It is empty unless a BiLevel report got there.
                return this.ninetyPctField1;
            }
        }

        /// <summary>
        /// Gets NinetyPctField
        /// </summary>
        public string NinetyPctField
        {
            get
            {
                // Holds the CPAP header field name of the pressure where cumulative time first
                // reached 90 percent. It is empty otherwise.
                return this.ninetyPctField;
            }
        }

        /// <summary>
        /// Gets NinetyPctField2
        /// </summary>
        public string NinetyPctField2
        {
            get
            {
                // Holds the IPAP header field name set by a BiLevel report. It is empty until
                // then.
                return this.ninetyPctField2;
            }
        }

        /// <summary>
        /// Gets Start Time
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                // Taken from the last key in the day map's enumeration order.
                return this.startTime;
            }
        }

        /// <summary>
        /// Gets End Time
        /// </summary>
        public DateTime EndTime
        {
            get
            {
                // Taken from the first value in the day map's enumeration order.
                return this.endTime;
            }
        }

        /// <summary>
        /// Constructor to create and process the report data for "Summary Histogram" report
        /// </summary>
        /// <param name="days">SortedDictionary storing start time and end time</param>
        /// <param name="reportType">Report type CPAP or BiLevel</param>
        /// <param name="logic">Data Model</param>
        public SummaryHistogramReportLogic(IDictionary<DateTime, DateTime> days, 
            string reportType, 
            TherapyDataReportLogic logic)
            : base(logic)
        {          
            // Every helper below iterates this map. A day counts only if its key also appears as a
            // date key in the session's histogram dictionaries.
            this.detailedDays = days;
            // Only "CPAP" and "BiLevel" build charts, compared case-sensitively. Any other value
            // leaves ChartData empty.
            this.reportType = reportType;

            // All processing runs here, so an empty day map makes the constructor throw
            // EncoreNetException from GetStartTime.
            this.ProcessReportData();
        }

        /// <summary>
        /// Processes the report data for "Summary Histogram" report
        /// </summary>
        private void ProcessReportData()
        {
            this.chartData = new SortedDictionary<string, IDictionary<string, double>>();

            // Must run before the connect-duration and chart calls. Both of those return zero or
            // an empty result when this total is not positive.
            this.sessionDurationInMinutes = this.GetSessionDurationInMinutes();
            this.startTime = this.GetStartTime();
            this.endTime = this.GetEndTime();
            this.ninetyPctField = "";
            this.ninetyPctField1 = "";

            // Aggregate Histogram Counter at Pressure values
            this.aggTimeAtPressures = this.AggregateDetailedData(RDL.Session.GetTimeAtPressures());
            this.aggFlowLimitation = this.AggregateDetailedData(RDL.Session.GetFlowLimitationAtPressures());
            this.aggVibSnore = this.AggregateDetailedData(RDL.Session.GetSevereSnoreAtPressures());
            this.aggNrah = this.AggregateDetailedData(RDL.Session.GetNRAHAtPressures());
            this.aggApnea = this.AggregateDetailedData(RDL.Session.GetApneasAtPressures());
            this.aggHypopnea = this.AggregateDetailedData(RDL.Session.GetHypopneasAtPressures());

            if (this.reportType == "CPAP")
            {
                // Sums the raw per-day CPAP seconds over the selected days. The result is the
                // denominator of every CPAP percent-of-night value.
                this.connectDurationInMinutes = this.GetConnectTimeDuration(RDL.Session.GetTimeAtPressures(), "CPAP");
                // Besides returning the field values, this sets ninetyPctField and adds to the
                // minute and raw-event totals used for the AHI below.
                IDictionary<string, double> cpapHistogramData = this.GetHistogramChartData(this.aggTimeAtPressures, "CPAP");
                // Runs after GetHistogramChartData so the header name passed in is already filled.
                // The object is not kept, so its only effect comes from its constructor.
                new HistogramChart(cpapHistogramData, this.ninetyPctField, typeof(HistogramChart.CPAP), HistogramSection.SleepTherapy);
                // The key is the nested type's name, so a second Add with the same type would
                // throw ArgumentException.
                this.chartData.Add(typeof(HistogramChart.CPAP).Name, cpapHistogramData);      
            }

            if (this.reportType == "BiLevel")
            {              
                // IPAP percentages divide by time counted from the IPAP counters.
                this.connectDurationInMinutes = this.GetConnectTimeDuration(RDL.Session.GetTimeAtPressures(), "IPAP");
                IDictionary<string, double> ipapHistogramData = this.GetHistogramChartData(this.aggTimeAtPressures, "IPAP");
                new HistogramChart(ipapHistogramData, this.ninetyPctField2, typeof(HistogramChart.IPAP), HistogramSection.SleepTherapy);
                this.chartData.Add(typeof(HistogramChart.IPAP).Name, ipapHistogramData);
             
                // Clears the IPAP minutes, so the AHI divisor ends up counting only EPAP time. The
                // hypopnea total still comes from IPAP and the apnea total from EPAP.
                this.totalMinutesAtPressure = 0;
                // Replaces the IPAP connect time, so EPAP percentages divide by EPAP time.
                this.connectDurationInMinutes = this.GetConnectTimeDuration(RDL.Session.GetTimeAtPressures(), "EPAP");
                IDictionary<string, double> epapHistogramData = this.GetHistogramChartData(this.aggTimeAtPressures, "EPAP");
                new HistogramChart(epapHistogramData, this.ninetyPctField1, typeof(HistogramChart.EPAP), HistogramSection.SleepTherapy);
                this.chartData.Add(typeof(HistogramChart.EPAP).Name, epapHistogramData);    
            }

            // Example: 30 apneas and 15 hypopneas over 360 minutes give 45 / 360 * 60 = 7.5 events
            // per hour. With zero minutes the float divisor yields NaN or infinity, and Math.Round
            // passes that through.
            double ahi = ((this.totalRawApnea + this.totalRawHypopnea) / this.totalMinutesAtPressure) * 60;
            this.totalAHI = (double)Math.Round(ahi, 1);
        }

        /// <summary>
        /// Gets connect time duration in minutes from the given dictionary 
        /// </summary>
        /// <param name="connectData">The set of data to process</param>
        /// <param name="histogramType">Histogram type to calculate connect time</param>
        /// <returns>The connect time duration in minutes</returns>
        private double GetConnectTimeDuration(IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> connectData, string histogramType)
        {
            double connectTimeInSeconds = 0;

            // When the days span no positive number of minutes, nothing is summed and the result
            // is 0.
            if (this.sessionDurationInMinutes > 0)
            {
                foreach (System.DateTime key1 in this.detailedDays.Keys)
                {
                    // Days with no session data are skipped, so indexing below cannot throw
                    // KeyNotFoundException.
                    if (!connectData.ContainsKey(key1))
                    {
                        continue;
                    }

                    foreach (HistogramCounterAtPressureData histogramData in connectData[key1].Values)
                    {
                        // Each entry is cast to the V5 type, and any other subtype throws
                        // InvalidCastException. An unrecognized type name adds nothing.
                        switch (histogramType)
                        {
                            case "CPAP": connectTimeInSeconds += ((HistogramCounterAtPressureDataV5)histogramData).CpapCounterAtPressure;
                                break;
                            case "IPAP": connectTimeInSeconds += ((HistogramCounterAtPressureDataV5)histogramData).IpapCounterAtPressure;
                                break;
                            case "EPAP": connectTimeInSeconds += ((HistogramCounterAtPressureDataV5)histogramData).EpapCounterAtPressure;
                                break;
                        }                     
                    }
                }
            }

            // Counters are in seconds. For example, 5400 seconds becomes 90 minutes.
            TimeSpan dur = TimeSpan.FromSeconds(connectTimeInSeconds);
            return dur.TotalMinutes;
        }

        /// <summary>
        /// Gets session duration in minutes 
        /// </summary>
        /// <returns>The session duration in minutes</returns>
        private double GetSessionDurationInMinutes()
        {
            double sessionDurationInMinutes = 0;

            foreach (System.DateTime key1 in this.detailedDays.Keys)
            {
                // Each day adds the minute difference between its start key and end value, as
                // Utility.DateDiff reports it. For example, 22:00 to 06:00 the next morning adds
                // 480.
                sessionDurationInMinutes += Utility.DateDiff(Utility.DatePart.Minute, key1, this.detailedDays[key1]);
            }

            return sessionDurationInMinutes;
        }

        /// <summary>
        /// Gets start time
        /// </summary>
        /// <returns>The start time</returns>
        private DateTime GetStartTime()
        {
            // The list copies the keys in the map's own enumeration order, and that order decides
            // which key is picked.
            List<DateTime> startTimes = new List<DateTime>(this.detailedDays.Keys);
            DateTime startTime;

            if (startTimes.Count > 0)
            {
                 // The last key in that order is chosen, not a minimum or maximum.
                 startTime = startTimes[startTimes.Count - 1];                
            }
            else
            {
               // Reached with an empty day map. GetSessionDurationInMinutes has already run and
               // returned 0 by then, so the constructor fails here.
               throw new EncoreNetException("There is no start date for this summary");
            }

            return startTime;
        }

        /// <summary>
        /// Gets End Time
        /// </summary>
        /// <returns>The end time</returns>
        private DateTime GetEndTime()
        {
            List<DateTime> endTimes = new List<DateTime>(this.detailedDays.Values);
            DateTime endTime;

            if (endTimes.Count > 0)
            {
                 // The first value in enumeration order is chosen.
                 endTime = endTimes[0];
            }
            else
            {
               // This uses the same message as the start-time case. It is not reached in practice,
               // since an empty map already throws in GetStartTime.
               throw new EncoreNetException("There is no start date for this summary");
            }

            return endTime;
        }

        /// <summary>
        /// Returns aggregated data corresponding to given histogram.
        /// </summary>
        /// <param name="countersAtPressure">The set of data to process</param>        
        /// <returns>Aggegated data</returns>
        private IDictionary<int, HistogramCounterAtPressureData> AggregateDetailedData(IDictionary<DateTime, SortedList<int, HistogramCounterAtPressureData>> countersAtPressure)
        {
            // A SortedList, so the values come back in ascending integer pressure. The cumulative
            // ninety-percent scan in GetHistogramChartData depends on that order.
            IDictionary<int, HistogramCounterAtPressureData> aggregatedData = new SortedList<int, HistogramCounterAtPressureData>();
            int pressureValue;

            foreach (System.DateTime key1 in this.detailedDays.Keys)
            {
                // Days with no data for this histogram contribute nothing.
                if (countersAtPressure.ContainsKey(key1))
                {
                    foreach (HistogramCounterAtPressureData histogramDataAtPressure in countersAtPressure[key1].Values)
                    {
                        // The cast truncates, so entries at 10.0 and 10.5 both merge into key 10.
                        // The merged entry keeps the Pressure of the first one seen.
                        pressureValue = (int)((HistogramCounterAtPressureDataV5)histogramDataAtPressure).Pressure;

                        // All three counters are summed whatever the report type, so one merged
                        // list serves CPAP, IPAP and EPAP charts alike.
                        if (aggregatedData.ContainsKey(pressureValue))
                        {
                            ((HistogramCounterAtPressureDataV5)aggregatedData[pressureValue]).CpapCounterAtPressure = ((HistogramCounterAtPressureDataV5)aggregatedData[pressureValue]).CpapCounterAtPressure + ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).CpapCounterAtPressure;      
                            ((HistogramCounterAtPressureDataV5)aggregatedData[pressureValue]).EpapCounterAtPressure = ((HistogramCounterAtPressureDataV5)aggregatedData[pressureValue]).EpapCounterAtPressure + ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).EpapCounterAtPressure;
                            ((HistogramCounterAtPressureDataV5)aggregatedData[pressureValue]).IpapCounterAtPressure = ((HistogramCounterAtPressureDataV5)aggregatedData[pressureValue]).IpapCounterAtPressure + ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).IpapCounterAtPressure;
                        }
                        else
                        {
                            // A new object is created on first sight of a pressure. Later sums
                            // then go into this copy and leave the session's own entries
                            // unchanged.
                            HistogramCounterAtPressureData histoCounterData = new HistogramCounterAtPressureDataV5 { Pressure = ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).Pressure };
                           
                            ((HistogramCounterAtPressureDataV5)histoCounterData).CpapCounterAtPressure = ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).CpapCounterAtPressure;
                            ((HistogramCounterAtPressureDataV5)histoCounterData).EpapCounterAtPressure = ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).EpapCounterAtPressure;
                            ((HistogramCounterAtPressureDataV5)histoCounterData).IpapCounterAtPressure = ((HistogramCounterAtPressureDataV5)histogramDataAtPressure).IpapCounterAtPressure;
                                                                                
                            aggregatedData.Add(new KeyValuePair<int, HistogramCounterAtPressureData>(pressureValue, histoCounterData));
                        }
                    }
                }
            }

            // Empty when none of the selected days has data for this histogram.
            return aggregatedData;
        }
     
        /// <summary>
        /// Gets histogram chart data
        /// </summary>
        /// <param name="timeAtPressures">The set of data to process</param>
        /// <param name="histogramTypeName">Histogram type name</param>
        /// <returns>Histogram Chart Data</returns>
        private IDictionary<string, double> GetHistogramChartData(IDictionary<int, HistogramCounterAtPressureData> timeAtPressures , string histogramTypeName)
        {
            IDictionary<string, double> histogramData = new SortedList<string, double>();

            const string cpap = "CPAP";            
            const string ipap = "IPAP";
            const string epap = "EPAP";

            // Despite its name, this holds total minutes at all pressures for the chosen counter,
            // not a percentage.
            double totalMinAtPressPctOfSleepTime = 0;
            float cumulativeMinutesAtPressure = 0;
            bool ninetyPctFound = false;

            // The first pass totals time across all pressures, so the second pass can tell when
            // cumulative time crosses 90 percent.
            foreach (var dataAtPressure in timeAtPressures.Values)
            {
                if (this.sessionDurationInMinutes > 0)
                {
                    switch (histogramTypeName)
                    {
                        case cpap: TimeSpan timeAtcpapPress0 = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)dataAtPressure).CpapCounterAtPressure);
                                   totalMinAtPressPctOfSleepTime += timeAtcpapPress0.TotalMinutes;
                                   break;
                        case ipap: TimeSpan timeAtIpapPress0 = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)dataAtPressure).IpapCounterAtPressure);
                                   totalMinAtPressPctOfSleepTime += timeAtIpapPress0.TotalMinutes;
                                   break;
                        case epap: TimeSpan timeAtEpapPress0 = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)dataAtPressure).EpapCounterAtPressure);
                                   totalMinAtPressPctOfSleepTime += timeAtEpapPress0.TotalMinutes;
                                   break;
                    }
                }
            }

            // The second pass walks pressures in ascending order and builds one row of fields per
            // pressure.
            foreach (var dataAtPressure in timeAtPressures.Values)
            {
                string strMinsAtPressure = "";
                string strPctOfSleep = "";
                string strFlowLimitationPressure = "";
                string strSnorePressure = "";
                string strNRAHPressure = "";
                string strApneaPressure = "";
                string strHypopneaPressure = "";
                string strAHIPressure = "";
                float minutesAtPressure = 0;
                float percentOfSleep = 0;
                KeyValuePair<double, double> flowLimitationAtPressure = new KeyValuePair<double, double>(0, 0);
                KeyValuePair<double, double> snoreAtPressure = new KeyValuePair<double, double>(0, 0);
                KeyValuePair<double, double> NrahAtPressure = new KeyValuePair<double, double>(0, 0);
                KeyValuePair<double, double> apneaAtPressure = new KeyValuePair<double, double>(0, 0);
                KeyValuePair<double, double> hypopneaAtPressure = new KeyValuePair<double, double>(0, 0);
                double ahi = 0;

                // When session duration is zero, every field name stays empty and the method
                // returns an empty list.
                if (this.sessionDurationInMinutes > 0)
                {
                    switch (histogramTypeName)
                    {
                        case cpap:
                            // Each name joins a prefix, the enum member name and the pressure
                            // value, and must match a field name in the report layout.
                            strMinsAtPressure = "fldCPAP" + HistogramChart.CPAP.MinutesAtPressure.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strPctOfSleep = "fldCPAP" + HistogramChart.CPAP.PercentOfNight.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strFlowLimitationPressure = "fldCPAP" + HistogramChart.CPAP.FlowLimitation.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strSnorePressure = "fldCPAP" + HistogramChart.CPAP.Snore.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strNRAHPressure = "fldCPAP" + HistogramChart.CPAP.NRAH.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strApneaPressure = "fldCPAP" + HistogramChart.CPAP.ObstructedAirwayApnea.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strHypopneaPressure = "fldCPAP" + HistogramChart.CPAP.Hypopnea.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strAHIPressure = "fldCPAP" + HistogramChart.CPAP.AHI.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            TimeSpan dur1 = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)dataAtPressure).CpapCounterAtPressure);
                            minutesAtPressure = (float)dur1.TotalMinutes;
                            // Updates the instance total that ProcessReportData uses for the AHI.
                            // The cumulative figure is local to this histogram and feeds only the
                            // ninety-percent check.
                            totalMinutesAtPressure += minutesAtPressure;
                            cumulativeMinutesAtPressure += minutesAtPressure;
                            // Example: 45 minutes at this pressure out of 360 connect minutes
                            // gives 12.5. A zero connect duration gives infinity or NaN rather
                            // than throwing.
                            percentOfSleep = (float)Math.Round(((double)minutesAtPressure / connectDurationInMinutes) * 100d, 1);
                            // Each call returns the raw event count at this pressure as Key and
                            // the events-per-hour rate as Value.
                            flowLimitationAtPressure = this.GetCounterAtPressure(this.aggFlowLimitation, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            snoreAtPressure = this.GetCounterAtPressure(this.aggVibSnore, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            NrahAtPressure = this.GetCounterAtPressure(this.aggNrah, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            apneaAtPressure = this.GetCounterAtPressure(this.aggApnea, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            hypopneaAtPressure = this.GetCounterAtPressure(this.aggHypopnea, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            // The per-pressure AHI adds the two hourly rates. For example, 4.0
                            // apneas plus 2.5 hypopneas per hour gives 6.5.
                            ahi = apneaAtPressure.Value + hypopneaAtPressure.Value;
                            // Raw counts, not rates, are totalled for the overall AHI.
                            totalRawApnea += apneaAtPressure.Key;
                            totalRawHypopnea += hypopneaAtPressure.Key;

                            // Example: minutes of 100, 200, 60 and 40 (total 400) reach 25, 75 and
                            // then 90 percent, so the third pressure is chosen. The flag keeps
                            // later pressures from replacing it.
                            if (((cumulativeMinutesAtPressure / totalMinAtPressPctOfSleepTime) * 100 >= 90) && !ninetyPctFound)
                            {
                                this.ninetyPctField = "fldCPAPHeader" + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                                ninetyPctFound = true;
                            }

                            break;
                        case ipap:
                            // IPAP sets no apnea or AHI name, so those rows are skipped below.
                            strMinsAtPressure = "fldIPAP" + HistogramChart.IPAP.MinutesAtPressure.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strPctOfSleep = "fldIPAP" + HistogramChart.IPAP.PercentOfNight.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strFlowLimitationPressure = "fldIPAP" + HistogramChart.IPAP.FlowLimitation.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strSnorePressure = "fldIPAP" + HistogramChart.IPAP.Snore.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strNRAHPressure = "fldIPAP" + HistogramChart.IPAP.NRAH.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strHypopneaPressure = "fldIPAP" + HistogramChart.IPAP.Hypopnea.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            TimeSpan dur2 = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)dataAtPressure).IpapCounterAtPressure);
                            minutesAtPressure = (float)dur2.TotalMinutes;
                            totalMinutesAtPressure += minutesAtPressure;
                            cumulativeMinutesAtPressure += minutesAtPressure;
                            percentOfSleep = (float)Math.Round(((double)minutesAtPressure / connectDurationInMinutes) * 100d, 1);
                            flowLimitationAtPressure = this.GetCounterAtPressure(this.aggFlowLimitation, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            snoreAtPressure = this.GetCounterAtPressure(this.aggVibSnore, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            NrahAtPressure = this.GetCounterAtPressure(this.aggNrah, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            hypopneaAtPressure = this.GetCounterAtPressure(this.aggHypopnea, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            // In IPAP only hypopneas add to the raw totals.
                            totalRawHypopnea += hypopneaAtPressure.Key;
                            if (((cumulativeMinutesAtPressure / totalMinAtPressPctOfSleepTime) * 100 >= 90) && !ninetyPctFound)
                            {
                                // IPAP's header goes to the separate ninetyPctField2, so it does
                                // not overwrite the EPAP name.
                                this.ninetyPctField2 = "fldIPAPHeader" + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                                ninetyPctFound = true;
                            }

                            break;
                        case epap:
                            // EPAP sets no hypopnea or AHI name.
                            strMinsAtPressure = "fldEPAP" + HistogramChart.EPAP.MinutesAtPressure.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strPctOfSleep = "fldEPAP" + HistogramChart.EPAP.PercentOfNight.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strFlowLimitationPressure = "fldEPAP" + HistogramChart.EPAP.FlowLimitation.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strSnorePressure = "fldEPAP" + HistogramChart.EPAP.Snore.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strNRAHPressure = "fldEPAP" + HistogramChart.EPAP.NRAH.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            strApneaPressure = "fldEPAP" + HistogramChart.EPAP.ObstructedAirwayApnea.ToString() + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                            TimeSpan dur3 = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)dataAtPressure).EpapCounterAtPressure);
                            minutesAtPressure = (float)dur3.TotalMinutes;
                            percentOfSleep = (float)Math.Round(((double)minutesAtPressure / connectDurationInMinutes) * 100d, 1);     
                            flowLimitationAtPressure = this.GetCounterAtPressure(this.aggFlowLimitation, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            snoreAtPressure = this.GetCounterAtPressure(this.aggVibSnore, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            NrahAtPressure = this.GetCounterAtPressure(this.aggNrah, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            apneaAtPressure = this.GetCounterAtPressure(this.aggApnea, minutesAtPressure, (float)((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure, histogramTypeName);
                            // In EPAP only apneas add to the raw totals.
                            totalRawApnea += apneaAtPressure.Key;                           
                            // Running the totals after the event lookups changes nothing, since
                            // GetCounterAtPressure receives minutesAtPressure directly.
                            totalMinutesAtPressure += minutesAtPressure;
                            cumulativeMinutesAtPressure += minutesAtPressure;
                            if ((((cumulativeMinutesAtPressure / totalMinAtPressPctOfSleepTime) * 100) >= 90) && !ninetyPctFound)
                            {
                                this.ninetyPctField1 = "fldEPAPHeader" + ((HistogramCounterAtPressureDataV5)dataAtPressure).Pressure;
                                ninetyPctFound = true;
                            }

                            break;                      
                    }
                }

                // Only names set in the switch are added. SortedList.Add throws ArgumentException
                // if a name repeats.
                if (strMinsAtPressure != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strMinsAtPressure, minutesAtPressure));
                }

                if (strPctOfSleep != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strPctOfSleep, percentOfSleep));
                }

                if (strFlowLimitationPressure != "")
                {
                    // The stored value is the hourly rate, not the raw count.
                    histogramData.Add(new KeyValuePair<string, double>(strFlowLimitationPressure, flowLimitationAtPressure.Value));             
                }

                if (strSnorePressure != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strSnorePressure, snoreAtPressure.Value));
                }

                if (strNRAHPressure != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strNRAHPressure, NrahAtPressure.Value));
                }

                // Apnea rows appear only for CPAP and EPAP.
                if ((histogramTypeName == cpap || histogramTypeName == epap) && strApneaPressure != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strApneaPressure, apneaAtPressure.Value));
                }

                // Hypopnea rows appear only for CPAP and IPAP.
                if ((histogramTypeName == cpap || histogramTypeName == ipap) && strHypopneaPressure != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strHypopneaPressure, hypopneaAtPressure.Value));
                }

                // The AHI row appears only for CPAP.
                if (histogramTypeName == cpap && strAHIPressure != "")
                {
                    histogramData.Add(new KeyValuePair<string, double>(strAHIPressure, ahi));
                }
            }

            return histogramData;
        }

        /// <summary>
        /// Gets events count value for the event data
        /// </summary>
        /// <param name="dataSet">The set of data to process</param>
        /// <param name="minAtPressure">Minutes at pressure</param>
        /// <param name="pressure">Pressure</param>
        /// <param name="histogramType">Histogram Type</param>
        /// <returns>Count value for the event data</returns>
        private KeyValuePair<double, double> GetCounterAtPressure(IDictionary<int, HistogramCounterAtPressureData> dataSet,
                                                                  float minAtPressure,
                                                                  float pressure,
                                                                  string histogramType)
        {
            float eventsAtPressure = 0;
            double eventsPerHour = 0;

            // The pressure is truncated to match the integer keys from AggregateDetailedData. A
            // pressure with no entry gives a count of 0.
            if (dataSet.ContainsKey((int)pressure))
            {
                var dataAtPressure = dataSet[(int)pressure];

                // An unrecognized type leaves the count at 0.
                switch (histogramType)
                {
                    case "CPAP":
                        eventsAtPressure = ((HistogramCounterAtPressureDataV5)dataAtPressure).CpapCounterAtPressure;
                        break;
                    case "IPAP":
                        eventsAtPressure = ((HistogramCounterAtPressureDataV5)dataAtPressure).IpapCounterAtPressure;
                        break;
                    case "EPAP":
                        eventsAtPressure = ((HistogramCounterAtPressureDataV5)dataAtPressure).EpapCounterAtPressure;
                        break;               
                }
            }

            // When there are zero minutes at a pressure, the rate stays 0 instead of dividing by
            // zero.
            if (minAtPressure > 0)
            {
                // Example: 6 events over 90 minutes give 6 / 90 * 60 = 4.0 per hour.
                eventsPerHour = (double)Math.Round((eventsAtPressure / minAtPressure * 60), 1);
            }

            // Key carries the raw count, which feeds the overall AHI totals. Value carries the
            // hourly rate shown in the report.
            return new KeyValuePair<double, double>(eventsAtPressure, eventsPerHour);
        }
    }
}
