/*
 * Builds the chart series and label data for a day-by-day hours-of-use chart over the selected
 * date range. Initialize runs the builders in a fixed order: the minimum-compliance line first,
 * then the hours-of-use and blower series, which also yield the tallest daily value. The
 * therapy-mode, flex and humidifier bands are then stacked above that value at offsets of 3, 8 and
 * 13. Every series goes into one dictionary keyed by its Label. Span label and position data for
 * the mode, flex and humidifier bands are kept beside it for whatever draws the chart, and Dispose
 * clears both dictionaries.
 */
using System;
using System.Collections.Generic;

using C1.Win.C1Chart;

using Encore.Utilities;

using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.Therapy.Properties;

using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PSTD.V5;

namespace CalveLin.ActiveReports.Therapy.HeaderPage
{
	class HoursOfUseReportLogic : TherapyDataReportLogic
	{
		#region Private Members

		/// <summary>
		/// Makes Dispose do its work only once.
		/// </summary>
		bool disposed;

		/// <summary>
		/// Keyed by each series' Label; Dictionary.Add throws on a duplicate key, so every label
		/// added here must be unique. Therapy-mode labels get a counter suffix for that reason.
		/// </summary>
		IDictionary<string, ChartDataSeries> chartData;

		/// <summary>
		/// Keyed by the same "TherapyMode_n" labels as the matching series in chartData.
		/// </summary>
		IDictionary<string, SpanInfo> therapyModeSpanData;

		/// <summary>
		/// Incremented for every mode span, including NotDetected spans that get no series, so
		/// TherapyMode_ labels can skip numbers.
		/// </summary>
		int therapyModeCount;

		/// <summary>
		/// The average stays -1 unless some connect time was weighted. The last value is always
		/// overwritten in CreateFlexSettingDataSeries.
		/// </summary>
		float averageFlexSetting = -1;
		float lastFlexSetting = -1;

		/// <summary>
		/// The average stays -1 unless some humidifier time was weighted, or was set to 0 by the
		/// zero-duration case.
		/// </summary>
		float averageHumidifierSetting = -1;
		float lastHumidifierSetting = -1;

		/// <summary>
		/// Start, end and indexes are filled while the band is built. Label and relative positions
		/// are set only when a time-weighted average exists.
		/// </summary>
		SpanInfo flexSettingSpanData = new SpanInfo();
		SpanInfo humidifierSettingSpanData = new SpanInfo();
		#endregion

		#region Public Methods

		public HoursOfUseReportLogic(TherapyDataReportLogic logic)
			: base(logic)
		{
		}

		#endregion

		#region Public Properties

		/// <summary>
		/// Null before Initialize runs and again after Dispose.
		/// </summary>
		internal IDictionary<string, ChartDataSeries> ChartData
		{
			get { return chartData; }
		}

		internal IDictionary<string, SpanInfo> TherapyModeSpanData
		{
			get { return therapyModeSpanData; }
		}
		public int TherapyModeCount
		{
			get { return therapyModeCount; }
		}

		public float AverageFlexSetting
		{
			get { return averageFlexSetting; }
		}

		public float LastFlexSetting
		{
			get { return lastFlexSetting; }
		}

		public SpanInfo FlexSettingSpanData
		{
			get { return flexSettingSpanData; }
		}

		public float AverageHumidifierSetting
		{
			get { return averageHumidifierSetting; }
		}

		public float LastHumidifierSetting
		{
			get { return lastHumidifierSetting; }
		}

