namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
    using CalveLin.TherapyDataContainers.Base;

    /// <summary>
    /// Type of Flags that needs to be Displayed in the Report.
    /// </summary>
    internal enum FlagType
    {
        /// <summary>
        /// VS Flags shall be shown.
        /// </summary>
        VS, 

        /// <summary>
        /// H Flags shall be shown.
        /// </summary>
        H, 

        /// <summary>
        /// OA Flags shall be shown.
        /// </summary>
        OA, 

        /// <summary>
        /// FL Flags Shall be shown.
        /// </summary>
        FL, 

        /// <summary>
        /// NR Flags shall be shown.
        /// </summary>
        NR
    }

    /// <summary>
    /// Type of the pressure that needs to be shown.
    /// </summary>
    internal enum PressureType
    {
        /// <summary>
        /// CPAP Pressure. 
        /// </summary>
        CPAP,

        /// <summary>
        /// IPAP Pressure. 
        /// </summary>
        IPAP, 

        /// <summary>
        /// EPAP Pressure
        /// </summary>
        EPAP, 

        /// <summary>
        /// APAP Pressure. 
        /// </summary>
        APAP, 

        /// <summary>
        /// Minimum APAP. 
        /// </summary>
        MinAPAP, 

        /// <summary>
        /// Maximum APAP. 
        /// </summary>
        MaxAPAP, 

        /// <summary>
        /// Minimum of 'Minimum EPAP Setting'. Used in APAP report.
        /// </summary>
        MinEPAP, 

        /// <summary>
        /// Maximum of 'Maximum IPAP Setting'. Used in APAP report.
        /// </summary>
        MaxIPAP, 

        /// <summary>
        /// NinetyPercent APAP Pressure.
        /// </summary>
        NinetyPercentAPAP, 

        /// <summary>
        /// NinetyPercent EPAP Pressure.
        /// </summary>
        NinetyPercentEPAP, 

        /// <summary>
        /// NinetyPercent IPAP Pressure.
        /// </summary>
        NinetyPercentIPAP
    }
}
