using System;
using System.Collections.Generic;
using CalveLin.ActiveReports.DataContainers;
using System.Diagnostics.CodeAnalysis;
using C1.Win.C1Chart;

namespace CalveLin.ActiveReports.Therapy.OximetryDetails
{
	/// <summary>
	/// It holds the logic for Oximetry Histogram portion of the report.
	/// </summary>
	internal class OximetryHistogramReportLogic : TherapyDataReportLogic
	{
		#region Public Properties

		/// <summary>
		/// Oximetry Histogram chart data
		/// </summary>
		public IDictionary<OximetryHistogramType, ChartDataSeries> ChartData
		{
			get
			{
				return _chartData;
			}
		}

		/// <summary>
		/// Maximum oxygen saturation.
		/// </summary>
		public float MaxO2Saturation
		{
			get
			{
				return GetValue(RDL.Day.GetMaxO2Saturation());
			}
		}

		/// <summary>
		/// Average oxygen saturation.
		/// </summary>
		public float AvgO2Saturation
		{
			get;
			set;
		}

		/// <summary>
		/// Oximetry histogram data
		/// </summary>
		public IDictionary<OximetryRange, OximetryHistogramRange> OximetryHistogramData
		{
			get
			{
				return _oximetryHistogramRangeData;
			}
		}

		/// <summary>
		/// Minimum oxygen saturation.
		/// </summary>
		public float MinO2Saturation
		{
			get
			{
				return GetValue(RDL.Day.GetMinO2Saturation());
			}
		}

		/// <summary>
		/// Maximum heart rate.
		/// </summary>
		public float MaxHeartRate
		{
			get
			{
				return GetValue(RDL.Day.GetMaxHeartRate());
			}
		}

		/// <summary>
		/// Average heart rate.
		/// </summary>
		public float AvgHeartRate
		{
			get;
			set;
		}

		/// <summary>
		/// Minimum heart rate.
		/// </summary>
		public float MinHeartRate
		{
			get
			{
				return GetValue(RDL.Day.GetMinHeartRate());
			}
		}

		/// <summary>
		/// Desaturation count.
		/// </summary>
		public int O2DesaturationCount
		{
			get
			{
				return _desatCount;
			}
			set
			{
				_desatCount = value;
			}
		}

		/// <summary>
		/// O2 desaturation index.
		/// </summary>
		public float O2DesaturationIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Periods of desaturation greater than 88%.
		/// </summary>
		public string PeriodsOfDesaturationGreaterThan88
		{
			get
			{
				// The stored value is read as seconds; a missing day formats as "00:00:00".
				return FormatTimeSpan(TimeSpan.FromSeconds(GetValue(RDL.Day.GetTimeAtDesaturation88AndBelow())));
			}
		}

		/// <summary>
		/// Indicates whether or no this instance holds valid oximetry histogram data
		/// </summary>
		public bool HasValidHistogramData { get; set; }

		/// <summary>
		/// Total oximetry hours.
		/// </summary>
		public float TotalOximetryTime
		{
			get
			{
				return (float)TimeSpan.FromSeconds(_totalOximetryTime).TotalHours;
			}
		}
		/// <summary>
		/// Total oximetry in minutes
		/// </summary>
		public float TotalOximetryTimeInMinutes
		{
			get
			{
				return (float)TimeSpan.FromSeconds(_totalOximetryTime).TotalMinutes;
			}
		}

		/// <summary>
		/// Total oximetry in seconds
		/// </summary>
		public float TotalOximetryTimeInSeconds
		{
			get
			{
				return (float)TimeSpan.FromSeconds(_totalOximetryTime).TotalSeconds;
			}
		}

		/// <summary>
		/// Time below Low Spot.
		/// </summary>
		public string ActualTimeBelowLS
		{
			get;
			set;
		}

