namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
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
        /// IPAP Pressure. 
        /// </summary>
        IPAP, 

        /// <summary>
        /// IPAP Pressure Range. 
        /// </summary>
        IPAPRange,

        /// <summary>
        /// MaxPressureSetting Pressure Range. 
        /// </summary>
        MaxPressureSetting, 

        /// <summary>
        /// MinEPAPSetting Pressure Range. 
        /// </summary>
        MinEPAPSetting, 

        /// <summary>
        /// MinIPAPSetting Pressure Range. 
        /// </summary>
        MinIPAPSetting 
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
        /// Patient Breath Event
        /// </summary>
        PB, 
        
        /// <summary>
        /// Blower Patient Breath Event
        /// </summary>
        BPB, 

        /// <summary>
        /// CentralApnea
        /// </summary>
        CA, 

        /// <summary>
        /// Blower Central Apnea
        /// </summary>
        BPA, 

        /// <summary>
        /// Obstructive Apnea
        /// </summary>
        OA, 

        /// <summary>
        /// OBlower bstructive Apnea
        /// </summary>
        BOA, 

        /// <summary>
        /// Hypopnea
        /// </summary>
        HY, 

        /// <summary>
        /// Blower Hypopnea
        /// </summary>
        BHY, 

        /// <summary>
        /// Respitory Effort
        /// </summary>
        RE, 

        /// <summary>
        /// Blower Respitory Effort
        /// </summary>
        BRE, 

        /// <summary>
        /// Flow Limitation
        /// </summary>
        FL, 

        /// <summary>
        /// Blower Flow Limitation
        /// </summary>
        BFL,

        /// <summary>
        /// VibratorySnore
        /// </summary>
        VS, 

        /// <summary>
        /// Blower Vibratory Snore
        /// </summary>
        BVS
    }

    /// <summary>
    /// Minute Ventilation
    /// </summary>
    internal enum MinuteVent
    {
        /// <summary>
        /// MVent
        /// </summary>
        MVent
    }

    /// <summary>
    /// Triggered Breath
    /// </summary>
    internal enum TriggeredBreath
    {
        /// <summary>
        /// TBreath
        /// </summary>
        TBreath
    }

    /// <summary>
    /// Determine Tidal Volume type
    /// </summary>
    internal enum TidalVolume
    {
        /// <summary>
        /// TVolume
        /// </summary>
        TVolume
    }
    #endregion
}
