/*
 * Builds the per-pressure values of a multi-day summary histogram table for the chosen days and
 * therapy mode. The constructor does all the work at once. It totals the session time for the mode
 * and sums eight per-day counter histograms into one entry per whole-number pressure. It then
 * turns the time-at-pressure totals into named field values (minutes, percent of connect time,
 * events per hour), stored in ChartData under "CPAP", or under "IPAP" and "EPAP". Event sums kept
 * across those calls give the overall AHI in TotalAHI. Every counter item is read as
 * HistogramCounterAtPressureDataV5, and every session as SessionInfoV6.
 */
using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.ActiveReports.Therapy.DailyDetails;
using Encore.Exception;
using System.Windows.Forms;

namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    /// <summary>
    /// Report logic for the Nirvana summary histogram, built from a parent NirvanaReportLogic and a
    /// set of selected days; it is ready to read as soon as it is constructed.
    /// </summary>
    class NirvanaSummaryHistogramReportLogic : TherapyDataReportLogic
    {
        #region member variables
        private DateTime startTime;
        private DateTime endTime;
         private IList<DateTime> detailedHistogramDays;
        /// <summary>
        /// Total clamped session minutes for the mode; in this class it only acts as a gate, since
        /// no histogram fields are produced while it is zero.
        /// </summary>
        private double sessionDurationInMinutes;
        /// <summary>
        /// Minutes of time-at-pressure for the mode being charted, used as the denominator of
        /// percent of night; it is recomputed before each GetHistogramChartData call.
        /// </summary>
        private double connectDurationInMinutes;
        string ninetyPctField = string.Empty;
        string ninetyPctField1 = string.Empty;
        string ninetyPctField2 = string.Empty;
        DailyDetailsSummaryType tableType = DailyDetailsSummaryType.None;
        /// <summary>
        /// Until the end of ProcessReportData these three hold per-hour rate times minutes, which
        /// is 60 times the event count, summed over pressure bins; they are then divided by
        /// totalMinutesAtPressure.
        /// </summary>
        double totalRawOA = 0d;
        double totalRawCA = 0d;
        double totalRawHypopnea = 0d;
        /// <summary>
        /// Minutes summed over every charted bin; it is reset before the EPAP pass, so for bi-level
        /// it holds only EPAP minutes when the totals are divided.
        /// </summary>
        double totalMinutesAtPressure = 0d;
        /// <summary>
        /// Sum of the three rounded per-hour rates; it stays 0 when no minutes at pressure were
        /// charted.
        /// </summary>
        float totalAHI = 0;
        /// <summary>
        /// Parent logic that supplies the per-mode session dictionaries.
        /// </summary>
        private NirvanaReportLogic reportLogic;
        #endregion

        #region Nirvana specific hierarchy objects
        /// <summary>
        /// Outer key is the chart type name ("CPAP", "IPAP" or "EPAP"); the inner map goes from
        /// report field name to value.
        /// </summary>
        SortedDictionary<string, IDictionary<string, double>> chartData;
        
        /// <summary>
        /// Each agg* map holds counters summed over the selected days, keyed by the pressure
        /// truncated to an int and sorted in ascending order.
        /// </summary>
        IDictionary<int, HistogramCounterAtPressureData> aggTimeAtPressures;
        IDictionary<int, HistogramCounterAtPressureData> aggFlowLimitation;
        IDictionary<int, HistogramCounterAtPressureData> aggVibSnore;
        IDictionary<int, HistogramCounterAtPressureData> aggNrah;
        IDictionary<int, HistogramCounterAtPressureData> aggHypopnea;
        IDictionary<int, HistogramCounterAtPressureData> aggRERA;
        IDictionary<int, HistogramCounterAtPressureData> aggClearAirwayApnea;
        IDictionary<int, HistogramCounterAtPressureData> aggObstructedAirwayApnea;
        #endregion

        #region Constructor
        /// <summary>
        /// The cast throws InvalidCastException unless logic is a NirvanaReportLogic; an empty day
        /// list makes processing throw EncoreNetException.
        /// </summary>
        public NirvanaSummaryHistogramReportLogic(IList<DateTime> detailedHistogramDays, DailyDetailsSummaryType tableType, TherapyDataReportLogic logic)
            : base(logic)
        {
            this.detailedHistogramDays = detailedHistogramDays;
            this.tableType = tableType;
            this.reportLogic = (NirvanaReportLogic)logic;

            // All results are computed here, so the properties below hold final values once
            // construction returns.
            ProcessReportData();
        }
        #endregion

        #region public members

        /// <summary>
        /// Field values per chart type; it is empty for table types other than AutoCPAP and
        /// AutoBiLevel.
        /// </summary>
        public SortedDictionary<string, IDictionary<string, double>> ChartData
        {
            get
            {
                return chartData;
            }
        }

        /// <summary>
        /// Overall AHI for the selected days, summed from OA, CA and hypopnea rates that are each
        /// rounded to one decimal.
        /// </summary>
        public float TotalAHI
        {
            get
            {
                return totalAHI;
            }
        }

        public string NinetyPctField1
        {
            get
            {
                return ninetyPctField1;
            }
            set
            {
                ninetyPctField1 = value;
            }
        }

        public string NinetyPctField
        {
            get 
            { 
                return ninetyPctField; 
            }
            set
            {
                ninetyPctField = value;
            }
        }
        public string NinetyPctField2
        {
            get
            {
                return ninetyPctField2;
            }
            set
            {
                ninetyPctField2 = value;
            }
        }
        /// <summary>
        /// Earliest selected day.
        /// </summary>
        public DateTime StartTime
        {
            get { return startTime; }
        }

        /// <summary>
        /// Latest selected day.
        /// </summary>
        public DateTime EndTime
        {
            get { return endTime; }
        }
        #endregion

        #region execution logic
        /// <summary>
        /// Order matters: session duration gates every later step, the event sets must be
        /// aggregated before chart data reads them, and the connect duration must be set before the
        /// percentages that divide by it.
        /// </summary>
        private void ProcessReportData()
        {
            chartData = new SortedDictionary<string, IDictionary<string, double>>();

            // Any other table type leaves the session duration at 0, so no chart is added and all
            // totals stay zero.
            switch (tableType)
            {
                case DailyDetailsSummaryType.AutoBiLevel:
                    sessionDurationInMinutes = GetSessionDurationInMinutes(this.reportLogic.AutoBiLevelSessions);
                    break;
                case DailyDetailsSummaryType.AutoCPAP:
                    sessionDurationInMinutes = GetSessionDurationInMinutes(this.reportLogic.AutoCPAPSessions);
                    break;
            }

            // Throws when no days are selected, before any aggregation runs.
            this.startTime = GetStartTime();
            this.endTime = GetEndTime();
            ninetyPctField = "";
            ninetyPctField1 = "";
            // Each Day getter returns per-day histograms, and each is merged over the selected
            // days into one pressure-keyed set.
            this.aggTimeAtPressures = AggregateDetailedData(this.RDL.Day.GetTimeAtPressures(), tableType);
            this.aggFlowLimitation = AggregateDetailedData(this.RDL.Day.GetFlowLimitationAtPressures(), tableType);
            this.aggVibSnore = AggregateDetailedData(this.RDL.Day.GetSevereSnoreAtPressures(), tableType);
            this.aggNrah = AggregateDetailedData(this.RDL.Day.GetNRAHAtPressures(), tableType);
            this.aggHypopnea = AggregateDetailedData(this.RDL.Day.GetHypopneasAtPressures(), tableType);
            this.aggClearAirwayApnea = AggregateDetailedData(this.RDL.Day.GetClearAirwayApneasAtPressures(), tableType);
            this.aggObstructedAirwayApnea = AggregateDetailedData(this.RDL.Day.GetObstructedAirwayApneasAtPressures(), tableType);
            this.aggRERA = AggregateDetailedData(this.RDL.Day.GetRERAsAtPressures(), tableType);

            if(tableType == DailyDetailsSummaryType.AutoCPAP)
            {
                // Connect duration uses the raw per-day data and the same availability filter, so
                // it matches the sum of the aggregated CPAP minutes.
                this.connectDurationInMinutes = this.GetConnectTimeDuration(this.RDL.Day.GetTimeAtPressures(), "CPAP");
                IDictionary<string, double> cpapData = this.GetHistogramChartData(this.aggTimeAtPressures, "CPAP");
                
                HistogramChart cpapHistogramChart = new HistogramChart(cpapData,ninetyPctField,typeof(HistogramChart.CPAP),HistogramSection.QSeries);
                // The key is the nested type's name, so the chart is stored under "CPAP".
                this.chartData.Add(typeof(HistogramChart.CPAP).Name, cpapData);
                
            }
            if (tableType == DailyDetailsSummaryType.AutoBiLevel)
            {
                // Bi-level charts two series: IPAP first, then EPAP, each with its own connect
                // duration.
                this.connectDurationInMinutes = this.GetConnectTimeDuration(this.RDL.Day.GetTimeAtPressures(), "IPAP");
                IDictionary<string, double> ipapData = this.GetHistogramChartData(this.aggTimeAtPressures, "IPAP");
                HistogramChart ipapHistogramChart = new HistogramChart(ipapData, ninetyPctField2, typeof(HistogramChart.IPAP), HistogramSection.QSeries);
                this.chartData.Add(typeof(HistogramChart.IPAP).Name, ipapData);

                // Resets the minutes so the EPAP pass starts from zero, while the event totals
                // from the IPAP pass (hypopnea) are kept.
                totalMinutesAtPressure = 0;
                this.connectDurationInMinutes = this.GetConnectTimeDuration(this.RDL.Day.GetTimeAtPressures(), "EPAP");
                IDictionary<string, double> epapData = this.GetHistogramChartData(this.aggTimeAtPressures, "EPAP");
                HistogramChart epapHistogramChart = new HistogramChart(epapData, ninetyPctField1, typeof(HistogramChart.EPAP), HistogramSection.QSeries);
                this.chartData.Add(typeof(HistogramChart.EPAP).Name, epapData);

            }
            // Dividing gives weighted averages: for 6 OA events over 120 minutes the total is
            // 6×60=360, and 360/120 = 3.0 events per hour.
            if(totalMinutesAtPressure > 0)
            {
                totalRawOA /= totalMinutesAtPressure;
                totalRawCA /= totalMinutesAtPressure;
                totalRawHypopnea /= totalMinutesAtPressure;
                // Each rate is rounded to one decimal before summing, so for example
                // 3.04+1.26+0.95 gives 3.0+1.3+1.0 = 5.3.
                totalAHI = (float)Math.Round(totalRawOA, 1) + (float)Math.Round(totalRawCA, 1) + (float)Math.Round(totalRawHypopnea, 1);

            }
        }

        /// <summary>
        /// Sorts a copy, so the caller's day list keeps its order.
        /// </summary>
        private DateTime GetStartTime()
        {
            List<DateTime> selectedKeysList = new List<DateTime>(detailedHistogramDays);
            selectedKeysList.Sort();

            if(selectedKeysList.Count > 0)
            {
                return selectedKeysList[0];
            }

            // An empty selection has no start or end, so the summary cannot be built.
            throw new EncoreNetException("There is no start date for this summary");
        }

        /// <summary>
        /// Same sorting as GetStartTime, but returns the last element; it throws the same message
        /// when no days are selected.
        /// </summary>
        private DateTime GetEndTime()
        {
            List<DateTime> selectedKeysList = new List<DateTime>(detailedHistogramDays);
            selectedKeysList.Sort();

            if (selectedKeysList.Count > 0)
            {
                return selectedKeysList[selectedKeysList.Count - 1];
            }

            throw new EncoreNetException("There is no start date for this summary");
        }

        /// <summary>
        /// Sums, over every date and session, the part of each session that lies inside its actual
        /// start and end times, in minutes.
        /// </summary>
        private double GetSessionDurationInMinutes(IDictionary<DateTime, IList<GroupSessionInfo>> sessions)
        {
            TimeSpan totalDuration = new TimeSpan();

            if (sessions != null)
            {
                foreach (DateTime curDate in sessions.Keys)
                {
                    // Copies the session list so it can be indexed by position.
                    List<GroupSessionInfo> currentSessions = new List<GroupSessionInfo>(sessions[curDate]);

                    if (currentSessions.Count > 0)
                    {
                        for (int i = 0; i < currentSessions.Count; i++)
                        {
                            // Throws InvalidCastException if a session is not a SessionInfoV6.
                            DateTime start = ((SessionInfoV6)currentSessions[i].sessionInfo).StartTime;
                            DateTime end = ((SessionInfoV6)currentSessions[i].sessionInfo).EndTime;

                            // Moves the start forward to the actual start if the session began
                            // earlier.
                            DateTime correctStart = start < currentSessions[i].actualStartTime ? currentSessions[i].actualStartTime : start;

                            // Moves the stop back to the actual end if the session ran later; for
                            // example, a 22:00–06:00 session with actual times 22:30–05:45 counts
                            // 435 minutes.
                            DateTime correctStop = end > currentSessions[i].actualEndTime ? currentSessions[i].actualEndTime : end;
                            // correctStop is never after end, so this always yields correctStop.
                            DateTime effectiveEnd = end > correctStop ? correctStop : end;

                            totalDuration += effectiveEnd - (start < correctStart ? correctStart : start);
                        }
                    }
                }
            }

            // Returns 0 when sessions is null or empty.
            return totalDuration.TotalMinutes;
        }

        /// <summary>
        /// Merges per-day, per-pressure counter lists over the selected days into one counter per
        /// whole-number pressure, summing the CPAP, EPAP and IPAP counters separately.
        /// </summary>
        private IDictionary<int,HistogramCounterAtPressureData> AggregateDetailedData(IDictionary<DateTime, SortedList<int,List<HistogramCounterAtPressureData>>> countersAtPressure, DailyDetailsSummaryType tabletype)
        {
            IDictionary<int, HistogramCounterAtPressureData> retVal = new SortedList<int, HistogramCounterAtPressureData>();
            int pressure=0;
            HistogramCounterAtPressureData newItem;

            // Only a holder for TryGetValue; it is overwritten for each day.
            SortedList<int, List<HistogramCounterAtPressureData>> counterAtPressureData = new SortedList<int, List<HistogramCounterAtPressureData>>();

            if (detailedHistogramDays != null)
            {
                foreach (DateTime currentDay in detailedHistogramDays)
                {
                    // Days with no data are skipped; a day listed twice is added twice.
                    if (countersAtPressure.TryGetValue(currentDay, out counterAtPressureData))
                    {
                        // The inner key is not used for grouping; each item's own Pressure decides
                        // its bucket.
                        foreach (int key in counterAtPressureData.Keys)
                        {
                            List<HistogramCounterAtPressureData> tmpData = counterAtPressureData[key];

                            foreach (HistogramCounterAtPressureData hpData in tmpData)
                            {
                                // Only items accepted by IsHistogramDataAvailable for the table
                                // type are summed.
                                if (IsHistogramDataAvailable(hpData,tabletype))
                                {
                                    // Truncates toward zero, so items at 8.0 and 8.5 both land
                                    // under key 8.
                                    pressure = (int)(hpData as HistogramCounterAtPressureDataV5).Pressure;
                                    // An existing bucket adds the item's three counters to its
                                    // own.
                                    if (retVal.ContainsKey(pressure))
                                    {
                                        (retVal[pressure] as HistogramCounterAtPressureDataV5).CpapCounterAtPressure += (hpData as HistogramCounterAtPressureDataV5).CpapCounterAtPressure;
                                        (retVal[pressure] as HistogramCounterAtPressureDataV5).EpapCounterAtPressure += (hpData as HistogramCounterAtPressureDataV5).EpapCounterAtPressure;
                                        (retVal[pressure] as HistogramCounterAtPressureDataV5).IpapCounterAtPressure += (hpData as HistogramCounterAtPressureDataV5).IpapCounterAtPressure;
                                    }
                                    else
                                    {
                                        // A new object is created for a new pressure, so the
                                        // summing never changes the source items; it keeps the
                                        // Pressure of the first item in its bucket.
                                        newItem = new HistogramCounterAtPressureDataV5 { Pressure = (hpData as HistogramCounterAtPressureDataV5).Pressure };
                                        (newItem as HistogramCounterAtPressureDataV5).CpapCounterAtPressure = (hpData as HistogramCounterAtPressureDataV5).CpapCounterAtPressure;
                                        (newItem as HistogramCounterAtPressureDataV5).EpapCounterAtPressure = (hpData as HistogramCounterAtPressureDataV5).EpapCounterAtPressure;
                                        (newItem as HistogramCounterAtPressureDataV5).IpapCounterAtPressure = (hpData as HistogramCounterAtPressureDataV5).IpapCounterAtPressure;
                                        retVal.Add(new KeyValuePair<int, HistogramCounterAtPressureData>(pressure, newItem));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // SortedList gives the result in ascending pressure order, which is the order the bins
            // are later walked.
            return retVal;
        }

        /// <summary>
        /// Sums one counter type (CPAP, IPAP or EPAP) over the selected days, reads the sum as
        /// seconds, and returns minutes.
        /// </summary>
        private double GetConnectTimeDuration(IDictionary<DateTime, SortedList<int, List<HistogramCounterAtPressureData>>> connectData, string histogramType)
        {
            double connectionSeconds= 0;
            SortedList<int, List<HistogramCounterAtPressureData>> counterAtPressureData = new SortedList<int, List<HistogramCounterAtPressureData>>();

            // Returns 0 when no session time was found or no days are set.
            if (this.sessionDurationInMinutes > 0 && detailedHistogramDays != null)
            {
                foreach (DateTime currentDay in detailedHistogramDays)
                {
                    if (connectData.TryGetValue(currentDay, out counterAtPressureData))
                    {
                        foreach (int key in counterAtPressureData.Keys)
                        {
                            List<HistogramCounterAtPressureData> tmpData = counterAtPressureData[key];

                            foreach (HistogramCounterAtPressureData hpData in tmpData)
                            {
                                if (IsHistogramDataAvailable(hpData,tableType))
                                {
                                    // Any other histogram type adds nothing.
                                    switch (histogramType)
                                    {
                                        case "CPAP":
                                            connectionSeconds += (hpData as HistogramCounterAtPressureDataV5).CpapCounterAtPressure;
                                            break;
                                        case "IPAP":
                                            connectionSeconds += (hpData as HistogramCounterAtPressureDataV5).IpapCounterAtPressure;
                                            break;
                                        case "EPAP":
                                            connectionSeconds += (hpData as HistogramCounterAtPressureDataV5).EpapCounterAtPressure;
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // For example, 5400 counted seconds become 90 minutes.
            TimeSpan connectionTmspan = TimeSpan.FromSeconds(connectionSeconds);

            return connectionTmspan.TotalMinutes;
        }

        /// <summary>
        /// For each aggregated pressure bin, builds field names and values for the given mode and
        /// adds them to a sorted map; it also accumulates the class-wide minute and event totals.
        /// </summary>
        private IDictionary<string, double> GetHistogramChartData(IDictionary<int, HistogramCounterAtPressureData> timeAtPressures, string histogramTypeName)
        {
            IDictionary<string, double> seriesMaP = new SortedList<string, double>();
            string colMinAtPr = "", colPcOfNight = "", colFLimUGL = "", colSnoreUGL = "", colReraUGL = "", colRawOa = "", colRawCa = "", colRawHyp = "", colRawAHI = "";
            double millisPerBin = 0.0d;
            float connectionTime = 0;
            KeyValuePair<double, double> snorePercentage;
            KeyValuePair<double, double> flimPercentage = new KeyValuePair<double,double>(0,0);
            KeyValuePair<double, double> reraPercentage = new KeyValuePair<double, double>(0, 0);
            KeyValuePair<double, double> oaPercentage = new KeyValuePair<double, double>(0, 0);
            KeyValuePair<double, double> caPercentage = new KeyValuePair<double, double>(0, 0);
            KeyValuePair<double, double> hypPercentage = new KeyValuePair<double, double>(0, 0);
            double ahi = 0;
            TimeSpan chartingTime;
            double totalPercentage = 0;
            double totalConnectTime = 0;
            // A null input returns an empty map; with zero session minutes every name stays empty,
            // so nothing is added.
            if (timeAtPressures != null)
            {
                // Sums minutes over every bin for the mode into totalConnectTime.
                foreach (HistogramCounterAtPressureData data in timeAtPressures.Values)
                {

                    if (this.sessionDurationInMinutes > 0)
                    {
                        switch (histogramTypeName)
                        {
                            case "CPAP":
                                chartingTime = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)data).CpapCounterAtPressure);
                                totalConnectTime += chartingTime.TotalMinutes;
                                break;
                            case "IPAP":
                                chartingTime = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)data).IpapCounterAtPressure);
                                totalConnectTime += chartingTime.TotalMinutes;
                                break;
                            case "EPAP":
                                chartingTime = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)data).EpapCounterAtPressure);
                                totalConnectTime += chartingTime.TotalMinutes;
                                break;
                        }

                    }
                }

            // Second pass: one set of fields per pressure bin.
            foreach (HistogramCounterAtPressureData item in timeAtPressures.Values)
            {
                // Everything is cleared for each bin so values from the previous pressure cannot
                // be written under this one.
                colMinAtPr = "";
                colPcOfNight = "";
                colFLimUGL = "";
                colSnoreUGL = "";
                snorePercentage = new KeyValuePair<double, double>();
                flimPercentage = new KeyValuePair<double, double>(0, 0);
                reraPercentage = new KeyValuePair<double, double>(0, 0);
                oaPercentage = new KeyValuePair<double, double>(0, 0);
                caPercentage = new KeyValuePair<double, double>(0, 0);
                hypPercentage = new KeyValuePair<double, double>(0, 0);
                colReraUGL = "";
                colRawOa = "";
                colRawCa = "";
                colRawHyp = "";
                colRawAHI = "";
                ahi = 0;
                millisPerBin = 0;
                connectionTime = 0;

                // With no session time every field name stays empty and this bin adds nothing.
                if (this.sessionDurationInMinutes > 0)
                {
                        switch (histogramTypeName)
                        {
                            case "CPAP":
                                // A name is the mode prefix, the enum member name and the bin
                                // pressure, for example "fldCPAPMinutesAtPressure10" for pressure
                                // 10.
                                colMinAtPr = "fldCPAP"
                                    + HistogramChart.CPAP.MinutesAtPressure.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colPcOfNight = "fldCPAP"
                                    + HistogramChart.CPAP.PercentOfNight.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colFLimUGL = "fldCPAP"
                                    + HistogramChart.CPAP.FlowLimitation.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colSnoreUGL = "fldCPAP"
                                    + HistogramChart.CPAP.Snore.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colReraUGL = "fldCPAP"
                                    + HistogramChart.CPAP.RERA.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawOa = "fldCPAP"
                                    + HistogramChart.CPAP.ObstructedAirwayApnea.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawCa = "fldCPAP"
                                    + HistogramChart.CPAP.ClearAirwayApnea.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawHyp = "fldCPAP"
                                    + HistogramChart.CPAP.Hypopnea.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawAHI = "fldCPAP"
                                   + HistogramChart.CPAP.AHI.ToString()
                                   + ((HistogramCounterAtPressureDataV5)item).Pressure;


                                // Despite its name, millisPerBin holds minutes: the counter is
                                // read as seconds and converted.
                                chartingTime = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)item).CpapCounterAtPressure);
                                millisPerBin = chartingTime.TotalMinutes;
                                // CPAP minutes feed the overall AHI denominator.
                                totalMinutesAtPressure += millisPerBin;
                                totalConnectTime += millisPerBin;

                                // Share of connect time at this pressure, to one decimal: 90 of
                                // 360 minutes gives 25.0.
                                connectionTime = (float)Math.Round(millisPerBin / this.connectDurationInMinutes * 100, 1);
                                // Each event set is looked up at the same pressure and turned into
                                // events per hour over this bin's minutes; flow limitation and
                                // snore are rounded.
                                flimPercentage = GetCounterAtPressure(this.aggFlowLimitation, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName,true);
                                snorePercentage = GetCounterAtPressure(this.aggVibSnore, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName,true);
                                // RERA uses the default, so it is rounded too.
                                reraPercentage = GetCounterAtPressure(this.aggRERA, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName);
                                // Apnea and hypopnea rates stay unrounded so the totals below keep
                                // full precision.
                                caPercentage = GetCounterAtPressure(this.aggClearAirwayApnea, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName,false);
                                oaPercentage = GetCounterAtPressure(this.aggObstructedAirwayApnea, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName, false);
                                hypPercentage = GetCounterAtPressure(this.aggHypopnea, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName, false);
                                // Per-bin AHI sums the three rates after rounding each one to one
                                // decimal.
                                ahi = Math.Round(caPercentage.Value, 1) + Math.Round(oaPercentage.Value, 1) + Math.Round(hypPercentage.Value, 1);

                                // Rate times minutes equals 60 times the event count, so these
                                // totals divide back into an overall rate in ProcessReportData.
                                totalRawOA += oaPercentage.Value * millisPerBin;
                                totalRawCA += caPercentage.Value * millisPerBin;
                                totalRawHypopnea += hypPercentage.Value * millisPerBin;
                                
                                totalPercentage += connectionTime;

                                break;
                            // IPAP bins carry minutes, percent, flow limitation, RERA and hypopnea
                            // only.
                            case "IPAP":
                                colMinAtPr = "fldIPAP"
                                    + HistogramChart.IPAP.MinutesAtPressure.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colPcOfNight = "fldIPAP"
                                    + HistogramChart.IPAP.PercentOfNight.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colFLimUGL = "fldIPAP"
                                    + HistogramChart.IPAP.FlowLimitation.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colReraUGL = "fldIPAP"
                                    + HistogramChart.IPAP.RERA.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawHyp = "fldIPAP"
                                    + HistogramChart.IPAP.Hypopnea.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;

                                chartingTime = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)item).IpapCounterAtPressure);
                                millisPerBin = chartingTime.TotalMinutes;
                                totalMinutesAtPressure += millisPerBin;
                                totalConnectTime += millisPerBin;

                                connectionTime = (float)Math.Round(millisPerBin / this.connectDurationInMinutes * 100, 1);
                                flimPercentage = GetCounterAtPressure(this.aggFlowLimitation, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName);
                                reraPercentage = GetCounterAtPressure(this.aggRERA, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName);
                                hypPercentage = GetCounterAtPressure(this.aggHypopnea, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName, false);

                                // For bi-level, only hypopnea comes from the IPAP pass.
                                totalRawHypopnea += hypPercentage.Value * millisPerBin;
                                totalPercentage += connectionTime;
                                break;
                            // EPAP bins carry minutes, percent, snore, OA and CA.
                            case "EPAP":
                                colMinAtPr = "fldEPAP"
                                    + HistogramChart.EPAP.MinutesAtPressure.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colPcOfNight = "fldEPAP"
                                    + HistogramChart.EPAP.PercentOfNight.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colSnoreUGL = "fldEPAP"
                                    + HistogramChart.EPAP.Snore.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawOa = "fldEPAP"
                                    + HistogramChart.EPAP.ObstructedAirwayApnea.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;
                                colRawCa = "fldEPAP"
                                    + HistogramChart.EPAP.ClearAirwayApnea.ToString()
                                    + ((HistogramCounterAtPressureDataV5)item).Pressure;

                                chartingTime = TimeSpan.FromSeconds((double)((HistogramCounterAtPressureDataV5)item).EpapCounterAtPressure);
                                millisPerBin = chartingTime.TotalMinutes;

                                connectionTime = (float)Math.Round(millisPerBin / this.connectDurationInMinutes * 100, 1);
                                snorePercentage = GetCounterAtPressure(this.aggVibSnore, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName,true);
                                caPercentage = GetCounterAtPressure(this.aggClearAirwayApnea, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName,false);
                                oaPercentage = GetCounterAtPressure(this.aggObstructedAirwayApnea, millisPerBin, (item as HistogramCounterAtPressureDataV5).Pressure, histogramTypeName, false);

                                // For bi-level, OA and CA come from the EPAP pass.
                                totalRawOA += oaPercentage.Value * millisPerBin;
                                totalRawCA += caPercentage.Value * millisPerBin;
                                totalPercentage += connectionTime;
                                totalMinutesAtPressure += millisPerBin;
                                totalConnectTime += millisPerBin;
                                break;
                        }

                    }

                // SortedList.Add throws on a duplicate name; names stay unique because each
                // truncated pressure appears once.
                if (colMinAtPr != "")
                {
                    seriesMaP.Add(colMinAtPr, millisPerBin);
                }

                if (colPcOfNight != "")
                {
                    seriesMaP.Add(colPcOfNight, (double)connectionTime);
                }

                // The mode checks match the fields filled above, so a field is added only for the
                // modes that set its name.
                if (histogramTypeName == "CPAP" || histogramTypeName == "IPAP")
                {
                    if (colFLimUGL != "")
                    {
                        seriesMaP.Add(colFLimUGL, flimPercentage.Value);
                    }
                }
                if (histogramTypeName == "CPAP" || histogramTypeName == "EPAP")
                {
                    if (colSnoreUGL != "")
                    {
                        seriesMaP.Add(colSnoreUGL, snorePercentage.Value);
                    }
                }


                // OA and CA apply to CPAP and EPAP.
                if (histogramTypeName == "CPAP" || histogramTypeName == "EPAP")
                {
                    if (colRawOa != "")
                    {
                        seriesMaP.Add(colRawOa, oaPercentage.Value);
                    }
                    if (colRawCa != "")
                    {
                        seriesMaP.Add(colRawCa, caPercentage.Value);
                    }
                }
                // Hypopnea and RERA apply to CPAP and IPAP.
                if (histogramTypeName == "CPAP" || histogramTypeName == "IPAP")
                {
                    if (colRawHyp != "")
                    {
                        seriesMaP.Add(colRawHyp, hypPercentage.Value);
                    }

                    if (colReraUGL != "")
                    {
                        seriesMaP.Add(colReraUGL, reraPercentage.Value);
                    }
                }
                // Only CPAP gets a per-bin AHI field.
                if (histogramTypeName == "CPAP")
                {
                    if (colRawAHI != "")
                    {
                        seriesMaP.Add(colRawAHI, ahi);
                    }
                }
            }
            }
            // Names are ordered by string comparison, not by numeric pressure.
            return seriesMaP;
        }

        /// <summary>
        /// Returns the event counter for the mode at this pressure as Key, and as Value the events
        /// per hour over minAtPressure minutes: 3 events in 45 minutes gives 3/45×60 = 4.0.
        /// </summary>
        private KeyValuePair<double, double> GetCounterAtPressure(IDictionary<int, HistogramCounterAtPressureData> dataSet, double minAtPressure, float pressure, string histogramType, bool round = true)
        {
            float durationAtPressure = 0;
            double durationAtPressurePercentage = 0;

            // The lookup truncates the pressure the same way the aggregation did, so pressure 10.5
            // finds key 10.
            if (dataSet.ContainsKey((int)pressure))
            {
                HistogramCounterAtPressureData currentHistogramData = dataSet[(int)pressure];
                switch (histogramType)
                {
                    case "CPAP":
                        durationAtPressure = (float)(currentHistogramData as HistogramCounterAtPressureDataV5).CpapCounterAtPressure;
                        break;
                    case "IPAP":
                        durationAtPressure = (float)(currentHistogramData as HistogramCounterAtPressureDataV5).IpapCounterAtPressure;
                        break;
                    case "EPAP":
                        durationAtPressure = (float)(currentHistogramData as HistogramCounterAtPressureDataV5).EpapCounterAtPressure;
                        break;
                }
                // Zero minutes leaves the rate at 0 instead of dividing by zero; the counter is
                // still returned.
                if (minAtPressure > 0)
                {
                    if (round)
                    {
                        // Rounded to one decimal when round is true, the default.
                        durationAtPressurePercentage = (double)Math.Round((durationAtPressure / minAtPressure) * 60, 1);
                    }
                    else
                    {
                        durationAtPressurePercentage = (double)((durationAtPressure / minAtPressure) * 60);
                    }
                }
            }
            // With no entry at this pressure, both parts are 0.
            return new KeyValuePair<double, double>((double)durationAtPressure, durationAtPressurePercentage);
        }
        #endregion
    }
}
