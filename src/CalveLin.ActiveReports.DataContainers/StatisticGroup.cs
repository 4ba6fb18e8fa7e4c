/*
 * Names the statistic groups as a plain enum with no explicit values, so each member's number is
 * its position, starting from AllData at 0.
 */
namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// The sets of statistics a report logic computes, one per device family or report section.
    /// </summary>
    public enum StatisticGroup
    {
        /// <summary>
        /// Inserting or reordering members changes the number of every later member, which matters
        /// wherever a group is kept as a number rather than by name.
        /// </summary>
        AllData, ApapLimitedDevice, ASV4, AutoBiLevelSetting, AUTOCPAP, AutoCPAPSetting, AutoCpapTitration,
        Autosv1274, AutosvadvancedSummarystats, AutosvSummarystats, AutoTrialSetting, BiPAPautoSV, BiPAPAutoSV4,
        BIPAPAutoSV4Therapy, BiPAPSVAdvanced, BIPAPV30Avaps, Compliance, CPAP, CPAPDevice, DSVent,
        HarmonyLPlusHStatsCR100360, MERLIN, MerlinAS1Adapt, MerlinOverAllStatistics, Named5LimitedSeries,
        /// <summary>
        /// NIRVANA and Nirvana, like the XPAPSUPER and XPAPSuper pairs, are separate members
        /// because enum names are case-sensitive, so a lookup that ignores case cannot tell them
        /// apart.
        /// </summary>
        NIRVANA, Nirvana, NIRVANAAutoBilevel, NIRVANAAutoCPAP, NIRVANAAutoTrial, NIRVANABilevel,
        NirvanaContinuous, NIRVANACPAP, NIRVANACPAPCheck, NirvanaCPAPCheckDevice, OMNILAB_ASV,
        OMNILAB_AUTOBILEVEL, OmnilabASVModeProperties, OmnilabAutoBiModeProperties, OmnilabAutoCpap,
        OmnilabAutoCpapModeProperties, OmnilabBiLevel, OmnilabBiLevelModeProperties, OmnilabCpap,
        OmnilabCpapModeProperties, StatisticGroupFixedRange, Synchrony, TherapyDevice, VAUTO, VentHarmony,
        VentilatorHarmon, VentSynchrony, VentYodaSynchronyPlus, XPAPAUTOBILEVEL, XPAPAUTOCPAP,
        XPAPSummarySACStats, XPAPSUPER, XPAPSuper, XpapSuperAutoBilevel, XPAPSuperAutoCpap, XPAPSUPERBILEVEL,
        XPAPSuperBiLevel, XPAPSuperCpap, XPAPSUPERCPAP, YodaSynchronyPlus, YodaSyncPlusSummarystats
    }
}
