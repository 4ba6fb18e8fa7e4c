using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.DataContainers
{
    public static class GraphConstants
    {
        /// <summary>
        /// The annotation format of trend chart X axes that show one label per day.
        /// </summary>
        public const FormatEnum DateFormat2Day = FormatEnum.DateShort;
    }
}
