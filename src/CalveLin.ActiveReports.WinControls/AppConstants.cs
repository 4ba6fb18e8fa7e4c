namespace CalveLin.ActiveReports.WinControls
{
    /// <summary>
    /// Constants shared by the graph controls.
    /// </summary>
    public static class AppConstants
    {
        public const int MINUTES_PER_HOUR = 60;
    }
}
