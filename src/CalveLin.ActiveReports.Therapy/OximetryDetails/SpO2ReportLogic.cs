using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.OximetryDetails;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.TherapyDataContainers.PTD.Periodic;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails;
/// <summary>
/// SpO2ReportLogic is designed to be a container class for all the important data calculations needed for the Oximetry
/// details report.  The actual data manipulation will be performed here, and will be made available as properties once the
/// public constructor processes the data.
/// </summary>
internal class SpO2ReportLogic : BaseOximetryReportLogic
{
    private TimeSpan totalSpO2Time;

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the SpO2ReportLogic class.
    /// </summary>
    public SpO2ReportLogic(TherapyDataReportLogic parent, IList<GroupSessionInfo> sessions, DateTime start, bool processBySessions)
        : base(parent)
    {
        if (parent == null)
        {
            throw new ArgumentNullException("parent");
        }

        if(sessions == null)
        {
            throw new ArgumentNullException("sessions");
        }

        StartDate = start;
        // The report window is always exactly one day long from start.
        EndDate = start.AddDays(1);
        ProcessBySessions = processBySessions;
        Sessions = sessions;
        SaturationAboveLowSaturationThresholdChartData = new List<PointF>();
        SaturationBelowLowSaturationThresholdChartData = new List<PointF>();
        DesaturationEventChartData = new List<PointF>();

        // All results are computed here, so the fields and lists above must be assigned before
        // this call.
        ProcessReportData();
    }
    #endregion

    /// <summary>
    /// Gets or sets the start/end of the time period represented by the report.
    /// </summary>
    private DateTime StartDate { get; set; }
    private DateTime EndDate { get; set; }
    private IList<GroupSessionInfo> Sessions { get; set; }
    private bool ProcessBySessions { get; set; }

    /// <summary>
    /// Gets the amount of time represented by the report.  Accounting for the session start and end.
    /// </summary>
    public TimeSpan Duration
    {
        get { return ActualEnd - ActualStart; }
    }

    /// <summary>
    /// Gets the average saturation for all valid samples
    /// </summary>
    public float AverageSaturation { get; private set; }

    /// <summary>
    /// Gets the number of desaturations per hour
    /// </summary>
    public float DesaturationIndex { get; private set; }

    /// <summary>
    /// Gets the threshold used to determine desaturation events.
    /// </summary>
    public float LowSaturationThreshold { get; private set; }

    /// <summary>
    /// Gets a flag that indicates if the session had no valid SpO2 samples
    /// </summary>
    public bool HasValidSaturationData { get; private set; }

    /// <summary>
    /// Gets the series of data points representing the saturation values above the desaturation theshold
    /// </summary>
    public IEnumerable<PointF> SaturationAboveLowSaturationThresholdChartData { get; private set; }

    /// <summary>
    /// Gets the series of data points representing the saturation values below or equal to the desaturation theshold
    /// </summary>
    public IEnumerable<PointF> SaturationBelowLowSaturationThresholdChartData { get; private set; }

    /// <summary>
    /// Gets the series of data points representing the desaturation events
    /// </summary>
    public IEnumerable<PointF> DesaturationEventChartData { get; private set; }

    /// <summary>
    /// Gets the total number of desaturation events.
    /// </summary>
    public int DesaturationEventsCount { get; private set; }

    /// <summary>
    /// Gets the amount of time spent below the low saturation threshold as string
    /// </summary>
    public string ActualTimeBelowLS { get; private set; }

    /// <summary>
    /// Gets the percent time spent below the low saturation threshold.
    /// </summary>
    public float PercentTimeBelowLS { get; private set; }

    #region Methods
    /// <summary>
    /// Main entry point into processing the report data.  This method makes all the necessary calls to 
    /// prepare the Oximetry report data for display.
    /// </summary>
    private void ProcessReportData()
    {
        // Order matters: the threshold must be loaded before the SpO2 pass splits samples by it,
        // and the SpO2 pass must run before desaturation events because the index divides by
        // totalSpO2Time.
        LoadLowSaturationThreshold();
        ProcessSpO2Data();
        ProcessDesaturationEvents();
    }

    /// <summary>
    /// Loads the low saturation threshold value from the settings container.
    /// </summary>
    private void LoadLowSaturationThreshold()
    {
        LowSaturationThreshold = LsSetting;
    }

