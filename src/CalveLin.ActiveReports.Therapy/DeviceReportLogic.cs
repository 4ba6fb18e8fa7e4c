/*
 * Names each device report logic as a plain enum whose values count up from zero, so None is 0 and
 * YodaSyncPlus is 29.
 */
namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The device report logic whose statistics CSVExport exports.
    /// </summary>
    internal enum DeviceReportLogic
    {
        /// <summary>
        /// As the zero value, None is what an unset field of this enum holds.
        /// </summary>
        None,
        BipapAutoSV,
        BipapAutosvAdvanced,
        Autosv4,
        Bipapv30,
        AutoCpap,
        SuperCpap,
        SuperCpapCheck,
        XPAPSummarySAC,
        XPAPSuper,
        XPAPSuperCpap,
        XPAPSuperBilevel,
        XPAPAutoCpap,
        XPAPAutoBilevel,
        Nirvana,
        NirvanaCpap,
        NirvanaCpapCheck,
        NirvanaAutnoCpap,
        NirvanaAutoBilevel,
        NirvanaAutoTrial,
        NirvanaBilevel,
        MERLIN,
        OmnilabASV,
        OmnilabAutoBiLevel,
        OmnilabAutoCpap,
        OmnilabCpap,
        OmnilabBiLevel,
        Harmony,
        Synchrony,
        YodaSyncPlus
    }
}
