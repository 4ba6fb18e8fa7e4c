/*
 * Builds the step-line chart series and the summary pressure figures for one therapy session's
 * pressure graph report. The constructor works out the session length and then runs
 * ProcessReportData, so every accessor holds its final value once construction returns.
 * ProcessReportData uses the therapy mode, and for AutoSet and AVAPS modes also the data source
 * category, to pick which RDL.Session pressure dictionaries to chart. Each one goes through
 * LoadPressureData and LoadPressureDataPoints into a ChartDataSeries keyed by PressureType. It
 * then reads one or two trend values as summary pressures with their labels, using the session
 * start time as the key in every lookup.
 */
namespace CalveLin.ActiveReports.Therapy.DailyDetails
{
using System;
using System.Collections.Generic;
using C1.Win.C1Chart;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using PSTDV3=CalveLin.TherapyDataContainers.PSTD.V3;
using PSTDV6=CalveLin.TherapyDataContainers.PSTD.V6;

//-----------------------------------------------------------------------
#region Class Information
/// <summary>
/// PressureGraphReportLogic: Override class for CPAP and BIPAP (Session Pressure Graph)
/// Report Content.
///
/// CPAP Pressure Graph Report Content Will have only CPAP data
/// BIPAP ST/ST-A/AVAPS Pressure Graph Report Content Will have IPAP and EPAP data
/// BIPAP AVAPS Pressure Graph Report Content Will have IPAP, EPAP, Max IPAP and Min EPAP data
/// </summary>
#endregion

internal class PressureGraphReportLogic : TherapyDataReportLogic
{
    #region Class Instance Variables

    /// <summary>
    /// Guards Dispose so the cleanup and the base call run at most once.
    /// </summary>
    private bool disposed;

    /// <summary>
    /// First summary pressure: the CPAP setting, the 90% APAP, IPAP or 90% IPAP value, depending on
    /// mode; 0 when the mode is not handled or the trend has no entry for the session start.
    /// </summary>
    private float averagePressure1;

    /// <summary>
    /// Second summary pressure; it is never set for Standard and StartTrial modes, so there it
    /// stays 0 with an empty label.
    /// </summary>
    private float averagePressure2;

    /// <summary>
    /// Session length from start to end time, worked out once in the constructor.
    /// </summary>
    private TimeSpan totalDuration;

    /// <summary>
    /// Resource label shown with averagePressure1; empty when the mode is not handled.
    /// </summary>
    private string averagePressure1Text = "";

    private string averagePressure2Text = "";

    #region Private Members

    /// <summary>
    /// Held as the base SessionInfo type but cast to SessionInfoV6 wherever it is read, so any
    /// other subtype makes construction throw InvalidCastException.
    /// </summary>
    private SessionInfo sessionInfo;

    /// <summary>
    /// One series per pressure type the mode charts, filled only in ProcessReportData and set to
    /// null by Dispose.
    /// </summary>
    private IDictionary<PressureType, ChartDataSeries> chartData;

    #endregion Private Members

    #endregion Class Instance Variables

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the PressureGraphReportLogic class
    /// </summary>
    public PressureGraphReportLogic(TherapyDataReportLogic logic, SessionInfo info)
        : base(logic)
    {
        // The field has to be set before ProcessReportData runs, because every lookup in it keys
        // on this session's StartTime.
        sessionInfo = info;
        // calculate the total duration
        totalDuration = ((PSTDV6.SessionInfoV6)sessionInfo).EndTime - ((PSTDV6.SessionInfoV6)sessionInfo).StartTime;

        // do the data processing
        this.ProcessReportData();
    }

    #endregion Constructor

    #region Public Accessor Properties

    internal float AveragePressure1
    {
        get
        {
            return averagePressure1;
        }
    }

    internal float AveragePressure2
    {
        get
        {
            return averagePressure2;
        }
    }

    internal string AveragePressure1Text
    {
        get
        {
            return averagePressure1Text;
        }
    }

    internal string AveragePressure2Text
    {
        get
        {
            return averagePressure2Text;
        }
    }

    internal TimeSpan TotalDuration
    {
        get
        {
            return totalDuration;
        }
    }

