namespace CalveLin.ActiveReports.Therapy.NirvanaDetails
{
    using CalveLin.TherapyDataContainers.Base;

    /// <summary>
    /// Type of Flags that needs to be Displayed in the Report.
    /// </summary>
    internal enum FlagType
    {
        #region flags

        /// <summary>
        /// Patient breath.
        /// </summary>
        PB, 
        
        /// <summary>
        /// Blower patient breath. The patient is user is with the device. Device is providing the respitory support
        /// </summary>
        BPB,

        /// <summary>
        /// Central Apnea.
        /// </summary>
        CA, 

        /// <summary>
        /// Blower central apnea. The patient is user is with the device when there is any apnea. 
        /// </summary>
        BPA, 

        /// <summary>
        /// Obstructive Apnea.
        /// </summary>
        OA, 

        /// <summary>
        /// Blower Obstructive Apnea.
        /// </summary>
        BOA, 

        /// <summary>
        /// Hypopnea.
        /// </summary>
        HY, 

        /// <summary>
        /// Blower Hypopnea.
        /// </summary>
        BHY, 

        /// <summary>
        /// Respitory Effort
        /// </summary>
        RE, 

        /// <summary>
        /// Blower Respitory Effort.
        /// </summary>
        BRE, 

        /// <summary>
        /// Flow Limitation.
        /// </summary>
        FL, 

        /// <summary>
        /// Blower Flow Limitation.
        /// </summary>
        BFL, 

        /// <summary>
        /// Vibratory Snore.
        /// </summary>
        VS, 

        /// <summary>
        /// Blower Vibratory Snore.
        /// </summary>
        BVS
        #endregion
    }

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
        /// CPAP Pressure. 
        /// </summary>
        CPAP, 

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
        /// Minimum EPAP.
        /// </summary>
        MinEPAP,

        /// <summary>
        /// Maximum IPAP.
        /// </summary>
        MaxIPAP,

        /// <summary>
        /// NinetyPercentAPAP
        /// </summary>
        NinetyPercentAPAP,

        /// <summary>
        /// NinetyPercentEPAP
        /// </summary>
        NinetyPercentEPAP,

        /// <summary>
        /// NinetyPercentIPAP
        /// </summary>
        NinetyPercentIPAP,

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
        /// MaxEZAutoStart
        /// </summary>
        MaxEZAutoStart
    }
}
