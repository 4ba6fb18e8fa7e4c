using CalveLin.ActiveReports.Therapy.Properties;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// One computed statistic of a statistic group.
    /// </summary>
    public interface ISummaryStatistic
    {
        StatisticType StatisticType { get; }

        /// <summary>
        /// The value, boxed as the type it was computed in (float, double, TimeSpan or string).
        /// </summary>
        object StatisticValue { get; }
    }

    public class SummaryStatistic<T> : ISummaryStatistic
    {
        public SummaryStatistic(StatisticType statisticType)
        {
            StatisticType = statisticType;
        }

        public SummaryStatistic(StatisticType statisticType, T value)
            : this(statisticType)
        {
            Value = value;
        }

        public StatisticType StatisticType { get; private set; }

        public T Value { get; set; }

        public object StatisticValue
        {
            get { return Value; }
        }

        /// <summary>
        /// The display name of the statistic: the resource "StatisticType_" + the type's name, or the name itself.
        /// </summary>
        public string StatisticDescription
        {
            get
            {
                string name = StatisticType.ToString();
                return Resources.ResourceManager.GetString("StatisticType_" + name, Resources.Culture) ?? name;
            }
        }
    }

    public enum SummaryStatisticsStatus
    {
        Ok, NoData, InvalidData, MultipleReports, StatisticsNotCalculated
    }
}
