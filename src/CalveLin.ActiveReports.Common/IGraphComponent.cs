namespace CalveLin.ActiveReports.Common
{
    /// <summary>
    /// A graph report whose X axis labels can be switched off (e.g. when another graph below shows them).
    /// </summary>
    public interface IGraphComponent
    {
        /// <summary>
        /// Gets or sets a value indicating whether the X labels are shown.
        /// </summary>
        bool ShowXLabels { get; set; }
    }
}
