/*
 * Declares two enumerations: the device or data format a piece of therapy data came from, and the
 * family such a source belongs to. PatientSummarizedTherapyDataView records a DeviceDataSource for
 * each therapy day and uses Unknown when a day has none. When it builds its mode and source spans,
 * it maps each source to a SourceCategories value through DeviceDataFormatType.SourceCategoryType.
 */
namespace CalveLin.TherapyDataContainers.Base
{
    /// <summary>
    /// The device, data format or recording a piece of therapy data came from.
    /// </summary>
    public enum DeviceDataSource
    {
        /// <summary>
        /// No member has an explicit value except one alias, so Unknown is 0. That makes Unknown
        /// both default(DeviceDataSource) and the fallback the view uses for days with no recorded
        /// source. Every later member is its predecessor plus one. Inserting or reordering names
        /// would therefore renumber all members after that point, and any value kept as an integer
        /// would read back as a different source.
        /// </summary>
        Unknown, Unspecified, Undetermined, NotDetected, Admin, ASV4, ASV4FlexAL, ASV4FlexOption, ASV_COMFORT, ASV_UDF, Atlas,
        AutomaticPAP, AutoRepairSW, AutoSeries, BB, BDPSDS, BiPAPAutoSVAdvanced, BiPAPAutoSVAdvancedSRC, Br, C1, C1UDF, CAIRO,
        ClinicalYodaSynchronyPlus, CrozEXCMssgDS, CrozEXTitrDS, DeviceDataManagement, Devicel30SolomonII,
        Devicel30SolomonReferenceDevice, DirectV_S, DreamMapperStoredData, DreamStation, DreamStation_BM, DREAMSTATION_S,
        DreamStationClinicalFormat, DreamStationData, DreamStationExtendPAP, DreamStationSmartFlex, DS_HUM, DSVent,
        GooseneckInlineFlowGenerator, GRAVITY, HeatedCircuitLung, HeatedCircuitLungV2, HeatedWireHmd, Imported, iPRC_BMID,
        iPRC_BMIDwSD, iPRC_Ext_BMID, iPRC_Ext_BMIDwSD, iPRC_Ext_RMD, iPRC_RedSD, iPRC_RMD, iPRC_SD, LargeSessionTop,
        LargeSummary, LargeSummaryTop, LogData, M20_40, M_Series, Manual, MaskInBuiltFlowpath, MaskSessionStatistics,
        MerlinVIETAuto, MobileOSCARDeviceSession, MobileOSCARSummaryData, MrVitalAutoCPAP, NighthawkCpap, NighthawkCpap9,
        /// <summary>
        /// NIRVANA is an alias with the same value as Nirvana, so the two compare equal.
        /// Enum.GetNames lists both, and which name ToString gives for that value is not fixed.
        /// NIRVANA_V2 continues from the alias as Nirvana plus one, so no other member shares the
        /// value.
        /// </summary>
        Nirvana, NIRVANA = Nirvana, NIRVANA_V2, NirvanaAutoCPAP, NirvanaAutoTrial, NirvanaBilevel, NirvanaCPAP, NirvanaCPAPCheck,
        NirvanaExtendPAP, NirvanaSmartFlex, NoneInline, Notification, NULL_STIMULUS_PRO_5, OmniLab, OmnilabAutoBiLevel,
        OmnilabAutoCPAP, OmnilabBiLevel, OmnilabCPAP, OmniLabDataSource, OmnilabXPAPMask, PR_600T, PrfDeviceV5NativeCpap,
        PrfPreV6Cpap, PrfPreV6Cpap_M_Series, PrfPreV6Cpap_M_Series_Tx, PrfS9LitaSeries, ProSense, Q, Qseries, QxAirseries,
        QXD_REAL_TIME_2009, QXD_REAL_TIME_2011b, QXD_SUMMARIZED_2009, QXD_SUMMARIZED_2011b, REMstar_ULB, REMstarL, REMstarL_SE,
        REMstarL_SN, ReservedUDF, RespData, SettingsAndEvents, SmallSessionTop, SmallSessionTopWithLeak,
        SmallSessionTopWithoutLeak, SmallSummary, SmallSummaryTop, SmartStop, Source_Y, SPARCSetting, SpO2Session, Stellar,
        StrPlus, SYMPH, SynchronyPlusTidalVolume, SynergyPlusAdministration, SynergyPlusVentilation, SYSTEM_ONE, TL, TLCseries,
        TorchAuto, TransparentPSTD, Transport3CPAP3VS, TRF, Trilogy_EVO_Clinical, Trilogy_EVO_Clinical_SN, Trilogy_LTV,
        Trilogy_LTVE_Clinical, Trilogy_LTVE_Clinical_SN, TrilogyC, UnidentifiedDevice, V1UDF, V1XpapSuper, V20EncorePro1,
        V25SystemOneSeries, V2APAP1, V2Vent1, V2Vent3, V2VentSingleRENonHeatedExpHose, V2VentSingleRHPort, V30EncorePro2,
        V4CompactFlashUpload, V5, V60EncoreProSeries, VAPS, WashU, WBSS120, X20, X50PHBLF, X50PHFlex, X90NasalConeWGroucho,
        X90UINoseWBirds, XA5_FC5, XA6_Complex, XA6_Simple, XpapMask, XpapSuperC2, YODA, YODA_HT, YodaSynchronyPlus, Z1,
        ZENTEVIK_SYNCHROMED_II
    }

    /// <summary>
    /// The family of data sources a device data source belongs to (see DeviceDataFormatType.SourceCategoryType).
    /// </summary>
    public enum SourceCategories
    {
        /// <summary>
        /// Also numbered implicitly from zero, so Unspecified is the default category; adding
        /// members anywhere but the end renumbers those after it.
        /// </summary>
        Unspecified, REMstar, REMstar_SE, DreamStation, Trilogy, CAID, PRC, PRCA, PRCB, AutomaticTherapy, Elective, NATIVE,
        TherapySetting, SDCC, PDMA, SDMA, RealResponseOximetry, SourceCategoryDD, SourceCategoryDDoD, SourceCategoryFH
    }
}
