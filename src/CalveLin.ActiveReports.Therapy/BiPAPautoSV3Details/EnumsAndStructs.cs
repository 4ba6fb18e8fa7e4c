namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details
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
    /// Type of Flags that needs to be Displayed in the Report.
    /// </summary>
    internal enum FlagType
    {
        /// <summary>
        /// Patient breathing event Icon
        /// </summary>
        PB, 
        
        /// <summary>
        /// Blowered Patient breathing event Icon
        /// </summary>
        BPB, 

        /// <summary>
        /// Apnea event Icon
        /// </summary>
        OA, 

        /// <summary>
        /// Blowered Apnea event Icon
        /// </summary>
        BOA, 

        /// <summary>
        /// Hyperpnea event Icon
        /// </summary>
        OAH, 

        /// <summary>
        /// Blowered Hyperpnea event Icon
        /// </summary>
        CAH,

        /// <summary>
        /// Blowered Hypo event Icon
        /// </summary>
        BHY,

        /// <summary>
        /// Vibratory Snoring event Icon
        /// </summary>
        VS, 

        /// <summary>
        /// BVS
        /// </summary>
        BVS, 
        
        /// <summary>
        /// Flow Limitation
        /// </summary>
        FL, 

        /// <summary>
        /// BFL
        /// </summary>
        BFL,

        /// <summary>
        /// Central Apnea event Icon
        /// </summary>
        CA,

        /// <summary>
        /// Blowered Patient breathing assistance event Icon
        /// </summary>
        BPA
    }

    /// <summary>
    /// Minute Ventilation Data type
    /// </summary>
    internal enum MinuteVent
    {
        /// <summary>
        /// Minute Ventilation
        /// </summary>
        MVent
    }
    #endregion
}
