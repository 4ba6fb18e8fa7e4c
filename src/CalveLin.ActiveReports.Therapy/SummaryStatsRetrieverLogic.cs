/*
 * Turns the statistics held by a TherapyDataReportLogic into summary dictionaries keyed by
 * StatisticType, ready for display. GetComplianceStats reads the fixed-range group and formats
 * usage durations and percentages as strings. GetClinicalStatistics tries a series of
 * device-specific report logics, each built around the same report logic, to find the one that has
 * data. It then fetches that device's statistic group and passes it to GetRequiredStatistics,
 * which keeps only non-negative values, leaving some as floats and formatting others as strings.
 * The only state the methods share is the report logic given to the constructor.
 */
namespace CalveLin.ActiveReports.Therapy
{
    using System;
    using System.Collections.Generic;
    using CalveLin.ActiveReports.DataContainers;
    using CalveLin.TherapyDataContainers;
    using CalveLin.TherapyDataContainers.Base;
    using CalveLin.TherapyDataContainers.DataParsing.Common;

    /// <summary>
    /// This class creates the Summary Statistics Dictionary with statistics needed for the summary page and the chart logic
    /// </summary>
    public class SummaryStatsRetrieverLogic
    {
        /// <summary>
        /// The logic with the Key Var settings needed to get the correct date range
        /// </summary>
        private TherapyDataReportLogic _therapyDataReportLogic;

        /// <summary>
        /// Initializes a new instance of the SummaryStatsRetrieverLogic class.
        /// </summary>
        /// <param name="reportLogic">report logic</param>
        public SummaryStatsRetrieverLogic(TherapyDataReportLogic reportLogic)
        {
            // The reference is stored as given, with no null check. Both public methods test it
            // for null and hand back an empty dictionary instead of throwing.
            this._therapyDataReportLogic = reportLogic;
        }

