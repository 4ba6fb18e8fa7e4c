/*
 * Turns per-day pressure data for the selected date range into one chart series and one
 * time-weighted average for each pressure type, then picks up to three summary values and their
 * titles for display. Initialize walks every mode span, clamps it to the selection dates, and for
 * each day checks therapy mode, variant, source category and device data source to decide which
 * day dictionaries feed which PressureType. AddDayPressure adds chart points and average samples,
 * and UpdateTimeWeightedAverage adds average samples only. Both share the chartData and
 * averageData dictionaries, create entries lazily, skip inactive days and weight each sample by
 * that day's connect time. The summary titles and values are then chosen from the last span's
 * settings, and Dispose clears both dictionaries.
 */
namespace CalveLin.ActiveReports.Therapy.Trend
{
    #region

    using System;
    using System.Collections.Generic;

    using C1.Win.C1Chart;

    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.ActiveReports.Therapy.BL;
    using CalveLin.ActiveReports.Therapy.Properties;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.DataParsing.Common;
    using CalveLin.TherapyDataContainers.PSTD;

    #endregion //using

    /// <summary>
    /// This is the Base Report/View logic Class for Pressure Reports.
    /// Inherited classes will provide there specific overrides
    /// to get the correct pressure data and set the labels.
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Whether the instance has been disposed.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// The chart data.
        /// </summary>
        private IDictionary<PressureType, ChartDataSeries> chartData;

        /// <summary>
        /// The time weighted average data.
        /// </summary>
        private IDictionary<PressureType, TimeWeightedValue> averageData;

        #region Constructors and Finalizers

        /// <summary>
        /// Provide copy constructor for inherited class to do a deep copy.
        /// </summary>
        /// <param name="logic">
        /// The logic.
        /// </param>
        public PressureGraphReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets ChartData.
        /// </summary>
        public IDictionary<PressureType, ChartDataSeries> ChartData
        {
            get
            {
                // This is null until Initialize has run and null again after Dispose, so callers
                // must read it only between those two calls.
                return this.chartData;
            }
        }

        /// <summary>
        /// Gets or sets AveragePressure1Title.
        /// </summary>
        public string AveragePressure1Title { get; private set; }

        /// <summary>
        /// Gets or sets AveragePressure1.
        /// </summary>
        internal float AveragePressure1 { get; private set; }

        /// <summary>
        /// Gets or sets AveragePressure2Title.
        /// </summary>
        public string AveragePressure2Title { get; private set; }

        /// <summary>
        /// Gets or sets AveragePressure2.
        /// </summary>
        internal float AveragePressure2 { get; private set; }

        /// <summary>
        /// Gets or sets AveragePressure3Title.
        /// </summary>
        public string AveragePressure3Title { get; private set; }

