namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Displays the tidal volume and minute ventilation of the reported day, one chart under the other:
    /// the <see cref="TidalVolumeReport"/> and the <see cref="MinuteVentReport"/> of the same sessions.
    /// </summary>
    internal class TidalVolumeAndMinuteVentReport : StackedChartsReport
    {
        /// <summary>
        /// Initializes a new instance of the TidalVolumeAndMinuteVentReport class.
        /// </summary>
        /// <param name="tidalVolumeLogic">The logic of the tidal volume chart.</param>
        /// <param name="minuteVentLogic">The logic of the minute ventilation chart.</param>
        public TidalVolumeAndMinuteVentReport(TidalVolumeReportLogic tidalVolumeLogic, MinuteVentReportLogic minuteVentLogic)
            : base(() => new TidalVolumeReport(tidalVolumeLogic), () => new MinuteVentReport(minuteVentLogic))
        {
        }
    }
}
