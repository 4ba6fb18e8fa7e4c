namespace CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails
{
    #region enums
    /// <summary>
    /// Type of the pressure that needs to be shown.
    /// </summary>
    internal enum PressureType
    {
        /// <summary>
        /// EPAP Pressure
        /// </summary>
        EPAP, 

        /// <summary>
        /// MaxIPAP Pressure. 
        /// </summary>
        MaxIPAP, 

        /// <summary>
        /// MinIPAP Pressure. 
        /// </summary>
        MinIPAP, 

        /// <summary>
        /// PeakIPAP Pressure. 
        /// </summary>
        PeakIPAP 
    }

    /// <summary>
    /// Determine Breaths type
    /// </summary>
    internal enum BreathsType
    {
        /// <summary>
        /// Breath Per Minute
        /// </summary>
        BreathPerMinute
    }

    /// <summary>
    /// Type of Flags that needs to be Displayed in the Report.
    /// </summary>
    internal enum FlagType
    {
        /// <summary>
        /// Patient Breath Event Icon
        /// </summary>
        PB, 
        
        /// <summary>
        /// Apnea Event Icon
        /// </summary>
        AP, 

        /// <summary>
        /// Hyperpnea Event Icon
        /// </summary>
        H
    }

    /// <summary>
    /// Determine the icon type for the Peak Flow Summary Events
    /// </summary>
    internal enum PeakFlow
    {
        /// <summary>
        /// Peak Flow Icon
        /// </summary>
        PFlow
    }

    /// <summary>
    /// Determine the icon type for the Tidal Volume Summary Events
    /// </summary>
    internal enum TidalVolume
    {
        /// <summary>
        /// Tidal Volume Icon
        /// </summary>
        TVolume
    }

    /// <summary>
    /// Determine whether the Triggered Breath is the Strap type event.
    /// </summary>
    internal enum TriggeredBreath
    {
        /// <summary>
        /// Triggered Breath Icon
        /// </summary>
        TBreath
    }
    #endregion
}