        /// <summary>
        /// Reads and retrieves the Compliance statistics
        /// </summary>
        /// <returns>dictionary of compliance statistics</returns>
        public IDictionary<StatisticType, ISummaryStatistic> GetComplianceStats()
        {
            // The result starts empty and is returned on every path, so callers always get a
            // non-null dictionary, even when there is no data or no group.
            IDictionary<StatisticType, ISummaryStatistic> complianceStats = new Dictionary<StatisticType, ISummaryStatistic>();
            // Both checks short-circuit. A null report logic, or one with HasData false, leaves
            // the result empty without asking for the fixed-range group.
            if ((this._therapyDataReportLogic != null) && (this._therapyDataReportLogic.HasData))
            {
                // Compliance figures always come from the fixed-range group, whatever device group
                // GetClinicalStatistics would pick.
                IDictionary<StatisticType, ISummaryStatistic> statisticGroup = this._therapyDataReportLogic.GetStatisticGroup(StatisticGroup.StatisticGroupFixedRange);
                if (statisticGroup != null)
                {
                    // One out variable is reused for every lookup. Each TryGetValue overwrites it,
                    // and on a miss its block is skipped, so an old value from an earlier lookup
                    // is never formatted.
                    ISummaryStatistic retrievedStatistic;
                    // Each of the four statistics is optional, and a missing key just leaves that
                    // entry out. Consumers should use TryGetValue or ContainsKey rather than the
                    // indexer, which throws KeyNotFoundException on an absent key.
                    if (statisticGroup.TryGetValue(StatisticType.TotalUsageDuration, out retrievedStatistic))
                    {
                        // The string-valued copy reuses the source's StatisticType, so the output
                        // key always equals the input key.
                        SummaryStatistic<string> tempComplianceHours = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        // This is an unboxing cast, so the group must store exactly a TimeSpan for
                        // this type. Any other boxed type throws InvalidCastException, and the
                        // caller gets no partial result.
                        TimeSpan usageHours = (TimeSpan)retrievedStatistic.StatisticValue;
                        tempComplianceHours.Value = this._therapyDataReportLogic.FormatDuration(usageHours);
                        complianceStats.Add(tempComplianceHours.StatisticType, tempComplianceHours);
                    }

                    // Average usage is handled the same way as total usage: the TimeSpan is
                    // unboxed and formatted by the report logic's FormatDuration.
                    if (statisticGroup.TryGetValue(StatisticType.AverageUsageDuration, out retrievedStatistic))
                    {
                        SummaryStatistic<string> tempAverageUsageHours = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        TimeSpan averageUsageHours = (TimeSpan)retrievedStatistic.StatisticValue;
                        tempAverageUsageHours.Value = this._therapyDataReportLogic.FormatDuration(averageUsageHours);
                        complianceStats.Add(tempAverageUsageHours.StatisticType, tempAverageUsageHours);
                    }

                    // Both usage percentages are unboxed here as double, while
                    // GetRequiredStatistics unboxes its percentages as float. The stored boxed
                    // type must match exactly, or the cast throws.
                    if (statisticGroup.TryGetValue(StatisticType.UsagePercentage, out retrievedStatistic))
                    {
                        SummaryStatistic<string> tempUsageDaysPercent = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        double usageDaysPercent = (double)retrievedStatistic.StatisticValue;
                        tempUsageDaysPercent.Value = this._therapyDataReportLogic.FormatPercent(usageDaysPercent, 1);
                        complianceStats.Add(tempUsageDaysPercent.StatisticType, tempUsageDaysPercent);
                    }

                    // UsagePercentageNormalized is formatted exactly like UsagePercentage, through
                    // FormatPercent with a second argument of 1.
                    if (statisticGroup.TryGetValue(StatisticType.UsagePercentageNormalized, out retrievedStatistic))
                    {
                        SummaryStatistic<string> tempLessThanFourHours = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        double fourHours = (double)retrievedStatistic.StatisticValue;
                        tempLessThanFourHours.Value = this._therapyDataReportLogic.FormatPercent(fourHours, 1);
                        complianceStats.Add(tempLessThanFourHours.StatisticType, tempLessThanFourHours);
                    }
                }
            }

            // When all four types are present the dictionary holds four string entries; otherwise
            // it holds only those found, possibly none.
            return complianceStats;
        }

