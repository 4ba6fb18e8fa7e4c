namespace CalveLin.ActiveReports.Therapy.BiPAPautoSV4Details
{
    /// <summary>
    /// Displays the breath rate and patient triggered breaths of the reported day, one chart under the other:
    /// the <see cref="BreathsReport"/> and the <see cref="TriggeredBreathReport"/> of the same sessions.
    /// </summary>
    internal class BreathsAndTriggeredBreathsReport : StackedChartsReport
    {
        /// <summary>
        /// Initializes a new instance of the BreathsAndTriggeredBreathsReport class.
        /// </summary>
        /// <param name="breathsLogic">The logic of the breaths per minute chart.</param>
        /// <param name="triggeredBreathLogic">The logic of the patient triggered breaths chart.</param>
        public BreathsAndTriggeredBreathsReport(BreathsReportLogic breathsLogic, TriggeredBreathReportLogic triggeredBreathLogic)
            : base(() => new BreathsReport(breathsLogic), () => new TriggeredBreathReport(triggeredBreathLogic))
        {
        }
    }
}
