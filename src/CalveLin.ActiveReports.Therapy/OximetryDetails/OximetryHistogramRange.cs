using System;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails;
/// <summary>
/// OximetryHistogramRange is a helper class designed to capture necessary information about Oximtery
/// Histogram Layout.
/// </summary>
internal class OximetryHistogramRange
{
    private float _actualTime;
    private int _maximumSaturation;
    private int _minimumSaturation;
    private float _percentageTime;
    private float _totalTime;

    /// <summary>
    /// Initializes a new instance of the OximetryHistogramRange class with a specified maximum and minimum saturation.
    /// </summary>
    /// <param name="maximumSaturation">Maximum of the Saturation range.</param>
    /// <param name="minimumSaturation">minimum of the Saturation range.</param>
    public OximetryHistogramRange(int maximumSaturation, int minimumSaturation)
    {
        // Values are stored as given; the order of maximum and minimum is not checked.
        _maximumSaturation = maximumSaturation;
        _minimumSaturation = minimumSaturation;
    }

    /// <summary>
    /// Gets the number of seconds represented by this range
    /// </summary>
    public TimeSpan ActualTime
    {
        get { return TimeSpan.FromSeconds(_actualTime); }
    }

    /// <summary>
    /// Gets the maximum saturation value of this range.
    /// </summary>
    public int MaximumSaturation
    {
        get { return _maximumSaturation; }
    }

    /// <summary>
    /// Gets the minimum saturation value of this range.
    /// </summary>
    public int MinimumSaturation
    {
        get { return _minimumSaturation; }
    }

    /// <summary>
    /// Gets the percentage of total time represented by this range.
    /// </summary>
    public float PercentageTime
    {
        get { return _percentageTime; }
    }

    /// <summary>
    /// Gets or sets the total time represented by the whole report.
    /// </summary>
    public float TotalTime
    {
        get { return _totalTime; }
        set { _totalTime = value; }
    }

    /// <summary>
    /// Adds a number of seconds to the time represented by this range.
    /// </summary>
    /// <param name="actuaTime">Number of seconds to add.</param>
    public void Add(float actuaTime)
    {
        // Seconds accumulate across calls with no range check, and ActualTime converts the running
        // sum through TimeSpan.FromSeconds.
        _actualTime += actuaTime;
    }

    /// <summary>
    /// Calculates the percent of the total report times represented by this range.
    /// </summary>
    public void CalculatePercentage()
    {
        // When TotalTime is zero or negative, PercentageTime keeps its earlier value (0 until
        // first calculated), so set TotalTime before calling this.
        if (_totalTime > 0)
        {
            // Result is rounded to one decimal place; for example, 90 s of a 1200 s total gives
            // 7.5.
            _percentageTime = (float)Math.Round(_actualTime / _totalTime * 100, 1);
        }
    }
}
