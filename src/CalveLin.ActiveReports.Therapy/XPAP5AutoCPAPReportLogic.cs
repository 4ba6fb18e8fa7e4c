using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// The XPAP 5 Auto CPAP mode logic class.
    /// </summary>
    internal class XPAP5AutoCPAPReportLogic : TherapyDataReportLogic
    {
        /// <summary>
        /// Defines the statistic group that is used for reporting summary data
        /// in the Native and Derived reports.
        /// </summary>
        private const StatisticGroup activeStatisticGroup = StatisticGroup.XPAPAUTOCPAP;
        /// <summary>
        /// Holds the value, whether this instance has already been disposed or not.
        /// </summary>
        private bool disposed;
        /// <summary>
        /// Holds all data mode spans for the XPAP 5 Auto CPAP mode and the Native data source.
        /// </summary>
        private SortedList<DateTime, DataModeSourceSpan> modeSpans;

        /// <summary>
        /// Initializes a new instance of the <see cref="XPAP5AutoCPAPReportLogic"/> class.
        /// </summary>
        /// <param name="logic">The logic.</param>
        public XPAP5AutoCPAPReportLogic(TherapyDataReportLogic logic)
            : base(logic)
        {
        }

        /// <summary>
        /// Gets a sorted list of data mode
        /// source spans.
        /// </summary>
        public override SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // Null until Initialize has run and again after Dispose, so callers must not read it
            // outside that window.
            get { return this.modeSpans; }
        }

        /// <summary>
        /// Gets the active statistic group.
        /// </summary>
        protected override StatisticGroup ActiveStatisticGroup
        {
            get { return activeStatisticGroup; }
        }

        /// <summary>
        /// Initializes this instance by calculating all statistics and assigning all member variables - to be used by overriding method in derived classes.
        /// </summary>
        protected override void Initialize()
        {
            // This method will work on the Initialize method
            base.Initialize();

            // Add Native data AUTO mode spans.
            this.modeSpans = new SortedList<DateTime, DataModeSourceSpan>();
            foreach (DataModeSourceSpan span in base.ModeSpans.Values)
            {
                // Every span from the base list is cast to DataModeSourceSpanV5, so a span of any
                // other type throws InvalidCastException here. Only Native-category spans from the
                // V5 native CPAP source are kept.
                if (((DataModeSourceSpanV5)span).SourceCategory == SourceCategories.NATIVE && 
                    ((DataModeSourceSpanV5)span).DeviceDataSource == DeviceDataSource.PrfDeviceV5NativeCpap)
                {
                    // Both the plain auto mode and the auto AASV mode count as Auto CPAP for this
                    // report.
                    if (((DataModeSourceSpanV5)span).TherapyMode == TherapyModes.XPAP_AUTO || ((DataModeSourceSpanV5)span).TherapyMode == TherapyModes.XPAP_AUTO_AASV)
                    {
                        // SortedList.Add throws ArgumentException if two kept spans share a
                        // StartDate.
                        this.modeSpans.Add(((DataModeSourceSpanV5)span).StartDate, span);
                    }
                }
            }

            // Get average and max values.
            {
                // The group is built only once. Without this check, a second Initialize, or a
                // group already added by the base, would make Add throw.
                if (!this.StatisticGroups.ContainsKey(activeStatisticGroup))
                {
                    IDictionary<StatisticType, ISummaryStatistic> statisticDictionary = new Dictionary<StatisticType, ISummaryStatistic>();
                    // The empty dictionary is registered first and filled through the same
                    // reference below.
                    this.StatisticGroups.Add(activeStatisticGroup, statisticDictionary);
                    ISummaryStatistic value;
                    float valueAsFloat;

                    // <ar:Field Name="Parameter2Average" SectionName="Summary" SourceCategory="NativeDerived">
                    valueAsFloat = GetTimeWeightedAverage(this.RDL.Day.GetAverageCpapPressure(), this.RDL.Day.GetConnectTimeDuration());
                    value = new SummaryStatistic<float>(StatisticType.PressureAverage, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="Parameter2Max" SectionName="Summary" SourceCategory="Native">
                    valueAsFloat = GetMaximumValue(this.RDL.Day.GetMaxAvgCpapPressure());
                    // Unlike the other values, this is the maximum of the daily maximum average
                    // pressures, not a time-weighted average.
                    value = new SummaryStatistic<float>(StatisticType.PressureMaxMax, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="Parameter2P90" SectionName="Summary" SourceCategory="NativeDerived">
                    valueAsFloat = GetTimeWeightedAverage(this.RDL.Day.Get90percentCpapPressure(), this.RDL.Day.GetConnectTimeDuration());
                    value = new SummaryStatistic<float>(StatisticType.PressureP90, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="Parameter3Average" SectionName="Summary" SourceCategory="NativeDerived">
                    valueAsFloat = GetTimeWeightedAverage(this.RDL.Day.GetApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                    value = new SummaryStatistic<float>(StatisticType.AI, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="Parameter4Average" SectionName="Summary" SourceCategory="NativeDerived">
                    float averageHypopneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetHypopneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                    value = new SummaryStatistic<float>(StatisticType.HI, averageHypopneaIndex);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="Parameter5Average" SectionName="Summary" SourceCategory="NativeDerived">
                    float averageObstructedAirwayApneaIndex = GetTimeWeightedAverage(this.RDL.Day.GetObstructedAirwayApneaIndex(), this.RDL.Day.GetConnectTimeDuration(), true);
                    value = new SummaryStatistic<float>(StatisticType.OAI, averageObstructedAirwayApneaIndex);
                    statisticDictionary.Add(value.StatisticType, value);

                    // <ar:Field Name="AHI" SectionName="Summary" SourceCategory="Derived">
                    valueAsFloat = ComputeAverageAHI(-1, averageObstructedAirwayApneaIndex, averageHypopneaIndex, -1);
                    value = new SummaryStatistic<float>(StatisticType.Parameter1, valueAsFloat);
                    statisticDictionary.Add(value.StatisticType, value);
                }
            }
        }

        /// <summary>
        /// Diposes the overriden object, close all handles and frees up resources.
        /// </summary>
        /// <param name="disposing">A value indicating whether the Dispose function has been called.</param>
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here, so modeSpans is not touched again and the base
            // is not disposed twice.
            if (this.disposed)
            {
                return;
            }

            try
            {
                if (disposing)
                {
                    if (this.modeSpans != null)
                    {
                        this.modeSpans.Clear();
                        this.modeSpans = null;
                    }
                }
            }
            finally
            {
                // In finally so the flag is set and the base is disposed even if clearing the list
                // throws.
                this.disposed = true;

                // Call base class implementation.
                base.Dispose(disposing);
            }
        }
    }
}