    internal IDictionary<PressureType, ChartDataSeries> ChartData
    {
        get
        {
            return chartData;
        }
    }

    #endregion Public Accessor Properties

    #region Private Helper Methods

    /// <summary>
    /// Method to process the report data
    /// </summary>
    private void ProcessReportData()
    {
        // A new dictionary is created on each run, so the Add calls below cannot clash with
        // earlier entries.
        this.chartData = new Dictionary<PressureType, ChartDataSeries>();

        // The source category only matters in the AutoSet and AVAPS branches; the other modes
        // ignore it.
        SourceCategories sourceCategory = DeviceDataFormatType.SourceCategoryType(((PSTDV6.SessionInfoV6)sessionInfo).DataSource);
        TherapyModes therapyMode = ((PSTDV6.SessionInfoV6)sessionInfo).TherapyMode;
        // Any therapy mode not listed here leaves chartData empty rather than throwing.
        switch (therapyMode)
        {
            case TherapyModes.Standard:
            case TherapyModes.StartTrial:
                // For CPAP set the CPAP data source for the CPAP mode
                this.LoadPressureData(PressureType.CPAP, RDL.Session.GetCpapPressure());
                break;

            case TherapyModes.AutoSet:
            case TherapyModes.AutoSetForWomen:
            case TherapyModes.MyAirAutoSetForWomen:
            case TherapyModes.MyAirAutoSet:
                // DD, DDoD and FH sources load the same three series; any other source category
                // adds none, so ChartData comes back empty for that session.
                switch (sourceCategory)
                {
                    case SourceCategories.SourceCategoryDDoD:
                    case SourceCategories.SourceCategoryDD:
                        this.LoadPressureData(PressureType.APAP, RDL.Session.GetCpapPressure());
                        this.LoadPressureData(PressureType.MinAPAP, RDL.Session.GetMinCpapSetting());
                        this.LoadPressureData(PressureType.MaxAPAP, RDL.Session.GetMaxCpapSetting());
                        break;

                    case SourceCategories.SourceCategoryFH:
                        this.LoadPressureData(PressureType.APAP, RDL.Session.GetCpapPressure());
                        this.LoadPressureData(PressureType.MinAPAP, RDL.Session.GetMinCpapSetting());
                        this.LoadPressureData(PressureType.MaxAPAP, RDL.Session.GetMaxCpapSetting());
                        break;
                }
                break;

            case TherapyModes.Bipap:
            case TherapyModes.ASV:
                // For BIPAP set the IPAP and EPAP pressure values
                this.LoadPressureData(PressureType.IPAP, RDL.Session.GetIpapPressure());
                this.LoadPressureData(PressureType.EPAP, RDL.Session.GetEpapPressure());
                break;
            case TherapyModes.AVAPS:
            case TherapyModes.MyAirAVAPS:
                // As with AutoSet, only DD, DDoD and FH sources get the four AVAPS series; other
                // categories leave chartData empty.
                switch (sourceCategory)
                {
                    case SourceCategories.SourceCategoryDDoD:
                    case SourceCategories.SourceCategoryDD:
                        this.LoadPressureData(PressureType.IPAP, RDL.Session.GetIpapPressure());
                        this.LoadPressureData(PressureType.EPAP, RDL.Session.GetEpapPressure());
                        this.LoadPressureData(PressureType.MaxIPAP, RDL.Session.GetMaxIpapPressureSetting());
                        this.LoadPressureData(PressureType.MinEPAP, RDL.Session.GetMinEpapPressureSetting());
                        break;
                    case SourceCategories.SourceCategoryFH:
                        this.LoadPressureData(PressureType.IPAP, RDL.Session.GetIpapPressure());
                        this.LoadPressureData(PressureType.EPAP, RDL.Session.GetEpapPressure());
                        this.LoadPressureData(PressureType.MaxIPAP, RDL.Session.GetMaxIpapPressureSetting());
                        this.LoadPressureData(PressureType.MinEPAP, RDL.Session.GetMinEpapPressureSetting());
                        break;
                }
                break;
        }

        // This second switch only fills the summary figures; a mode not listed here keeps both
        // values at 0 and both labels empty.
        switch (((PSTDV6.SessionInfoV6)sessionInfo).TherapyMode)
        {
            case TherapyModes.Standard:
            case TherapyModes.StartTrial:
                this.averagePressure1 = GetAverageValue(RDL.Session.GetTrendLastCpapPressureSetting());
                this.averagePressure1Text = Properties.Resources.PressureType_CPAP;
                break;

            case TherapyModes.AutoSet:
            case TherapyModes.AutoSetForWomen:
            case TherapyModes.MyAirAutoSetForWomen:
            case TherapyModes.MyAirAutoSet:
                // For AutoSet modes the 90th-percentile value takes slot 1 and the plain average
                // takes slot 2, the reverse of the order these lines run in.
                this.averagePressure2 = GetAverageValue(RDL.Session.GetTrendAverageCpapPressure());
                this.averagePressure2Text = Properties.Resources.PressureType_APAP_Average;
                this.averagePressure1 = GetAverageValue(RDL.Session.GetTrendNinetyPercentCpap());
                this.averagePressure1Text = Properties.Resources.PressureType_NinetyPercentAPAP_Average;
                break;

            case TherapyModes.Bipap:
            case TherapyModes.ASV:
                this.averagePressure1 = GetAverageValue(RDL.Session.GetTrendLastIpapPressureSetting());
                this.averagePressure1Text = Properties.Resources.PressureType_IPAP;

                this.averagePressure2 = GetAverageValue(RDL.Session.GetTrendLastEpapPressureSetting());
                this.averagePressure2Text = Properties.Resources.PressureType_EPAP;
                break;
            case TherapyModes.AVAPS:
            case TherapyModes.MyAirAVAPS:
                this.averagePressure1 = GetAverageValue(RDL.Session.GetTrendNinetyPercentIpap());
                this.averagePressure1Text = Properties.Resources.PressureType_NinetyPercentIPAPPressure_Tag;

                this.averagePressure2 = GetAverageValue(RDL.Session.GetTrendNinetyPercentEpap());
                this.averagePressure2Text = Properties.Resources.PressureType_NinetyPercentEPAPPressure_Tag;
                break;
        }
    }

