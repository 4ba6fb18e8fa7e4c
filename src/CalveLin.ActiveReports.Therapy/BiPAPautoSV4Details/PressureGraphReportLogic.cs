namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using C1.Win.C1Chart;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.ActiveReports.Therapy.Utilities;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PSTD.V6;
    using CalveLin.TherapyDataContainers.PTD;

    /// <summary>
    /// Class for Pressure graph logic.
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        private float ninetyPercentEPAP;
        private float averagePS;
        private bool showModeLabel = false;

        private string therapyModeText = string.Empty;
        private string therapyModeVariantText = string.Empty;
        private string optiStartPressureText = string.Empty;
        /// <summary>
        /// -1 means no OptiStart pressure was read. It only changes when the last session's data
        /// source is Qseries, TLCseries or QxAirseries.
        /// </summary>
        private float optiStartPressure = -1;

        private IDictionary<PressureType, IList<ChartDataSeries>> chartData;
        private TimeSpan totalDuration;
        private DateTime startDate;
        private DateTime endDate;
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        private IList<GroupSessionInfo> sessions;

        /// <summary>
        /// Initializes a new instance of the <see cref="PressureGraphReportLogic"/> class
        /// </summary>
        /// <param name="logic">Therapy data instance</param>
        /// <param name="sessions">sessions</param>
        /// <param name="start">start</param>
        public PressureGraphReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            // The report covers exactly one day from start, and all clamping uses this window. The
            // data is processed here, so every property is filled once construction returns.
            this.startDate = start;
            this.endDate = start.AddDays(1.0);

            this.sessions = sessions;

            this.ProcessReportData();
        }

        /// <summary>
        /// Gets Total Duration.
        /// </summary>
        public TimeSpan TotalDuration
        {
            get { return this.totalDuration; }
        }

        /// <summary>
        /// Gets Ninety Percent EPAP.
        /// </summary>
        public float NinetyPercentEPAP
        {
            get { return this.ninetyPercentEPAP; }
        }

        /// <summary>
        /// Gets Average PS.
        /// </summary>
        public float AveragePS
        {
            get { return this.averagePS; }
        }

        /// <summary>
        /// Gets Chart Data.
        /// </summary>
        public IDictionary<PressureType, IList<ChartDataSeries>> ChartData
        {
            get { return this.chartData; }
        }

        /// <summary>
        /// Gets a value indicating whether to show mode label
        /// </summary>
        public bool ShowModeLabel
        {
            get
            {
                return this.showModeLabel;
            }
        }

        /// <summary>
        /// Gets therapy Mode text
        /// </summary>
        public string TherapyMode
        {
            get
            {
                return this.therapyModeText;
            }
        }

        /// <summary>
        /// Gets therapapy mode variant text
        /// </summary>
        public string TherapyModeVariant
        {
            get
            {
                return this.therapyModeVariantText;
            }
        }

        /// <summary>
        /// Gets the OptiStart Pressure Text
        /// </summary>
        internal string OptiStartPressureText
        {
            get
            {
                return this.optiStartPressureText;
            }
        }

        /// <summary>
        /// Gets the OptiStart Pressure value cm-H2O
        /// </summary>
        internal float OptiStartPressure
        {
            get
            {
                return this.optiStartPressure;
            }
        }

        /// <summary>
        /// Process Report's dataset
        /// </summary>
        private void ProcessReportData()
        {
            // CalculateTotalDuration must run first, because the loaders below place points
            // relative to actualStart and use totalDuration as the right edge.
            this.CalculateTotalDuration(this.sessions);

            this.chartData = new Dictionary<PressureType, IList<ChartDataSeries>>();

            // IPAPRange pairs the max attained IPAP, plotted as Y, with the min attained IPAP,
            // plotted as Y1.
            this.LoadPressureData(PressureType.EPAP, this.RDL.Session.GetEpapPressurePoint(), null, this.sessions);
            this.LoadPressureData(PressureType.IPAP, this.RDL.Session.GetIpapPressurePoint(), null, this.sessions);
            this.LoadPressureData(PressureType.IPAPRange, this.RDL.Session.GetMaxAttainedIpapPressurePoint(), this.RDL.Session.GetMinAttainedIpapPressurePoint(), this.sessions);
            this.LoadPressureData(PressureType.MaxPressureSetting, this.RDL.Session.GetMaxPressureSetting(), null, this.sessions);
            this.LoadPressureData(PressureType.MinEPAPSetting, this.RDL.Session.GetMinEpapPressureSetting(), null, this.sessions);

            this.ninetyPercentEPAP = this.GetAverageValue(this.RDL.Session.GetTrendNinetyPercentEpap(), this.sessions);
            this.averagePS = this.GetAverageValue(this.RDL.Session.GetTrendAvgPressureSupport(), sessions);

            // Indexing the last session needs at least one session. Every sessionInfo must be a
            // SessionInfoV6, or the casts throw InvalidCastException.
            int lastChunk = this.sessions.Count - 1;
            // Only these three data sources set the mode label, the mode text and the OptiStart
            // pressure. For any other source these keep their initial values: false, empty and -1.
            if (((SessionInfoV6)this.sessions[lastChunk].sessionInfo).DataSource == DeviceDataSource.Qseries
                || ((SessionInfoV6)this.sessions[lastChunk].sessionInfo).DataSource == DeviceDataSource.TLCseries
                || ((SessionInfoV6)this.sessions[lastChunk].sessionInfo).DataSource == DeviceDataSource.QxAirseries)
            {
                this.showModeLabel = true;
                // The resource key is "TherapyMode_" followed by the TherapyMode value as a
                // string. ResourceManager.GetString returns null when no such key exists.
                this.therapyModeText = Resources.ResourceManager.GetString("TherapyMode_" + ((SessionInfoV6)this.sessions[lastChunk].sessionInfo).TherapyMode);
                this.optiStartPressure = this.GetValue(this.startDate, this.RDL.Day.GetOpeningAdaptiveThresholdPressure());
                this.optiStartPressureText = Resources.PressureType_OptiStartPressure;
            }

            // The mode variant text is set for every data source and comes from the last session.
            TherapyModeVariantFlags flags = ((SessionInfoV6)this.sessions[lastChunk].sessionInfo).ModeVariant;
            this.therapyModeVariantText = GetTherapyModeVariantString(flags);
        }

        /// <summary>
        /// Method to Calculate Total Duration
        /// </summary>
        /// <param name="sessions">session</param>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            // Clamps the first session's start and the last session's end to the report day
            // [startDate, endDate]. The sessions are expected in time order. Example: for a day
            // from 12:00 to 12:00 next day, sessions running 22:00 to 06:00 give 8 h, and a last
            // session ending at 14:00 next day is cut to 12:00. With no sessions, every field
            // keeps its default value.
            if (sessions.Count > 0)
            {
                DateTime startTime = ((SessionInfoV6)sessions[0].sessionInfo).StartTime;
                DateTime endTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                this.actualStart = startTime < this.startDate ? this.startDate : startTime;
                this.actualEnd = endTime > this.endDate ? this.endDate : endTime;
                // This equals actualEnd minus actualStart. Its TotalHours is the right-hand X edge
                // used by the plotting methods.
                this.totalDuration = ((endTime > this.endDate ? this.endDate : endTime) - (startTime < this.startDate ? this.startDate : startTime));
                this.lastSessionStartTime = ((SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Method to get average values
        /// </summary>
        /// <param name="averageValues">averageValues</param>
        /// <param name="sessions">sessions</param>
        /// <returns>average value</returns>
        private float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions)
        {
            // Time-weighted average over the sessions. Each session's value is weighted by its
            // connect time from GetSplitConnectTime, the sum is divided by the total connect time,
            // and the result is rounded to one decimal. Example: 4.0 over 7200 s and 6.0 over 3600
            // s give 50400 / 10800 = 4.67, returned as 4.7.
            TimeSpan connectorTotalTime = new TimeSpan(0, 0, 0);
            bool splitSessionPass = true;
            float valueSeconds, value = 0;
            float averageValue = 0;
            IDictionary<DateTime, List<RelativeTimeData>> connectorvalues = this.RDL.Session.GetConnectors();
            for (int i = 0; i < sessions.Count; i++)
            {
                TimeSpan timeFromQSeriesSession = TimeSpan.Zero;
                List<RelativeTimeData> connectors;
                // Both dictionaries are keyed by session StartTime. A session without connector
                // entries gets zero weight, so its value drops out of the average even when one
                // exists.
                if (connectorvalues.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out connectors))
                {
                    timeFromQSeriesSession = this.GetSplitConnectTime(sessions[i], connectors, ref splitSessionPass);
                    connectorTotalTime += timeFromQSeriesSession;
                }

                if (averageValues.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out valueSeconds))
                {
                    value += valueSeconds * (float)timeFromQSeriesSession.TotalSeconds;
                }
            }

            // With no connect time at all the result stays 0 instead of dividing by zero.
            if (connectorTotalTime > TimeSpan.Zero)
            {
                averageValue = (float)Math.Round(value / connectorTotalTime.TotalSeconds, 1);
            }

            return averageValue;
        }

        /// <summary>
        /// Get split connect time
        /// </summary>
        /// <param name="asv4Session">ASV4 session</param>
        /// <param name="relativeTimeData">connector relative time data</param>
        /// <param name="splitSessionPass">True for Split session, false for other</param>
        /// <returns>connect time from ASV4 chunk</returns>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo asv4Session, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            // Sums the connector time of one session that falls between the session's actual start
            // and end times. An entry's time is the session StartTime plus its RelativeTime.
            // Entries with a negative RelativeTime or a duration of -1 seconds add nothing.
            TimeSpan connectorTotalTime = TimeSpan.Zero;
            /** lastRelTime is the last relative time using which it can be determined that ASV4 protocol is active. **/
            TimeSpan lastRelTime = TimeSpan.Zero;
            DateTime sessionStartTime;

            /** Used to calculate connect time, if the session has split in between therapy days */
            if (((SessionInfoV6)asv4Session.sessionInfo).StartTime < asv4Session.actualStartTime)
            {
                // A session that began before its actual start time is only counted from the
                // actual start time onward.
                sessionStartTime = asv4Session.actualStartTime;
            }
            else
            {
                sessionStartTime = ((SessionInfoV6)asv4Session.sessionInfo).StartTime;
            }

            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                TimeSpan difinlastsess = TimeSpan.Zero;

                /** Check if the session falls within therpy day */
                if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(lastRelTime) <= asv4Session.actualEndTime)
                {
                    /** Check if connector data falls within Qseries and ASV4 session, this condition reduces the number of calculations that needs to be carried out */
                    if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= sessionStartTime)
                    {
                        if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= asv4Session.actualEndTime)
                        {
                            if (relativeTimeData[i].Duration.TotalSeconds != -1)
                            {
                                /** Check if there are any missing timestamps, since event flags are not added sometimes */
                                if (relativeTimeData[i].RelativeTime > lastRelTime)
                                {
                                    lastRelTime = relativeTimeData[i].RelativeTime;
                                }

                                if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                {
                                    // This entry runs past actualEndTime, so only the part up to
                                    // actualEndTime counts. Example: an entry starting 1 h before
                                    // actualEndTime with a 3 h duration overshoots by 2 h, so 1 h
                                    // is counted.
                                    if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= asv4Session.actualEndTime
                                        && ((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= asv4Session.actualStartTime)
                                    {
                                        TimeSpan difference = (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - asv4Session.actualEndTime);
                                        difinlastsess = relativeTimeData[i].Duration - difference;
                                    }
                                    else if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= asv4Session.actualStartTime && (((SessionInfoV6)asv4Session.sessionInfo).StartTime <= asv4Session.actualStartTime))
                                    {
                                        // splitSessionPass is shared by reference across all
                                        // sessions of one GetAverageValue call. Only the first
                                        // entry that reaches actualStartTime is trimmed; later
                                        // entries count their full duration.
                                        if (splitSessionPass)
                                        {
                                            if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= asv4Session.actualStartTime)
                                            {
                                                difinlastsess = relativeTimeData[i].Duration;
                                                splitSessionPass = false;
                                            }

                                            // This entry straddles actualStartTime, so only the
                                            // part after it counts. Example: an entry starting 30
                                            // min before it with a 2 h duration gives 1.5 h. When
                                            // the entry starts exactly at actualStartTime both
                                            // checks hold, and both give the full duration.
                                            if (((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= asv4Session.actualStartTime)
                                            {
                                                difinlastsess = ((SessionInfoV6)asv4Session.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - asv4Session.actualStartTime;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            difinlastsess = relativeTimeData[i].Duration;
                                        }
                                    }
                                    else
                                    {
                                        difinlastsess = relativeTimeData[i].Duration;
                                    }
                                }
                            }

                            // This runs for every entry inside the window, including those that
                            // added no connect time.
                            lastRelTime += relativeTimeData[i].Duration;

                            connectorTotalTime += difinlastsess;
                        }
                    }
                }
            }

            return connectorTotalTime;
        }

        /// <summary>
        /// Method to load pressure data
        /// </summary>
        /// <param name="pressureType">pressure type</param>
        /// <param name="pressureData">pressure data</param>
        /// <param name="pressureData1">pressure data 1, this is used to plot IPAP Range type</param>
        /// <param name="sessions">sessions</param>
        private void LoadPressureData(
            PressureType pressureType,
            IDictionary<DateTime, List<RelativeTimeData>> pressureData,
            IDictionary<DateTime, List<RelativeTimeData>> pressureData1,
            IList<GroupSessionInfo> sessions)
        {
            // Builds one series per session, in session order, and appends it to the list for
            // pressureType. pressureData1 is only read for IPAPRange and may be null otherwise.
            for (int i = 0; i < sessions.Count; i++)
            {
                /** charDataSeries is created at every session, since the data may split and jump between different days.
                 * This method sees to that the data is plotted correctly accordingly */
                ChartDataSeries chartDataSeries = null;

                List<RelativeTimeData> pressureList;
                // A session missing from pressureData still gets an empty series with float X, Y
                // and Y1, so the list normally has one series per session.
                if (!pressureData.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out pressureList))
                {
                    chartDataSeries = new ChartDataSeries();
                    chartDataSeries.X.DataType = typeof(float);
                    chartDataSeries.Y.DataType = typeof(float);
                    chartDataSeries.Y1.DataType = typeof(float);
                }
                else
                {
                    switch (pressureType)
                    {
                        case PressureType.IPAPRange:
                            List<RelativeTimeData> pressureList1;
                            if (!pressureData1.TryGetValue(((SessionInfoV6)sessions[i].sessionInfo).StartTime, out pressureList1))
                            {
                                // This is the only path that adds nothing for a session: the max
                                // data exists but the min data does not. It leaves the IPAPRange
                                // list shorter than the session list.
                                break;
                            }

                            chartDataSeries = this.LoadIPAPRangeDataPoints(pressureType, pressureList, pressureList1, sessions[i]);
                            break;
                        case PressureType.EPAP:
                        case PressureType.IPAP:
                        case PressureType.MaxPressureSetting:
                        case PressureType.MinEPAPSetting:
                            chartDataSeries = this.LoadPressureDataPoints(pressureList, sessions[i]);
                            break;
                        // ProcessReportData passes only the five types above, so it never reaches
                        // this branch.
                        default:
                            chartDataSeries = this.LoadPressureDataPointsWithoutDuration(pressureList, sessions[i]);
                            break;
                    }
                }

                /** We add chartDataSeries to the chartDAtaSeries object */
                if (chartDataSeries != null)
                {
                    // The list for a type is created when its first series arrives.
                    if (!this.chartData.ContainsKey(pressureType))
                    {
                        this.chartData.Add(pressureType, new List<ChartDataSeries>());
                    }

                    this.chartData[pressureType].Add(chartDataSeries);
                }
            }
        }

        /// <summary>
        /// Method to load pressure data points without duration
        /// </summary>
        /// <param name="relativeTimeDataList">relative time data</param>
        /// <param name="session">Session</param>
        /// <returns>Chart data series</returns>
        private ChartDataSeries LoadPressureDataPointsWithoutDuration(
            List<RelativeTimeData> relativeTimeDataList, GroupSessionInfo session)
        {
            // Plots single values at their logged times. X is hours from the report's actualStart,
            // shared by every session, so series from different sessions line up on one axis.
            // Example: with actualStart at 20:00, an entry logged at 22:30 plots at X = 2.5.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);

            List<PointF> datapoints = new List<PointF>();
            DateTime sessionStartTime = ((SessionInfoV6)session.sessionInfo).StartTime < session.actualStartTime ? session.actualStartTime : ((SessionInfoV6)session.sessionInfo).StartTime;

            /** This handles the multi column charting, since relative time in v4 starts from 0 at the beginning of the therapy day.
             * e.g. 07-10-2017 10:30:00.000, if the session starts at 07-10-2017 01:30:00.000 then add 14h 0m 0s, i.e. 01:30+14 = 10:30
            if the session is of 07-10-2017 10:30:00.000 then add 0h 0m to RelativeTime */
            for (int i = 0; i < relativeTimeDataList.Count; i++)
            {
                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) >= sessionStartTime)
                {
                    if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) <= session.actualEndTime)
                    {
                        // Entries logged as Middle, or with a raw location of 255, are not
                        // plotted.
                        if (relativeTimeDataList[i].LocationLogged != EventLocationWithinSession.Middle && (int)relativeTimeDataList[i].LocationLogged != 255)
                        {
                            if (i != 0)
                            {
                                if (relativeTimeDataList[i - 1].LocationLogged != EventLocationWithinSession.Start && relativeTimeDataList[i - 1].LocationLogged != EventLocationWithinSession.Middle && (int)relativeTimeDataList[i - 1].LocationLogged != 255)
                                {
                                    // The previous value was set before the window started, so it
                                    // is carried to X = 0 and the line starts at the left edge.
                                    if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i - 1].RelativeTime) < sessionStartTime)
                                    {
                                        datapoints.Add(new PointF((float)0, (float)relativeTimeDataList[i - 1].Value));
                                    }
                                }
                            }

                            /** Relative time in RelativeTimeData object is the time from start of therpy day
                           * This method will find out time from QSERIESasv4s session start to ASV4sess Start. This is the required time in chart data */
                            TimeSpan tempDate = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) - actualStart;
                            datapoints.Add(new PointF((float)tempDate.TotalHours, (float)relativeTimeDataList[i].Value));

                            /** Add next relative time data if the ASV4 session was connected to a Qseries Machine */
                            if (i != relativeTimeDataList.Count - 1 && relativeTimeDataList[i].LocationLogged == EventLocationWithinSession.Start)
                            {
                                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i + 1].RelativeTime) <= session.actualEndTime)
                                {
                                    if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i + 1].RelativeTime) >= session.actualStartTime)
                                    {
                                        // A Start followed by End or Unknown marks a stretch
                                        // without a value. Two points at Y = -1 span from this
                                        // entry to the next one.
                                        if (relativeTimeDataList[i + 1].LocationLogged == EventLocationWithinSession.End || relativeTimeDataList[i + 1].LocationLogged == EventLocationWithinSession.Unknown)
                                        {
                                            /** We need to draw a vertical line, so two data points are added */
                                            datapoints.Add(new PointF((float)tempDate.TotalHours, (float)-1));
                                            TimeSpan tempDate1 = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i + 1].RelativeTime) - actualStart;
                                            datapoints.Add(new PointF((float)tempDate1.TotalHours, (float)-1));
                                        }
                                    }
                                }
                            }

                            if (i != relativeTimeDataList.Count - 1 && relativeTimeDataList[i].LocationLogged != EventLocationWithinSession.Start && relativeTimeDataList[i].LocationLogged != EventLocationWithinSession.Middle && (int)relativeTimeDataList[i].LocationLogged != 255)
                            {
                                /** If the datat is the last value of ASV4sess, then the following value has to be the last value of Therapy day,
                                 * so add the value right till the end of Therapy day */
                                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i + 1].RelativeTime) > session.actualEndTime)
                                {
                                    datapoints.Add(new PointF((float)this.totalDuration.TotalHours, (float)relativeTimeDataList[i].Value));
                                }
                            }
                        }
                    }
                }

                if (i != 0)
                {
                    /** If the previous session has QSERIESasv4s session, and the relative time is exactly on the border.
                     * There is a Mask Fit or connect state event at the therapy day border, and it's not drawn.
                     * This is the reason why, we calculated datapoints on prevent relative time data */
                    if (relativeTimeDataList[i - 1].LocationLogged == EventLocationWithinSession.End || relativeTimeDataList[i - 1].LocationLogged == EventLocationWithinSession.Unknown || relativeTimeDataList[i - 1].LocationLogged == EventLocationWithinSession.InvalidIn)
                    {
                        // The previous value began before the window and the current one lies at
                        // or after actualEndTime, so no entry falls inside the day. The previous
                        // value is drawn across the whole day, from 0 to totalDuration.
                        if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i - 1].RelativeTime) < sessionStartTime)
                        {
                            if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) >= session.actualEndTime)
                            {
                                datapoints.Add(new PointF((float)0, (float)relativeTimeDataList[i - 1].Value));
                                datapoints.Add(new PointF((float)this.totalDuration.TotalHours, (float)relativeTimeDataList[i - 1].Value));
                            }
                        }
                    }
                }
            }

            chartDataSeries.PointData.CopyDataIn(datapoints.ToArray());

            return chartDataSeries;
        }

        /// <summary>
        /// Method to Calculate Pressure Data
        /// </summary>
        /// <param name="relativeTimeDataList">relative time data</param>
        /// <param name="session">session</param>
        /// <returns>Chart data series</returns>
        private ChartDataSeries LoadPressureDataPoints(List<RelativeTimeData> relativeTimeDataList, GroupSessionInfo session)
        {
            // Plots values that hold for a duration as segments. Each entry adds a start point and
            // an end point, with X in hours from the report's actualStart. The session's
            // connectors go to ReportLogicHelper.GetRelativeTimeDataWithRamp, which supplies the
            // PlotRamp flag.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);

            List<PointF> datapoints = new List<PointF>();
            TimeSpan totalTime = TimeSpan.Zero;
            DateTime sessionStartTime = ((SessionInfoV6)session.sessionInfo).StartTime < session.actualStartTime ? session.actualStartTime : ((SessionInfoV6)session.sessionInfo).StartTime;

            /** This handles the multi column charting, since relative time in v4 starts from 0 at the beginning of the therapy day.
             * e.g. 07-10-2017 10:30:00.000, if the session starts at 07-10-2017 01:30:00.000 then add 14h 0m 0s, i.e. 01:30+14 = 10:30
            if the session is of 07-10-2017 10:30:00.000 then add 0h 0m to RelativeTime */
            List<RelativeTimeData> connectors = null;
            if (this.RDL.Session.GetConnectors().ContainsKey(((SessionInfoV6)session.sessionInfo).StartTime))
            {
                connectors = this.RDL.Session.GetConnectors()[((SessionInfoV6)session.sessionInfo).StartTime];
            }

            List<RelativeTimeDataPlotWithRamp> relativeTimeDataForPlot = ReportLogicHelper.GetRelativeTimeDataWithRamp(relativeTimeDataList, connectors);

            for (int i = 0; i < relativeTimeDataForPlot.Count; i++)
            {
                // totalTime is how far into the session the plotted entries reach. Once StartTime
                // plus totalTime passes actualEndTime, the remaining entries are skipped.
                if (((SessionInfoV6)session.sessionInfo).StartTime.Add(totalTime) <= session.actualEndTime)
                {
                    if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime + relativeTimeDataForPlot[i].Duration) >= sessionStartTime)
                    {
                        if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) <= session.actualEndTime)
                        {
                            // Entries with a value of -1 draw nothing, but totalTime still
                            // advances by their duration below.
                            if (relativeTimeDataForPlot[i].Value != -1)
                            {
                                // With PlotRamp set, the segment ends at the next entry's value,
                                // so it slopes into the next level. The last entry, or one without
                                // a ramp, stays flat.
                                float nextValue = ((relativeTimeDataForPlot[i].PlotRamp) && ((i + 1) < relativeTimeDataForPlot.Count)) ? relativeTimeDataForPlot[i + 1].Value : relativeTimeDataForPlot[i].Value;
                                // A gap before this entry is drawn at Y = -1. Example: with
                                // totalTime at 1 h and the entry at 1.5 h, two -1 points span 0.5
                                // h. No gap points are added when the gap would start before
                                // actualStart.
                                if (relativeTimeDataForPlot[i].RelativeTime > totalTime)
                                {
                                    /** Check if there is any missing data, creates a horizontal line */
                                    TimeSpan lastObTime = ((SessionInfoV6)session.sessionInfo).StartTime.Add(totalTime) - this.actualStart;
                                    if (lastObTime >= TimeSpan.Zero)
                                    {
                                        datapoints.Add(new PointF((float)lastObTime.TotalHours, (float)-1));
                                        TimeSpan relTime1 = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) - ((SessionInfoV6)session.sessionInfo).StartTime.Add(totalTime);
                                        datapoints.Add(new PointF((float)(lastObTime.TotalHours + relTime1.TotalHours), (float)-1));
                                    }

                                    totalTime = relativeTimeDataForPlot[i].RelativeTime;
                                }

                                if (relativeTimeDataForPlot[i].RelativeTime.TotalMinutes >= 0)
                                {
                                    // This entry runs past actualEndTime, so its end point is cut
                                    // there. Example: starting at X = 7.5 with a 1 h duration and
                                    // a 0.5 h overshoot, it ends at X = 8.0.
                                    if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime + relativeTimeDataForPlot[i].Duration) >= session.actualEndTime
                                        && ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) >= session.actualStartTime)
                                    {
                                        /** This is when the session is longer than a therapy day.
                                         * It means we need to stop at midnight (12:00am) or the end of therapy day. */
                                        TimeSpan tempDate1 = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) - this.actualStart;
                                        datapoints.Add(new PointF((float)tempDate1.TotalHours, relativeTimeDataForPlot[i].Value));

                                        TimeSpan difference = (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime + relativeTimeDataForPlot[i].Duration) - session.actualEndTime);
                                        datapoints.Add(new PointF((float)(relativeTimeDataForPlot[i].Duration.TotalHours - difference.TotalHours + tempDate1.TotalHours), nextValue));
                                    }
                                    else if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime + relativeTimeDataForPlot[i].Duration) >= session.actualStartTime && (((SessionInfoV6)session.sessionInfo).StartTime <= session.actualStartTime))
                                    {
                                        if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) >= session.actualStartTime)
                                        {
                                            /** This logic works when the session flows from last end of Qseries/TLcseries, i.e. the values in last session */
                                            TimeSpan tempDate1 = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) - this.actualStart;
                                            datapoints.Add(new PointF((float)tempDate1.TotalHours, relativeTimeDataForPlot[i].Value));
                                            /** This logic works when the session flows from last end of Qseries/TLcseries, i,e, the values in nextsession */
                                            datapoints.Add(new PointF((float)(relativeTimeDataForPlot[i].Duration.TotalHours + tempDate1.TotalHours), nextValue));
                                        }
                                        else if (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) < session.actualStartTime)
                                        {
                                            // This entry starts before actualStartTime, so it is
                                            // pinned at X = 0 and ends at its overshoot past
                                            // actualStartTime. Example: starting 30 min early with
                                            // a 2 h duration, it ends at X = 1.5.
                                            TimeSpan tempDate1 = TimeSpan.Zero;
                                            datapoints.Add(new PointF((float)tempDate1.TotalHours, relativeTimeDataForPlot[i].Value));

                                            TimeSpan difference = (((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime + relativeTimeDataForPlot[i].Duration) - session.actualStartTime);
                                            datapoints.Add(new PointF((float)(difference.TotalHours + tempDate1.TotalHours), nextValue));
                                        }
                                    }
                                    else
                                    {
                                        TimeSpan tempDate1 = ((SessionInfoV6)session.sessionInfo).StartTime.Add(relativeTimeDataForPlot[i].RelativeTime) - this.actualStart;
                                        datapoints.Add(new PointF((float)tempDate1.TotalHours, relativeTimeDataForPlot[i].Value));

                                        datapoints.Add(new PointF((float)(relativeTimeDataForPlot[i].Duration.TotalHours + tempDate1.TotalHours), nextValue));
                                    }
                                }
                            }

                            // totalTime moves to the end of this entry whether or not anything was
                            // plotted, so the next gap check measures from here.
                            totalTime += relativeTimeDataForPlot[i].Duration;
                        }
                    }
                }
            }

            chartDataSeries.PointData.CopyDataIn(datapoints.ToArray());

            return chartDataSeries;
        }

        /// <summary>
        /// Method to Calculate IPAP Range
        /// </summary>
        /// <param name="pressureType">pressure type</param>
        /// <param name="relativeTimeDataList">relative time data for IPAP</param>
        /// <param name="relativeTimeDataList1">relative time data for IPAP stop</param>
        /// <param name="qseriesSession">QseriesSession</param>
        /// <returns>Chart data series</returns>
        private ChartDataSeries LoadIPAPRangeDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeDataList, List<RelativeTimeData> relativeTimeDataList1, GroupSessionInfo qseriesSession)
        {
            // Y holds the values of relativeTimeDataList, and Y1 holds the value at the same index
            // in relativeTimeDataList1. Every point added to one list is added to the other, so Y1
            // always has as many values as there are points. relativeTimeDataList1 needs at least
            // as many entries as relativeTimeDataList, or the index lookups throw.
            ChartDataSeries chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            chartDataSeries.Y1.DataType = typeof(float);

            List<PointF> datapoints = new List<PointF>();
            List<float> datapoints1 = new List<float>();
            DateTime sessionStartTime = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime ? qseriesSession.actualStartTime : ((SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            for (int i = 0; i < relativeTimeDataList.Count; i++)
            {
                /** This handles the multi column charting, since relative time in v4 starts from 0 at the beginning of the therapy day. e.g. 07-10-2017 10:30:00.000, if the session starts at 07-10-2017 01:30:00.000 then add 14h 0m 0s, i.e. 01:30+14 = 10:30 */
                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) >= sessionStartTime)
                {
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) <= qseriesSession.actualEndTime)
                    {
                        if (relativeTimeDataList[i].LocationLogged != EventLocationWithinSession.Middle && (int)relativeTimeDataList[i].LocationLogged != 255)
                        {
                            if (i != 0)
                            {
                                if (relativeTimeDataList[i - 1].LocationLogged != EventLocationWithinSession.Start && relativeTimeDataList[i - 1].LocationLogged != EventLocationWithinSession.Middle && (int)relativeTimeDataList[i - 1].LocationLogged != 255)
                                {
                                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i - 1].RelativeTime) < sessionStartTime)
                                    {
                                        datapoints.Add(new PointF((float)0, (float)relativeTimeDataList[i - 1].Value));
                                        datapoints1.Add(relativeTimeDataList1[i - 1].Value);
                                    }
                                }
                            }

                            /** Relative time in RelativeTimeData object is the time from start of therpy day
                              * This method will find out time from QSERIESasv4s session start to ASV4sess Start. This is the required time in chart data */
                            TimeSpan tempDate = ((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) - actualStart;
                            datapoints.Add(new PointF((float)tempDate.TotalHours, (float)relativeTimeDataList[i].Value));
                            datapoints1.Add(relativeTimeDataList1[i].Value);
                            if (i != relativeTimeDataList.Count - 1 && relativeTimeDataList[i].LocationLogged != EventLocationWithinSession.Start && relativeTimeDataList[i].LocationLogged != EventLocationWithinSession.Middle && (int)relativeTimeDataList[i].LocationLogged != 255)
                            {
                                if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i + 1].RelativeTime) > qseriesSession.actualEndTime)
                                {
                                    datapoints.Add(new PointF((float)this.totalDuration.TotalHours, (float)relativeTimeDataList[i].Value));
                                    datapoints1.Add(relativeTimeDataList1[i].Value);
                                }
                            }
                        }
                    }
                }

                /** If the previous session has QSERIESasv4s session, and the relative time is exactly on the border.
                  * There is a Mask Fit event at the therapy day border, and it's not drawn.
                  * This is the reason why, we calculated datapoints on prevent relative time data */
                if (i != 0 && relativeTimeDataList[i - 1].LocationLogged == EventLocationWithinSession.End)
                {
                    // This applies only when the previous entry was logged as End. That entry and
                    // the current one bracket the whole day, so the previous range is drawn from 0
                    // to totalDuration.
                    if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i - 1].RelativeTime) < sessionStartTime)
                    {
                        if (((SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeDataList[i].RelativeTime) >= qseriesSession.actualEndTime)
                        {
                            datapoints.Add(new PointF((float)0, (float)relativeTimeDataList[i - 1].Value));
                            datapoints1.Add(relativeTimeDataList1[i - 1].Value);
                            datapoints.Add(new PointF((float)this.totalDuration.TotalHours, (float)relativeTimeDataList[i - 1].Value));
                            datapoints1.Add(relativeTimeDataList1[i - 1].Value);
                        }
                    }
                }
            }

            chartDataSeries.PointData.CopyDataIn(datapoints.ToArray());
            chartDataSeries.Y1.CopyDataIn(datapoints1.ToArray());
            return chartDataSeries;
        }
    }
}
