namespace CalveLin.ActiveReports.Therapy.Trend
{
    /// <summary>
    /// Defines the list of slice types in which the Humidification Data can be divided into.
    /// This is used by various reports - Trend Reports and Details Report to identify the Type of Humidification Data.
    /// </summary>
    internal enum HumidificationDataSeries
    {
        /// <summary>
        /// This defines the 'Classic' Humidification Setting,
        /// </summary>
        Classic = 1,

        /// <summary>
        /// This defines the 'Classic - Varies' Humidification Setting.
        /// </summary>
        ClassicVaries = 2,

        /// <summary>
        /// This defines the 'System One' Humidification Setting.
        /// </summary>
        SystemOne = 3,

        /// <summary>
        /// This defines the 'System One - Varies' Humidification Setting.
        /// </summary>
        SystemOneVaries = 4,

        /// <summary>
        /// This defines the 'Heated Tube Temperature' Humidification Setting.
        /// </summary>
        HeatedTubeTemperature = 5,

        /// <summary>
        /// This defines the 'Heated Tube Temperature - Varies' Humidification Setting.
        /// </summary>
        HeatedTubeTemperatureVaries = 6,

        /// <summary>
        /// This defines the 'Heated Tube Humidity' Humidification Setting.
        /// </summary>
        HeatedTubeHumidity = 7,

        /// <summary>
        /// This defines the 'Heated Tube Humidity - Varies' Humidification Setting.
        /// </summary>
        HeatedTubeHumidityVaries = 8,

        /// <summary>
        /// This defines the 'Pass Over' Humidification Setting.
        /// </summary>
        Passover = 9,

        /// <summary>
        /// This defines the 'Disconnected' Humidification Setting.
        /// </summary>
        Disconnected = 10,

        /// <summary>
        /// This defines the 'Error' Humidification Setting.
        /// </summary>
        Error = 11,

        /// <summary>
        /// This defines the 'Invalid' Humidification Setting.
        /// </summary>
        Invalid = 12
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
        /// EPAP Pressure. 
        /// </summary>
        EPAP,

        /// <summary>
        /// APAP Pressure. 
        /// </summary>
        APAP,

        /// <summary>
        /// MinAPAP Pressure.
        /// </summary>
        MinAPAP,

        /// <summary>
        /// MaxAPAP Pressure.
        /// </summary>
        MaxAPAP,

        /// <summary>
        /// NinetyPercentAPAP Pressure.
        /// </summary>
        NinetyPercentAPAP,

        /// <summary>
        /// MinEPAP Pressure.
        /// </summary>
        MinEPAP,

        /// <summary>
        /// MaxIPAP Pressure.
        /// </summary>
        MaxIPAP,

        /// <summary>
        /// NinetyPercentEPAP Pressure.
        /// </summary>
        NinetyPercentEPAP,

        /// <summary>
        /// NinetyPercentIPAP Pressure.
        /// </summary>
        NinetyPercentIPAP,

        /// <summary>
        /// MinIPAPSetting Pressure.
        /// </summary>
        MinIPAPSetting,

        /// <summary>
        /// EPAPSetting Pressure.
        /// </summary>
        EPAPSetting,

        /// <summary>
        /// MaxIPAPSetting Pressure.
        /// </summary>
        MaxIPAPSetting,

        /// <summary>
        /// AvgPeakIPAP Pressure.
        /// </summary>
        AvgPeakIPAP,

        /// <summary>
        /// MinSetting Pressure.
        /// </summary>
        MinSetting,

        /// <summary>
        /// MaxSetting Pressure.
        /// </summary>
        MaxSetting,

        /// <summary>
        /// Last CPAP Pressure.
        /// </summary>
        LastCPAP,

        /// <summary>
        /// GPAP Pressure.
        /// </summary>
        GPAP,

        /// <summary>
        /// GPAP Check Pressure.
        /// </summary>
        GPAPCheck,

        /// <summary>
        /// CPAPSetting Pressure.
        /// </summary>
        CPAPSetting,

        /// <summary>
        /// CPAPCheckSetting Pressure.
        /// </summary>
        CPAPCheckSetting,

        /// <summary>
        /// Undefined Pressure.
        /// </summary>
        Undefined
    }
}