    /// <summary>
    /// Method to get the average pressure value
    /// </summary>
    /// <param name="averagePressureValues">Pressure data</param>
    /// <returns>The average pressure value</returns>
    private float GetAverageValue(IDictionary<DateTime, float> averagePressureValues)
    {
        float averagePressureValue = 0.0f;

        float pressureValue;

        // Only the entry stamped exactly at the session start counts; for example, a trend holding
        // just a value at the end time gives 0.
        if (averagePressureValues.TryGetValue(((PSTDV6.SessionInfoV6)sessionInfo).StartTime, out pressureValue))
        {
            averagePressureValue = pressureValue;
        }

        return averagePressureValue;
    }

    /// <summary>
    /// Method to load pressure data.
    /// </summary>
    /// <param name="pressureType">Pressure type</param>
    /// <param name="pressureData">Pressure data<see cref="IDictionary"/></param>
    private void LoadPressureData(PressureType pressureType, IDictionary<DateTime, List<RelativeTimeData>> pressureData)
    {
        ChartDataSeries chartDataSeries;

        List<RelativeTimeData> pressureValues;
        // When the source has no list for this session start, an empty float-typed series is still
        // stored, so the key is present for every pressure type the mode expects.
        if (!pressureData.TryGetValue(((PSTDV6.SessionInfoV6)sessionInfo).StartTime, out pressureValues))
        {
            chartDataSeries = new ChartDataSeries();
            chartDataSeries.X.DataType = typeof(float);
            chartDataSeries.Y.DataType = typeof(float);
            // Dictionary.Add throws ArgumentException on a repeated key, so each pressure type may
            // be loaded only once per instance.
            this.chartData.Add(pressureType, chartDataSeries);
            return;
        }

        chartDataSeries = this.LoadPressureDataPoints(pressureType, pressureValues);
        this.chartData.Add(pressureType, chartDataSeries);
    }

