/*
 * Builds the chart series and summary figures for a one-day leak report from a list of therapy
 * sessions. The constructor fixes a window of one day and immediately runs ProcessReportData. That
 * method clamps the sessions to the window, then fills chartData through LoadLeakData, which looks
 * up each session's data by its start time and passes it to one of three point builders: one for
 * event bands and two for step lines of leak values. Every X value is hours since the clamped
 * report start, so CalculateTotalDuration must run before any point is built. The unintended-leak
 * builder also feeds a time-weighted average that GetAverageValue reads afterwards, and the
 * large-leak totals come from LeakCalcs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.Utilities;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.Utilities;
using PSTD = CalveLin.TherapyDataContainers.PSTD;

namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    using C1.Win.C1Chart;

    /// <summary>
    /// Reporting specific logic for the Leak report.
    /// </summary>
    internal class LeakReportLogic : TherapyDataReportLogic
    {
        // Empirically determined value to move the marker on the bottom to the top of the event
        // with no leak value.
        private float maxEventValue = 140;

        // Max value of the leak value to keep the marker in the plot area.
        private float maxLeakValue = 120;
        /// <summary>
        /// Average leak for the report; stays 0 when the unintended-leak path finds no sessions or
        /// a therapy mode outside the handled groups.
        /// </summary>
        private float avgLeak;
        private IList<GroupSessionInfo> sessions;
        /// <summary>
        /// Time-weighted accumulators keyed by leak type; only LoadUnintendedLeakDataPoints adds to
        /// it, and GetAverageValue reads it after loading.
        /// </summary>
        private IDictionary<LeakType, TimeWeightedValue> averageData;
        /// <summary>
        /// One list per leak type, holding one series per session in session order, since
        /// LoadLeakData adds an empty series for a session that has no data.
        /// </summary>
        private IDictionary<LeakType, IList<ChartDataSeries>> chartData;
        /// <summary>
        /// Report window; endDate is always one day after startDate, and the two bound actualStart
        /// and actualEnd.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Window-clamped start of the first session and end of the last; actualStart is the zero
        /// point of every X value plotted by the point builders.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;
        /// <summary>
        /// actualEnd minus actualStart; left at TimeSpan.Zero when the session list is null or
        /// empty.
        /// </summary>
        private TimeSpan totalDuration;
        /// <summary>
        /// Filled from LeakCalcs at the end of ProcessReportData, after all chart series are
        /// loaded.
        /// </summary>
        private float largeLeakPercent;
        private float largeLeak;

        /// <summary>
        /// Fields are assigned before ProcessReportData because it reads sessions, startDate and
        /// endDate. For example, a start at noon gives a window that ends at noon the next day.
        /// </summary>
        public LeakReportLogic(TherapyDataReportLogic logic, IList<GroupSessionInfo> sessions, DateTime start)
            : base(logic)
        {
            this.startDate = start;
            this.endDate = start.AddDays(1);
            this.sessions = sessions;
            ProcessReportData();
        }

        /// <summary>
        /// Set once during construction; reading it never recalculates.
        /// </summary>
        public float AvgLeak
        {
            get
            {
                return this.avgLeak;
            }
        }

        public TimeSpan TotalDuration
        {
            get
            {
                return this.totalDuration;
            }
        }

        /// <summary>
        /// Keyed by leak type; a type is absent when nothing was loaded for it, as with
        /// UnintendedLeak for an unhandled therapy mode.
        /// </summary>
        public IDictionary<LeakType, IList<ChartDataSeries>> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        /// <summary>
        /// Y value at which event markers are drawn, above the 120 cap that leak lines are clamped
        /// to.
        /// </summary>
        public float MaxEventValue
        {
            get
            {
                return this.maxEventValue;
            }
        }

        /// <summary>
        /// Divides the stored LeakCalcs value by 60 on each read; a stored 90 reads back as 1.5.
        /// </summary>
        public float LargeLeak
        {
            get
            {
                return this.largeLeak / 60;
            }
        }

        /// <summary>
        /// Widens the stored float to double.
        /// </summary>
        public double LargeLeakPercent
        {
            get
            {
                return this.largeLeakPercent;
            }
        }

        /// <summary>
        /// Runs once from the constructor. It sets up the dictionaries and the clamped window,
        /// loads the leak line chosen by the display mode, loads the three event series, and
        /// computes the large-leak totals.
        /// </summary>
        private void ProcessReportData()
        {
            this.averageData = new Dictionary<LeakType, TimeWeightedValue>();
            this.chartData = new Dictionary<LeakType, IList<ChartDataSeries>>();
            // Must come before any LoadLeakData call, because every point builder subtracts
            // actualStart to get its X value.
            this.CalculateTotalDuration(this.sessions);

            switch (this.LeaksDisplayedInReport)
            {
                case LeakDisplayed.NormalLeak:
                    // Plots the raw leak channel; its average comes from trend data through
                    // LeakCalcs and not from the plotted points.
                    this.LoadLeakData(LeakType.Leak, this.RDL.Session.GetLeak());
                    this.avgLeak = LeakCalcs.GetAverageValue(this.RDL.Session.GetConnectors(),
                        this.RDL.Session.GetTrendAverageLeak(), this.sessions);
                    break;
                case LeakDisplayed.UnintentionalLeak:
                    // With no sessions, no unintended-leak series is loaded and avgLeak stays 0.
                    if (this.sessions != null && this.sessions.Count > 0)
                    {
                        // The first session's mode and variant pick the pressure channel for all
                        // sessions in the list.
                        var therapyMode = ((PSTD.V6.SessionInfoV6)this.sessions[0].sessionInfo).TherapyMode;
                        TherapyModeVariantFlags variantFlags = ((PSTD.V6.SessionInfoV6)this.sessions[0].sessionInfo).ModeVariant;

                        if (TherapyModeUtilities.IsCPAPMode(therapyMode, variantFlags)
                            || TherapyModeUtilities.IsCPAPCheckMode(therapyMode, variantFlags)
                            || TherapyModeUtilities.IsAutoCPAPMode(therapyMode)
                            || TherapyModeUtilities.IsAutoTrialMode(therapyMode, variantFlags))
                        {
                            // For these two data sources the average-pressure channel is used; for
                            // every other source the CPAP pressure-point channel is used.
                            if (((PSTD.V6.SessionInfoV6)this.sessions[0].sessionInfo).DataSource == TherapyDataContainers.Base.DeviceDataSource.NighthawkCpap9
                                || ((PSTD.V6.SessionInfoV6)this.sessions[0].sessionInfo).DataSource == TherapyDataContainers.Base.DeviceDataSource.NighthawkCpap)
                            {
                                // The dictionary passed here is pressure; LoadLeakData fetches the
                                // leak values itself in the UnintendedLeak branch.
                                this.LoadLeakData(LeakType.UnintendedLeak, this.RDL.Session.GetAveragePressure());
                            }
                            else
                            {
                                this.LoadLeakData(LeakType.UnintendedLeak, this.RDL.Session.GetCpapPressurePoint());
                            }

                            // Only valid after the load above, because the average is built while
                            // the unintended-leak points are created.
                            this.avgLeak = this.GetAverageValue(LeakType.UnintendedLeak);
                        }
                        else if (TherapyModeUtilities.IsBiLevelMode(therapyMode))
                        {
                            // Bi-level sessions use the same two-source rule but fall back to the
                            // IPAP pressure-point channel.
                            if (((PSTD.V6.SessionInfoV6)this.sessions[0].sessionInfo).DataSource == TherapyDataContainers.Base.DeviceDataSource.NighthawkCpap9
                                || ((PSTD.V6.SessionInfoV6)this.sessions[0].sessionInfo).DataSource == TherapyDataContainers.Base.DeviceDataSource.NighthawkCpap)
                            {
                                this.LoadLeakData(LeakType.UnintendedLeak, this.RDL.Session.GetAveragePressure());
                            }
                            else 
                            {
                                this.LoadLeakData(LeakType.UnintendedLeak, this.RDL.Session.GetIpapPressurePoint());
                            }

                            this.avgLeak = this.GetAverageValue(LeakType.UnintendedLeak);
                        }
                    }

                    // Modes outside the CPAP and bi-level groups load no leak line in this branch.
                    break;
            }

            // These three event series are loaded in every display mode, each as bands of markers
            // at maxEventValue.
            this.LoadLeakData(LeakType.BlowerTime, this.RDL.Session.GetBlowers());
            this.LoadLeakData(LeakType.BandWithoutLL, this.RDL.Session.GetConnectors());
            this.LoadLeakData(LeakType.LargeLeak, this.RDL.Session.GetLargeLeakFlags());
            // Large-leak time is spread over the sessions by LeakCalcs using the connector data;
            // the result carries both the large-leak amount and the split time it is measured
            // against.
            LeakCalcs.LargeLeakData l = LeakCalcs.GetAvgbyProportion(this.RDL.Session.GetConnectors(), this.RDL.Session.GetTrendTimeInLargeLeak(), this.sessions);
            this.largeLeak = l.LargeLeak;
            this.largeLeakPercent = LeakCalcs.GetLargeLeakPercent(l.LargeLeak, l.AccumulateSplitTime);
        }

        /// <summary>
        /// Reads the time-weighted accumulator for a leak type, rounded to one decimal place. It
        /// returns 0 when no entry exists and clamps any negative average to 0.
        /// </summary>
        private float GetAverageValue(LeakType leak)
        {
            float avg = 0;
            TimeWeightedValue v;
            if (this.averageData.TryGetValue(leak, out v))
            {
                avg = v.GetRoundedAverageValue(1);
            }

            return avg < 0 ? 0 : avg;
        }

        /// <summary>
        /// Clamps the first session's start and the last session's end to the report window, so the
        /// sessions are taken to be in time order.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            if (sessions != null && sessions.Count > 0)
            {
                var firstSessionStartTime = ((PSTD.V6.SessionInfoV6)sessions[0].sessionInfo).StartTime;
                var lastSessionEndTime = ((PSTD.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).EndTime;
                this.actualStart = firstSessionStartTime < this.startDate ? this.startDate : firstSessionStartTime;
                this.actualEnd = lastSessionEndTime > this.endDate ? this.endDate : lastSessionEndTime;
                // Same clamped values as actualEnd minus actualStart. Example: window from noon to
                // noon, first session from 10:00, last session ending 07:00 the next day; the
                // start clamps to noon, the end stays at 07:00, giving 19 hours.
                this.totalDuration = (lastSessionEndTime > this.endDate ? this.endDate : lastSessionEndTime) - (firstSessionStartTime < this.startDate ? this.startDate : firstSessionStartTime);
                this.lastSessionStartTime = ((PSTD.V6.SessionInfoV6)sessions[sessions.Count - 1].sessionInfo).StartTime;
            }
        }

        /// <summary>
        /// Builds one series per session for a leak type and appends it to chartData[leak], so the
        /// list stays aligned with sessions by index.
        /// </summary>
        private void LoadLeakData(LeakType leak, IDictionary<DateTime, List<RelativeTimeData>> leakData)
        {
            // Shared by reference across all sessions in this call, so the special handling for a
            // segment crossing a session's actual start happens at most once per leak type, not
            // once per session.
            bool splitSessionPass = true;
            if (this.sessions != null)
            {
                for (int i = 0; i < this.sessions.Count; i++)
                {
                    ChartDataSeries series = null;
                    List<RelativeTimeData> relativeTimeData;
                    // Data dictionaries are keyed by the session's recorded start time; a session
                    // with no entry still gets a series.
                    if (!leakData.TryGetValue(((PSTD.V6.SessionInfoV6)this.sessions[i].sessionInfo).StartTime, out relativeTimeData))
                    {
                        // Empty series with float axes keeps the one-series-per-session order for
                        // sessions without data.
                        series = new ChartDataSeries();
                        series.X.DataType = typeof(float);
                        series.Y.DataType = typeof(float);
                    }
                    else
                    {
                        switch (leak)
                        {
                            case LeakType.Leak:
                                series = this.LoadLeakDataPoints(leak, relativeTimeData, this.sessions[i], ref splitSessionPass);
                                break;
                            case LeakType.LargeLeak:
                            case LeakType.BandWithoutLL:
                            case LeakType.BlowerTime:
                                // The three event types share the marker-band builder, since their
                                // values are not plotted, only their times.
                                series = this.LoadLargeLeakDataPoints(relativeTimeData, this.sessions[i], ref splitSessionPass);
                                break;
                            case LeakType.UnintendedLeak:
                                List<RelativeTimeData> leakPressurePoints;

                                // Here relativeTimeData holds pressure and the leak values are
                                // looked up separately; a missing leak entry becomes an empty
                                // list, which gives an empty series.
                                if (!this.RDL.Session.GetLeak().TryGetValue(((PSTD.V6.SessionInfoV6)this.sessions[i].sessionInfo).StartTime, out leakPressurePoints))
                                {
                                    leakPressurePoints = new List<RelativeTimeData>();
                                }

                                // Argument order matters: leak values go first and are iterated,
                                // and pressure goes second and is sampled at each leak entry's
                                // time.
                                series = this.LoadUnintendedLeakDataPoints(leakPressurePoints, relativeTimeData, this.sessions[i], ref splitSessionPass);
                                break;
                        }
                    }
                    
                    // Series stays null only for a leak type the switch does not handle.
                    if (series != null)
                    {
                        if (!this.chartData.ContainsKey(leak))
                        {
                            this.chartData.Add(leak, new List<ChartDataSeries>());
                        }

                        this.chartData[leak].Add(series);
                    }
                }
            }
        }

        /// <summary>
        /// Turns event entries into rows of points at maxEventValue, one every 20 seconds across
        /// each event, with X in hours since actualStart. Events are clipped to the session's
        /// actual start and end times.
        /// </summary>
        private ChartDataSeries LoadLargeLeakDataPoints(List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            List<PointF> points = new List<PointF>();
            TimeSpan timeSoFar = TimeSpan.Zero;
            DateTime sessionStartTime;

            // The later of the recorded start and the session's actual start; events ending before
            // it are skipped.
            if (qseriesSession.sessionInfo != null && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                sessionStartTime = qseriesSession.actualStartTime;
            }
            else
            {
                sessionStartTime = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }

            if (relativeTimeData != null)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    // timeSoFar is a cursor through the session; once it passes the actual end,
                    // the remaining entries are ignored.
                    if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar) <= qseriesSession.actualEndTime)
                    {
                        // Skips events that end before the effective start and, in the next test,
                        // events that begin after the actual end.
                        if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= sessionStartTime)
                        {
                            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                            {
                                // A duration of -1 second marks an entry with no usable event and
                                // yields no points.
                                if ((float)relativeTimeData[i].Duration.TotalSeconds != -1f)
                                {
                                    // Moves the cursor forward to the event's start when there is
                                    // a gap before it.
                                    if (relativeTimeData[i].RelativeTime > timeSoFar)
                                    {
                                        timeSoFar = relativeTimeData[i].RelativeTime;
                                    }

                                    if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                    {
                                        // An event that runs past the actual end but starts inside
                                        // the session is cut at the end.
                                        if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                            && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                        {
                                            TimeSpan start = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                            // Length past the actual end. Example: a 60-second
                                            // event whose end is 20 seconds past actualEndTime
                                            // gives an overrun of 20 s, so points are drawn only
                                            // for the first 40 s.
                                            TimeSpan overrun = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                            // One point every 20 seconds; a 60-second event
                                            // starting 2 hours after actualStart gives X of 2.0,
                                            // about 2.0056 and about 2.0111 hours.
                                            for (TimeSpan j = start; j < relativeTimeData[i].Duration - overrun + start; j = j.Add(TimeSpan.FromSeconds(20.0)))
                                            {
                                                points.Add(new PointF((float)j.TotalHours, this.maxEventValue));
                                            }
                                        }
                                        else if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime
                                            && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                        {
                                            // The session began before its actual start, so the
                                            // first event that reaches the actual start is handled
                                            // specially, once per LoadLeakData call.
                                            if (splitSessionPass == true)
                                            {
                                                if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                                {
                                                    TimeSpan start = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                    for (TimeSpan j = start; j < relativeTimeData[i].Duration + start; j = j.Add(TimeSpan.FromSeconds(20.0)))
                                                    {
                                                        points.Add(new PointF((float)j.TotalHours, this.maxEventValue));
                                                    }

                                                    splitSessionPass = false;
                                                }

                                                // An event that began before the actual start is cut
                                                // there and drawn from X = 0 for the part that lies
                                                // after the actual start. When the event starts
                                                // exactly at the actual start, both this block and
                                                // the one above run.
                                                if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                                {
                                                    TimeSpan start = this.actualStart - this.actualStart;
                                                    // Length of the event after the actual start; for
                                                    // example, an event ending 5 minutes after it gives
                                                    // 5 minutes of points.
                                                    TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                    for (TimeSpan j = start; j < l2 + start; j = j.Add(TimeSpan.FromSeconds(20.0)))
                                                    {
                                                        points.Add(new PointF((float)j.TotalHours, this.maxEventValue));
                                                    }

                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                // After the first split event, later events in this
                                                // case are drawn whole from their own start.
                                                TimeSpan start = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                for (TimeSpan j = start; j < relativeTimeData[i].Duration + start; j = j.Add(TimeSpan.FromSeconds(20.0)))
                                                {
                                                    points.Add(new PointF((float)j.TotalHours, this.maxEventValue));
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Events fully inside the session's actual range are
                                            // drawn whole.
                                            TimeSpan start = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                            for (TimeSpan j = start; j < relativeTimeData[i].Duration + start; j = j.Add(TimeSpan.FromSeconds(20.0)))
                                            {
                                                points.Add(new PointF((float)j.TotalHours, this.maxEventValue));
                                            }
                                        }
                                    }
                                }

                                // The cursor advances past each event that passed the range tests,
                                // whether or not it produced points.
                                timeSoFar += relativeTimeData[i].Duration;
                            }
                        }
                    }
                }
            }

            // Copies the collected points into the chart series in one call.
            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        /// <summary>
        /// Builds a step line for leak values: two points per entry, at its start and end with the
        /// same Y, plus a pair of points at Y = -1 over any gap. Clipping to the session's actual
        /// range follows the same three cases as the event builder.
        /// </summary>
        private ChartDataSeries LoadLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            List<PointF> points = new List<PointF>();
            TimeSpan timeSoFar = TimeSpan.Zero;
            DateTime start;

            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                start = qseriesSession.actualStartTime;
            }
            else
            {
                start = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }

            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                // Values above maxLeakValue (120) are capped so the line stays in the plot area;
                // -1 is below the cap and passes through unchanged.
                float pressurePoint = relativeTimeData[i].Value > this.maxLeakValue ? this.maxLeakValue : relativeTimeData[i].Value;

                if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar) <= qseriesSession.actualEndTime)
                {
                    if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= start)
                    {
                        if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // -1 marks a missing sample; such entries add no points, but the
                            // cursor still advances past them.
                            if (pressurePoint != -1f)
                            {
                                // A gap between the cursor and this entry is drawn as a flat
                                // segment at -1. Example: cursor at 0.75 h and entry at 1.0 h give
                                // (0.75, -1) and (1.0, -1).
                                if (relativeTimeData[i].RelativeTime > timeSoFar)
                                {
                                    TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar) - this.actualStart;
                                    // Gaps that would fall before actualStart are not drawn, but
                                    // the cursor still jumps forward.
                                    if (level >= TimeSpan.Zero)
                                    {
                                        points.Add(new PointF((float)level.TotalHours, -1f));
                                        TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar);
                                        points.Add(new PointF((float)(level.TotalHours + l2.TotalHours), -1f));
                                    }

                                    timeSoFar = relativeTimeData[i].RelativeTime;
                                }

                                if (relativeTimeData[i].RelativeTime >= TimeSpan.Zero)
                                {
                                    // An entry crossing the actual end is cut there. Example:
                                    // start at 7.5 h, 1 h long, ending 0.5 h past the end; this
                                    // gives (7.5, v) and (8.0, v).
                                    if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                        points.Add(new PointF((float)level.TotalHours, pressurePoint));
                                        TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                        points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours - l2.TotalHours + level.TotalHours), pressurePoint));
                                    }
                                    else if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime
                                        && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                    {
                                        // The first entry crossing a session's actual start in
                                        // this LoadLeakData call is clipped, as in the event
                                        // builder.
                                        if (splitSessionPass == true)
                                        {
                                            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                points.Add(new PointF((float)level.TotalHours, pressurePoint));
                                                points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + level.TotalHours), pressurePoint));
                                                splitSessionPass = false;
                                            }

                                            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // Starts the clipped segment at X = 0 and ends it l2
                                                // hours later, where l2 is how far the entry reaches
                                                // past the actual start.
                                                TimeSpan level = this.actualStart - this.actualStart;
                                                points.Add(new PointF((float)level.TotalHours, pressurePoint));
                                                TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                points.Add(new PointF((float)(l2.TotalHours + level.TotalHours), pressurePoint));
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                            points.Add(new PointF((float)level.TotalHours, pressurePoint));
                                            points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + level.TotalHours), pressurePoint));
                                        }
                                    }
                                    else
                                    {
                                        // Entries fully inside the range give two points. Example:
                                        // RelativeTime 1 h, 0.5 h long, value 30, with the session
                                        // starting at actualStart, gives (1.0, 30) and (1.5, 30).
                                        TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                        points.Add(new PointF((float)level.TotalHours, pressurePoint));
                                        points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + level.TotalHours), pressurePoint));
                                    }
                                }
                            }

                            // The cursor advances by the entry's length, so the next gap test
                            // compares against the end of this entry.
                            timeSoFar += relativeTimeData[i].Duration;
                        }
                    }
                }
            }

            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        /// <summary>
        /// Like LoadLeakDataPoints, but each leak value is reduced by the intended leak at the
        /// pressure in force at that time. Each unintended value is also added, weighted by its
        /// plotted length, to the average that GetAverageValue reads.
        /// </summary>
        private ChartDataSeries LoadUnintendedLeakDataPoints(List<RelativeTimeData> relativeTimeData, List<RelativeTimeData> relativePressure, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);
            List<PointF> points = new List<PointF>();
            TimeSpan timeSoFar = TimeSpan.Zero;
            DateTime start;

            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime < qseriesSession.actualStartTime)
            {
                start = qseriesSession.actualStartTime;
            }
            else
            {
                start = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime;
            }

            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                // Weight for the average; it stays zero when the entry's relative time is
                // negative, so such an entry adds no weight.
                TimeSpan pressureDuration = TimeSpan.Zero;
                // Pressure is sampled over this leak entry's time span from the second list.
                float pressurePoint = TherapyDataHelper.GetTherapyDataValueAtRelativeTime(relativePressure, relativeTimeData[i].RelativeTime, relativeTimeData[i].Duration);
                float intendedLeak = TherapyDataHelper.GetIntendedLeakAtPressure(pressurePoint);
                // Negative results are floored at 0. Example: leak 45 and intended 30 give 15;
                // leak 25 and intended 30 give 0.
                float unintenededLeak = (relativeTimeData[i].Value - intendedLeak) < 0 ? 0 : (relativeTimeData[i].Value - intendedLeak);
                // Only the plotted value is capped at 120; the average uses the uncapped figure,
                // so leak 150 with intended 20 plots 120 but averages 130.
                float result = unintenededLeak > this.maxLeakValue ? this.maxLeakValue : unintenededLeak;

                if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar) <= qseriesSession.actualEndTime)
                {
                    if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= start)
                    {
                        if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // A leak value of -1 marks a missing sample; it is left out of both
                            // the line and the average.
                            if (relativeTimeData[i].Value != -1f)
                            {
                                if (relativeTimeData[i].RelativeTime > timeSoFar)
                                {
                                    TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar) - this.actualStart;
                                    if (level.TotalMinutes >= 0)
                                    {
                                        points.Add(new PointF((float)level.TotalHours, -1f));
                                        TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(timeSoFar);
                                        points.Add(new PointF((float)(level.TotalHours + l2.TotalHours), -1f));
                                    }

                                    timeSoFar = relativeTimeData[i].RelativeTime;
                                }

                                if (relativeTimeData[i].RelativeTime >= TimeSpan.Zero)
                                {
                                    if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualEndTime
                                        && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                        points.Add(new PointF((float)level.TotalHours, result));
                                        TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualEndTime;
                                        points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours - l2.TotalHours + level.TotalHours), result));
                                        // The weight is only the part before the actual end,
                                        // matching the clipped segment that was drawn.
                                        pressureDuration = relativeTimeData[i].Duration - l2;
                                    }
                                    else if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= qseriesSession.actualStartTime
                                        && ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime <= qseriesSession.actualStartTime)
                                    {
                                        if (splitSessionPass == true)
                                        {
                                            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                                points.Add(new PointF((float)level.TotalHours, result));
                                                points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + level.TotalHours), result));
                                                pressureDuration = relativeTimeData[i].Duration;
                                                splitSessionPass = false;
                                            }

                                            if (((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                TimeSpan level = this.actualStart - this.actualStart;
                                                points.Add(new PointF((float)level.TotalHours, result));
                                                TimeSpan l2 = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - qseriesSession.actualStartTime;
                                                points.Add(new PointF((float)(l2.TotalHours + level.TotalHours), result));
                                                // The weight is only the part after the actual
                                                // start; when both tests above hold, this value
                                                // replaces the full duration.
                                                pressureDuration = l2;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                            points.Add(new PointF((float)level.TotalHours, result));
                                            points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + level.TotalHours), result));
                                            pressureDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                    else
                                    {
                                        TimeSpan level = ((PSTD.V6.SessionInfoV6)qseriesSession.sessionInfo).StartTime.Add(relativeTimeData[i].RelativeTime) - this.actualStart;
                                        points.Add(new PointF((float)level.TotalHours, result));
                                        points.Add(new PointF((float)(relativeTimeData[i].Duration.TotalHours + level.TotalHours), result));
                                        pressureDuration = relativeTimeData[i].Duration;
                                    }
                                }

                                // The accumulator is created lazily, so GetAverageValue returns 0
                                // if no valid sample was ever added.
                                if (!this.averageData.ContainsKey(LeakType.UnintendedLeak))
                                {
                                    this.averageData.Add(LeakType.UnintendedLeak, new TimeWeightedValue());
                                }

                                this.averageData[LeakType.UnintendedLeak].Add(pressureDuration, unintenededLeak);
                            }

                            // The cursor advances for every in-range entry, including -1 samples,
                            // so gaps after them are measured from their end.
                            timeSoFar += relativeTimeData[i].Duration;
                        }
                    }
                }
            }

            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        #region Dispose

        /// <summary>
        /// Releases the unmanaged resources used and optionally the managed resources.
        /// </summary>
        /// <param name="disposing">Set to <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // chartData is cleared and set to null when disposing, so ChartData returns null
            // afterwards; base.Dispose runs in the finally block even if clearing throws.
            try
            {
                if (disposing)
                {
                    if (this.chartData != null)
                    {
                        this.chartData.Clear();
                        this.chartData = null;
                    }
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        #endregion
    }
}
