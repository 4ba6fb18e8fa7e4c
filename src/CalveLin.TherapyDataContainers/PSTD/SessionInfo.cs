using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD.V6;
using CalveLin.TherapyDataContainers.PTD;

namespace CalveLin.TherapyDataContainers.PSTD
{
    /// <summary>
    /// One therapy session: when it ran, in which mode, from which source, and what detail it recorded.
    /// Times are on the view's therapy-day axis, so StartTime.Date is the session's therapy day.
    /// </summary>
    public class SessionInfo
    {
        public uint SessionID { get; set; }

        public DateTime StartTime { get; set; }

        public TimeSpan Duration { get; set; }

        public DateTime EndTime => StartTime + Duration;

        public TherapyModes TherapyMode { get; set; }

        public TherapyModeVariantFlags ModeVariant { get; set; }

        public DeviceDataSource DataSource { get; set; }

        public bool HasDetailData { get; set; }

        public bool HasWaveForm { get; set; }

        /// <summary>
        /// The waveform channels recorded during the session.
        /// </summary>
        public List<PeriodicChannelTypes> ChannelTypes { get; set; } = new List<PeriodicChannelTypes>();

        /// <summary>
        /// A session that stands for "no session": no time, unknown mode and source, no channels.
        /// </summary>
        public static SessionInfo Empty()
        {
            return new SessionInfoV6 { StartTime = DateTime.MinValue, TherapyMode = TherapyModes.Unknown, DataSource = DeviceDataSource.Unknown };
        }
    }

    /// <summary>
    /// A session listed under the therapy day it belongs to.
    /// </summary>
    public class DaySessionInfo
    {
        public DaySessionInfo(SessionInfo sessionInfo)
        {
            SessionInfo = sessionInfo;
        }

        public SessionInfo SessionInfo { get; private set; }
    }
}
