namespace CalveLin.ActiveReports
{
    /// <summary>
    /// Which leak the report shows. It belongs with the DataContainers settings, but is declared in the root namespace
    /// CalveLin.ActiveReports so that every report file sees it, including the one that does not import
    /// CalveLin.ActiveReports.DataContainers (VentDailyDetails/MerlinLeakReportLogic.cs).
    /// </summary>
    public enum LeakDisplayed
    {
        AverageAndMinimum, Calculated, Incidental_Total_Leaks, Intentional_Plus_Unintentional, Leak,
        MaskPressure, NormalLeak, ShowAll, ShowUnintended, Titration, Total, TotalLeak, Unintended,
        UnintendedLeak, Unintentional, UnintentionalLeak, UnintentionalValues
    }
}
