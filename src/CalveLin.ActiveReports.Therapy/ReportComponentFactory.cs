/*
 * Builds the lists of ActiveReports SectionReport components that make up a therapy report. For
 * each requested ReportElement it finds the device-specific logic objects that have data and adds
 * one report per qualifying device. A single TherapyDataReportLogic comes in through the
 * constructor. Every device logic object is made from it on first access through a lazy property
 * and then reused, so all checks within one factory see the same cached objects.
 * GetReportComponent serves the summary elements, and GetDailyReportComponent serves per-day
 * elements for a DailyPageInfo, which GetSortedDailyPageInfo produces by gathering and sorting
 * candidate days or sessions from the vent, ASV, Nirvana and XPAPSuper logic. Both histogram
 * builders write pressure values back into the cached NirvanaLogic, so what those members hold
 * depends on the order in which the builders ran.
 */
using System;
using System.Collections.Generic;
using Encore.Utilities;
using GrapeCity.ActiveReports;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Interaction.Prescription;
using CalveLin.ActiveReports.Therapy.BiPAPautoSV3Details;
using CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details;
using CalveLin.ActiveReports.Therapy.BiPAPautoSVDetails;
using CalveLin.ActiveReports.Therapy.DailyDetails;
using CalveLin.ActiveReports.Therapy.HeaderPage;
using CalveLin.ActiveReports.Therapy.NirvanaDetails;
using CalveLin.ActiveReports.Therapy.OximetryDetails;
using CalveLin.ActiveReports.Therapy.PatientReportComponents;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.Therapy.Summary;
using CalveLin.ActiveReports.Therapy.Trend;
using CalveLin.ActiveReports.Therapy.Usage;
using CalveLin.ActiveReports.Therapy.VentDailyDetails;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;
using MinuteVentReport = CalveLin.ActiveReports.Therapy.Trend.MinuteVentReport;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The cache fields are never reset. Every lookup through one instance keeps returning the
    /// objects built from the parent passed to the constructor, and each builder starts a fresh
    /// result list on every call.
    /// </summary>
    internal class ReportComponentFactory
    {
        /// <summary>
        /// The parent logic given to the constructor. It is passed to every device logic
        /// constructor below. It is also read directly by the builders that need no per-device
        /// split: patient, header, footer, compliance, usage, AHI, leak and humidifier fallbacks,
        /// and the connect-time map used by the page-info methods.
        /// </summary>
        private TherapyDataReportLogic _reportLogic;
        /// <summary>
        /// One cache field per device logic type. Each stays null until its property getter first
        /// runs, and from then on it holds the single instance used for the rest of this factory's
        /// life.
        /// </summary>
        private XPAPSimpleAutoCPAPReportLogic _xpapSimpleAutoCPAPReportLogic;
        private XPAPSuperAutoBiLevelReportLogic _xpapSuperAutoBiLevelReportLogic;
        private XPAPSuperAutoCPAPReportLogic _xpapSuperAutoCPAPReportLogic;
        private XPAPSuperBiLevelReportLogic _xpapSuperBiLevelReportLogic;
        private XPAPSuperCPAPReportLogic _xpapSuperCPAPReportLogic;
        private XPAPSuperReportLogic _xpapSuperReportLogic;
        private BiPapAutoSV4ReportLogic _biPapAutoSV4ReportLogic;
        private BiPapAutoSVAdvancedReportLogic _biPapAutoSVAdvancedReportLogic;
        private BiPAPautoSVReportLogic _biPapAutoSVReportLogic;
        private NirvanaReportLogic _nirvanaReportLogic;
        private NirvanaAutoBiLevelReportLogic _nirvanaAutoBiLevelReportLogic;
        private NirvanaAutoCPAPReportLogic _nirvanaAutoCPAPReportLogic;
        private NirvanaAutoTrialReportLogic _nirvanaAutoTrialReportLogic;
        private NirvanaBiLevelReportLogic _nirvanaBiLevelReportLogic;
        private NirvanaCPAPCheckReportLogic _nirvanaCPAPCheckReportLogic;
        private NirvanaCPAPReportLogic _nirvanaCPAPReportLogic;
        private XPAP5AutoCPAPReportLogic _xpap5AutoCPAPReportLogic;
        private XPAP5LimitedReportLogic _xpap5LimitedReportLogic;
        private XPAP5ReportLogic _xpap5ReportLogic;
        private MerlinReportLogic _merlinReportLogic;
        private OmniLabAutoBiLevelReportlogic _omniLabAutoBiLevelReportlogic;
        private OmniLabASVReportLogic _omniLabASVReportLogic;
        private OmniLabAutoCPAPReportLogic _omniLabAutoCPAPReportlogic;
        private OmniLabCPAPReportLogic _omnilabCPAPReportLogic;
        private OmnilabBiLevelReportLogic _omnilabBiLevelReportLogic;
        private VentHarmonyReportLogic _ventHarmonyReportLogic;
        private VentReportLogic _ventReportLogic;
        private VentSynchronyReportLogic _ventSynchronyReportLogic;
        private VentYodaSynchronyPlusReportLogic _ventYodaSynchronyPlusReportLogic;

        /// <summary>
        /// Creates the logic from the shared parent on first read and returns the cached instance
        /// afterwards. Many builders test HasData on one property after another, so a single call
        /// such as GetPressureGraphComponents builds several device logic objects even when most of
        /// them turn out to have no data.
        /// </summary>
        public VentYodaSynchronyPlusReportLogic VentYodaSynchronyPlusLogic
        {
            get
            {
                if (_ventYodaSynchronyPlusReportLogic == null)
                {
                    _ventYodaSynchronyPlusReportLogic = new VentYodaSynchronyPlusReportLogic(_reportLogic);
                }
                return _ventYodaSynchronyPlusReportLogic;
            }
        }

        /// <summary>
        /// Same lazy pattern. Within this class it feeds the tidal volume, breaths, statistics,
        /// peak flow, pressure, leak and alarm builders, and each of them applies its own HasData
        /// check and date-range check first.
        /// </summary>
        public VentSynchronyReportLogic VentSynchronyLogic
        {
            get
            {
                if (_ventSynchronyReportLogic == null)
                {
                    _ventSynchronyReportLogic = new VentSynchronyReportLogic(_reportLogic);
                }
                return _ventSynchronyReportLogic;
            }
        }

        /// <summary>
        /// Within this class this object is read only as the outer gate of
        /// GetVentStatisticsComponents. The per-device statistics pages themselves come from the
        /// Merlin and vent-variant properties.
        /// </summary>
        public VentReportLogic VentLogic
        {
            get
            {
                if (_ventReportLogic == null)
                {
                    _ventReportLogic = new VentReportLogic(_reportLogic);
                }
                return _ventReportLogic;
            }
        }

        /// <summary>
        /// Same lazy pattern. Its VentDetails dictionary is one of the four sources that
        /// GetVentPageInfos turns into daily pages.
        /// </summary>
        public VentHarmonyReportLogic VentHarmonyLogic
        {
            get
            {
                if (_ventHarmonyReportLogic == null)
                {
                    _ventHarmonyReportLogic = new VentHarmonyReportLogic(_reportLogic);
                }
                return _ventHarmonyReportLogic;
            }
        }

        /// <summary>
        /// Same lazy pattern. Here it supplies the time-at-pressure graph in GetParetoComponents
        /// and one mode summary, and that summary is suppressed when the parent has torch auto
        /// data.
        /// </summary>
        public XPAPSimpleAutoCPAPReportLogic XPAPSimpleAutoCPAPLogic
        {
            get
            {
                if (_xpapSimpleAutoCPAPReportLogic == null)
                {
                    _xpapSimpleAutoCPAPReportLogic = new XPAPSimpleAutoCPAPReportLogic(_reportLogic);
                }
                return _xpapSimpleAutoCPAPReportLogic;
            }
        }

        /// <summary>
        /// Read by the summary Pareto, histogram, index, snore and leak builders, by the daily
        /// builders and by GetXPAPSuperDailyPageInfos. Its AutoCPAPDetailedDays and
        /// AutoBiLevelDetailedDays lists, rather than HasData, decide whether the Pareto and
        /// histogram pages appear.
        /// </summary>
        public XPAPSuperReportLogic XPAPSuperLogic
        {
            get
            {
                if (_xpapSuperReportLogic == null)
                {
                    _xpapSuperReportLogic = new XPAPSuperReportLogic(_reportLogic);
                }
                return _xpapSuperReportLogic;
            }
        }

        public XPAPSuperCPAPReportLogic XPAPSuperCPAPLogic
        {
            get
            {
                if (_xpapSuperCPAPReportLogic == null)
                {
                    _xpapSuperCPAPReportLogic = new XPAPSuperCPAPReportLogic(_reportLogic);
                }
                return _xpapSuperCPAPReportLogic;
            }
        }

        public XPAPSuperBiLevelReportLogic XPAPSuperBiLevelLogic
        {
            get
            {
                if (_xpapSuperBiLevelReportLogic == null)
                {
                    _xpapSuperBiLevelReportLogic = new XPAPSuperBiLevelReportLogic(_reportLogic);
                }
                return _xpapSuperBiLevelReportLogic;
            }
        }

        public XPAPSuperAutoCPAPReportLogic XPAPSuperAutoCPAPLogic
        {
            get
            {
                if (_xpapSuperAutoCPAPReportLogic == null)
                {
                    _xpapSuperAutoCPAPReportLogic = new XPAPSuperAutoCPAPReportLogic(_reportLogic);
                }
                return _xpapSuperAutoCPAPReportLogic;
            }
        }

        public XPAPSuperAutoBiLevelReportLogic XPAPSuperAutoBiLevelLogic
        {
            get
            {
                if (_xpapSuperAutoBiLevelReportLogic == null)
                {
                    _xpapSuperAutoBiLevelReportLogic = new XPAPSuperAutoBiLevelReportLogic(_reportLogic);
                }
                return _xpapSuperAutoBiLevelReportLogic;
            }
        }

        /// <summary>
        /// The shared object whose NinetyPctCPAP, NinetyPctIPAP and NinetyPctEPAP members and
        /// accumulated connect-time members are written by both histogram builders. Because the
        /// getter caches it, those writes persist across calls on this factory.
        /// </summary>
        public NirvanaReportLogic NirvanaLogic
        {
            get
            {
                if (_nirvanaReportLogic == null)
                {
                    _nirvanaReportLogic = new NirvanaReportLogic(_reportLogic);
                }
                return _nirvanaReportLogic;
            }
        }

        /// <summary>
        /// Nirvana sub-mode logic. The summary tidal volume and breaths builders use it only as a
        /// gate; the reports themselves are built from the parent NirvanaLogic.
        /// </summary>
        public NirvanaAutoBiLevelReportLogic NirvanaAutoBiLevelLogic
        {
            get
            {
                if (_nirvanaAutoBiLevelReportLogic == null)
                {
                    _nirvanaAutoBiLevelReportLogic = new NirvanaAutoBiLevelReportLogic(_reportLogic);
                }
                return _nirvanaAutoBiLevelReportLogic;
            }
        }

        public NirvanaAutoCPAPReportLogic NirvanaAutoCPAPLogic
        {
            get
            {
                if (_nirvanaAutoCPAPReportLogic == null)
                {
                    _nirvanaAutoCPAPReportLogic = new NirvanaAutoCPAPReportLogic(_reportLogic);
                }
                return _nirvanaAutoCPAPReportLogic;
            }
        }

        public NirvanaAutoTrialReportLogic NirvanaAutoTrialLogic
        {
            get
            {
                if (_nirvanaAutoTrialReportLogic == null)
                {
                    _nirvanaAutoTrialReportLogic = new NirvanaAutoTrialReportLogic(_reportLogic);
                }
                return _nirvanaAutoTrialReportLogic;
            }
        }

        public NirvanaBiLevelReportLogic NirvanaBiLevelLogic
        {
            get
            {
                if (_nirvanaBiLevelReportLogic == null)
                {
                    _nirvanaBiLevelReportLogic = new NirvanaBiLevelReportLogic(_reportLogic);
                }
                return _nirvanaBiLevelReportLogic;
            }
        }

        /// <summary>
        /// Same lazy pattern. GetModeSummaryComponents chooses between the GPAP and plain CPAP
        /// summary for this sub-mode in the same way as for NirvanaCPAPLogic.
        /// </summary>
        public NirvanaCPAPCheckReportLogic NirvanaCPAPCheckLogic
        {
            get
            {
                if (_nirvanaCPAPCheckReportLogic == null)
                {
                    _nirvanaCPAPCheckReportLogic = new NirvanaCPAPCheckReportLogic(_reportLogic);
                }
                return _nirvanaCPAPCheckReportLogic;
            }
        }

        public NirvanaCPAPReportLogic NirvanaCPAPLogic
        {
            get
            {
                if (_nirvanaCPAPReportLogic == null)
                {
                    _nirvanaCPAPReportLogic = new NirvanaCPAPReportLogic(_reportLogic);
                }
                return _nirvanaCPAPReportLogic;
            }
        }

        /// <summary>
        /// Summary builders gate this device on HasData. The daily tidal volume, breaths and
        /// sleep-flag builders gate it on HasASV4Data instead, and GetASVDailyPageInfo reads its
        /// ASV4Sessions dictionary.
        /// </summary>
        public BiPapAutoSV4ReportLogic AutoSV4ReportLogic
        {
            get
            {
                if (_biPapAutoSV4ReportLogic == null)
                {
                    _biPapAutoSV4ReportLogic = new BiPapAutoSV4ReportLogic(_reportLogic);
                }
                return _biPapAutoSV4ReportLogic;
            }
        }

        public BiPapAutoSVAdvancedReportLogic AutoSVAdvancedReportLogic
        {
            get
            {
                if (_biPapAutoSVAdvancedReportLogic == null)
                {
                    _biPapAutoSVAdvancedReportLogic = new BiPapAutoSVAdvancedReportLogic(_reportLogic);
                }
                return _biPapAutoSVAdvancedReportLogic;
            }
        }

        public BiPAPautoSVReportLogic AutoSVReportLogic
        {
            get
            {
                if (_biPapAutoSVReportLogic == null)
                {
                    _biPapAutoSVReportLogic = new BiPAPautoSVReportLogic(_reportLogic);
                }
                return _biPapAutoSVReportLogic;
            }
        }

        /// <summary>
        /// MerlinLogic carries several data flags (HasASVData, HasVentData, HasSleepData,
        /// HasMerlinHTData, HasOmniLabData, HasVentNonCpapData) and the ModeSpans that
        /// IsOmniLabData and IsDreamStationVentData scan. Many builders pick a different report, or
        /// none, depending on these flags.
        /// </summary>
        public MerlinReportLogic MerlinLogic
        {
            get
            {
                if (_merlinReportLogic == null)
                {
                    _merlinReportLogic = new MerlinReportLogic(_reportLogic);
                }
                return _merlinReportLogic;
            }
        }

        /// <summary>
        /// Within this class the five OmniLab-named properties are read only by
        /// GetModeSummaryComponents. Each adds one summary report when its HasData is true.
        /// </summary>
        public OmniLabAutoBiLevelReportlogic OmniLabAutoBiLevelReportlogic
        {
            get
            {
                if (_omniLabAutoBiLevelReportlogic == null)
                {
                    _omniLabAutoBiLevelReportlogic = new OmniLabAutoBiLevelReportlogic(_reportLogic);
                }
                return _omniLabAutoBiLevelReportlogic;
            }
        }

        public OmniLabASVReportLogic OmniLabASVReportLogic
        {
            get
            {
                if (_omniLabASVReportLogic == null)
                {
                    _omniLabASVReportLogic = new OmniLabASVReportLogic(_reportLogic);
                }
                return _omniLabASVReportLogic;
            }
        }

        public OmniLabAutoCPAPReportLogic OmniLabAutoCPAPReportLogic
        {
            get
            {
                if (_omniLabAutoCPAPReportlogic == null)
                {
                    _omniLabAutoCPAPReportlogic = new OmniLabAutoCPAPReportLogic(_reportLogic);
                }
                return _omniLabAutoCPAPReportlogic;
            }
        }

        public OmniLabCPAPReportLogic OmniLabCPAPReportLogic
        {
            get
            {
                if (_omnilabCPAPReportLogic == null)
                {
                    _omnilabCPAPReportLogic = new OmniLabCPAPReportLogic(_reportLogic);
                }
                return _omnilabCPAPReportLogic;
            }
        }

        public OmnilabBiLevelReportLogic OmniLabBiLevelReportLogic
        {
            get
            {
                if (_omnilabBiLevelReportLogic == null)
                {
                    _omnilabBiLevelReportLogic = new OmnilabBiLevelReportLogic(_reportLogic);
                }
                return _omnilabBiLevelReportLogic;
            }
        }

        /// <summary>
        /// Besides adding its own TorchAutoSummaryReport, its HasData suppresses the
        /// XPAPSuperAutoCPAP summary in GetModeSummaryComponents.
        /// </summary>
        public XPAP5AutoCPAPReportLogic XPAP5AutoCPAPLogic
        {
            get
            {
                if (_xpap5AutoCPAPReportLogic == null)
                {
                    _xpap5AutoCPAPReportLogic = new XPAP5AutoCPAPReportLogic(_reportLogic);
                }
                return _xpap5AutoCPAPReportLogic;
            }
        }

        public XPAP5LimitedReportLogic XPAP5LimitedLogic
        {
            get
            {
                if (_xpap5LimitedReportLogic == null)
                {
                    _xpap5LimitedReportLogic = new XPAP5LimitedReportLogic(_reportLogic);
                }
                return _xpap5LimitedReportLogic;
            }
        }

        /// <summary>
        /// Read here only by the summary leak builder. That builder requires
        /// _reportLogic.HasTorchAutoData and this object's ShowLeakReport, and does not check its
        /// HasData.
        /// </summary>
        public XPAP5ReportLogic XPAP5Logic
        {
            get
            {
                if (_xpap5ReportLogic == null)
                {
                    _xpap5ReportLogic = new XPAP5ReportLogic(_reportLogic);
                }
                return _xpap5ReportLogic;
            }
        }

        /// <summary>
        /// Stores the parent without checking it. No device logic is built here; each object is
        /// built later, on first property access.
        /// </summary>
        public ReportComponentFactory(TherapyDataReportLogic logic)
        {
            _reportLogic = logic;
        }

        /// <summary>
        /// Maps one summary ReportElement to its builder and returns a new list. An element with no
        /// case here, including the daily-only ones such as DailyOximetry, yields an empty list
        /// without logging, unlike GetDailyReportComponent. Each builder may contribute zero, one
        /// or several reports, one per qualifying device.
        /// </summary>
        public List<SectionReport> GetReportComponent(ReportComponent rc)
        {
            var components = new List<SectionReport>();
            switch (rc.Component)
            {
                case ReportElement.ComplianceSummary:
                    components.AddRange(GetComplianceSummaryComponents());
                    break;
                case ReportElement.HoursOfUse:
                    components.AddRange(GetHoursOfUseComponents());
                    break;
                case ReportElement.ModeSummary:
                    components.AddRange(GetModeSummaryComponents());
                    break;
                case ReportElement.PercentOfNightInPeriodicBreathing:
                    components.AddRange(GetPercentOfNightInPeriodicBreathingComponents());
                    break;
                case ReportElement.ClearAndObstructedAirwayAndApneaIndex:
                    components.AddRange(GetClearAndObstructedAirwayAndApneaIndexComponents());
                    break;
                // This element is served by the large-leak builder alone. The periodic-breathing
                // reports come only from the PercentOfNightInPeriodicBreathing element.
                case ReportElement.PercentOfNightInLargeLeakAndPeriodicBreathing:
                    components.AddRange(GetPercentOfNightInLargeLeakComponents());
                    break;
                case ReportElement.FlowLimitationAndVibratorySnore:
                    components.AddRange(GetFlowLimitiationAndVibratorySnoreComponents());
                    break;
                case ReportElement.VibratorySnore:
                    components.AddRange(GetVibratorySnoreComponents());
                    break;
                case ReportElement.PressureGraph:
                    components.AddRange(GetPressureGraphComponents());
                    break;
                case ReportElement.DeviceRxSettings:
                    components.AddRange(GetDeviceRxSettingsComponents());
                    break;
                case ReportElement.PatternsOfUse:
                    components.AddRange(GetPatternsOfUseComponents());
                    break;
                case ReportElement.DeviceHumidificationSettings:
                    components.AddRange(GetDeviceHumidificationSettingsComponents());
                    break;
                case ReportElement.HypopneaAndRERA:
                    components.AddRange(GetHypopneaAndRERAComponents());
                    break;
                case ReportElement.LeakGraph:
                    components.AddRange(GetLeakComponents());
                    break;
                case ReportElement.PeakFlow:
                    components.AddRange(GetPeakFlowComponents());
                    break;
                case ReportElement.PatientBreaths:
                    components.AddRange(GetPatientBreathsComponents());
                    break;
                case ReportElement.TidalVolumeAndMinuteVentilation:
                    components.AddRange(GetTidalVolumeAndMinuteVentilationComponents());
                    break;
                case ReportElement.VentilationStatistics:
                    components.AddRange(GetVentStatisticsComponents());
                    break;
                case ReportElement.Histogram:
                    components.AddRange(GetHistogramComponents());
                    break;
                case ReportElement.AHI:
                    components.AddRange(GetAHIComponents());
                    break;
                case ReportElement.PressureSupport:
                    components.AddRange(GetPressureSupportComponents());
                    break;
                case ReportElement.Pareto:
                    components.AddRange(GetParetoComponents());
                    break;
                case ReportElement.PatientAHI:
                    components.AddRange(GetPatientAHIComponents());
                    break;
                case ReportElement.PatientHOU:
                    components.AddRange(GetPatientHOUComponents());
                    break;
                case ReportElement.PatientMaskFit:
                    components.AddRange(GetPatientMaskFitComponents());
                    break;
                // The header, patient header, QR code and footer cases each return exactly one
                // report, because their builders add one without checking for data.
                case ReportElement.PDFHeader:
                    components.AddRange(GetHeaderComponents());
                    break;
                case ReportElement.PatientHeader:
                    components.AddRange(GetPatientHeaderComponents());
                    break;
                case ReportElement.PatientQRCode:
                    components.AddRange(GetQRCodeComponents());
                    break;
                case ReportElement.PatientReportFooter:
                    components.AddRange(GetPatientReportFooterComponents());
                    break;
                case ReportElement.GenericReportFooter:
                    components.AddRange(GetGenericReportFooterComponents());
                    break;
                case ReportElement.VentComplianceSummary:
                    components.AddRange(GetVentComplianceSummaryComponents());
                    break;
            }
            return components;
        }

        /// <summary>
        /// Builds the components for one daily page. The page's SessionDate and SessionInfo drive
        /// each builder's date-range filter and which sessions are plotted. Elements with no case
        /// here are logged at info level and produce an empty list.
        /// </summary>
        public List<SectionReport> GetDailyReportComponent(ReportComponent rc, DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            switch (rc.Component)
            {
                case ReportElement.LeakGraph:
                    components.AddRange(GetLeakComponents(pageInfo));
                    break;
                case ReportElement.PressureGraph:
                    components.AddRange(GetPressureGraphComponents(pageInfo));
                    break;
                // There is no per-day pressure support builder. The summary version runs and
                // pageInfo is ignored, so each daily page that asks for it gets trend reports
                // built over each device's full data.
                case ReportElement.PressureSupport:
                    components.AddRange(GetPressureSupportComponents());
                    break;
                case ReportElement.DailySleepAndTherapyFlags:
                    components.AddRange(GetSleepTherapyFlagsComponents(pageInfo));
                    break;
                case ReportElement.Histogram:
                    components.AddRange(GetHistogramComponents(pageInfo));
                    break;
                case ReportElement.PeakFlow:
                    components.AddRange(GetPeakFlowComponents(pageInfo));
                    break;
                case ReportElement.PatientBreaths:
                    components.AddRange(GetPatientBreathsComponents(pageInfo));
                    break;
                case ReportElement.TidalVolumeAndMinuteVentilation:
                    components.AddRange(GetTidalVolumeAndMinuteVentilationComponents(pageInfo));
                    break;
                case ReportElement.DailyVentilatorAlarms:
                    components.AddRange(GetVentAlarmsComponents(pageInfo));
                    break;
                case ReportElement.DailyApneaEventFlags:
                    components.AddRange(GetApneaEventFlags(pageInfo));
                    break;
                case ReportElement.DailyOximetry:
                    components.AddRange(GetOximetryComponents(pageInfo));
                    break;
                // Reached for summary-only elements such as AHI or Pareto when they are requested
                // on a daily page. The caller still receives an empty list, so the page simply
                // lacks that element.
                default:
                    Encore.Logger.Log.LogInfo("Call to get an unknown daily report component: " + rc.Component);
                    break;
            }

            return components;
        }

        /// <summary>
        /// Adds tidal volume and/or minute ventilation trend reports per device type, in a fixed
        /// order: Nirvana, AutoSV4, AutoSVAdvanced, AutoSV, Merlin, VentHarmony, VentSynchrony,
        /// VentYodaSynchronyPlus. Devices differ in which reports they get. With AutoSV4 and AutoSV
        /// both holding data, the list is tidal volume (AutoSV4), minute ventilation (AutoSV4),
        /// tidal volume (AutoSV).
        /// </summary>
        private IList<SectionReport> GetTidalVolumeAndMinuteVentilationComponents()
        {
            var components = new List<SectionReport>();

            // Either Nirvana sub-mode qualifies, but the report is built from the parent
            // NirvanaLogic. At most one Nirvana tidal volume report is therefore added, even when
            // both sub-modes have tidal volume data.
            if ((NirvanaAutoBiLevelLogic.HasData &&
                 NirvanaAutoBiLevelLogic.HasNirvanaData &&
                 NirvanaAutoBiLevelLogic.HasTidalVolume)
                ||
                (NirvanaBiLevelLogic.HasData &&
                 NirvanaBiLevelLogic.HasNirvanaData &&
                 NirvanaBiLevelLogic.HasTidalVolume))
            {
                var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(NirvanaLogic);
                components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(AutoSV4ReportLogic);
                components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));

                // The Trend prefix selects the trend minute ventilation logic, which is distinct
                // from the BiPAPautoSV4Details one used on daily pages. MinuteVentReport resolves
                // through the using alias at the top of the file.
                var minuteVentVars = new Trend.MinuteVentReportLogic(AutoSV4ReportLogic);
                components.Add(new MinuteVentReport(minuteVentVars));
            }

            // AutoSVAdvanced gets only the minute ventilation trend, and AutoSV below gets only
            // the tidal volume trend.
            if (AutoSVAdvancedReportLogic.HasData)
            {
                var minuteVentVars = new Trend.MinuteVentReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new MinuteVentReport(minuteVentVars));
            }

            if (AutoSVReportLogic.HasData)
            {
                var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(AutoSVReportLogic);
                components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));
            }

            // Merlin data alone is not enough. When neither HasASVData nor HasVentData is set,
            // nothing is added for Merlin.
            if (MerlinLogic.HasData)
            {
                if (MerlinLogic.HasASVData || MerlinLogic.HasVentData)
                {
                    var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(MerlinLogic);
                    components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));

                    var minuteVentVars = new Trend.MinuteVentReportLogic(MerlinLogic);
                    components.Add(new MinuteVentReport(minuteVentVars));
                }
            }

            // VentHarmony gets only tidal volume; the two Synchrony variants below get both
            // reports.
            if (VentHarmonyLogic.HasData)
            {
                var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(VentHarmonyLogic);
                components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));
            }

            if (VentSynchronyLogic.HasData)
            {
                var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(VentSynchronyLogic);
                components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));

                var minuteVentVars = new Trend.MinuteVentReportLogic(VentSynchronyLogic);
                components.Add(new MinuteVentReport(minuteVentVars));
            }

            if (VentYodaSynchronyPlusLogic.HasData)
            {
                var tidalVolumeVars = new ExhaledTidalVolumeReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new ExhaledTidalVolumeReport(tidalVolumeVars));

                var minuteVentVars = new Trend.MinuteVentReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new MinuteVentReport(minuteVentVars));
            }

            return components;
        }

        /// <summary>
        /// Follows the tidal volume builder's structure. Each qualifying device gets a
        /// breaths-per-minute trend. AutoSV4, AutoSVAdvanced, Merlin and all three vent variants
        /// also get a percent-of-patient-triggered-breaths trend, while Nirvana and AutoSV get the
        /// breaths report only.
        /// </summary>
        private IList<SectionReport> GetPatientBreathsComponents()
        {
            var components = new List<SectionReport>();

            // Same Nirvana rule as for tidal volume, keyed here on HasBreathRate: either sub-mode
            // qualifies, and one report is built from the parent NirvanaLogic.
            if ((NirvanaAutoBiLevelLogic.HasData &&
                 NirvanaAutoBiLevelLogic.HasNirvanaData &&
                 NirvanaAutoBiLevelLogic.HasBreathRate)
                ||
                (NirvanaBiLevelLogic.HasData &&
                 NirvanaBiLevelLogic.HasNirvanaData &&
                 NirvanaBiLevelLogic.HasBreathRate))
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(NirvanaLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(AutoSV4ReportLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));

                var triggeredBreathsLogic = new PercentOfPatientTriggeredBreathsReportLogic(AutoSV4ReportLogic);
                components.Add(new PercentOfPatientTriggeredBreathsReport(triggeredBreathsLogic));
            }
            
            if (AutoSVAdvancedReportLogic.HasData)
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));

                var triggeredBreathsLogic = new PercentOfPatientTriggeredBreathsReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new PercentOfPatientTriggeredBreathsReport(triggeredBreathsLogic));
            }

            if (AutoSVReportLogic.HasData)
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(AutoSVReportLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));
            }

            // Same Merlin gate as the tidal volume builder, HasVentData or HasASVData. Merlin data
            // with only other flags adds no breath reports.
            if (MerlinLogic.HasData)
            {
                if (MerlinLogic.HasVentData || MerlinLogic.HasASVData)
                {
                    var breathsLogic = new BreathsPerMinuteReportLogic(MerlinLogic);
                    components.Add(new BreathsPerMinuteReport(breathsLogic));

                    var triggeredBreathsLogic = new PercentOfPatientTriggeredBreathsReportLogic(MerlinLogic);
                    components.Add(new PercentOfPatientTriggeredBreathsReport(triggeredBreathsLogic));
                }
            }

            if (VentHarmonyLogic.HasData)
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(VentHarmonyLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));

                var triggeredBreathsLogic = new PercentOfPatientTriggeredBreathsReportLogic(VentHarmonyLogic);
                components.Add(new PercentOfPatientTriggeredBreathsReport(triggeredBreathsLogic));
            }

            if (VentSynchronyLogic.HasData)
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(VentSynchronyLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));

                var triggeredBreathsLogic = new PercentOfPatientTriggeredBreathsReportLogic(VentSynchronyLogic);
                components.Add(new PercentOfPatientTriggeredBreathsReport(triggeredBreathsLogic));
            }

            if (VentYodaSynchronyPlusLogic.HasData)
            {
                var breathsLogic = new BreathsPerMinuteReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new BreathsPerMinuteReport(breathsLogic));

                var triggeredBreathsLogic = new PercentOfPatientTriggeredBreathsReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new PercentOfPatientTriggeredBreathsReport(triggeredBreathsLogic));
            }

            return components;
        }

        /// <summary>
        /// Builds Pareto pages for the Nirvana and XPAPSuper auto modes, plus a time-at-pressure
        /// graph for XPAPSimpleAutoCPAP. Nirvana pages pass a DailyDetailsSummaryType value and
        /// XPAPSuper pages pass the strings "BiLevel" and "CPAP", so ParetoReportLogic is
        /// constructed with both kinds of summary type.
        /// </summary>
        private IList<SectionReport> GetParetoComponents()
        {
            var components = new List<SectionReport>();

            // NirvanaDetails must be non-null and non-empty before the session dictionaries are
            // read. Nirvana data without detail entries therefore gets no Pareto page.
            if (NirvanaLogic.HasData &&
                NirvanaLogic.NirvanaDetails != null &&
                NirvanaLogic.NirvanaDetails.Count > 0)
            {
                if (NirvanaLogic.AutoBiLevelSessions.Count > 0)
                {
                    var detailDays = new List<DateTime>();
                    // The day list is the dictionary's keys as enumerated;
                    // GetSortedSessionDateTimes is not applied here.
                    detailDays = new List<DateTime>(NirvanaLogic.AutoBiLevelSessions.Keys);

                    var parentLogicObject = new ParetoReportLogic(detailDays, DailyDetailsSummaryType.AutoBiLevel, NirvanaLogic);
                    components.Add(new ParetoReport(parentLogicObject));
                }

                if (NirvanaLogic.AutoCPAPSessions.Count > 0)
                {
                    var detailDays = new List<DateTime>();
                    detailDays = new List<DateTime>(NirvanaLogic.AutoCPAPSessions.Keys);

                    var parentLogicObject = new ParetoReportLogic(detailDays, DailyDetailsSummaryType.AutoCPAP, NirvanaLogic);
                    components.Add(new ParetoReport(parentLogicObject));
                }
            }

            // XPAPSuper Pareto pages depend only on its detailed-day lists, not on
            // XPAPSuperLogic.HasData. BiLevel is added before CPAP here, which is the reverse of
            // the summary histogram builder.
            if (XPAPSuperLogic.AutoBiLevelDetailedDays != null &&
                XPAPSuperLogic.AutoBiLevelDetailedDays.Count > 0)
            {
                var parentLogicObject = new ParetoReportLogic(XPAPSuperLogic.AutoBiLevelDetailedDays, "BiLevel", XPAPSuperLogic);
                components.Add(new ParetoReport(parentLogicObject));
            }

            if (XPAPSuperLogic.AutoCPAPDetailedDays != null &&
                XPAPSuperLogic.AutoCPAPDetailedDays.Count > 0)
            {
                var parentLogicObject = new ParetoReportLogic(XPAPSuperLogic.AutoCPAPDetailedDays, "CPAP", XPAPSuperLogic);
                components.Add(new ParetoReport(parentLogicObject));
            }

            // XPAPSimpleAutoCPAP gets a time-at-pressure graph over its whole DataStartDate to
            // DataEndDate range, built from its CPAPHistogram, instead of a Pareto page.
            if (XPAPSimpleAutoCPAPLogic.HasData)
            {
                var parentLogicObject = new TimeAtPressureGraphReportLogic(XPAPSimpleAutoCPAPLogic, 
                    XPAPSimpleAutoCPAPLogic.DataStartDate, 
                    XPAPSimpleAutoCPAPLogic.DataEndDate, 
                    XPAPSimpleAutoCPAPLogic.CPAPHistogram);
                components.Add(new TimeAtPressureGraphReport(parentLogicObject));
            }

            return components;
        }

        /// <summary>
        /// Each patient-facing builder makes a new logic object from the parent on every call;
        /// these are not cached like the device logic. It adds a PatientReportComponent only when
        /// that object reports data, and otherwise returns an empty list.
        /// </summary>
        private IList<SectionReport> GetPatientAHIComponents()
        {
            var components = new List<SectionReport>();

            var patientAHIReportLogic = new PatientAHIReportLogic(_reportLogic);
            if (patientAHIReportLogic.HasData)
            {
                components.Add(new PatientReportComponent(patientAHIReportLogic));
            }

            return components;
        }

        private IList<SectionReport> GetPatientHOUComponents()
        {
            var components = new List<SectionReport>();

            var patientHOUReportLogic = new PatientHOUReportLogic(_reportLogic);
            if (patientHOUReportLogic.HasData)
            {
                components.Add(new PatientReportComponent(patientHOUReportLogic));
            }

            return components;
        }

        private IList<SectionReport> GetPatientMaskFitComponents()
        {
            var components = new List<SectionReport>();

            var patientMaskFitReportLogic = new PatientMaskFitReportLogic(_reportLogic);
            if (patientMaskFitReportLogic.HasData)
            {
                components.Add(new PatientReportComponent(patientMaskFitReportLogic));
            }

            return components;
        }

        /// <summary>
        /// The header, QR code and footer builders add their report unconditionally. Each of these
        /// elements therefore always yields exactly one component, even when the parent has no
        /// data.
        /// </summary>
        private IList<SectionReport> GetPatientHeaderComponents()
        {
            var components = new List<SectionReport>();

            components.Add(new PatientHeaderReport(_reportLogic));

            return components;
        }

        private IList<SectionReport> GetHeaderComponents()
        {
            var components = new List<SectionReport>();

            components.Add(new HeaderPageReport(_reportLogic));

            return components;
        }

        private IList<SectionReport> GetQRCodeComponents()
        {
            var components = new List<SectionReport>();

            components.Add(new PatientQRCodeComponent(_reportLogic));

            return components;
        }

        private IList<SectionReport> GetPatientReportFooterComponents()
        {
            var components = new List<SectionReport>();

            components.Add(new PatientReportFooter(_reportLogic));

            return components;
        }

        private IList<SectionReport> GetGenericReportFooterComponents()
        {
            var components = new List<SectionReport>();

            components.Add(new GenericReportFooter(_reportLogic));

            return components;
        }

        /// <summary>
        /// Adds pressure support trends for AutoSVAdvanced, AutoSV4 and Merlin, in that order.
        /// Merlin alone is checked twice: its ASV or vent flag must be set, and the built
        /// PressureSupportReportLogic must itself report data. Merlin data can therefore still
        /// produce nothing here.
        /// </summary>
        private IList<SectionReport> GetPressureSupportComponents()
        {
            var components = new List<SectionReport>();

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var logicObject = new PressureSupportReportLogic(AutoSVAdvancedReportLogic);
                var report = new PressureSupportReport(logicObject);
                components.Add(report);
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var logicObject = new PressureSupportReportLogic(AutoSV4ReportLogic);
                var report = new PressureSupportReport(logicObject);
                components.Add(report);
            }

            if (MerlinLogic.HasData)
            {
                if (MerlinLogic.HasASVData || MerlinLogic.HasVentData)
                {
                    var logicObject = new PressureSupportReportLogic(MerlinLogic);
                    if (logicObject.HasData)
                    {
                        var report = new PressureSupportReport(logicObject);
                        components.Add(report);
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Wraps the device prescription settings report in a titled DeviceSettingsReport sized to
        /// fit it. It needs an Rx interaction whose Prescription has at least one device setting;
        /// otherwise it returns an empty sequence.
        /// </summary>
        private IEnumerable<SectionReport> GetDeviceRxSettingsComponents()
        {
            var components = new List<SectionReport>();

            if (_reportLogic.DeviceRxInteraction != null &&
                _reportLogic.DeviceRxInteraction.Prescription.DeviceSettings != null &&
                _reportLogic.DeviceRxInteraction.Prescription.DeviceSettings.Count > 0)
            {
                // The inner report is measured before it is wrapped. The heights of its visible
                // sections are summed, and hidden sections add nothing.
                float summaryReportHeight = 0;
                // The settings logic combines the Rx interaction with the parent's demographics.
                // The inner report is built from the logic's RxInteraction, not straight from the
                // parent.
                var deviceVars = new DevicePrescriptionSettingsLogic(_reportLogic.DeviceRxInteraction, _reportLogic.PatientDemographics);
                var report = new DevicePrescriptionSettings(deviceVars.RxInteraction);

                foreach (GrapeCity.ActiveReports.SectionReportModel.Section section in report.Sections)
                {
                    if (section.Visible)
                    {
                        summaryReportHeight += section.Height;
                    }
                }

                // The wrapper takes a list of inner reports. Here the list always holds this
                // single settings report.
                var reports = new List<SectionReport> {report};

                // ToShortDateString formats the interaction time with the current culture's short
                // date pattern, so the section title changes with culture.
                string sectionTitle = deviceVars.RxInteraction.InteractionTime.ToShortDateString();
                var sessionComponent = new DeviceSettingsReport(_reportLogic, reports, sectionTitle);
                // The wrapper's "_detail" section gets the measured height plus a fixed 0.4. For
                // visible sections of 1.2 and 0.3 the detail height becomes 1.9. Without this line
                // the wrapper keeps its designed detail height whatever the size of the inner
                // report.
                sessionComponent.Sections["_detail"].Height = 0.4f + summaryReportHeight;
                components.Add(sessionComponent);
            }

            return components;
        }

        /// <summary>
        /// Compliance summaries depend only on the parent's HasData. The standard and vent variants
        /// share this gate, so the element the caller requests decides which of the two appears.
        /// </summary>
        private IList<SectionReport> GetComplianceSummaryComponents()
        {
            var components = new List<SectionReport>();

            if (_reportLogic.HasData)
            {
                components.Add(new ComplianceSummaryReport(_reportLogic));
            }

            return components;
        }

        private IList<SectionReport> GetVentComplianceSummaryComponents()
        {
            var components = new List<SectionReport>();

            if (_reportLogic.HasData)
            {
                components.Add(new VentComplianceSummary(_reportLogic));
            }

            return components;
        }

        /// <summary>
        /// The hours-of-use logic is built new from the parent on each call, and the report is
        /// added only when that logic has data.
        /// </summary>
        private IList<SectionReport> GetHoursOfUseComponents()
        {
            var components = new List<SectionReport>();

            var logicObject = new HoursOfUseReportLogic(_reportLogic);
            if (logicObject.HasData)
            {
                components.Add(new HoursOfUseReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Adds a percent-of-night-in-large-leak trend for Merlin, AutoSV4, AutoSVAdvanced and
        /// Nirvana; Nirvana also needs super compliance data. Unlike most Merlin checks, any Merlin
        /// data qualifies here, with no ASV, vent or sleep flag required.
        /// </summary>
        private IList<SectionReport> GetPercentOfNightInLargeLeakComponents()
        {
            var components = new List<SectionReport>();

            if (MerlinLogic.HasData)
            {
                var logicObject = new PercentOfNightInLargeLeakReportLogic(MerlinLogic);
                components.Add(new PercentOfNightInLargeLeakReport(logicObject));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var logicObject = new PercentOfNightInLargeLeakReportLogic(AutoSV4ReportLogic);
                components.Add(new PercentOfNightInLargeLeakReport(logicObject));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var logicObject = new PercentOfNightInLargeLeakReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new PercentOfNightInLargeLeakReport(logicObject));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                var logicObject = new PercentOfNightInLargeLeakReportLogic(NirvanaLogic);
                components.Add(new PercentOfNightInLargeLeakReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Uses two report kinds. AutoSV4, Nirvana and Merlin get the PB report, while
        /// AutoSVAdvanced and AutoSV get the CSR report. Nirvana needs super compliance data as
        /// well as HasData.
        /// </summary>
        private IList<SectionReport> GetPercentOfNightInPeriodicBreathingComponents()
        {
            var components = new List<SectionReport>();

            if (AutoSV4ReportLogic.HasData)
            {
                var logicObject = new PercentOfNightInPBReportLogic(AutoSV4ReportLogic);
                components.Add(new PercentOfNightInPBReport(logicObject));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var logicObject = new PercentOfNightInCSRReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new PercentOfNightInCSRReport(logicObject));
            }

            if (AutoSVReportLogic.HasData)
            {
                var logicObject = new PercentOfNightInCSRReportLogic(AutoSVReportLogic);
                components.Add(new PercentOfNightInCSRReport(logicObject));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                var logicObject = new PercentOfNightInPBReportLogic(NirvanaLogic);
                components.Add(new PercentOfNightInPBReport(logicObject));
            }

            if (MerlinLogic.HasData)
            {
                // Merlin needs its ASV or sleep flag, and then the built logic's
                // ShowAveragePercentOfNightInPB. When that flag is false the logic object is built
                // and then dropped without adding a report.
                if (MerlinLogic.HasASVData || MerlinLogic.HasSleepData)
                {
                    var logicObject = new PercentOfNightInPBReportLogic(MerlinLogic);
                    if (logicObject.ShowAveragePercentOfNightInPB)
                    {
                        components.Add(new PercentOfNightInPBReport(logicObject));
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Adds one summary report per device sub-mode that has data. The second constructor
        /// argument varies by entry. OmniLab and Nirvana entries pass their own HasData, which is
        /// always true inside the guarding if. XPAP entries pass false, AutoSV passes true and
        /// AutoSV4 passes ShowFlexSetting. The AutoSVAdvanced and XPAPSimpleAutoCPAP summaries take
        /// no flag.
        /// </summary>
        private IList<SectionReport> GetModeSummaryComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (AutoSV4ReportLogic.HasData)
            {
                components.Add(new BiPapAutoSV4SummaryReport(AutoSV4ReportLogic, AutoSV4ReportLogic.ShowFlexSetting));
            }

            // OmniLab ASV data reuses BiPapAutoSV4SummaryReport. OmniLab auto CPAP data likewise
            // reuses REMstarAutoSummaryReport, the same type used for the Nirvana auto CPAP and
            // auto trial data below.
            if (OmniLabASVReportLogic.HasData)
            {
                components.Add(new BiPapAutoSV4SummaryReport(OmniLabASVReportLogic, OmniLabASVReportLogic.HasData));
            }

            if (OmniLabAutoCPAPReportLogic.HasData)
            {
                components.Add(new REMstarAutoSummaryReport(OmniLabAutoCPAPReportLogic, OmniLabAutoCPAPReportLogic.HasData));
            }

            if (OmniLabAutoBiLevelReportlogic.HasData)
            {
                components.Add(new AutoBiLevelSummaryReport(OmniLabAutoBiLevelReportlogic, OmniLabAutoBiLevelReportlogic.HasData));
            }

            if (OmniLabCPAPReportLogic.HasData)
            {
                components.Add(new CPAPSummaryReport(OmniLabCPAPReportLogic, OmniLabCPAPReportLogic.HasData));
            }

            if (OmniLabBiLevelReportLogic.HasData)
            {
                components.Add(new BiLevelSummaryReport(OmniLabBiLevelReportLogic, OmniLabBiLevelReportLogic.HasData));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                components.Add(new BiPapAutoSVAdvancedSummaryReport(AutoSVAdvancedReportLogic));
            }

            if (AutoSVReportLogic.HasData)
            {
                // AutoSV gets a settings report rather than a summary report, with its flag fixed
                // to true.
                components.Add(new AutoSVSettingsReport(AutoSVReportLogic, true));
            }

            if (NirvanaAutoCPAPLogic.HasData)
            {
                components.Add(new REMstarAutoSummaryReport(NirvanaAutoCPAPLogic, NirvanaAutoCPAPLogic.HasData));
            }

            if (NirvanaAutoTrialLogic.HasData)
            {
                components.Add(new REMstarAutoSummaryReport(NirvanaAutoTrialLogic, NirvanaAutoTrialLogic.HasData));
            }

            if (NirvanaAutoBiLevelLogic.HasData)
            {
                components.Add(new AutoBiLevelSummaryReport(NirvanaAutoBiLevelLogic, NirvanaAutoBiLevelLogic.HasData));
            }

            // Nirvana CPAP data gets the GPAP summary only when DisplayGPAPSummary and
            // HasNirvanaData are both true; otherwise the plain CPAP summary is used. Exactly one
            // of the two is added whenever HasData holds, and the CPAP-check block below follows
            // the same rule.
            if (NirvanaCPAPLogic.HasData)
            {
                if (NirvanaCPAPLogic.DisplayGPAPSummary && NirvanaCPAPLogic.HasNirvanaData)
                {
                    components.Add(new NirvanaGPAPSummaryReport(NirvanaCPAPLogic, NirvanaCPAPLogic.HasData));
                }
                else
                {
                    components.Add(new CPAPSummaryReport(NirvanaCPAPLogic, NirvanaCPAPLogic.HasData));
                }
            }

            if (NirvanaCPAPCheckLogic.HasData)
            {
                if (NirvanaCPAPCheckLogic.DisplayGPAPSummary && NirvanaCPAPCheckLogic.HasNirvanaData)
                {
                    components.Add(new NirvanaGPAPSummaryReport(NirvanaCPAPCheckLogic, NirvanaCPAPCheckLogic.HasData));
                }
                else
                {
                    components.Add(new CPAPSummaryReport(NirvanaCPAPCheckLogic, NirvanaCPAPCheckLogic.HasData));
                }
            }

            if (NirvanaBiLevelLogic.HasData)
            {
                components.Add(new BiLevelSummaryReport(NirvanaBiLevelLogic, NirvanaBiLevelLogic.HasData));
            }

            // XPAP5Limited gets the generic PAPSummaryReport with its flag fixed to false.
            if (XPAP5LimitedLogic.HasData)
            {
                components.Add(new PAPSummaryReport(XPAP5LimitedLogic, false));
            }

            // XPAPSuperAutoCPAP and XPAP5AutoCPAP never both appear: when XPAP5AutoCPAP has data,
            // only its TorchAutoSummaryReport is added. In the same way, XPAPSimpleAutoCPAP is
            // skipped whenever the parent has torch auto data.
            if (XPAPSuperAutoCPAPLogic.HasData && !XPAP5AutoCPAPLogic.HasData)
            {
                components.Add(new REMstarAutoSummaryReport(XPAPSuperAutoCPAPLogic, false));
            }

            if (XPAP5AutoCPAPLogic.HasData)
            {
                components.Add(new TorchAutoSummaryReport(XPAP5AutoCPAPLogic, false));
            }

            if (XPAPSimpleAutoCPAPLogic.HasData && !_reportLogic.HasTorchAutoData)
            {
                components.Add(new AutoCpapSummaryReport(XPAPSimpleAutoCPAPLogic));
            }

            if (XPAPSuperAutoBiLevelLogic.HasData)
            {
                components.Add(new AutoBiLevelSummaryReport(XPAPSuperAutoBiLevelLogic, false));
            }

            if (XPAPSuperCPAPLogic.HasData)
            {
                components.Add(new CPAPSummaryReport(XPAPSuperCPAPLogic, false));
            }

            if (XPAPSuperBiLevelLogic.HasData)
            {
                components.Add(new BiLevelSummaryReport(XPAPSuperBiLevelLogic, false));
            }

            return components;
        }

        /// <summary>
        /// Builds vent summary statistics pages, but only when VentLogic reports data. Merlin also
        /// needs HasVentData. The three vent variants need only a non-empty
        /// SummaryStatisticsDateList and have no HasData check of their own. Pages come in the
        /// order Merlin, YodaSynchronyPlus, Harmony, Synchrony.
        /// </summary>
        private IList<SectionReport> GetVentStatisticsComponents()
        {
            IList<SectionReport> list = new List<SectionReport>();

            if (VentLogic.HasData)
            {
                if (MerlinLogic.HasVentData && MerlinLogic.SummaryStatisticsDateList != null && MerlinLogic.SummaryStatisticsDateList.Count > 0)
                {
                    list.Add(new VentSummaryPage(MerlinLogic));
                }

                if (VentYodaSynchronyPlusLogic.SummaryStatisticsDateList != null && VentYodaSynchronyPlusLogic.SummaryStatisticsDateList.Count > 0)
                {
                    list.Add(new VentSummaryPage(VentYodaSynchronyPlusLogic));
                }

                if (VentHarmonyLogic.SummaryStatisticsDateList != null && VentHarmonyLogic.SummaryStatisticsDateList.Count > 0)
                {
                    list.Add(new VentSummaryPage(VentHarmonyLogic));
                }

                if (VentSynchronyLogic.SummaryStatisticsDateList != null && VentSynchronyLogic.SummaryStatisticsDateList.Count > 0)
                {
                    list.Add(new VentSummaryPage(VentSynchronyLogic));
                }
            }

            return list;
        }

        /// <summary>
        /// Builds summary pressure histograms for the Nirvana and XPAPSuper auto modes. It runs
        /// only when the parent RDL has super compliance data and also auto CPAP or auto BiLevel
        /// data. As a side effect it overwrites NirvanaLogic's NinetyPctCPAP, NinetyPctIPAP and
        /// NinetyPctEPAP, the same members the daily histogram builder adds to.
        /// </summary>
        private IList<SectionReport> GetHistogramComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (_reportLogic.RDL.HasSuperComplianceData)
            {
                if (_reportLogic.RDL.HasAutoCpapData || _reportLogic.RDL.HasAutoBiLevelData)
                {
                    // Nirvana pages need detail data and at least one auto sub-mode detail
                    // dictionary with entries: auto BiLevel, auto CPAP or auto trial.
                    if (NirvanaLogic.NirvanaDetails != null &&
                        NirvanaLogic.NirvanaDetails.Count > 0 &&
                        (
                            (NirvanaLogic.NirvanaAutoBiLevelDetails != null && NirvanaLogic.NirvanaAutoBiLevelDetails.Count > 0) ||
                            (NirvanaLogic.NirvanaAutoCPAPDetails != null && NirvanaLogic.NirvanaAutoCPAPDetails.Count > 0) ||
                            (NirvanaLogic.NirvanaAutoTrialDetails != null && NirvanaLogic.NirvanaAutoTrialDetails.Count > 0)))
                    {
                        var detailDays = new List<DateTime>();
                        // The ninety-percentile statistics are rounded half away from zero before
                        // they are stored, so 10.5 becomes 11 and 10.49 becomes 10. The header
                        // field names below are built from this whole-number result.
                        NirvanaLogic.NinetyPctCPAP = (float)Math.Round(NirvanaLogic.GetFloatStatistic(StatisticType.NINETYPERCENTILE_CPAP_PRESSURE), MidpointRounding.AwayFromZero);
                        NirvanaLogic.NinetyPctIPAP = (float)Math.Round(NirvanaLogic.GetFloatStatistic(StatisticType.NINETYPERCENTILE_IPAP_PRESSURE_RANGE), MidpointRounding.AwayFromZero);
                        NirvanaLogic.NinetyPctEPAP = (float)Math.Round(NirvanaLogic.GetFloatStatistic(StatisticType.NINETYPERCENTILE_EPAP_PRESSURE_RANGE), MidpointRounding.AwayFromZero);

                        if (NirvanaLogic.AutoBiLevelSessions.Count > 0)
                        {
                            // The auto BiLevel page is gated on AutoBiLevelSessions but takes its
                            // day list from the NirvanaAutoBiLevelDetails keys. The auto CPAP page
                            // below takes both from AutoCPAPSessions.
                            detailDays = new List<DateTime>(NirvanaLogic.NirvanaAutoBiLevelDetails.Keys);

                            var nirvanaSummaryHistogramReportLogic = new NirvanaSummaryHistogramReportLogic(detailDays, DailyDetailsSummaryType.AutoBiLevel, NirvanaLogic);
                            // A header field is named only for rounded values from 4 to 25
                            // inclusive: 12 gives "fldIPAPHeader12", while 3 or 26 leave the field
                            // unset. IPAP goes to NinetyPctField2 and EPAP goes to
                            // NinetyPctField1.
                            if (NirvanaLogic.NinetyPctIPAP >= 4f && NirvanaLogic.NinetyPctIPAP <= 25f)
                            {
                                nirvanaSummaryHistogramReportLogic.NinetyPctField2 = "fldIPAPHeader" + NirvanaLogic.NinetyPctIPAP;
                            }
                            if (NirvanaLogic.NinetyPctEPAP >= 4f && NirvanaLogic.NinetyPctEPAP <= 25f)
                            {
                                nirvanaSummaryHistogramReportLogic.NinetyPctField1 = "fldEPAPHeader" + NirvanaLogic.NinetyPctEPAP;
                            }

                            components.Add(new NirvanaSummaryHistogramReport(nirvanaSummaryHistogramReportLogic));
                        }

                        if (NirvanaLogic.AutoCPAPSessions.Count > 0)
                        {
                            detailDays = new List<DateTime>(NirvanaLogic.AutoCPAPSessions.Keys);

                            var nirvanaSummaryHistogramReportLogic = new NirvanaSummaryHistogramReportLogic(detailDays, DailyDetailsSummaryType.AutoCPAP, NirvanaLogic);
                            // CPAP uses a narrower accepted range, 4 to 20 inclusive, and a single
                            // NinetyPctField.
                            if (NirvanaLogic.NinetyPctCPAP >= 4f && NirvanaLogic.NinetyPctCPAP <= 20f)
                            {
                                nirvanaSummaryHistogramReportLogic.NinetyPctField = "fldCPAPHeader" + NirvanaLogic.NinetyPctCPAP;
                            }

                            components.Add(new NirvanaSummaryHistogramReport(nirvanaSummaryHistogramReportLogic));
                        }
                    }

                    // XPAPSuper histograms are keyed on its detailed-day lists and receive the
                    // summary type as a string. CPAP is added before BiLevel here.
                    if (XPAPSuperLogic.AutoCPAPDetailedDays != null &&
                        XPAPSuperLogic.AutoCPAPDetailedDays.Count > 0)
                    {
                        string summaryType = "CPAP";
                        var logicObject = new SummaryHistogramReportLogic(XPAPSuperLogic.AutoCPAPDetailedDays, summaryType, XPAPSuperLogic);
                        components.Add(new SummaryHistogramReport(logicObject));
                    }

                    if (XPAPSuperLogic.AutoBiLevelDetailedDays != null &&
                        XPAPSuperLogic.AutoBiLevelDetailedDays.Count > 0)
                    {
                        string summaryType = "BiLevel";
                        var logicObject = new SummaryHistogramReportLogic(XPAPSuperLogic.AutoBiLevelDetailedDays, summaryType, XPAPSuperLogic);
                        components.Add(new SummaryHistogramReport(logicObject));
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Adds apnea index reports per device, choosing between a combined OAandCAIndexReport and
        /// a separate clear-airway report plus obstructed or apnea index report. The combined form
        /// is used for Merlin with HasMerlinHTData but not HasOmniLabData, for AutoSV4 with
        /// heated-tube components, and for Nirvana with Q2011b or Nirvana data.
        /// </summary>
        private IList<SectionReport> GetClearAndObstructedAirwayAndApneaIndexComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (MerlinLogic.HasData)
            {
                // The clear-airway logic is built once and shared by whichever Merlin branch runs.
                var clearAirwayLogic = new ClearAirwayApneaIndexReportLogic(MerlinLogic);
                if (MerlinLogic.HasMerlinHTData)
                {
                    // Merlin with both HasMerlinHTData and HasOmniLabData gets the same separate
                    // pair as Merlin without HasMerlinHTData. That pair is a clear-airway report
                    // and an ApneaIndexReport given the obstructed-airway title and label.
                    if (MerlinLogic.HasOmniLabData)
                    {
                        var obstructedAirwayLogic = new ApneaIndexReportLogic(MerlinLogic);
                        components.Add(new ClearAirwayApneaIndexReport(clearAirwayLogic));
                        components.Add(new ApneaIndexReport(
                            obstructedAirwayLogic,
                            Resources.ObstructedAirwayApneaIndexReportTitle,
                            Resources.ObstructedAirwayApneaIndexReportLabel));
                    }
                    else
                    {
                        var obstructedAirwayLogic = new ObstructedAirwayApneaIndexReportLogic(MerlinLogic);
                        components.Add(new OAandCAIndexReport(clearAirwayLogic, obstructedAirwayLogic, false));
                    }
                }
                else
                {
                    var apneaLogic = new ApneaIndexReportLogic(MerlinLogic);
                    components.Add(new ClearAirwayApneaIndexReport(clearAirwayLogic));
                    components.Add(new ApneaIndexReport(
                        apneaLogic,
                        Resources.ObstructedAirwayApneaIndexReportTitle,
                        Resources.ObstructedAirwayApneaIndexReportLabel));
                }
            }

            // The vent variants get apnea count reports rather than indices, and no clear-airway
            // report.
            if (VentYodaSynchronyPlusLogic.HasData)
            {
                var apneaCountLogic = new ApneaCountReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new ApneaCountReport(apneaCountLogic));
            }

            if (VentHarmonyLogic.HasData)
            {
                var apneaCountLogic = new ApneaCountReportLogic(VentHarmonyLogic);
                components.Add(new ApneaCountReport(apneaCountLogic));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var apneaLogic = new ApneaIndexReportLogic(AutoSV4ReportLogic);
                var clearAirwayLogic = new ClearAirwayApneaIndexReportLogic(AutoSV4ReportLogic);
                // Both AutoSV4 logic objects are built before the branch because either layout
                // uses the same pair. Only the report types differ: one combined report or two
                // separate ones.
                if (AutoSV4ReportLogic.IncludeHeatedTubeComponents)
                {
                    components.Add(new OAandCAIndexReport(clearAirwayLogic, apneaLogic, false))
                        ;
                }
                else
                {
                    components.Add(new ClearAirwayApneaIndexReport(clearAirwayLogic))
                        ;
                    components.Add(new ApneaIndexReport(
                        apneaLogic,
                        Resources.ObstructedAirwayApneaIndexReportTitle,
                        Resources.ObstructedAirwayApneaIndexReportLabel));
                }
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var advancedApneaLogic = new ApneaIndexReportLogic(AutoSVAdvancedReportLogic);
                var advancedClearAirwayLogic = new ClearAirwayApneaIndexReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new ClearAirwayApneaIndexReport(advancedClearAirwayLogic));
                components.Add(new ApneaIndexReport(
                    advancedApneaLogic,
                    Resources.ObstructedAirwayApneaIndexReportTitle,
                    Resources.ObstructedAirwayApneaIndexReportLabel));
            }

            // AutoSV gets a single apnea index report with the general apnea title and label, and
            // no clear-airway report.
            if (AutoSVReportLogic.HasData)
            {
                var logicObject = new ApneaIndexReportLogic(AutoSVReportLogic);
                components.Add(new ApneaIndexReport(
                    logicObject,
                    Resources.ApneaIndexReportTitle,
                    Resources.ApneaIndexReportLabel));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                var parentLogicClearAirway = new ClearAirwayApneaIndexReportLogic(NirvanaLogic);
                var parentLogicObstructedAirway = new ObstructedAirwayApneaIndexReportLogic(NirvanaLogic);

                // Nirvana is reached only with super compliance data. The separate layout is used
                // when it has neither Q2011b nor Nirvana data, and it uses the dedicated
                // ObstructedAirwayApneaIndexReport type.
                if (NirvanaLogic.HasQ2011bData || NirvanaLogic.HasNirvanaData)
                {
                    components.Add(new OAandCAIndexReport(parentLogicClearAirway, parentLogicObstructedAirway, false));
                }
                else
                {
                    components.Add(new ClearAirwayApneaIndexReport(parentLogicClearAirway));
                    components.Add(new ObstructedAirwayApneaIndexReport(parentLogicObstructedAirway));
                }
            }

            // XPAPSuper always gets an ApneaIndexReport built with the one-argument constructor.
            // It is preceded by an NRAH index report when the RDL has auto CPAP or auto BiLevel
            // data.
            if (XPAPSuperLogic.HasData)
            {
                if (XPAPSuperLogic.RDL.HasAutoCpapData || XPAPSuperLogic.RDL.HasAutoBiLevelData)
                {
                    var parentLogicNRAH = new NRAHIndexReportLogic(XPAPSuperLogic);
                    components.Add(new NRAHIndexReport(parentLogicNRAH));
                }

                var parentLogicApnea = new ApneaIndexReportLogic(XPAPSuperLogic);
                components.Add(new ApneaIndexReport(parentLogicApnea));
            }

            return components;
        }

        /// <summary>
        /// The parent-level AHI trend needs one of three parent data flags, ShowAHI, and data in
        /// the built logic. Merlin, AutoSVAdvanced and AutoSV4 each add their AHI trend on HasData
        /// alone, so several AHI reports can appear together.
        /// </summary>
        private IList<SectionReport> GetAHIComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (_reportLogic.HasTorchAutoData || _reportLogic.HasXPAP5FC5LimitedData || _reportLogic.HasXPAP6SimpleComplianceData)
            {
                if (_reportLogic.ShowAHI)
                {
                    var ahiLogic = new ApneaHypopneaIndexLogic(_reportLogic);
                    if (ahiLogic.HasData)
                    {
                        components.Add(new Trend.ApneaHypopneaIndexReport(ahiLogic));
                    }
                }
            }

            if (MerlinLogic.HasData)
            {
                var logicObject = new ApneaHypopneaIndexLogic(MerlinLogic);
                components.Add(new Trend.ApneaHypopneaIndexReport(logicObject));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var logicObject = new ApneaHypopneaIndexLogic(AutoSVAdvancedReportLogic);
                components.Add(new Trend.ApneaHypopneaIndexReport(logicObject));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var logicObject = new ApneaHypopneaIndexLogic(AutoSV4ReportLogic);
                components.Add(new Trend.ApneaHypopneaIndexReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Merlin vent data takes precedence. With HasVentData only the vibratory snore report is
        /// added, and the event indices report is used only when vent data is absent but ASV or
        /// sleep data is present. XPAPSuper always gets vibratory snore, followed by a flow
        /// limitation report for auto CPAP or auto BiLevel data.
        /// </summary>
        private IList<SectionReport> GetFlowLimitiationAndVibratorySnoreComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (MerlinLogic.HasData)
            {
                if (MerlinLogic.HasVentData)
                {
                    var logicObject = new VibratorySnoreIndexReportLogic(MerlinLogic);
                    components.Add(new VibratorySnoreIndexReport(logicObject));
                }
                else if (MerlinLogic.HasASVData || MerlinLogic.HasSleepData)
                {
                    var logicObject = new EventIndicesReportLogic(MerlinLogic);
                    components.Add(new EventIndicesReport(logicObject));
                }
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var logicObject = new EventIndicesReportLogic(AutoSV4ReportLogic);
                components.Add(new EventIndicesReport(logicObject));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var logicObject = new EventIndicesReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new EventIndicesReport(logicObject));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                var logicObject = new EventIndicesReportLogic(NirvanaLogic);
                components.Add(new EventIndicesReport(logicObject));
            }

            if (XPAPSuperLogic.HasData)
            {
                var vibratoryLogicObject = new VibratorySnoreIndexReportLogic(XPAPSuperLogic);
                components.Add(new VibratorySnoreIndexReport(vibratoryLogicObject));

                if (XPAPSuperLogic.RDL.HasAutoCpapData || XPAPSuperLogic.RDL.HasAutoBiLevelData)
                {
                    var flowLogicObject = new FlowLimitationIndexReportLogic(XPAPSuperLogic);
                    components.Add(new FlowLimitationIndexReport(flowLogicObject));
                }
            }

            return components;
        }

        /// <summary>
        /// Every device here needs only HasData, except Nirvana, which also needs super compliance
        /// data. Merlin is not split by its ASV, vent or sleep flags, unlike in the combined
        /// flow-limitation builder.
        /// </summary>
        private IList<SectionReport> GetVibratorySnoreComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (MerlinLogic.HasData)
            {
                var logicObject = new VibratorySnoreIndexReportLogic(MerlinLogic);
                components.Add(new VibratorySnoreIndexReport(logicObject));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var logicObject = new VibratorySnoreIndexReportLogic(AutoSV4ReportLogic);
                components.Add(new VibratorySnoreIndexReport(logicObject));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var logicObject = new VibratorySnoreIndexReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new VibratorySnoreIndexReport(logicObject));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                var logicObject = new VibratorySnoreIndexReportLogic(NirvanaLogic);
                components.Add(new VibratorySnoreIndexReport(logicObject));
            }

            if (XPAPSuperLogic.HasData)
            {
                var logicObject = new VibratorySnoreIndexReportLogic(XPAPSuperLogic);
                components.Add(new VibratorySnoreIndexReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Adds a Trend pressure graph for each device with data and records that at least one was
        /// added. The parent-level HeaderPage pressure graph is a fallback that appears only when
        /// no device graph was added and the parent has data. With only parent data the list holds
        /// one HeaderPage graph; with Merlin data it holds Merlin's graphs and never the fallback.
        /// </summary>
        private IList<SectionReport> GetPressureGraphComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();
            bool showPressureGraphWithEPAP = false;
            if (MerlinLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(MerlinLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));

                // Merlin data with non-CPAP vent data also gets a ninety-percent pressure graph.
                // It is built from the HeaderPage pressure logic with the extra true argument.
                if (MerlinLogic.HasVentNonCpapData)
                {
                    var merlinLogicObject = new HeaderPage.PressureGraphReportLogic(MerlinLogic, true);
                    components.Add(new NinetyPercentPressureGraphReport(merlinLogicObject));
                }
            }

            if (VentYodaSynchronyPlusLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            if (VentHarmonyLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(VentHarmonyLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            if (AutoSV4ReportLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(AutoSV4ReportLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            if (AutoSVReportLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(AutoSVReportLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(NirvanaLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            if (XPAPSuperLogic.HasData)
            {
                showPressureGraphWithEPAP = true;
                var logicObject = new Trend.PressureGraphReportLogic(XPAPSuperLogic);
                components.Add(new Trend.PressureGraphReport(logicObject));
            }

            // Nirvana without super compliance data does not set the flag. Such a data set, with
            // no other device present, therefore falls through to the parent-level graph.
            if (!showPressureGraphWithEPAP && _reportLogic.HasData)
            {
                var logicObject = new HeaderPage.PressureGraphReportLogic(_reportLogic);
                components.Add(new HeaderPage.PressureGraphReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Adds one UsageReport per month key, in the order UsageMonths yields its keys; no sorting
        /// is done here. All the monthly reports share the same logic object.
        /// </summary>
        private IList<SectionReport> GetPatternsOfUseComponents()
        {
            var components = new List<SectionReport>();

            var usageLogic = new UsageReportLogic(_reportLogic);
            if (usageLogic.HasData)
            {
                foreach (int usageMonth in usageLogic.UsageMonths.Keys)
                {
                    var usageReport = new UsageReport(usageLogic, usageMonth);
                    components.Add(usageReport);
                }
            }

            return components;
        }

        /// <summary>
        /// The three blocks are independent, so several humidifier reports can be added. The first
        /// serves the parent when heated-tube humidifier or torch auto data exist without super
        /// compliance data. The second serves Merlin, YodaSynchronyPlus and Nirvana when there is
        /// super compliance or vent data. The last serves AutoSV4 with heated-tube components,
        /// whatever the RDL flags.
        /// </summary>
        private IList<SectionReport> GetDeviceHumidificationSettingsComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (_reportLogic.HasHeatedTubeHumidifierData || _reportLogic.HasTorchAutoData)
            {
                if (!_reportLogic.RDL.HasSuperComplianceData)
                {
                    var logicObject = new HumidifierSettingsReportLogic(_reportLogic);
                    // Only this parent-level report checks HasData again on the built logic. The
                    // device-level reports below are added as soon as their device flags allow.
                    if (logicObject.HasData)
                    {
                        components.Add(new HumidifierSettingsReport(logicObject));
                    }
                }
            }

            if (_reportLogic.RDL.HasSuperComplianceData || _reportLogic.RDL.HasVentData)
            {
                if (MerlinLogic.HasData && MerlinLogic.HasMerlinHTData)
                {
                    var logicObject = new HumidifierSettingsReportLogic(MerlinLogic);
                    components.Add(new HumidifierSettingsReport(logicObject));
                }

                if (VentYodaSynchronyPlusLogic.HasData && VentYodaSynchronyPlusLogic.IncludeHeatedTubeComponents)
                {
                    var logicObject = new HumidifierSettingsReportLogic(VentYodaSynchronyPlusLogic);
                    components.Add(new HumidifierSettingsReport(logicObject));
                }

                if (NirvanaLogic.HasData)
                {
                    if (NirvanaLogic.HasNirvanaData || NirvanaLogic.HasQ2011bData)
                    {
                        var logicObject = new HumidifierSettingsReportLogic(NirvanaLogic);
                        components.Add(new HumidifierSettingsReport(logicObject));
                    }
                }
            }

            if (AutoSV4ReportLogic.HasData && AutoSV4ReportLogic.IncludeHeatedTubeComponents)
            {
                var logicObject = new HumidifierSettingsReportLogic(AutoSV4ReportLogic);
                components.Add(new HumidifierSettingsReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Merlin's two checks are independent. Data with HasASVData and also HasVentData or
        /// HasSleepData adds two HypopneaIndexReport instances plus a RERA report. AutoSV4 and
        /// AutoSVAdvanced use the ASV3HypopneaIndexReport type, Nirvana gets a combined
        /// hypopnea/RERA report, and the boolean passed to HypopneaIndexReport is false for Merlin
        /// and true for AutoSV and XPAPSuper.
        /// </summary>
        private IList<SectionReport> GetHypopneaAndRERAComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (MerlinLogic.HasData)
            {
                if (MerlinLogic.HasASVData)
                {
                    var hypopneaLogic = new HypopneaIndexReportLogic(MerlinLogic);
                    components.Add(new HypopneaIndexReport(hypopneaLogic, false));
                }

                if (MerlinLogic.HasVentData || MerlinLogic.HasSleepData)
                {
                    var hypopneaLogic = new HypopneaIndexReportLogic(MerlinLogic);
                    components.Add(new HypopneaIndexReport(hypopneaLogic, false));

                    var reraLogic = new ReraIndexReportLogic(MerlinLogic);
                    components.Add(new ReraIndexReport(reraLogic));
                }
            }

            if (AutoSV4ReportLogic.HasData)
            {
                var hypopneaLogic = new HypopneaIndexReportLogic(AutoSV4ReportLogic);
                components.Add(new ASV3HypopneaIndexReport(hypopneaLogic));
            }

            if (AutoSVAdvancedReportLogic.HasData)
            {
                var hypopneaLogic = new HypopneaIndexReportLogic(AutoSVAdvancedReportLogic);
                components.Add(new ASV3HypopneaIndexReport(hypopneaLogic));
            }

            if (AutoSVReportLogic.HasData)
            {
                var hypopneaLogic = new HypopneaIndexReportLogic(AutoSVReportLogic);
                components.Add(new HypopneaIndexReport(hypopneaLogic, true));
            }

            if (NirvanaLogic.HasData && NirvanaLogic.HasSuperComplianceData)
            {
                var hypopneaLogic = new HypopneaRERAIndexReportLogic(NirvanaLogic);
                components.Add(new HypopneaRERAIndexReport(hypopneaLogic));
            }

            if (XPAPSuperLogic.HasData)
            {
                var parentLogic = new HypopneaIndexReportLogic(XPAPSuperLogic);
                components.Add(new HypopneaIndexReport(parentLogic, true));
            }

            return components;
        }

        /// <summary>
        /// Peak flow trends are built only for AutoSV, VentHarmony and VentYodaSynchronyPlus; other
        /// devices add nothing.
        /// </summary>
        private IList<SectionReport> GetPeakFlowComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (AutoSVReportLogic.HasData)
            {
                var logicObject = new Trend.PeakFlowReportLogic(AutoSVReportLogic);
                components.Add(new Trend.PeakFlowReport(logicObject));
            }

            if (VentHarmonyLogic.HasData)
            {
                var logicObject = new Trend.PeakFlowReportLogic(VentHarmonyLogic);
                components.Add(new Trend.PeakFlowReport(logicObject));
            }

            if (VentYodaSynchronyPlusLogic.HasData)
            {
                var logicObject = new Trend.PeakFlowReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new Trend.PeakFlowReport(logicObject));
            }

            return components;
        }

        /// <summary>
        /// Mixes three report families. Trend leak reports serve AutoSV, XPAP5 and XPAPSuper.
        /// VentLeakReport serves Harmony, YodaSynchronyPlus and Merlin. The HeaderPage leak report
        /// serves parent-level limited or simple-compliance data.
        /// </summary>
        private IList<SectionReport> GetLeakComponents()
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (AutoSVReportLogic.HasData)
            {
                var logicObject = new Trend.LeakReportLogic(AutoSVReportLogic);
                components.Add(new Trend.LeakReport(logicObject));
            }

            // The XPAP5 leak report needs both the parent's torch auto data and the XPAP5 logic's
            // ShowLeakReport.
            if (_reportLogic.HasTorchAutoData && XPAP5Logic.ShowLeakReport)
            {
                var logicObject = new Trend.LeakReportLogic(XPAP5Logic);
                components.Add(new Trend.LeakReport(logicObject));
            }

            if (VentHarmonyLogic.HasData)
            {
                var logicObject = new VentLeakReportLogic(VentHarmonyLogic);
                components.Add(new VentLeakReport(logicObject, false));
            }

            if (VentYodaSynchronyPlusLogic.HasData)
            {
                var logicObject = new VentLeakReportLogic(VentYodaSynchronyPlusLogic);
                components.Add(new VentLeakReport(logicObject, false));
            }

            if (XPAPSuperLogic.HasData)
            {
                var logicObject = new Trend.LeakReportLogic(XPAPSuperLogic);
                components.Add(new Trend.LeakReport(logicObject));
            }

            if (_reportLogic.HasXPAP5FC5LimitedData || _reportLogic.HasXPAP6SimpleComplianceData)
            {
                var logicObject = new HeaderPage.LeakReportLogic(_reportLogic);
                // Even after the parent flags match, the HeaderPage leak report is added only when
                // its logic has data and ShowLeakData is set.
                if (logicObject.HasData && logicObject.ShowLeakData)
                {
                    components.Add(new HeaderPage.LeakReport(logicObject, false));
                }
            }

            // Merlin gets the vent leak trend only when it has neither ASV nor sleep data, so the
            // ASV and sleep data sets get no summary leak report from this builder.
            if (MerlinLogic.HasData && !MerlinLogic.HasASVData && !MerlinLogic.HasSleepData)
            {
                var logicObject = new VentLeakReportLogic(MerlinLogic);
                components.Add(new VentLeakReport(logicObject, false));
            }

            return components;
        }

        /// <summary>
        /// Returns true as soon as one session's start time has an entry in the session trend
        /// hypopnea index with a value of zero or more. Sessions whose start time is absent are
        /// skipped, and an empty list or a map of only negative values gives false. For values -1
        /// and 0.0 at two session starts the result is true, because 0 counts.
        /// </summary>
        private bool CheckForHypopneasInSession(VentReportLogic reportLogic, IList<GroupSessionInfo> ventSessions)
        {
            bool hasHypopneas = false;
            foreach (var session in ventSessions)
            {
                float hypopneaValue = -1;
                // GetTrendHypopneaIndex is called once for the key test and again for the read.
                // The initial -1 never decides the result, because only values actually looked up
                // are compared.
                if (reportLogic.RDL.Session.GetTrendHypopneaIndex().ContainsKey(session.sessionInfo.StartTime))
                {
                    hypopneaValue = reportLogic.RDL.Session.GetTrendHypopneaIndex()[session.sessionInfo.StartTime];
                    if (hypopneaValue >= 0)
                    {
                        hasHypopneas = true;
                        break;
                    }
                }
            }

            return hasHypopneas;
        }

        /// <summary>
        /// Each device block first checks that the page's day lies in the device's inclusive
        /// DataStartDate to DataEndDate range. The check compares against SessionDate.Date, so a
        /// page dated by a session start time that includes a time of day still matches its day.
        /// The non-empty SessionInfo guard also covers the SessionInfo[0] reads, which take the
        /// first entry of the reversed list, that is, the last session the page was built from.
        /// </summary>
        private IList<SectionReport> GetTidalVolumeAndMinuteVentilationComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                // AutoSV4 is gated here on HasASV4Data rather than HasData. It gets one combined
                // tidal volume and minute ventilation report over all of the page's sessions.
                if (AutoSV4ReportLogic.HasASV4Data)
                {
                    if (AutoSV4ReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSV4ReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var tidalVolumeVars = new BiPAPautoSV4Details.TidalVolumeReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            var minuteVentVars = new BiPAPautoSV4Details.MinuteVentReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);

                            components.Add(new TidalVolumeAndMinuteVentReport(tidalVolumeVars, minuteVentVars));
                        }
                    }
                }

                if (AutoSVAdvancedReportLogic.HasData)
                {
                    if (AutoSVAdvancedReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVAdvancedReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            // AutoSVAdvanced and AutoSV use only SessionInfo[0].sessionInfo. Pages
                            // from GetASVDailyPageInfo hold exactly one session, so for those
                            // pages this is the page's own session.
                            var logicObject = new BiPAPautoSV3Details.MinuteVentilationReportLogic(AutoSVAdvancedReportLogic,
                                pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSV3Details.MinuteVentilationReport(logicObject));
                        }
                    }
                }

                if (AutoSVReportLogic.HasData)
                {
                    if (AutoSVReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSVDetails.TidalVolumeReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.TidalVolumeReport(logicObject));
                        }
                    }
                }

                if (VentHarmonyLogic.HasData)
                {
                    if (VentHarmonyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentHarmonyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            // The vent variants hand the whole session list and the page date to
                            // the VentDailyDetails logic, rather than a single session.
                            var logicObject = new VentDailyDetails.TidalVolumeReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.TidalVolumeReport(logicObject));
                        }
                    }
                }

                if (MerlinLogic.HasData)
                {
                    if (MerlinLogic.HasASVData || MerlinLogic.HasVentData)
                    {
                        if (MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date)
                        {
                            if (MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date)
                            {
                                // IsVent is tested before IsOmnilabASV. A page whose sessions
                                // satisfy both gets only the separate vent reports, and a page
                                // that satisfies neither adds nothing for Merlin.
                                if (IsVent(pageInfo))
                                {
                                    var logicObject = new VentDailyDetails.TidalVolumeReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                    components.Add(new VentDailyDetails.TidalVolumeReport(logicObject));

                                    var minuteLogicObject = new VentDailyDetails.MinuteVentilationReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                    components.Add(new VentDailyDetails.MinuteVentilationReport(minuteLogicObject));
                                }
                                else if (IsOmnilabASV(pageInfo))
                                {
                                    var tidalVolumeVars = new VentDailyDetails.TidalVolumeReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                    var minuteVentVars = new VentDailyDetails.MinuteVentilationReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);

                                    components.Add(new VentDailyDetails.TidalVolumeAndMinuteVentilationReport(tidalVolumeVars, minuteVentVars));
                                }
                            }
                        }
                    }
                }

                if (VentSynchronyLogic.HasData)
                {
                    if (VentSynchronyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentSynchronyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.TidalVolumeReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.TidalVolumeReport(logicObject));

                            var minuteLogicObject = new VentDailyDetails.MinuteVentilationReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.MinuteVentilationReport(minuteLogicObject));
                        }
                    }
                }

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.TidalVolumeReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.TidalVolumeReport(logicObject));

                            var minuteLogicObject = new VentDailyDetails.MinuteVentilationReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.MinuteVentilationReport(minuteLogicObject));
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Follows the daily tidal volume builder's structure. Device blocks are filtered by date
        /// range, AutoSV4 is gated on HasASV4Data and gets a combined report, AutoSVAdvanced and
        /// AutoSV read the first entry of the reversed list, and the vent variants use the whole
        /// session list.
        /// </summary>
        private IList<SectionReport> GetPatientBreathsComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (AutoSV4ReportLogic.HasASV4Data)
                {
                    if (AutoSV4ReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSV4ReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var breathsVariables = new BiPAPautoSV4Details.BreathsReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            var triggeredBreathVariables = new BiPAPautoSV4Details.TriggeredBreathReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);

                            components.Add(new BreathsAndTriggeredBreathsReport(breathsVariables, triggeredBreathVariables));
                        }
                    }
                }

                if (AutoSVAdvancedReportLogic.HasData)
                {
                    if (AutoSVAdvancedReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVAdvancedReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            // AutoSVAdvanced uses the BiPAPautoSVDetails breaths report types, the
                            // same ones AutoSV uses, not a BiPAPautoSV3Details type.
                            var breathsLogic = new BiPAPautoSVDetails.BreathsReportLogic(AutoSVAdvancedReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.BreathsReport(breathsLogic));

                            var triggeredBreathsLogic = new BiPAPautoSVDetails.TriggeredBreathsReportLogic(AutoSVAdvancedReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.TriggeredBreathsReport(triggeredBreathsLogic));
                        }
                    }
                }

                if (AutoSVReportLogic.HasData)
                {
                    if (AutoSVReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var breathsLogic = new BiPAPautoSVDetails.BreathsReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.BreathsReport(breathsLogic));

                            var triggeredBreathsLogic = new BiPAPautoSVDetails.TriggeredBreathsReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.TriggeredBreathsReport(triggeredBreathsLogic));
                        }
                    }
                }

                if (VentHarmonyLogic.HasData)
                {
                    if (VentHarmonyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentHarmonyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var breathsLogic = new VentDailyDetails.BreathsReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.BreathsReport(breathsLogic));

                            var triggeredBreathsLogic = new VentDailyDetails.TriggeredBreathReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.TriggeredBreathReport(triggeredBreathsLogic));
                        }
                    }
                }

                if (MerlinLogic.HasData)
                {
                    if (MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            // Merlin first splits on IsOmniLabData. Days it accepts choose between
                            // separate vent reports (IsVent) and the AutoSV4-style combined report
                            // (IsOmnilabASV), and may add nothing when neither holds. Other days
                            // always get the separate vent reports, without checking HasASVData or
                            // HasVentData.
                            if (IsOmniLabData(pageInfo))
                            {
                                if (IsVent(pageInfo))
                                {
                                    var breathsLogic = new VentDailyDetails.BreathsReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                    components.Add(new VentDailyDetails.BreathsReport(breathsLogic));

                                    var triggeredBreathsLogic = new VentDailyDetails.TriggeredBreathReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                    components.Add(new VentDailyDetails.TriggeredBreathReport(triggeredBreathsLogic));
                                }
                                else if (IsOmnilabASV(pageInfo))
                                {
                                    var breathsVariables = new BiPAPautoSV4Details.BreathsReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                    var triggeredBreathVariables = new BiPAPautoSV4Details.TriggeredBreathReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);

                                    components.Add(new BreathsAndTriggeredBreathsReport(breathsVariables, triggeredBreathVariables));
                                }
                            }
                            else
                            {
                                var breathsLogic = new VentDailyDetails.BreathsReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                components.Add(new VentDailyDetails.BreathsReport(breathsLogic));

                                var triggeredBreathsLogic = new VentDailyDetails.TriggeredBreathReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                                components.Add(new VentDailyDetails.TriggeredBreathReport(triggeredBreathsLogic));
                            }
                        }
                    }
                }

                if (VentSynchronyLogic.HasData)
                {
                    if (VentSynchronyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentSynchronyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var breathsLogic = new VentDailyDetails.BreathsReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.BreathsReport(breathsLogic));

                            var triggeredBreathsLogic = new VentDailyDetails.TriggeredBreathReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.TriggeredBreathReport(triggeredBreathsLogic));
                        }
                    }
                }

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var breathsLogic = new VentDailyDetails.BreathsReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.BreathsReport(breathsLogic));

                            var triggeredBreathsLogic = new VentDailyDetails.TriggeredBreathReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.TriggeredBreathReport(triggeredBreathsLogic));
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Adds an SpO2/pulse page and an oximetry histogram page for YodaSynchronyPlus, Merlin,
        /// AutoSV4 and Nirvana when the page's day is in range and the device's
        /// DisplayOximetryDetails accepts the page. The local delegate appends to the enclosing
        /// components list, so each call adds to the same result.
        /// </summary>
        private IList<SectionReport> GetOximetryComponents(DailyPageInfo pageInfo)
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                Action<TherapyDataReportLogic, IList<GroupSessionInfo>, DateTime, bool> createOximetryComponents = delegate (
                    TherapyDataReportLogic parent,
                    IList<GroupSessionInfo> sessions,
                    DateTime start, bool processBySessions)
                {
                    var sp02 = new SpO2ReportLogic(parent, sessions, start, processBySessions);
                    var pulse = new PulseReportLogic(parent, sessions, start, processBySessions);

                    // Both pages are skipped unless the saturation data or the pulse data is
                    // valid. When only the pulse data is valid, the saturation figures copied
                    // below are still read from sp02.
                    if (sp02.HasValidSaturationData || pulse.HasValidPulseData)
                    {
                        components.Add(new SpO2AndPulseReport(sp02, pulse));

                        // The histogram logic gets a zero low-saturation threshold. The six
                        // properties set below then copy figures the SpO2 and pulse logic have
                        // already computed, rather than computing them again.
                        const float lowSaturationThresholdInPercentage = 0;

                        var oximetryHistogramReportLogic = new OximetryHistogramReportLogic(parent, start, lowSaturationThresholdInPercentage);
                        oximetryHistogramReportLogic.O2DesaturationCount = sp02.DesaturationEventsCount;
                        oximetryHistogramReportLogic.O2DesaturationIndex = sp02.DesaturationIndex;
                        oximetryHistogramReportLogic.ActualTimeBelowLS = sp02.ActualTimeBelowLS;
                        oximetryHistogramReportLogic.PercentTimeBelowLS = sp02.PercentTimeBelowLS;
                        oximetryHistogramReportLogic.AvgO2Saturation = sp02.AverageSaturation;
                        oximetryHistogramReportLogic.AvgHeartRate = pulse.AveragePulse;
                        components.Add(new OximetryHistogramDetailsReportPage(oximetryHistogramReportLogic));
                    }
                };

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date &&
                            VentYodaSynchronyPlusLogic.DisplayOximetryDetails(pageInfo.SessionDate, pageInfo.SessionInfo))
                        {
                            createOximetryComponents(VentYodaSynchronyPlusLogic,
                                pageInfo.SessionInfo,
                                pageInfo.SessionDate,
                                false);
                        }
                    }
                }

                if (MerlinLogic.HasData)
                {
                    if (MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date &&
                            MerlinLogic.DisplayOximetryDetails(pageInfo.SessionDate, pageInfo.SessionInfo))
                        {
                            // Merlin is the only device called with processBySessions set to true.
                            // AutoSV4's DisplayOximetryDetails takes only the session list, while
                            // the others also take the page date.
                            createOximetryComponents(MerlinLogic,
                                pageInfo.SessionInfo,
                                pageInfo.SessionDate,
                                true);
                        }
                    }
                }

                if (AutoSV4ReportLogic.HasData)
                {
                    if (AutoSV4ReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSV4ReportLogic.DataEndDate >= pageInfo.SessionDate.Date &&
                            AutoSV4ReportLogic.DisplayOximetryDetails(pageInfo.SessionInfo))
                        {
                            createOximetryComponents(AutoSV4ReportLogic,
                                pageInfo.SessionInfo,
                                pageInfo.SessionDate,
                                false);
                        }
                    }
                }

                if (NirvanaLogic.HasData)
                {
                    if (NirvanaLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (NirvanaLogic.DataEndDate >= pageInfo.SessionDate.Date &&
                            NirvanaLogic.DisplayOximetryDetails(pageInfo.SessionDate, pageInfo.SessionInfo))
                        {
                            createOximetryComponents(NirvanaLogic,
                                pageInfo.SessionInfo,
                                pageInfo.SessionDate,
                                false);
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Only VentYodaSynchronyPlus produces apnea event flags. It needs the page's day in range
        /// and a non-negative hypopnea index, found by CheckForHypopneasInSession, for at least one
        /// session start.
        /// </summary>
        private IList<SectionReport> GetApneaEventFlags(DailyPageInfo pageInfo)
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null &&
                pageInfo.SessionInfo.Count > 0 &&
                VentYodaSynchronyPlusLogic.HasData)
            {
                if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                {
                    if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date && CheckForHypopneasInSession(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo))
                    {
                        var logicObject = new VentDailyDetails.FlagsReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                        components.Add(new VentDailyDetails.FlagsReport(logicObject));
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Adds one ventilator alarms report per vent device whose range covers the page. Each
        /// report is told which alarm set to show through a ShowAlarms value.
        /// </summary>
        private IList<SectionReport> GetVentAlarmsComponents(DailyPageInfo pageInfo)
        {
            IList<SectionReport> components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (VentHarmonyLogic.HasData)
                {
                    if (VentHarmonyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentHarmonyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.VentilatorAlarmsReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate, ShowAlarms.ShowHarmonyAlarms);
                            components.Add(new VentDailyDetails.VentilatorAlarmsReport(logicObject));
                        }
                    }
                }

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.VentilatorAlarmsReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate, ShowAlarms.ShowSynchronyPlusAlarms);
                            components.Add(new VentDailyDetails.VentilatorAlarmsReport(logicObject));
                        }
                    }
                }

                if (VentSynchronyLogic.HasData)
                {
                    if (VentSynchronyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentSynchronyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.VentilatorAlarmsReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate, ShowAlarms.ShowSynchronyAlarms);
                            components.Add(new VentDailyDetails.VentilatorAlarmsReport(logicObject));
                        }
                    }
                }

                // && binds tighter than ||, so this reads as (Merlin has data and the day is in
                // range) or IsOmniLabData(pageInfo). A page whose day is covered by an
                // OmniLabDataSource mode span qualifies even outside Merlin's data range. The
                // alarm set is the OmniLab one when IsOmniLabData holds, otherwise
                // ShowDSVentAlarms when IsDreamStationVentData holds, and otherwise the Merlin
                // set.
                if (MerlinLogic.HasData && MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date && MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date || IsOmniLabData(pageInfo))
                {
                    var logicObject = new VentDailyDetails.VentilatorAlarmsReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate, IsOmniLabData(pageInfo) ? ShowAlarms.ShowOmnilabAlarms : IsDreamStationVentData(pageInfo) ? ShowAlarms.ShowDSVentAlarms   : ShowAlarms.ShowMerlinAlarms);
                    components.Add(new VentDailyDetails.VentilatorAlarmsReport(logicObject));
                }
            }

            return components;
        }

        /// <summary>
        /// AutoSV uses only the first entry of the reversed session list. The three vent variants
        /// use the full session list and the page date.
        /// </summary>
        private IList<SectionReport> GetPeakFlowComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (AutoSVReportLogic.HasData)
                {
                    if (AutoSVReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSVDetails.PeakFlowReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            var report = new BiPAPautoSVDetails.PeakFlowReport(logicObject);
                            components.Add(report);
                        }
                    }
                }

                if (VentHarmonyLogic.HasData)
                {
                    if (VentHarmonyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentHarmonyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.PeakFlowReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.PeakFlowReport(logicObject));
                        }
                    }
                }

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.PeakFlowReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.PeakFlowReport(logicObject));
                        }
                    }
                }

                if (VentSynchronyLogic.HasData)
                {
                    if (VentSynchronyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentSynchronyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.PeakFlowReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.PeakFlowReport(logicObject));
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Nirvana pages get a histogram only for auto summary types; pages built with
        /// DailyDetailsSummaryType.None are skipped. Each qualifying call adds the day's average
        /// pressure times connect seconds into NirvanaLogic's ninety-percent members and adds the
        /// connect time to the matching accumulated total, so these members grow with every Nirvana
        /// page built.
        /// </summary>
        private IList<SectionReport> GetHistogramComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (NirvanaLogic.HasData)
                {
                    if (NirvanaLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (NirvanaLogic.DataEndDate >= pageInfo.SessionDate.Date &&
                            pageInfo.SummaryType != DailyDetailsSummaryType.None)
                        {
                            var flagLogicObject = new NirvanaDetails.FlagsReportLogic(NirvanaLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            var pressureLogicObject = new NirvanaDetails.PressureGraphReportLogic(NirvanaLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            // The day's AHI comes from a NirvanaDetails flags logic that is built
                            // only to read it. The pressure logic supplies the averages and the
                            // connect time.
                            var logicObject = new NirvanaHistogramReportLogic(NirvanaLogic, pageInfo.SessionDate, pageInfo.SessionInfo, pageInfo.SummaryType, flagLogicObject.AHI);

                            if (pageInfo.SummaryType == DailyDetailsSummaryType.AutoBiLevel)
                            {
                                float averagePressure2 = pressureLogicObject.AveragePressure2;
                                float averagePressure1 = pressureLogicObject.AveragePressure1;
                                TimeSpan connectTime = pressureLogicObject.TotalConnectTime;
                                // For example, with NinetyPctIPAP at 0, averagePressure1 at 10 and
                                // one hour connected, the member becomes 10 × 3600 = 36000 and
                                // AccumulatedIPAPEPAPConnectTime grows by one hour.
                                // averagePressure1 feeds the IPAP member and averagePressure2
                                // feeds the EPAP member.
                                NirvanaLogic.NinetyPctIPAP = NirvanaLogic.NinetyPctIPAP + (averagePressure1 * (float)connectTime.TotalSeconds);
                                NirvanaLogic.NinetyPctEPAP = NirvanaLogic.NinetyPctEPAP + (averagePressure2 * (float)connectTime.TotalSeconds);
                                NirvanaLogic.AccumulatedIPAPEPAPConnectTime += connectTime;

                                // The range check uses the unrounded average and the name uses the
                                // value rounded half away from zero. So 9.5 gives
                                // "fldIPAPHeader10", while 3.9 gives no name even though it would
                                // round to 4.
                                if (averagePressure1 >= 4f && averagePressure1 <= 25f)
                                {
                                    logicObject.NinetyPctField = "fldIPAPHeader" + (float)Math.Round(averagePressure1, MidpointRounding.AwayFromZero);
                                }

                                if (averagePressure2 >= 4f && averagePressure2 <= 25f)
                                {
                                    logicObject.NinetyPctField1 = "fldEPAPHeader" + (float)Math.Round(averagePressure2, MidpointRounding.AwayFromZero);
                                }
                            }

                            if (pageInfo.SummaryType == DailyDetailsSummaryType.AutoCPAP)
                            {
                                float averagePressure = pressureLogicObject.AveragePressure1;
                                TimeSpan connectTime = pressureLogicObject.TotalConnectTime;

                                NirvanaLogic.NinetyPctCPAP = NirvanaLogic.NinetyPctCPAP + (averagePressure * (float)connectTime.TotalSeconds);
                                NirvanaLogic.AccumulatedCPAPConnectTime += connectTime;

                                // The CPAP range is 4 to 20 inclusive, checked on the unrounded
                                // average like the BiLevel ranges.
                                if (averagePressure >= 4f && averagePressure <= 20f)
                                {
                                    logicObject.NinetyPctField = "fldCPAPHeader" + (float)Math.Round(averagePressure, MidpointRounding.AwayFromZero);
                                }
                            }

                            components.Add(new NirvanaHistogramReport(logicObject));
                        }
                    }
                }

                // Unlike the Nirvana block, this one checks neither the page's day nor
                // XPAPSuperLogic.HasData. Either non-empty detailed-day list is enough, and the
                // histogram is built from SessionInfo[0].
                if (XPAPSuperLogic.AutoCPAPDetailedDays != null && XPAPSuperLogic.AutoCPAPDetailedDays.Count > 0 ||
                    XPAPSuperLogic.AutoBiLevelDetailedDays != null && XPAPSuperLogic.AutoBiLevelDetailedDays.Count > 0)
                {
                    var flagLogicObject = new HistogramReportLogic(XPAPSuperLogic, pageInfo.SessionInfo[0].sessionInfo);
                    components.Add(new HistogramReport(flagLogicObject));
                }
            }

            return components;
        }

        /// <summary>
        /// Adds one daily pressure graph per device whose data range covers the page, each with a
        /// device-specific report type. Merlin has its own MerlinPressureGraphReport, the vent
        /// variants share the VentDailyDetails type, and AutoSV4, AutoSVAdvanced, AutoSV, Nirvana
        /// and XPAPSuper use their own detail namespaces. AutoSVAdvanced, AutoSV and XPAPSuper
        /// receive only SessionInfo[0].
        /// </summary>
        private IList<SectionReport> GetPressureGraphComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (MerlinLogic.HasData)
                {
                    if (MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.MerlinPressureGraphReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.MerlinPressureGraphReport(logicObject));
                        }
                    }
                }

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.PressureGraphReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.PressureGraphReport(logicObject));
                        }
                    }
                }

                if (VentHarmonyLogic.HasData)
                {
                    if (VentHarmonyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentHarmonyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.PressureGraphReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.PressureGraphReport(logicObject));
                        }
                    }
                }

                if (VentSynchronyLogic.HasData)
                {
                    if (VentSynchronyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentSynchronyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.PressureGraphReportLogic(VentSynchronyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.PressureGraphReport(logicObject));
                        }
                    }
                }

                if (AutoSV4ReportLogic.HasData)
                {
                    if (AutoSV4ReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSV4ReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSV4Details.PressureGraphReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new BiPAPautoSV4Details.PressureGraphReport(logicObject));
                        }
                    }
                }

                if (AutoSVAdvancedReportLogic.HasData)
                {
                    if (AutoSVAdvancedReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVAdvancedReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var pipsVars = new BiPAPautoSV3Details.PressureGraphReportLogic(AutoSVAdvancedReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSV3Details.PressureGraphReport(pipsVars));
                        }
                    }
                }

                if (AutoSVReportLogic.HasData)
                {
                    if (AutoSVReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var addVars = new BiPAPautoSVDetails.PressureGraphReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.PressureGraphReport(addVars));
                        }
                    }
                }

                if (NirvanaLogic.HasData)
                {
                    if (NirvanaLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (NirvanaLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new NirvanaDetails.PressureGraphReportLogic(NirvanaLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new NirvanaDetails.PressureGraphReport(logicObject));
                        }
                    }
                }

                if (XPAPSuperLogic.HasData)
                {
                    if (XPAPSuperLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (XPAPSuperLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new DailyDetails.PressureGraphReportLogic(XPAPSuperLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new DailyDetails.PressureGraphReport(logicObject));
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Adds sleep and therapy flag reports per device in range. Merlin uses the vent flags
        /// logic with MerlinFlagsReport, AutoSV4 is gated on HasASV4Data, and AutoSVAdvanced,
        /// AutoSV and XPAPSuper use only SessionInfo[0].
        /// </summary>
        private IList<SectionReport> GetSleepTherapyFlagsComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (MerlinLogic.HasData)
                {
                    if (MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.FlagsReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.MerlinFlagsReport(logicObject));
                        }
                    }
                }

                if (AutoSV4ReportLogic.HasASV4Data)
                {
                    if (AutoSV4ReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSV4ReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSV4Details.FlagsReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new BiPAPautoSV4Details.FlagsReport(logicObject));
                        }
                    }
                }

                if (AutoSVAdvancedReportLogic.HasData)
                {
                    if (AutoSVAdvancedReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVAdvancedReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSV3Details.FlagsReportLogic(AutoSVAdvancedReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSV3Details.FlagsReport(logicObject));
                        }
                    }
                }

                if (AutoSVReportLogic.HasData)
                {
                    if (AutoSVReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSVDetails.FlagsReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.FlagsReport(logicObject));
                        }
                    }
                }

                if (NirvanaLogic.HasData)
                {
                    if (NirvanaLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (NirvanaLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new NirvanaDetails.FlagsReportLogic(NirvanaLogic,
                                pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new NirvanaDetails.FlagsReport(logicObject));
                        }
                    }
                }

                if (XPAPSuperLogic.HasData)
                {
                    if (XPAPSuperLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (XPAPSuperLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            // DailyDetails.FlagsReportLogic takes the session first and the logic
                            // second, the reverse of the other flag logic constructors.
                            var logicObject = new DailyDetails.FlagsReportLogic(pageInfo.SessionInfo[0].sessionInfo, XPAPSuperLogic);
                            components.Add(new DailyDetails.FlagsReport(logicObject));
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Adds a daily leak report per device in range, in the same device order as the daily
        /// pressure graph builder. Merlin uses its own MerlinLeakReport, AutoSV4 is gated on
        /// HasData here rather than HasASV4Data, and the single-session devices read
        /// SessionInfo[0].
        /// </summary>
        private IList<SectionReport> GetLeakComponents(DailyPageInfo pageInfo)
        {
            var components = new List<SectionReport>();

            if (pageInfo.SessionInfo != null && pageInfo.SessionInfo.Count > 0)
            {
                if (MerlinLogic.HasData)
                {
                    if (MerlinLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (MerlinLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.MerlinLeakReportLogic(MerlinLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.MerlinLeakReport(logicObject));
                        }
                    }
                }

                if (VentYodaSynchronyPlusLogic.HasData)
                {
                    if (VentYodaSynchronyPlusLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentYodaSynchronyPlusLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.LeakReportLogic(VentYodaSynchronyPlusLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.LeakReport(logicObject));
                        }
                    }
                }

                if (VentHarmonyLogic.HasData)
                {
                    if (VentHarmonyLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (VentHarmonyLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new VentDailyDetails.LeakReportLogic(VentHarmonyLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new VentDailyDetails.LeakReport(logicObject));
                        }
                    }
                }

                if (AutoSV4ReportLogic.HasData)
                {
                    if (AutoSV4ReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSV4ReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSV4Details.LeakReportLogic(AutoSV4ReportLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new BiPAPautoSV4Details.LeakReport(logicObject));
                        }
                    }
                }

                if (AutoSVAdvancedReportLogic.HasData)
                {
                    if (AutoSVAdvancedReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVAdvancedReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSV3Details.LeakReportLogic(AutoSVAdvancedReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSV3Details.LeakReport(logicObject));
                        }
                    }
                }

                if (AutoSVReportLogic.HasData)
                {
                    if (AutoSVReportLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (AutoSVReportLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new BiPAPautoSVDetails.LeakReportLogic(AutoSVReportLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new BiPAPautoSVDetails.LeakReport(logicObject));
                        }
                    }
                }

                if (NirvanaLogic.HasData)
                {
                    if (NirvanaLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (NirvanaLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new NirvanaDetails.LeakReportLogic(NirvanaLogic, pageInfo.SessionInfo, pageInfo.SessionDate);
                            components.Add(new NirvanaDetails.LeakReport(logicObject));
                        }
                    }
                }

                if (XPAPSuperLogic.HasData)
                {
                    if (XPAPSuperLogic.DataStartDate <= pageInfo.SessionDate.Date)
                    {
                        if (XPAPSuperLogic.DataEndDate >= pageInfo.SessionDate.Date)
                        {
                            var logicObject = new DailyDetails.LeakReportLogic(XPAPSuperLogic, pageInfo.SessionInfo[0].sessionInfo);
                            components.Add(new DailyDetails.LeakReport(logicObject));
                        }
                    }
                }
            }

            return components;
        }

        /// <summary>
        /// Returns the dictionary's keys in ascending order, or an empty list for a null or empty
        /// dictionary, so callers can loop over the result without a null check.
        /// </summary>
        private List<DateTime> GetSortedSessionDateTimes(IDictionary<DateTime, IList<GroupSessionInfo>> source)
        {
            var ret = new List<DateTime>();
            if (source != null && source.Count > 0)
            {
                ret.AddRange(source.Keys);
                ret.Sort();
            }
            return ret;
        }

        /// <summary>
        /// Gathers candidate daily pages from the vent, ASV, Nirvana and XPAPSuper sources and
        /// sorts them with DailyPageInfoComparer. List.Sort is not stable, so pages the comparer
        /// treats as equal need not keep this gathering order.
        /// </summary>
        public List<DailyPageInfo> GetSortedDailyPageInfo()
        {
            var pageInfo = new List<DailyPageInfo>();

            pageInfo.AddRange(GetVentPageInfos());
            pageInfo.AddRange(GetASVDailyPageInfo());
            pageInfo.AddRange(GetNirvanaPageInfos());
            pageInfo.AddRange(GetXPAPSuperDailyPageInfos());

            var dailyPageInfoComparer = new DailyPageInfoComparer();
            pageInfo.Sort(dailyPageInfoComparer);

            return pageInfo;
        }

        /// <summary>
        /// Vent pages come from each vent logic's VentDetails, one page per day key inside the
        /// inclusive DetailsStartDate to DetailsEndDate range. A day is kept only when the parent's
        /// connect-time map has an entry for it above zero; a missing entry or a value of 0 drops
        /// the day.
        /// </summary>
        private List<DailyPageInfo> GetVentPageInfos()
        {
            var pageInfo = new List<DailyPageInfo>();

            // The connect-time map is fetched once and shared by all four loops; time serves only
            // as the out target for TryGetValue.
            var timeMap = _reportLogic.RDL.Day.GetConnectTimeDuration();
            float time;
            foreach (KeyValuePair<DateTime, IList<GroupSessionInfo>> pair in VentHarmonyLogic.VentDetails)
            {
                if (pair.Key >= VentHarmonyLogic.DetailsStartDate &&
                    pair.Key <= VentHarmonyLogic.DetailsEndDate &&
                    timeMap.TryGetValue(pair.Key, out time) &&
                    time > 0)
                {
                    pageInfo.Add(new DailyPageInfo(pair.Key, pair.Value, DailyDetailsSummaryType.None));
                }
            }

            foreach (KeyValuePair<DateTime, IList<GroupSessionInfo>> pair in VentSynchronyLogic.VentDetails)
            {
                if (pair.Key >= VentSynchronyLogic.DetailsStartDate &&
                    pair.Key <= VentSynchronyLogic.DetailsEndDate &&
                    timeMap.TryGetValue(pair.Key, out time) &&
                    time > 0)
                {
                    pageInfo.Add(new DailyPageInfo(pair.Key, pair.Value, DailyDetailsSummaryType.None));
                }
            }

            foreach (KeyValuePair<DateTime, IList<GroupSessionInfo>> pair in VentYodaSynchronyPlusLogic.VentDetails)
            {
                if (pair.Key >= VentYodaSynchronyPlusLogic.DetailsStartDate &&
                    pair.Key <= VentYodaSynchronyPlusLogic.DetailsEndDate &&
                    timeMap.TryGetValue(pair.Key, out time) &&
                    time > 0)
                {
                    pageInfo.Add(new DailyPageInfo(pair.Key, pair.Value, DailyDetailsSummaryType.None));
                }
            }

            foreach (KeyValuePair<DateTime, IList<GroupSessionInfo>> pair in MerlinLogic.VentDetails)
            {
                if (pair.Key >= MerlinLogic.DetailsStartDate &&
                    pair.Key <= MerlinLogic.DetailsEndDate &&
                    timeMap.TryGetValue(pair.Key, out time) &&
                    time > 0)
                {
                    pageInfo.Add(new DailyPageInfo(pair.Key, pair.Value, DailyDetailsSummaryType.None));
                }
            }

            return pageInfo;
        }

        /// <summary>
        /// Nirvana pages walk the sorted session days and skip a day only when the connect-time map
        /// holds a value of 0 or less for it. Unlike the vent pages, a day missing from the map is
        /// kept. A kept day inside the details range yields one page per detail dictionary that
        /// contains it, up to six.
        /// </summary>
        private List<DailyPageInfo> GetNirvanaPageInfos()
        {
            var pageInfo = new List<DailyPageInfo>();

            var timeMap = _reportLogic.RDL.Day.GetConnectTimeDuration();
            float time;
            foreach (DateTime summaryDay in GetSortedSessionDateTimes(NirvanaLogic.NirvanaSessions))
            {
                if (timeMap.TryGetValue(summaryDay, out time) && time <= 0)
                {
                    continue;
                }

                if (summaryDay >= NirvanaLogic.DetailsStartDate &&
                    summaryDay <= NirvanaLogic.DetailsEndDate)
                {
                    if (NirvanaLogic.NirvanaCPAPDetails.ContainsKey(summaryDay))
                    {
                        pageInfo.Add(new DailyPageInfo(summaryDay, NirvanaLogic.NirvanaCPAPDetails[summaryDay], DailyDetailsSummaryType.None));
                    }

                    if (NirvanaLogic.NirvanaCPAPCheckDetails.ContainsKey(summaryDay))
                    {
                        pageInfo.Add(new DailyPageInfo(summaryDay, NirvanaLogic.NirvanaCPAPCheckDetails[summaryDay], DailyDetailsSummaryType.None));
                    }

                    // Auto trial and auto CPAP pages both carry DailyDetailsSummaryType.AutoCPAP
                    // and auto BiLevel pages carry AutoBiLevel. Plain CPAP, CPAP check and BiLevel
                    // pages carry None, which makes the daily histogram builder skip the Nirvana
                    // histogram.
                    if (NirvanaLogic.NirvanaAutoTrialDetails.ContainsKey(summaryDay))
                    {
                        pageInfo.Add(new DailyPageInfo(summaryDay, NirvanaLogic.NirvanaAutoTrialDetails[summaryDay], DailyDetailsSummaryType.AutoCPAP));
                    }

                    if (NirvanaLogic.NirvanaAutoCPAPDetails.ContainsKey(summaryDay))
                    {
                        pageInfo.Add(new DailyPageInfo(summaryDay, NirvanaLogic.NirvanaAutoCPAPDetails[summaryDay], DailyDetailsSummaryType.AutoCPAP));
                    }

                    if (NirvanaLogic.NirvanaBiLevelDetails.ContainsKey(summaryDay))
                    {
                        pageInfo.Add(new DailyPageInfo(summaryDay, NirvanaLogic.NirvanaBiLevelDetails[summaryDay], DailyDetailsSummaryType.None));
                    }

                    if (NirvanaLogic.NirvanaAutoBiLevelDetails.ContainsKey(summaryDay))
                    {
                        pageInfo.Add(new DailyPageInfo(summaryDay, NirvanaLogic.NirvanaAutoBiLevelDetails[summaryDay], DailyDetailsSummaryType.AutoBiLevel));
                    }
                }
            }

            return pageInfo;
        }

        /// <summary>
        /// Makes one page per XPAPSuper detailed session. Start and end are each shifted forward by
        /// StartOfDayHour hours and passed, with that hour, to Utility.GetTherapyDay. The session
        /// is kept only when the adjusted start is on or after DetailsStartDate and the adjusted
        /// end is on or before DetailsEndDate; no connect-time filter applies.
        /// </summary>
        private List<DailyPageInfo> GetXPAPSuperDailyPageInfos()
        {
            var pageInfo = new List<DailyPageInfo>();

            foreach (var cpap in XPAPSuperLogic.DetailedSession)
            {
                var adjustedStartTime = Utility.GetTherapyDay(_reportLogic.PatientDemographics.StartOfDayHour, cpap.StartTime.AddHours(_reportLogic.PatientDemographics.StartOfDayHour));
                var adjustedEndTime = Utility.GetTherapyDay(_reportLogic.PatientDemographics.StartOfDayHour, cpap.EndTime.AddHours(_reportLogic.PatientDemographics.StartOfDayHour));

                if (adjustedStartTime >= XPAPSuperLogic.DetailsStartDate)
                {
                    if (adjustedEndTime <= XPAPSuperLogic.DetailsEndDate)
                    {
                        var sessionInfo = new GroupSessionInfo {actualStartTime = cpap.StartTime, actualEndTime = cpap.EndTime, sessionInfo = cpap};
                        // The page date is the session's actual start time with its time of day,
                        // which is why the daily builders compare against SessionDate.Date.
                        pageInfo.Add(new DailyPageInfo(sessionInfo.actualStartTime, new List<GroupSessionInfo> { sessionInfo }, DailyDetailsSummaryType.None));
                    }
                }
            }

            return pageInfo;
        }

        /// <summary>
        /// AutoSV and AutoSVAdvanced sessions each become a single-session page, using the same
        /// therapy-day window test as the XPAPSuper pages. AutoSV4 pages come instead from its
        /// ASV4Sessions day dictionary, with the vent-style connect-time filter.
        /// </summary>
        private List<DailyPageInfo> GetASVDailyPageInfo()
        {
            var pageInfo = new List<DailyPageInfo>();

            var timeMap = _reportLogic.RDL.Day.GetConnectTimeDuration();
            foreach (var asv in AutoSVReportLogic.DetailedSession)
            {
                var adjustedStartTime = Utility.GetTherapyDay(_reportLogic.PatientDemographics.StartOfDayHour, asv.StartTime.AddHours(_reportLogic.PatientDemographics.StartOfDayHour));
                var adjustedEndTime = Utility.GetTherapyDay(_reportLogic.PatientDemographics.StartOfDayHour, asv.EndTime.AddHours(_reportLogic.PatientDemographics.StartOfDayHour));

                if (adjustedStartTime >= AutoSVReportLogic.DetailsStartDate)
                {
                    if (adjustedEndTime <= AutoSVReportLogic.DetailsEndDate)
                    {
                        var sessionInfo = new List<GroupSessionInfo>();
                        sessionInfo.Add(new GroupSessionInfo
                        {
                            actualEndTime = asv.EndTime,
                            actualStartTime = asv.StartTime,
                            sessionInfo = asv
                        });
                        // Each page is dated by the session's actual start time, not by its
                        // therapy day.
                        var page = new DailyPageInfo(asv.StartTime, sessionInfo, DailyDetailsSummaryType.None);
                        pageInfo.Add(page);
                    }
                }
            }

            foreach (var asv in AutoSVAdvancedReportLogic.DetailedSession)
            {
                var adjustedStartTime = Utility.GetTherapyDay(_reportLogic.PatientDemographics.StartOfDayHour, asv.StartTime.AddHours(_reportLogic.PatientDemographics.StartOfDayHour));
                var adjustedEndTime = Utility.GetTherapyDay(_reportLogic.PatientDemographics.StartOfDayHour, asv.EndTime.AddHours(_reportLogic.PatientDemographics.StartOfDayHour));

                if (adjustedStartTime >= AutoSVAdvancedReportLogic.DetailsStartDate)
                {
                    if (adjustedEndTime <= AutoSVAdvancedReportLogic.DetailsEndDate)
                    {
                        var sessionInfo = new List<GroupSessionInfo>();
                        sessionInfo.Add(new GroupSessionInfo
                        {
                            actualEndTime = asv.EndTime,
                            actualStartTime = asv.StartTime,
                            sessionInfo = asv
                        });
                        var page = new DailyPageInfo(asv.StartTime, sessionInfo, DailyDetailsSummaryType.None);
                        pageInfo.Add(page);
                    }
                }
            }

            float time;
            foreach (KeyValuePair<DateTime, IList<GroupSessionInfo>> pair in AutoSV4ReportLogic.ASV4Sessions)
            {
                if (pair.Key >= AutoSV4ReportLogic.DetailsStartDate &&
                    pair.Key <= AutoSV4ReportLogic.DetailsEndDate &&
                    timeMap.TryGetValue(pair.Key, out time) &&
                    time > 0)
                {
                    pageInfo.Add(new DailyPageInfo(pair.Key, pair.Value, DailyDetailsSummaryType.None));
                }
            }

            return pageInfo;
        }

        /// <summary>
        /// Looks for a page session that covers the start of the page's day, meaning it started at
        /// or before that midnight and ended at or after it, and that runs in an ASV mode according
        /// to TherapyModeUtilities. A session from 22:00 the evening before to 06:00 counts; one
        /// starting at 01:00 on the page's day does not. Returns false without Merlin data.
        /// </summary>
        private bool IsOmnilabASV(DailyPageInfo pageInfo)
        {
            if (MerlinLogic.HasData)
            {
                foreach (GroupSessionInfo gsi in pageInfo.SessionInfo)
                {
                    if (gsi.actualStartTime <= pageInfo.SessionDate.Date)
                    {
                        if (gsi.actualEndTime >= pageInfo.SessionDate.Date)
                        {
                            if (TherapyModeUtilities.IsASVMode(gsi.sessionInfo.TherapyMode))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same midnight-covering test as IsOmnilabASV. For a covering session not in vent
        /// BiLevel or AVAPS mode it returns true, except that a CPAP-mode session whose DataSource
        /// is not OmniLabDataSource is skipped and the search moves on.
        /// </summary>
        private bool IsOmnilabSleep(DailyPageInfo pageInfo)
        {
            if (MerlinLogic.HasData)
            {
                foreach (GroupSessionInfo gsi in pageInfo.SessionInfo)
                {
                    if (gsi.actualStartTime <= pageInfo.SessionDate.Date)
                    {
                        if (gsi.actualEndTime >= pageInfo.SessionDate.Date)
                        {
                            if (!TherapyModeUtilities.IsVentBiLevelMode(gsi.sessionInfo.TherapyMode) &&
                                !TherapyModeUtilities.IsAVAPSMode(gsi.sessionInfo.TherapyMode))
                            {
                                if (TherapyModeUtilities.IsCPAPMode(gsi.sessionInfo.TherapyMode,
                                        gsi.sessionInfo.ModeVariant))
                                {
                                    if (gsi.sessionInfo.DataSource != DeviceDataSource.OmniLabDataSource)
                                    {
                                        continue;
                                    }
                                    return true;
                                }
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true for the first midnight-covering session that is either in a CPAP mode from
        /// a source other than OmniLabDataSource, or in a vent BiLevel mode from any source.
        /// </summary>
        private bool IsVent(DailyPageInfo pageInfo)
        {
            if (MerlinLogic.HasData)
            {
                foreach (GroupSessionInfo gsi in pageInfo.SessionInfo)
                {
                    if (gsi.actualStartTime <= pageInfo.SessionDate.Date)
                    {
                        if (gsi.actualEndTime >= pageInfo.SessionDate.Date)
                        {
                            if (TherapyModeUtilities.IsCPAPMode(gsi.sessionInfo.TherapyMode,
                                gsi.sessionInfo.ModeVariant))
                            {
                                if (gsi.sessionInfo.DataSource != DeviceDataSource.OmniLabDataSource)
                                {
                                    return true;
                                }
                            }

                            if (TherapyModeUtilities.IsVentBiLevelMode(gsi.sessionInfo.TherapyMode))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Ignores the page's sessions and checks Merlin's ModeSpans instead. Returns true when any
        /// span with DeviceDataSource.OmniLabDataSource has a StartDate on or before, and an
        /// EndDate on or after, the page's day.
        /// </summary>
        private bool IsOmniLabData(DailyPageInfo pageInfo)
        {
            if (MerlinLogic.HasData)
            {

                foreach (DataModeSourceSpan dataModeSourceSpan in MerlinLogic.ModeSpans.Values)
                {
                    if (dataModeSourceSpan.StartDate <= pageInfo.SessionDate.Date)
                    {
                        if (dataModeSourceSpan.EndDate >= pageInfo.SessionDate.Date &&
                            dataModeSourceSpan.DeviceDataSource == DeviceDataSource.OmniLabDataSource)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same span test as IsOmniLabData, matching DeviceDataSource.DreamStationData instead.
        /// </summary>
        private bool IsDreamStationVentData(DailyPageInfo pageInfo)
        {
            if (MerlinLogic.HasData)
            {
                foreach (DataModeSourceSpan dataModeSourceSpan in MerlinLogic.ModeSpans.Values)
                {
                    if (dataModeSourceSpan.StartDate <= pageInfo.SessionDate.Date)
                    {
                        if (dataModeSourceSpan.EndDate >= pageInfo.SessionDate.Date &&
                            dataModeSourceSpan.DeviceDataSource == DeviceDataSource.DreamStationData)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Describes one daily page: its date, the sessions it covers, and the summary type that
        /// decides Nirvana histogram handling. All three properties are set only in the
        /// constructor.
        /// </summary>
        public sealed class DailyPageInfo
        {
            public DailyPageInfo(DateTime sessionDate, IList<GroupSessionInfo> sessionInfo, DailyDetailsSummaryType summaryType)
            {
                SessionDate = sessionDate;
                // The session list is copied and then reversed. Later changes to the caller's list
                // do not affect the page, and SessionInfo[0] is the caller's last entry: given
                // sessions A, B, C the page holds C, B, A, and the single-session builders use C.
                SessionInfo = new List<GroupSessionInfo>(sessionInfo);
                SessionInfo.Reverse();
                SummaryType = summaryType;
            }

            public DateTime SessionDate { get; private set; }

            public List<GroupSessionInfo> SessionInfo { get; private set; }

            public DailyDetailsSummaryType SummaryType { get; private set; }
        }
    }
}