		public SpanInfo HumidifierSettingSpanData
		{
			get { return humidifierSettingSpanData; }
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// The order matters. CreateHoursOfUseDataSeries produces maxHoursOfUse, and the three band
		/// builders after it read that value to place their bars above the tallest day.
		/// </summary>
		protected override void Initialize()
		{
			base.Initialize();

			chartData = new Dictionary<string, ChartDataSeries>();
			therapyModeSpanData = new Dictionary<string, SpanInfo>();
			float maxHoursOfUse = 0.0f;

			CreateMinimumComplianceHoursDataSeries();
			CreateHoursOfUseDataSeries(out maxHoursOfUse);
			CreateTherapyModeDataSeries(maxHoursOfUse);
			CreateFlexSettingDataSeries(maxHoursOfUse);
			CreateHumidifierSettingDataSeries(maxHoursOfUse);
		}

		private void CreateMinimumComplianceHoursDataSeries()
		{
			ChartDataSeries minComplianceHrsData = new ChartDataSeries();
			minComplianceHrsData.Label = "MinimumComplianceHours";
			minComplianceHrsData.X.DataType = typeof(DateTime);
			minComplianceHrsData.Y.DataType = typeof(float);
			// Padding of 18 hours on each side lets the line run past the half-day padding that
			// the day bars get at the first and last day.
			minComplianceHrsData.X.Add(SelectionStartDate.AddHours(-18));
			minComplianceHrsData.Y.Add(MinimumComplianceHours);
			minComplianceHrsData.X.Add(SelectionEndDate.AddHours(18));
			minComplianceHrsData.Y.Add(MinimumComplianceHours);
			chartData.Add(minComplianceHrsData.Label, minComplianceHrsData);
		}

		private void CreateHoursOfUseDataSeries(out float maxHoursOfUse)
		{
			// Starts at 12, so even with little use the bands sit at least at 15, 20 and 25.
			maxHoursOfUse = 12;
			float hoursOfUse = 0;
			float blowerHours = 0;
			// Both dictionaries are keyed by day date and hold seconds, since the values are
			// turned into hours with TimeSpan.FromSeconds.
			IDictionary<DateTime, float> blowerTimeDurationDictionary = RDL.Day.GetBlowerTimeDuration();
			IDictionary<DateTime, float> connectTimeDurationDictionary = RDL.Day.GetConnectTimeDuration();

			ChartDataSeries hoursOfUseData = new ChartDataSeries();
			hoursOfUseData.Label = "HoursOfUse";
			hoursOfUseData.X.DataType = typeof(DateTime);
			hoursOfUseData.Y.DataType = typeof(float);
			hoursOfUseData.Y2.DataType = typeof(float);
			chartData.Add(hoursOfUseData.Label, hoursOfUseData);

			ChartDataSeries blowerHrsData = new ChartDataSeries();
			blowerHrsData.Label = "BlowerHours";
			blowerHrsData.X.DataType = typeof(DateTime);
			blowerHrsData.Y.DataType = typeof(float);
			chartData.Add(blowerHrsData.Label, blowerHrsData);
			
			// MaxValue keeps the gap-filling loop from running before the first span. After each
			// span it holds the day after that span's end, so days between two spans get -1
			// points. For example, a span ending on the 3rd and the next starting on the 6th fill
			// the 4th and 5th.
			DateTime lastInsertedDate = DateTime.MaxValue;
			DateTime therapyModeStartDate;
			DateTime therapyModeEndDate;

			foreach (DataModeSourceSpan modeSpan in ModeSpans.Values)
			{
				// Clamps the span to the selection and drops the time of day, so the date matches
				// the day-keyed dictionaries.
				therapyModeStartDate = ((DataModeSourceSpanV5)modeSpan).StartDate.Date < SelectionStartDate ? SelectionStartDate : ((DataModeSourceSpanV5)modeSpan).StartDate.Date;
				therapyModeEndDate = ((DataModeSourceSpanV5)modeSpan).EndDate.Date > SelectionEndDate ? SelectionEndDate : ((DataModeSourceSpanV5)modeSpan).EndDate.Date;

				for (; lastInsertedDate < therapyModeStartDate; lastInsertedDate = lastInsertedDate.AddDays(1))
				{
					hoursOfUseData.X.Add(lastInsertedDate);
					hoursOfUseData.Y.Add(-1f);
					hoursOfUseData.Y2.Add(-1f);

					blowerHrsData.X.Add(lastInsertedDate);
					blowerHrsData.Y.Add(-1f);
				}
				// Set before the day loop, because that loop advances therapyModeStartDate itself.
				lastInsertedDate = therapyModeEndDate.AddDays(1);


				for (; therapyModeStartDate <= therapyModeEndDate; therapyModeStartDate = therapyModeStartDate.AddDays(1))
				{
					// -1 is the sentinel for a day with no data, here and in every series below.
					if (!connectTimeDurationDictionary.TryGetValue(therapyModeStartDate, out hoursOfUse))
					{
						hoursOfUse = -1;
					}

					if (!blowerTimeDurationDictionary.TryGetValue(therapyModeStartDate, out blowerHours))
					{
						blowerHours = -1;
					}

					// Inactive days skip the calculation and get -1 in both series.
					if (InactiveDays == null || (InactiveDays != null && !InactiveDays.Contains(therapyModeStartDate)))
					{
						TimeSpan blwrHrs = TimeSpan.Zero;
						TimeSpan apnHrs = TimeSpan.Zero;

						// blwrHrs holds the connect time and apnHrs the blower time. Y gets
						// connect hours and Y2 blower hours. apnHrs is then zeroed so the max
						// check below counts only the extra blower time.
						if (hoursOfUse > 0)
						{
							blwrHrs = TimeSpan.FromSeconds(hoursOfUse);
							apnHrs = TimeSpan.FromSeconds(blowerHours);

							hoursOfUseData.X.Add(therapyModeStartDate);
							hoursOfUseData.Y.Add(blwrHrs.TotalHours);
							hoursOfUseData.Y2.Add(apnHrs.TotalHours);

							apnHrs = TimeSpan.Zero;
						}
						else
						{
							hoursOfUseData.X.Add(therapyModeStartDate);
							hoursOfUseData.Y.Add(-1f);
							hoursOfUseData.Y2.Add(-1f);
						}

						// As APAP/CPAP has quite a lot of time where the pressure is 0.
						// Hence in those cases the apnea hrs is added additionally.
						if (blowerHours > hoursOfUse)
						{
							// Adds only the blower time beyond connect time to the blower series.
							// For example, 7200 s connect and 10800 s blower give Y=2, Y2=3 and a
							// blower point of 1 hour. The blower series therefore has points only
							// on such days and on inactive days, not on every day.
							apnHrs = TimeSpan.FromSeconds(blowerHours) - blwrHrs;

							blowerHrsData.X.Add(therapyModeStartDate);
							blowerHrsData.Y.Add(apnHrs.TotalHours);
						}

						// Tracks the tallest connect-plus-extra-blower total. A day of 13.5 hours
						// raises the maximum from 12 to 13.5.
						if ((apnHrs.TotalHours + blwrHrs.TotalHours) > maxHoursOfUse)
						{
							maxHoursOfUse = (float)(apnHrs.TotalHours + blwrHrs.TotalHours);
						}
					}
					else
					{
						hoursOfUseData.X.Add(therapyModeStartDate);
						hoursOfUseData.Y.Add(-1f);
						hoursOfUseData.Y2.Add(-1f);
						
						blowerHrsData.X.Add(therapyModeStartDate);
						blowerHrsData.Y.Add(-1f);
					}
				}
			}
		}

		private void CreateTherapyModeDataSeries(float maxHoursOfUse)
		{
			// The cast truncates, so a maximum of 13.5 puts every mode bar at 16.
			float therapyModeSpanY = (int)maxHoursOfUse + 3;

			DateTime startDateTime;
			DateTime endDateTime;
			ChartDataSeries therapyModeData;
			SpanInfo spanInfo;
			TherapyModes therapyMode;

			foreach (DataModeSourceSpan modeSpan in ModeSpans.Values)
			{
				// NotDetected spans get neither a series nor span info, but they still advance
				// therapyModeCount below.
				if (((DataModeSourceSpanV5)modeSpan).TherapyMode != TherapyModes.NotDetected)
				{
					startDateTime = ((DataModeSourceSpanV5)modeSpan).StartDate.Date < SelectionStartDate ? SelectionStartDate : ((DataModeSourceSpanV5)modeSpan).StartDate.Date;
					endDateTime = ((DataModeSourceSpanV5)modeSpan).EndDate.Date > SelectionEndDate ? SelectionEndDate : ((DataModeSourceSpanV5)modeSpan).EndDate.Date;

					therapyModeData = new ChartDataSeries();
					therapyModeData.Label = "TherapyMode_" + therapyModeCount.ToString();
					therapyModeData.X.DataType = typeof(DateTime);
					therapyModeData.Y.DataType = typeof(float);
					therapyModeData.DataLabel.Text = ((DataModeSourceSpanV5)modeSpan).TherapyMode.ToString();
					chartData.Add(therapyModeData.Label, therapyModeData);

					// A bar from 12 hours before the start day to 12 hours after the end day
					// covers the whole day cells.
					therapyModeData.X.Add(startDateTime.AddHours(-12));
					therapyModeData.Y.Add(therapyModeSpanY);
					therapyModeData.X.Add(endDateTime.AddHours(12));
					therapyModeData.Y.Add(therapyModeSpanY);

					// Storing the label data as well.
					spanInfo = new SpanInfo();

					// These modes are first mapped through GetDisplayMode, so their resource keys
					// use the display mode name. Keys are "TherapyMode_" plus the mode name, with
					// a "Tag" suffix for the tag. ResourceManager.GetString returns null for a
					// missing key.
					if (((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.OsciAir_TidalVolume || ((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.PSVAutoEPAP ||
						((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.PSVAutoFixEPAP || ((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.PSVFixPressure ||
						((DataModeSourceSpanV5)modeSpan).TherapyMode == TherapyModes.PSVFixEPAP)
					{
						therapyMode = TherapyModeUtilities.GetDisplayMode(((DataModeSourceSpanV5)modeSpan).TherapyMode);
						spanInfo.Label = Resources.ResourceManager.GetString("TherapyMode_" + therapyMode.ToString());
						spanInfo.Tag = Resources.ResourceManager.GetString("TherapyMode_" + therapyMode.ToString() + "Tag");
					}
					else
					{
						spanInfo.Label = Resources.ResourceManager.GetString("TherapyMode_" + ((DataModeSourceSpanV5)modeSpan).TherapyMode.ToString());
						spanInfo.Tag = Resources.ResourceManager.GetString("TherapyMode_" + ((DataModeSourceSpanV5)modeSpan).TherapyMode.ToString() + "Tag");
					}

					spanInfo.StartDataPointIndex = 0;
					// The series has exactly two points, so the end index is 1.
					spanInfo.EndDataPointIndex = therapyModeData.X.Length - 1;

					// Adding 1 turns the day offset from SelectionStartDate into a one-based
					// position, so a span that starts on the selection start day gets 1.
					spanInfo.RelativeStartPosition = (int)Utility.DateDiff(Utility.DatePart.Day, SelectionStartDate, startDateTime) + 1;
					spanInfo.RelativeEndPosition = (int)Utility.DateDiff(Utility.DatePart.Day, SelectionStartDate, endDateTime) + 1;
					spanInfo.StartDate = startDateTime;
					spanInfo.EndDate = endDateTime;

					therapyModeSpanData.Add(therapyModeData.Label, spanInfo);
				}

				therapyModeCount++;
			}
		}

		private void CreateFlexSettingDataSeries(float maxHoursOfUse)
		{
			ChartDataSeries flexSettingData = new ChartDataSeries();
			flexSettingData.Label = "FlexSetting";
			flexSettingData.X.DataType = typeof(DateTime);
			flexSettingData.Y.DataType = typeof(float);

			// A day counted toward the average has its flex value replaced by this band height.
			// Matching that height is how the drawing step below tells which days to plot.
			float modifiedMaxHoursOfUse = (int)maxHoursOfUse + 8;

			// Always set here, so LastFlexSetting is never left at its initial -1 by this method.
			lastFlexSetting = GetLastValue(RDL.Day.GetLastFlexSetting());
			IDictionary<DateTime, float> flexSettingDictionary = RDL.Day.GetFlexSetting();
			IDictionary<DateTime, float> connectTimeDurationDictionary = RDL.Day.GetConnectTimeDuration();
			IDictionary<DateTime, TherapyModes> lastTherapyModeDictionary = RDL.Day.GetLastOfDayTherapyMode();
			IDictionary<DateTime, DeviceDataSource> lastDataSourceDictionary = RDL.Day.GetLastOfDayDeviceDataSource();
			DateTime dateTime = SelectionStartDate;
			TimeWeightedValue twValue = new TimeWeightedValue();

			float flexValue = 0.0f;
			TherapyModes therapyMode = TherapyModes.NotDetected;
			DeviceDataSource deviceSource = DeviceDataSource.NotDetected;
			float totalHoursOfUse = 0.0f;

			for (; dateTime <= SelectionEndDate; dateTime = dateTime.AddDays(1.0))
			{
				if(!flexSettingDictionary.TryGetValue(dateTime, out flexValue))
				{
					flexValue = -1f;
				}

				if (!connectTimeDurationDictionary.TryGetValue(dateTime, out totalHoursOfUse))
				{
					totalHoursOfUse = -1f;
				}

				if (!lastTherapyModeDictionary.TryGetValue(dateTime, out therapyMode))
				{
					therapyMode = TherapyModes.NotDetected;
				}

				if (!lastDataSourceDictionary.TryGetValue(dateTime, out deviceSource))
				{
					deviceSource = DeviceDataSource.NotDetected;

				}

				// Only flex modes count. OsciAir_TidalVolume and PSVAutoFixEPAP days from
				// AutoRepairSW keep their raw value: they add no weight and are not marked for
				// drawing.
				bool shouldCount = true;
				bool shouldAddZero = true;
				

				if(!TherapyModeUtilities.IsFlexMode(therapyMode))
				{
					shouldCount = false;
				}

				if (therapyMode == TherapyModes.OsciAir_TidalVolume && deviceSource == DeviceDataSource.AutoRepairSW)
				{
					shouldAddZero = false;
				}

				if (therapyMode == TherapyModes.PSVAutoFixEPAP && deviceSource == DeviceDataSource.AutoRepairSW)
				{
					shouldAddZero = false;
				}

				if (shouldCount)
				{
					// Weights the flex value by the day's connect seconds, truncated to whole
					// seconds. A day with a flex value but no connect time is still marked and
					// drawn, but adds no weight.
					if (shouldAddZero && flexValue != -1f)
					{
						if (totalHoursOfUse != -1f)
						{
							TimeSpan hoursOfUse = new TimeSpan(0, 0, (int)totalHoursOfUse);
							twValue.Add(hoursOfUse, flexValue);
						}

						flexValue = modifiedMaxHoursOfUse;
					}
				}

				if (TherapyModeUtilities.IsFlexMode(therapyMode))
				{
					// Points start at the first marked day. After that, a flex-mode day with -1
					// adds a pair of -1 points, so gaps inside the band keep their place.
					if ((flexValue == -1f && flexSettingData.Length > 0) || 
						flexValue == modifiedMaxHoursOfUse)
					{
						if (flexSettingData.Length == 0)
						{
							flexSettingSpanData.StartDate = dateTime;
							flexSettingSpanData.StartDataPointIndex = 0;
						}

						flexSettingData.X.Add(dateTime.AddHours(-12));
						flexSettingData.Y.Add(flexValue);

						flexSettingData.X.Add(dateTime.AddHours(12));
						flexSettingData.Y.Add(flexValue);

						// The end date and index follow the last marked day only, so trailing -1
						// days do not stretch the labelled span.
						if (flexValue != -1f)
						{
							flexSettingSpanData.EndDate = dateTime;
							flexSettingSpanData.EndDataPointIndex = flexSettingData.Length - 1;
						}
					}
				}
			}

			// With no weighted time the flex series is never added to chartData, and the label and
			// positions stay unset. Consumers can check ChartData for the "FlexSetting" key.
			if (twValue.TotalDuration > TimeSpan.Zero)
			{
				chartData.Add(flexSettingData.Label, flexSettingData);
				averageFlexSetting = twValue.GetRoundedAverageValue(1);
                // A last setting of exactly 4 is shown with the FlexSetting_PFlex resource text in
                // place of a number.
                if (lastFlexSetting == 4)
                {
                    flexSettingSpanData.Label = String.Format(Resources.FlexSetting, averageFlexSetting.ToString("##0.0"), Resources.FlexSetting_PFlex);
                }
                else
                {
				    flexSettingSpanData.Label = String.Format(Resources.FlexSetting, averageFlexSetting.ToString("##0.0"), lastFlexSetting.ToString("##0.0"));
                }
				flexSettingSpanData.RelativeStartPosition = (int)Utility.DateDiff(Utility.DatePart.Day, SelectionStartDate, flexSettingSpanData.StartDate) + 1;
				flexSettingSpanData.RelativeEndPosition = (int)Utility.DateDiff(Utility.DatePart.Day, SelectionStartDate, flexSettingSpanData.EndDate) + 1;
			}
		}

		private void CreateHumidifierSettingDataSeries(float maxHoursOfUse)
		{
			ChartDataSeries humidifierSettingData = new ChartDataSeries();
			humidifierSettingData.Label = "HumidifierSetting";
			humidifierSettingData.X.DataType = typeof(DateTime);
			humidifierSettingData.Y.DataType = typeof(float);
			
			// Stacks the humidifier band 5 above the flex band.
			float modifiedMaxHoursOfUse = (int)maxHoursOfUse + 13;

			lastHumidifierSetting = GetLastValue(RDL.Day.GetLastHumidifierSetting());
			IDictionary<DateTime, float> humidifierSettingDictionary = RDL.Day.GetHumidifierSetting();
			IDictionary<DateTime, float> humidifierTimeDurationDictionary = RDL.Day.GetHumidifierTimeInSeconds();
			DateTime dateTime = SelectionStartDate;
			TimeWeightedValue twValue = new TimeWeightedValue();

			float humidifierSettingValue = 0.0f;
			float humidifierTimeDurationValue = 0.0f;
			bool addZero = false;

			IDictionary<DateTime, DeviceDataSource> lastDataSourceDictionary = RDL.Day.GetLastOfDayDeviceDataSource();
			DeviceDataSource deviceSource = DeviceDataSource.NotDetected;

			for (; dateTime <= SelectionEndDate; dateTime = dateTime.AddDays(1.0))
			{
				if (!lastDataSourceDictionary.TryGetValue(dateTime, out deviceSource))
				{
					deviceSource = deviceSource = DeviceDataSource.NotDetected;

				}

				// Days whose last data source is one of these are skipped entirely. They get
				// neither weight nor a point, not even a -1 gap point.
				if (deviceSource != DeviceDataSource.SettingsAndEvents
					&& deviceSource != DeviceDataSource.MaskSessionStatistics
					&& deviceSource != DeviceDataSource.V4CompactFlashUpload
					&& deviceSource != DeviceDataSource.WBSS120
					&& deviceSource != DeviceDataSource.Imported
					&& deviceSource != DeviceDataSource.DeviceDataManagement
					&& deviceSource != DeviceDataSource.SPARCSetting
					&& deviceSource != DeviceDataSource.ZENTEVIK_SYNCHROMED_II
				    && deviceSource != DeviceDataSource.SmartStop)
				{
					if (!humidifierSettingDictionary.TryGetValue(dateTime, out humidifierSettingValue))
					{
						humidifierSettingValue = -1f;
					}

					if (!humidifierTimeDurationDictionary.TryGetValue(dateTime, out humidifierTimeDurationValue))
					{
						humidifierTimeDurationValue = -1f;
					}

					if (humidifierSettingValue != -1f && humidifierTimeDurationValue != -1f)
					{
						// A day with zero humidifier time adds no weight but is still marked for
						// drawing, and it sets addZero for the fallback at the end.
						if (humidifierTimeDurationValue == 0)
						{
							addZero = true;
						}
						else
						{
							// A setting of 0 with nonzero time becomes 255. It then falls into the
							// greater-than-5 case and is weighted as 0, like every setting above
							// 5. For example, 2 hours at 3 and 2 hours at 0 average to 1.5.
							if (humidifierSettingValue == 0)
							{
								humidifierSettingValue = 255;
							}

							TimeSpan hoursOfUse = TimeSpan.FromSeconds(humidifierTimeDurationValue);
							twValue.Add(hoursOfUse, humidifierSettingValue <= 5 ? humidifierSettingValue : 0);
						}

						humidifierSettingValue = modifiedMaxHoursOfUse;
					}

					if ((humidifierSettingValue == -1f && humidifierSettingData.Length > 0) ||
						humidifierSettingValue == modifiedMaxHoursOfUse)
					{
						if (humidifierSettingData.Length == 0)
						{
							humidifierSettingSpanData.StartDate = dateTime;
							humidifierSettingSpanData.StartDataPointIndex = 0;
						}

						humidifierSettingData.X.Add(dateTime.AddHours(-12));
						humidifierSettingData.Y.Add(humidifierSettingValue);

						humidifierSettingData.X.Add(dateTime.AddHours(12));
						humidifierSettingData.Y.Add(humidifierSettingValue);

						if (humidifierSettingValue != -1f)
						{
							humidifierSettingSpanData.EndDate = dateTime;
							humidifierSettingSpanData.EndDataPointIndex = humidifierSettingData.Length - 1;
						}
					}
				}
			}

			if (twValue.TotalDuration > TimeSpan.Zero)
			{
				chartData.Add(humidifierSettingData.Label, humidifierSettingData);

				averageHumidifierSetting = twValue.GetRoundedAverageValue(1);

				// An average of exactly 0 is turned into 255, so it is formatted by the
				// greater-than-5 branch below as passive humidification.
				if (averageHumidifierSetting == 0)
				{
					averageHumidifierSetting = 255;
				}

				string averageHumidifierValue = "";
				string lastHumidifierValue = "";

				if (averageHumidifierSetting == 0)
				{
					averageHumidifierValue = Resources.NoHumidification;
				}
				else if (averageHumidifierSetting > 5)
				{
					averageHumidifierValue = Resources.PassiveHumidification;
				}
				else
				{
					averageHumidifierValue = averageHumidifierSetting.ToString("##0.0");
				}

				// The last value uses the same thresholds: 0 means no humidification, above 5
				// means passive humidification, and anything else is printed with one decimal.
				if (lastHumidifierSetting == 0)
				{
					lastHumidifierValue = Resources.NoHumidification;
				}
				else if (lastHumidifierSetting > 5)
				{
					lastHumidifierValue = Resources.PassiveHumidification;
				}
				else
				{
					lastHumidifierValue = lastHumidifierSetting.ToString("##0.0");
				}

				humidifierSettingSpanData.Label = String.Format(Resources.HumidifierSetting, averageHumidifierValue, lastHumidifierValue);
				humidifierSettingSpanData.RelativeStartPosition = (int)Utility.DateDiff(Utility.DatePart.Day, SelectionStartDate, humidifierSettingSpanData.StartDate) + 1;
				humidifierSettingSpanData.RelativeEndPosition = (int)Utility.DateDiff(Utility.DatePart.Day, SelectionStartDate, humidifierSettingSpanData.EndDate) + 1;
			}
			else
			{
				// If no time was weighted but at least one day had zero humidifier time, the
				// average becomes 0. The series is not added and no label is built.
				if (addZero)
				{
					averageHumidifierSetting = 0;
				}
			}
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Clears and releases both dictionaries only when disposing is true. disposed is set in
		/// the finally block, so even if clearing throws, the cleanup does not run again and the
		/// base still disposes.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				try
				{
					if (disposing)
					{
						if (chartData != null)
						{
							chartData.Clear();
							chartData = null;
						}

						if (therapyModeSpanData != null)
						{
							therapyModeSpanData.Clear();
							therapyModeSpanData = null;
						}
					}
				}
				finally
				{
					disposed = true;

					//Always call the Dispose of Base to free resources held by that class.
					base.Dispose(disposing);
				}
			}
		}

		#endregion
	}
}
