namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    /// <summary>
    /// Enum indicating the pressure type..
    /// </summary>
    internal enum PressureType
    {
        /// <summary>
        /// CPAP
        /// </summary>
        CPAP,

        /// <summary>
        /// IPAP
        /// </summary>
        IPAP,

        /// <summary>
        /// EPAP
        /// </summary>
        EPAP,

        /// <summary>
        /// APAP
        /// </summary>
        APAP,

        /// <summary>
        /// MinAPAP
        /// </summary>
        MinAPAP,

        /// <summary>
        /// MaxAPAP
        /// </summary>
        MaxAPAP,

        /// <summary>
        /// NinetyPercentAPAP
        /// </summary>
        NinetyPercentAPAP,

        /// <summary>
        /// MinEPAP
        /// </summary>
        MinEPAP,

        /// <summary>
        /// Maximum of 'Maximum IPAP Setting'. Used in APAP report.
        /// </summary>
        MaxIPAP,

        /// <summary>
        /// NinetyPercentEPAP
        /// </summary>
        NinetyPercentEPAP,

        /// <summary>
        /// NinetyPercentIPAP
        /// </summary>
        NinetyPercentIPAP,

        /// <summary>
        /// MinIPAPSetting
        /// </summary>
        MinIPAPSetting,

        /// <summary>
        /// EPAPSetting
        /// </summary>
        EPAPSetting,

        /// <summary>
        /// MaxIPAPSetting
        /// </summary>
        MaxIPAPSetting,

        /// <summary>
        /// AvgPeakIPAP
        /// </summary>
        AvgPeakIPAP,

        /// <summary>
        /// MinSetting
        /// </summary>
        MinSetting,

        /// <summary>
        /// MaxSetting
        /// </summary>
        MaxSetting,

        /// <summary>
        /// GPAP
        /// </summary>
        GPAP,

        /// <summary>
        /// GPAPCheck
        /// </summary>
        GPAPCheck,

        /// <summary>
        /// CPAPSetting
        /// </summary>
        CPAPSetting,

        /// <summary>
        /// CPAPCheckSetting
        /// </summary>
        CPAPCheckSetting,

        /// <summary>
        /// PAP
        /// </summary>
        PAP,

        /// <summary>
        /// MinPAP
        /// </summary>
        MinPAP,

        /// <summary>
        /// MaxPAP
        /// </summary>
        MaxPAP,

        /// <summary>
        /// NinetyPercentPAP
        /// </summary>
        NinetyPercentPAP,

        /// <summary>
        /// Undefined
        /// </summary>
        Undefined
    }

    /// <summary>
    /// Day Date and positions for Histogram
    /// </summary>
    internal struct SpanInfo
    {
        /// <summary>
        /// Gets or sets SpanInfo label string
        /// </summary>
        public string Label;

        /// <summary>
        /// Gets or sets SpanInfo Tag string
        /// </summary>
        public string Tag;

        /// <summary>
        /// Gets or sets Start index of SpanInfo
        /// </summary>
        public int StartDataPointIndex;

        /// <summary>
        /// Gets or sets End index of SpanInfo
        /// </summary>
        public int EndDataPointIndex;

        /// <summary>
        /// Gets or sets rStart Position of SpanInfo
        /// </summary>
        public int RelativeStartPosition;

        /// <summary>
        /// Gets or sets end Position of SpanInfo
        /// </summary>
        public int RelativeEndPosition;

        /// <summary>
        /// Gets or sets Start date of SpanInfo
        /// </summary>
        public System.DateTime StartDate;

        /// <summary>
        /// Gets or sets End date of SpanInfo
        /// </summary>
        public System.DateTime EndDate;
    }
}
