/*
 * Builds the cells of a therapy-data CSV export for one patient. GetAggregateData produces one
 * summary row for the selected period, GetDailyData produces one row for each active day that has
 * summarized data, and GetHeadersString and GetRowString turn rows into text joined by the
 * culture's list separator. Both row builders first store the report logic and its distinct device
 * data sources, then call GetDeviceStatistics. That method probes a fixed sequence of
 * device-family report logics and keeps the statistic dictionary and CurrentReportLogic of the
 * last family that has data. Each value getter formats one statistic and falls back to the
 * localized NA text when the statistic is missing or any step throws, and the kludge methods then
 * blank cells that the detected sources or family should not show. DataSources, DeviceStatistics,
 * CurrentReportLogic and the cached leak values are instance state shared by these calls, so every
 * new call on an instance overwrites what earlier calls left.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using Encore.Logger;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V4;
using CalveLin.TherapyDataContainers.PSTD.V5;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.ActiveReports.Therapy
{

    /// <summary>
    /// CSV Export class
    /// </summary>
    [Serializable]
    public class CSVExport : IDisposable
    {

        /// <summary>
        /// Gets or sets the therapy data logic.
        /// </summary>
        /// <value>
        /// The therapy data logic.
        /// </value>
        internal TherapyDataReportLogic TherapyDataLogic { get; set; }

        /// <summary>
        /// Gets or sets the device statistics.
        /// </summary>
        /// <value>
        /// The device statistics.
        /// </value>
        internal IDictionary<StatisticType, ISummaryStatistic> DeviceStatistics { get; set; }

        /// <summary>
        /// Gets or sets the local NA.
        /// </summary>
        /// <value>
        /// The local NA.
        /// </value>
        public string LocalNA { get; set; }

        /// <summary>
        /// Gets or sets the zero time.
        /// </summary>
        /// <value>
        /// The zero time.
        /// </value>
        public TimeSpan ZeroTime { get; set; }

        /// <summary>
        /// Gets or sets the avg90percent leak.
        /// </summary>
        /// <value>
        /// The avg90percent leak.
        /// </value>
        internal float Avg90percentLeak { get; set; }

        /// <summary>
        /// Gets or sets the time span in large leak.
        /// </summary>
        /// <value>
        /// The time span in large leak.
        /// </value>
        internal TimeSpan TimeInLargeLeak { get; set; }

        /// <summary>
        /// Gets or sets the avg leak.
        /// </summary>
        /// <value>
        /// The avg leak.
        /// </value>
        internal float AvgLeak { get; set; }

        /// <summary>
        /// Gets or sets the local culture.
        /// </summary>
        /// <value> The local culture. </value>
        internal CultureInfo LocalCulture { get; set; }

        /// <summary>
        /// Gets or sets the current report logic.
        /// </summary>
        /// <value>
        /// The current report logic.
        /// </value>
        internal DeviceReportLogic CurrentReportLogic { get; set; }

        /// <summary>
        /// Gets or sets the datasources.
        /// </summary>
        /// <value> The data sources.</value>
        private List<DeviceDataSource> DataSources { get; set; }

        /// <summary>
        /// Gets or sets the no data message.
        /// </summary>
        /// <value>
        /// The no data message.
        /// </value>
        public string NoDataMessage { get; set; }

        /// <summary>
        /// Gets or sets the multiple devices message.
        /// </summary>
        /// <value>
        /// The multiple devices message.
        /// </value>
        public string MultipleDevicesMessage { get; set; }

        #region Dispose Members

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.</param>
        public void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing the export also disposes the report logic last handed to
                // GetAggregateData or GetDailyData, so the caller must not use that logic
                // afterwards. Setting the field to null makes a second Dispose call skip it.
                if (this.TherapyDataLogic != null)
                {
                    this.TherapyDataLogic.Dispose();
                    this.TherapyDataLogic = null;
                }
                if (this.DeviceStatistics != null)
                {
                    // Clear empties the dictionary object itself, which is the one a device report
                    // logic's GetStatisticGroup returned, before the reference is dropped.
                    this.DeviceStatistics.Clear();
                    this.DeviceStatistics = null;
                }
                this.LocalNA = null;
            }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="CSVExport"/> class.
        /// </summary>
        public CSVExport()
        {
            // -1 marks a leak average that GetLeakValues has not found; GetAvgNinetyPercentLeak
            // and GetAverageLeak fall back to the device statistics while the field still holds
            // it.
            this.Avg90percentLeak = -1f;
            // ZeroTime is only assigned at the end of the constructor, so this reads its default,
            // which is also a zero TimeSpan; the result is the same either way.
            this.TimeInLargeLeak = this.ZeroTime;
            this.AvgLeak = -1f;
            // The culture is captured once, so resource lookups, date cells, number formats and
            // the list separator keep the culture of the thread that created the export, even if
            // that thread's culture changes later.
            this.LocalCulture = Thread.CurrentThread.CurrentCulture;
            // the column headers are looked up by the column's name, which may differ in case from the resource's (AutoCpapMeanPressure)
            Properties.Resources.ResourceManager.IgnoreCase = true;
            // LocalNA is the placeholder written into every cell whose value is missing or fails
            // to compute. Several methods compare cells against it with an ordinal comparison, so
            // it must stay the same string for the life of the export.
            this.LocalNA = Properties.Resources.ResourceManager.GetString("NA", this.LocalCulture);
            this.NoDataMessage = Properties.Resources.ResourceManager.GetString("TherapyDataCSVExport_NoDataMesssage", this.LocalCulture);
            this.MultipleDevicesMessage = Properties.Resources.ResourceManager.GetString("TherapyDataCSVExport_MultipleDeviceMessage", this.LocalCulture);
            this.ZeroTime = new TimeSpan(0, 0, 0, 0, 0);
        }

        #region Aggregate Methods

        /// <summary>
        /// Gets the aggregate data.
        /// </summary>
        /// <param name="therapyDataLogic">The report logic.</param>
        /// <returns></returns>
        public TherapyCSVExport GetAggregateData(TherapyDataReportLogic therapyDataLogic)
        {
            // The container is filled in a fixed order: the identity and the three period cells
            // always, the remaining statistics only when the report logic has data, and the
            // aggregate kludge last, because it reads the already formatted mean pressure.
            TherapyCSVExport aggregateData = new TherapyCSVExport();
            TherapyDataLogic = therapyDataLogic;
            // DataSources has to be set before GetDeviceStatistics runs, because the vent branch
            // there reads it to decide when leak values are cached, and AddAggregateKludge reads
            // it afterwards.
            this.DataSources = GetDeviceDataSources(this.TherapyDataLogic);
            // The returned status is not used. On failure DeviceStatistics is still left non-null,
            // so the device-statistic getters below produce the NA text instead of throwing.
            GetDeviceStatistics(therapyDataLogic);

            // Identity cells are copied straight from the demographics; they are cleaned of
            // slashes, quotes and commas only later, in GetRowString.
            aggregateData.PatientUUID = TherapyDataLogic.PatientDemographics.FacilityPatientID;
            aggregateData.FirstName = TherapyDataLogic.PatientDemographics.FirstName;
            aggregateData.LastName = TherapyDataLogic.PatientDemographics.LastName;
            aggregateData.DateRange = this.GetDateRange();
            aggregateData.DaysWithDeviceUsage = this.GetWithUsageDays();
            aggregateData.DaysWithoutDeviceUsage = this.GetWithoutUsageDays();

            if (this.TherapyDataLogic.HasData)
            {
                // Each getter below catches its own exceptions and returns the NA text, so one
                // failing statistic leaves the other cells intact.
                aggregateData.PercentDaysWithDeviceUsage = this.GetPercentOfDaysWithUsage();
                aggregateData.CumulativeUsage = this.GetCumulativeUsage();
                aggregateData.MaximumUsageOneDay = this.GetMaxOneDayUsage();
                aggregateData.MinimumUsageOneDay = this.GetMinOneDayUsage();
                aggregateData.AverageUsageAllDays = this.GetAverageUsageAllDays();
                aggregateData.AverageUsageDaysUsed = this.GetAvergageUsageDaysUsed();
                aggregateData.PercentDaysGEMinUsage = this.GetPercentDaysGEMinUsage();
                aggregateData.PercentDaysLTMinUsage = this.GetPercentOfDaysLTMinUsage();
                // The pressure, leak, apnea and AHI getters read DeviceStatistics or the leak
                // cache that GetDeviceStatistics filled above, not the report logic's general
                // statistics.
                aggregateData.AutoCPAPMeanPressure = this.GetCPAPMeanPressure();
                aggregateData.AutoCPAPAveragePeakPressure = this.GetCPAPPeakAvgPressure();
                aggregateData.AveragePressureLE90PercentOfTime = this.GetNinetyPercentPressure();
                aggregateData.AverageTimeInLargeLeakPerDay = this.GetAvgLargeLeakPerDay();
                aggregateData.AverageTimeInApneaPerDay = this.GetAvgTimeApneaPerDay();
                aggregateData.AverageAHI = this.GetAverageAHI();
                aggregateData.Average90PercentLeak = this.GetAvgNinetyPercentLeak();
                aggregateData.AverageLeak = this.GetAverageLeak();
            }
            else
            {
                // Without data every statistic cell gets the NA text, but the date range and the
                // two usage-day counts set above are kept.
                aggregateData = this.FillContainerWithNoData(aggregateData);
            }
            aggregateData = AddAggregateKludge(aggregateData);

            return aggregateData;
        }


        /// <summary>
        /// Gets the date range.
        /// </summary>
        /// <returns>
        /// a whole boat of numbers
        /// </returns>
        private String GetDateRange()
        {
            string C1DateRange = this.LocalNA;
            try
            {
                // Both spans come from the report logic's statistics; whether the excluded span
                // holds any days decides which template is used.
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.TotalPeriodDays);
                TimeSpan ExcludedDays = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.DaysExcluded);

                // Example: with 3 excluded days the four-argument template is used (start date,
                // end date, total duration, excluded duration); with 0 excluded days the
                // three-argument template without the excluded part is used.
                if (ExcludedDays.TotalDays > 0)
                {
                    C1DateRange = string.Format(Properties.Resources.TotalDurationWithExcludedDaysTemplate, this.TherapyDataLogic.SelectionStartDate.ToShortDateString(), this.TherapyDataLogic.SelectionEndDate.ToShortDateString(), this.TherapyDataLogic.FormatDuration(totalDuration), this.TherapyDataLogic.FormatDuration(ExcludedDays));
                }
                else
                {
                    C1DateRange = string.Format(Properties.Resources.TotalDurationTemplate, this.TherapyDataLogic.SelectionStartDate.ToShortDateString(), this.TherapyDataLogic.SelectionEndDate.ToShortDateString(), this.TherapyDataLogic.FormatDuration(totalDuration));
                }
            }
            catch (Exception)
            {
                // Any exception from the statistic lookup or the formatting falls back to the NA
                // text, which still passes through the comma replacement below.
                C1DateRange = this.LocalNA;
            }
            // Commas become periods, so the period text cannot be split into extra fields when the
            // list separator is a comma.
            C1DateRange = C1DateRange.Replace(',', '.');
            return C1DateRange;
        }

        /// <summary>
        /// Gets the with usage days.
        /// </summary>
        /// <returns>
        /// number
        /// </returns>
        private String GetWithUsageDays()
        {
            string withUsageDays = this.LocalNA;
            try
            {
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.DaysUsed);
                // The duration is formatted with the localized day unit passed as the second
                // argument; the usage-duration getters below use the one-argument overload.
                withUsageDays = this.TherapyDataLogic.FormatDuration(totalDuration, Properties.Resources.Days);
            }
            catch (Exception)
            {
                withUsageDays = this.LocalNA;
            }
            return withUsageDays;
        }

        /// <summary>
        /// Gets the without usage days.
        /// </summary>
        /// <returns>
        /// number
        /// </returns>
        private string GetWithoutUsageDays()
        {
            string withoutUsageDays = this.LocalNA;
            try
            {
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.DaysNonCompliance);
                // Formatted the same way as the days-with-usage cell, from the DaysNonCompliance
                // statistic.
                withoutUsageDays = this.TherapyDataLogic.FormatDuration(totalDuration, Properties.Resources.Days);
            }
            catch (Exception)
            {
                withoutUsageDays = this.LocalNA;
            }
            return withoutUsageDays;
        }

        /// <summary>
        /// Gets the percent days ge min usage.
        /// </summary>
        /// <returns>
        /// percent 4 digit decimal
        /// </returns>
        private String GetPercentDaysGEMinUsage()
        {
            string daysGEMinUsage = this.LocalNA;
            try
            {
                // The GE column reads UsagePercentageWithMCH, while the LT column below reads
                // UsagePercentageNormalized; both are formatted by FormatPercent with one decimal
                // place.
                double percentGEMinUsage = this.TherapyDataLogic.GetDoubleStatistic(StatisticType.UsagePercentageWithMCH);
                daysGEMinUsage = this.TherapyDataLogic.FormatPercent(percentGEMinUsage, 1);
            }
            catch (Exception)
            {
                daysGEMinUsage = this.LocalNA;
            }
            return daysGEMinUsage;
        }

        /// <summary>
        /// Gets the percent of days lt min usage.
        /// </summary>
        /// <returns>
        /// percent 4 digit decimal
        /// </returns>
        private String GetPercentOfDaysLTMinUsage()
        {
            string daysLTMinUsage = this.LocalNA;
            try
            {
                double percentLTMinUsage = this.TherapyDataLogic.GetDoubleStatistic(StatisticType.UsagePercentageNormalized);
                daysLTMinUsage = this.TherapyDataLogic.FormatPercent(percentLTMinUsage, 1);
            }
            catch (Exception)
            {
                daysLTMinUsage = this.LocalNA;
            }
            return daysLTMinUsage;
        }

        /// <summary>
        /// Gets the percent of days with usage.
        /// </summary>
        /// <returns>
        /// percent 4 digit decimal
        /// </returns>
        private String GetPercentOfDaysWithUsage()
        {
            string daysWithUsage = this.LocalNA;
            try
            {
                // The with-usage percentage reads UsagePercentage and uses the same one-decimal
                // percent format as the two minimum-usage cells.
                double percentWithUsage = this.TherapyDataLogic.GetDoubleStatistic(StatisticType.UsagePercentage);
                daysWithUsage = this.TherapyDataLogic.FormatPercent(percentWithUsage, 1);
            }
            catch (Exception)
            {
                daysWithUsage = this.LocalNA;
            }
            return daysWithUsage;
        }

        /// <summary>
        /// Gets the cumulative usage.
        /// </summary>
        /// <returns>
        /// numbers
        /// </returns>
        private String GetCumulativeUsage()
        {
            string usage = this.LocalNA;
            try
            {
                // The flag chooses which cumulative statistic fills the cell, blower time or usage
                // duration. GetDailyUsageTimeSpan makes the same choice for each day, so aggregate
                // and daily rows use the same measure.
                if (TherapyDataLogic.ReportComplianceByBlowerTime)
                {
                    TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.TotalBlowerTime);
                    usage = this.TherapyDataLogic.FormatDuration(totalDuration);
                }
                else
                {
                    TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.TotalUsageDuration);
                    usage = this.TherapyDataLogic.FormatDuration(totalDuration);
                }

            }
            catch (Exception)
            {
                usage = this.LocalNA;
            }
            return usage;
        }

        /// <summary>
        /// Gets the max one day usage.
        /// </summary>
        /// <returns>
        /// numbers
        /// </returns>
        private String GetMaxOneDayUsage()
        {
            string maxOneDay = this.LocalNA;
            try
            {
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.MaxUsageDuration);
                maxOneDay = this.TherapyDataLogic.FormatDuration(totalDuration);
            }
            catch (Exception)
            {
                maxOneDay = this.LocalNA;
            }
            return maxOneDay;
        }

        /// <summary>
        /// Gets the min one day usage.
        /// </summary>
        /// <returns>
        /// numbers
        /// </returns>
        private String GetMinOneDayUsage()
        {
            string minOneDay = this.LocalNA;
            try
            {
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.MinUsageDuration);
                minOneDay = this.TherapyDataLogic.FormatDuration(totalDuration);
            }
            catch (Exception)
            {
                minOneDay = this.LocalNA;
            }
            return minOneDay;
        }

        /// <summary>
        /// Gets the average usage all days.
        /// </summary>
        /// <returns>
        /// numbers
        /// </returns>
        private String GetAverageUsageAllDays()
        {
            string avgAllDays = this.LocalNA;
            try
            {
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.AverageUsageDuration);
                avgAllDays = this.TherapyDataLogic.FormatDuration(totalDuration);
            }
            catch (Exception)
            {
                avgAllDays = this.LocalNA;
            }
            return avgAllDays;
        }

        /// <summary>
        /// Gets the avergage usage days used.
        /// </summary>
        /// <returns>number</returns>
        private String GetAvergageUsageDaysUsed()
        {
            string usageDaysUsed = this.LocalNA;
            try
            {
                // The days-used column reads AverageUsageWithUsage, while the all-days column
                // above reads AverageUsageDuration; both use the same duration formatting.
                TimeSpan totalDuration = this.TherapyDataLogic.GetTimeSpanStatistic(StatisticType.AverageUsageWithUsage);
                usageDaysUsed = this.TherapyDataLogic.FormatDuration(totalDuration);
            }
            catch (Exception)
            {
                usageDaysUsed = this.LocalNA;
            }
            return usageDaysUsed;
        }

        /// <summary>
        /// Gets the CPAP mean pressure.
        /// </summary>
        /// <returns>number</returns>
        private String GetCPAPMeanPressure()
        {
            string pressure = this.LocalNA;
            try
            {
                // The first key of MeanPressureTypes that is present wins. Its value is turned
                // into text and parsed back as a float so it can be formatted as a pressure with
                // one decimal; if the text does not parse, the raw text is kept, and if no
                // statistic exists the NA text remains.
                ISummaryStatistic statistic = this.GetDeviceStatistic(MeanPressureTypes);
                if (statistic != null)
                {
                    pressure = statistic.StatisticValue.ToString();

                    float pressureValue;
                    bool isFloat = float.TryParse(pressure, out pressureValue);
                    if (isFloat)
                    {
                        pressure = this.TherapyDataLogic.FormatPressureValue(pressureValue, 1);
                    }
                }
            }
            catch (Exception)
            {
                pressure = this.LocalNA;
            }
            return pressure;
        }

        /// <summary>
        /// Gets the CPAP peak avg pressure.
        /// </summary>
        /// <returns>number</returns>
        private String GetCPAPPeakAvgPressure()
        {
            string pressure = this.LocalNA;
            try
            {
                // When no statistic is found, pressure still holds the NA text when the parse
                // below runs; it is replaced only if that text reads as a float.
                if (this.DeviceStatistics != null)
                {
                    ISummaryStatistic statistic = this.GetDeviceStatistic(PeakPressureTypes);
                    if (statistic != null)
                    {
                        pressure = statistic.StatisticValue.ToString();
                    }

                    float pressureValue;
                    var isFloat = float.TryParse(pressure, out pressureValue);
                    if (isFloat)
                    {
                        pressure = this.TherapyDataLogic.FormatPressureValue(pressureValue, 1);
                    }
                }
            }
            catch (Exception)
            {
                pressure = this.LocalNA;
            }
            return pressure;
        }

        /// <summary>
        /// Gets the ninety percent pressure.
        /// </summary>
        /// <returns>number</returns>
        private String GetNinetyPercentPressure()
        {
            string pressure = this.LocalNA;
            try
            {
                if (this.DeviceStatistics != null)
                {
                    ISummaryStatistic statistic = this.GetDeviceStatistic(NinetyPercentPressureTypes);
                    if (statistic != null)
                    {
                        pressure = statistic.StatisticValue.ToString();
                    }
                    // The ordinal comparison with the NA text skips parsing when no statistic was
                    // found; any other text is parsed and, if it is a float, reformatted,
                    // otherwise returned as is.
                    if (!string.Equals(pressure, this.LocalNA, StringComparison.Ordinal))
                    {
                        float pressureValue;
                        var isFloat = float.TryParse(pressure, out pressureValue);
                        if (isFloat)
                        {
                            pressure = this.TherapyDataLogic.FormatPressureValue(pressureValue, 1);
                        }
                    }
                }
            }
            catch (Exception)
            {
                pressure = this.LocalNA;
            }
            return pressure;
        }

        /// <summary>
        /// Gets the avg large leak per day.
        /// </summary>
        /// <returns>hh:mm:ss</returns>
        private String GetAvgLargeLeakPerDay()
        {
            string leak = this.LocalNA;
            try
            {
                // A large-leak time cached by GetLeakValues takes precedence over the current
                // statistics, because a later device-family probe may have replaced
                // DeviceStatistics after the cache was filled. A cached time of zero seconds
                // counts as no cache.
                if (this.TimeInLargeLeak.TotalSeconds > 0)
                    leak = this.TherapyDataLogic.FormatDuration(this.TimeInLargeLeak);
                else if (this.GetDeviceStatistic(LargeLeakTimeTypes) != null)
                {
                    // The raw text is kept when it does not parse as a TimeSpan. Example:
                    // "01:30:00" parses to one and a half hours and is then reformatted by
                    // FormatDuration.
                    leak = this.GetDeviceStatistic(LargeLeakTimeTypes).StatisticValue.ToString();

                    TimeSpan timeSpan;
                    var isTimeSpan = TimeSpan.TryParse(leak, out timeSpan);
                    if (isTimeSpan)
                        leak = this.TherapyDataLogic.FormatDuration(timeSpan);
                }
            }
            catch (Exception)
            {
                leak = this.LocalNA;
            }
            return leak;
        }

        /// <summary>
        /// Gets the avg ninety percent leak.
        /// </summary>
        /// <returns>number</returns>
        private String GetAvgNinetyPercentLeak()
        {
            string leak = this.LocalNA;
            try
            {
                // -1 means GetLeakValues found no parsable value, so the current DeviceStatistics
                // are consulted instead. Unlike the pressure getters, a value that does not parse
                // leaves the NA text rather than the raw text.
                if (this.Avg90percentLeak != -1)
                    leak = this.TherapyDataLogic.FormatAverage(this.Avg90percentLeak, 1);
                else if (this.GetDeviceStatistic(NinetyPercentLeakTypes) != null)
                {
                    float dblLeak;
                    string strLeak = this.GetDeviceStatistic(NinetyPercentLeakTypes).StatisticValue.ToString();
                    var isFloat = float.TryParse(strLeak, out dblLeak);
                    if (isFloat)
                        leak = this.TherapyDataLogic.FormatAverage(dblLeak, 1);
                }
            }
            catch (Exception)
            {
                leak = this.LocalNA;
            }

            return leak;
        }

        /// <summary>
        /// Gets the average leak.
        /// </summary>
        /// <returns>number</returns>
        private String GetAverageLeak()
        {
            string leak = this.LocalNA;
            try
            {
                // Same precedence as the 90 percent leak: the cached AvgLeak wins unless it is -1,
                // and both paths format with FormatAverage to one decimal.
                if (this.AvgLeak != -1)
                    leak = this.TherapyDataLogic.FormatAverage(this.AvgLeak, 1);
                else if (this.GetDeviceStatistic(AverageLeakTypes) != null)
                {
                    float dblLeak;
                    string strLeak = this.GetDeviceStatistic(AverageLeakTypes).StatisticValue.ToString();
                    var isFloat = float.TryParse(strLeak, out dblLeak);
                    if (isFloat)
                        leak = this.TherapyDataLogic.FormatAverage(dblLeak, 1);
                }
            }
            catch (Exception)
            {
                leak = this.LocalNA;
            }
            return leak;
        }

        /// <summary>
        /// Gets the average time apnea per day.
        /// </summary>
        /// <returns>hh:mm:ss</returns>
        private String GetAvgTimeApneaPerDay()
        {
            string avgApnea = this.LocalNA;
            try
            {
                // There is no cache for apnea time, so it comes only from the current
                // DeviceStatistics; text that does not parse as a TimeSpan is returned unchanged.
                if (this.GetDeviceStatistic(ApneaTimeTypes) != null)
                {
                    avgApnea = this.GetDeviceStatistic(ApneaTimeTypes).StatisticValue.ToString();
                    TimeSpan timeSpan;
                    var isTimeSpan = TimeSpan.TryParse(avgApnea, out timeSpan);
                    if (isTimeSpan)
                        avgApnea = this.TherapyDataLogic.FormatDuration(timeSpan);
                }
            }
            catch (Exception)
            {
                avgApnea = this.LocalNA;
            }
            return avgApnea;
        }

        /// <summary>
        /// Gets the average AHI.
        /// </summary>
        /// <returns>number</returns>
        private String GetAverageAHI()
        {
            string ahi = this.LocalNA;
            try
            {
                // The AHI cell holds the statistic's own text, without parsing or one-decimal
                // formatting, unlike the daily AHI cell.
                if (this.GetDeviceStatistic(AhiTypes) != null)
                    ahi = this.GetDeviceStatistic(AhiTypes).StatisticValue.ToString();
            }
            catch (Exception)
            {
                ahi = this.LocalNA;
            }
            return ahi;
        }

        /// <summary>
        /// Gets the first of the statistics that the device statistics hold: each device family's logic stores a
        /// statistic under its own name (the *Types lists below).
        /// </summary>
        /// <param name="types">The names of the statistic.</param>
        /// <returns>The statistic, or null when the device family computes none.</returns>
        private ISummaryStatistic GetDeviceStatistic(StatisticType[] types)
        {
            // ContainsKey is checked before the indexer, so an absent key moves on to the next
            // alternative instead of reading a missing entry.
            if (this.DeviceStatistics != null)
            {
                foreach (StatisticType type in types)
                {
                    if (this.DeviceStatistics.ContainsKey(type))
                        return this.DeviceStatistics[type];
                }
            }
            return null;
        }

        /// <summary>
        /// Each array lists alternative keys for one statistic in order of preference, and
        /// GetDeviceStatistic returns the first key present. Example: a dictionary that holds both
        /// PeakPressure and CpapAvePeak yields PeakPressure for PeakPressureTypes, because it comes
        /// earlier.
        /// </summary>
        private static readonly StatisticType[] MeanPressureTypes = { StatisticType.MeanPressure, StatisticType.CPAPMeanPressureAvgAllNights, StatisticType.CpapMean };
        private static readonly StatisticType[] PeakPressureTypes = { StatisticType.AvgPeakPressureforUsageDays, StatisticType.PeakPressure, StatisticType.CPAPAvgPeakAvgPressure, StatisticType.CpapAvePeak };
        private static readonly StatisticType[] NinetyPercentPressureTypes = { StatisticType.AvgMin90PercentPressure, StatisticType.Avg90PercentMinPressure, StatisticType.CPAP90PercentileAvgAllNights, StatisticType.CpapNintyPercent };
        private static readonly StatisticType[] LargeLeakTimeTypes = { StatisticType.AvgTimeInLeakPerDay, StatisticType.AverageTimeInLargeLeakPerDay, StatisticType.AvgTimeInLargeLeak, StatisticType.AvgLargeLeakTime, StatisticType.TimeInLargeLeakPerDay, StatisticType.TimeInLargeLeak, StatisticType.LargeLeak, StatisticType.AVERAGE_TIME_IN_LARGE_LEAK };
        private static readonly StatisticType[] NinetyPercentLeakTypes = { StatisticType.Average90PercentLeak, StatisticType.Leak95Percentile };
        private static readonly StatisticType[] AverageLeakTypes = { StatisticType.AverageMaximumLeak, StatisticType.LeakAvg, StatisticType.AverageLeak };
        private static readonly StatisticType[] ApneaTimeTypes = { StatisticType.AvgTimeinApneaPerDay, StatisticType.AverageTimeInApneaPerDay, StatisticType.TimeInApnea, StatisticType.Apnea };
        private static readonly StatisticType[] AhiTypes = { StatisticType.AverageAHI, StatisticType.ApneaHypopneaIndex, StatisticType.AHI, StatisticType.Ahi, StatisticType.TotalAHI, StatisticType.AHI_INDEX, StatisticType.AHI_STATISTIC_TYPE };

        #endregion

        #region 1:M methods

        /// <summary>
        /// Gets the device statistics.
        /// </summary>
        /// <param name="tdrl">The TherapyDataReportLogic.</param>
        /// <returns></returns>
        public SummaryStatisticsStatus GetDeviceStatistics(TherapyDataReportLogic tdrl)
        {
            // Status starts at NoData and becomes Ok only when a non-empty dictionary is left at
            // the end. CurrentReportLogic is reset to None, which is the value kept when no probe
            // below has data.
            SummaryStatisticsStatus status = SummaryStatisticsStatus.NoData;
            this.CurrentReportLogic = DeviceReportLogic.None;
            try
            {
                // Each device-family logic is built on the same report logic and probed in turn. A
                // family with data replaces DeviceStatistics and CurrentReportLogic with its own
                // statistic group, so when several families have data the last one in this order
                // wins.
                BiPAPautoSVReportLogic SV = new BiPAPautoSVReportLogic(tdrl);
                if (SV.HasData)
                {
                    this.DeviceStatistics = SV.GetStatisticGroup(StatisticGroup.AutosvSummarystats);
                    this.CurrentReportLogic = DeviceReportLogic.BipapAutoSV;
                }
                SV.Dispose();
                SV = null;

                BiPapAutoSVAdvancedReportLogic AdvSV = new BiPapAutoSVAdvancedReportLogic(tdrl);
                if (AdvSV.HasData)
                {
                    this.DeviceStatistics = AdvSV.GetStatisticGroup(StatisticGroup.AutosvadvancedSummarystats);
                    this.CurrentReportLogic = DeviceReportLogic.BipapAutosvAdvanced;
                }
                AdvSV.Dispose();
                AdvSV = null;

                BiPapAutoSV4ReportLogic sv4 = new BiPapAutoSV4ReportLogic(tdrl);
                if (sv4.HasData)
                {
                    this.DeviceStatistics = sv4.GetStatisticGroup(StatisticGroup.BIPAPAutoSV4Therapy);
                    this.CurrentReportLogic = DeviceReportLogic.Autosv4;
                }
                sv4.Dispose();
                sv4 = null;

                // The vent group is only a starting point for vent data: GetVentStatistics may
                // replace it or merge mode statistics into it.
                VentReportLogic vent = new VentReportLogic(tdrl);
                if (vent.HasData)
                {
                    this.DeviceStatistics = vent.GetStatisticGroup(StatisticGroup.BIPAPV30Avaps);
                    // Leak values are cached from the vent group before GetVentStatistics can
                    // replace DeviceStatistics, except when V2Vent1 or V2Vent3 is among the
                    // sources; in that case the cache is filled afterwards, from whatever
                    // statistics GetVentStatistics left.
                    if (this.DataSources != null && !this.DataSources.Contains(DeviceDataSource.V2Vent1) && !this.DataSources.Contains(DeviceDataSource.V2Vent3))
                        this.GetLeakValues();
                    this.CurrentReportLogic = DeviceReportLogic.Bipapv30;
                    this.GetVentStatistics(tdrl);
                    if (this.DataSources != null)
                    {
                        if (this.DataSources.Contains(DeviceDataSource.V2Vent1) || this.DataSources.Contains(DeviceDataSource.V2Vent3))
                            this.GetLeakValues();
                    }
                }

                vent.Dispose();
                vent = null;

                // Like the first three probes, this one replaces the dictionary without caching
                // leak values, so the leak cells fall back to its statistics.
                Summary.XPAPSimpleAutoCPAPReportLogic xpapSAutoCpap = new Summary.XPAPSimpleAutoCPAPReportLogic(tdrl);
                if (xpapSAutoCpap.HasData)
                {
                    this.DeviceStatistics = xpapSAutoCpap.GetStatisticGroup(StatisticGroup.AutoCpapTitration);
                    this.CurrentReportLogic = DeviceReportLogic.XPAPSummarySAC;
                }
                xpapSAutoCpap.Dispose();
                xpapSAutoCpap = null;

                XPAPSuperReportLogic xpapSuper = new XPAPSuperReportLogic(tdrl);
                if (xpapSuper.HasData)
                {
                    this.DeviceStatistics = xpapSuper.GetStatisticGroup(StatisticGroup.AllData);
                    // Leaks are cached from the AllData group before GetXpapStatistics can swap in
                    // a mode-specific group, so the aggregate leak cells keep the AllData values.
                    this.GetLeakValues();
                    this.CurrentReportLogic = DeviceReportLogic.XPAPSuper;
                    this.GetXpapStatistics(tdrl);
                }
                xpapSuper.Dispose();
                xpapSuper = null;

                NirvanaReportLogic nirvana = new NirvanaReportLogic(tdrl);
                if (nirvana.HasData)
                {
                    this.DeviceStatistics = nirvana.GetStatisticGroup(StatisticGroup.Nirvana);
                    // Same ordering as the XPAP branch: leaks are cached from the Nirvana group
                    // before the Nirvana mode probes can replace it.
                    this.GetLeakValues();
                    this.CurrentReportLogic = DeviceReportLogic.Nirvana;
                    this.GetNirvanaStatistics(tdrl);
                }

                if (this.DeviceStatistics != null && this.DeviceStatistics.Count > 0)
                    status = SummaryStatisticsStatus.Ok;
            }
            catch (Exception)
            {
                // An exception stops the remaining probes; whatever an earlier probe stored stays
                // in DeviceStatistics, and the status reports StatisticsNotCalculated.
                status = SummaryStatisticsStatus.StatisticsNotCalculated;
            }
            finally
            {
                // Guarantees a non-null dictionary for the getters and for AddDailyKludge, which
                // reads Count without a null check.
                if (this.DeviceStatistics == null)
                    this.DeviceStatistics = new Dictionary<StatisticType, ISummaryStatistic>();
            }
            return status;
        }

        /// <summary>
        /// Gets the daily data.
        /// </summary>
        /// <param name="tdrl">The TherapyDataReportLogic.</param>
        /// <param name="pstd">The PSTD.</param>
        /// <returns></returns>
        public List<TherapyCSVExport> GetDailyData(TherapyDataReportLogic tdrl, PatientSummarizedTherapyData pstd)
        {
            // Rows are collected here; if anything inside the try throws, the error is logged and
            // the rows gathered so far are returned.
            var csvDailyExports = new List<TherapyCSVExport>();
            try
            {
                this.TherapyDataLogic = tdrl;
                this.DataSources = GetDeviceDataSources(this.TherapyDataLogic);
                TherapyCSVExport csvExport = null;

                // Both bounds are inclusive: dt starts at the selection start and advances one day
                // at a time while it is not past the end. Example: a start and an end three days
                // apart yield at most four rows.
                DateTime dt = this.TherapyDataLogic.SelectionStartDate;
                DateTime enddt = this.TherapyDataLogic.SelectionEndDate;

                SummarizedDay day = new SummarizedDay();
                TimeSpan tsDuration = this.ZeroTime;

                // Device statistics and the report family are worked out once for the whole
                // selection, so the AddDailyKludge decisions for every day use the same aggregate
                // statistics and CurrentReportLogic.
                GetDeviceStatistics(this.TherapyDataLogic);
                List<DateTime> InactiveDays = this.TherapyDataLogic.InactiveDays;

                while (dt <= enddt)
                {
                    csvExport = new TherapyCSVExport();
                    csvExport.PatientUUID = tdrl.PatientDemographics.FacilityPatientID;
                    csvExport.FirstName = tdrl.PatientDemographics.FirstName;
                    csvExport.LastName = tdrl.PatientDemographics.LastName;
                    // A daily row holds the single date in LocalCulture's short date pattern where
                    // the aggregate row holds its period text.
                    csvExport.DateRange = dt.ToString("d", LocalCulture);
                    day = null;
                    // The day is found by exact DateTime key, so the keys must equal dt including
                    // its time of day. A pstd that is not PatientSummarizedTherapyDataV4 throws
                    // InvalidCastException, which ends the loop through the catch below.
                    if (((PatientSummarizedTherapyDataV4)pstd).SummarizedDays.Keys.Contains(dt))
                    {
                        day = ((PatientSummarizedTherapyDataV4)pstd).SummarizedDays[dt];
                    }
                    // Days without summarized data and days listed as inactive produce no row at
                    // all, rather than a row of NA cells.
                    if (day == null || InactiveDays.Contains(dt))
                    {
                        // The date advances before continue, so a skipped day does not stop the
                        // loop from moving forward.
                        dt = dt.AddDays(1d);
                        continue;
                    }
                    else
                    {
                        // A BlowerTimeDuration of -1 marks a day without usage; that day gets the
                        // fixed zero-usage row and skips the daily kludge. This check reads blower
                        // time even when compliance is reported by connect time.
                        if (((SummarizedDayV6)day).BlowerTimeDuration == -1f)
                            csvExport = FillZeroUsageDay(csvExport);
                        else
                        {
                            csvExport.AutoCPAPMeanPressure = this.GetDailyAutoCpapMeanPressure(day);
                            csvExport.AutoCPAPAveragePeakPressure = this.GetDailyAutoCpapPeakPressure(day);
                            csvExport.Average90PercentLeak = this.GetDailyAvg90PercentLeak(day);
                            csvExport.AverageAHI = GetDailyAvgAHI(day);
                            csvExport.AverageLeak = this.GetDailyAverageLeak(day);
                            csvExport.AveragePressureLE90PercentOfTime = this.GetDailyPressureLE90Percent(day);
                            csvExport.AverageTimeInLargeLeakPerDay = this.GetDailyTimeInLargeLeak(day);
                            // One usage span fills all the usage-duration cells, since average,
                            // cumulative, maximum and minimum usage for a single day are the same
                            // value.
                            tsDuration = this.GetDailyUsageTimeSpan(day);
                            csvExport.AverageUsageAllDays = this.GetDailyUsage(tsDuration);
                            csvExport.AverageUsageDaysUsed = csvExport.AverageUsageAllDays;
                            csvExport.CumulativeUsage = csvExport.AverageUsageAllDays;
                            // Day counts become "1" or "0". Example: 2 h 30 min of usage gives
                            // DaysWithDeviceUsage "1" and DaysWithoutDeviceUsage "0"; a zero span
                            // gives the opposite.
                            csvExport.DaysWithDeviceUsage = tsDuration > ZeroTime ? "1" : "0";
                            csvExport.DaysWithoutDeviceUsage = tsDuration == ZeroTime ? "1" : "0";
                            csvExport.MaximumUsageOneDay = csvExport.AverageUsageAllDays;
                            csvExport.MinimumUsageOneDay = csvExport.AverageUsageAllDays;
                            // Selectors 0, 1 and 2 ask GetDailyUsagePercentage for the
                            // meets-minimum, below-minimum and any-usage tests, each giving 100 or
                            // 0 percent for the day.
                            csvExport.PercentDaysGEMinUsage = this.GetDailyUsagePercentage(0, tsDuration);
                            csvExport.PercentDaysLTMinUsage = this.GetDailyUsagePercentage(1, tsDuration);
                            csvExport.PercentDaysWithDeviceUsage = this.GetDailyUsagePercentage(2, tsDuration);

                            // The kludge runs last because it compares the formatted pressure
                            // cells with a formatted zero and overwrites cells according to data
                            // source and report family.
                            csvExport = AddDailyKludge(csvExport);
                        }
                        csvDailyExports.Add(csvExport);
                        dt = dt.AddDays(1d);
                    }
                }
            }
            catch (Exception e)
            {
                // Only the message and the exception type are logged; the method then returns
                // normally with the rows built before the failure.
                Log.LogError(e.Message, e.GetType());
            }
            return csvDailyExports;
        }

        #endregion

        #region CSV Export/File Helper Methods

        /// <summary>
        /// Gets the headers string.
        /// </summary>
        /// <param name="columnList">The column list.</param>
        /// <param name="minTherapyHours">The min therapy hours.</param>
        /// <returns></returns>
        public string GetHeadersString(List<TherapyDataCSVExportColumnName> columnList, int minTherapyHours)
        {
            // Each header comes from the resources under "TherapyDataCSVExportColumnNames_" plus
            // the enum name, matched without regard to case because the constructor set
            // IgnoreCase. The two minimum-usage headers are format templates that receive
            // minTherapyHours; for example 4 is inserted as the text "4" formatted with
            // LocalCulture.
            StringBuilder outputString = new StringBuilder();
            if (columnList != null && columnList.Count > 0)
            {
                string listSeparator = this.LocalCulture.TextInfo.ListSeparator;
                string columnName = null;
                foreach (TherapyDataCSVExportColumnName name in columnList)
                {
                    columnName = "TherapyDataCSVExportColumnNames_" + name;
                    if (name == TherapyDataCSVExportColumnName.PercentDaysGEMinUsage || name == TherapyDataCSVExportColumnName.PercentDaysLTMinUsage)
                    {
                        string header = Properties.Resources.ResourceManager.GetString(columnName, LocalCulture);
                        outputString.Append(string.Format(header, minTherapyHours.ToString(LocalCulture)));
                    }
                    else
                    {
                        outputString.Append(Properties.Resources.ResourceManager.GetString(columnName, LocalCulture));
                    }
                    outputString.Append(listSeparator);
                }
                // Every column appended a separator, so the final character is removed and the
                // line ends with CRLF; a null or empty column list returns an empty string.
                outputString.Remove(outputString.Length - 1, 1);
                outputString.Append("\r\n");
            }
            return outputString.ToString();
        }

        /// <summary>
        /// Gets the row string.
        /// </summary>
        /// <param name="columnList">The column list.</param>
        /// <param name="currentRow">The current row.</param>
        /// <returns></returns>
        public string GetRowString(List<TherapyDataCSVExportColumnName> columnList, TherapyCSVExport currentRow)
        {
            // Cells are written in columnList order, so they line up with GetHeadersString for the
            // same list. Only the patient ID and the names pass through StripBadChars; all other
            // cells are written exactly as the getters formatted them.
            StringBuilder outputString = new StringBuilder();
            if (columnList != null && columnList.Count > 0)
            {
                string listSeparator = this.LocalCulture.TextInfo.ListSeparator;
                foreach (TherapyDataCSVExportColumnName name in columnList)
                {
                    // A column without a case here still gets its separator, leaving an empty
                    // cell, so later cells stay aligned with the headers.
                    switch (name)
                    {
                        case TherapyDataCSVExportColumnName.AutoCpapMeanPressure:
                            outputString.Append(currentRow.AutoCPAPMeanPressure);
                            break;
                        case TherapyDataCSVExportColumnName.AutoCpapAveragePeakPressure:
                            outputString.Append(currentRow.AutoCPAPAveragePeakPressure);
                            break;
                        case TherapyDataCSVExportColumnName.Average90PercentLeak:
                            outputString.Append(currentRow.Average90PercentLeak);
                            break;
                        case TherapyDataCSVExportColumnName.AverageAHI:
                            outputString.Append(currentRow.AverageAHI);
                            break;
                        case TherapyDataCSVExportColumnName.AverageLeak:
                            outputString.Append(currentRow.AverageLeak);
                            break;
                        case TherapyDataCSVExportColumnName.AvgPressureLE90PercentOfTime:
                            outputString.Append(currentRow.AveragePressureLE90PercentOfTime);
                            break;
                        case TherapyDataCSVExportColumnName.AverageTimeInLargeLeakPerDay:
                            outputString.Append(currentRow.AverageTimeInLargeLeakPerDay);
                            break;
                        case TherapyDataCSVExportColumnName.AverageUsageAllDays:
                            outputString.Append(currentRow.AverageUsageAllDays);
                            break;
                        case TherapyDataCSVExportColumnName.AverageUsageDaysUsed:
                            outputString.Append(currentRow.AverageUsageDaysUsed);
                            break;
                        case TherapyDataCSVExportColumnName.CumulativeUsageHours:
                            outputString.Append(currentRow.CumulativeUsage);
                            break;
                        case TherapyDataCSVExportColumnName.DateRange:
                            outputString.Append(currentRow.DateRange);
                            break;
                        case TherapyDataCSVExportColumnName.DaysWithDeviceUsage:
                            outputString.Append(currentRow.DaysWithDeviceUsage);
                            break;
                        case TherapyDataCSVExportColumnName.DaysWithoutDeviceUsage:
                            outputString.Append(currentRow.DaysWithoutDeviceUsage);
                            break;
                        case TherapyDataCSVExportColumnName.FirstName:
                            outputString.Append(this.StripBadChars(currentRow.FirstName));
                            break;
                        case TherapyDataCSVExportColumnName.LastName:
                            outputString.Append(this.StripBadChars(currentRow.LastName));
                            break;
                        case TherapyDataCSVExportColumnName.MaximumUsageOneDay:
                            outputString.Append(currentRow.MaximumUsageOneDay);
                            break;
                        case TherapyDataCSVExportColumnName.MinimumUsageOneDay:
                            outputString.Append(currentRow.MinimumUsageOneDay);
                            break;
                        case TherapyDataCSVExportColumnName.PatientUUID:
                            outputString.Append(this.StripBadChars(currentRow.PatientUUID));
                            break;
                        case TherapyDataCSVExportColumnName.PercentDaysGEMinUsage:
                            outputString.Append(currentRow.PercentDaysGEMinUsage);
                            break;
                        case TherapyDataCSVExportColumnName.PercentDaysLTMinUsage:
                            outputString.Append(currentRow.PercentDaysLTMinUsage);
                            break;
                        case TherapyDataCSVExportColumnName.PercentDaysWithDeviceUsage:
                            outputString.Append(currentRow.PercentDaysWithDeviceUsage);
                            break;
                    }
                    outputString.Append(listSeparator);
                }

                // Same trailing-separator removal and CRLF line ending as the header line.
                outputString.Remove(outputString.Length - 1, 1);
                outputString.Append("\r\n");
            }
            return outputString.ToString();
        }

        /// <summary>
        /// Creates the export file name.
        /// </summary>
        /// <param name="patientUUID">The patient UUID.</param>
        /// <param name="firstName">The first name.</param>
        /// <param name="lastName">The last name.</param>
        /// <returns></returns>
        public string CreateExportFileName(string patientUUID, string firstName, string lastName)
        {
            // Each part is cleaned the same way: the regex removes *, :, <, >, ?, | and double
            // quotes, the result is cut to at most 80 characters, and StripBadChars then removes
            // slashes, backslashes, quotes and commas. A null argument throws from the regex call.
            System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant;
            System.Text.RegularExpressions.Regex replace = new System.Text.RegularExpressions.Regex("[*:<>?|\"]", options);
            patientUUID = replace.Replace(patientUUID, "");
            if (patientUUID.Length > 80)
            {
                patientUUID = patientUUID.Substring(0, 80);
            }

            firstName = replace.Replace(firstName, "");
            if (firstName.Length > 80)
            {
                firstName = firstName.Substring(0, 80);
            }

            lastName = replace.Replace(lastName, "");
            if (lastName.Length > 80)
            {
                lastName = lastName.Substring(0, 80);
            }

            //lets strip here
            firstName = this.StripBadChars(firstName);
            lastName = this.StripBadChars(lastName);
            patientUUID = this.StripBadChars(patientUUID);

            // The timestamp uses local time: the year, then month, day, hour (0 to 23), minute and
            // second, each padded to two digits, so a name looks like
            // ID_First_Last_YYYYMMDDhhmmss.csv; month 3 becomes "03".
            char zero = '0';
            DateTime reportDate = DateTime.Now;
            StringBuilder fileNameBuilder = new StringBuilder();
            fileNameBuilder.Append(patientUUID);
            fileNameBuilder.Append("_");
            fileNameBuilder.Append(firstName);
            fileNameBuilder.Append("_");
            fileNameBuilder.Append(lastName);
            fileNameBuilder.Append("_");
            fileNameBuilder.Append(reportDate.Year.ToString());
            fileNameBuilder.Append(reportDate.Month.ToString().PadLeft(2, zero));
            fileNameBuilder.Append(reportDate.Day.ToString().PadLeft(2, zero));
            fileNameBuilder.Append(reportDate.Hour.ToString().PadLeft(2, zero));
            fileNameBuilder.Append(reportDate.Minute.ToString().PadLeft(2, zero));
            fileNameBuilder.Append(reportDate.Second.ToString().PadLeft(2, zero));
            fileNameBuilder.Append(".csv");
            return fileNameBuilder.ToString();
        }

        /// <summary>
        /// Percents the encode.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns></returns>
        public string PercentEncode(string fileName)
        {
            // Patterns are applied in list order. % comes first, so the percent signs introduced
            // by later replacements are not encoded again. Example: "a b%" becomes "a b%25" and
            // then "a%20b%25".
            List<string> patterns = new List<String>();
            List<String> replaceStrings = new List<String>();

            patterns.Add(@"[%]");
            replaceStrings.Add("%25");

            patterns.Add(@"[&]");
            replaceStrings.Add("%26");

            patterns.Add(@"[#]");
            replaceStrings.Add("%23");

            patterns.Add(@"[{]");
            replaceStrings.Add("%7B");

            patterns.Add(@"[}]");
            replaceStrings.Add("%7D");

            patterns.Add(@"[~]");
            replaceStrings.Add("%7E");

            patterns.Add(@"[`]");
            replaceStrings.Add("%60");

            patterns.Add(@"[;]");
            replaceStrings.Add("%3B");

            patterns.Add(@"[@]");
            replaceStrings.Add("%40");

            patterns.Add(@"[=]");
            replaceStrings.Add("%3D");

            patterns.Add(@"[$]");
            replaceStrings.Add("%24");

            patterns.Add(@"[|]");
            replaceStrings.Add("%7C");

            // Space, <, > and : need no character class because they have no special meaning in a
            // regex; the bracketed entries make characters such as $ and | literal.
            patterns.Add(@" ");
            replaceStrings.Add("%20");

            patterns.Add(@"<");
            replaceStrings.Add("%3C");

            patterns.Add(@">");
            replaceStrings.Add("%3E");

            patterns.Add(@":");
            replaceStrings.Add("%3A");

            int max = patterns.Count;
            System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.CultureInvariant;
            for (int i = 0; i < max; i++)
            {
                System.Text.RegularExpressions.Regex _regex = new System.Text.RegularExpressions.Regex(patterns[i], options);
                fileName = _regex.Replace(fileName, replaceStrings[i]);
            }

            return fileName;
        }

        #endregion

        #region Daily Methods
        /// <summary>
        /// Gets the daily auto CPAP peak pressure.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyAutoCpapPeakPressure(SummarizedDay summaryDay)
        {
            string pressure = this.LocalNA;
            try
            {
                float peakPressure;
                // The day is cast to SummarizedDayV6. A statistic counts only when the lookup
                // succeeds and its value is not the -1 marker, and it is then formatted as a
                // pressure with one decimal. Any failure, including a failed cast, yields the NA
                // text.
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.PeakPressure, out peakPressure);
                if (compare && peakPressure != -1f)
                {
                    pressure = this.TherapyDataLogic.FormatPressureValue(peakPressure, 1);
                }
            }
            catch (Exception)
            {
                pressure = this.LocalNA;
            }
            return pressure;
        }

        /// <summary>
        /// Gets the daily auto CPAP mean pressure.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyAutoCpapMeanPressure(SummarizedDay summaryDay)
        {
            string pressure = this.LocalNA;
            try
            {
                float meanPressure;
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.MeanPressure, out meanPressure);
                if (compare && meanPressure != -1f)
                {
                    pressure = this.TherapyDataLogic.FormatPressureValue(meanPressure, 1);
                }
            }
            catch (Exception)
            {
                pressure = this.LocalNA;
            }
            return pressure;
        }

        /// <summary>
        /// Gets the daily AVG90 percent leak.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyAvg90PercentLeak(SummarizedDay summaryDay)
        {
            string leak = this.LocalNA;
            try
            {
                float ninetyPercentLeak;
                // Leak values are formatted with FormatAverage to one decimal instead of the
                // pressure formatter.
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.NinetyPercentLeak, out ninetyPercentLeak);
                if (compare && ninetyPercentLeak != -1f)
                {
                    leak = this.TherapyDataLogic.FormatAverage(ninetyPercentLeak, 1);
                }
            }
            catch (Exception)
            {
                leak = this.LocalNA;
            }
            return leak;
        }

        private string GetDailyAvgAHI(SummarizedDay summaryDay)
        {
            string ahi = this.LocalNA;
            try
            {
                // The flag returned by the lookup is ignored; only the -1 marker decides whether
                // the day has an AHI. The value is formatted with one decimal, unlike the
                // aggregate AHI cell.
                float dailyAhi = -1;
                ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.DailyAHI, out dailyAhi);
                if (dailyAhi != -1f)
                {
                    ahi = this.TherapyDataLogic.FormatAverage(dailyAhi, 1);
                }
            }
            catch (Exception)
            {
                ahi = this.LocalNA;
            }
            return ahi;
        }
        /// <summary>
        /// Gets the daily average leak.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyAverageLeak(SummarizedDay summaryDay)
        {
            string leak = this.LocalNA;
            try
            {
                float averageLeak;
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.AverageLeak, out averageLeak);
                if (compare && averageLeak != -1f)
                {
                    leak = this.TherapyDataLogic.FormatAverage(averageLeak, 1);
                }
            }
            catch (Exception)
            {
                leak = this.LocalNA;
            }
            return leak;
        }

        /// <summary>
        /// Gets the daily pressure LE90 percent.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyPressureLE90Percent(SummarizedDay summaryDay)
        {
            string pressure = this.LocalNA;
            try
            {
                float pressureLe90Percent;
                // The 90 percent pressure uses the pressure formatter, like the daily mean and
                // peak pressure cells.
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.PressureLE90Percent, out pressureLe90Percent);
                if (compare && pressureLe90Percent != -1f)
                {
                    pressure = this.TherapyDataLogic.FormatPressureValue(pressureLe90Percent, 1);
                }
            }
            catch (Exception)
            {
                pressure = this.LocalNA;
            }
            return pressure;
        }

        /// <summary>
        /// Gets the daily time in apnea.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyTimeInApnea(SummarizedDay summaryDay)
        {
            string apnea = this.LocalNA;
            try
            {
                float intTimeinApneaPerDay;
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.InAPNEAStart, out intTimeinApneaPerDay);
                if (compare && intTimeinApneaPerDay != -1f)
                {
                    // The statistic holds seconds as a float and is rounded to whole seconds
                    // before it becomes a TimeSpan. Math.Round rounds halves to the even number,
                    // so 12.5 becomes 12 and 13.5 becomes 14.
                    int secondsCount = (int)Math.Round(intTimeinApneaPerDay);
                    TimeSpan dur = new TimeSpan(0, 0, 0, secondsCount, 0);
                    apnea = this.TherapyDataLogic.FormatDuration(dur);
                }
            }
            catch (Exception)
            {
                apnea = this.LocalNA;
            }
            return apnea;
        }

        /// <summary>
        /// Gets the daily time in large leak.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private string GetDailyTimeInLargeLeak(SummarizedDay summaryDay)
        {
            string leak = this.LocalNA;
            try
            {
                float timeInLeak;
                bool compare = ((SummarizedDayV6)summaryDay).GetSummarizedDayStatistic(Statistics.TimeForLargeLeak, out timeInLeak);
                if (compare && timeInLeak != -1f)
                {
                    // Same seconds conversion as the apnea getter: 90.6 seconds rounds to 91 and
                    // is formatted as a duration of 1 minute 31 seconds.
                    int secondsCount = (int)Math.Round(timeInLeak);
                    TimeSpan dur = new TimeSpan(0, 0, 0, secondsCount, 0);
                    leak = this.TherapyDataLogic.FormatDuration(dur);
                }
            }
            catch (Exception)
            {
                leak = this.LocalNA;
            }
            return leak;
        }

        /// <summary>
        /// Gets the daily usage.
        /// </summary>
        /// <param name="dailyUsage">The daily usage.</param>
        /// <returns></returns>
        private string GetDailyUsage(TimeSpan dailyUsage)
        {
            string dayUsage = this.LocalNA;
            try
            {
                // Only the formatting can fail here; the span itself comes from
                // GetDailyUsageTimeSpan, which catches its own exceptions.
                dayUsage = this.TherapyDataLogic.FormatDuration(dailyUsage);
            }
            catch (Exception)
            {
                dayUsage = this.LocalNA;
            }
            return dayUsage;
        }

        /// <summary>
        /// Gets the daily usage percentage.
        /// </summary>
        /// <param name="comptype">The comptype.</param>
        /// <param name="dailyUsage">The daily usage.</param>
        /// <returns></returns>
        private string GetDailyUsagePercentage(int comptype, TimeSpan dailyUsage)
        {
            string percentage = this.LocalNA;
            // Both possible cell texts and the threshold are computed before the try, so an
            // exception from them reaches the caller's catch instead of producing the NA text.
            string percent = this.TherapyDataLogic.FormatPercent(100d, 1);
            string percent0 = this.TherapyDataLogic.FormatPercent(0d, 1);
            // The threshold drops the fractional part of MinimumComplianceHours: 4.5 hours becomes
            // a 4-hour span, so a day with exactly 4 hours of usage counts as meeting it.
            TimeSpan compliance = new TimeSpan((int)Math.Floor(this.TherapyDataLogic.MinimumComplianceHours), 0, 0);
            try
            {
                // Selector 0 reports 100 percent when usage meets the threshold, 1 when usage is
                // below it, and 2 when there is any usage at all; any other selector leaves the NA
                // text.
                switch (comptype)
                {
                    case 0:
                        if (dailyUsage >= compliance)
                            percentage = percent;
                        else
                            percentage = percent0;
                        break;
                    case 1:
                        if (dailyUsage < compliance)
                            percentage = percent;
                        else
                            percentage = percent0;
                        break;
                    case 2:
                        if (dailyUsage > this.ZeroTime)
                            percentage = percent;
                        else
                            percentage = percent0;
                        break;
                }
            }
            catch (Exception)
            {
                percentage = this.LocalNA;
            }
            return percentage;
        }

        /// <summary>
        /// Gets the daily usage time span.
        /// </summary>
        /// <param name="summaryDay">The summary day.</param>
        /// <returns></returns>
        private TimeSpan GetDailyUsageTimeSpan(SummarizedDay summaryDay)
        {
            // Seconds come from blower time or connect time depending on
            // ReportComplianceByBlowerTime; -1 marks no value and leaves the span at zero.
            TimeSpan usageDuration = this.ZeroTime;
            try
            {
                float seconds;
                if (this.TherapyDataLogic.ReportComplianceByBlowerTime)
                {
                    seconds = ((SummarizedDayV6)summaryDay).BlowerTimeDuration;
                }
                else
                {
                    seconds = ((SummarizedDayV6)summaryDay).ConnectTimeDuration;
                }
                if (seconds != -1f)
                {
                    // The float is split into whole seconds and milliseconds. Example: 3725.5
                    // gives 3725 seconds and 500 milliseconds, which is 1 hour, 2 minutes and 5.5
                    // seconds.
                    int intSeconds = (int)Math.Floor(seconds);
                    int fraction = (int)Math.Floor((seconds - intSeconds) * 1000);
                    usageDuration = new TimeSpan(0, 0, 0, intSeconds, fraction);
                }
            }
            catch (Exception)
            {
                // On any failure, such as a day that is not SummarizedDayV6, usage counts as zero,
                // which the daily row then reports as a day without usage.
                usageDuration = this.ZeroTime;
            }
            return usageDuration;
        }

        #endregion

        #region Private helpers

        /// <summary>
        /// fills the container with no data.
        /// </summary>
        /// <param name="csvExport">The CSV export.</param>
        /// <returns></returns>
        private TherapyCSVExport FillContainerWithNoData(TherapyCSVExport csvExport)
        {
            // Only the statistic cells are overwritten; the identity, date range and usage-day
            // counts already set by GetAggregateData are left as they are.
            csvExport.PercentDaysWithDeviceUsage = this.LocalNA;
            csvExport.CumulativeUsage = this.LocalNA;
            csvExport.MaximumUsageOneDay = this.LocalNA;
            csvExport.MinimumUsageOneDay = this.LocalNA;
            csvExport.AverageUsageAllDays = this.LocalNA;
            csvExport.AverageUsageDaysUsed = this.LocalNA;
            csvExport.PercentDaysGEMinUsage = this.LocalNA;
            csvExport.PercentDaysLTMinUsage = this.LocalNA;
            csvExport.AutoCPAPMeanPressure = this.LocalNA;
            csvExport.AutoCPAPAveragePeakPressure = this.LocalNA;
            csvExport.AveragePressureLE90PercentOfTime = this.LocalNA;
            csvExport.AverageTimeInLargeLeakPerDay = this.LocalNA;
            csvExport.AverageTimeInApneaPerDay = this.LocalNA;
            csvExport.AverageAHI = this.LocalNA;
            csvExport.Average90PercentLeak = this.LocalNA;
            csvExport.AverageLeak = this.LocalNA;

            return csvExport;
        }

        /// <summary>
        /// Gets the vent statistics.
        /// </summary>
        /// <param name="tdrl">The reportlogic.</param>
        private void GetVentStatistics(TherapyDataReportLogic tdrl)
        {
            // Merlin is the base for vent data. Only when it has data are the five Omnilab modes
            // probed, and their statistics are merged into Merlin's dictionary instead of
            // replacing it, while CurrentReportLogic ends up as the last mode with data.
            MerlinReportLogic merlin = new MerlinReportLogic(tdrl);
            if (merlin.HasData)
            {
                this.DeviceStatistics = merlin.GetStatisticGroup(StatisticGroup.MerlinOverAllStatistics);
                this.CurrentReportLogic = DeviceReportLogic.MERLIN;

                OmniLabASVReportLogic OmnilaASV = new OmniLabASVReportLogic(tdrl);
                if (OmnilaASV.HasData)
                {
                    var DeviceStatisticsOmnilabMode = OmnilaASV.GetStatisticGroup(StatisticGroup.OMNILAB_ASV);
                    this.AddOmnilabModeStatsToDeviceStatistics(DeviceStatisticsOmnilabMode);
                    this.CurrentReportLogic = DeviceReportLogic.OmnilabASV;
                }
                OmnilaASV.Dispose();
                OmnilaASV = null;

                OmniLabAutoBiLevelReportlogic OmnilaAutoBiLevelAsv = new OmniLabAutoBiLevelReportlogic(tdrl);
                if (OmnilaAutoBiLevelAsv.HasData)
                {
                    var DeviceStatisticsOmnilabMode = OmnilaAutoBiLevelAsv.GetStatisticGroup(StatisticGroup.OMNILAB_AUTOBILEVEL);
                    this.AddOmnilabModeStatsToDeviceStatistics(DeviceStatisticsOmnilabMode);
                    this.CurrentReportLogic = DeviceReportLogic.OmnilabAutoBiLevel;
                }
                OmnilaAutoBiLevelAsv.Dispose();
                OmnilaAutoBiLevelAsv = null;

                OmniLabAutoCPAPReportLogic OmnilabAutoCpaP = new OmniLabAutoCPAPReportLogic(tdrl);
                if (OmnilabAutoCpaP.HasData)
                {
                    var DeviceStatisticsOmnilabMode = OmnilabAutoCpaP.GetStatisticGroup(StatisticGroup.OmnilabAutoCpap);
                    this.AddOmnilabModeStatsToDeviceStatistics(DeviceStatisticsOmnilabMode);
                    this.CurrentReportLogic = DeviceReportLogic.OmnilabAutoCpap;
                }
                OmnilabAutoCpaP.Dispose();
                OmnilabAutoCpaP = null;

                OmnilabBiLevelReportLogic OmnilabBiLevel = new OmnilabBiLevelReportLogic(tdrl);
                if (OmnilabBiLevel.HasData)
                {
                    var DeviceStatisticsOmnilabMode = OmnilabBiLevel.GetStatisticGroup(StatisticGroup.OmnilabBiLevel);
                    this.AddOmnilabModeStatsToDeviceStatistics(DeviceStatisticsOmnilabMode);
                    this.CurrentReportLogic = DeviceReportLogic.OmnilabBiLevel;
                }
                OmnilabBiLevel.Dispose();
                OmnilabBiLevel = null;

                OmniLabCPAPReportLogic OmnilabCpaP = new OmniLabCPAPReportLogic(tdrl);
                if (OmnilabCpaP.HasData)
                {
                    var DeviceStatisticsOmnilabMode = OmnilabCpaP.GetStatisticGroup(StatisticGroup.OmnilabCpap);
                    this.AddOmnilabModeStatsToDeviceStatistics(DeviceStatisticsOmnilabMode);
                    this.CurrentReportLogic = DeviceReportLogic.OmnilabCpap;
                }
                OmnilabCpaP.Dispose();
                OmnilabCpaP = null;
            }
            merlin.Dispose();
            merlin = null;

            // Harmony, Synchrony and Yoda replace the dictionary outright, so any of them with
            // data overrides the Merlin and Omnilab results; the last one with data wins.
            VentHarmonyReportLogic harmony = new VentHarmonyReportLogic(tdrl);
            if (harmony.HasData)
            {
                this.DeviceStatistics = harmony.GetStatisticGroup(StatisticGroup.VentilatorHarmon);
                this.CurrentReportLogic = DeviceReportLogic.Harmony;
            }
            harmony.Dispose();
            harmony = null;

            VentSynchronyReportLogic synchrony = new VentSynchronyReportLogic(tdrl);
            if (synchrony.HasData)
            {
                this.DeviceStatistics = synchrony.GetStatisticGroup(StatisticGroup.VentSynchrony);
                this.CurrentReportLogic = DeviceReportLogic.Synchrony;
            }
            synchrony.Dispose();
            synchrony = null;

            VentYodaSynchronyPlusReportLogic yoda = new VentYodaSynchronyPlusReportLogic(tdrl);
            if (yoda.HasData)
            {
                this.DeviceStatistics = yoda.GetStatisticGroup(StatisticGroup.YodaSynchronyPlus);
                this.CurrentReportLogic = DeviceReportLogic.YodaSyncPlus;
            }
            yoda.Dispose();
            yoda = null;

        }

        /// <summary>
        /// Merges without overwriting: a key that is already present keeps its existing value.
        /// Example: if DeviceStatistics holds LeakAvg and the mode group holds LeakAvg and AHI,
        /// only AHI is added. The dictionary is changed in place, so the merge goes into the object
        /// the Merlin logic returned.
        /// </summary>
        private void AddOmnilabModeStatsToDeviceStatistics(IDictionary<StatisticType, ISummaryStatistic> DeviceStatisticsOmnilabMode)
        {
            foreach (var omnilabMode in DeviceStatisticsOmnilabMode)
            {
                if (!this.DeviceStatistics.ContainsKey(omnilabMode.Key))
                {
                    this.DeviceStatistics.Add(omnilabMode.Key, omnilabMode.Value);
                }
            }
        }

        /// <summary>
        /// Gets the xpap statistics.
        /// </summary>
        /// <param name="tdrl">The reportlogic.</param>
        private void GetXpapStatistics(TherapyDataReportLogic tdrl)
        {
            // Four XPAP Super mode probes run in turn; each one with data replaces
            // DeviceStatistics and CurrentReportLogic, so the last mode in this order with data
            // decides the family.
            Summary.XPAPSuperAutoBiLevelReportLogic xpapSAutoBi = new Summary.XPAPSuperAutoBiLevelReportLogic(tdrl);
            if (xpapSAutoBi.HasData)
            {
                this.DeviceStatistics = xpapSAutoBi.GetStatisticGroup(StatisticGroup.XpapSuperAutoBilevel);
                this.CurrentReportLogic = DeviceReportLogic.XPAPAutoBilevel;
            }
            xpapSAutoBi.Dispose();
            xpapSAutoBi = null;

            Summary.XPAPSuperAutoCPAPReportLogic xpapSAutoCpap = new Summary.XPAPSuperAutoCPAPReportLogic(tdrl);
            if (xpapSAutoCpap.HasData)
            {
                this.DeviceStatistics = xpapSAutoCpap.GetStatisticGroup(StatisticGroup.XPAPSuperAutoCpap);
                this.CurrentReportLogic = DeviceReportLogic.XPAPAutoCpap;
            }
            xpapSAutoCpap.Dispose();
            xpapSAutoCpap = null;

            Summary.XPAPSuperBiLevelReportLogic xpapSupBi = new Summary.XPAPSuperBiLevelReportLogic(tdrl);
            if (xpapSupBi.HasData)
            {
                this.DeviceStatistics = xpapSupBi.GetStatisticGroup(StatisticGroup.XPAPSuperBiLevel);
                this.CurrentReportLogic = DeviceReportLogic.XPAPSuperBilevel;
            }
            xpapSupBi.Dispose();
            xpapSupBi = null;

            Summary.XPAPSuperCPAPReportLogic xpapSupCpap = new Summary.XPAPSuperCPAPReportLogic(tdrl);
            if (xpapSupCpap.HasData)
            {
                this.DeviceStatistics = xpapSupCpap.GetStatisticGroup(StatisticGroup.XPAPSuperCpap);
                this.CurrentReportLogic = DeviceReportLogic.XPAPSuperCpap;
            }
            xpapSupCpap.Dispose();
            xpapSupCpap = null;
        }

        /// <summary>
        /// Strips the bad chars.
        /// </summary>
        /// <param name="badString">The bad string.</param>
        /// <returns></returns>
        public string StripBadChars(string badString)
        {
            // Removes slashes, backslashes, single and double quotes, and commas. Commas would
            // split a cell when the list separator is a comma, and slashes would form a path in a
            // file name. A null input throws NullReferenceException.
            string returnString = badString;
            returnString = returnString.Replace("/", string.Empty);
            returnString = returnString.Replace("\\", string.Empty);
            returnString = returnString.Replace("\'", string.Empty);
            returnString = returnString.Replace("\"", string.Empty);
            returnString = returnString.Replace(",", string.Empty);
            return returnString;
        }

        /// <summary>
        /// Determines whether this instance has multiple data sources.
        /// </summary>
        /// <param name="therapyLogic">The therapy logic.</param>
        /// <returns>
        ///   <c>true</c> if this instance has multiple data sources; otherwise, <c>false</c>.
        /// </returns>
        public bool HasMultipleDataSources(TherapyDataReportLogic therapyLogic)
        {
            // Sets DataSources as a side effect. A single source never counts as multiple. With
            // two or more sources, any source from the UDF group makes the answer true; otherwise
            // CheckAgainstGroups decides whether all the sources belong to one allowed grouping.
            bool hasMultipleDataSources = false;
            this.DataSources = GetDeviceDataSources(therapyLogic);
            List<List<DeviceDataSource>> Groups = GetDataSourceGroupings();
            List<DeviceDataSource> UDFGroup = GetUDFGroup();
            if (this.DataSources.Count > 1)
            {
                foreach (DeviceDataSource item in this.DataSources)
                {
                    if (UDFGroup.Contains(item))
                    {
                        hasMultipleDataSources = true;
                        break;
                    }
                }
                if (!hasMultipleDataSources)
                {
                    hasMultipleDataSources = CheckAgainstGroups(this.DataSources, Groups);
                }
            }
            return hasMultipleDataSources;
        }

        /// <summary>
        /// Gets the leak values.
        /// </summary>
        private void GetLeakValues()
        {
            // Caches the three leak values from the current DeviceStatistics, so a later
            // replacement of the dictionary does not lose them. Each value is first reset to its
            // marker (-1 or zero), then set only when a statistic is found and parses; on any
            // exception all three return to their markers. Nothing changes while DeviceStatistics
            // is null.
            try
            {
                if (this.DeviceStatistics != null)
                {
                    this.AvgLeak = -1;
                    if (this.GetDeviceStatistic(AverageLeakTypes) != null)
                    {
                        float dblLeak;
                        string strLeak = this.GetDeviceStatistic(AverageLeakTypes).StatisticValue.ToString();
                        bool isFloat = float.TryParse(strLeak, out dblLeak);
                        if (isFloat)
                            this.AvgLeak = dblLeak;
                    }

                    this.Avg90percentLeak = -1;
                    if (this.GetDeviceStatistic(NinetyPercentLeakTypes) != null)
                    {
                        float dblLeak;
                        string strLeak = this.GetDeviceStatistic(NinetyPercentLeakTypes).StatisticValue.ToString();
                        bool isFloat = float.TryParse(strLeak, out dblLeak);
                        if (isFloat)
                            this.Avg90percentLeak = dblLeak;
                    }

                    this.TimeInLargeLeak = this.ZeroTime;
                    if (this.GetDeviceStatistic(LargeLeakTimeTypes) != null)
                    {
                        string strLeakTime = this.GetDeviceStatistic(LargeLeakTimeTypes).StatisticValue.ToString();
                        TimeSpan dblVal;
                        // TimeSpan.TryParse uses the current culture; a value such as "00:45:00"
                        // is cached as 45 minutes.
                        bool isTimespan = TimeSpan.TryParse(strLeakTime, out dblVal);
                        if (isTimespan)
                            this.TimeInLargeLeak = dblVal;
                    }
                }
            }
            catch (Exception)
            {
                this.Avg90percentLeak = -1;
                this.AvgLeak = -1;
                this.TimeInLargeLeak = this.ZeroTime;
            }
        }

        /// <summary>
        /// Adds the aggregate kludge.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        private TherapyCSVExport AddAggregateKludge(TherapyCSVExport data)
        {
            // Rules applied to the aggregate row according to data source. Example: sources
            // {C1UDF} clear the AHI and large-leak cells, and because C1 is absent and C1UDF is
            // not in the multi-source set, the 90 percent pressure cell is cleared too.
            try
            {
                bool isC1Datasource = this.DataSources.Contains(DeviceDataSource.C1);
                bool isMultiDatasource = this.DataSources.Contains(DeviceDataSource.VAPS) ||
                    this.DataSources.Contains(DeviceDataSource.V2APAP1) || this.DataSources.Contains(DeviceDataSource.ASV_UDF) ||
                    this.DataSources.Contains(DeviceDataSource.V1UDF) || this.DataSources.Contains(DeviceDataSource.V2Vent1) || this.DataSources.Contains(DeviceDataSource.V2Vent3);

                // The mean pressure counts as present when its formatted cell differs from the NA
                // text. Without C1 data, the 90 percent pressure cell survives only when one of
                // the six multi-source sources and that mean pressure are both present.
                bool hasAutocpapMeanPressureData = !string.Equals(data.AutoCPAPMeanPressure, this.LocalNA, StringComparison.Ordinal);

                if (!isC1Datasource)
                {
                    if (!isMultiDatasource || !hasAutocpapMeanPressureData)
                    {
                        data.AveragePressureLE90PercentOfTime = this.LocalNA;
                    }
                }

                bool isC1UdfDataSource = DataSources.Contains(DeviceDataSource.C1UDF);
                if (isC1UdfDataSource)
                {
                    data.AverageAHI = this.LocalNA;
                    data.AverageTimeInLargeLeakPerDay = this.LocalNA;
                }

                // V1XpapSuper data clears both CPAP pressure cells, whatever the getters found.
                bool isV1XpapSuper = DataSources.Contains(DeviceDataSource.V1XpapSuper);
                if (isV1XpapSuper)
                {
                    data.AutoCPAPAveragePeakPressure = this.LocalNA;
                    data.AutoCPAPMeanPressure = this.LocalNA;
                }

                // For the V2VentSingleRENonHeatedExpHose source the firmware's major.minor
                // decides: values below 2.03, such as 1.9 or 2.02, clear AHI, while 2.03 and above
                // keep it. A version string that cannot be parsed throws and lands in the catch,
                // which clears five cells.
                if (IsUdf2Vent0())
                {
                    float udf2Version = ParseFirmwareVersion(TherapyDataLogic.DeviceFirmwareVersion);
                    if (udf2Version < 2.03f)
                    {
                        data.AverageAHI = this.LocalNA;
                    }
                }

            }
            catch (Exception)
            {
                data.AveragePressureLE90PercentOfTime = this.LocalNA;
                data.AutoCPAPMeanPressure = this.LocalNA;
                data.AutoCPAPAveragePeakPressure = this.LocalNA;
                data.AverageAHI = this.LocalNA;
                data.AverageTimeInLargeLeakPerDay = this.LocalNA;
            }
            return data;
        }

        /// <summary>
        /// Gets the device data source groupings.
        /// </summary>
        /// <returns></returns>
        private List<List<DeviceDataSource>> GetDataSourceGroupings()
        {
            // Each inner list is a set of sources that may appear together and still count as one
            // device. Their order matters, because CheckAgainstGroups stops at the first grouping
            // that shares any source with the data.
            List<List<DeviceDataSource>> groupings = new List<List<DeviceDataSource>>();

            List<DeviceDataSource> tempList = new List<DeviceDataSource>();

            tempList.Add(DeviceDataSource.C1UDF);
            tempList.Add(DeviceDataSource.NoneInline);
            groupings.Add(tempList);
            tempList = null;

            tempList = new List<DeviceDataSource>();
            tempList.Add(DeviceDataSource.C1);
            tempList.Add(DeviceDataSource.V2VentSingleRHPort);
            groupings.Add(tempList);
            tempList = null;

            tempList = new List<DeviceDataSource>();
            tempList.Add(DeviceDataSource.GooseneckInlineFlowGenerator);

            tempList.Add(DeviceDataSource.MaskInBuiltFlowpath);
            groupings.Add(tempList);
            tempList = null;

            tempList = new List<DeviceDataSource>();
            tempList.Add(DeviceDataSource.OmnilabBiLevel);
            tempList.Add(DeviceDataSource.OmnilabAutoCPAP);
            tempList.Add(DeviceDataSource.OmnilabAutoBiLevel);

            groupings.Add(tempList);
            tempList = null;

            tempList = new List<DeviceDataSource>();
            tempList.Add(DeviceDataSource.X50PHBLF);
            tempList.Add(DeviceDataSource.X50PHFlex);

            groupings.Add(tempList);
            tempList = null;

            tempList = new List<DeviceDataSource>();
            tempList.Add(DeviceDataSource.DreamStationSmartFlex);
            tempList.Add(DeviceDataSource.DreamStationExtendPAP);
            groupings.Add(tempList);

            tempList = null;

            List<DeviceDataSource> list = new List<DeviceDataSource>() { DeviceDataSource.NirvanaBilevel, DeviceDataSource.NirvanaCPAP };
            groupings.Add(list);
            list = new List<DeviceDataSource>() { DeviceDataSource.NirvanaAutoTrial, DeviceDataSource.NirvanaExtendPAP };
            groupings.Add(list);
            list = null;

            return groupings;
        }

        /// <summary>
        /// Gets the UDF group.
        /// </summary>
        /// <returns></returns>
        private List<DeviceDataSource> GetUDFGroup()
        {
            // Any source in this list makes HasMultipleDataSources report multiple as soon as two
            // or more sources exist, whatever the other sources are.
            List<DeviceDataSource> UDFGroup = new List<DeviceDataSource>() { DeviceDataSource.ReservedUDF, DeviceDataSource.XpapMask,
                DeviceDataSource.V1UDF, DeviceDataSource.NirvanaAutoCPAP,
                DeviceDataSource.NirvanaAutoTrial, DeviceDataSource.NirvanaExtendPAP,
                DeviceDataSource.V2VentSingleRENonHeatedExpHose, DeviceDataSource.X20,
                DeviceDataSource.X90UINoseWBirds, DeviceDataSource.X90NasalConeWGroucho,
                DeviceDataSource.V2Vent1, DeviceDataSource.V2Vent3,
                DeviceDataSource.OmnilabCPAP, DeviceDataSource.V2APAP1,
                DeviceDataSource.OmnilabXPAPMask, DeviceDataSource.VAPS,
                DeviceDataSource.NirvanaSmartFlex, DeviceDataSource.NirvanaCPAPCheck,
                DeviceDataSource.ASV_UDF
            };
            return UDFGroup;
        }

        /// <summary>
        /// Checks the against groups.
        /// </summary>
        /// <param name="sourcesInData">The sources in data.</param>
        /// <param name="dataGroupings">The data groupings.</param>
        /// <returns></returns>
        private bool CheckAgainstGroups(List<DeviceDataSource> sourcesInData, List<List<DeviceDataSource>> dataGroupings)
        {
            // Starts at true. For each grouping in order it counts the data sources inside it: all
            // inside means one device and returns false, some but not all ends the search with
            // true, and none moves on. Examples: {C1, V2VentSingleRHPort} fully matches the second
            // grouping and returns false; {C1, X50PHFlex} partly matches it and returns true;
            // sources that touch no grouping return true.
            bool hasMultipleDataSources = true;
            int dsCount = sourcesInData.Count;
            int dsOverlap = 0;
            foreach (List<DeviceDataSource> group in dataGroupings)
            {
                dsOverlap = 0;
                foreach (DeviceDataSource ds in sourcesInData)
                {
                    if (group.Contains(ds))
                    {
                        dsOverlap++;
                    }
                }
                if (dsOverlap == dsCount)
                {
                    hasMultipleDataSources = false;
                    break;
                }
                else if (dsOverlap > 0)
                {
                    break;
                }
            }
            return hasMultipleDataSources;
        }

        /// <summary>
        /// Adds the daily kludge.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns></returns>
        private TherapyCSVExport AddDailyKludge(TherapyCSVExport data)
        {
            // Daily rules are applied in order, so later ones can override earlier ones. With no
            // device statistics both pressure cells are cleared; with statistics but no
            // mean-pressure key, only the mean cell is cleared.
            try
            {
                bool isNoStatsForDay = (this.DeviceStatistics.Count == 0);
                if (isNoStatsForDay)
                {
                    data.AutoCPAPAveragePeakPressure = this.LocalNA;
                    data.AutoCPAPMeanPressure = this.LocalNA;
                }
                else if (this.GetDeviceStatistic(MeanPressureTypes) == null)
                {
                    data.AutoCPAPMeanPressure = this.LocalNA;
                }

                // An XpapSuperC2 source clears both leak cells.
                if (this.IsCDB14())
                {
                    data.Average90PercentLeak = this.LocalNA;
                    data.AverageLeak = this.LocalNA;
                }

                // XPAP sources clear the 90 percent leak unless V1UDF is among them, and the basic
                // subset also clears the average leak.
                if (this.IsXpapDevice())
                {
                    if (!this.IsUDF_V1_XPAP_Super())
                        data.Average90PercentLeak = this.LocalNA;
                    if (this.IsBasic())
                        data.AverageLeak = this.LocalNA;
                }
                if (this.ShouldNotDisplay_AvgTimeLargeLeak())
                    data.AverageTimeInLargeLeakPerDay = this.LocalNA;
                // When HasCpapPeakAndMeanPressureData is false, a pressure cell that equals the
                // text FormatPressureValue gives for 0 is treated as missing and cleared; nonzero
                // values are kept.
                if (!this.HasCpapPeakAndMeanPressureData())
                {
                    string zeroDiplayValue = this.TherapyDataLogic.FormatPressureValue(0d, 1);
                    if (string.Equals(data.AutoCPAPAveragePeakPressure, zeroDiplayValue))
                    {
                        data.AutoCPAPAveragePeakPressure = this.LocalNA;
                    }
                    if (string.Equals(data.AutoCPAPMeanPressure, zeroDiplayValue))
                    {
                        data.AutoCPAPMeanPressure = this.LocalNA;
                    }
                }

                // Same firmware rule as the aggregate kludge: below 2.03 the day's AHI is cleared.
                if (IsUdf2Vent0())
                {
                    float udf2Version = ParseFirmwareVersion(TherapyDataLogic.DeviceFirmwareVersion);
                    if (udf2Version < 2.03f)
                    {
                        data.AverageAHI = this.LocalNA;
                    }
                }

                // This rule comes last and overrides the others for pressure: unless the report
                // family counts as auto CPAP, both pressure cells are NA even if they held values.
                if (!IsAutoCPAP())
                {
                    data.AutoCPAPAveragePeakPressure = this.LocalNA;
                    data.AutoCPAPMeanPressure = this.LocalNA;
                }

            }
            catch (Exception)
            {
                data.AutoCPAPAveragePeakPressure = this.LocalNA;
                data.AutoCPAPMeanPressure = this.LocalNA;
                data.Average90PercentLeak = this.LocalNA;
            }
            return data;
        }

        /// <summary>
        /// Fills the zero usage day.
        /// </summary>
        /// <param name="zeroDay">The zero day.</param>
        /// <returns></returns>
        public TherapyCSVExport FillZeroUsageDay(TherapyCSVExport zeroDay)
        {
            // Statistic cells become NA, the usage cells get the formatted zero duration, the day
            // counts read "0" used and "1" unused, and the percentages read 0 for meets-minimum
            // and any usage and 100 for below-minimum.
            zeroDay.AutoCPAPAveragePeakPressure = this.LocalNA;
            zeroDay.AutoCPAPMeanPressure = this.LocalNA;
            zeroDay.Average90PercentLeak = this.LocalNA;
            zeroDay.AverageAHI = this.LocalNA;
            zeroDay.AverageLeak = this.LocalNA;
            zeroDay.AveragePressureLE90PercentOfTime = this.LocalNA;
            zeroDay.AverageTimeInApneaPerDay = this.LocalNA;
            zeroDay.AverageTimeInLargeLeakPerDay = this.LocalNA;
            // FormatDuration of a zero span gives the report logic's own zero text, so zero-usage
            // rows are formatted like computed rows.
            zeroDay.AverageUsageAllDays = this.TherapyDataLogic.FormatDuration(this.ZeroTime);
            zeroDay.AverageUsageDaysUsed = this.TherapyDataLogic.FormatDuration(this.ZeroTime);
            zeroDay.CumulativeUsage = this.TherapyDataLogic.FormatDuration(this.ZeroTime);
            zeroDay.DaysWithDeviceUsage = "0";
            zeroDay.DaysWithoutDeviceUsage = "1";
            zeroDay.MaximumUsageOneDay = this.TherapyDataLogic.FormatDuration(this.ZeroTime);
            zeroDay.MinimumUsageOneDay = this.TherapyDataLogic.FormatDuration(this.ZeroTime);
            zeroDay.PercentDaysGEMinUsage = this.TherapyDataLogic.FormatPercent(0d, 1);
            zeroDay.PercentDaysLTMinUsage = this.TherapyDataLogic.FormatPercent(100d, 1);
            zeroDay.PercentDaysWithDeviceUsage = this.TherapyDataLogic.FormatPercent(0d, 1);
            return zeroDay;
        }

        /// <summary>
        /// Determines whether this instance is XPAP device.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is XPAP device; otherwise, <c>false</c>.
        /// </returns>
        private bool IsXpapDevice()
        {
            bool isXpapDevice = false;

            // A source in this list marks the data as XPAP for the daily leak rules; one match is
            // enough.
            List<DeviceDataSource> XPAPDatasources = new List<DeviceDataSource>() { DeviceDataSource.XpapMask, DeviceDataSource.V1UDF,
                                                                                      DeviceDataSource.OmnilabCPAP, DeviceDataSource.V2APAP1,
                                                                                     DeviceDataSource.OmnilabXPAPMask, DeviceDataSource.VAPS,
                                                                                     DeviceDataSource.NirvanaSmartFlex, DeviceDataSource.NirvanaCPAPCheck,
                                                                                     DeviceDataSource.ASV_UDF };
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (XPAPDatasources.Contains(item))
                {
                    isXpapDevice = true;
                    break;
                }
            }
            return isXpapDevice;
        }

        /// <summary>
        /// Shoulds the not display_ avg time large leak.
        /// </summary>
        /// <returns></returns>
        private bool ShouldNotDisplay_AvgTimeLargeLeak()
        {
            bool shouldntDisplay = false;
            // Any one of these four sources hides the daily large-leak time.
            List<DeviceDataSource> ShouldNotDisplayAvgTimeLargeLeak = new List<DeviceDataSource>()
                                                                        {  DeviceDataSource.V2VentSingleRENonHeatedExpHose, DeviceDataSource.X20,
                                                                           DeviceDataSource.X90UINoseWBirds, DeviceDataSource.X90NasalConeWGroucho };
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (ShouldNotDisplayAvgTimeLargeLeak.Contains(item))
                {
                    shouldntDisplay = true;
                    break;
                }
            }
            return shouldntDisplay;
        }

        /// <summary>
        /// Hases the CPAP peak and mean pressure data.
        /// </summary>
        /// <returns></returns>
        private bool HasCpapPeakAndMeanPressureData()
        {
            // Returns true only when AvgPressureForUsageDays is present together with PeakPressure
            // or AvgPeakPressureforUsageDays; returns false when DeviceStatistics is null.
            bool noPressureData = false;
            if (this.DeviceStatistics != null && this.DeviceStatistics.ContainsKey(StatisticType.AvgPressureForUsageDays))
            {
                if (this.DeviceStatistics.ContainsKey(StatisticType.PeakPressure) || this.DeviceStatistics.ContainsKey(StatisticType.AvgPeakPressureforUsageDays))
                {
                    noPressureData = true;
                }
            }
            return noPressureData;
        }

        /// <summary>
        /// Determines whether this instance is basic.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is basic; otherwise, <c>false</c>.
        /// </returns>
        private bool IsBasic()
        {
            bool isBasic = false;
            // A subset of the XPAP list; a match clears the daily average leak for XPAP data.
            List<DeviceDataSource> BasicDatasourceList = new List<DeviceDataSource>() 
            { 
                DeviceDataSource.XpapMask, DeviceDataSource.OmnilabCPAP,
                DeviceDataSource.OmnilabXPAPMask, DeviceDataSource.NirvanaSmartFlex,DeviceDataSource.NirvanaCPAPCheck 
            };
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (BasicDatasourceList.Contains(item))
                {
                    isBasic = true;
                    break;
                }
            }
            return isBasic;
        }

        /// <summary>
        /// Determines whether [is UDF_ V1_ XPA p_ super].
        /// </summary>
        /// <returns></returns>
        private bool IsUDF_V1_XPAP_Super()
        {
            // True when V1UDF is among the sources, which keeps the daily 90 percent leak for XPAP
            // data.
            bool isNotBlank = false;
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (item == DeviceDataSource.V1UDF)
                {
                    isNotBlank = true;
                    break;
                }
            }
            return isNotBlank;
        }

        /// <summary>
        /// Determines whether [is CDB14].
        /// </summary>
        /// <returns></returns>
        private bool IsCDB14()
        {
            // True when XpapSuperC2 is among the sources, which clears both daily leak cells.
            bool check = false;
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (item == DeviceDataSource.XpapSuperC2)
                {
                    check = true;
                    break;
                }
            }
            return check;
        }

        /// <summary>
        /// Determines whether [is udF2_ vent0].
        /// </summary>
        /// <returns></returns>
        private bool IsUdf2Vent0()
        {
            // True when V2VentSingleRENonHeatedExpHose is among the sources; both kludges then
            // apply the firmware check.
            bool check = false;
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (item == DeviceDataSource.V2VentSingleRENonHeatedExpHose)
                {
                    check = true;
                    break;
                }
            }
            return check;
        }

        /// <summary>
        /// Keeps only the first two dot-separated parts and parses them with the invariant culture,
        /// so "2.5.1" becomes 2.5 and "3" becomes 3. The minor part is read as decimal digits, so
        /// "2.3" is 2.3, above 2.03. A null input or parts that are not numbers throw, which the
        /// kludges catch.
        /// </summary>
        private static float ParseFirmwareVersion(string version)
        {
            string[] parts = version.Split('.');
            string majorMinor = parts.Length > 1 ? parts[0] + "." + parts[1] : parts[0];
            return Single.Parse(majorMinor, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the device data sources.
        /// </summary>
        /// <param name="tdrl">The TherapyDataReportLogic.</param>
        /// <returns></returns>
        public static List<DeviceDataSource> GetDeviceDataSources(TherapyDataReportLogic tdrl)
        {
            // Collects each distinct DeviceDataSource across the mode spans in the order first
            // seen; a null or data-less logic gives an empty list. Each span is cast to
            // DataModeSourceSpanV5, so any other span type throws.
            List<DeviceDataSource> sources = new List<DeviceDataSource>();
            if (tdrl != null && tdrl.HasData)
            {
                foreach (DataModeSourceSpan span in tdrl.ModeSpans.Values)
                {
                    if (!sources.Contains(((DataModeSourceSpanV5)span).DeviceDataSource))
                    {
                        sources.Add(((DataModeSourceSpanV5)span).DeviceDataSource);
                    }
                }
            }
            return sources;
        }

        /// <summary>
        /// Auto CPAP means one of five report families, or a Super CPAP family whose sources
        /// include a Super source; AddDailyKludge clears both pressure cells for anything else.
        /// </summary>
        private bool IsAutoCPAP()
        {
            bool check = false;
            if (this.CurrentReportLogic == DeviceReportLogic.AutoCpap ||
                this.CurrentReportLogic == DeviceReportLogic.XPAPAutoCpap ||
                this.CurrentReportLogic == DeviceReportLogic.XPAPSummarySAC ||
                this.CurrentReportLogic == DeviceReportLogic.NirvanaAutnoCpap ||
                this.CurrentReportLogic == DeviceReportLogic.OmnilabAutoCpap ||
                this.IsSuperCPAP())
            {
                check = true;
            }

            return check;
        }

        /// <summary>
        /// Requires both a matching CPAP family and, through IsSuper, a matching data source.
        /// </summary>
        private bool IsSuperCPAP()
        {
            bool check = false;
            if (this.CurrentReportLogic == DeviceReportLogic.SuperCpap ||
                this.CurrentReportLogic == DeviceReportLogic.SuperCpapCheck ||
                this.CurrentReportLogic == DeviceReportLogic.NirvanaCpap ||
                this.CurrentReportLogic == DeviceReportLogic.NirvanaCpapCheck)
            {
                if (this.IsSuper())
                {
                    check = true;
                }
            }

            return check;
        }

        private bool IsSuper()
        {
            bool check = false;
            // Any one of these four sources is enough.
            List<DeviceDataSource> datasourceList = new List<DeviceDataSource>() 
            { 
                DeviceDataSource.V1UDF, DeviceDataSource.V2APAP1, 
                DeviceDataSource.VAPS, DeviceDataSource.ASV_UDF 
            };
            foreach (DeviceDataSource item in this.DataSources)
            {
                if (datasourceList.Contains(item))
                {
                    check = true;
                    break;
                }
            }
            return check;
        }

        /// <summary>
        /// Gets the nirvana statistics.
        /// </summary>
        /// <param name="tdrl">The reportlogic.</param>
        private void GetNirvanaStatistics(TherapyDataReportLogic tdrl)
        {
            // Six Nirvana mode probes run in turn; each one with data replaces DeviceStatistics
            // and CurrentReportLogic, so the last in this order with data decides the family that
            // IsAutoCPAP later checks.
            NirvanaAutoBiLevelReportLogic nirvanaABi = new NirvanaAutoBiLevelReportLogic(tdrl);
            if (nirvanaABi.HasData)
            {
                this.DeviceStatistics = nirvanaABi.GetStatisticGroup(StatisticGroup.AutoBiLevelSetting);
                this.CurrentReportLogic = DeviceReportLogic.NirvanaAutoBilevel;
            }
            nirvanaABi = null;

            NirvanaAutoCPAPReportLogic nirvanaACPap = new NirvanaAutoCPAPReportLogic(tdrl);
            if (nirvanaACPap.HasData)
            {
                this.DeviceStatistics = nirvanaACPap.GetStatisticGroup(StatisticGroup.AutoCPAPSetting);
                this.CurrentReportLogic = DeviceReportLogic.NirvanaAutnoCpap;
            }
            nirvanaACPap = null;

            NirvanaAutoTrialReportLogic nirvanaATrial = new NirvanaAutoTrialReportLogic(tdrl);
            if (nirvanaATrial.HasData)
            {
                this.DeviceStatistics = nirvanaATrial.GetStatisticGroup(StatisticGroup.AutoTrialSetting);
                this.CurrentReportLogic = DeviceReportLogic.NirvanaAutoTrial;
            }
            nirvanaATrial = null;

            NirvanaBiLevelReportLogic nirvanaBi = new NirvanaBiLevelReportLogic(tdrl);
            if (nirvanaBi.HasData)
            {
                this.DeviceStatistics = nirvanaBi.GetStatisticGroup(StatisticGroup.TherapyDevice);
                this.CurrentReportLogic = DeviceReportLogic.NirvanaBilevel;
            }
            nirvanaBi = null;

            NirvanaCPAPCheckReportLogic nirvanaCPApCheck = new NirvanaCPAPCheckReportLogic(tdrl);
            if (nirvanaCPApCheck.HasData)
            {
                this.DeviceStatistics = nirvanaCPApCheck.GetStatisticGroup(StatisticGroup.NirvanaCPAPCheckDevice);
                this.CurrentReportLogic = DeviceReportLogic.NirvanaCpapCheck;
            }
            nirvanaCPApCheck = null;

            NirvanaCPAPReportLogic nirvanaCPap = new NirvanaCPAPReportLogic(tdrl);
            if (nirvanaCPap.HasData)
            {
                this.DeviceStatistics = nirvanaCPap.GetStatisticGroup(StatisticGroup.CPAPDevice);
                this.CurrentReportLogic = DeviceReportLogic.NirvanaCpap;
            }
            nirvanaCPap = null;
        }

        #endregion

    }
}
