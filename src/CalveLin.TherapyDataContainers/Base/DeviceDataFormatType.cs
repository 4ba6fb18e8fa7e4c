/*
 * Maps each DeviceDataSource value to a SourceCategories value with a single switch. Sources that
 * share a category fall through stacked case labels to one return, and any value not listed
 * returns SourceCategories.Unspecified. The method is static and keeps no state.
 */
namespace CalveLin.TherapyDataContainers.Base
{
    /// <summary>
    /// Classifies device data sources.
    /// </summary>
    public static class DeviceDataFormatType
    {
        /// <summary>
        /// Gets the source category (device family or recording kind) of a device data source.
        /// </summary>
        public static SourceCategories SourceCategoryType(DeviceDataSource dataSource)
        {
            // C# rejects duplicate case labels, so each source appears once and maps to exactly
            // one category. The order of the sections does not change any result.
            switch (dataSource)
            {
                // Stacked labels with no statements between them share the next return. C# forbids
                // falling through a section that has statements, so every section here ends in a
                // return.
                case DeviceDataSource.REMstarL:
                case DeviceDataSource.REMstar_ULB:
                case DeviceDataSource.REMstarL_SN:
                    return SourceCategories.REMstar;
                // This single source gets a category separate from the group just above it.
                case DeviceDataSource.REMstarL_SE:
                    return SourceCategories.REMstar_SE;
                case DeviceDataSource.DreamStation:
                case DeviceDataSource.DreamStation_BM:
                case DeviceDataSource.DREAMSTATION_S:
                case DeviceDataSource.DreamStationClinicalFormat:
                case DeviceDataSource.DreamStationData:
                case DeviceDataSource.DreamStationExtendPAP:
                case DeviceDataSource.DreamStationSmartFlex:
                case DeviceDataSource.DreamMapperStoredData:
                case DeviceDataSource.DS_HUM:
                case DeviceDataSource.DSVent:
                    return SourceCategories.DreamStation;
                case DeviceDataSource.TrilogyC:
                case DeviceDataSource.Trilogy_EVO_Clinical:
                case DeviceDataSource.Trilogy_EVO_Clinical_SN:
                case DeviceDataSource.Trilogy_LTV:
                case DeviceDataSource.Trilogy_LTVE_Clinical:
                case DeviceDataSource.Trilogy_LTVE_Clinical_SN:
                    return SourceCategories.Trilogy;
                // The five labels here and those after the comment form one section, so all of
                // them return CAID. Moving a label out of this run changes its category.
                case DeviceDataSource.iPRC_BMID:
                case DeviceDataSource.iPRC_BMIDwSD:
                case DeviceDataSource.iPRC_Ext_BMIDwSD:
                case DeviceDataSource.iPRC_RMD:
                case DeviceDataSource.iPRC_RedSD:
                // the ventilators, which record the average pressures
                case DeviceDataSource.V5:
                case DeviceDataSource.SYMPH:
                case DeviceDataSource.CAIRO:
                case DeviceDataSource.SynchronyPlusTidalVolume:
                case DeviceDataSource.Transport3CPAP3VS:
                case DeviceDataSource.YodaSynchronyPlus:
                case DeviceDataSource.ClinicalYodaSynchronyPlus:
                case DeviceDataSource.StrPlus:
                case DeviceDataSource.Stellar:
                case DeviceDataSource.PR_600T:
                    return SourceCategories.CAID;
                // These three single-source sections give each source its own category, distinct
                // from the CAID group even though their names share a prefix.
                case DeviceDataSource.iPRC_SD:
                    return SourceCategories.PRC;
                case DeviceDataSource.iPRC_Ext_BMID:
                    return SourceCategories.PRCA;
                case DeviceDataSource.iPRC_Ext_RMD:
                    return SourceCategories.PRCB;
                // A single source maps to this category.
                case DeviceDataSource.AutomaticPAP:
                    return SourceCategories.AutomaticTherapy;
                // Five sources share Elective.
                case DeviceDataSource.V1XpapSuper:
                case DeviceDataSource.XpapSuperC2:
                case DeviceDataSource.XpapMask:
                case DeviceDataSource.Manual:
                case DeviceDataSource.Admin:
                    return SourceCategories.Elective;
                // Four sources share NATIVE.
                case DeviceDataSource.PrfDeviceV5NativeCpap:
                case DeviceDataSource.PrfPreV6Cpap:
                case DeviceDataSource.PrfPreV6Cpap_M_Series:
                case DeviceDataSource.PrfPreV6Cpap_M_Series_Tx:
                    return SourceCategories.NATIVE;
                // Three sources share TherapySetting.
                case DeviceDataSource.LogData:
                case DeviceDataSource.SettingsAndEvents:
                case DeviceDataSource.SPARCSetting:
                    return SourceCategories.TherapySetting;
                // Six sources share SDCC.
                case DeviceDataSource.CrozEXCMssgDS:
                case DeviceDataSource.CrozEXTitrDS:
                case DeviceDataSource.BDPSDS:
                case DeviceDataSource.LargeSessionTop:
                case DeviceDataSource.LargeSummary:
                case DeviceDataSource.LargeSummaryTop:
                    return SourceCategories.SDCC;
                // For example, SmallSummary falls through to the same return as
                // MaskSessionStatistics and gives PDMA.
                case DeviceDataSource.MaskSessionStatistics:
                case DeviceDataSource.SmallSummary:
                    return SourceCategories.PDMA;
                // Four sources share SDMA.
                case DeviceDataSource.SmallSessionTop:
                case DeviceDataSource.SmallSessionTopWithLeak:
                case DeviceDataSource.SmallSessionTopWithoutLeak:
                case DeviceDataSource.SmallSummaryTop:
                    return SourceCategories.SDMA;
                // Ten sources, including SpO2Session, share RealResponseOximetry.
                case DeviceDataSource.AutoSeries:
                case DeviceDataSource.TL:
                case DeviceDataSource.TLCseries:
                case DeviceDataSource.XA5_FC5:
                case DeviceDataSource.XA6_Complex:
                case DeviceDataSource.XA6_Simple:
                case DeviceDataSource.SpO2Session:
                case DeviceDataSource.MrVitalAutoCPAP:
                case DeviceDataSource.ProSense:
                case DeviceDataSource.MerlinVIETAuto:
                    return SourceCategories.RealResponseOximetry;
                // The last three mapped sources each get a category of their own.
                case DeviceDataSource.PrfS9LitaSeries:
                    return SourceCategories.SourceCategoryDD;
                case DeviceDataSource.MobileOSCARDeviceSession:
                    return SourceCategories.SourceCategoryDDoD;
                case DeviceDataSource.MobileOSCARSummaryData:
                    return SourceCategories.SourceCategoryFH;
                // Every value missing from the labels above lands here, so a DeviceDataSource
                // member without a case is reported as Unspecified.
                default:
                    return SourceCategories.Unspecified;
            }
        }
    }
}
