/*
 * Builds the chart data and leak summary figures for a one-day report that starts at a given time.
 * The constructor stores the sessions and the day window, then runs ProcessReportData at once.
 * That method clips the sessions' overall span to the window. Depending on the base class's leak
 * display setting, it converts either total-leak or unintended-leak samples into one
 * ChartDataSeries per session, then builds the large-leak band series. Every point's X is hours
 * since the shared actualStart field, so CalculateTotalDuration must run before any loader; the
 * loaders also share maxEventValue, which sets the band height, and averageData, which feeds the
 * average.
 */
using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using System.Drawing;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.Base;
using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.ActiveReports.Therapy.Utilities;

namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Takes its report settings and data access (LeaksDisplayedInReport,
    /// IncludeHeatedTubeComponents, RDL) from TherapyDataReportLogic, whose copy constructor
    /// receives the parent logic. All computation finishes inside the constructor; the public
    /// members only read the state it built.
    /// </summary>
    internal class LeakReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Average leak shown in the report. It is a daily value looked up for startDate (-1 when
        /// that day has no entry), or, for unintended leak without heated-tube components, the
        /// time-weighted average from averageData.
        /// </summary>
        private float avgLeak;
        /// <summary>
        /// Y ceiling of the leak chart. It starts at 150, is raised by any total-leak sample above
        /// it and is then rounded up to a multiple of 50. Large-leak band points are drawn at this
        /// height, so its value when those series are built decides the band height.
        /// </summary>
        private float maxEventValue = 150;

        /// <summary>
        /// Sessions of the day, in the order the caller passes them. CalculateTotalDuration treats
        /// the first as the earliest and the last as the latest, and the loaders emit one series
        /// per session in this order.
        /// </summary>
        private IList<GroupSessionInfo> sessions;

        /// <summary>
        /// Time-weighted accumulators per leak type, filled with the clipped duration and value of
        /// each plotted sample; GetAverageValue reads from here.
        /// </summary>
        private IDictionary<LeakType, TimeWeightedValue> averageData;
        /// <summary>
        /// Per leak type, one ChartDataSeries for each session in session order; a session without
        /// data still gets an empty series.
        /// </summary>
        private IDictionary<LeakType, IList<ChartDataSeries>> chartData;

        /// <summary>
        /// Report window: endDate is always exactly one day after startDate.
        /// </summary>
        private DateTime startDate;
        private DateTime endDate;
        /// <summary>
        /// Clipped bounds of the sessions within the report window. actualStart is the X origin of
        /// every chart point, since points are plotted as hours since it.
        /// </summary>
        private DateTime actualStart;
        private DateTime actualEnd;
        private DateTime lastSessionStartTime;

        /// <summary>
        /// Length of the clipped span from the first session's start to the last session's end;
        /// zero when there are no sessions.
        /// </summary>
        TimeSpan totalDuration;
        TimeSpan accumulatesplitTime;

        /// <summary>
        /// Large-leak figures from LeakCalcs. largeLeak is stored as returned and divided by 60
        /// only in the LargeLeak property.
        /// </summary>
        float largeLeakPercent;
        float largeLeak;

        /// <summary>
        /// Sets the window and sessions first because ProcessReportData, run from here, reads them.
        /// The report data is complete before the constructor returns, and any exception from the
        /// data lookups propagates out of the constructor.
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
        /// Holds either a daily value (-1 when missing) or a time-weighted average clamped to zero,
        /// depending on the display mode handled in ProcessReportData. Stays 0 if the display mode
        /// matches neither case.
        /// </summary>
        public float AvgLeak
        {
            get { return avgLeak; }
        }

        public TimeSpan TotalDuration
        {
            get { return totalDuration; }
        }

        /// <summary>
        /// Null after Dispose.
        /// </summary>
        public IDictionary<LeakType, IList<ChartDataSeries>> ChartData
        {
            get { return chartData; }
        }

        /// <summary>
        /// Ceiling after all loaders ran; it is never below 150, because it only grows or is reset
        /// to 150.
        /// </summary>
        public float MaxEventValue
        {
            get { return maxEventValue; }
        }

        /// <summary>
        /// Returns the stored large-leak amount divided by 60; for example, a stored 90 is reported
        /// as 1.5.
        /// </summary>
        public float LargeLeak
        {
            get { return largeLeak / 60; }
        }

        /// <summary>
        /// Exposes the float field as a double.
        /// </summary>
        public double LargeLeakPercent
        {
            get { return largeLeakPercent; }
        }

        /// <summary>
        /// Order matters here. CalculateTotalDuration must set actualStart before any loader turns
        /// times into chart X values. The total-leak loader must also run before the large-leak
        /// loaders, because they draw their points at maxEventValue, which it raises.
        /// </summary>
        private void ProcessReportData()
        {
            //Initializing
            averageData = new Dictionary<LeakType, TimeWeightedValue>();
            chartData = new Dictionary<LeakType, IList<ChartDataSeries>>();

            // Clips the session span to the report day and fixes actualStart, the X origin for all
            // points.
            CalculateTotalDuration(sessions);

            //Checking for leaks to be displayed
            switch (LeaksDisplayedInReport)
            {
                // Total-leak mode plots the raw leak samples and takes the day's average from the
                // daily store, giving -1 if startDate has no entry.
                case LeakDisplayed.ShowAll:
                    LoadLeakData(LeakType.Leak, RDL.Session.GetLeak());
                    avgLeak = GetValue(startDate, RDL.Day.GetAverageLeak());
                    break;

                case LeakDisplayed.ShowUnintended:
                    // The series passed here is the IPAP pressure-point data. LoadLeakData uses it
                    // to decide whether a session is plotted and passes it on for pressure
                    // lookups; the leak values themselves are fetched inside LoadLeakData.
                    LoadLeakData(LeakType.UnintendedLeak, RDL.Session.GetIpapPressurePoint());
                    // With heated-tube components the stored daily unintended-leak average is
                    // used. Without them the average comes from averageData, which only the
                    // LoadLeakData call above fills, so that call must come first.
                    if (IncludeHeatedTubeComponents)
                    {
                        avgLeak = GetValue(startDate, RDL.Day.GetAverageUnintendedLeak());
                    }
                    else
                    {
                        // Gives 0 rather than -1 when no unintended-leak sample was accumulated.
                        avgLeak = this.GetAverageValue(LeakType.UnintendedLeak);
                    }
                    break;
            }
            //Loading Large Leak Graph Data
            LoadLeakData(LeakType.BandWithoutLL, RDL.Session.GetConnectors());
            LoadLeakData(LeakType.LargeLeak, RDL.Session.GetLargeLeakFlags());

            // LeakCalcs derives the large-leak amount from the connector and time-in-large-leak
            // trends across the sessions. The percent is then computed from that amount and the
            // accumulated split time it also returns.
            LeakCalcs.LargeLeakData leakData = LeakCalcs.GetAvgbyProportion(RDL.Session.GetConnectors(),
                     RDL.Session.GetTrendTimeInLargeLeak(), this.sessions);
            this.largeLeak = leakData.LargeLeak;
            this.largeLeakPercent = LeakCalcs.GetLargeLeakPercent(leakData.LargeLeak, leakData.AccumulateSplitTime);
        }

        /// <summary>
        /// Returns 0 when nothing was accumulated for this leak type and clamps a negative average
        /// to 0, so the result is never negative. The average comes from the accumulator's
        /// GetRoundedAverageValue, called with the argument 1.
        /// </summary>
        private float GetAverageValue(LeakType leak)
        {
            float value = 0;

            TimeWeightedValue twv;
            if (averageData.TryGetValue(leak, out twv))
            {
                value = twv.GetRoundedAverageValue(1);
            }

            return value < 0 ? 0 : value;
        }

        /// <summary>
        /// Looks up a per-day value by exact DateTime key, so the date must match the stored key to
        /// the tick.
        /// </summary>
        private float GetValue(DateTime date, IDictionary<DateTime, float> values)
        {
            float value;
            if (values.TryGetValue(date, out value))
            {
                return value;
            }

            // A missing date yields -1, which ProcessReportData stores in avgLeak unchanged.
            return -1;
        }

        /// <summary>
        /// Sums how much of a session's interval samples falls inside the session's actual window.
        /// It uses the same clipping cases as LoadLargeLeakDataPoints but adds up durations instead
        /// of building points. splitSessionPass is shared by reference with the caller, so once one
        /// straddling sample is clipped here, later sessions passed with the same flag take the
        /// unclipped path.
        /// </summary>
        private TimeSpan GetSplitConnectTime(GroupSessionInfo qseriesSession, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass)
        {
            TimeSpan splitConnecttime = TimeSpan.Zero;
            TimeSpan relativeDuration = TimeSpan.Zero;
            DateTime actualSessionStart;
            // The effective start is the later of the session's own start and its actual start
            // time; samples that end before it are skipped.
            if (qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime)
            {
                actualSessionStart = qseriesSession.actualStartTime;
            }
            else
            {
                actualSessionStart = qseriesSession.sessionInfo.StartTime;
            }
            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                TimeSpan duration = TimeSpan.Zero;
                TimeSpan diffEnd;
                // relativeDuration is a cursor: the end, relative to session start, of the latest
                // sample counted. Once it passes actualEndTime, no further sample is considered,
                // although the loop still runs to the end of the list.
                if (qseriesSession.sessionInfo.StartTime.Add(relativeDuration) <= qseriesSession.actualEndTime)
                {
                    // Together with the next test, this keeps only samples that overlap the span
                    // from actualSessionStart to actualEndTime. A sample that ends exactly at the
                    // window start still passes.
                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= actualSessionStart)
                    {
                        // Samples skipped by this or the previous test do not move the cursor.
                        if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // A duration of -1 seconds marks an entry that is not counted, but the
                            // cursor below still advances by that duration.
                            if (relativeTimeData[index].Duration.TotalSeconds != -1)
                            {
                                // If a sample starts after the cursor, the cursor jumps to its
                                // start, so gaps between samples do not shift later positions.
                                if (relativeTimeData[index].RelativeTime > relativeDuration)
                                {
                                    relativeDuration = relativeTimeData[index].RelativeTime;
                                }

                                // Samples with a negative relative time pass the filters but add
                                // nothing, since duration stays zero.
                                if (relativeTimeData[index].RelativeTime.TotalMinutes >= 0)
                                {
                                    // Case where the sample starts inside the window and runs past
                                    // its end: only the part up to actualEndTime counts.
                                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualEndTime
                                        && (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime))
                                    {
                                        // Example: a sample at 05:55 lasting 10 min with
                                        // actualEndTime 06:00 gives diffEnd 5 min, so 5 min are
                                        // counted.
                                        diffEnd = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualEndTime;
                                        duration = (relativeTimeData[index].Duration - diffEnd);
                                    }
                                    else if ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualStartTime)
                                        && (qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime))
                                    {
                                        // Case where the session starts at or before
                                        // actualStartTime and the sample reaches it. Only while
                                        // splitSessionPass is still true is the sample checked for
                                        // clipping at the start; after the first such sample the
                                        // flag is false and later samples count in full.
                                        if (splitSessionPass)
                                        {
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                // Sample starting at or after actualStartTime counts
                                                // in full and clears the flag.
                                                duration = relativeTimeData[index].Duration;
                                                splitSessionPass = false;
                                            }
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // A sample that straddles actualStartTime counts
                                                // only from that time on. Example: a sample from
                                                // 22:50 to 23:10 with actualStartTime 23:00 counts
                                                // 10 min. When a sample starts exactly at
                                                // actualStartTime, both branches match and both give
                                                // its full duration.
                                                duration = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualStartTime);
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            duration = relativeTimeData[index].Duration;
                                        }
                                    }
                                    else
                                    {
                                        duration = relativeTimeData[index].Duration;
                                    }
                                }
                            }

                            // The cursor advances by the raw duration, not the clipped one,
                            // including for entries marked -1.
                            relativeDuration += relativeTimeData[index].Duration;
                            splitConnecttime += duration;
                            
                        }
                    }
                }
            }

            return splitConnecttime;
        }

        /// <summary>
        /// Uses the first session's start and the last session's end, so sessions must be ordered
        /// by time; each bound is clamped to the span from startDate to endDate. With no sessions
        /// nothing is set: totalDuration stays zero and actualStart keeps DateTime's default.
        /// </summary>
        private void CalculateTotalDuration(IList<GroupSessionInfo> sessions)
        {
            if (sessions.Count > 0)
            {
                DateTime start = sessions[0].sessionInfo.StartTime;
                DateTime end = sessions[sessions.Count - 1].sessionInfo.EndTime;

                // Example: with startDate 12:00, a first session at 10:00 and a last one ending
                // 14:00 the next day (endDate 12:00 next day), actualStart is 12:00, actualEnd is
                // 12:00 next day and the total is 24 h.
                this.actualStart = (start < startDate) ? startDate : start;
                this.actualEnd = (end > endDate) ? endDate : end;

                // Recomputes the same clamped bounds inline, so it equals actualEnd minus
                // actualStart.
                this.totalDuration = ((end > endDate) ? endDate : end) - ((start < startDate) ? startDate : start);
                // Start time of the last session in the list.
                this.lastSessionStartTime = sessions[sessions.Count - 1].sessionInfo.StartTime;
            }              
        }

        /// <summary>
        /// Builds one series per session for the given leak type and appends it to chartData[leak]
        /// in session order. A session without an entry gets an empty float series, so series
        /// indexes still line up with sessions. Leak types other than the four handled leave series
        /// null and add nothing.
        /// </summary>
        private void LoadLeakData(LeakType leak, IDictionary<DateTime, List<RelativeTimeData>> leakData)
        {
            // Reset on each call. The first straddling sample in this leak type's run is clipped
            // at actualStartTime; the flag is passed by reference through every session and turns
            // false after that.
            bool splitSessionPass = true;
            for (int i = 0; i < sessions.Count; i++)
            {
                ChartDataSeries series = null;
                List<RelativeTimeData> relativeTimeData;
                // Data dictionaries are keyed by the session's StartTime, so a session whose start
                // differs in any way from the stored key is treated as having no data.
                if (!leakData.TryGetValue(sessions[i].sessionInfo.StartTime, out relativeTimeData))
                {
                    // Empty series with float axes, matching the type set on filled series.
                    series = new ChartDataSeries();

                    series.X.DataType = typeof(float);
                    series.Y.DataType = typeof(float);
                }
                else
                {
                    List<RelativeTimeData> relativePressure;
                    switch (leak)
                    {
                        // After each session the ceiling is rounded again. Above 150 it moves up
                        // to the next multiple of 50 (173 becomes 200, and an exact 200 becomes
                        // 250); otherwise it is reset to 150.
                        case LeakType.Leak:
                            series = LoadLeakDataPoints(leak, relativeTimeData, sessions[i], ref splitSessionPass);

                            if (this.maxEventValue > 150)
                            {
                                this.maxEventValue += 50 - this.maxEventValue % 50;
                            }
                            else
                            {
                                this.maxEventValue = 150;
                            }
                            break;
                        // Both band types share the same 20-second point generator; only the
                        // interval data passed in differs.
                        case LeakType.BandWithoutLL:
                            series = LoadLargeLeakDataPoints(leak, relativeTimeData, sessions[i], ref splitSessionPass);
                            break;
                        case LeakType.LargeLeak:
                            series = LoadLargeLeakDataPoints(leak, relativeTimeData, sessions[i], ref splitSessionPass);
                            break;

                        case LeakType.UnintendedLeak:
                            // Unintended leak. The presence of IPAP pressure data was already
                            // checked above. The leak values come from the dedicated
                            // unintended-leak store for these two device sources and from the
                            // total-leak store for all others.
                            if (sessions[i].sessionInfo.DataSource == DeviceDataSource.Devicel30SolomonII ||
                                sessions[i].sessionInfo.DataSource == DeviceDataSource.Devicel30SolomonReferenceDevice)
                            {
                                // A session with pressure data but no unintended-leak entry still
                                // gets an empty series.
                                if (!RDL.Session.GetUnintendedLeak().TryGetValue(sessions[i].sessionInfo.StartTime, out relativePressure))
                                {
                                    series = new ChartDataSeries();

                                    series.X.DataType = typeof(float);
                                    series.Y.DataType = typeof(float);
                                }
                                else
                                {
                                    // The leak samples go in as the method's relativeTimeData and
                                    // the pressure points as its relativePressure, which matches
                                    // how that method reads them.
                                    series = LoadUnintendedLeakDataPoints(leak, relativePressure, relativeTimeData, sessions[i], ref splitSessionPass);
                                }
                            }
                            else
                            {
                                // A missing total-leak entry likewise gives an empty series.
                                if (!RDL.Session.GetLeak().TryGetValue(sessions[i].sessionInfo.StartTime, out relativePressure))
                                {
                                    series = new ChartDataSeries();

                                    series.X.DataType = typeof(float);
                                    series.Y.DataType = typeof(float);
                                }
                                else
                                {
                                    // For other sources, total-leak samples are passed.
                                    // LoadUnintendedLeakDataPoints subtracts the intended leak at
                                    // the current pressure only when the session's data source is
                                    // TransparentPSTD.
                                    series = LoadUnintendedLeakDataPoints(leak, relativePressure, relativeTimeData, sessions[i], ref splitSessionPass);
                                }
                            }
                            break;
                    }
                }

                // series stays null only for leak types not listed in the switch.
                if (series != null)
                {
                    // Creates the list on first use, so chartData only holds leak types that were
                    // loaded.
                    if (!this.chartData.ContainsKey(leak))
                    {
                        this.chartData.Add(leak, new List<ChartDataSeries>());
                    }
                    this.chartData[leak].Add(series);
                }
            }
        }

        /// <summary>
        /// Turns interval data into a dense run of points, one every 20 seconds at height
        /// maxEventValue, covering the part of each interval inside the session's actual window. X
        /// is hours since actualStart, and the clipping cases, cursor and splitSessionPass handling
        /// match GetSplitConnectTime. Example: a 45 s interval starting 1.5 h after actualStart
        /// yields points at 1.5 h, then 20 s and 40 s later.
        /// </summary>
        private ChartDataSeries LoadLargeLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            List<PointF> points = new List<PointF>();
            TimeSpan relativeDuration = TimeSpan.Zero;
            DateTime actualSessionStart;
            // The later of the session start and its actual start time; intervals ending before it
            // are dropped.
            if (qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime)
            {
                actualSessionStart = qseriesSession.actualStartTime;
            }
            else
            {
                actualSessionStart = qseriesSession.sessionInfo.StartTime;
            }

            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                // Skips everything once the cursor of processed intervals has passed the window
                // end.
                if (qseriesSession.sessionInfo.StartTime.Add(relativeDuration) <= qseriesSession.actualEndTime)
                {
                    // This and the next test keep only intervals that overlap the session's actual
                    // window.
                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= actualSessionStart)
                    {
                        if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // Intervals whose duration is exactly -1 seconds are markers and
                            // produce no points.
                            if ((float)relativeTimeData[index].Duration.TotalSeconds != -1)
                            {
                                // The cursor jumps to a later interval's start, so gaps between
                                // intervals are skipped without points.
                                if (relativeTimeData[index].RelativeTime > relativeDuration)
                                {
                                    relativeDuration = relativeTimeData[index].RelativeTime;
                                }

                                // Intervals with negative relative time produce no points but
                                // still advance the cursor.
                                if (relativeTimeData[index].RelativeTime.TotalMinutes >= 0)
                                {
                                    // Interval runs past actualEndTime: points stop at the clipped
                                    // end, which is diffStart plus the duration minus the overrun
                                    // diffEnd.
                                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualEndTime
                                        && qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        // The X offset is measured from the report-wide
                                        // actualStart, not from this session's start, so series
                                        // from different sessions share one axis.
                                        TimeSpan diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                        TimeSpan diffEnd = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration)) - qseriesSession.actualEndTime;
                                        // The counter steps 20 s from diffStart, and the last
                                        // point falls less than 20 s before the clipped end. An
                                        // interval shorter than 20 s still yields one point; a
                                        // zero-length one yields none.
                                        for (TimeSpan counter = diffStart; counter < relativeTimeData[index].Duration - diffEnd + diffStart; counter = counter.Add(TimeSpan.FromSeconds(20)))
                                        {
                                            points.Add(new PointF((float)counter.TotalHours, maxEventValue));
                                        }
                                    }
                                    else if (((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualStartTime)
                                        && (qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime)))
                                    {
                                        // Only the first straddling interval in this LoadLeakData
                                        // run is clipped at actualStartTime; later ones are drawn
                                        // in full.
                                        if (splitSessionPass)
                                        {
                                            // An interval starting at or after actualStartTime is
                                            // drawn in full from its own offset and clears the
                                            // flag.
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                                for (TimeSpan counter = diffStart; counter < relativeTimeData[index].Duration + diffStart; counter = counter.Add(TimeSpan.FromSeconds(20)))
                                                {
                                                    points.Add(new PointF((float)counter.TotalHours, maxEventValue));
                                                }
                                                splitSessionPass = false;
                                            }
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // Always zero, so the clipped part is drawn from X =
                                                // 0 up to how far the interval extends past
                                                // actualStartTime.
                                                TimeSpan diffStart = actualStart - actualStart;
                                                for (TimeSpan counter = diffStart; counter < ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualStartTime) + diffStart); counter = counter.Add(TimeSpan.FromSeconds(20)))
                                                {
                                                    points.Add(new PointF((float)counter.TotalHours, maxEventValue));
                                                }
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // Flag already cleared: the interval is drawn in full
                                            // from its own start.
                                            TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                            for (TimeSpan counter = diffStart; counter < relativeTimeData[index].Duration + diffStart; counter = counter.Add(TimeSpan.FromSeconds(20)))
                                            {
                                                points.Add(new PointF((float)counter.TotalHours, maxEventValue));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The interval lies wholly inside the window and is drawn
                                        // from its start for its full duration.
                                        TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                        for (TimeSpan counter = diffStart; counter < relativeTimeData[index].Duration + diffStart; counter = counter.Add(TimeSpan.FromSeconds(20)))
                                        {
                                            points.Add(new PointF((float)counter.TotalHours, maxEventValue));
                                        }
                                    }
                                }
                            }

                            // Advances by the raw duration, so a clipped interval still moves the
                            // cursor to its real end.
                            relativeDuration += relativeTimeData[index].Duration;
                        }
                    }
                }
            }
            // Copies the collected points into the series in one call; if no interval is in range,
            // the series is empty.
            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        /// <summary>
        /// Draws total-leak samples as a step line. Each sample adds two points at its value, one
        /// at its start and one at its end (clipped if needed), in hours since actualStart. Gaps
        /// between samples become two points at -1, and every valid value can raise maxEventValue.
        /// Example: a 10-min sample of 35 starting 1.5 h after actualStart adds (1.5, 35) and
        /// (1.6667, 35).
        /// </summary>
        private ChartDataSeries LoadLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            List<PointF> points = new List<PointF>();
            TimeSpan relativeDuration = TimeSpan.Zero;
            DateTime actualSessionStart;
            if (qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime)
            {
                actualSessionStart = qseriesSession.actualStartTime;
            }
            else
            {
                actualSessionStart = qseriesSession.sessionInfo.StartTime;
            }
            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                if (qseriesSession.sessionInfo.StartTime.Add(relativeDuration) <= qseriesSession.actualEndTime)
                {
                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= actualSessionStart)
                    {
                        if ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualEndTime))
                        {
                            // A value of -1 marks a missing reading; such samples add no points
                            // and do not raise the ceiling.
                            if (relativeTimeData[index].Value != -1)
                            {
                                // If a sample starts after the cursor, the gap from the cursor to
                                // the sample start is emitted as a flat segment at -1 before the
                                // cursor jumps. Example: a cursor at 10 min and a sample at 15 min
                                // give a -1 segment 5 min long.
                                if (relativeTimeData[index].RelativeTime > relativeDuration)
                                {
                                    TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeDuration)) - actualStart;
                                    // Gaps whose start lies before actualStart would have a
                                    // negative X and are not drawn.
                                    if (diffStart >= TimeSpan.Zero)
                                    {
                                        points.Add(new PointF((float)diffStart.TotalHours, -1));
                                        TimeSpan durationTemp = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - (qseriesSession.sessionInfo.StartTime.Add(relativeDuration));
                                        points.Add(new PointF((float)(diffStart.TotalHours + durationTemp.TotalHours), -1));
                                    }
                                    relativeDuration = relativeTimeData[index].RelativeTime;
                                }

                                if (relativeTimeData[index].RelativeTime.TotalMinutes >= 0)
                                {
                                    // Sample runs past actualEndTime: its end point is moved back
                                    // by the overrun. Example: a sample from 05:55 to 06:05 with
                                    // actualEndTime 06:00 ends 5 min after its start point.
                                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualEndTime
                                        && qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                        points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                        TimeSpan diffEnd = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualEndTime);
                                        // End X is start X plus the part of the duration before
                                        // actualEndTime.
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours - diffEnd.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                    }
                                    else if ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualStartTime)
                                        && (qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime))
                                    {
                                        // Clipping at actualStartTime applies only to the first
                                        // straddling sample of this LoadLeakData run, tracked
                                        // through splitSessionPass.
                                        if (splitSessionPass)
                                        {
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                                points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                                points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                                splitSessionPass = false;
                                            }
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // Zero, so a sample straddling actualStartTime
                                                // starts at X = 0 and ends after its portion past
                                                // actualStartTime. Example: 22:50 to 23:10 with
                                                // actualStartTime 23:00 ends at 10 min, 0.1667 h.
                                                TimeSpan diffStart = actualStart - actualStart;
                                                points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                                TimeSpan diffEnd = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualStartTime);
                                                points.Add(new PointF((float)(diffEnd.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // Flag already cleared: the sample is drawn for its
                                            // full duration from its own start.
                                            TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                            points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                            points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                        }
                                    }
                                    else
                                    {
                                        // The sample lies inside the window and is drawn
                                        // unclipped.
                                        TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                        points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                    }
                                }
                                
                                // Any valid sample above the ceiling replaces it, even one that
                                // fell into no drawing case.
                                if (relativeTimeData[index].Value > maxEventValue)
                                {
                                    maxEventValue = relativeTimeData[index].Value;
                                }
                            }
                            relativeDuration += relativeTimeData[index].Duration;
                        }
                    }
                }
                // This rounding runs after every sample, inside the loop, whether or not the
                // sample was used.
                if (this.maxEventValue > 150)
                {
                    // Moves the ceiling up to the next multiple of 50. Example: 173 % 50 is 23, so
                    // 27 is added to give 200; an exact 200 has remainder 0 and becomes 250.
                    this.maxEventValue += 50 - this.maxEventValue % 50;
                }
                else
                {
                    this.maxEventValue = 150;
                }
            }
            // Hands the step points to the series in one copy.
            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        /// <summary>
        /// Works like LoadLeakDataPoints, but each plotted value is an unintended leak. For
        /// TransparentPSTD sessions the intended leak at the pressure in effect is subtracted;
        /// other sources use the value as is. It does not touch maxEventValue, but it adds each
        /// valid sample's clipped duration and value to averageData for GetAverageValue.
        /// </summary>
        private ChartDataSeries LoadUnintendedLeakDataPoints(LeakType leak, List<RelativeTimeData> relativeTimeData, List<RelativeTimeData> relativePressure, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            float currentValue;
            List<PointF> points = new List<PointF>();
            TimeSpan relativeDuration = TimeSpan.Zero;
            DateTime actualSessionStart;
            if (qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime)
            {
                actualSessionStart = qseriesSession.actualStartTime;
            }
            else
            {
                actualSessionStart = qseriesSession.sessionInfo.StartTime;
            }
            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                TimeSpan duration = TimeSpan.Zero;
                if (qseriesSession.sessionInfo.StartTime.Add(relativeDuration) <= qseriesSession.actualEndTime)
                {
                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= actualSessionStart)
                    {
                        if ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) <= qseriesSession.actualEndTime
                            )
                        {
                            if (relativeTimeData[index].Value != -1)
                            {
                                // Only TransparentPSTD sessions need the subtraction; for other
                                // sources the stored value is used directly.
                                if (qseriesSession.sessionInfo.DataSource == DeviceDataSource.TransparentPSTD)
                                {
                                    // The pressure at the sample's relative time and duration is
                                    // looked up in the pressure series, converted to the intended
                                    // leak at that pressure and subtracted, with a floor of zero.
                                    // Example: a value of 40 with an intended leak of 28 gives 12,
                                    // while a value of 20 gives 0.
                                    float pressure = TherapyDataHelper.GetTherapyDataValueAtRelativeTime(relativePressure, relativeTimeData[index].RelativeTime, relativeTimeData[index].Duration);
                                    float maskConstant = TherapyDataHelper.GetIntendedLeakAtPressure(pressure);
                                    currentValue = (relativeTimeData[index].Value - maskConstant < 0) ? 0 : (relativeTimeData[index].Value - maskConstant);
                                }
                                else
                                {
                                    currentValue = relativeTimeData[index].Value;
                                }

                                // The gap before a late sample is drawn at -1 only when its start
                                // is not before actualStart.
                                if (relativeTimeData[index].RelativeTime > relativeDuration)
                                {
                                    TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeDuration)) - actualStart;
                                    if (diffStart.TotalMinutes >= 0)
                                    {
                                        points.Add(new PointF((float)diffStart.TotalHours, -1));
                                        TimeSpan durationTemp = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - (qseriesSession.sessionInfo.StartTime.Add(relativeDuration));
                                        points.Add(new PointF((float)(diffStart.TotalHours + durationTemp.TotalHours), -1));
                                    }
                                    relativeDuration = relativeTimeData[index].RelativeTime;
                                }

                                // Compares the TimeSpan directly with zero, which admits the same
                                // samples as the minutes test in the other loaders.
                                if (relativeTimeData[index].RelativeTime >= TimeSpan.Zero)
                                {
                                    // Sample runs past actualEndTime: both the end point and the
                                    // averaging weight are cut back by the overrun.
                                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualEndTime
                                        && qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                    {
                                        TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                        points.Add(new PointF((float)diffStart.TotalHours, currentValue));
                                        TimeSpan diffEnd = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualEndTime);
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours - diffEnd.TotalHours + diffStart.TotalHours), currentValue));
                                        // duration holds the part of the sample inside the window
                                        // and becomes its weight in averageData.
                                        duration = (relativeTimeData[index].Duration - diffEnd);
                                    }
                                    else if ((qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= qseriesSession.actualStartTime)
                                         && (qseriesSession.sessionInfo.StartTime <= qseriesSession.actualStartTime))
                                    {
                                        // As in the other loaders, only the first straddling
                                        // sample of the run is clipped at actualStartTime.
                                        if (splitSessionPass)
                                        {
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                                points.Add(new PointF((float)(diffStart.TotalHours), currentValue));
                                                points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), currentValue));
                                                duration = relativeTimeData[index].Duration;
                                                splitSessionPass = false;
                                            }
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // Zero: a straddling sample is drawn from X = 0, and
                                                // only its part after actualStartTime is weighted.
                                                TimeSpan diffStart = actualStart - actualStart;
                                                points.Add(new PointF((float)(diffStart.TotalHours), currentValue));
                                                TimeSpan diffEnd = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualStartTime);
                                                points.Add(new PointF((float)(diffEnd.TotalHours + diffStart.TotalHours), currentValue));
                                                duration = diffEnd;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            // Flag cleared: full duration is plotted and weighted.
                                            TimeSpan diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                            points.Add(new PointF((float)(diffStart.TotalHours), currentValue));
                                            points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), currentValue));
                                            duration = relativeTimeData[index].Duration;
                                        }
                                    }
                                    else
                                    {
                                        // Sample inside the window: plotted and weighted in full.
                                        TimeSpan diffStart = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime)) - actualStart;
                                        points.Add(new PointF((float)(diffStart.TotalHours), currentValue));
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), currentValue));
                                        duration = relativeTimeData[index].Duration;
                                    }
                                }
                                // Samples with a negative relative time reach this point with
                                // duration still zero and are added with that weight.
                                if (!averageData.ContainsKey(leak))
                                {
                                    averageData.Add(leak, new TimeWeightedValue());
                                }

                                // Adds the clipped duration and the subtracted or raw value for
                                // this leak type.
                                averageData[leak].Add(duration, currentValue);
                            }
                            // The cursor moves by the raw duration even when the sample was
                            // clipped or weighted as zero.
                            relativeDuration += relativeTimeData[index].Duration;
                        }
                    }
                }
            }
            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        /// <summary>
        /// Draws interval values as two-point steps and feeds maxEventValue and averageData like
        /// the other loaders. It has separate branches for samples whose relative time is over zero
        /// minutes and for those at or below it. In the first branch, a sample running past
        /// actualEndTime also gets points at maxEventValue every minute from diffStart while the
        /// counter stays below the sample's relative end.
        /// </summary>
        private ChartDataSeries DrawBandWithoutLargeLeak(LeakType leak, List<RelativeTimeData> relativeTimeData, GroupSessionInfo qseriesSession, ref bool splitSessionPass)
        {
            ChartDataSeries series = new ChartDataSeries();
            series.X.DataType = typeof(float);
            series.Y.DataType = typeof(float);

            List<PointF> points = new List<PointF>();
            TimeSpan relativeDuration = TimeSpan.Zero;
            DateTime actualSessionStart;
            if (qseriesSession.sessionInfo.StartTime < qseriesSession.actualStartTime)
            {
                actualSessionStart = qseriesSession.actualStartTime;
            }
            else
            {
                actualSessionStart = qseriesSession.sessionInfo.StartTime;
            }
            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                TimeSpan duration = TimeSpan.Zero;
                TimeSpan diffStart;
                TimeSpan diffEnd;
                if (qseriesSession.sessionInfo.StartTime.Add(relativeDuration) <= qseriesSession.actualEndTime)
                {
                    if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) >= actualSessionStart)
                    {
                        if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualEndTime)
                        {
                            // Samples with a value of -1 are skipped, but their duration still
                            // advances the cursor.
                            if (relativeTimeData[index].Value != -1)
                            {
                                if (relativeTimeData[index].RelativeTime > relativeDuration)
                                {
                                    relativeDuration = relativeTimeData[index].RelativeTime;
                                }

                                // A relative time strictly over zero minutes takes this branch;
                                // zero and negative times take the else branch, which draws the
                                // same steps without the per-minute points.
                                if (relativeTimeData[index].RelativeTime.TotalMinutes > 0)
                                {
                                    // The same end-clipping test as the other loaders, written
                                    // with the operands swapped.
                                    if (qseriesSession.actualEndTime <= qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration)
                                        && qseriesSession.actualStartTime <= qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime))
                                    {
                                        diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                        points.Add(new PointF((float)(diffStart.TotalHours), relativeTimeData[index].Value));
                                        diffEnd = (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration)) - qseriesSession.actualEndTime;
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours - diffEnd.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                        // The counter starts at the X offset from actualStart and
                                        // is compared with the sample's end relative to session
                                        // start, adding one point per minute at the ceiling
                                        // height.
                                        for (TimeSpan counter = diffStart; counter < (relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration); counter = counter.Add(TimeSpan.FromMinutes(1)))
                                        {
                                            points.Add(new PointF((float)counter.TotalHours, maxEventValue));
                                        }
                                        // Weight for averageData is the part of the sample before
                                        // actualEndTime.
                                        duration = (relativeTimeData[index].Duration - diffEnd);
                                    }
                                    else if (((qseriesSession.actualStartTime <= qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration))
                                        && (qseriesSession.actualStartTime >= qseriesSession.sessionInfo.StartTime)))
                                    {
                                        if (splitSessionPass)
                                        {
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                                points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                                points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                                duration = relativeTimeData[index].Duration;
                                                splitSessionPass = false;
                                            }
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                // Zero, so the straddling sample starts at X = 0;
                                                // only its part after actualStartTime is plotted and
                                                // weighted.
                                                diffStart = actualStart - actualStart;
                                                points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                                diffEnd = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualStartTime;
                                                points.Add(new PointF((float)(diffEnd.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                                duration = diffEnd;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                            points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                            points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                            duration = relativeTimeData[index].Duration;
                                        }
                                        
                                    }
                                    else
                                    {
                                        diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                        points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                        duration = relativeTimeData[index].Duration;
                                    }
                                }
                                else
                                {
                                    // The same three cases for relative times at or below zero
                                    // minutes, without the per-minute ceiling points.
                                    if (qseriesSession.actualEndTime <= qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration)
                                        && qseriesSession.actualStartTime <= qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime))
                                    {
                                        diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                        points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                        diffEnd = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualEndTime;
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours - diffEnd.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                        // Clipped weight, as in the first branch.
                                        duration = (relativeTimeData[index].Duration - diffEnd);
                                    }
                                    else if ((qseriesSession.actualStartTime <= qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration))
                                        && (qseriesSession.actualStartTime >= qseriesSession.sessionInfo.StartTime))
                                    {
                                        // splitSessionPass limits start clipping to the first
                                        // straddling sample of the run, as in the other loaders.
                                        if (splitSessionPass)
                                        {
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) >= qseriesSession.actualStartTime)
                                            {
                                                diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                                points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                                points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                                duration = relativeTimeData[index].Duration;
                                                splitSessionPass = false;
                                            }
                                            if (qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) <= qseriesSession.actualStartTime)
                                            {
                                                diffStart = actualStart - actualStart;
                                                points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                                diffEnd = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime + relativeTimeData[index].Duration) - qseriesSession.actualStartTime;
                                                points.Add(new PointF((float)(diffEnd.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                                duration = diffEnd;
                                                splitSessionPass = false;
                                            }
                                        }
                                        else
                                        {
                                            diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                            points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                            points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                            duration = relativeTimeData[index].Duration;
                                        }
                                    }
                                    else
                                    {
                                        diffStart = qseriesSession.sessionInfo.StartTime.Add(relativeTimeData[index].RelativeTime) - actualStart;
                                        points.Add(new PointF((float)diffStart.TotalHours, relativeTimeData[index].Value));
                                        points.Add(new PointF((float)(relativeTimeData[index].Duration.TotalHours + diffStart.TotalHours), relativeTimeData[index].Value));
                                        duration = relativeTimeData[index].Duration;
                                    }
                                }
                                // The ceiling is raised by any valid value here, then rounded at
                                // the end of each iteration as in LoadLeakDataPoints.
                                if (relativeTimeData[index].Value > maxEventValue)
                                {
                                    maxEventValue = relativeTimeData[index].Value;
                                }

                                if (!averageData.ContainsKey(leak))
                                {
                                    averageData.Add(leak, new TimeWeightedValue());
                                }
                                // Weighted by the clipped duration computed in the matching case.
                                averageData[leak].Add(duration, relativeTimeData[index].Value);
                            }

                            relativeDuration += relativeTimeData[index].Duration;
                        }
                    }
                }
                // Same per-iteration rounding to a multiple of 50, with 150 as the floor.
                if (this.maxEventValue > 150)
                {
                    this.maxEventValue += 50 - this.maxEventValue % 50;
                }
                else
                {
                    this.maxEventValue = 150;
                }
            }
            // The series holds the step points and any per-minute ceiling points in the order they
            // were added.
            series.PointData.CopyDataIn(points.ToArray());
            return series;
        }

        /// <summary>
        /// Clears and drops chartData when disposing, so ChartData returns null afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                // Managed state is released only on explicit disposal; with disposing false, only
                // the base is called.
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
                // In finally, so base disposal still runs if clearing the dictionary throws.
                base.Dispose(disposing);
            }
        }
    }
}
