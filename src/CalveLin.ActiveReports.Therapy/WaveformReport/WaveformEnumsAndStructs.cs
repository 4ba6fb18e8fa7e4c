namespace CalveLin.ActiveReports.Therapy.WaveformReport
{
    /// <summary>
    /// Defines the possible waveforms for the waveform report.
    /// </summary>
    internal enum WaveformType
    {
        /// <summary>
        /// Flow waveform.
        /// </summary>
        Flow = 0,

        /// <summary>
        /// CPAP waveform.
        /// </summary>
        CPAP = 1,

        /// <summary>
        /// IPAP waveform.
        /// </summary>
        IPAP = 2,

        /// <summary>
        /// EPAP waveform.
        /// </summary>
        EPAP = 3,

        /// <summary>
        /// Pulse rate waveform.
        /// </summary>
        Pulse = 4,

        /// <summary>
        /// CA marker.
        /// </summary>
        CA = 5,

        /// <summary>
        /// OA marker.
        /// </summary>
        OA = 6,

        /// <summary>
        /// HY marker.
        /// </summary>
        H = 7,

        /// <summary>
        /// FL marker.
        /// </summary>
        FL = 8,

        /// <summary>
        /// VS marker.
        /// </summary>
        VS = 9,

        /// <summary>
        /// RE marker.
        /// </summary>
        RE = 10,

        /// <summary>
        /// Volume differences after trigger.
        /// </summary>
        VB = 11,

        /// <summary>
        /// Pressure differences after trigger.
        /// </summary>
        PB = 12,
        
        /// <summary>
        /// Leak marker.
        /// </summary>
        LL = 13,

        /// <summary>
        /// Triggered breath marker.
        /// </summary>
        TB = 14
    }
}
