using System;
using System.Collections.Generic;

namespace CalveLin.TherapyDataContainers.PTD.Periodic
{
    /// <summary>
    /// A recorded channel: periodic samples (PeriodicChannel) or value runs (CompressedChannel).
    /// </summary>
    public abstract class Channel
    {
    }

    /// <summary>
    /// The channels recorded during one session, from StartTime to EndTime.
    /// </summary>
    public class ChannelSessionInfo
    {
        public ChannelSessionInfo(DateTime startTime, TimeSpan duration, uint sessionID)
        {
            StartTime = startTime;
            EndTime = startTime + duration;
            SessionID = sessionID;
        }

        public uint SessionID { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public List<Channel> Channels { get; set; } = new List<Channel>();

        /// <summary>
        /// Adds periodic channels (the input names the channel kind this way, as Channel itself is abstract).
        /// </summary>
        public IEnumerable<PeriodicChannel> PeriodicChannels
        {
            set { Channels.AddRange(value); }
        }

        /// <summary>
        /// Adds compressed channels.
        /// </summary>
        public IEnumerable<CompressedChannel> CompressedChannels
        {
            set { Channels.AddRange(value); }
        }
    }

    /// <summary>
    /// A channel of samples taken every PeriodInMilliseconds, in wavelets (uninterrupted runs) keyed by their start.
    /// </summary>
    public class PeriodicChannel : Channel
    {
        public PeriodicChannel(PeriodicChannelInfo channelInfo)
        {
            ChannelInfo = channelInfo;
        }

        public PeriodicChannelInfo ChannelInfo { get; set; }

        public SortedList<DateTime, PeriodicWavelet> WaveLets { get; set; } = new SortedList<DateTime, PeriodicWavelet>();

        /// <summary>
        /// The time a wavelet covers: its sample count times the channel's sample period.
        /// </summary>
        public TimeSpan DurationOfWavelet(PeriodicWavelet wavelet)
        {
            return TimeSpan.FromMilliseconds((double)wavelet.PeriodicData.Count * ChannelInfo.PeriodInMilliseconds);
        }
    }

    public class PeriodicChannelInfo
    {
        public PeriodicChannelInfo(uint periodInMilliseconds, PeriodicChannelTypes channelType, int minOfRange, int maxOfRange)
        {
            PeriodInMilliseconds = periodInMilliseconds;
            ChannelType = channelType;
            MinOfRange = minOfRange;
            MaxOfRange = maxOfRange;
        }

        public uint PeriodInMilliseconds { get; set; }

        public PeriodicChannelTypes ChannelType { get; set; }

        public int MinOfRange { get; set; }

        public int MaxOfRange { get; set; }
    }

    /// <summary>
    /// An uninterrupted run of samples starting at Start.
    /// </summary>
    public class PeriodicWavelet
    {
        public PeriodicWavelet()
        {
            PeriodicData = new List<float>();
        }

        public PeriodicWavelet(DateTime start, List<float> periodicData)
        {
            Start = start;
            PeriodicData = periodicData;
        }

        /// <summary>
        /// A wavelet of the count samples of periodicData from startIndex on.
        /// </summary>
        public PeriodicWavelet(DateTime start, List<float> periodicData, int startIndex, int count)
        {
            Start = start;
            PeriodicData = periodicData.GetRange(startIndex, count);
        }

        public DateTime Start { get; set; }

        public List<float> PeriodicData { get; set; }
    }

    /// <summary>
    /// A channel of values each holding for a stretch of time, keyed by their start.
    /// </summary>
    public class CompressedChannel : Channel
    {
        public CompressedChannel(CompressedChannelInfo channelInfo)
        {
            ChannelInfo = channelInfo;
        }

        public CompressedChannelInfo ChannelInfo { get; set; }

        public SortedList<DateTime, CompressedWavelet> WaveLets { get; set; } = new SortedList<DateTime, CompressedWavelet>();
    }

    public class CompressedChannelInfo
    {
        public CompressedChannelInfo(PeriodicChannelTypes channelType, int minOfRange, int maxOfRange)
        {
            ChannelType = channelType;
            MinOfRange = minOfRange;
            MaxOfRange = maxOfRange;
        }

        public PeriodicChannelTypes ChannelType { get; set; }

        public int MinOfRange { get; set; }

        public int MaxOfRange { get; set; }
    }

    /// <summary>
    /// A value that holds from Start for Duration.
    /// </summary>
    public class CompressedWavelet
    {
        public CompressedWavelet(DateTime start, TimeSpan duration, byte value)
        {
            Start = start;
            Duration = duration;
            Value = value;
        }

        public DateTime Start { get; set; }

        public TimeSpan Duration { get; set; }

        public byte Value { get; set; }
    }
}