    /// <summary>
    /// Method to load pressure data points.
    /// </summary>
    /// <param name="pressureType">Pressure type</param>
    /// <param name="relativeTimeData">Relative time data list</param>
    /// <returns>data series</returns>
    private ChartDataSeries LoadPressureDataPoints(PressureType pressureType, List<RelativeTimeData> relativeTimeData)
    {
        ChartDataSeries chartDataSeries = new ChartDataSeries();
        chartDataSeries.X.DataType = typeof(float);
        chartDataSeries.Y.DataType = typeof(float);

        // Running end time of the entries walked so far, measured in the same relative time as the
        // samples; it starts at zero.
        TimeSpan chartDuration = new TimeSpan();

        // only real data should be plotted so take action only if there are data points
        // so that if all data points are -1 then null series will be associated
        // to the chart
        if (relativeTimeData.Count > 0)
        {
            // Each entry adds its own Duration to chartDuration after it is handled, even when its
            // value is -1, so a -1 stretch that is directly followed by a valid sample adds no gap
            // markers. Trace: (0 min, 30 min, 8), (30 min, 30 min, 9), (90 min, 10 min, 10) yield
            // points (0,8) (0.5,8) (0.5,9) (1,9) (1,-1) (1.5,-1) (1.5,10) (1.667,10), with X in
            // hours.
            for (int index = 0; index < relativeTimeData.Count; index++)
            {
                // See if it is a valid value
                if (((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Value != -1)
                {
                    // Calculate if the chart has a gap 
                    if (((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime > chartDuration)
                    {
                        // A valid sample that starts after the running end time means missing
                        // time; two points at Y = -1 span the gap from the old end to the new
                        // start, and chartDuration jumps to that start.
                        chartDataSeries.X.Add(chartDuration.TotalMinutes / 60);
                        chartDataSeries.Y.Add(-1f);
                        chartDataSeries.X.Add(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60);
                        chartDataSeries.Y.Add(-1f);
                        chartDuration = ((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                    }

                    // if the data starts before the chart duration, move the chart duration back to it
                    if (((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime < chartDuration)
                    {
                        // Samples that overlap the previous one pull the running end back, so the
                        // step is drawn at the sample's own start.
                        chartDuration = ((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime;
                    }

                    // After the two adjustments above, this holds for every valid sample.
                    if (((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime == chartDuration)
                    {
                        // Each valid sample becomes a flat step: one point at its start and one at
                        // start plus Duration, both at its value, with minutes turned into hours.
                        if (((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes > 0)
                        {
                            chartDataSeries.X.Add(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes / 60);
                            chartDataSeries.Y.Add(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Value);
                            chartDataSeries.X.Add((((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes + ((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60);
                            chartDataSeries.Y.Add(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Value);
                        }
                        else
                        {
                            // A sample at zero (or negative) relative time is pinned to X = 0; its
                            // end point is still start plus Duration in hours.
                            chartDataSeries.X.Add(0);
                            chartDataSeries.Y.Add(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Value);

                            float hours = (float)(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).RelativeTime.TotalMinutes + ((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Duration.TotalMinutes) / 60;
                            chartDataSeries.X.Add(hours);
                            chartDataSeries.Y.Add(((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Value); ;
                        }
                    }
                }

                // Increment the chart duration
                chartDuration = chartDuration + ((PSTDV3.RelativeTimeDataV3)relativeTimeData[index]).Duration;
            }
        }

        return chartDataSeries;
    }
    #endregion Private Helper Methods

    #region IDisposable Members
    /// <summary>
    /// DisposeEvent for disposing the memory
    /// </summary>
    /// <param name="disposing">Boolean variable to dispose</param>
    protected override void Dispose(bool disposing)
    {
        // Repeated calls do nothing, since the flag is checked first.
        if (!this.disposed)
        {
            try
            {
                //dispose managed resources
                if (disposing)
                {
                    // Once disposed, ChartData returns null, so callers must read the series
                    // before disposing.
                    if (chartData != null)
                    {
                        chartData.Clear();
                        chartData = null;
                    }
                }
            }
            finally
            {
                // Set inside finally so the object counts as disposed, and the base class is still
                // called, even if clearing the dictionary throws.
                this.disposed = true;
                // Call base class implementation.
                base.Dispose(disposing);
            }
        }
    }
    #endregion IDisposable Members
}
}
