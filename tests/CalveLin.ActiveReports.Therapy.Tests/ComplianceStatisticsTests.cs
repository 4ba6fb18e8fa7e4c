using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using CalveLin.ActiveReports.DataContainers;
using Xunit;

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// The CSV export and compliance statistics jobs on example/data/xpap.json (six days, 31 hours of use on five of them,
    /// one day without use), and the statistic rules of TherapyDataReportLogic they rest on.
    /// </summary>
    public class ComplianceStatisticsTests
    {
        private static readonly List<TherapyDataCSVExportColumnName> Columns = new List<TherapyDataCSVExportColumnName>
        {
            TherapyDataCSVExportColumnName.PatientUUID, TherapyDataCSVExportColumnName.DaysWithDeviceUsage,
            TherapyDataCSVExportColumnName.CumulativeUsageHours, TherapyDataCSVExportColumnName.AverageUsageDaysUsed,
            TherapyDataCSVExportColumnName.PercentDaysGEMinUsage, TherapyDataCSVExportColumnName.AutoCpapMeanPressure,
            TherapyDataCSVExportColumnName.AverageAHI
        };

        public ComplianceStatisticsTests()
        {
            // xUnit makes a new instance for each test, so this sets the culture before every
            // test. The expected "66.7%" and "3.8" need the dot decimal separator.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void CsvExportHasTheTotalsOfTheRangeAndOneRowPerDay()
        {
            using (var logic = new TherapyDataReportLogic(ExampleData.Settings("xpap")))
            using (var export = new CSVExport())
            {
                Assert.Equal("patient_id,days_with_device_usage,cumulative_usage,average_usage_days_used,Percent_days_GE_X_Hours_usage,autoCPAP_mean_pressure,average_ahi\r\n",
                             export.GetHeadersString(Columns, 4));
                // the device columns come from the statistics of the device family's logic: the AHI of the xPAP super
                // auto-CPAP nights; its mean pressure is not exported for a V1 xPAP super, only each day's
                Assert.Equal("XP-1001,5Days,1Day7Hours,6Hours12Minutes,66.7%,N/A,3.8\r\n", export.GetRowString(Columns, export.GetAggregateData(logic)));

                List<string> days = export.GetDailyData(logic, ExampleData.SummarizedData("xpap")).Select(d => export.GetRowString(Columns, d)).ToList();
                // There is one row per day of the range, the unused 11-04 included, so days[3] is
                // that day.
                Assert.Equal(6, days.Count);
                Assert.Equal("XP-1001,1,6Hours30Minutes,6Hours30Minutes,100.0%,(8.4 cmH₂O),4.2\r\n", days[0]);
                // A day without use still gets a row, with zero durations and N/A for the device
                // statistics.
                Assert.Equal("XP-1001,0,0Seconds,0Seconds,0.0%,N/A,N/A\r\n", days[3]);
            }
        }

        [Fact]
        public void ComplianceStatisticsCountTheDaysUsedAndTheAverageUse()
        {
            var retriever = new SummaryStatsRetrieverLogic(new TherapyDataReportLogic(ExampleData.Settings("xpap")));

            IDictionary<StatisticType, ISummaryStatistic> stats = retriever.GetComplianceStats();
            // 31 hours over the 6 days is 5 h 10 min a day, and 5 days used out of 6 is 83.3%.
            Assert.Equal("1Day7Hours", stats[StatisticType.TotalUsageDuration].StatisticValue);
            Assert.Equal("5Hours10Minutes", stats[StatisticType.AverageUsageDuration].StatisticValue);
            Assert.Equal("83.3%", stats[StatisticType.UsagePercentage].StatisticValue);
            // the days under the minimum hours (4): 11-03 (3 h 30 min) and 11-04 without use
            Assert.Equal("33.3%", stats[StatisticType.UsagePercentageNormalized].StatisticValue);
        }
    }
}
