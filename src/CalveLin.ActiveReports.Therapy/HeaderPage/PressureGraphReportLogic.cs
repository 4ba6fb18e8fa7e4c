/*
 * Builds day-by-day pressure chart series for a therapy report from the mode spans and selection
 * range held by the base logic. Each constructor runs one loader. The general loader walks every
 * day of every span clipped to the selection and uses the span's therapy mode, source category and
 * device source to decide which per-day pressure dictionaries from RDL.Day to plot. The Merlin
 * loader handles only a set of modes on Trilogy device sources and also records two averages. Both
 * loaders pass each chosen day to AddDayPressure, which appends a flat step to the series keyed by
 * pressure type and feeds the value, with that day's connect time, into a per-type
 * TimeWeightedValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1Chart;

using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using PSTD = CalveLin.TherapyDataContainers.PSTD;
using Base = CalveLin.TherapyDataContainers.Base;


namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
    /// <summary>
    ///     This class fetches all the pressure data and stores them in chartData dictionary.
    ///     Please only call the specific function you need to avoid spending extra time loading unwanted data.
    ///     All new functions for loading other type pressure data should added in this class.
    /// </summary>
    internal class PressureGraphReportLogic : TherapyDataReportLogic
    {
        #region fields

        /// <summary>
        /// Set once Dispose has run, so a second call does nothing and base.Dispose runs only once.
        /// </summary>
        private bool disposed;
        private string pressure1Title = string.Empty;
        private string pressure2Title = string.Empty;
        private bool graphMerlinPressure = false;

        // Used in MERLIN project for Merlin pressure Graph
        private float pressure1 = 0;
        /// <summary>
        /// Together with pressure1, these hold the 90th-percentile IPAP and EPAP averages and are
        /// set only by the Merlin loader. They stay 0 when that loader adds no day, because
        /// GetAverageValue is never called then.
        /// </summary>
        private float pressure2 = 0;

        /// <summary>
        /// Holds one chart series per pressure type, with X as DateTime and Y as float. Whichever
        /// loader the constructor runs rebuilds it, ChartData exposes it, and Dispose clears it and
        /// sets it to null.
        /// </summary>
        private IDictionary<PressureType, ChartDataSeries> chartData;
        /// <summary>
        /// Holds, per pressure type, the values and connect times gathered by AddDayPressure, and
        /// GetAverageValue reads from it. Only Initialize creates it, and both AddDayPressure and
        /// GetAverageValue use it without a null check.
        /// </summary>
        private IDictionary<PressureType, TimeWeightedValue> averageData;
        #endregion

        #region constructors

        /// <summary>
        /// Takes state from an existing report logic through the base constructor, then runs the
        /// general loader, so ChartData is filled once construction returns. AveragePressure1 and
        /// AveragePressure2 stay 0 on this path.
        /// </summary>
        public PressureGraphReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
            // Call all the functions for fetching all calculated pressure and store them in chartData for graphing
            LoadAllPressureData();
        }

        /// <summary>
        /// New Construtor for Merlin when Pressure Graph needs to graph Merlin Pressures
        /// </summary>
        public PressureGraphReportLogic(TherapyDataReportLogic logic, bool graphMerlinPressure)
            : base(logic)
        {
            this.graphMerlinPressure = graphMerlinPressure;
            LoadMerlinPressurreData();
        }

        #endregion

        #region properties
        public string AveragePressure1Title
        {
            get
            {
                return pressure1Title;
            }
        }

        public string AveragePressure2Title
        {
            get
            {
                return pressure2Title;
            }
        }

        internal float AveragePressure1
        {
            get
            {
                return pressure1;
            }
        }

        internal float AveragePressure2
        {
            get
            {
                return pressure2;
            }
        }

        internal IDictionary<PressureType, ChartDataSeries> ChartData { get { return chartData; } }

        #endregion

        #region functions
        /// <summary>
        /// Runs the base initialization first, then creates an empty averageData for AddDayPressure
        /// and GetAverageValue to use.
        /// </summary>
        protected override void Initialize()
        {
            base.Initialize();
            averageData = new Dictionary<PressureType, TimeWeightedValue>();
        }

        /// <summary>
        /// Returns 0 when the pressure type has no entry in averageData yet. With an entry, it
        /// passes 1 to GetRoundedAverageValue and returns that result.
        /// </summary>
        private float GetAverageValue(PressureType pressureType)
        {
            float avg = 0;
            if (!averageData.TryGetValue(pressureType, out TimeWeightedValue twv))
            {
                twv = null;
            }
            if (twv != null)
            {
                avg = twv.GetRoundedAverageValue(1);
            }
            return avg;
        }
        /// <summary>
        /// The pressure graph displays several pressure data in the same <seealso cref="ChartData"/>.
        /// Title of each data series must be set in the fucntions below.
        /// </summary>
        private void LoadAllPressureData()
        {
            // Each call creates a new dictionary, so series from any earlier load are dropped.
            // averageData is not reset here.
            chartData = new Dictionary<PressureType, ChartDataSeries>();

            // Each span is cast to DataModeSourceSpanV5 to read its dates, mode and source. A span
            // of any other type makes the cast throw InvalidCastException.
            foreach (PSTD.DataModeSourceSpan modeSourceSpan in ModeSpans.Values)
            {
                // The first day is the later of the span's start day and SelectionStartDate.
                DateTime start = (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).StartDate.Date < SelectionStartDate ?
                                      SelectionStartDate : ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).StartDate.Date);

                // Walks one day at a time up to and including the earlier of the span's end day
                // and SelectionEndDate. For a span over days 1 to 10 and a selection over days 5
                // to 20, it visits days 5 through 10. A span that ends before the selection starts
                // yields no days.
                for (DateTime targetDate = start; targetDate <= (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).EndDate.Date > SelectionEndDate ? SelectionEndDate : ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).EndDate.Date); targetDate = targetDate.AddDays(1))
                {
                    // The therapy mode picks the series to plot for the day. Modes that are not
                    // listed fall to default and add nothing, so those days leave no points and
                    // can show up as gaps in later series.
                    switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).TherapyMode)
                    {
                        case TherapyModes.AsvPlus:
                        case TherapyModes.AsvAuto:
                        case TherapyModes.AUTOTRIAC_ASV:
                        case TherapyModes.SinglePap_PlusAsv:
                            // For this group of modes, the Trilogy category plots a single CPAP
                            // series. Its source depends on the device source: average CPAP
                            // pressure for the five listed Trilogy sources and average IPAP for
                            // the rest.
                            switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).SourceCategory)// run logic differently depending on the device type
                            {
                                case Base.SourceCategories.Trilogy: // no setting recorded, EPAP is no applicable for device
                                    switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource)
                                    {
                                        case Base.DeviceDataSource.Trilogy_LTV:
                                        case Base.DeviceDataSource.Trilogy_EVO_Clinical:
                                        case Base.DeviceDataSource.Trilogy_EVO_Clinical_SN:
                                        case Base.DeviceDataSource.Trilogy_LTVE_Clinical:
                                        case Base.DeviceDataSource.Trilogy_LTVE_Clinical_SN:
                                            AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetAverageCpapPressure());
                                            break;

                                        default:
                                            AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetAvgIpapPressure());
                                            break;
                                    }
                                    break;
                                case Base.SourceCategories.REMstar: // only CPAP is recorded for REMstar
                                case Base.SourceCategories.REMstar_SE:
                                    // Only these four REMstar device sources use setting data.
                                    // Other REMstar sources plot the average CPAP pressure in the
                                    // else branch.
                                    if (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource == Base.DeviceDataSource.REMstarL ||
                                        ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource == Base.DeviceDataSource.REMstar_ULB ||
                                        ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource == Base.DeviceDataSource.REMstarL_SN ||
                                        ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource == Base.DeviceDataSource.REMstarL_SE)
                                    {
                                        //  If GPAP is active in the day, show cpap_pressure_setting data
                                        if (IsGPAPActiveInDay(targetDate))
                                        {
                                            // On GPAP days the setting is plotted under
                                            // CPAPSetting rather than CPAP, so it ends up in a
                                            // separate series.
                                            AddDayPressure(PressureType.CPAPSetting, targetDate, RDL.Day.GetCpapPressureSetting());
                                        }
                                        else
                                        {
                                            // Skip Shifting-PAP or SinglePAP in Smart Start mode
                                            if (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource == Base.DeviceDataSource.REMstarL_SE)
                                            {
                                                AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetCpapPressureSetting());
                                            }
                                            else
                                            {
                                                // A day is plotted only when the setting dictionary
                                                // holds a value of 0 or more. A missing date reads
                                                // as -1, so AddDayPressure is not called for that
                                                // day at all.
                                                float pressureVal;
                                                if (!RDL.Day.GetCpapPressureSetting().TryGetValue(targetDate, out pressureVal))
                                                {
                                                    pressureVal = -1;
                                                }
                                                if (pressureVal >= 0)
                                                {
                                                    AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetCpapPressureSetting());
                                                }
                                            }
                                        }

                                    }
                                    else // CPAP or GPAP
                                    {
                                        AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetAverageCpapPressure());
                                    }
                                    break;
                                case Base.SourceCategories.DreamStation:
                                    //  If GPAP is active in the day, show CPAP_PRESSURE_SETTING, graph average of the last CPAP pressure settings for GPAP
                                    if (IsGPAPActiveInDay(targetDate))
                                    {
                                        // GPAP days add two series: the CPAP setting under
                                        // CPAPSetting and the average of the last CPAP pressures
                                        // under GPAP.
                                        AddDayPressure(PressureType.CPAPSetting, targetDate, RDL.Day.GetCpapPressureSetting());
                                        AddDayPressure(PressureType.GPAP, targetDate, RDL.Day.GetAverageLastCpapPressure());
                                    }
                                    else // Not in GPAP, show cpap_pressure_setting get the pressure value, if it's >=0, it's setting and graph it.
                                    {
                                        // Same gate as in the REMstar branch: a missing or
                                        // negative setting skips the day entirely.
                                        float pressureVal;
                                        if (!RDL.Day.GetCpapPressureSetting().TryGetValue(targetDate, out pressureVal))
                                        {
                                            pressureVal = -1;
                                        }
                                        if (pressureVal >= 0)
                                        {
                                            AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetCpapPressureSetting());
                                        }
                                    }
                                    break;

                                default:
                                    AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetCpapPressureSetting());
                                    break;
                            }
                            break;
                        case TherapyModes.CheckAutoEZ:
                        case TherapyModes.CheckAutoS:
                        case TherapyModes.CheckAutoSinglePlus:
                            // Show GPAP_CHECK or just CPAP-CPAP_PRESSURE_SETTING
                            if (IsGPAPActiveInDay(targetDate))
                            {
                                // Mirrors the DreamStation GPAP case, but stores the series under
                                // CPAPCheckSetting and GPAPCheck.
                                AddDayPressure(PressureType.CPAPCheckSetting, targetDate, RDL.Day.GetCpapPressureSetting());
                                // Show average for last pressure (CPAP_PRESSURE_SETTING)
                                AddDayPressure(PressureType.GPAPCheck, targetDate, RDL.Day.GetAverageLastCpapPressure());
                            }
                            else
                            {
                                // Skip SmartStart mode for Legacy Check-Auto devices
                                float pressureVal;
                                // If last pressure >= 0, graph CPAP, Min & Max Setting
                                if (!RDL.Day.GetLastCpapPressure().TryGetValue(targetDate, out pressureVal))
                                { pressureVal = -1; }

                                // This gate reads the last CPAP pressure rather than the setting.
                                // Only when it is 0 or more are the CPAP, minimum-setting and
                                // maximum-setting series added together, so all three series cover
                                // the same days.
                                if (pressureVal >= 0)
                                {
                                    AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetLastCpapPressure());
                                    AddDayPressure(PressureType.MinSetting, targetDate, RDL.Day.GetMinCpapPressureSetting());
                                    AddDayPressure(PressureType.MaxSetting, targetDate, RDL.Day.GetMaxCpapPressureSetting());
                                }
                            }
                            break;
                        case TherapyModes.AUTOTRIAC:
                        case TherapyModes.SinglePap_Plus:
                        case TherapyModes.AUTOTRIACforAirfit_P10:
                        case TherapyModes.AUTO:
                        case TherapyModes.PRO:
                            switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).SourceCategory)
                            {
                                case Base.SourceCategories.REMstar:
                                case Base.SourceCategories.REMstar_SE:
                                    AddDayPressure(PressureType.APAP, targetDate, RDL.Day.GetAverageCpapPressure());
                                    AddDayPressure(PressureType.MinAPAP, targetDate, RDL.Day.GetMinCpapPressureSetting());
                                    AddDayPressure(PressureType.MaxAPAP, targetDate, RDL.Day.GetMaxCpapPressureSetting());
                                    // Within these categories, only REMstarL_SE adds the
                                    // 90th-percentile series.
                                    if (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource == Base.DeviceDataSource.REMstarL_SE)
                                    {
                                        AddDayPressure(PressureType.NinetyPercentAPAP, targetDate, RDL.Day.Get90percentCpapPressure());
                                    }
                                    break;

                                // Every DreamStation source gets the minimum, maximum and
                                // 90th-percentile series. The average APAP series is left out for
                                // the three listed sources.
                                case Base.SourceCategories.DreamStation:
                                    // Do not show APAP data for these DreamStation models
                                    if (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource != Base.DeviceDataSource.DREAMSTATION_S &&
                                        ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource != Base.DeviceDataSource.DS_HUM &&
                                        ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource != Base.DeviceDataSource.DreamStation_BM)
                                    {
                                        AddDayPressure(PressureType.APAP, targetDate, RDL.Day.GetAverageCpapPressure());
                                    }
                                    AddDayPressure(PressureType.MinAPAP, targetDate, RDL.Day.GetMinCpapPressureSetting());
                                    AddDayPressure(PressureType.MaxAPAP, targetDate, RDL.Day.GetMaxCpapPressureSetting());
                                    AddDayPressure(PressureType.NinetyPercentAPAP, targetDate, RDL.Day.Get90percentCpapPressure());
                                    break;
                                // Other source categories add nothing for these auto modes.
                                default:
                                    break;
                            }
                            break;

                        case TherapyModes.ST:
                        case TherapyModes.T:
                        case TherapyModes.T_with_Backup:
                            AddDayPressure(PressureType.APAP, targetDate, RDL.Day.GetAverageCpapPressure());
                            AddDayPressure(PressureType.MinSetting, targetDate, RDL.Day.GetMinCpapPressureSetting());
                            AddDayPressure(PressureType.MaxSetting, targetDate, RDL.Day.GetMaxCpapPressureSetting());
                            AddDayPressure(PressureType.NinetyPercentAPAP, targetDate, RDL.Day.Get90percentCpapPressure());
                            break;
                        case TherapyModes.AVAPS:
                        case TherapyModes.AVAPS_Continuous:
                        case TherapyModes.VPAPauto:
                            // REMstar and DreamStation sources are plotted from the IPAP and EPAP
                            // settings, Trilogy from the measured averages, and other categories
                            // add nothing.
                            switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).SourceCategory)
                            {
                                case Base.SourceCategories.REMstar:
                                case Base.SourceCategories.REMstar_SE:
                                case Base.SourceCategories.DreamStation:
                                    AddDayPressure(PressureType.IPAP, targetDate, RDL.Day.GetIpapPressureSetting());
                                    AddDayPressure(PressureType.EPAP, targetDate, RDL.Day.GetEpapPressureSetting());
                                    break;
                                case Base.SourceCategories.Trilogy:
                                    AddDayPressure(PressureType.IPAP, targetDate, RDL.Day.GetAvgIpapPressure());
                                    AddDayPressure(PressureType.EPAP, targetDate, RDL.Day.GetAvgEpapPressure());
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case TherapyModes.ST_A:
                        case TherapyModes.T_with_Backup_A:
                        case TherapyModes.AVAPS_A:
                        case TherapyModes.S_A:
                        case TherapyModes.MODE_NIV:
                        case TherapyModes.SinglePAP:
                        case TherapyModes.Shift_PAP:
                        case TherapyModes.AVAPS_VENT_AC:
                        case TherapyModes.STASIMO:
                        case TherapyModes.HA:
                        case TherapyModes.AMG:
                        case TherapyModes.ASTRIM:
                        case TherapyModes.iVAPS_Incomplete:
                            AddDayPressure(PressureType.IPAP, targetDate, RDL.Day.GetAvgIpapPressure());
                            AddDayPressure(PressureType.EPAP, targetDate, RDL.Day.GetAvgEpapPressure());
                            break;
                        case TherapyModes.AVAPSAE:
                        case TherapyModes.AVAPS_AE_VENT_AC:
                            AddDayPressure(PressureType.IPAP, targetDate, RDL.Day.GetAvgIpapPressure());
                            AddDayPressure(PressureType.EPAP, targetDate, RDL.Day.GetAvgEpapPressure());
                            break;
                        case TherapyModes.CPAP:
                            AddDayPressure(PressureType.CPAP, targetDate, RDL.Day.GetAverageCpapPressure());
                            break;
                        case TherapyModes.S:
                        case TherapyModes.S_with_Backup:
                        case TherapyModes.S_with_Backup_A:
                            // REMstar sources get the IPAP and EPAP settings plus the minimum EPAP
                            // and maximum IPAP limits. DreamStation gets the limits plus the
                            // 90th-percentile IPAP and EPAP. Other categories add nothing.
                            switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).SourceCategory)// run logic differently depending on the device type
                            {
                                case Base.SourceCategories.REMstar:
                                case Base.SourceCategories.REMstar_SE:
                                    AddDayPressure(PressureType.IPAP, targetDate, RDL.Day.GetIpapPressureSetting());
                                    AddDayPressure(PressureType.EPAP, targetDate, RDL.Day.GetEpapPressureSetting());
                                    AddDayPressure(PressureType.MinEPAP, targetDate, RDL.Day.GetMinEpapPressureSetting());
                                    AddDayPressure(PressureType.MaxIPAP, targetDate, RDL.Day.GetMaxIpapPressureSetting());
                                    break;

                                case Base.SourceCategories.DreamStation:
                                    AddDayPressure(PressureType.MinEPAP, targetDate, RDL.Day.GetMinEpapPressureSetting());
                                    AddDayPressure(PressureType.MaxIPAP, targetDate, RDL.Day.GetMaxIpapPressureSetting());
                                    AddDayPressure(PressureType.NinetyPercentIPAP, targetDate, RDL.Day.Get90percentIpapPressure());
                                    AddDayPressure(PressureType.NinetyPercentEPAP, targetDate, RDL.Day.Get90percentEpapPressure());
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Builds four series from different sources: the minimum and maximum IPAP
                        // settings, the average EPAP under EPAPSetting, and the maximum IPAP
                        // pressure under AvgPeakIPAP.
                        case TherapyModes.AVAPS_AE:
                            AddDayPressure(PressureType.MinIPAPSetting, targetDate, RDL.Day.GetMinIpapPressureSetting());
                            AddDayPressure(PressureType.EPAPSetting, targetDate, RDL.Day.GetAvgEpapPressure());  // Map to EPAP
                            AddDayPressure(PressureType.MaxIPAPSetting, targetDate, RDL.Day.GetMaxIpapPressureSetting());  // Map to IPAP
                            AddDayPressure(PressureType.AvgPeakIPAP, targetDate, RDL.Day.GetMaxIpapPressure());  // Map to IPAP, show avg peak
                            break;
                        case TherapyModes.Other_BackupPressure:
                        case TherapyModes.Other_BackupPrssureAVAPS_AE:
                        case TherapyModes.Other_BackupPrssureAVAPS:
                            AddDayPressure(PressureType.NinetyPercentEPAP, targetDate, RDL.Day.Get90percentEpapPressure());
                            break;
                        case TherapyModes.OXYGEN_HIGH_FLOW:
                            AddDayPressure(PressureType.PAP, targetDate, RDL.Day.GetAverageCpapPressure());
                            AddDayPressure(PressureType.MinPAP, targetDate, RDL.Day.GetMinTitratedCpapPressure());
                            AddDayPressure(PressureType.MaxPAP, targetDate, RDL.Day.GetMaxTitratedCpapPressure());
                            AddDayPressure(PressureType.NinetyPercentPAP, targetDate, RDL.Day.Get90percentCpapPressure());
                            break;
                        default:
                            break;
                    }


                }



            }
            // A series exists for a type as soon as AddDayPressure is called, even with a missing
            // value. The dictionary is therefore empty only when no day reached AddDayPressure. In
            // that case an empty series is stored under PressureType.Undefined, so ChartData
            // always has at least one entry.
            if (chartData.Count == 0)
            {
                ChartDataSeries noDataSeries = new ChartDataSeries();

                chartData.Add(PressureType.Undefined, noDataSeries);
            }
        }

        /// <summary>
        /// Fills chartData only for the listed modes on the five Trilogy device sources. It adds
        /// the 90th-percentile IPAP and EPAP series and refreshes pressure1 and pressure2 after
        /// each add. Day clipping and the empty-data fallback work as in the general loader.
        /// </summary>
        private void LoadMerlinPressurreData()
        {
            {
                chartData = new Dictionary<PressureType, ChartDataSeries>();

                foreach (PSTD.DataModeSourceSpan modeSourceSpan in ModeSpans.Values)
                {
                    DateTime start = (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).StartDate.Date < SelectionStartDate ?
                                          SelectionStartDate : ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).StartDate.Date);

                    for (DateTime targetDate = start; targetDate <= (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).EndDate.Date > SelectionEndDate ? SelectionEndDate : ((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).EndDate.Date); targetDate = targetDate.AddDays(1))
                    {
                        switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).TherapyMode)
                        {
                            case TherapyModes.ST_A:
                            case TherapyModes.T_with_Backup_A:
                            case TherapyModes.AVAPS_A:
                            case TherapyModes.S_A:
                            case TherapyModes.MODE_NIV:
                            case TherapyModes.SinglePAP:
                            case TherapyModes.Shift_PAP:
                            case TherapyModes.AVAPS_VENT_AC:
                            case TherapyModes.STASIMO:
                            case TherapyModes.HA:
                            case TherapyModes.AMG:
                            case TherapyModes.ASTRIM:
                            case TherapyModes.iVAPS_Incomplete:
                            case TherapyModes.VENT_AC:
                                switch (((PSTD.V5.DataModeSourceSpanV5)modeSourceSpan).DeviceDataSource)
                                {
                                    case Base.DeviceDataSource.Trilogy_LTV:
                                    case Base.DeviceDataSource.Trilogy_EVO_Clinical:
                                    case Base.DeviceDataSource.Trilogy_EVO_Clinical_SN:
                                    case Base.DeviceDataSource.Trilogy_LTVE_Clinical:
                                    case Base.DeviceDataSource.Trilogy_LTVE_Clinical_SN:
                                        AddDayPressure(PressureType.NinetyPercentIPAP, targetDate, RDL.Day.Get90percentIpapPressure());
                                        // The average is read again after every add, so the value
                                        // left when the loops end is the one computed after the
                                        // last day added to this series.
                                        pressure1 = GetAverageValue(PressureType.NinetyPercentIPAP);

                                        AddDayPressure(PressureType.NinetyPercentEPAP, targetDate, RDL.Day.Get90percentEpapPressure());
                                        pressure2 = GetAverageValue(PressureType.NinetyPercentEPAP);
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                // If there is no data, add the default series. The chart will then show a nice message
                // that there is no data available.
                if (chartData.Count == 0)
                {
                    ChartDataSeries noDataSeries = new ChartDataSeries();
                    chartData.Add(PressureType.Undefined, noDataSeries);
                }
            }
        }


        /// <summary>
        /// Appends one day's value to the series for pressureType and feeds the same day into that
        /// type's average. The series and its average holder are created on first use, with X typed
        /// as DateTime, Y as float and the label set to the enum name. A date missing from
        /// pressureData is plotted as -1. Days listed in InactiveDays add no points, but the series
        /// and average entries are still created for them.
        /// </summary>
        private void AddDayPressure(PressureType pressureType, DateTime date, IDictionary<DateTime, float> pressureData)
        {
            if (!chartData.TryGetValue(pressureType, out ChartDataSeries data))
            {
                data = null;
            }
            if (data == null)
            {
                data = new ChartDataSeries();
                data.X.DataType = typeof(DateTime);
                data.Y.DataType = typeof(float);
                data.Label = pressureType.ToString();
                chartData.Add(pressureType, data);
            }

            if (!averageData.TryGetValue(pressureType, out TimeWeightedValue avgData))
            {
                avgData = null;
            }
            if (avgData == null)
            {
                avgData = new TimeWeightedValue();
                averageData.Add(pressureType, avgData);
            }

            if (!pressureData.TryGetValue(date, out float pressureValue))
            {
                pressureValue = -1;
            }

            // A null InactiveDays means every day counts as active.
            if (InactiveDays == null || (InactiveDays != null && !InactiveDays.Contains(date)))
            {
                // First check to see if the last day is active.  If not, then add the
                // additional points.
                if (data.Length > 0)
                {
                    // The last X value is the end of the previous day's step, that day plus 12
                    // hours, so subtracting 12 hours gives back that day. Gap detection compares
                    // only with this last point, so it relies on days arriving in ascending order,
                    // as each loader's day loop supplies them within a span.
                    DateTime lastDay = ((DateTime)data.X[data.Length - 1]).AddHours(-12);

                    // Worked example: the previous day is D and the new date is D plus 3 days. D
                    // is earlier than D plus 2 days, so a point at D plus 12 hours with Y of -1 is
                    // added before the new step. For consecutive days the test fails and no extra
                    // point is added.
                    if (lastDay < date.AddDays(-1))
                    {
                        // Missing a day, so add it as empty.
                        data.X.Add(lastDay.AddHours(12));
                        data.Y.Add(-1f);
                    }
                }

                // Start the horizontal line representing the value on the day.
                data.X.Add(date.AddHours(-12));
                // Each day adds two points with the same Y, from 12 hours before the date to 12
                // hours after it, so the day draws as a flat step centred on the date. A date
                // passed twice for the same type simply appends a second step.
                data.Y.Add(pressureValue);

                // End the horizontal line.
                data.X.Add(date.AddHours(12));
                data.Y.Add(pressureValue);

                // The time averaging uses the data itself in case we displaying multiple pressures in one chart
                if (pressureValue != -1)
                {
                    // Only real values are averaged. A -1 from a missing date is still plotted but
                    // not averaged, and a day with no connect-time entry or a connect time of 0 or
                    // less is also left out.
                    if (!RDL.Day.GetConnectTimeDuration().TryGetValue(date, out float connectTime))
                    {
                        connectTime = -1;
                    }
                    if (connectTime > 0)
                    {
                        // Connect time is read as seconds, and the value is added together with
                        // that span.
                        TimeSpan span = TimeSpan.FromSeconds(connectTime);
                        avgData.Add(span, pressureValue);
                    }
                }
            }
        }


        /// <summary>
        /// Clears chartData and sets it to null only on an explicit dispose, after which ChartData
        /// returns null. The finally block sets disposed and calls base.Dispose even if clearing
        /// throws, and any later call does nothing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        if (chartData != null)
                        {
                            chartData.Clear();
                            chartData = null;
                        }
                    }
                }
                finally
                {
                    disposed = true;
                    base.Dispose(disposing);
                }
            }
        }

        #endregion
    }
}