        /// <summary>
        /// Gets the status of the clinical statistics.
        /// </summary>
        /// <param name="clinicalStats">Clinical statistics</param>
        /// <returns>Returns the status of the clinical statistics</returns>
        public SummaryStatisticsStatus GetClinicalStatistics(out IDictionary<StatisticType, ISummaryStatistic> clinicalStats)
        {
            // The out parameter is assigned first so it is valid on every return path. On the
            // early MultipleReports and InvalidData returns it stays empty.
            clinicalStats = new Dictionary<StatisticType, ISummaryStatistic>();

            // count tracks how many device report logics report data, and statisticGroup records
            // the last one found. The Compliance default survives only when nothing matches, and
            // the count check below turns that case into InvalidData.
            int count = 0;
            StatisticGroup statisticGroup = StatisticGroup.Compliance;
            // With a null report logic the whole check is skipped and the method returns Ok with
            // an empty dictionary. The no-data case returns InvalidData instead.
            if (this._therapyDataReportLogic != null)
            {   
                // Retrieve the various statistic groups supported and display the necessary statistics
                XPAPSuperReportLogic superLogic = new XPAPSuperReportLogic(this._therapyDataReportLogic);
                // The first check cannot push count past 1, so it needs no early return. Each
                // later check returns MultipleReports as soon as a second device has data.
                if (superLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.XPAPSuper;
                }

                BiPAPautoSVReportLogic bipapLogic = new BiPAPautoSVReportLogic(this._therapyDataReportLogic);
                if (bipapLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.BiPAPautoSV;
                    if (count > 1)
                    {
                        // Example: if both the first check and this one have data, count goes 0,
                        // 1, 2 and the method returns MultipleReports here. clinicalStats stays
                        // empty, and the later report logics are never constructed.
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                BiPapAutoSVAdvancedReportLogic bipapAdvancedLogic = new BiPapAutoSVAdvancedReportLogic(this._therapyDataReportLogic);
                if (bipapAdvancedLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.BiPAPSVAdvanced;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                BiPapAutoSV4ReportLogic bipapLogicAuto4 = new BiPapAutoSV4ReportLogic(this._therapyDataReportLogic);
                if (bipapLogicAuto4.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.BiPAPAutoSV4;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                // Every check wraps the same report logic. On the Ok path exactly one matches, so
                // the order only decides how many checks run before a MultipleReports return.
                NirvanaReportLogic nirvanaLogic = new NirvanaReportLogic(this._therapyDataReportLogic);
                if (nirvanaLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.NirvanaContinuous;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                XPAP5LimitedReportLogic bipap5LSeriesLogic = new XPAP5LimitedReportLogic(this._therapyDataReportLogic);
                if (bipap5LSeriesLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.Named5LimitedSeries;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                 // Like the others, this check records its group and stops with MultipleReports if
                 // an earlier device already had data.
                 VentSynchronyReportLogic ventSynchronyReportLogic = new VentSynchronyReportLogic(this._therapyDataReportLogic);
                if (ventSynchronyReportLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.VentSynchrony;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                VentHarmonyReportLogic ventHarmonyReportLogic = new VentHarmonyReportLogic(this._therapyDataReportLogic);
                if (ventHarmonyReportLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.VentHarmony;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }
                
                VentYodaSynchronyPlusReportLogic ventYodaSynchronyPlusReportLogic = new VentYodaSynchronyPlusReportLogic(this._therapyDataReportLogic);
                if (ventYodaSynchronyPlusReportLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.VentYodaSynchronyPlus;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                // This is the last device checked. Reaching the count test below means zero or one
                // device had data.
                MerlinReportLogic merlinLogic = new MerlinReportLogic(_therapyDataReportLogic);
                if (merlinLogic.HasData)
                {
                    count++;
                    statisticGroup = StatisticGroup.MerlinAS1Adapt;
                    if (count > 1)
                    {
                        return SummaryStatisticsStatus.MultipleReports;
                    }
                }

                // Invalid if no data available on any of the above
                if (count == 0)
                {
                    // count is 0 only when every device check reported HasData false, even though
                    // the report logic itself was not null.
                    return SummaryStatisticsStatus.InvalidData;
                }

                // Retrieves the statistics for that particular group
                IDictionary<StatisticType, ISummaryStatistic> retrievedClinicalStats = this._therapyDataReportLogic.GetStatisticGroup(statisticGroup);
                // Here count is exactly 1, so statisticGroup names the single matching device. The
                // group lookup may return null, which GetRequiredStatistics turns into an empty
                // dictionary rather than an error.
                clinicalStats = this.GetRequiredStatistics(retrievedClinicalStats, statisticGroup);
           }

            // Ok covers two cases: a single matching device, and a null report logic that leaves
            // the dictionary empty.
            return SummaryStatisticsStatus.Ok;
        }

        /// <summary>
        /// Retrieves the required clinical statistics for that group
        /// </summary>
        /// <param name="retrievedClinicalStats">Clinical statistics</param>
        /// <param name="statisticGroup">statistics group</param>
        /// <returns>Required clinical statistics</returns>
        private IDictionary<StatisticType, ISummaryStatistic> GetRequiredStatistics(IDictionary<StatisticType, ISummaryStatistic> retrievedClinicalStats, StatisticGroup statisticGroup)
        {
            // Only the types checked below can appear in the result, whatever else the retrieved
            // group holds.
            IDictionary<StatisticType, ISummaryStatistic> clinicalStats = new Dictionary<StatisticType, ISummaryStatistic>();

            // A null group gives an empty dictionary, and the caller still reports Ok.
            if (retrievedClinicalStats != null)
            {
                ISummaryStatistic retrievedStatistic;
                // Each type is copied only when it is present and non-negative; any value below
                // zero counts as unavailable and is dropped. Example: Breaths = 12.5 is kept as
                // the float 12.5, while Breaths = -1 leaves no Breaths key at all.
                if (retrievedClinicalStats.TryGetValue(StatisticType.Breaths, out retrievedStatistic))
                {
                    // Unboxing to float needs the stored value to be a boxed float. A boxed double
                    // or int here throws InvalidCastException.
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        // Breaths, Apnea and MaxP95 keep their raw float values, while the other
                        // types become strings. Consumers must therefore check each entry's value
                        // type before reading it.
                        SummaryStatistic<float> tempBreaths = new SummaryStatistic<float>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempBreaths.Value = stat;
                        clinicalStats.Add(tempBreaths.StatisticType, tempBreaths);
                    }
                }

                // Apnea follows the same rule as Breaths: a non-negative float is copied
                // unformatted under its own key.
                if (retrievedClinicalStats.TryGetValue(StatisticType.Apnea, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<float> tempApbults = new SummaryStatistic<float>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempApbults.Value = stat;
                        clinicalStats.Add(tempApbults.StatisticType, tempApbults);
                    }
                }

                if (retrievedClinicalStats.TryGetValue(StatisticType.MaxUsageHours, out retrievedStatistic))
                {
                    // MaxUsageHours is the one clinical value held as a TimeSpan. It is kept only
                    // when not below TimeSpan.Zero and is formatted by FormatDuration, as in the
                    // compliance stats.
                    if ((TimeSpan)retrievedStatistic.StatisticValue >= TimeSpan.Zero)
                    {
                        SummaryStatistic<string> tempMaxUsage = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        TimeSpan maxUsage = (TimeSpan)retrievedStatistic.StatisticValue;
                        tempMaxUsage.Value = this._therapyDataReportLogic.FormatDuration(maxUsage);
                        clinicalStats.Add(tempMaxUsage.StatisticType, tempMaxUsage);
                    }
                }

                // IAModeDays, IAMode and NightLeak95 are formatted with FormatPercent, while
                // AverageP95, AverageP99 and P95 use FormatAverage. All of them pass a second
                // argument of 1.
                if (retrievedClinicalStats.TryGetValue(StatisticType.IAModeDays, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<string> tempIAMode = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempIAMode.Value = this._therapyDataReportLogic.FormatPercent(stat, 1);
                        clinicalStats.Add(tempIAMode.StatisticType, tempIAMode);
                    }
                }

                if (retrievedClinicalStats.TryGetValue(StatisticType.IAMode, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<string> tempIAOveride = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempIAOveride.Value = this._therapyDataReportLogic.FormatPercent(stat, 1);
                        clinicalStats.Add(tempIAOveride.StatisticType, tempIAOveride);
                    }
                }

                // The stored value must be a float, and the formatted string replaces it in the
                // result under the same AverageP95 key.
                if (retrievedClinicalStats.TryGetValue(StatisticType.AverageP95, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<string> tempAveP95 = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempAveP95.Value = this._therapyDataReportLogic.FormatAverage(stat, 1);
                        clinicalStats.Add(tempAveP95.StatisticType, tempAveP95);
                    }
                }

                if (retrievedClinicalStats.TryGetValue(StatisticType.NightLeak95, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<string> tempNL95 = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempNL95.Value = this._therapyDataReportLogic.FormatPercent(stat, 1);
                        clinicalStats.Add(tempNL95.StatisticType, tempNL95);
                    }
                }

                if (retrievedClinicalStats.TryGetValue(StatisticType.AverageP99, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<string> tempP99 = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempP99.Value = this._therapyDataReportLogic.FormatAverage(stat, 1);
                        clinicalStats.Add(tempP99.StatisticType, tempP99);
                    }
                }

                // P95 is kept separate from AverageP95 and MaxP95, each under its own key, and is
                // formatted with FormatAverage.
                if (retrievedClinicalStats.TryGetValue(StatisticType.P95, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<string> tempNLVar = new SummaryStatistic<string>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempNLVar.Value = this._therapyDataReportLogic.FormatAverage(stat, 1);
                        clinicalStats.Add(tempNLVar.StatisticType, tempNLVar);
                    }
                }

                // MaxP95 is copied as a raw float, the same way as Breaths and Apnea.
                if (retrievedClinicalStats.TryGetValue(StatisticType.MaxP95, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        SummaryStatistic<float> tempMAx = new SummaryStatistic<float>(retrievedStatistic.StatisticType);
                        float retrievedStat = (float)retrievedStatistic.StatisticValue;
                        float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                        tempMAx.Value = stat;
                        clinicalStats.Add(tempMAx.StatisticType, tempMAx);
                    }
                }

                // The non-negative test runs before the group test. A negative ramping value is
                // dropped for every group, and a valid one is dropped for groups outside the four
                // listed below.
                if (retrievedClinicalStats.TryGetValue(StatisticType.Ramping, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        // From clinical data point of view, Ramp and Fixed are mutually exclusive
                        // However, for display purpose both needs to be displayed
                        // Ramp stats are not supported for Nirvana, and the firmware return -3 to indicate stats not supported. In such a case, Ramp should not be displayed.
                        if (statisticGroup == StatisticGroup.BiPAPSVAdvanced || statisticGroup == StatisticGroup.BiPAPAutoSV4 || statisticGroup == StatisticGroup.BiPAPautoSV || statisticGroup == StatisticGroup.XPAPSuper)
                        {
                            // The ramping value is stored under the MaxP95 key, and its statistic
                            // is also built with MaxP95 as its type, so the key and StatisticType
                            // agree. Nothing is ever added under a Ramping key.
                            SummaryStatistic<float> tempRamping = new SummaryStatistic<float>(StatisticType.MaxP95);
                            float retrievedStat = (float)retrievedStatistic.StatisticValue;
                            float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                            tempRamping.Value = stat;
                            clinicalStats.Add(StatisticType.MaxP95, tempRamping);
                        }
                    }
                }
                
                // ExtremeObstructionPercent is kept only for two groups, BiPAPSVAdvanced and
                // BiPAPautoSV. It must be a non-negative float to be kept.
                if (retrievedClinicalStats.TryGetValue(StatisticType.ExtremeObstructionPercent, out retrievedStatistic))
                {
                    if ((float)retrievedStatistic.StatisticValue >= 0)
                    {
                        // From clinical data point of view, Fixed and IPAP statstics are mutually exclusive
                        // However, for display purpose both needs to be displayed
                        if (statisticGroup == StatisticGroup.BiPAPSVAdvanced || statisticGroup == StatisticGroup.BiPAPautoSV)
                        {
                            // The value is written under the IAMode key as a percent string, and
                            // the statistic is built with IAMode as its type to match that key. No
                            // ExtremeObstructionPercent key ever appears in the output.
                            SummaryStatistic<string> tempOverride = new SummaryStatistic<string>(StatisticType.IAMode);
                            float retrievedStat = (float)retrievedStatistic.StatisticValue;
                            float stat = retrievedStat >= 0 ? retrievedStat : -1f;
                            tempOverride.Value = this._therapyDataReportLogic.FormatPercent(stat, 1);
                            clinicalStats.Add(StatisticType.IAMode, tempOverride);
                        }
                    }
                }
            }

            // The returned dictionary is newly built, so a caller can change it without touching
            // the retrieved group.
            return clinicalStats;
        }
    }
}