    /// <summary>
    /// Processes the SPO2 data and loads the necessary properties with the proper information.
    /// </summary>
    private void ProcessSpO2Data()
    {
        IEnumerable<ChannelSessionInfo> sessions = null;
        TimeWeightedValue tws = null;

        // Sessions is passed only when ProcessBySessions is set.
        if (ProcessBySessions)
        {
            sessions = GetConnectedChannelSessions(StartDate, EndDate, Sessions);
        }
        else
        {
            sessions = GetConnectedChannelSessions(StartDate, EndDate);
        }

        bool hasData = false;
        // Every branch below adds to both lists at the same x, so the two series always have equal
        // length and stay aligned point for point.
        List<PointF> saturationHigherThanThresholds = new List<PointF>();
        List<PointF> saturationLowThresholds = new List<PointF>();
        TimeSpan totalBelowLowThreshold = new TimeSpan();

        totalSpO2Time = new TimeSpan();

        // Loop through all the sessions, channels, and SpO2 data structures
        foreach (ChannelSessionInfo session in sessions)
        {
            foreach (Channel channel in session.Channels)
            {
                PeriodicChannel periodicChannel = channel as PeriodicChannel;

                if (periodicChannel != null && periodicChannel.ChannelInfo.ChannelType == PeriodicChannelTypes.SpO2)
                {
                    foreach (KeyValuePair<DateTime, PeriodicWavelet> waveletKvp in periodicChannel.WaveLets)
                    {
                        PeriodicWavelet wavelet = waveletKvp.Value;
                        // X values are hours from ActualStart and are negative for wavelets that
                        // begin before it.
                        TimeSpan time = wavelet.Start - ActualStart;
                        TimeSpan period = TimeSpan.FromMilliseconds(periodicChannel.ChannelInfo.PeriodInMilliseconds);

                        // A NaN point opens each wavelet in both series, separating its segment
                        // from the previous wavelet's.
                        saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, float.NaN));
                        saturationLowThresholds.Add(new PointF((float)time.TotalHours, float.NaN));

                        foreach (float spo2Sample in wavelet.PeriodicData)
                        {
                            float spo2SampleCast = (float)spo2Sample;

                            if (!FilterSpO2Sample(spo2SampleCast))
                            {
                                // all valid samples > lowSaturationThreshold may be rendered by different color => treat as 2 separate series
                                if (spo2SampleCast >= LowSaturationThreshold)
                                {
                                    var lastBelowLSThreshold = saturationHigherThanThresholds.Last();
                                    // The last point being NaN here and a number in the other
                                    // series means the previous valid sample was on the other side
                                    // of the threshold.
                                    if (float.IsNaN(lastBelowLSThreshold.Y))
                                    {
                                        // previous series segment was below thereshold => HIGHER_THAN thershold series need an explicit "closing" point
                                        var lastAboveLSThreshold = saturationLowThresholds.Last();
                                        if (!float.IsNaN(lastAboveLSThreshold.Y))
                                        {
                                            // The junction point at the threshold is added to both
                                            // series at the current sample's x, so the two
                                            // segments meet.
                                            saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, LowSaturationThreshold));
                                            saturationLowThresholds.Add(new PointF((float)time.TotalHours, LowSaturationThreshold));
                                        }
                                    }

                                    saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, (float)spo2SampleCast));
                                    saturationLowThresholds.Add(new PointF((float)time.TotalHours, float.NaN));
                                }
                                else
                                {
                                    var lastBelowLSThreshold = saturationHigherThanThresholds.Last();
                                    if (!float.IsNaN(lastBelowLSThreshold.Y))
                                    {
                                        var lastAboveLSThreshold = saturationLowThresholds.Last();
                                        if (float.IsNaN(lastAboveLSThreshold.Y))
                                        {
                                            // previous series segment was above thereshold => BELOW thershold series need an explicit "closing" point
                                            saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, LowSaturationThreshold));
                                            saturationLowThresholds.Add(new PointF((float)time.TotalHours, LowSaturationThreshold));
                                        }
                                    }

