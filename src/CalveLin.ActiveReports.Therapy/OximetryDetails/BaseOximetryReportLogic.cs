using System;
using System.Collections.Generic;
using System.Linq;

using CalveLin.ActiveReports.Common;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PTD.Periodic;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
    /// <summary>
    /// Provides generic functionality to be used by Oximetry specific reports
    /// </summary>
    internal class BaseOximetryReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseOximetryReportLogic"/> class.
        /// </summary>
        /// <param name="parent">The parent <see cref="TherapyDataReportLogic"/> for this report</param>
        public BaseOximetryReportLogic(TherapyDataReportLogic parent)
            : base(parent)
        {
            // A parent is required; a null parent throws ArgumentNullException.
            if (parent == null)
            {
                throw new ArgumentNullException("parent");
            }
        }

        /// <summary>
        /// Gets the therapy session channels between <paramref name="start"/> and <paramref name="end"/>. The returned channels are bounded by <paramref name="start"/> and <paramref name="end"/>.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <returns>All therapy channels between <paramref name="start"/> <paramref name="end"/></returns>
#pragma warning disable 1591 // XML documentation warnings in ARX files are not necessary
        protected IEnumerable<ChannelSessionInfo> GetConnectedChannelSessions(DateTime start, DateTime end)
#pragma warning restore 1591
        {
            // The check sits in this non-iterator method so a bad range throws at the call; inside
            // the yield-based implementation it would only throw on the first MoveNext.
            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            return GetConnectedChannelSessionsImplementation(start, end);
        }

        /// <summary>
        /// Method to overload the functionality of GetConnectedChannelSessions to get the duration of sessions when
        /// multiple sessions exist.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="sessions">The therapy session info between <paramref name="start"/> <paramref name="end"/></param>
        /// <returns>All therapy channels between <paramref name="start"/> <paramref name="end"/></returns>
        protected IEnumerable<ChannelSessionInfo> GetConnectedChannelSessions(DateTime start, DateTime end, IList<GroupSessionInfo> sessions)
        {
            // Same eager range check as the overload without sessions.
            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            return GetConnectedChannelSessionsImplementation(start, end, sessions);
        }

        /// <summary>
        /// Lazy: nothing is read until the result is enumerated, and each enumeration reads the day
        /// waveforms again.
        /// </summary>
        private IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsImplementation(DateTime start, DateTime end)
        {
            // Visits every calendar day the range touches: start 22:00 on day D with end 06:00 on
            // D+1 visits D and D+1. An end exactly at midnight leaves that day out, and start
            // equal to end at midnight yields nothing.
            for (DateTime day = start.Date; day < end; day = day.AddDays(1))
            {
                foreach (ChannelSessionInfo session in GetConnectedChannelSessionsForDay(day))
                {
                    // Sessions from the day are already clipped to its connect periods; this
                    // second clip trims them to the requested range and drops pieces outside it.
                    ChannelSessionInfo boundedSession = CreateBoundedChannelSessionInfo(start, end, session);
                    if (boundedSession != null)
                    {
                        yield return boundedSession;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the overload above, restricted to waveforms of the given sessions.
        /// </summary>
        private IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsImplementation(DateTime start, DateTime end, IList<GroupSessionInfo> sessions)
        {
            for (DateTime day = start.Date; day < end; day = day.AddDays(1))
            {
                foreach (ChannelSessionInfo session in GetConnectedChannelSessionsForDay(day, sessions))
                {
                    ChannelSessionInfo boundedSession = CreateBoundedChannelSessionInfo(start, end, session);
                    if (boundedSession != null)
                    {
                        yield return boundedSession;
                    }
                }
            }
        }

        /// <summary>
        /// Get all connected session channels for the specified day.
        /// </summary>
        /// <param name="day">The day</param>
        /// <returns>A list of channels</returns>
        protected IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsForDay(DateTime day)
        {
            // day is used as an exact key into the per-day connect-time dictionary, so a time
            // component would miss every entry.
            if (day != day.Date)
            {
                throw new ArgumentException("Parameter 'day' must be exactly at the start of the day", "day");
            }

            return GetConnectedChannelSessionsForDayImplementation(day);
        }

        /// <summary>
        /// Get all connected session channels for the specified day.
        /// </summary>
        /// <param name="day">The day</param>
        /// <param name="sessions">The sessions to retrieve channels for</param>
        /// <returns>A list of channels</returns>
        protected IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsForDay(DateTime day, IList<GroupSessionInfo> sessions)
        {
            // Same midnight requirement as the overload above.
            if (day != day.Date)
            {
                throw new ArgumentException("Parameter 'day' must be exactly at the start of the day", "day");
            }

            return GetConnectedChannelSessionsForDayImplementation(day, sessions);
        }

        /// <summary>
        /// Not an iterator: the waveform read and the session filter run as soon as this is called,
        /// unlike the overload without sessions.
        /// </summary>
        private IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsForDayImplementation(DateTime day, IList<GroupSessionInfo> sessions)
        {
            SortedList<DateTime, ChannelSessionInfo> dayChannelSessionInfo;
            SortedList<DateTime, ChannelSessionInfo> channelSessionInfo = new SortedList<DateTime, ChannelSessionInfo>();
            IList<uint> sessionIds = GetSessionIds(sessions);
            // Assigned before the waveform read so RDL.Day works on the parent's PTD.
            RDL.Day.PTD = Parent.PTD;
            if (!RDL.Day.GetDayWaveform(day, out dayChannelSessionInfo))
            {
                // No waveform for the day gives an empty sequence, not null.
                return Enumerable.Empty<ChannelSessionInfo>();
            }

            IList<DateTime> keys = dayChannelSessionInfo.Keys;
            foreach (DateTime key in keys)
            {
                // Keeps only waveforms whose SessionID is among the given sessions; keys come from
                // a SortedList, so the Add below never sees a duplicate.
                if (sessionIds.Contains(dayChannelSessionInfo[key].SessionID))
                {
                    channelSessionInfo.Add(key, dayChannelSessionInfo[key]);
                }
            }

            return GetConnectedChannelSessionsFromListOfSessions(day, channelSessionInfo.Values);
        }

        /// <summary>
        /// Iterator: the PTD assignment and the waveform read are deferred until enumeration.
        /// </summary>
        private IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsForDayImplementation(DateTime day)
        {
            RDL.Day.PTD = Parent.PTD;
            SortedList<DateTime, ChannelSessionInfo> channelSessions;
            if (RDL.Day.GetDayWaveform(day, out channelSessions))
            {
                foreach (ChannelSessionInfo session in GetConnectedChannelSessionsFromListOfSessions(day, channelSessions.Values))
                {
                    yield return session;
                }
            }
        }

        private IEnumerable<ChannelSessionInfo> GetConnectedChannelSessionsFromListOfSessions(DateTime day, IList<ChannelSessionInfo> sessions)
        {
            //
            // remove channels with invalid info and fix the offset times for those
            // that contain POU gaps and should be split into two channels
            //
            IDictionary<DateTime, IList<AbsoluteTimeDuration>> connectedDictionary = RDL.Day.GetConnectTimePOU();
            IList<AbsoluteTimeDuration> connectTimes;
            // A null dictionary or a day without connect periods yields nothing.
            if (connectedDictionary != null && connectedDictionary.TryGetValue(day, out connectTimes))
            {
                // Connect periods drive the outer loop, so output is ordered by connect period and
                // a session crossing a gap between two periods comes out as two clipped pieces.
                foreach (AbsoluteTimeDuration connectTime in connectTimes)
                {
                    foreach (ChannelSessionInfo session in sessions)
                    {
                        ChannelSessionInfo boundedSession = CreateBoundedChannelSessionInfo(connectTime.AbsoluteDateTime, connectTime.AbsoluteDateTime + connectTime.Duration, session);
                        if (boundedSession != null)
                        {
                            yield return boundedSession;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bounds the provided <paramref name="session"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="session">The session to bound</param>
        /// <returns>A bounded session based on <paramref name="session"/> or null if the session is outside of the bounds.</returns>
        protected ChannelSessionInfo CreateBoundedChannelSessionInfo(DateTime start, DateTime end, ChannelSessionInfo session)
        {
            // A null session throws; null as a result is reserved for sessions outside the range.
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // Handle the case when the session is completely outside the bounds
            if (session.EndTime < start)
            {
                return null;
            }

            if (session.StartTime > end)
            {
                return null;
            }

            // Handle the case when the session is exactly within the bounds
            if (session.StartTime >= start && session.EndTime <= end)
            {
                // Returns the same instance, not a copy, so changes made by the caller reach the
                // source session.
                return session;
            }

            // Otherwise return a session for the MAX(start, session.start) and MIN(end, session.end)
            DateTime startToReturn = Max(session.StartTime, start);
            DateTime endToReturn = Min(session.EndTime, end);
            ChannelSessionInfo sessionToReturn = new ChannelSessionInfo(startToReturn, endToReturn - startToReturn, session.SessionID);
            sessionToReturn.Channels = new List<Channel>();
            foreach (Channel channel in session.Channels)
            {
                // Each channel is clipped to the same range; CreateBoundedChannel never returns
                // null, it throws for unsupported types.
                sessionToReturn.Channels.Add(CreateBoundedChannel(start, end, channel));
            }

            return sessionToReturn;
        }

        /// <summary>
        /// Bounds the provided <paramref name="channel"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="channel">The channel to bound</param>
        /// <returns>A bounded channel based on <paramref name="channel"/></returns>
        protected Channel CreateBoundedChannel(DateTime start, DateTime end, Channel channel)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

#pragma warning disable 1591 // XML documentation warnings in ARX files are not necessary
            var type = channel.GetType();
            // Exact type comparison: a subclass of PeriodicChannel or CompressedChannel is not
            // matched and ends in the ArgumentException below.
            if (type == typeof(PeriodicChannel))
            {
                return CreateBoundedPeriodicChannel(start, end, (PeriodicChannel)channel);
            }
            else if (type == typeof(CompressedChannel))
            {
                return CreateBoundedCompressedChannel(start, end, (CompressedChannel)channel);
            }

            throw new ArgumentException("Unsupported channel of type " + type, "channel");
        }

        /// <summary>
        /// Bounds the provided <paramref name="channel"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="channel">The channel to bound</param>
        /// <returns>A bounded channel based on <paramref name="channel"/></returns>
        protected PeriodicChannel CreateBoundedPeriodicChannel(DateTime start, DateTime end, PeriodicChannel channel)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // create return elements
            PeriodicChannelInfo boundedPeriodicInfo = new PeriodicChannelInfo(channel.ChannelInfo.PeriodInMilliseconds, channel.ChannelInfo.ChannelType, int.MinValue, int.MaxValue);
            PeriodicChannel boundedPeriodicChannel = new PeriodicChannel(boundedPeriodicInfo);

            // create the bounded wavelets
            foreach (PeriodicWavelet wavelet in channel.WaveLets.Values)
            {
                // Wavelets outside the range come back null and are left out, so the clipped
                // channel may hold fewer wavelets than the source.
                PeriodicWavelet boundedWavelet = CreateBoundedPeriodicWavelet(start, end, boundedPeriodicInfo, wavelet);
                if (boundedWavelet != null)
                {
                    boundedPeriodicChannel.WaveLets.Add(boundedWavelet.Start, boundedWavelet);
                }
            }

            // compute the channel info
            ComputePeriodicChannelInfo(boundedPeriodicChannel);

            return boundedPeriodicChannel;
        }

        /// <summary>
        /// Bounds the provided <paramref name="wavelet"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// It is assumed that the start time of this wavelet should be aligned to the start time of the channel.
        /// The returned wavelet is aligned to the start time of the channel.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="info">The channel info for the channel hosting the wavelet.</param>
        /// <param name="wavelet">The wavelet to bound</param>
        /// <returns>A bounded wavelet based on <paramref name="wavelet"/></returns>
        protected PeriodicWavelet CreateBoundedPeriodicWavelet(DateTime start, DateTime end, PeriodicChannelInfo info, PeriodicWavelet wavelet)
        {
            if (info == null)
            {
                throw new ArgumentNullException("info");
            }

            if (wavelet == null)
            {
                throw new ArgumentNullException("wavelet");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // Duration is derived from the sample count: 40 samples at 250 ms give 10 s.
            TimeSpan sampleDuration = TimeSpan.FromMilliseconds(info.PeriodInMilliseconds);
            TimeSpan duration = TimeSpan.FromMilliseconds(wavelet.PeriodicData.Count * sampleDuration.TotalMilliseconds);

            // Wavelets are aligned to the start time of the channel
            if (wavelet.Start > end)
            {
                return null;
            }

            // Touching ends are kept: a wavelet ending exactly at start gives a zero-sample
            // result.
            if (wavelet.Start + duration < start)
            {
                return null;
            }

            DateTime startToReturn = Max(start, wavelet.Start);
            DateTime endToReturn = Min(end, wavelet.Start + duration);

            TimeSpan startOffset = startToReturn - wavelet.Start;
            TimeSpan endOffset = endToReturn - wavelet.Start;

            // The start index truncates and the end index rounds up, so partly covered samples at
            // both ends are included. With a 250 ms period, offsets of 1100 ms and 3300 ms give
            // indices 4 and 14, so 10 samples.
            int startIndex = (int)(startOffset.TotalMilliseconds / sampleDuration.TotalMilliseconds);
            int endIndex = (int)Math.Ceiling(endOffset.TotalMilliseconds / sampleDuration.TotalMilliseconds);
            int count = endIndex - startIndex;

            return new PeriodicWavelet(startToReturn, wavelet.PeriodicData, startIndex, count);
        }

        /// <summary>
        /// Bounds the provided <paramref name="channel"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="channel">The channel to bound</param>
        /// <returns>A bounded channel based on <paramref name="channel"/></returns>
        protected CompressedChannel CreateBoundedCompressedChannel(DateTime start, DateTime end, CompressedChannel channel)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // create return elements
            CompressedChannelInfo boundedCompressedInfo = new CompressedChannelInfo(channel.ChannelInfo.ChannelType, int.MaxValue, int.MinValue);
            CompressedChannel boundedCompressedChannel = new CompressedChannel(boundedCompressedInfo);

            // create the bounded wavelets
            foreach (CompressedWavelet wavelet in channel.WaveLets.Values)
            {
                // Null results for wavelets outside the range are left out.
                CompressedWavelet boundedWavelet = CreateBoundedCompressedWavelet(start, end, wavelet);
                if (boundedWavelet != null)
                {
                    boundedCompressedChannel.WaveLets.Add(boundedWavelet.Start, boundedWavelet);
                }
            }

            // compute the channel info
            ComputeCompressedChannelInfo(boundedCompressedChannel);

            return boundedCompressedChannel;
        }

        /// <summary>
        /// Bounds the provided <paramref name="wavelet"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// It is assumed that the start time of this wavelet is <b>not</b> aligned to the start time of the channel.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="wavelet">The wavelet to bound</param>
        /// <returns>A bounded wavelet based on <paramref name="wavelet"/></returns>
        protected CompressedWavelet CreateBoundedCompressedWavelet(DateTime start, DateTime end, CompressedWavelet wavelet)
        {
            if (wavelet == null)
            {
                throw new ArgumentNullException("wavelet");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // Wavelets are not aligned
            if (wavelet.Start > end)
            {
                return null;
            }

            // Same inclusive boundaries as the periodic case; a wavelet ending exactly at start
            // becomes a zero-length wavelet.
            if (wavelet.Start + wavelet.Duration < start)
            {
                return null;
            }

            DateTime startToReturn = Max(start, wavelet.Start);
            DateTime endToReturn = Min(end, wavelet.Start + wavelet.Duration);

            // A compressed wavelet carries one value over a duration, so clipping only shortens
            // the duration and keeps the value.
            return new CompressedWavelet(startToReturn, endToReturn - startToReturn, wavelet.Value);
        }

        /// <summary>
        /// Compute the channel info for the specified compressed channel.
        /// </summary>
        /// <param name="channel">The compressed channel that needs its info calculated.</param>
        private void ComputeCompressedChannelInfo(CompressedChannel channel)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            // Starting at the infinities lets the first value set both limits.
            float minOverall = float.PositiveInfinity;
            float maxOverall = float.NegativeInfinity;

            foreach (CompressedWavelet wavelet in channel.WaveLets.Values)
            {
                minOverall = Math.Min(minOverall, wavelet.Value);
                maxOverall = Math.Max(maxOverall, wavelet.Value);
            }

            // Floor and ceiling widen the range to whole numbers: values from 92.4 to 97.6 give 92
            // to 98.
            channel.ChannelInfo.MinOfRange = (int)Math.Floor(minOverall);
            channel.ChannelInfo.MaxOfRange = (int)Math.Ceiling(maxOverall);
        }

        /// <summary>
        /// Compute the channel info for the specified periodic channel.
        /// </summary>
        /// <param name="channel">The periodic channel that needs its info calculated.</param>
        private void ComputePeriodicChannelInfo(PeriodicChannel channel)
        {
            if (channel == null)
            {
                throw new ArgumentNullException("channel");
            }

            float minOverall = float.PositiveInfinity;
            float maxOverall = float.NegativeInfinity;

            // Every sample of every clipped wavelet counts, including those pulled in by the
            // rounding in CreateBoundedPeriodicWavelet.
            foreach (PeriodicWavelet wavelet in channel.WaveLets.Values)
            {
                foreach (float data in wavelet.PeriodicData)
                {
                    float dataFloat = (float)data;
                    minOverall = Math.Min(minOverall, dataFloat);
                    maxOverall = Math.Max(maxOverall, dataFloat);
                }
            }

            channel.ChannelInfo.MinOfRange = (int)Math.Floor(minOverall);
            channel.ChannelInfo.MaxOfRange = (int)Math.Ceiling(maxOverall);
        }
        
        /// <summary>
        /// Gets all therapy session desaturation events.
        /// </summary>
        /// <returns>All therapy desaturation events</returns>
        protected IEnumerable<DesaturationEvent> GetDesaturationEvents()
        {
            // Lazy, so each enumeration fetches the flags again. Flags are keyed by session start
            // and hold offsets from it: key 23:00 with offset 1:30 and duration 15 s gives an
            // event 00:30:00-00:30:15.
            IDictionary<DateTime, List<RelativeTimeData>> flags = RDL.Session.GetDesaturationFlags();
            foreach (DateTime time in flags.Keys)
            {
                foreach (RelativeTimeData flag in flags[time])
                {
                    DateTime start = time + flag.RelativeTime;
                    DateTime end = time + flag.RelativeTime + flag.Duration;
                    yield return new DesaturationEvent(start, end);
                }
            }
        }

        /// <summary>
        /// Gets the therapy session desaturation events of the group sessions starting at the provided <paramref name="sessionDates"/>.
        /// </summary>
        /// <param name="sessionDates">The list of group session start dates to filter by.</param>
        /// <returns>All therapy desaturation events of the sessions starting at <paramref name="sessionDates"/></returns>
        protected IEnumerable<DesaturationEvent> GetDesaturationEvents(IList<DateTime> sessionDates)
        {
            IDictionary<DateTime, List<RelativeTimeData>> flags = RDL.Session.GetDesaturationFlags();
            foreach (DateTime time in flags.Keys)
            {
                // Exact DateTime match against the session start times; a key differing by a
                // single tick is skipped.
                if (sessionDates.Contains(time))
                {
                    foreach (RelativeTimeData flag in flags[time])
                    {
                        DateTime start = time + flag.RelativeTime;
                        DateTime end = time + flag.RelativeTime + flag.Duration;
                        yield return new DesaturationEvent(start, end);
                    }
                }
            }
        }
#pragma warning restore 1591

        /// <summary>
        /// Gets the therapy desaturation events events between <paramref name="start"/> and <paramref name="end"/>. The events dates returned will be limited to the date range of <paramref name="start"/> and <paramref name="end"/> and will be bounded by <paramref name="start"/> and <paramref name="end"/>.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <returns>All therapy desaturation events between <paramref name="start"/> <paramref name="end"/></returns>
#pragma warning disable 1591 // XML documentation warnings in ARX files are not necessary
        protected IEnumerable<DesaturationEvent> GetConnectedDesaturationEvents(DateTime start, DateTime end)
#pragma warning restore 1591
        {
            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // The events are lazy and are enumerated again for every visited day that has connect
            // periods, re-reading the flags each time.
            IEnumerable<DesaturationEvent> events = GetDesaturationEvents();
            return GetConnectedDesaturationEvents(start, end, events);
        }

        /// <summary>
        /// Gets the therapy desaturation events events between <paramref name="start"/> and <paramref name="end"/>. The events dates returned will be limited to the date range of <paramref name="start"/> and <paramref name="end"/> and will be bounded by <paramref name="start"/> and <paramref name="end"/>.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="sessions">The therapy session info between <paramref name="start"/> <paramref name="end"/></param>
        /// <returns>All therapy desaturation events between <paramref name="start"/> <paramref name="end"/></returns>
        protected IEnumerable<DesaturationEvent> GetConnectedDesaturationEvents(DateTime start, DateTime end, IList<GroupSessionInfo> sessions)
        {
            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // Sessions are matched by their start time only.
            IList<DateTime> sessionDates = GetSessionDates(sessions);
            IEnumerable<DesaturationEvent> events = GetDesaturationEvents(sessionDates);
            return GetConnectedDesaturationEvents(start, end, events);
        }

#pragma warning disable 1591 // XML documentation warnings in ARX files are not necessary
        protected IEnumerable<DesaturationEvent> GetConnectedDesaturationEvents(DateTime start, DateTime end, IEnumerable<DesaturationEvent> events)
#pragma warning restore 1591
        {
            if (events == null)
            {
                throw new ArgumentNullException("events");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            return GetConnectedDesaturationEventsImplementation(start, end, events);
        }

        /// <summary>
        /// Each event is first clipped to the day's connect periods, then to the requested range.
        /// </summary>
        private IEnumerable<DesaturationEvent> GetConnectedDesaturationEventsImplementation(DateTime start, DateTime end, IEnumerable<DesaturationEvent> events)
        {
            for (DateTime day = start.Date; day < end; day = day.AddDays(1))
            {
                foreach (DesaturationEvent @event in GetConnectedDesaturationEventsForDay(day, events))
                {
                    DesaturationEvent boundedEvent = CreateBoundedDesaturationEvent(start, end, @event);
                    if (boundedEvent != null)
                    {
                        yield return boundedEvent;
                    }
                }
            }
        }

        /// <summary>
        /// Get all connected desaturation events for the specified day.
        /// </summary>
        /// <param name="day">The day</param>
        /// <param name="events">The list of all desaturation events</param>
        /// <returns>A list of desaturation events</returns>
        protected IEnumerable<DesaturationEvent> GetConnectedDesaturationEventsForDay(DateTime day, IEnumerable<DesaturationEvent> events)
        {
            if (events == null)
            {
                throw new ArgumentNullException("events");
            }

            // day is looked up as an exact key in the connect-time dictionary, so it must be
            // midnight.
            if (day != day.Date)
            {
                throw new ArgumentException("Parameter 'day' must be exactly at the start of the day", "day");
            }

            return GetConnectedDesaturationEventsForDayImplementation(day, events);
        }
        
        private IEnumerable<DesaturationEvent> GetConnectedDesaturationEventsForDayImplementation(DateTime day, IEnumerable<DesaturationEvent> events)
        {
            // 
            // remove events with invalid info
            //
            IDictionary<DateTime, IList<AbsoluteTimeDuration>> connectedDictionary = RDL.Day.GetConnectTimePOU();
            IList<AbsoluteTimeDuration> connectTimes;
            // A day without connect periods yields nothing.
            if (connectedDictionary.TryGetValue(day, out connectTimes))
            {
                // Events drive the outer loop, so output is ordered by event and an event spanning
                // two connect periods comes out as two clipped pieces.
                foreach (DesaturationEvent @event in events)
                {
                    foreach (AbsoluteTimeDuration connectTime in connectTimes)
                    {
                        DateTime boundingStart = connectTime.AbsoluteDateTime;
                        DateTime boundingEnd = connectTime.AbsoluteDateTime + connectTime.Duration;
                        DesaturationEvent boundedEvent = CreateBoundedDesaturationEvent(boundingStart, boundingEnd, @event);
                        if (boundedEvent != null)
                        {
                            yield return boundedEvent;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bounds the provided <paramref name="event"/> to have its start time and end time to be between the provided <paramref name="start"/> and <paramref name="end"/> times.
        /// </summary>
        /// <param name="start">The start DateTime of the range</param>
        /// <param name="end">The end DateTime of the range, must be >= start</param>
        /// <param name="event">The event to bound</param>
        /// <returns>A bounded event based on <paramref name="event"/> or null if the event is outside of the bounds.</returns>
        protected DesaturationEvent CreateBoundedDesaturationEvent(DateTime start, DateTime end, DesaturationEvent @event)
        {
            if (@event == null)
            {
                throw new ArgumentNullException("@event");
            }

            if (end < start)
            {
                throw new ArgumentException("Parameter 'end' must be >= start", "end");
            }

            // Handle the case when the event is completely outside the bounds
            if (@event.End < start)
            {
                return null;
            }

            if (@event.Start > end)
            {
                return null;
            }

            // Handle the case when the event is exactly within the bounds
            if (@event.Start >= start && @event.End <= end)
            {
                // Returns the same instance when it already lies inside the range.
                return @event;
            }

            // Otherwise return an event for the MAX(start, event.start) and MIN(end, event.end)
            DateTime startToReturn = Max(@event.Start, start);
            DateTime endToReturn = Min(@event.End, end);
            return new DesaturationEvent(startToReturn, endToReturn);
        }
        
        /// <summary>
        /// Method to calculate the average value over 2 or more sessions.
        /// </summary>
        /// <param name="averageValues">The average values dictionary</param>
        /// <param name="sessions">The sessions to calculate the average value between</param>
        /// <param name="actualStart">The start time of the session</param>
        /// <returns>The calculated average value along the session</returns>
        protected float GetAverageValue(IDictionary<DateTime, float> averageValues, IList<GroupSessionInfo> sessions, DateTime actualStart)
        {
            // Time-weighted mean over the sessions: averages 95 over 3600 s and 90 over 1800 s
            // give (342000 + 162000) / 5400 = 93.3 after rounding to one decimal.
            TimeSpan totalSeconds = new TimeSpan();
            TimeSpan durationTime = new TimeSpan();
            bool splitSessionPass = true;
            float average;
            float value = 0;
            float averageValue = 0;
            IDictionary<DateTime, List<RelativeTimeData>> connectDictionary = new Dictionary<DateTime, List<RelativeTimeData>>();
            connectDictionary = RDL.Session.GetConnectors();
            // An empty session list returns 0.
            if (sessions.Count > 0)
            {
                for (int i = 0; i < sessions.Count; i++)
                {
                    List<RelativeTimeData> connectTimes;
                    durationTime = new TimeSpan();
                    // A session without connectors keeps a zero duration and so contributes
                    // nothing.
                    if (connectDictionary.TryGetValue(sessions[i].sessionInfo.StartTime, out connectTimes))
                    {
                        // splitSessionPass is shared by all sessions in the loop; once
                        // GetSplitConnectTime clears it, no later session is trimmed at its
                        // actualStartTime.
                        durationTime = GetSplitConnectTime(sessions[i], connectTimes, ref splitSessionPass, actualStart);
                    }

                    if (averageValues.TryGetValue(sessions[i].sessionInfo.StartTime, out average))
                    {
                        // An average of -1 and a zero connect time are left out of both the
                        // weighted sum and the total time, so they do not pull the mean toward
                        // zero.
                        if (durationTime.TotalSeconds == 0 || average == -1f)
                        {
                            value += 0;
                        }
                        else
                        {
                            value += average * (float)durationTime.TotalSeconds;
                            totalSeconds += durationTime;
                        }
                    }
                }

                // When nothing contributed, 0 is returned, which cannot be told apart from a real
                // average of 0.
                if (totalSeconds.TotalSeconds > 0)
                {
                    averageValue = (float)Math.Round(value / totalSeconds.TotalSeconds, 1);
                }
            }

            return averageValue;
        }

        /// <summary>
        /// Method to split the sessions according to a paused session session and adjusting the average value time duration.
        /// </summary>
        /// <param name="sessionInfo">The session info</param>
        /// <param name="relativeTimeData">The RDL.Sessions.GetConnectors() value</param>
        /// <param name="splitSessionPass">Flag to denote if this is the first time that the session needs to be split</param>
        /// <param name="actualStart">The start time of the session</param>
        /// <returns>The total duration of the session</returns>
        protected TimeSpan GetSplitConnectTime(GroupSessionInfo sessionInfo, List<RelativeTimeData> relativeTimeData, ref bool splitSessionPass, DateTime actualStart)
        {
            // Sums the connect periods of one session that fall between actualStartTime and
            // actualEndTime; connect offsets are relative to sessionInfo.sessionInfo.StartTime.
            TimeSpan totalConnectTime = new TimeSpan();
            TimeSpan subtractDuration = new TimeSpan();
            DateTime sessionStartTime;
            // The lower bound is the later of the recorded and the actual start time.
            if (sessionInfo.sessionInfo.StartTime < sessionInfo.actualStartTime)
            {
                sessionStartTime = sessionInfo.actualStartTime;
            }
            else
            {
                sessionStartTime = sessionInfo.sessionInfo.StartTime;
            }

            if (relativeTimeData.Count > 0)
            {
                for (int i = 0; i < relativeTimeData.Count; i++)
                {
                    TimeSpan returnDuration = new TimeSpan();
                    // subtractDuration tracks the end of the latest connect period seen; once that
                    // passes actualEndTime no further period counts.
                    if (sessionInfo.sessionInfo.StartTime.Add(subtractDuration) <= sessionInfo.actualEndTime)
                    {
                        // Periods that end before the lower bound or start after actualEndTime are
                        // skipped entirely.
                        if (sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= sessionStartTime)
                        {
                            if (sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= sessionInfo.actualEndTime)
                            {
                                // A duration of exactly -1 s adds nothing to the total.
                                if (relativeTimeData[i].Duration.TotalSeconds != -1)
                                {
                                    // Moves subtractDuration up to this period's offset before its
                                    // duration is added at the end of the block.
                                    if (relativeTimeData[i].RelativeTime > subtractDuration)
                                    {
                                        subtractDuration = relativeTimeData[i].RelativeTime;
                                    }

                                    // Negative offsets add nothing to the total.
                                    if (relativeTimeData[i].RelativeTime.TotalMinutes >= 0)
                                    {
                                        // the connect time extends past the actualEndTime and requires trimming
                                        if (sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= sessionInfo.actualEndTime
                                            && sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= sessionInfo.actualStartTime)
                                        {
                                            TimeSpan splitTime = new TimeSpan();
                                            splitTime = sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - sessionInfo.actualEndTime;
                                            returnDuration = relativeTimeData[i].Duration - splitTime;
                                        }

                                        // the connect time starts before the actualStartTime and extends past it so adjust the connect start time to match the actualstarttime
                                        else if (sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) >= sessionInfo.actualStartTime && sessionInfo.sessionInfo.StartTime <= sessionInfo.actualStartTime)
                                        {
                                            if (splitSessionPass)
                                            {
                                                // check if adjusting the it is even necessary due to the start time is different.
                                                if (sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) >= sessionInfo.actualStartTime)
                                                {
                                                    returnDuration = relativeTimeData[i].Duration;
                                                    splitSessionPass = false;
                                                }

                                                // adjust session is necessary because it has diferrent start times
                                                else if (sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime) <= sessionInfo.actualStartTime)
                                                {
                                                    TimeSpan splitTime = new TimeSpan();
                                                    splitTime = sessionInfo.sessionInfo.StartTime.Add(relativeTimeData[i].RelativeTime + relativeTimeData[i].Duration) - sessionInfo.actualStartTime;
                                                    returnDuration = splitTime;
                                                    splitSessionPass = false;
                                                }
                                            }
                                            else
                                            {
                                                returnDuration = relativeTimeData[i].Duration;
                                            }
                                        }
                                        else
                                        {
                                            returnDuration = relativeTimeData[i].Duration;
                                        }
                                    }
                                }
                                
                                // Runs for every period that passed the outer checks, whether or
                                // not it added to the total.
                                subtractDuration += relativeTimeData[i].Duration;
                                totalConnectTime += returnDuration;
                            }
                        }
                    }
                }
            }

            return totalConnectTime;
        }

        private IList<DateTime> GetSessionDates(IList<GroupSessionInfo> sessions)
        {
            IList<DateTime> sessionDates = new List<DateTime>();
            foreach (GroupSessionInfo session in sessions)
            {
                // These start times are matched exactly against the flag keys in
                // GetDesaturationEvents.
                sessionDates.Add(session.sessionInfo.StartTime);
            }

            return sessionDates;
        }
    }
}
