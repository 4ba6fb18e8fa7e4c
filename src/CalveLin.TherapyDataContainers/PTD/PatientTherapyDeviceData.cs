using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PTD.Periodic;

namespace CalveLin.TherapyDataContainers.PTD
{
    /// <summary>
    /// The detail a device recorded beyond the summaries: its channel sessions (flow and pressure waveforms, oximetry),
    /// timed on the same therapy-day axis as the summarized view.
    /// </summary>
    public class PatientTherapyDeviceData
    {
        public List<ChannelSessionInfo> ChannelSessions { get; set; } = new List<ChannelSessionInfo>();
    }

    /// <summary>
    /// The kinds of channel a device records.
    /// </summary>
    public enum PeriodicChannelTypes
    {
        RespFlow,
        IPAP,
        TidalVolumeChannel,
        BreathRate,
        OXMT,
        SpO2,
        PlethSpO2,
        WaveformA,
        WaveformC
    }
}