                                    saturationLowThresholds.Add(new PointF((float)time.TotalHours, (float)spo2SampleCast));
                                    saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, float.NaN));

                                    totalBelowLowThreshold += period;
                                }

                                // Only valid samples add time, so filtered samples do not dilute
                                // the below-threshold percentage or the desaturation index.
                                totalSpO2Time += period;
                                hasData = true;

                                // Created only on the first valid sample, so AverageSaturation
                                // stays 0 when there is none.
                                if(null == tws)
                                {
                                    tws = new TimeWeightedValue();
                                }

                                // Each sample is weighted by its channel's period.
                                tws.Add(period, (float)spo2SampleCast);
                            }
                            else
                            {
                                // Filtered samples put NaN in both series, so the next valid
                                // sample never gets a junction point.
                                saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, float.NaN));
                                saturationLowThresholds.Add(new PointF((float)time.TotalHours, float.NaN));
                            }

                            // Time advances for every sample, filtered or not, so x positions stay
                            // on the sample grid.
                            time = time.Add(period);
                        }

                        // add "terminal" point by the end of each wavelet
                        saturationHigherThanThresholds.Add(new PointF((float)time.TotalHours, float.NaN));
                        saturationLowThresholds.Add(new PointF((float)time.TotalHours, float.NaN));
                    }
                }
            }
        }
        //the Percentage of time 
        if (totalSpO2Time.TotalSeconds > 0)
        {
            // Example: 30 min below out of 6 h of valid samples gives 8.3. With no valid samples
            // it stays 0.
            PercentTimeBelowLS = (float)Math.Round(totalBelowLowThreshold.TotalSeconds/totalSpO2Time.TotalSeconds*100,1);
        }
        ActualTimeBelowLS = FormatTimeSpan(totalBelowLowThreshold);
        HasValidSaturationData = hasData;
        SaturationAboveLowSaturationThresholdChartData = saturationHigherThanThresholds;
        SaturationBelowLowSaturationThresholdChartData = saturationLowThresholds;

        if (null != tws)
        {
            AverageSaturation = tws.GetRoundedAverageValue(1);
        }
    }

    /// <summary>
    /// Process the currently loaded desaturation events
    /// </summary>
    private void ProcessDesaturationEvents()
    {
        IEnumerable<DesaturationEvent> desaturations;

        // Uses the same choice as the SpO2 pass, so events and samples come from the same scope.
        if (ProcessBySessions)
        {
            desaturations = GetConnectedDesaturationEvents(StartDate, EndDate, Sessions);
        }
        else
        {
            desaturations = GetConnectedDesaturationEvents(StartDate, EndDate);
        }

        List<PointF> desaturationData = new List<PointF>();
        int count = 0;

        // Get each desaturation and add that to the chart data and count our events.
        foreach (DesaturationEvent desaturation in desaturations)
        {
            TimeSpan start = desaturation.Start - ActualStart;
            TimeSpan end = desaturation.End - ActualStart;

            // Each event becomes a flat segment at y = 0 from start to end, with NaN points on
            // both sides to keep events apart.
            desaturationData.Add(new PointF((float)start.TotalHours, float.NaN));
            desaturationData.Add(new PointF((float)start.TotalHours, 0));
            desaturationData.Add(new PointF((float)end.TotalHours, 0));
            desaturationData.Add(new PointF((float)end.TotalHours, float.NaN));
            ++count;
        }

        DesaturationEventsCount = count;
        DesaturationEventChartData = desaturationData;

        // Milliseconds to hours. The index counts events per hour of valid SpO2 time, not per hour
        // of report duration. For example, 12 events over 4 h gives 3.0.
        float totalTime = ( float ) totalSpO2Time.TotalMilliseconds / 3600000f;

        // With no valid SpO2 time the index stays 0 while the count is still reported.
        if ( totalTime > 0 )
        {
            DesaturationIndex = count / totalTime;
        }
    }

    /// <summary>
    /// Determines if a specified sample is valid or not.
    /// </summary>
    /// <param name="sample">Sample to check.</param>
    /// <returns>True if we should not include this sample.  False if it is OK to include.</returns>
    private static bool FilterSpO2Sample(float sample)
    {
        // A sample whose truncated value is 255 is excluded explicitly.
        if ((int)sample == 255)
        {
            return true;
        }

        // Only values from 0 to 100 inclusive are kept. NaN fails both comparisons and is
        // excluded.
        if ((sample >= 0) && (sample <= 100))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Formats a time span given as TimeSpan into a string representation of HH:MM:SS. 
    /// </summary>
    /// <param name="duration"> The time span to be formatted</param>
    /// <returns> A formatted time string representation in the format of HH:MM:SS</returns>
    public string FormatTimeSpan(TimeSpan duration)
    {
        const string timeFormat = "{0:00}:{1:00}:{2:00}";

        int hours = duration.Hours;
        int minutes = duration.Minutes;
        int seconds = duration.Seconds;

        //Produces a time string in the format of HH:MM:SS
        return string.Format(timeFormat, hours, minutes, seconds);
    }

    #endregion

    /// <summary>
    /// Gets the amount of time that will be represented by the report.  Accounts for a session starting after the first
    /// day of a Day Range or Weeks Range report.
    /// </summary>
    private DateTime ActualStart
    {
        get
        {
            // Only the first and last entries of Sessions are consulted. With none, the day
            // boundaries are used.
            if (Sessions.Count == 0)
            {
                return StartDate;
            }
            else
            {
                // The later of the day start and the first session's start.
                return this.Max(StartDate, Sessions[0].sessionInfo.StartTime);
            }
        }
    }

    /// <summary>
    /// Gets the amount of time that will be represented by the report.  Accounts for a session ending prior to the end of
    /// the day for Day Range and Weeks Range reports.
    /// </summary>
    private DateTime ActualEnd
    {
        get
        {
            if (Sessions.Count == 0)
            {
                return EndDate;
            }
            else
            {
                // The earlier of the day end and the last session's end.
                return this.Min(EndDate, Sessions[Sessions.Count - 1].sessionInfo.EndTime);
            }
        }
    }
}
