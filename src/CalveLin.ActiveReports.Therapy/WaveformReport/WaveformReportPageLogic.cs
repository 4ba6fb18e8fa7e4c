/*
 * Builds the chart series for one page of a waveform report, covering a time window that starts at
 * a given instant and runs for the report's wave duration, cut short at the selected end date. The
 * constructor fixes that window and then runs ProcessReportData. That method first picks the
 * sessions overlapping the window, then fills chartData (keyed by WaveformType) with flag, event,
 * pressure and waveform series, and fills labelInfo for flag markers. Every X value is a sample
 * offset from the window start at the report's WaveFlowHz, so all series share one horizontal
 * axis, and a point with Y of -1 is added where a run of data resumes after a gap. Callers read
 * ChartData and LabelInfo after construction, and Dispose clears both.
 */
namespace CalveLin.ActiveReports.Therapy.WaveformReport
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using C1.Win.C1Chart;

    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.PSTD;
    using CalveLin.TherapyDataContainers.PTD;
    using CalveLin.TherapyDataContainers.PTD.Periodic;
    using CalveLin.TherapyDataContainers.Base;

    /// <summary>
    /// Holds one page's window, its selected sessions and the series computed for them; all the
    /// work happens inside the constructor.
    /// </summary>
    internal class WaveformReportPageLogic
    {
        #region Fields
        
        /// <summary>
        /// Flow samples are plotted as (raw + offset) * scale; with this pair a raw 0 maps to (0 +
        /// 60) * 60/72 = 50 and a raw -60 maps to 0.
        /// </summary>
        const float _flowYAxisScale = 60 / 72f;
        const float _flowYAxisOffset = 60;
        /// <summary>
        /// Replaces the pair above when the page's source is V60EncoreProSeries; a raw 0 maps to (0
        /// + 80) * 50/80 = 50.
        /// </summary>
        const float _flowYAxisScale_Vent = 50 / 80f;
        const float _flowYAxisOffset_Vent = 80;
        /// <summary>
        /// IPAP scale with offset -4, so a raw 8.2 maps to 4.2 * 20/4.2 = 20;
        /// LoadPressureDataPoints also applies this scale to pressure points for every source.
        /// </summary>
        const float _ipapYAxisScale = 20 / 4.2f;
        /// <summary>
        /// IPAP scale used instead when the source is V30EncorePro2 or V60EncoreProSeries.
        /// </summary>
        const float _ipapYAxisScale_FC2_FC3 = 20 / 5.2f;
        const float _ipapYAxisOffset = -4;

        /// <summary>
        /// Window bounds used by every filter in this class; waveEndTime is never later than the
        /// report's SelectedEndDate.
        /// </summary>
        private DateTime waveStartTime;
        private DateTime waveEndTime;

        private List<PeriodicWavelet> listperiodicWavelets;
        /// <summary>
        /// Null unless the four-argument constructor was used; ProcessReportData uses that null to
        /// choose the flow-only path.
        /// </summary>
        private List<PeriodicWavelet> listperiodicIpapWavelets;
        /// <summary>
        /// Each key holds its series in the order they were added, usually one per selected
        /// session, or one per ProcessWaveformData call.
        /// </summary>
        private IDictionary<WaveformType, List<ChartDataSeries>> chartData;

        private WaveFormReportLogic reportlogic;
        private DeviceDataSource _deviceDataSource;
        /// <summary>
        /// Filled by ComputeSessionRange, which must run before any method that loops over the
        /// sessions.
        /// </summary>
        private List<SessionInfo> selectedSession;

        /// <summary>
        /// Per flag type, a list of running totals that grows by 80 for every flag plotted.
        /// </summary>
        private IDictionary<WaveformType, List<int>> labelInfo;

        #endregion Fields

        #region Properties

        public string StartTime
        {
            get
            {
                // Only the displayed text is shifted by SleepTimeOfDayOffset; waveStartTime itself
                // stays unshifted for all the computations.
                return this.waveStartTime.Add(this.reportlogic.RDL.SleepTimeOfDayOffset).ToShortTimeString();
            }
        }

        public IDictionary<WaveformType, List<ChartDataSeries>> ChartData
        {
            get
            {
                return this.chartData;
            }
        }

        public IDictionary<WaveformType, List<int>> LabelInfo
        {
            get
            {
                return this.labelInfo;
            }
        }

        public string UnitOfPressure
        {
            get
            {
                return this.reportlogic.UnitOfPressure;
            }
        }

        public DeviceDataSource DeviceDataSource
        {
            get
            {
                return this._deviceDataSource;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Flow-only page; the data is computed immediately, so the properties are ready when
        /// construction returns.
        /// </summary>
        public WaveformReportPageLogic(WaveFormReportLogic logic, DateTime waveformstart, List<PeriodicWavelet> listWavelets)
        {
            this.reportlogic = logic;
            this.waveStartTime = waveformstart;
            // Example: a start of 01:00 with a 30-minute duration and a selected end of 01:10
            // gives an end of 01:10, not 01:30.
            this.waveEndTime = this.waveStartTime.Add(reportlogic.WaveDuration) <= this.reportlogic.SelectedEndDate ? this.waveStartTime.Add(reportlogic.WaveDuration) : this.reportlogic.SelectedEndDate;
            this.listperiodicWavelets = listWavelets;
            this._deviceDataSource = logic.DeviceDataSource;

            this.chartData = new Dictionary<WaveformType, List<ChartDataSeries>>();
            this.labelInfo = new Dictionary<WaveformType, List<int>>();

            // Must come after both dictionaries are created, because every processing step adds to
            // them.
            this.ProcessReportData();
        }

        /// <summary>
        /// Same as the first constructor, but also takes IPAP wavelets, which adds timed-breath
        /// events and an IPAP waveform series.
        /// </summary>
        public WaveformReportPageLogic(WaveFormReportLogic logic, DateTime waveformstart, List<PeriodicWavelet> listWavelets, List<PeriodicWavelet> listIpapWavelets)
        {
            this.reportlogic = logic;
            this.waveStartTime = waveformstart;
            this.waveEndTime = this.waveStartTime.Add(reportlogic.WaveDuration) <= this.reportlogic.SelectedEndDate ? this.waveStartTime.Add(reportlogic.WaveDuration) : this.reportlogic.SelectedEndDate;
            this.listperiodicWavelets = listWavelets;
            this.listperiodicIpapWavelets = listIpapWavelets;
            this._deviceDataSource = logic.DeviceDataSource;

            this.chartData = new Dictionary<WaveformType, List<ChartDataSeries>>();
            this.labelInfo = new Dictionary<WaveformType, List<int>>();

            this.ProcessReportData();
        }

        #endregion Constructors

        #region Compute report data

        /// <summary>
        /// ComputeSessionRange has to run first because each later step iterates selectedSession.
        /// Pressure data runs on both paths, and on the IPAP path the IPAP waveform is added before
        /// the flow waveform.
        /// </summary>
        private void ProcessReportData()
        {
            this.ComputeSessionRange();
            this.ProcessEventsData();
            this.ProcessFlagsData();
            this.ProcessPressurePulseData();

            if (this.listperiodicIpapWavelets != null)
            {
                this.ProcessTimedBreathData();
                this.ProcessPressureData();
                this.ProcessWaveformData(WaveformType.IPAP, this.listperiodicIpapWavelets);
                this.ProcessWaveformData(WaveformType.Flow, this.listperiodicWavelets);
            }
            else
            {
                this.ProcessPressureData();
                this.ProcessWaveformData(WaveformType.Flow, this.listperiodicWavelets);
            }
        }

        /// <summary>
        /// Turns a list of wavelets into one series. Wavelets wholly before or after the window are
        /// skipped. A wavelet that starts before the window is entered at the matching sample
        /// index, and samples are plotted until the window or the wavelet ends.
        /// </summary>
        private void ProcessWaveformData(WaveformType waveformType, List<PeriodicWavelet> listperiodicWavelets)
        {
            // This rate converts sample indexes to time; X values below always use WaveFlowHz,
            // even for IPAP, so IPAP points land on the flow axis.
            float _wavefreq = this.reportlogic.WaveFlowHz;

            float yScale;
            float yOffset;
            if (DeviceDataSource == DeviceDataSource.V60EncoreProSeries)
            {
                yScale = _flowYAxisScale_Vent;
                yOffset = _flowYAxisOffset_Vent;
            }
            else
            {
                yScale = _flowYAxisScale;
                yOffset = _flowYAxisOffset;
            }

            
            // IPAP overrides the rate, scale and offset; for example, a raw 6 becomes (6 - 4) *
            // 20/4.2, which is about 9.52.
            if (waveformType == WaveformType.IPAP)
            {
                _wavefreq = this.reportlogic.WaveIpapHz;
                if (DeviceDataSource == DeviceDataSource.V30EncorePro2 || DeviceDataSource == DeviceDataSource.V60EncoreProSeries)
                {
                    yScale = _ipapYAxisScale_FC2_FC3;
                }
                else
                {
                    yScale = _ipapYAxisScale;
                }
                yOffset = _ipapYAxisOffset;
            }

            // Holds the time just past the last plotted sample and is used to detect a gap before
            // the next wavelet.
            DateTime previousEnd = waveStartTime;

            List<PointF> points = new List<PointF>();

            for (int i = 0; i < listperiodicWavelets.Count; i++)
            {
                PeriodicWavelet currentWavelet = listperiodicWavelets[i];

                if (currentWavelet.Start > waveEndTime)
                    continue;

                // A wavelet ends at Start + Count / rate; for example, 250 samples at 25 Hz last
                // 10 seconds, and the wavelet is skipped if that end is before the window start.
                if (!(currentWavelet.Start.Add(TimeSpan.FromSeconds(currentWavelet.PeriodicData.Count / (double)_wavefreq)) < waveStartTime))
                {
                    int offset;
                    if (currentWavelet.Start < waveStartTime)
                    {
                        TimeSpan span = waveStartTime.Subtract(currentWavelet.Start);
                        // Example: a wavelet that starts 3 seconds before the window at 25 Hz
                        // begins plotting at sample index 75.
                        offset = (int)(span.TotalSeconds * _wavefreq);
                    }
                    else
                    {
                        offset = 0;
                    }

                    DateTime currentTIme = currentWavelet.Start.Add(TimeSpan.FromSeconds(offset / (double)_wavefreq));

                    // A -1 point is added at the previous end when this wavelet resumes later; for
                    // the first wavelet that point is at X 0 if it starts after the window start.
                    if (currentTIme > previousEnd)
                    {
                        TimeSpan span1 = previousEnd.Subtract(waveStartTime);
                        float x1 = (float)span1.TotalSeconds * reportlogic.WaveFlowHz;
                        points.Add(new PointF(x1, -1));
                    }

                    // Stops at whichever comes first, the window end (inclusive) or the last
                    // sample of the wavelet.
                    while (currentTIme <= waveEndTime && offset < currentWavelet.PeriodicData.Count)
                    {
                        // Example: a sample 2 seconds after the window start with WaveFlowHz 25
                        // gets X 50.
                        float x = (float)currentTIme.Subtract(waveStartTime).TotalSeconds * this.reportlogic.WaveFlowHz;
                        float y = (currentWavelet.PeriodicData[offset] + yOffset) * yScale;

                        points.Add(new PointF(x, y));

                        offset++;
                        currentTIme = currentWavelet.Start.Add(TimeSpan.FromSeconds(offset / (double)_wavefreq));
                    }

                    // Becomes the time one sample past the last plotted one, which the gap test
                    // for the next wavelet compares against.
                    previousEnd = currentTIme;
                }
            }

            // One series is added on every call, even when no points fell inside the window.
            ChartDataSeries chartPoints = new ChartDataSeries();
            chartPoints.X.DataType = typeof(float);
            chartPoints.Y.DataType = typeof(float);
            chartPoints.PointData.CopyDataIn(points.ToArray());

            if (!chartData.ContainsKey(waveformType))
            {
                chartData.Add(waveformType, new List<ChartDataSeries>());
            }

            chartData[waveformType].Add(chartPoints);
        }

        /// <summary>
        /// Collects the sessions that overlap the window and have at least one channel type.
        /// Because it walks backwards, selectedSession holds them in reverse of the order
        /// GetSessionInfoByDate returned them.
        /// </summary>
        private void ComputeSessionRange()
        {
            List<SessionInfo> sessions = new List<SessionInfo>(this.reportlogic.RDL.Session.GetSessionInfoByDate().Values);
            this.selectedSession = new List<SessionInfo>();
            for (int i = sessions.Count - 1; i >= 0; i--)
            {
                // A session ending exactly at the window start still counts, but one starting
                // exactly at the window end does not.
                if (sessions[i].StartTime.Add(sessions[i].Duration) >= waveStartTime && sessions[i].StartTime < waveEndTime && sessions[i].ChannelTypes.Count > 0)
                {
                    this.selectedSession.Add(sessions[i]);
                }
            }
        }

        /// <summary>
        /// Each flag kind is matched to sessions by session start time; a session with no in-window
        /// flags adds nothing for that kind.
        /// </summary>
        private void ProcessFlagsData()
        {
            this.LoadFlagData(WaveformType.FL, reportlogic.RDL.Session.GetFlowLimitationFlags());
            this.LoadFlagData(WaveformType.CA, reportlogic.RDL.Session.GetClearAirwayApneaFlags());
            this.LoadFlagData(WaveformType.OA, reportlogic.RDL.Session.GetObstructedAirwayApneaFlags());
            this.LoadFlagData(WaveformType.H, reportlogic.RDL.Session.GetHypopneaFlags());
            this.LoadFlagData(WaveformType.RE, reportlogic.RDL.Session.GetRERAFlags());
            this.LoadFlagData(WaveformType.VS, reportlogic.RDL.Session.GetExcessiveSnoreFlags());
        }

        /// <summary>
        /// Events are drawn as bars across their duration rather than as single marks.
        /// </summary>
        private void ProcessEventsData()
        {
            this.LoadEventData(WaveformType.LL, reportlogic.RDL.Session.GetLargeLeakFlags());
            this.LoadEventData(WaveformType.PB, reportlogic.RDL.Session.GetPeriodicBreathingFlags());
        }

        private void ProcessPressurePulseData()
        {
            this.LoadEventData(WaveformType.Pulse, reportlogic.RDL.Session.GetPressurePulseFlags());
        }

        private void ProcessTimedBreathData()
        {
            this.LoadEventData(WaveformType.TB, reportlogic.RDL.Session.GetTimedBreathFlags());
        }

        /// <summary>
        /// For each selected session, this picks CPAP or IPAP/EPAP pressure data, by therapy mode
        /// first and by data source for modes not listed.
        /// </summary>
        private void ProcessPressureData()
        {
            // These are declared outside the loop, so a session that does not set
            // relativeTimeDataDict reuses the previous session's dictionary and pressureType.
            List<RelativeTimeData> listpoints = null;
            IDictionary<DateTime, List<RelativeTimeData>> relativeTimeDataDict = null;

            WaveformType pressureType = WaveformType.CPAP;

            for (int i = 0; i < this.selectedSession.Count; i++)
            {
                bool loadIpap = false;

                // The first group of modes gives CPAP pressure, the second gives IPAP with EPAP,
                // and any other mode uses IPAP only for the four sources checked in the default
                // branch.
                switch (this.selectedSession[i].TherapyMode)
                {
                    case TherapyModes.Cpap:
                    case TherapyModes.CPAPAuto:
                    case TherapyModes.CPAPCheck:
                    case TherapyModes.SpontBilevel:
                    case TherapyModes.Auto:
                    case TherapyModes.AutoStandard:
                    case TherapyModes.AutoSelective:
                    case TherapyModes.AutoGentle:
                    case TherapyModes.AutoSensitive:
                    case TherapyModes.AutoSetMid:
                    case TherapyModes.AutoSetStiff:
                    case TherapyModes.AutoSetSensitive:
                    case TherapyModes.AllowanceCpap:
                    case TherapyModes.AutoGeneric:
                        
                        relativeTimeDataDict = this.reportlogic.RDL.Session.GetCpapPressurePoint();
                        pressureType = WaveformType.CPAP;

                        break;

                    case TherapyModes.CPAPAutoSoftPressureRelief:
                    case TherapyModes.SoftBilevel:
                    case TherapyModes.Bpap:
                    case TherapyModes.CflexBipap:
                    case TherapyModes.TimedBilevel:
                    case TherapyModes.TimedBreathSpontBilevel:

                        loadIpap = true;
                        break;

                    default:

                        // Check if FC1, FC2, FC3
                        loadIpap = this.selectedSession[i].DataSource == DeviceDataSource.V20EncorePro1 ||
                            this.selectedSession[i].DataSource == DeviceDataSource.V25SystemOneSeries ||
                            this.selectedSession[i].DataSource == DeviceDataSource.V30EncorePro2 ||
                            this.selectedSession[i].DataSource == DeviceDataSource.V60EncoreProSeries;

                        if (!loadIpap)
                        {
                            relativeTimeDataDict = this.reportlogic.RDL.Session.GetCpapPressurePoint();
                            pressureType = WaveformType.CPAP;
                        }
                        break;
                }

                // On the IPAP path, every session adds one EPAP series, which is empty when that
                // session has no EPAP points.
                if (loadIpap)
                {
                    // IPAP
                    relativeTimeDataDict = this.reportlogic.RDL.Session.GetIpapPressurePoint();
                    pressureType = WaveformType.IPAP;

                    IDictionary<DateTime, List<RelativeTimeData>> epapDataDictionary = this.reportlogic.RDL.Session.GetEpapPressurePoint();
                    ChartDataSeries epap = null;

                    if (epapDataDictionary.TryGetValue(this.selectedSession[i].StartTime, out listpoints))
                    {
                        epap = this.LoadPressureDataPoints(WaveformType.EPAP, listpoints, this.selectedSession[i].StartTime);
                    }

                    if (epap == null)
                    {
                        epap = new ChartDataSeries();
                        epap.X.DataType = typeof(float);
                        epap.Y.DataType = typeof(float);
                    }

                    if (!this.chartData.ContainsKey(WaveformType.EPAP))
                    {
                        this.chartData.Add(WaveformType.EPAP, new List<ChartDataSeries>());
                    }

                    this.chartData[WaveformType.EPAP].Add(epap);
                }

                // Check if FC1, FC2, FC3
                if (this.selectedSession[i].DataSource == DeviceDataSource.V20EncorePro1 ||
                    this.selectedSession[i].DataSource == DeviceDataSource.V25SystemOneSeries ||
                    this.selectedSession[i].DataSource == DeviceDataSource.V30EncorePro2 ||
                    this.selectedSession[i].DataSource == DeviceDataSource.V60EncoreProSeries)
                {
                    // For these four sources, no CPAP or IPAP series comes from session points,
                    // although an EPAP series may already have been added above.
                    continue;
                }

                // An empty series replaces a missing one, so every processed session adds exactly
                // one entry under the pressure type.
                ChartDataSeries chartpoints = null;

                if (relativeTimeDataDict.TryGetValue(this.selectedSession[i].StartTime, out listpoints))
                {
                    chartpoints = this.LoadPressureDataPoints(pressureType, listpoints, this.selectedSession[i].StartTime);
                }

                if (chartpoints == null)
                {
                    chartpoints = new ChartDataSeries();
                    chartpoints.X.DataType = typeof(float);
                    chartpoints.Y.DataType = typeof(float);
                }

                if (!this.chartData.ContainsKey(pressureType))
                {
                    this.chartData.Add(pressureType, new List<ChartDataSeries>());
                }

                this.chartData[pressureType].Add(chartpoints);
            }
        }

        /// <summary>
        /// Adds one flag series per selected session that has in-window flags of this kind.
        /// </summary>
        private void LoadFlagData(WaveformType flag, IDictionary<DateTime, List<RelativeTimeData>> flagData)
        {
            List<RelativeTimeData> listpoints = null;

            for (int i = 0; i < this.selectedSession.Count; i++)
            {
                if (flagData.TryGetValue(this.selectedSession[i].StartTime, out listpoints))
                {
                    ChartDataSeries chartpoints = this.LoadFlagDataPoints(flag, listpoints, this.selectedSession[i].StartTime);

                    if (chartpoints != null)
                    {
                        if (!this.chartData.ContainsKey(flag))
                        {
                            this.chartData.Add(flag, new List<ChartDataSeries>());
                        }

                        this.chartData[flag].Add(chartpoints);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one bar series per selected session that has events of this kind overlapping the
        /// window.
        /// </summary>
        private void LoadEventData(WaveformType events, IDictionary<DateTime, List<RelativeTimeData>> eventsData)
        {
            List<RelativeTimeData> listpoints = null;

            for (int i = 0; i < this.selectedSession.Count; i++)
            {
                if (eventsData.TryGetValue(this.selectedSession[i].StartTime, out listpoints))
                {
                    ChartDataSeries chartpoints = this.LoadEventDataPoints(events, listpoints, this.selectedSession[i].StartTime);

                    if (chartpoints != null)
                    {
                        if (!this.chartData.ContainsKey(events))
                        {
                            this.chartData.Add(events, new List<ChartDataSeries>());
                        }

                        this.chartData[events].Add(chartpoints);
                    }
                }
            }
        }

        /// <summary>
        /// Each flag that is inside the window (ends included) and has a positive value becomes a
        /// vertical run of 80 points at its sample offset, with Y from 20 to 99.
        /// </summary>
        private ChartDataSeries LoadFlagDataPoints(WaveformType flag, List<RelativeTimeData> relativeTimeData, DateTime startTime)
        {
            List<PointF> points = new List<PointF>();
            int labelCount = -1;

            try
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    DateTime startEventTime = startTime.Add(relativeTimeData[i].RelativeTime);
                    if (startEventTime >= this.waveStartTime && startEventTime <= this.waveEndTime && relativeTimeData[i].Value > 0)
                    {
                        int eventOffset = (int)(startEventTime.Subtract(this.waveStartTime).TotalSeconds * this.reportlogic.WaveFlowHz);

                        if (startEventTime == this.waveEndTime)
                        {
                            // A flag exactly at the window end is moved 2 seconds left; at 25 Hz
                            // that is 50 samples.
                            eventOffset -= (int)(2 * reportlogic.WaveFlowHz);
                        }

                        for (int j = 0; j < 80; j++)
                        {
                            points.Add(new PointF(eventOffset, 20 + j));
                        }

                        // labelCount starts at -1 on each call, so the very first entry for a kind
                        // is 79; after that, each entry is the last stored value plus 80 (159, 239
                        // and so on), carried across sessions.
                        if (this.labelInfo.ContainsKey(flag))
                        {
                            if (this.labelInfo[flag].Count > 0)
                            {
                                labelCount = this.labelInfo[flag][this.labelInfo[flag].Count - 1];
                            }
                        }
                        else
                        {
                            this.labelInfo.Add(flag, new List<int>());
                        }
                        this.labelInfo[flag].Add(labelCount + 80);
                    }
                }
            }
            catch (Exception exception)
            {
                // The message is only kept in a local, so any points collected before the
                // exception still make up the returned series.
                string exceptionMessage = exception.Message;
            }

            // Returns null when no flag qualified, and the callers then add nothing.
            ChartDataSeries chartPoints = null;
            if (points.Count > 0)
            {
                chartPoints = new ChartDataSeries();
                chartPoints.X.DataType = typeof(float);
                chartPoints.Y.DataType = typeof(float);
                chartPoints.PointData.CopyDataIn(points.ToArray());
            }

            return chartPoints;
        }

        /// <summary>
        /// Builds a step-like pressure series with a point at each in-window timestamp. It uses
        /// each reading's LocationLogged to decide whether the previous pressure should be carried
        /// to the window's left or right edge, and where to insert -1 gap points.
        /// </summary>
        private ChartDataSeries LoadPressureDataPoints(WaveformType pressureType, List<RelativeTimeData> relativeTimeData, DateTime startTime)
        {
            List<PointF> points = new List<PointF>();
            DateTime previousTime = DateTime.MinValue;
            EventLocationWithinSession previousEventLocation = EventLocationWithinSession.NotSpecified;

            float previousPressure = 0f;
            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                DateTime startRelativeTime = startTime.Add(relativeTimeData[i].RelativeTime);
                EventLocationWithinSession currentEventLocation = relativeTimeData[i].LocationLogged;
                // Values of 4 or less plot as 0; otherwise the value is (value - 4) * 20/4.2, so
                // 8.2 plots as 20.
                float currentPressure = relativeTimeData[i].Value <= 4 ? 0 : (relativeTimeData[i].Value - 4) * _ipapYAxisScale;

                // The first reading past the window end stops the loop; the i > 0 guard means a
                // first reading past the end is only recorded as previous state.
                if (i > 0 && startRelativeTime > this.waveEndTime)
                {
                    // the incoming relative time data is beyond the waveform report
                    if (previousTime < this.waveStartTime)
                    {
                        if (previousEventLocation == EventLocationWithinSession.SegmentEnd || previousEventLocation == EventLocationWithinSession.MiddleOfSegment || previousEventLocation == EventLocationWithinSession.ChannelNotLogged)
                        {
                            // the previous time is before the waveform start time, let the flat line be graphed from the waveform start time
                            points.Add(new PointF(0, previousPressure));
                        }
                    }
                    // The last in-window pressure is carried to the right edge unless the reading
                    // before was SegmentStart, Discontinuous or NotSpecified.
                    switch (previousEventLocation)
                    {
                        case EventLocationWithinSession.SegmentStart:
                        case EventLocationWithinSession.Discontinuous:
                        case EventLocationWithinSession.NotSpecified:
                            break;
                        default:
                            // the inincomming time is beyond the waveform stop time, let the flat line be graphed until the waveform stop time
                            points.Add(new PointF((float)((this.waveEndTime - this.waveStartTime).TotalSeconds * this.reportlogic.WaveFlowHz), previousPressure));
                            break;
                    }
                    break;
                }

                // Readings marked Discontinuous or NotSpecified are never plotted, but they still
                // become the previous state below.
                if (startRelativeTime >= this.waveStartTime && startRelativeTime <= this.waveEndTime && currentEventLocation != EventLocationWithinSession.Discontinuous && currentEventLocation != EventLocationWithinSession.NotSpecified)
                {
                    if (i > 0)
                    {
                        // When the window opens between two readings, the earlier pressure is
                        // first drawn at X 0 so that the line covers the start of the window.
                        if (startRelativeTime > waveStartTime && previousTime < this.waveStartTime && previousEventLocation != EventLocationWithinSession.SegmentStart && previousEventLocation != EventLocationWithinSession.Discontinuous && previousEventLocation != EventLocationWithinSession.NotSpecified)
                        {
                            // this is true if the waveform start time is between the incomming relative time stamp and the previous time stamp
                            // this check is necessary because the pressure does not initiate in between the relative time stamps
                            // it will repeat the previous pressure value all the way up to the new relative time stamp
                            points.Add(new PointF(0, previousPressure));
                        }

                        // After an in-window SegmentStart, a -1 point is added at that start's X
                        // when a middle or end reading follows.
                        if (previousTime >= this.waveStartTime && previousTime <= this.waveEndTime && previousTime < startRelativeTime && previousEventLocation == EventLocationWithinSession.SegmentStart)
                        {
                            if (currentEventLocation == EventLocationWithinSession.MiddleOfSegment || currentEventLocation == EventLocationWithinSession.SegmentEnd)
                            {
                                points.Add(new PointF((float)((previousTime - this.waveStartTime).TotalSeconds * this.reportlogic.WaveFlowHz), -1f));
                            }
                        }
                    }
                    points.Add(new PointF((float)((startRelativeTime - waveStartTime).TotalSeconds * this.reportlogic.WaveFlowHz), currentPressure));
                }

                // The previous state is updated for every reading, including those before the
                // window, so the edge handling sees the last value before the window.
                previousTime = startRelativeTime;
                previousEventLocation = currentEventLocation;
                previousPressure = currentPressure;
            }

            ChartDataSeries chartPoints = null;
            if (points.Count > 0)
            {
                chartPoints = new ChartDataSeries();
                chartPoints.X.DataType = typeof(float);
                chartPoints.Y.DataType = typeof(float);
                chartPoints.PointData.CopyDataIn(points.ToArray());
            }

            return chartPoints;
        }

        /// <summary>
        /// Builds a bar series for duration events. Each event is clipped to the window and to the
        /// end of the bar before it, a -1 point is added before any gap, and one point is added per
        /// sample index across the bar.
        /// </summary>
        private ChartDataSeries LoadEventDataPoints(WaveformType pressureType, List<RelativeTimeData> relativeTimeData, DateTime startTime)
        {
            List<PointF> points = new List<PointF>();

            float eventHeight_Min = 100f;
            float eventHeight_Max = 65f;
            // for the PP the height is 65, for the other events it is 100

            TimeSpan eventPreviousEndTimeSpan = TimeSpan.Zero;

            for (int i = 0; i < relativeTimeData.Count; i++)
            {
                DateTime eventStartTime = startTime.Add(relativeTimeData[i].RelativeTime);
                DateTime eventEndTime = startTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration);
                // Zero-length events are widened to 1 second; at 25 Hz that gives 25 points.
                if (eventEndTime == eventStartTime)
                {
                    eventEndTime = eventEndTime.Add(TimeSpan.FromSeconds(1));
                }

                // Keeps events that overlap the window; an event starting exactly at the window
                // end is left out.
                if (eventStartTime < this.waveEndTime && eventEndTime >= this.waveStartTime)
                {
                    DateTime tempPrevTime = this.waveStartTime.Add(eventPreviousEndTimeSpan);
                    if (eventStartTime < this.waveStartTime)
                    {
                        eventStartTime = this.waveStartTime;
                    }
                    // Clipping to the previous bar's end stops overlapping events from plotting
                    // the same X twice.
                    if (eventStartTime < tempPrevTime)
                    {
                        eventStartTime = tempPrevTime;
                    }

                    if (eventEndTime > this.waveEndTime)
                    {
                        eventEndTime = this.waveEndTime;
                    }

                    int eventOffsetPrevious = (int)(eventPreviousEndTimeSpan.TotalSeconds * this.reportlogic.WaveFlowHz);

                    TimeSpan span = eventStartTime - waveStartTime;
                    int eventOffsetStart = (int)(span.TotalSeconds * this.reportlogic.WaveFlowHz);
                    int eventOffsetEnd = (int)((eventEndTime - this.waveStartTime).TotalSeconds * this.reportlogic.WaveFlowHz);

                    // For the first event the previous offset is 0, so an event starting later
                    // than the window start gets a -1 point at X 0.
                    if (eventOffsetStart > eventOffsetPrevious)
                    {
                        points.Add(new PointF(eventOffsetPrevious, -1));
                    }

                    float eventHeight = pressureType == WaveformType.Pulse ? eventHeight_Max : eventHeight_Min;
                    // The end offset is exclusive; a bar from offset 50 to 75 adds 25 points.
                    for (int j = eventOffsetStart; j < eventOffsetEnd; j++)
                    {
                        points.Add(new PointF(j, eventHeight));
                    }
                    // The previous end only moves forward, so an event nested inside an earlier
                    // bar leaves it unchanged.
                    if (eventOffsetEnd > eventOffsetPrevious)
                    {
                        eventPreviousEndTimeSpan = eventEndTime - this.waveStartTime;
                    }
                }
            }

            ChartDataSeries chartPoints = null;
            if (points.Count > 0)
            {
                chartPoints = new ChartDataSeries();
                chartPoints.X.DataType = typeof(float);
                chartPoints.Y.DataType = typeof(float);
                chartPoints.PointData.CopyDataIn(points.ToArray());
            }

            return chartPoints;
        }
        #endregion Compute report data

        #region Dispose Method

        /// <summary>
        /// Releases this page's dictionaries and its report reference; after this, ChartData and
        /// LabelInfo return null.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);  //I am calling you from Dispose, it's safe
            GC.SuppressFinalize(this); //Hey, GC: don't bother calling finalize later            
        }

        // Since this method is protected virtual, a derived class can override this method 
        // to specify additional operations involved in disposing of those objects used by the derived class
        protected virtual void Dispose(bool disposing)
        {
            // A call with disposing false does nothing.
            if (disposing)
            {
                // free managed resources
                if (this.chartData != null)
                {
                    this.chartData.Clear();
                    this.chartData = null;
                }
                if (this.labelInfo != null)
                {
                    this.labelInfo.Clear();
                    this.labelInfo = null;
                }

                // StartTime and UnitOfPressure read through reportlogic, so they must not be used
                // after Dispose.
                this.reportlogic = null;
            }
        }

        #endregion
    }

}
