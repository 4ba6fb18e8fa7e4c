/*
 * Turns one therapy session's per-pressure histogram counters into labelled values for a
 * daily-details histogram chart. It also works out a session-wide AHI and the pressure at which
 * cumulative time first reaches 90 percent. The constructor stores the session and runs
 * ProcessReportData at once, which picks either the CPAP histogram or the IPAP and EPAP pair from
 * the therapy mode. For each histogram it first computes the connect time with
 * GetConnectTimeDuration, then builds the labelled values with GetHistogramChartData, which calls
 * GetCounterAtPressure for each event type at each pressure. Instance fields carry state between
 * these calls, so the connect time must be set before each chart pass, and every lookup is keyed
 * by the session's StartTime.
 */
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using System;
using System.Collections.Generic;

namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    /// <summary>
    /// All results are computed once in the constructor; the properties only return the stored
    /// values.
    /// </summary>
    internal class HistogramReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Session length in minutes from DateDiff; when it is not above zero, no pressure bucket
        /// is counted and the charts stay empty.
        /// </summary>
        private double sessionDurationInMinutes = 0;
        /// <summary>
        /// Connect time, in minutes, for the histogram being built; GetHistogramChartData divides
        /// by it for each bucket's percent of night, so it is reassigned before every chart pass.
        /// </summary>
        private double connectDurationInMinutes = 0;
        /// <summary>
        /// Sum of apnea rate times minutes at each pressure; ProcessReportData later divides it by
        /// total minutes, turning it into a minute-weighted average rate.
        /// </summary>
        private double totalRawApnea = 0;
        /// <summary>
        /// Same as totalRawApnea but for hypopneas, added to only by the CPAP and IPAP passes.
        /// </summary>
        private double totalRawHypopnea = 0;
        /// <summary>
        /// Minutes at pressure summed across buckets; it is the divisor for the raw totals at the
        /// end of ProcessReportData.
        /// </summary>
        private double totalMinutesAtPressure = 0;

        /// <summary>
        /// Weighted apnea rate plus weighted hypopnea rate, rounded to one decimal; stays 0 when no
        /// minutes were counted.
        /// </summary>
        private float totalAHI = 0;
        public float TotalAHI
        {
            get { return totalAHI; }
        }

        /// <summary>
        /// Header label of the first CPAP or IPAP pressure at which cumulative time reaches 90
        /// percent; stays empty when no bucket reaches it.
        /// </summary>
        string ninetyPctField = "";
        /// <summary>
        /// EPAP counterpart of NinetyPctField, set only by the EPAP pass.
        /// </summary>
        public string NinetyPctField1
        {
            get { return ninetyPctField1; }
        }
        public string NinetyPctField
        {
            get { return ninetyPctField; }
        }
        string ninetyPctField1 = "";

        CalveLin.TherapyDataContainers.PSTD.SessionInfo sessionInfo;
        public CalveLin.TherapyDataContainers.PSTD.SessionInfo Info
        {
            get { return sessionInfo; }
        }

        /// <summary>
        /// Maps a histogram name to its labelled values; the key is the Name of the matching
        /// HistogramChart nested type (CPAP, IPAP or EPAP). The sorted dictionary's Add throws on a
        /// duplicate key, so each mode branch adds each name at most once.
        /// </summary>
        private SortedDictionary<string, System.Collections.Generic.IDictionary<string, double>> chartData;
        public SortedDictionary<string, System.Collections.Generic.IDictionary<string, double>> ChartData
        {
            get { return chartData; }
        }

        /// <summary>
        /// The session info must be a SessionInfoV6, since it is cast to that type everywhere. Its
        /// StartTime must also be a key in the time-at-pressure data, which is read by indexer
        /// without a ContainsKey check.
        /// </summary>
        public HistogramReportLogic(TherapyDataReportLogic logic,
            CalveLin.TherapyDataContainers.PSTD.SessionInfo info) : base(logic)
        {
            this.sessionInfo = info;
            // Runs the whole calculation here, so the properties are filled as soon as the object
            // exists.
            ProcessReportData();
        }

        private void ProcessReportData()
        {
            // Resets the public outputs; the raw totals and minute sums rely on their field
            // initializers of zero.
            totalAHI = 0;
            // Whole-minute difference between StartTime and EndTime; further down only its sign
            // matters, as a guard.
            sessionDurationInMinutes = Encore.Utilities.Utility.DateDiff(Encore.Utilities.Utility.DatePart.Minute,
                ((SessionInfoV6)this.sessionInfo).StartTime, ((SessionInfoV6)this.sessionInfo).EndTime);
            chartData = new SortedDictionary<string, System.Collections.Generic.IDictionary<string, double>>();
            ninetyPctField = "";
            ninetyPctField1 = "";
            
            // These four modes all report from the CPAP counter of each bucket and produce one
            // chart.
            if (((SessionInfoV6)this.sessionInfo).TherapyMode == TherapyModes.CPAP ||
                ((SessionInfoV6)this.sessionInfo).TherapyMode == TherapyModes.APAP ||
                ((SessionInfoV6)this.sessionInfo).TherapyMode == TherapyModes.FIXEDBILEVEL ||
                ((SessionInfoV6)this.sessionInfo).TherapyMode == TherapyModes.iVAPS)
            {
                // Connect time has to be computed before GetHistogramChartData, because its
                // percent-of-night values divide by it.
                this.connectDurationInMinutes = GetConnectTimeDuration(this.RDL.Session.GetTimeAtPressures(),
                    "CPAP");
                IDictionary<string, double> CPAPChartData = GetHistogramChartData(this.RDL.Session.GetTimeAtPressures(),
                        "CPAP");
                chartData.Add(typeof(CalveLin.ActiveReports.DataContainers.HistogramChart.CPAP).Name,
                     CPAPChartData);
            }

            // Bilevel modes produce two charts, IPAP then EPAP, from the same pressure buckets.
            if (((SessionInfoV6)this.sessionInfo).TherapyMode == TherapyModes.BILEVEL ||
                ((SessionInfoV6)this.sessionInfo).TherapyMode == TherapyModes.BILEVELST)
            {
                this.connectDurationInMinutes = GetConnectTimeDuration(this.RDL.Session.GetTimeAtPressures(),
                    "IPAP");
                IDictionary<string, double> IPAPChartData = GetHistogramChartData(this.RDL.Session.GetTimeAtPressures(),
                        "IPAP");
                chartData.Add(typeof(CalveLin.ActiveReports.DataContainers.HistogramChart.IPAP).Name, IPAPChartData);
                // Resetting here drops the IPAP minutes, so after this branch the divisor holds
                // only EPAP minutes. The hypopnea total comes from the IPAP pass and the apnea
                // total from the EPAP pass.
                totalMinutesAtPressure = 0;
                // Recomputed so that EPAP percentages divide by EPAP connect time rather than the
                // IPAP value.
                this.connectDurationInMinutes = GetConnectTimeDuration(this.RDL.Session.GetTimeAtPressures(),
                    "EPAP");
                IDictionary<string, double> EPAPChartData = GetHistogramChartData(this.RDL.Session.GetTimeAtPressures(),
                        "EPAP");
                chartData.Add(typeof(CalveLin.ActiveReports.DataContainers.HistogramChart.EPAP).Name, EPAPChartData);
            }

			// With no minutes the division is skipped and TotalAHI stays 0. Example: 30 minutes at
			// an apnea rate of 12 and 90 minutes at 4 give a raw total of 720; divided by 120
			// minutes that is 6.0.
			if (totalMinutesAtPressure > 0)
			{
				totalRawApnea = Math.Round(totalRawApnea / totalMinutesAtPressure, 1);
				totalRawHypopnea = Math.Round(totalRawHypopnea / totalMinutesAtPressure, 1);
				// The two rounded averages are added and rounded again to one decimal.
				totalAHI = (float)Math.Round((totalRawApnea + totalRawHypopnea), 1);
			}
        }

        /// <summary>
        /// Adds up the seconds counter for the chosen type over every pressure bucket at the
        /// session start time and returns the sum as minutes, so 7200 seconds gives 120. It returns
        /// 0 when the session length is not positive or the type is not CPAP, IPAP or EPAP.
        /// </summary>
        private double GetConnectTimeDuration(IDictionary<DateTime, System.Collections.Generic.SortedList<int, HistogramCounterAtPressureData>> connectData,
            string histogramType)
        {
            double connectDurationInSeconds = 0;
            if (sessionDurationInMinutes > 0)
            {
                foreach (var val in connectData[((SessionInfoV6)this.sessionInfo).StartTime].Values)
                {
                    switch (histogramType)
                    {
                        case "CPAP":
                            connectDurationInSeconds = connectDurationInSeconds + ((HistogramCounterAtPressureDataV5)val).CpapCounterAtPressure;
                            break;
                        case "IPAP":
                            connectDurationInSeconds = connectDurationInSeconds + ((HistogramCounterAtPressureDataV5)val).IpapCounterAtPressure;
                            break;
                        case "EPAP":
                            connectDurationInSeconds = connectDurationInSeconds + ((HistogramCounterAtPressureDataV5)val).EpapCounterAtPressure;
                            break;
                    }
                }
            }
            TimeSpan timeSpan = TimeSpan.FromSeconds(connectDurationInSeconds);
            return timeSpan.TotalMinutes;
        }
        /// <summary>
        /// Builds one chart's label-to-value list in two passes over the same buckets, in the
        /// sorted list's integer key order. The first pass totals the seconds at all pressures so
        /// the second can track the cumulative share of time. The second pass emits minutes,
        /// percent of night and per-hour event rates for each bucket, under labels made of a
        /// prefix, a HistogramChart field name and the bucket's pressure.
        /// </summary>
        private System.Collections.Generic.IDictionary<string, double> GetHistogramChartData(IDictionary<DateTime, 
            System.Collections.Generic.SortedList<int, HistogramCounterAtPressureData>> timeAtPressures, string histogramTypeName)
        {
            // Sorted by label; Add throws if two buckets produce the same label.
            System.Collections.Generic.IDictionary<string, double> chartData =
                new System.Collections.Generic.SortedList<string, double>();
            string lblTotaliPAPinPressureAxis ="",
                 lblpercentageOfNight ="",
                 lblsnore = "",
                 lblFlowLimitation="",
                 lblNRAH ="",
                 lblObstructedAirwayApnea ="",
                 lblHypopnea ="",
                 lblAHI ="";

            double iPAP = 0;
            double totalCPAPDurationInSeconds = 0;
            KeyValuePair<double, double> flowLimitation, Snore, NRAH, OAA, Hypopnea;
            double AHI = 0;
            double totalPercentageOfNightInBilevelST = 0;
            TimeSpan timeSpan;
            // Local to this call, so each chart pass marks at most one 90 percent bucket.
            bool isninetyPctReached = false;
            TimeSpan timeSpan1;
            double totalIpapDuration = 0;
            // First pass: total seconds across all buckets, the denominator for the cumulative 90
            // percent test below.
            foreach (HistogramCounterAtPressureData val in timeAtPressures[((SessionInfoV6)this.sessionInfo).StartTime].Values)
            {
                if (sessionDurationInMinutes > 0)
                {
                    switch (histogramTypeName)
                    {
                        case "CPAP":
                            {
                                timeSpan1 = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)val).CpapCounterAtPressure);
                                totalIpapDuration += timeSpan1.TotalSeconds;
                                break;
                            }
                        case "IPAP":
                            {
                                timeSpan1 = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)val).IpapCounterAtPressure);
                                totalIpapDuration += timeSpan1.TotalSeconds;
                                break;
                            }
                        case "EPAP":
                            {
                                timeSpan1 = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)val).EpapCounterAtPressure);
                                totalIpapDuration += timeSpan1.TotalSeconds;
                                break;
                            }
                    }
                }
            }
            // Second pass, one bucket at a time.
            foreach (HistogramCounterAtPressureData val in timeAtPressures[((SessionInfoV6)this.sessionInfo).StartTime].Values)
            {
                // Labels and values are cleared for each bucket, so a label the switch leaves
                // empty is skipped below instead of reusing the previous bucket's value.
                lblTotaliPAPinPressureAxis = "";
                lblpercentageOfNight = "";
                lblFlowLimitation = "";
                lblsnore = "";
                lblNRAH = "";
                lblObstructedAirwayApnea = "";
                lblHypopnea =""; 
                lblAHI ="";

                iPAP = 0;
                totalPercentageOfNightInBilevelST = 0;

                flowLimitation = new KeyValuePair<double, double>(0, 0);
                Snore = new KeyValuePair<double, double>(0, 0);
                NRAH = new KeyValuePair<double, double>(0, 0);
                OAA = new KeyValuePair<double, double>(0, 0);
                Hypopnea = new KeyValuePair<double, double>(0, 0);
                AHI = 0;

                if (sessionDurationInMinutes > 0)
                {
                    switch (histogramTypeName)
                    {
                        case "CPAP":
                            lblTotaliPAPinPressureAxis = "fldCPAP" + HistogramChart.CPAP.MinutesAtPressure + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblpercentageOfNight = "fldCPAP" + HistogramChart.CPAP.PercentOfNight + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblFlowLimitation = "fldCPAP" + HistogramChart.CPAP.FlowLimitation + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblsnore = "fldCPAP" + HistogramChart.CPAP.Snore + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblNRAH = "fldCPAP" + HistogramChart.CPAP.NRAH + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblObstructedAirwayApnea = "fldCPAP" + HistogramChart.CPAP.ObstructedAirwayApnea + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblHypopnea = "fldCPAP" + HistogramChart.CPAP.Hypopnea + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblAHI = "fldCPAP" + HistogramChart.CPAP.AHI + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            // The counter is in seconds; 1800 seconds becomes 30 minutes here.
                            timeSpan = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)val).CpapCounterAtPressure);
                            iPAP = timeSpan.TotalMinutes;
                            // Feeds the session-wide divisor used at the end of ProcessReportData.
                            totalMinutesAtPressure += iPAP;
                            totalCPAPDurationInSeconds += timeSpan.TotalSeconds;
                            // Share of connect time at this pressure: 30 minutes out of 240 gives
                            // 12.5. If every counter is zero, connect time is 0 and this is 0/0,
                            // which yields NaN.
                            totalPercentageOfNightInBilevelST = (Math.Round(timeSpan.TotalMinutes / connectDurationInMinutes * 100, 1));
                            // Each call returns the raw count as Key and its per-hour rate as
                            // Value; only the rate is charted.
                            flowLimitation = GetCounterAtPressure(this.RDL.Session.GetFlowLimitationAtPressures(),
                                    iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            Snore = GetCounterAtPressure(this.RDL.Session.GetSevereSnoreAtPressures(),
                                 iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            NRAH = GetCounterAtPressure(this.RDL.Session.GetNRAHAtPressures(),
                                 iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            OAA = GetCounterAtPressure(this.RDL.Session.GetApneasAtPressures(),
                                   iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            Hypopnea = GetCounterAtPressure(this.RDL.Session.GetHypopneasAtPressures(),
                                   iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            // Per-bucket AHI is the sum of the apnea and hypopnea hourly rates.
                            AHI = OAA.Value + Hypopnea.Value;
                            // Rate times minutes, so dividing the sum by total minutes later gives
                            // a time-weighted rate.
                            totalRawApnea += OAA.Value * iPAP;
                            totalRawHypopnea += Hypopnea.Value * iPAP;
                            // Running share of time. With buckets of 600, 1200, 1800 and 400
                            // seconds (4000 in total), the shares are 15, 45, 90 and 100 percent,
                            // so the third bucket's pressure is recorded and later buckets are
                            // ignored.
                            if (((totalCPAPDurationInSeconds / totalIpapDuration) * 100) >= 90.0 && !isninetyPctReached)
                            {
                                ninetyPctField = "fldCPAPHeader" + ((HistogramCounterAtPressureDataV5)val).Pressure;
                                isninetyPctReached = true;
                            }
                            break;
                        // IPAP rows get no apnea or AHI label; only hypopneas feed the raw totals
                        // in this case.
                        case "IPAP":
                            lblTotaliPAPinPressureAxis = "fldIPAP" + HistogramChart.IPAP.MinutesAtPressure + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblpercentageOfNight = "fldIPAP" + HistogramChart.IPAP.PercentOfNight + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblFlowLimitation = "fldIPAP" + HistogramChart.IPAP.FlowLimitation + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblsnore = "fldIPAP" + HistogramChart.IPAP.Snore + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblNRAH = "fldIPAP" + HistogramChart.IPAP.NRAH + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblHypopnea = "fldIPAP" + HistogramChart.IPAP.Hypopnea + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            timeSpan = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)val).IpapCounterAtPressure);
                            iPAP = timeSpan.TotalMinutes;
                            totalMinutesAtPressure += iPAP;
                            totalCPAPDurationInSeconds += timeSpan.TotalSeconds;
                            totalPercentageOfNightInBilevelST = Math.Round(iPAP / connectDurationInMinutes * 100, 1);
                            flowLimitation = GetCounterAtPressure(this.RDL.Session.GetFlowLimitationAtPressures(),
                                   iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            Snore = GetCounterAtPressure(this.RDL.Session.GetSevereSnoreAtPressures(),
                                iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            NRAH = GetCounterAtPressure(this.RDL.Session.GetNRAHAtPressures(),
                             iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            Hypopnea = GetCounterAtPressure(this.RDL.Session.GetHypopneasAtPressures(),
                             iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            totalRawHypopnea += Hypopnea.Value * iPAP;
                            if (((totalCPAPDurationInSeconds / totalIpapDuration) * 100) >= 90.0 && !isninetyPctReached)
                            {
                                ninetyPctField = "fldIPAPHeader" + ((HistogramCounterAtPressureDataV5)val).Pressure;
                                isninetyPctReached = true;
                            }
                            break;
                        // EPAP rows get no hypopnea or AHI label; only apneas feed the raw totals
                        // in this case.
                        case "EPAP":
                            lblTotaliPAPinPressureAxis = "fldEPAP" + HistogramChart.EPAP.MinutesAtPressure + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblpercentageOfNight = "fldEPAP" + HistogramChart.EPAP.PercentOfNight + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblFlowLimitation = "fldEPAP" + HistogramChart.EPAP.FlowLimitation + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblsnore = "fldEPAP" + HistogramChart.EPAP.Snore + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblNRAH = "fldEPAP" + HistogramChart.EPAP.NRAH + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            lblObstructedAirwayApnea = "fldEPAP" + HistogramChart.EPAP.ObstructedAirwayApnea + ((HistogramCounterAtPressureDataV5)val).Pressure;
                            timeSpan = TimeSpan.FromSeconds(((HistogramCounterAtPressureDataV5)val).EpapCounterAtPressure);
                            iPAP = timeSpan.TotalMinutes;
                            totalMinutesAtPressure += iPAP;
                            totalCPAPDurationInSeconds += timeSpan.TotalSeconds;
                            totalPercentageOfNightInBilevelST = (Math.Round(iPAP / connectDurationInMinutes * 100, 1));
                            flowLimitation = GetCounterAtPressure(this.RDL.Session.GetFlowLimitationAtPressures(),
                                    iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            Snore = GetCounterAtPressure(this.RDL.Session.GetSevereSnoreAtPressures(),
                                iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            NRAH = GetCounterAtPressure(this.RDL.Session.GetNRAHAtPressures(),
                              iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            OAA = GetCounterAtPressure(this.RDL.Session.GetApneasAtPressures(),
                               iPAP, ((HistogramCounterAtPressureDataV5)val).Pressure, histogramTypeName);
                            totalRawApnea += OAA.Value * iPAP;
                            if (((totalCPAPDurationInSeconds / totalIpapDuration) * 100) >= 90.0 && !isninetyPctReached)
                            {
                                // The EPAP result goes to a separate field, so the IPAP result
                                // from the earlier pass is kept.
                                ninetyPctField1 = "fldEPAPHeader" + ((HistogramCounterAtPressureDataV5)val).Pressure;
                                isninetyPctReached = true;
                            }
                            break;
                    }
                }

                // Only labels set by the switch are added, so a session with no positive duration
                // yields an empty list.
                if (!string.IsNullOrEmpty(lblTotaliPAPinPressureAxis))
                {
                    chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblTotaliPAPinPressureAxis, iPAP));
                }
                if (!string.IsNullOrEmpty(lblpercentageOfNight))
                {
                    chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblpercentageOfNight, totalPercentageOfNightInBilevelST));
                }
                if (!string.IsNullOrEmpty(lblFlowLimitation))
                {
                    chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblFlowLimitation, flowLimitation.Value));
                }

                if (!string.IsNullOrEmpty(lblsnore))
                {
                    chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblsnore, Snore.Value));
                }

                if (!string.IsNullOrEmpty(lblNRAH))
                {
                    chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblNRAH, NRAH.Value));
                }
                // These type checks match the labels each case sets; the emptiness tests already
                // skip the others.
                if (histogramTypeName == "CPAP" || histogramTypeName == "EPAP")
                {
                    if (!string.IsNullOrEmpty(lblObstructedAirwayApnea))
                    {
                        chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblObstructedAirwayApnea, OAA.Value));
                    }
                }
                if (histogramTypeName == "CPAP" || histogramTypeName == "IPAP")
                {
                    if (!string.IsNullOrEmpty(lblHypopnea))
                    {
                        chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblHypopnea, Hypopnea.Value));
                    }
                }
                if (histogramTypeName == "CPAP")
                {
                    if (!string.IsNullOrEmpty(lblAHI))
                    {
                        chartData.Add(new System.Collections.Generic.KeyValuePair<string, double>(lblAHI, AHI ));
                    }
                }
            }
            return chartData;
        }

        /// <summary>
        /// Reads one event counter for one pressure and turns it into an hourly rate over the given
        /// minutes. A missing session entry acts as an empty list and a missing pressure as a count
        /// of 0. The raw count is returned as Key and the rate as Value.
        /// </summary>
        private KeyValuePair<double, double> GetCounterAtPressure(IDictionary<DateTime,
           System.Collections.Generic.SortedList<int, HistogramCounterAtPressureData>> dataSet, double minAtPressure, double pressure, string histogramType)
        {
            // Starts empty, so the lookups below find nothing when the data set has no entry for
            // this session.
            System.Collections.Generic.SortedList<int, HistogramCounterAtPressureData> pressureData = new System.Collections.Generic.SortedList<int, HistogramCounterAtPressureData>();
            if (dataSet.ContainsKey(((SessionInfoV6)this.sessionInfo).StartTime))
            {
                pressureData = dataSet[((SessionInfoV6)this.sessionInfo).StartTime];
            }
            float iPAP = 0;
            double PperMinute = 0;
            // The pressure is cast to int to match the bucket keys, so 10.5 reads bucket 10.
            if (pressureData.ContainsKey((int)pressure))
            {
                var obj = pressureData[(int)(pressure)];
                switch (histogramType)
                {
                    case "CPAP":
                        iPAP = ((HistogramCounterAtPressureDataV5)obj).CpapCounterAtPressure;
                        break;
                    case "IPAP":
                        iPAP = ((HistogramCounterAtPressureDataV5)obj).IpapCounterAtPressure;
                        break;
                    case "EPAP":
                        iPAP = ((HistogramCounterAtPressureDataV5)obj).EpapCounterAtPressure;
                        break;
                }
                
            }
            if (minAtPressure > 0)
            {
                // Count per minute scaled to per hour and rounded: 6 events over 30 minutes give
                // 12.0. With zero minutes the rate stays 0.
                PperMinute = Math.Round(iPAP / minAtPressure * 60, 1);
            }
            return new KeyValuePair<double, double>(iPAP, PperMinute);
        }
    }
}