		/// <summary>
		/// Percent time below Low Spot.
		/// </summary>
		public float PercentTimeBelowLS
		{
			get;
			set;
		}

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the instance and loads the histogram data.
		/// </summary>
		public OximetryHistogramReportLogic(TherapyDataReportLogic logic, DateTime startDate, float actualUsageTime)
			: base(logic)
		{
			ReportLogic = logic;
			StartDate = startDate;
			ActualUsageTime = actualUsageTime;
			// StartDate and ReportLogic must be assigned before this call, because loading looks
			// up the day's histogram by StartDate through ReportLogic.
			LoadHistogramData();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// This method loads the oximetry histogram range data
		/// </summary>
		private void LoadHistogramData()
		{
			_oximetryHistogramRangeData = new Dictionary<OximetryRange, OximetryHistogramRange>();
			OximetryHistogramRange range;
			OximetryRange enumValue;
			// Every OximetryRange member must have a case below; adding a member without one makes
			// construction throw.
			foreach (string enumName in Enum.GetNames(typeof(OximetryRange)))
			{
				range = null;
				enumValue = (OximetryRange)Enum.Parse(typeof(OximetryRange), enumName);
				switch (enumValue)
				{
					case (OximetryRange.Oximetry_Range1):
						{
							range = new OximetryHistogramRange(100, 96);
						}
						break;
					case (OximetryRange.Oximetry_Range2):
						{
							range = new OximetryHistogramRange(95, 90);
						}
						break;
					case (OximetryRange.Oximetry_Range3):
						{
							range = new OximetryHistogramRange(89, 85);
						}
						break;
					case (OximetryRange.Oximetry_Range4):
						{
							range = new OximetryHistogramRange(84, 80);
						}
						break;
					case (OximetryRange.Oximetry_Range5):
						{
							range = new OximetryHistogramRange(79, 0);
						}
						break;
					default:
						{
							throw new Exception("Invalid range added");
						}
				}
				_oximetryHistogramRangeData.Add(enumValue, range);
			}
			// Buckets must exist before processing fills them, and the percent chart series is
			// built only afterwards so it reads the computed percentages.
			ProcessOximetryHistogram(ReportLogic.RDL.Day.GetTimeAtOximetry());
			_chartData = new Dictionary<OximetryHistogramType, ChartDataSeries>();
			CreatePercentOfTimeDataSeries();
			CreateActualTimeDataSeries();
		}

		/// <summary>
		/// This method creates the actual time chart with 1 bar
		/// </summary>
		private void CreateActualTimeDataSeries()
		{
			var actual = new ChartDataSeries();
			actual.X.DataType = typeof(int);
			actual.Y.DataType = typeof(Single);

			// This series always holds the single point (0, 0).
			actual.X.Add(0);
			actual.Y.Add(0);
			_chartData.Add(OximetryHistogramType.ActualTime, actual);
		}

		/// <summary>
		/// This method creates percent of time chart with Oximetry records.
		/// </summary>
		private void CreatePercentOfTimeDataSeries()
		{
			var percent = new ChartDataSeries();
			percent.X.DataType = typeof(int);
			percent.Y.DataType = typeof(Single);
			foreach (OximetryRange key in _oximetryHistogramRangeData.Keys)
			{
				// X holds the enum's integer value, so the plotted order follows the dictionary's
				// key order.
				percent.X.Add((int)key);

				// A range with no time is plotted as -1 instead of 0.
				if (_oximetryHistogramRangeData[key].PercentageTime > 0)
				{
					percent.Y.Add(_oximetryHistogramRangeData[key].PercentageTime);
				}
				else
				{
					percent.Y.Add(-1f);
				}
			}
			_chartData.Add(OximetryHistogramType.PercentTime, percent);
		}

		/// <summary>
		/// This method implements the business logic to get the oximetry histogram data
		/// and populate the oximetry buckets with desired data.
		/// </summary>
		/// <param name="oximetryHistogramData">Dictionary object containing oximetry histogram data.</param>
		private void ProcessOximetryHistogram(IDictionary<DateTime, SortedList<int, List<CalveLin.TherapyDataContainers.PSTD.HistogramCountersAtOxygenSaturationData>>>
													 oximetryHistogramData)
		{
			if (oximetryHistogramData.ContainsKey(StartDate))
			{
				List<int> oximetryLevels = new List<int>(oximetryHistogramData[StartDate].Keys);
				List<CalveLin.TherapyDataContainers.PSTD.HistogramCountersAtOxygenSaturationData>
					oximetryRecords;
				foreach (int oximetryLevel in oximetryLevels)
				{
					oximetryRecords = oximetryHistogramData[StartDate][oximetryLevel];
					foreach (CalveLin.TherapyDataContainers.PSTD.HistogramCountersAtOxygenSaturationData oximetryRecord in oximetryRecords)
					{
						// These level bounds must match the range limits set in LoadHistogramData.
						// A level above 100 or below 0 lands in no bucket but still counts toward
						// total time.
						if (oximetryLevel >= 96 && oximetryLevel <= 100)
						{
							// Each record is cast to the V3 type, so any other record type throws
							// InvalidCastException here.
							_oximetryHistogramRangeData[OximetryRange.Oximetry_Range1].Add(((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
								oximetryRecord).CounterAtOximetryLevel);
						}
						else if (oximetryLevel >= 90 && oximetryLevel <= 95)
						{
							_oximetryHistogramRangeData[OximetryRange.Oximetry_Range2].Add(((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
							oximetryRecord).CounterAtOximetryLevel);
						}
						else if (oximetryLevel >= 85 && oximetryLevel <= 89)
						{
							_oximetryHistogramRangeData[OximetryRange.Oximetry_Range3].Add(((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
							oximetryRecord).CounterAtOximetryLevel);
						}
						else if (oximetryLevel >= 80 && oximetryLevel <= 84)
						{
							_oximetryHistogramRangeData[OximetryRange.Oximetry_Range4].Add(((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
							oximetryRecord).CounterAtOximetryLevel);
						}
						else if (oximetryLevel >= 0 && oximetryLevel <= 79)
						{
							_oximetryHistogramRangeData[OximetryRange.Oximetry_Range5].Add(((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
							oximetryRecord).CounterAtOximetryLevel);
						}
						// Counters are summed as seconds; TotalOximetryTime converts from seconds,
						// so 5400 gives 1.5 hours.
						_totalOximetryTime += ((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
							oximetryRecord).CounterAtOximetryLevel;
						// The comparison is strict: a level equal to the LS setting is not counted
						// as below it.
						if (oximetryLevel < ReportLogic.LsSetting)
						{
							_actualTimeBelowLS += ((CalveLin.TherapyDataContainers.PSTD.V3.HistogramCountersAtOxygenSaturationDataV3)
							oximetryRecord).CounterAtOximetryLevel;
						}
					}
				}

				// With no recorded time the percentage stays 0 rather than dividing by zero.
				// Example: 600 of 7200 seconds gives 8.3.
				if (_totalOximetryTime > 0)
				{
					_percentTimeBelowLS = (float)Math.Round(((_actualTimeBelowLS / _totalOximetryTime) * 100), 1);
				}

				// TotalTime must be set on every range before CalculatePercentage runs on it.
				foreach (OximetryRange key in _oximetryHistogramRangeData.Keys)
				{
					_oximetryHistogramRangeData[key].TotalTime = _totalOximetryTime;
					_oximetryHistogramRangeData[key].CalculatePercentage();
				}
				HasValidHistogramData = true;
			}
			else
			{
				// A day absent from the data leaves all buckets empty and total time at 0.
				HasValidHistogramData = false;
			}

		}

		/// <summary>
		/// This method checks is the supplied dictionary holds the values for start date.
		/// It takes the value corresponding to the key equal to start date of therapy.
		/// </summary>
		/// <param name="values">Dictionary object correspodning to a day usage data stil points.</param>
		/// <returns></returns>
		private float GetValue(IDictionary<DateTime, float> values)
		{
			float result = 0;

			// A missing day or a stored -1 both yield 0, so callers cannot tell no data from a
			// true zero.
			if (values.ContainsKey(StartDate))
			{
				if (values[StartDate] != -1)
					result = values[StartDate];
			}

			return result;
		}

		/// <summary>
		/// This methos creates a formated string based on total time for which treatment
		/// was in use.
		/// It doesn't display the number of days, only Hours, Minutes and Seconds in the format HH:MM:SS
		/// Hours will have rollover, if it goes beyond 24 hours.
		/// </summary>
		/// <param name="duration">TimeSpan object containing total usage time.</param>
		/// <returns>Formated string containing total time.</returns>
		public string FormatTimeSpan(TimeSpan duration)
		{
			int days = duration.Days;
			// Days are folded into hours so long totals are not wrapped: 1 day 2:03:04 gives
			// "26:03:04". Fractions of a second are dropped.
			int hours = duration.Hours + (days * 24);
			int minutes = duration.Minutes;
			int seconds = duration.Seconds;

			return String.Format("{0:00}:{1:00}:{2:00}", hours, minutes, seconds);
		}

		#endregion

		#region Private Members

		/// <summary>
		/// Reference to the ReportLogic object.
		/// </summary>
		private TherapyDataReportLogic ReportLogic { get; set; }

		/// <summary>
		/// Start date of the therapy
		/// </summary>
		private DateTime StartDate { get; set; }

		/// <summary>
		/// Actual usage time for therapy.
		/// </summary>
		private float ActualUsageTime { get; set; }

		private IDictionary<OximetryRange, OximetryHistogramRange> _oximetryHistogramRangeData;

		private IDictionary<OximetryHistogramType, ChartDataSeries> _chartData;

		#endregion

		#region IDisposable Members

		/// <summary>
        /// Dispose method to cleanup the derived class resources.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // A second call does nothing.
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        // get rid of managed resources
                        if (_chartData != null)
                        {
                            _chartData.Clear();
                            _chartData = null;
                        }
                    }
                }
                finally
                {
                    // Set in finally so the base class is disposed even if clearing the chart data
                    // throws.
                    disposed = true;

                    // Call dispose of the base class.
                    base.Dispose(disposing);
                }
            }
        }

		#endregion

		#region fields

		private bool disposed = false;
		private float _totalOximetryTime = 0;
		private float _actualTimeBelowLS = 0;
		private float _percentTimeBelowLS = 0;
		private int _desatCount = 0;
		#endregion fields
	}
}
