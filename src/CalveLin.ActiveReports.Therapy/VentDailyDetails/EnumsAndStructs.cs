namespace CalveLin.ActiveReports.Therapy.VentDailyDetails
{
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
    /// Alarm types
    /// </summary>
    internal enum AlarmType
    {
        /// <summary>
        /// Patient Disconnect Alarm
        /// </summary>
        PatientDisconnect, 
        
        /// <summary>
        /// High Pressure Alarm
        /// </summary>
        HighPressure, 

        /// <summary>
        /// Low Pressure Alarm
        /// </summary>
        LowPressure, 

        /// <summary>
        /// Low MinuteVent Alarm
        /// </summary>
        LowMinuteVent, 

        /// <summary>
        /// Apnea Alarm
        /// </summary>
        Apnea,

        /// <summary>
        /// Low PressureSupport Alarm
        /// </summary>
        LowPressureSupport,

        /// <summary>
        /// Low TidalVolume Alarm
        /// </summary>
        LowTidalVolume,

        /// <summary>
        /// High Respitory Rate Alarm
        /// </summary>
        HighRespiratoryRate,

        /// <summary>
        /// Low SpO2 Signal Alarm
        /// </summary>
        LossOfSpO2Signal,

        /// <summary>
        /// Low SpO2 Alarm
        /// </summary>
        LowSpO2,

        /// <summary>
        /// Patient Disconnect Band Alarm
        /// </summary>
        PatientDisconnectBand,

        /// <summary>
        /// High Pressure Band Alarm
        /// </summary>
        HighPressureBand,

        /// <summary>
        /// Low Pressure Band Alarm
        /// </summary>
        LowPressureBand,

        /// <summary>
        /// Low MinuteVent Band Alarm
        /// </summary>
        LowMinuteVentBand,

        /// <summary>
        /// Apnea Band Alarm
        /// </summary>
        ApneaBand,

        /// <summary>
        /// Low PressureSupport Band Alarm
        /// </summary>
        LowPressureSupportBand,

        /// <summary>
        /// Low TidalVolume Band Alarm
        /// </summary>
        LowTidalVolumeBand,

        /// <summary>
        /// High Respitory Rate Band Alarm
        /// </summary>
        HighRespiratoryRateBand,

        /// <summary>
        /// Low SpO2 Signal Band Alarm
        /// </summary>
        LossOfSpO2SignalBand,

        /// <summary>
        /// LowSpO2 Band Alarm
        /// </summary>
        LowSpO2Band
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
    /// Peak Flow
    /// </summary>
    internal enum PeakFlow
    {
        /// <summary>
        /// PFlow
        /// </summary>
        PFlow
    }

    /// <summary>
    /// Determine one pressure type
    /// </summary>
    internal enum PressureType
    {
        /// <summary>
        /// EPAP Pressure type
        /// </summary>
        EPAP, 
        
        /// <summary>
        /// IPAP Pressure type
        /// </summary>
        IPAP, 
        
        /// <summary>
        /// CPAP Pressure type
        /// </summary>
        CPAP, 

        /// <summary>
        /// IPARange Pressure type
        /// </summary>
        IPAPRange, 

        /// <summary>
        /// MaxPressureSetting Pressure type
        /// </summary>
        MaxPressureSetting, 

        /// <summary>
        /// MinEPAPSetting Pressure type
        /// </summary>
        MinEPAPSetting,

        /// <summary>
        /// APAP Pressure type
        /// </summary>
        APAP, 

        /// <summary>
        /// Min APAP Pressure type
        /// </summary>
        MinAPAP, 

        /// <summary>
        /// Max APAP Pressure type
        /// </summary>
        MaxAPAP, 

        /// <summary>
        /// Max IPAP Pressure type
        /// </summary>
        MaxIPAP
    }

    /// <summary>
    /// Tidal Volume
    /// </summary>
    internal enum TidalVolume
    {
        /// <summary>
        /// TVolume
        /// </summary>
        TVolume
    }

    /// <summary>
    /// Determine whether the Triggered Breath is the Strap type event.
    /// </summary>
    internal enum TriggeredBreath
    {   
        /// <summary>
        /// TBreath
        /// </summary>
        TBreath
    }
}
