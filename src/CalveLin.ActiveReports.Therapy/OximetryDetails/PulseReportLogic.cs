using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PTD.Periodic;
using CalveLin.TherapyDataContainers.PTD;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    /// <summary>
    /// Builds pulse chart points and a time-weighted average pulse for the one-day window that
    /// begins at the given start.
    /// </summary>
    internal class PulseReportLogic : BaseOximetryReportLogic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PulseReportLogic" /> class.
        /// </summary>
        /// <param name="parent">The parent <see cref="TherapyDataReportLogic" />.</param>
        /// <param name="sessions">The list of therapy sessions.</param>
        /// <param name="start">The start day.</param>
        /// <param name="processBySessions">Indicates whether ProcessReportData should be be processed by sessions.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown as soon as the <paramref name="parent"/> or <paramref name="sessions"/> is <see langword="null"/>.
        /// </exception>
        public PulseReportLogic(TherapyDataReportLogic parent, IList<GroupSessionInfo> sessions, DateTime start, bool processBySessions)
            : base(parent)
        {
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }

            if (sessions == null)
            {
                throw new ArgumentNullException("sessions");
            }

            this.StartDate = start;
            this.EndDate = start.AddDays(1);
            this.ProcessBySessions = processBySessions;

            this.Sessions = sessions;

            this.PulseChartData = new List<PointF>();

            // Must run last, because it reads Sessions, the dates, ProcessBySessions and
            // ActualStart, which are all set above.
            this.ProcessReportData();
        }

        public TimeSpan Duration
        {
            // The window is clipped by the first and last session times. With no sessions it is
            // exactly one day.
            get { return this.ActualEnd - this.ActualStart; }
        }

        public float AveragePulse { get; private set; }

        public bool HasValidPulseData { get; private set; }

        public IEnumerable<PointF> PulseChartData { get; private set; }

        private void ProcessReportData()
        {
            this.ProcessPulseData();
        }

        private void ProcessPulseData()
        {
            IEnumerable<ChannelSessionInfo> parsedChannelSessions;
            // this.Sessions is passed on only when ProcessBySessions is set. Otherwise only the
            // day window is given.
            if (ProcessBySessions)
            {
                parsedChannelSessions = this.GetConnectedChannelSessions(this.StartDate, this.EndDate, this.Sessions);
            }
            else
            {
                parsedChannelSessions = this.GetConnectedChannelSessions(this.StartDate, this.EndDate);
            }

            // Stays null until the first valid sample arrives, so AveragePulse keeps its default
            // of 0 when nothing passes the filter.
            TimeWeightedValue timeWeightedPulseData = null;
            var hasValidPulseData = false;
            var pulseChartData = new List<PointF>();

            foreach (var currentChannelSession in parsedChannelSessions)
            {
                var plethSpO2Channels = currentChannelSession.Channels.OfType<PeriodicChannel>().Where(c => c.ChannelInfo.ChannelType == PeriodicChannelTypes.PlethSpO2);
                foreach (var pulseOfCurrentSession in plethSpO2Channels)
                {
                    foreach (var kvp in pulseOfCurrentSession.WaveLets)
                    {
                        // we are going to deal with one wavelet entry in every loop run
                        var pulseWaveletData = kvp.Value;

                        // we define our timestamp at the start of the PulseWavelet
                        var relativeTimestamp = pulseWaveletData.Start - this.ActualStart;
                        // Each sample lies one channel period after the previous one. For example,
                        // 1000 ms is about 0.00028 h on the X axis.
                        var interval = TimeSpan.FromMilliseconds(pulseOfCurrentSession.ChannelInfo.PeriodInMilliseconds);

                        // A leading NaN, together with the trailing one after the loop, keeps the
                        // line from joining separate wavelets. X is measured from ActualStart, so
                        // a wavelet that starts earlier gets negative hours.
                        pulseChartData.Add(new PointF((float)relativeTimestamp.TotalHours, float.NaN));
                        foreach (var currentPulseSample in pulseWaveletData.PeriodicData)
                        {
                            var currentFloatPulseSample = (float)currentPulseSample;
                            if (!this.FilterPulseSample(currentFloatPulseSample))
                            {
                                // valid pulse taken...
                                pulseChartData.Add(new PointF((float)relativeTimestamp.TotalHours, currentFloatPulseSample));
                                // ...and remembered that 
                                hasValidPulseData = true;

                                if (timeWeightedPulseData == null)
                                {
                                    timeWeightedPulseData = new TimeWeightedValue();
                                }

                                // Weighted by the channel period, so a sample from a 4000 ms
                                // channel counts four times as much as one from a 1000 ms channel.
                                timeWeightedPulseData.Add(interval, currentFloatPulseSample);
                            }
                            else
                            {
                                // Artifact in pulse wavelet detected.
                                // That's why we will add the NaN-value to chart data so that it breaks the graph in the chart and it will not drawn.
                                pulseChartData.Add(new PointF((float)relativeTimestamp.TotalHours, float.NaN));
                            }

                            // Advances for filtered samples too, so gaps keep their true width on
                            // the time axis.
                            relativeTimestamp = relativeTimestamp.Add(interval);
                        }

                        pulseChartData.Add(new PointF((float)relativeTimestamp.TotalHours, float.NaN));
                    }
                }
            }

            // Always assigned. With no channel sessions the result is an empty list and false.
            this.HasValidPulseData = hasValidPulseData;
            this.PulseChartData = pulseChartData;

            // get the average pulse weighted by the sample intervals
            if (timeWeightedPulseData != null)
            {
                // for an average we want exactly one digit behind the decimal seperator
                this.AveragePulse = timeWeightedPulseData.GetRoundedAverageValue(1);
            }
        }

        /// <summary>
        /// we filter here based on the artifact values
        /// </summary>
        /// <param name="sample">a pulse sample of the data stream</param>
        /// <returns><c>true</c> if the sample should be filtered; <c>false</c> if the sample should be retained.</returns>
        private bool FilterPulseSample(float sample)
        {
            // Truncation means any value from 255.0 up to just below 256 is treated as the
            // artifact value 255.
            var intValue = (int)sample; 

            if (intValue == 255)
            {
                return true;
            }

            // check if the values are in valid range
            if (sample >= 18f && sample < 254f)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the actual start.
        /// </summary>
        private DateTime ActualStart
        {
            get
            {
                // With no sessions, the requested day window is used unchanged.
                if (this.Sessions.Count == 0)
                {
                    return this.StartDate;
                }

                //old data lacks of correct start time. So we use the latest date
                return this.Max(this.StartDate, ((SessionInfoV6)Sessions[0].sessionInfo).StartTime);
            }
        }

        /// <summary>
        /// Gets the actual end.
        /// </summary>
        private DateTime ActualEnd
        {
            get
            {
                if (this.Sessions.Count == 0)
                {
                    return this.EndDate;
                }

                // Takes the end time from the last element of Sessions, with the same ordering and
                // cast rules as ActualStart.
                return this.Min(this.EndDate, ((SessionInfoV6)Sessions[this.Sessions.Count - 1].sessionInfo).EndTime);
            }
        }

        /// <summary>
        /// Gets or sets the start date.
        /// </summary>
        private DateTime StartDate { get; set; }

        /// <summary>
        /// Gets or sets the end date.
        /// </summary>
        private DateTime EndDate { get; set; }

        /// <summary>
        /// Gets or sets the list of sessions for only this day.
        /// </summary>
        private IList<GroupSessionInfo> Sessions { get; set; }

        /// <summary>
        /// Gets or sets whether sessions should be processed at once.
        /// </summary>
        private bool ProcessBySessions { get; set; }
    }
}