        /// <summary>
        /// Gets or sets AveragePressure3.
        /// </summary>
        internal float AveragePressure3 { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Initialize the content for the View.
        /// </summary>
        protected override void Initialize()
        {
            // The base initialization runs first. Only then are the dictionaries created and
            // ModeSpans, the selection dates and RDL day data read below.
            base.Initialize();
            // New dictionaries are made on every Initialize call, so running it again drops all
            // series and averages built earlier instead of adding to them.
            this.chartData = new Dictionary<PressureType, ChartDataSeries>();
            this.averageData = new Dictionary<PressureType, TimeWeightedValue>();

            // used for iPRC
            bool gPAP = false;
            // These locals are overwritten from each span in turn and are read after the loop. The
            // summary section therefore goes by the last span that ModeSpans.Values yields, not by
            // any earlier span.
            TherapyModes therapyMode = TherapyModes.Unspecified;
            TherapyModeVariantFlags modeVariant = TherapyModeVariantFlags.Unknown;
            SourceCategories usageCategory = SourceCategories.Unspecified;
            DeviceDataSource deviceDataSource = DeviceDataSource.Unspecified;

            foreach (DataModeSourceSpan span in this.ModeSpans.Values)
            {
                DateTime spanStartDate = span.StartDate;
                // The span start is moved up to the selection start when it falls before it. For
                // example, a span starting two days before the selection begins is charted from
                // the selection start.
                DateTime startDate = spanStartDate.Date < this.SelectionStartDate ? this.SelectionStartDate : span.StartDate.Date;
                // In the same way, the span end is cut back to the selection end. If clamping puts
                // the end before the start, the day loop below runs zero times.
                DateTime endDate = span.EndDate.Date > this.SelectionEndDate ? this.SelectionEndDate : span.EndDate.Date;
                therapyMode = span.TherapyMode;
                modeVariant = span.ModeVariant;
                usageCategory = span.SourceCategory;
                deviceDataSource = span.DeviceDataSource;

                // Days are visited one by one with both ends included, so a span that starts and
                // ends on the same day gives exactly one pass.
                for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
                {    
                    // The mode checks are tried in order and the first match wins. A mode that
                    // matches more than one check takes only the earlier branch.
                    if (TherapyModeUtilities.IsCPAPMode(therapyMode, modeVariant))
                    {
                        switch (span.SourceCategory)
                        {
                            // CAID data takes the CPAP value from one of two day dictionaries,
                            // chosen by device data source.
                            case SourceCategories.CAID:
                                // CPAP
                                switch (span.DeviceDataSource)
                                {
                                    case DeviceDataSource.iPRC_BMID:
                                    case DeviceDataSource.iPRC_BMIDwSD:
                                    case DeviceDataSource.iPRC_Ext_BMIDwSD:
                                    case DeviceDataSource.iPRC_RMD:
                                    case DeviceDataSource.iPRC_RedSD:
                                        // These iPRC sources use the average CPAP pressure.
                                        this.AddDayPressure(PressureType.CPAP, date, this.RDL.Day.GetAverageCpapPressure());
                                        break;
                                    default:
                                        // Every other CAID device source is charted from the
                                        // average IPAP dictionary under the CPAP type.
                                        this.AddDayPressure(PressureType.CPAP, date, this.RDL.Day.GetAvgIpapPressure());
                                        break;
                                }

                                break;
                            // PRC and PRCA sources chart the setting on days where GPAP is active,
                            // and the last CPAP pressure on other days.
                            case SourceCategories.PRCA:
                            case SourceCategories.PRC:
                                // iPRC
                                if (this.IsGPAPActiveInDay(date))
                                {
                                    // GPAP
                                    gPAP = true;
                                    // gPAP keeps the value from the last day visited, and it feeds
                                    // the summary branch after the loop.
                                    this.AddDayPressure(PressureType.CPAPSetting, date, this.RDL.Day.GetCpapPressureSetting());
                                }
                                else
                                {
                                    // CPAP
                                    gPAP = false;
                                    float lastPressure;
                                    // A date with no stored value gets the -1 sentinel.
                                    if (!this.RDL.Day.GetLastCpapPressure().TryGetValue(date, out lastPressure))
                                    {
                                        lastPressure = -1f;
                                    }

                                    // The CPAP block is added only when a stored value exists.
                                    // Unlike branches that always call AddDayPressure, a day with
                                    // no value here adds no -1 block and no series entry at all.
                                    if (lastPressure >= 0)
                                    {
                                        // The whole dictionary is passed along, and AddDayPressure
                                        // looks up the same date again.
                                        this.AddDayPressure(PressureType.CPAP, date, this.RDL.Day.GetLastCpapPressure());
                                    }
                                }

                                break;
                            // PRCB sources put a GPAP day on two series, and chart a CPAP day from
                            // the pressure setting.
                            case SourceCategories.PRCB:
                                // iPRC with BBU
                                if (this.IsGPAPActiveInDay(date))
                                {
                                    // GPAP
                                    gPAP = true;
                                    this.AddDayPressure(PressureType.CPAPSetting, date, this.RDL.Day.GetCpapPressureSetting());
                                    // On GPAP days the GPAP series is filled from the average last
                                    // CPAP pressure, next to the setting series.
                                    this.AddDayPressure(PressureType.GPAP, date, this.RDL.Day.GetAverageLastCpapPressure());
                                }
                                else
                                {
                                    // CPAP
                                    gPAP = false;
                                    float pressureSetting;
                                    // This is the same presence check as in the PRC branch, but
                                    // made on the setting dictionary. A missing setting value
                                    // leaves the day out of the CPAP series.
                                    if (!this.RDL.Day.GetCpapPressureSetting().TryGetValue(date, out pressureSetting))
                                    {
                                        pressureSetting = -1f;
                                    }

                                    if (pressureSetting >= 0)
                                    {
                                        this.AddDayPressure(
                                            PressureType.CPAP, date, this.RDL.Day.GetCpapPressureSetting());
                                    }
                                }

                                break;
                            default:
                                // Any other source category charts the CPAP pressure setting with
                                // no presence check, so missing days show as -1 blocks.
                                this.AddDayPressure(PressureType.CPAP, date, this.RDL.Day.GetCpapPressureSetting());
                                break;
                        }
                    }
                    else if (TherapyModeUtilities.IsCPAPCheckMode(therapyMode, modeVariant))
                    {
                        // CPAP-C (Simulated CPAP)
                        if (this.IsGPAPActiveInDay(date))
                        {
                            // GPAP
                            gPAP = true;
                            // A CPAP-check day with GPAP active uses the last CPAP pressure
                            // setting and the average last pressure. These go into the separate
                            // check-specific types, so they do not share series with plain CPAP.
                            this.AddDayPressure(
                                PressureType.CPAPCheckSetting, date, this.RDL.Day.GetLastCpapPressureSetting());
                            this.AddDayPressure(PressureType.GPAPCheck, date, this.RDL.Day.GetAverageLastCpapPressure());
                        }
                        else
                        {
                            // CPAP-C
                            gPAP = false;
                            float lastPressure;
                            // The min and max settings below are added only on days where a last
                            // CPAP pressure exists.
                            if (!this.RDL.Day.GetLastCpapPressure().TryGetValue(date, out lastPressure))
                            {
                                lastPressure = -1f;
                            }

                            if (lastPressure >= 0f)
                            {
                                // CPAP, MinSetting and MaxSetting are added together on one
                                // condition, so these three series always get points for the same
                                // days.
                                this.AddDayPressure(PressureType.CPAP, date, this.RDL.Day.GetLastCpapPressure());
                                this.AddDayPressure(
                                    PressureType.MinSetting, date, this.RDL.Day.GetMinCpapPressureSetting());
                                this.AddDayPressure(
                                    PressureType.MaxSetting, date, this.RDL.Day.GetMaxCpapPressureSetting());
                            }
                        }
                    }
                    else if (TherapyModeUtilities.IsAutoCPAPMode(therapyMode))
                    {
                        // AutoCPAP
                        if (span.DeviceDataSource != DeviceDataSource.iPRC_SD && 
                            span.DeviceDataSource != DeviceDataSource.iPRC_Ext_BMID && 
                            span.DeviceDataSource != DeviceDataSource.iPRC_Ext_RMD && 
                            span.DeviceDataSource != DeviceDataSource.iPRC_RMD)
                        {
                            this.AddDayPressure(PressureType.APAP, date, this.RDL.Day.GetAverageCpapPressure());
                        }
                        else
                        {
                            this.UpdateTimeWeightedAverage(PressureType.APAP, date, this.RDL.Day.GetAverageCpapPressure());
                        }

                        // The min, max and 90 percent series are added on every AutoCPAP day,
                        // whatever the device source.
                        this.AddDayPressure(PressureType.MinAPAP, date, this.RDL.Day.GetMinCpapPressureSetting());
                        this.AddDayPressure(PressureType.MaxAPAP, date, this.RDL.Day.GetMaxCpapPressureSetting());
                        this.AddDayPressure(
                            PressureType.NinetyPercentAPAP, date, this.RDL.Day.Get90percentCpapPressure());

                        // GPAP is checked after the regular AutoCPAP series. On such days an extra
                        // GPAP series is filled from the EZStart max pressure.
                        if (this.IsGPAPActiveInDay(date))
                        {
                            // GPAP
                            gPAP = true;
                            this.AddDayPressure(PressureType.GPAP, date, this.RDL.Day.GetEZStartMaxPressure());
                        }
                        else
                        {
                            // AutoCPAP
                            gPAP = false;
                        }
                    }
                    else if (TherapyModeUtilities.IsAutoTrialMode(therapyMode, modeVariant))
                    {
                        // AutoSetT
                        this.AddDayPressure(PressureType.APAP, date, this.RDL.Day.GetAverageCpapPressure());
                        // AutoTrial uses the generic MinSetting and MaxSetting types rather than
                        // MinAPAP and MaxAPAP, so its series stay separate from AutoCPAP's.
                        this.AddDayPressure(PressureType.MinSetting, date, this.RDL.Day.GetMinCpapPressureSetting());
                        this.AddDayPressure(PressureType.MaxSetting, date, this.RDL.Day.GetMaxCpapPressureSetting());
                        this.AddDayPressure(
                            PressureType.NinetyPercentAPAP, date, this.RDL.Day.Get90percentCpapPressure());
                    }
                    else if (TherapyModeUtilities.IsBiPAPMode(therapyMode))
                    {
                        // BiPAP S
                        switch (usageCategory)
                        {
                            // usageCategory was set from this span's SourceCategory at the top of
                            // the span loop. Categories other than PRCB and CAID add nothing for
                            // BiPAP.
                            case SourceCategories.PRCB:
                                // PRCB charts the IPAP and EPAP settings, while CAID below charts
                                // the average pressures.
                                this.AddDayPressure(PressureType.IPAP, date, this.RDL.Day.GetIpapPressureSetting());
                                this.AddDayPressure(PressureType.EPAP, date, this.RDL.Day.GetEpapPressureSetting());
                                break;
                            case SourceCategories.CAID:
                                this.AddDayPressure(PressureType.IPAP, date, this.RDL.Day.GetAvgIpapPressure());
                                this.AddDayPressure(PressureType.EPAP, date, this.RDL.Day.GetAvgEpapPressure());
                                break;
                        }
                    }
                    else if (TherapyModeUtilities.IsAutoBiPAPMode(therapyMode))
                    {
                        // BiPAP AutoSV
                        this.AddDayPressure(PressureType.MaxIPAP, date, this.RDL.Day.GetMaxIpapPressureSetting());
                        // AutoSV days always add all four series, with no presence checks.
                        this.AddDayPressure(PressureType.MinEPAP, date, this.RDL.Day.GetMinEpapPressureSetting());
                        this.AddDayPressure(PressureType.NinetyPercentIPAP, date, this.RDL.Day.Get90percentIpapPressure());
                        this.AddDayPressure(PressureType.NinetyPercentEPAP, date, this.RDL.Day.Get90percentEpapPressure());
                    }
                    else
                    {
                        // Modes that match none of the helper predicates are handled here by their
                        // exact enum value.
                        switch (therapyMode)
                        {
                            case TherapyModes.VAuto:
                            case TherapyModes.STASAvAPS:
                            case TherapyModes.STiAVAPS:
                            case TherapyModes.ASV:
                            case TherapyModes.CPAP_ST:
                            case TherapyModes.ST_AT_PC:
                            case TherapyModes.HighFlowNasalCannula:
                            case TherapyModes.SoftPAP:
                            case TherapyModes.iVAPS:
                            case TherapyModes.STASAvNPPV:
                            case TherapyModes.STiAVNPPV:
                            case TherapyModes.CVAuto:
                            case TherapyModes.ST:
                            case TherapyModes.T:
                            case TherapyModes.PC:
                            case TherapyModes.AVAPS:
                                // This group of ventilation modes charts average IPAP and EPAP
                                // under the same types that the BiPAP CAID branch uses.
                                this.AddDayPressure(
                                    PressureType.IPAP, date, this.RDL.Day.GetAvgIpapPressure());
                                this.AddDayPressure(
                                    PressureType.EPAP, date, this.RDL.Day.GetAvgEpapPressure());
                                break;
                            case TherapyModes.CPAP_Auto:
                                // CPAP_Auto charts the average CPAP pressure under the plain CPAP
                                // type.
                                this.AddDayPressure(
                                    PressureType.CPAP, date, this.RDL.Day.GetAverageCpapPressure());
                                break;
                            case TherapyModes.CPAP_Timed_PC:
                                // CPAP_Timed_PC fills four series. EPAPSetting takes the average
                                // EPAP pressure dictionary, and AvgPeakIPAP takes the max IPAP
                                // pressure dictionary.
                                this.AddDayPressure(PressureType.MinIPAPSetting, date, this.RDL.Day.GetMinIpapPressureSetting());
                                this.AddDayPressure(PressureType.EPAPSetting, date, this.RDL.Day.GetAvgEpapPressure());
                                this.AddDayPressure(PressureType.MaxIPAPSetting, date, this.RDL.Day.GetMaxIpapPressureSetting());
                                this.AddDayPressure(PressureType.AvgPeakIPAP, date, this.RDL.Day.GetMaxIpapPressure());
                                break;
                            case TherapyModes.Auto_PC_PS:
                            case TherapyModes.ST_PC_PS:
                            case TherapyModes.Spirit_Mode:
                                // These modes chart only the 90 percent EPAP value.
                                this.AddDayPressure(
                                    PressureType.NinetyPercentEPAP, date, this.RDL.Day.Get90percentEpapPressure());
                                break;
                            default:
                                // Any other mode adds no series, so a selection made only of such
                                // spans ends with the placeholder series added at the end.
                                break;
                        }
                    }
                }
            }

            // Set Pressure Range label
            if (TherapyModeUtilities.IsCPAPMode(therapyMode, modeVariant))
            {
                // The summary is chosen from the last span's mode and source. iPRC_BMIDwSD is not
                // in this list, so unlike in the loop it takes the default path here.
                switch (deviceDataSource)
                {
                    case DeviceDataSource.iPRC_BMID:
                    case DeviceDataSource.iPRC_RMD:
                    case DeviceDataSource.iPRC_Ext_BMIDwSD:
                    case DeviceDataSource.iPRC_RedSD:
                        this.AveragePressure1Title = Resources.PressureType_APAP_Average;
                        // For these sources the first value comes from the base statistic lookup,
                        // not from chart data.
                        this.AveragePressure1 = this.GetFloatStatistic(StatisticType.AvgCPAP);
                        this.AveragePressure2Title = string.Empty;
                        this.AveragePressure2 = 0f;
                        break;
                    default:
                        // gPAP reflects the last day processed that set it, not whether GPAP was
                        // active on most days.
                        if (gPAP)
                        {
                            // Used in the StatisticBars control to display.
                            this.AveragePressure1Title = Resources.PressureType_CPAP;
                            // The setting and GPAP values come from the last real point in their
                            // series. The -1 sentinels are skipped by GetLastValue.
                            this.AveragePressure1 = this.GetLastValue(PressureType.CPAPSetting);
                            this.AveragePressure2Title = Resources.PressureType_EZStart;
                            this.AveragePressure2 = this.GetLastValue(PressureType.GPAP);
                        }
                        else
                        {
                            // Used in the StatisticBars control to display.
                            this.AveragePressure1Title = Resources.PressureType_CPAP;
                            // Without GPAP the latest charted CPAP value is shown, and the second
                            // slot is blanked.
                            this.AveragePressure1 = this.GetLastValue(PressureType.CPAP);
                            this.AveragePressure2Title = string.Empty;
                            this.AveragePressure2 = 0f;
                        }

                        break;
                }
            }
            else if (TherapyModeUtilities.IsCPAPCheckMode(therapyMode, modeVariant))
            {
                // This mirrors the CPAP branch but reads the check-specific types filled by the
                // CPAP-check loop branch.
                if (gPAP)
                {
                    // Used in the StatisticBars control to display.
                    this.AveragePressure1Title = Resources.PressureType_CPAP;
                    this.AveragePressure1 = this.GetLastValue(PressureType.CPAPCheckSetting);
                    this.AveragePressure2Title = Resources.PressureType_EZStart;
                    this.AveragePressure2 = this.GetLastValue(PressureType.GPAPCheck);
                }
                else
                {
                    // Used in the StatisticBars control to display.
                    this.AveragePressure1Title = Resources.PressureType_CPAP;
                    this.AveragePressure1 = this.GetLastValue(PressureType.CPAP);
                    this.AveragePressure2Title = string.Empty;
                    this.AveragePressure2 = 0f;
                }
            }
            else if (TherapyModeUtilities.IsAutoCPAPMode(therapyMode) || TherapyModeUtilities.IsAutoTrialMode(therapyMode, modeVariant))
            {
                // Used in the StatisticBars control to display.
                this.AveragePressure1Title = Resources.PressureType_NinetyPercentPressure_Average;
                // These averages come from averageData. APAP works even for sources that only
                // updated the average without a series.
                this.AveragePressure1 = this.GetAverageValue(PressureType.NinetyPercentAPAP);
                this.AveragePressure2Title = Resources.PressureType_APAP_Average;
                this.AveragePressure2 = this.GetAverageValue(PressureType.APAP);

                if (gPAP)
                {
                    // AveragePressure3 is assigned only here. On every other path Initialize
                    // leaves it as it was.
                    this.AveragePressure3Title = Resources.PressureType_EZStart;
                    this.AveragePressure3 = this.GetLastValue(PressureType.GPAP);
                }
            }
            else if (TherapyModeUtilities.IsBiPAPMode(therapyMode))
            {
                // As in the loop, categories other than PRCB and CAID leave the summary properties
                // untouched.
                switch (usageCategory)
                {
                    case SourceCategories.PRCB:
                        // Used in the StatisticBars control to display.
                        this.AveragePressure1Title = Resources.PressureType_IPAP;
                        // PRCB shows the latest setting values, while CAID below shows
                        // time-weighted averages.
                        this.AveragePressure1 = this.GetLastValue(PressureType.IPAP);
                        this.AveragePressure2Title = Resources.PressureType_EPAP;
                        this.AveragePressure2 = this.GetLastValue(PressureType.EPAP);
                        break;
                    case SourceCategories.CAID:
                        // Used in the StatisticBars control to display.
                        this.AveragePressure1Title = Resources.PressureType_IPAP_Average;
                        this.AveragePressure1 = this.GetAverageValue(PressureType.IPAP);
                        this.AveragePressure2Title = Resources.PressureType_EPAP_Average;
                        this.AveragePressure2 = this.GetAverageValue(PressureType.EPAP);
                        break;
                }
            }
            else if (TherapyModeUtilities.IsAutoBiPAPMode(therapyMode))
            {
                // Used in the StatisticBars control to display.
                this.AveragePressure1Title = Resources.PressureType_NinetyPercentIPAP_Average;
                // AutoSV shows the rounded time-weighted averages of the two 90 percent series.
                this.AveragePressure1 = this.GetAverageValue(PressureType.NinetyPercentIPAP);
                this.AveragePressure2Title = Resources.PressureType_NinetyPercentEPAP_Average;
                this.AveragePressure2 = this.GetAverageValue(PressureType.NinetyPercentEPAP);
            }
            else
            {
                // This mirrors the exact-mode switch in the loop, so each group reads the types
                // that its loop case filled.
                switch (therapyMode)
                {
                    case TherapyModes.VAuto:
                    case TherapyModes.STASAvAPS:
                    case TherapyModes.STiAVAPS:
                    case TherapyModes.ASV:
                    case TherapyModes.CPAP_ST:
                    case TherapyModes.ST_AT_PC:
                    case TherapyModes.HighFlowNasalCannula:
                    case TherapyModes.SoftPAP:
                    case TherapyModes.iVAPS:
                    case TherapyModes.STASAvNPPV:
                    case TherapyModes.STiAVNPPV:
                    case TherapyModes.CVAuto:
                    case TherapyModes.ST:
                    case TherapyModes.T:
                    case TherapyModes.PC:
                    case TherapyModes.AVAPS:
                        // Used in the StatisticBars control to display.
                        this.AveragePressure1Title = Resources.PressureType_IPAP_Average;
                        // This reads the time-weighted averages built by AddDayPressure from days
                        // with a positive connect time.
                        this.AveragePressure1 = this.GetAverageValue(PressureType.IPAP);
                        this.AveragePressure2Title = Resources.PressureType_EPAP_Average;
                        this.AveragePressure2 = this.GetAverageValue(PressureType.EPAP);
                        break;
                    case TherapyModes.CPAP_Auto:
                        // Used in the StatisticBars control to display.
                        this.AveragePressure1Title = Resources.PressureType_CPAP;
                        // CPAP_Auto shows the latest charted CPAP value, not an average.
                        this.AveragePressure1 = this.GetLastValue(PressureType.CPAP);
                        this.AveragePressure2Title = string.Empty;
                        this.AveragePressure2 = 0f;
                        break;
                    case TherapyModes.CPAP_Timed_PC:
                        #region AvgPeakIPAP = AvgMaxIPAP - (AvgMinIPAP - AvgLowestIPAP)
                        
                        this.AveragePressure1Title = Resources.PressureType_AvgPeakIPAP_Tag;
                        // The max IPAP, connect time and min IPAP setting dictionaries are handed
                        // to the base helper. It works straight on the day data, not on chartData.
                        this.AveragePressure1 = this.GetTimeWeightedAverageExcludingMinimums(this.RDL.Day.GetMaxIpapPressure(), this.RDL.Day.GetConnectTimeDuration(), this.RDL.Day.GetMinIpapPressureSetting());
                        // When the helper returns zero or less, the latest min IPAP setting value
                        // is used instead.
                        if (this.AveragePressure1 <= 0f)
                        {
                            this.AveragePressure1 = this.GetLastValue(this.RDL.Day.GetMinIpapPressureSetting());
                        }
                        this.AveragePressure2Title = string.Empty;
                        this.AveragePressure2 = 0f;
                        #endregion
                        break;
                    case TherapyModes.Auto_PC_PS:
                    case TherapyModes.ST_PC_PS:
                    case TherapyModes.Spirit_Mode:
                        // Used in the StatisticBars control to display.
                        this.AveragePressure1Title = Resources.PressureType_NinetyPercentEPAP_Tag;
                        // Only one value is shown for these modes, so the second slot is blanked.
                        this.AveragePressure1 = this.GetAverageValue(PressureType.NinetyPercentEPAP);
                        this.AveragePressure2Title = string.Empty;
                        this.AveragePressure2 = 0f;
                        break;
                    default:
                        // Modes without a case clear both titles and values, so the display shows
                        // nothing for them.
                        this.AveragePressure1Title = string.Empty;
                        this.AveragePressure1 = 0f;
                        this.AveragePressure2Title = string.Empty;
                        this.AveragePressure2 = 0f;
                        break;
                }
            }

            // This runs when no day called AddDayPressure. Its series has no data types or label,
            // unlike those built by AddDayPressure.
            if (this.chartData.Count == 0)
            {
                // The chart control and graph expects at least one region with data.
                ChartDataSeries series = new ChartDataSeries();
                this.chartData.Add(PressureType.Undefined, series);
            }
        }

        /// <summary>
        /// The add day pressure.
        /// </summary>
        /// <param name="pressureType">
        /// The pressure type.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <param name="pressureData">
        /// The pressure data.
        /// </param>
        private void AddDayPressure(PressureType pressureType, DateTime date, IDictionary<DateTime, float> pressureData)
        {
            ChartDataSeries series;
            // Series are created lazily per pressure type, on the first call for that type.
            if (!this.chartData.TryGetValue(pressureType, out series))
            {
                series = null;
            }

            if (series == null)
            {
                // This allows a 12 hour block (Day) to display with the date as the middle tick of the 12 hours
                series = new ChartDataSeries();
                // X holds DateTime and Y holds float. GetLastValue and the gap check cast series
                // values back to these types.
                series.X.DataType = typeof(DateTime);
                series.Y.DataType = typeof(float);
                // The label is the enum member name, so each PressureType gives a distinct label.
                series.Label = pressureType.ToString();
                this.chartData.Add(pressureType, series);
            }

            TimeWeightedValue averageValue;
            // The average entry is made together with the series, so both dictionaries gain the
            // same key here.
            if (!this.averageData.TryGetValue(pressureType, out averageValue))
            {
                averageValue = null;
            }

            if (averageValue == null)
            {
                averageValue = new TimeWeightedValue();
                this.averageData.Add(pressureType, averageValue);
            }

            float pressure;
            // A date with no value gets -1. It is still plotted below but is kept out of the
            // average.
            if (!pressureData.TryGetValue(date, out pressure))
            {
                pressure = -1f;
            }

            // Inactive days add neither points nor average samples. The empty series and average
            // entries made above still remain, so chartData.Count counts them.
            if (this.InactiveDays == null || (this.InactiveDays != null && !this.InactiveDays.Contains(date)))
            {
                if (series.Length > 0)
                {
                    // The last X is the previous day's +12h point, so subtracting 12 hours gives
                    // that day's midnight. For example, after day 3 the last X is day 3 plus 12h,
                    // and lastDate is day 3. Adding day 4 passes no marker, because day 3 is not
                    // before day 3. Adding day 6 inserts a -1 point at day 3 plus 12h, because day
                    // 3 is before day 5.
                    DateTime lastDate = ((DateTime)series.X[series.Length - 1]).AddHours(-12);
                    if (lastDate < date.AddDays(-1))
                    {
                        // Adding -1 to get to the next day after the last day was ended at 12 hours in.
                        series.X.Add((lastDate.AddHours(12)));
                        series.Y.Add(-1f);
                    }
                }

                // Adding this way makes it easier to handle the overlap when multiple ranges exist
                series.X.Add(date.AddHours(-12));
                // Each day becomes two points with the same Y, from noon before the date to noon
                // after it, giving a flat step centred on the date's midnight. Days with no value
                // are drawn at -1.
                series.Y.Add(pressure);
                series.X.Add(date.AddHours(12));
                series.Y.Add(pressure);

                // Only days with a real value feed the average. The -1 sentinel is excluded by
                // exact comparison.
                if (pressure != -1f)
                {
                    float connectTime;
                    // The day's connect time is looked up by the same date key, and -1 marks a
                    // date with no entry.
                    if (!this.RDL.Day.GetConnectTimeDuration().TryGetValue(date, out connectTime))
                    {
                        connectTime = -1f;
                    }

                    // A day with zero or missing connect time is still charted, but it adds no
                    // weight to the average.
                    if (connectTime > 0)
                    {
                        TimeSpan span = TimeSpan.FromSeconds(connectTime);
                        // The connect time is read as seconds. For example, a value of 3600 gives
                        // a one-hour weight for this day's pressure.
                        averageValue.Add(span, pressure);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the average value.
        /// </summary>
        /// <param name="pressureType"></param>
        /// <returns>Returns the average value.</returns>
        private float GetAverageValue(PressureType pressureType)
        {
            // A type that was never added, such as one whose mode branch never ran, yields 0.
            float value = 0;
            TimeWeightedValue timeWeightAverage;
            if (!this.averageData.TryGetValue(pressureType, out timeWeightAverage))
            {
                timeWeightAverage = null;
            }

            if (timeWeightAverage != null)
            {
                // The stored time-weighted value is read through GetRoundedAverageValue with
                // argument 1.
                value = timeWeightAverage.GetRoundedAverageValue(1);
            }

            // Since 0 is returned both when no entry exists and when the average is 0, callers
            // cannot tell these two cases apart.
            return value;
        }

        /// <summary>
        /// Updates the time weighted average without adding chart data.
        /// </summary>
        /// <param name="pressureType">
        /// The pressure type.
        /// </param>
        /// <param name="date">
        /// The date.
        /// </param>
        /// <param name="pressureData">
        /// The pressure data.
        /// </param>
        private void UpdateTimeWeightedAverage(PressureType pressureType, DateTime date, IDictionary<DateTime, float> pressureData)
        {
            TimeWeightedValue averageValue;
            // The average entry is created even if this day ends up skipped, which matches
            // AddDayPressure but never adds a chartData key.
            if (!this.averageData.TryGetValue(pressureType, out averageValue))
            {
                averageValue = null;
            }

            if (averageValue == null)
            {
                averageValue = new TimeWeightedValue();
                this.averageData.Add(pressureType, averageValue);
            }

            float pressure;
            // The -1 sentinel marks a date that has no value in the supplied dictionary.
            if (!pressureData.TryGetValue(date, out pressure))
            {
                pressure = -1f;
            }

            // Inactive days are left out of the average, just as AddDayPressure leaves them off
            // the chart.
            if (this.InactiveDays == null || (this.InactiveDays != null && !this.InactiveDays.Contains(date)))
            {
                // This is the same filtering as AddDayPressure: a real value is needed and a
                // positive connect time is needed.
                if (pressure != -1f)
                {
                    float connectTime;
                    if (!this.RDL.Day.GetConnectTimeDuration().TryGetValue(date, out connectTime))
                    {
                        connectTime = -1f;
                    }

                    // Days with zero or missing connect time add no weight.
                    if (connectTime > 0)
                    {
                        TimeSpan span = TimeSpan.FromSeconds(connectTime);

                        // The time weighting matches AddDayPressure, so averages from both paths
                        // can be mixed under one pressure type.
                        averageValue.Add(span, pressure);
                    }
                }
            }
        }

        /// <summary>
        /// The get last value.
        /// </summary>
        /// <param name="pressureType">
        /// The pressure type.
        /// </param>
        /// <returns>
        /// The get last value.
        /// </returns>
        private float GetLastValue(PressureType pressureType)
        {
            // The result stays 0 when the type has no series or every point is -1.
            float pressure = 0f;
            ChartDataSeries chart;
            if (!this.chartData.TryGetValue(pressureType, out chart))
            {
                chart = null;
            }
            
            if(chart != null)
            {
                // The scan walks backwards from the newest point and stops at the first Y that is
                // neither -1 nor 0. A stored 0 leaves pressure at 0, so the scan goes on to
                // earlier points.
                for (int i = chart.Length - 1; pressure == 0f && i >= 0; i--)
                {
                    float thisPressure = (float)chart.Y[i];
                    
                    // The -1 gap markers and missing-day blocks are skipped, so the last real
                    // day's value is returned.
                    if (thisPressure != -1f)
                    {
                        pressure = thisPressure;
                    }
                }
            }

            // Because each day writes the same Y twice, the first hit is the value of the latest
            // charted day with data.
            return pressure;
        }

        /// <summary>
        /// Performs any other actions to free resources or object references.
        /// Called by the public Dispose.
        /// </summary>
        /// <param name="disposing">
        /// True if called directly, otherwise false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls do nothing after the first.
            if (!this.disposed)
            {
                // The finally block sets the flag and calls the base Dispose even if clearing a
                // dictionary throws.
                try
                {
                    if (disposing)
                    {
                        // dispose of managed resources here.
                        if (this.chartData != null)
                        {
                            // After this, ChartData returns null, so views must stop reading it
                            // once the object is disposed.
                            this.chartData.Clear();
                            this.chartData = null;
                        }

                        if (this.averageData != null)
                        {
                            this.averageData.Clear();
                            // averageData is released as well. Calling GetAverageValue or
                            // AddDayPressure after Dispose would dereference null.
                            this.averageData = null;
                        }
                    }

                    // no unmanaged resources here
                }
                finally
                {
                    // Indicate that the instance has been disposed.
                    this.disposed = true;

                    // Call base class implementation.
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
