using System;
using System.Collections.Generic;

using CalveLin.ActiveReports.DataContainers;
using CalveLin.ActiveReports.Therapy.WaveformReport;
using CalveLin.TherapyDataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.TherapyDataContainers.PTD.Periodic;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// This class is responsible for encapsulating all the business logic and providing a public API of it for all the components/classes
    /// related to PrintWaveFormReport GUI. In the constructor it will get the required data container out of the PatientSummarizeTherapyData container.
    /// It will them modify the raw date to convert it to generic format that is device independent (SEM or PTD) and the client gui do not
    /// have to worry about what device raw data is. It will also take care of up-scaling and down-sampling the data, the AS pstd returns
    /// only 1/5Hz Flow Data whereas we need 1/10Hz Flow Data and 25Hz Ipap data instaed of 0.1Hz
    /// </summary>
    internal class WaveFormReportLogic : IDisposable
    {
        private bool _asv4WaveReport;
        private DeviceDataSource _deviceDataSource;
        private PatientSummarizedTherapyDataView _rdl;
        private WaveFormReportStatistics _waveFormReportStatistics;
        private Patient _patientDemographics;
        /// <summary>
        /// The defaults are always overwritten by the constructor from the settings.
        /// </summary>
        private DateTime _selectionStartDate = DateTime.MinValue;
        private DateTime _selectionEndDate = DateTime.MaxValue;
        private readonly DateTime minimumSelectionDate = (new DateTime(1900, 1, 1));
        private readonly DateTime maximumSelectionDate = (new DateTime(2099, 12, 31));
        private SortedList<DateTime, List<PeriodicWavelet>> _waveFormFlowData;
        private SortedList<DateTime, List<PeriodicWavelet>> _waveFormIpapData;
        private float _waveFormFlowHz = 1.0F;
        private float _waveFormIpapHz = 1.0F;
        private string _unitOfPressure = string.Empty;
        private bool _isOfficeInternational;
        private bool _showASV4FlexSetting;
        private bool _useNHSNumber;
        private bool isPatientStuckInAutoIQTrial;
        private float _waveformScale;
        private bool _dsVentWaveReport;
        private readonly TimeSpan _waveDuration = TimeSpan.FromMinutes(6);
        private static readonly float defaultWaveformScale = (float)0.1;
        private static readonly float one_eight_cm_WaveformScale = (float)0.125;

        /// <summary>
        /// For ASV4 RDLs it will be 5, for BiPAP/CPAP based RDLs, it's value would be 10
        /// </summary>
        private int _maxSubReportsPerPage = 10;

        /// <summary>
        /// All the commonsense modification and filtering are done in this constructor. There is no
        /// pointing in initializing the class if it is not able to get the datacontainer from WINAS. 
        /// </summary>
        /// <param name="settings"></param>
        public WaveFormReportLogic(WaveformReportSettings settings)
        {
            _selectionStartDate = settings.SelectionStartDate;
            _selectionEndDate = settings.SelectionEndDate;
            _isOfficeInternational = settings.IsOfficeInternational;
            _rdl = settings.View;
            this.DeviceName = settings.DeviceData.DeviceName;
            this.DeviceModel = settings.DeviceData.DeviceModel;
            this.DeviceSerial = settings.DeviceData.DeviceSerialNumber;
            this.DeviceFirmwareVersion = settings.DeviceData.DeviceFirmwareVersion;
            isPatientStuckInAutoIQTrial = settings.Patient.IsPatientStuckInAutoIQTrial;
            _unitOfPressure = settings.UnitOfPressure;
            _useNHSNumber = settings.Patient.UseNHSNumber;
            _patientDemographics = settings.Patient;

            // Must come before GetWaveformScale: the scale depends on this source, and
            // GetFlowPoints reads the scale later.
            _deviceDataSource = GetDeviceDataSource(_rdl, _selectionStartDate);

            // AS PTD 10cmH2 Waveform data to 0.8cmH2O per value fix
            _waveformScale = GetWaveformScale(_deviceDataSource);

            // These checks must run before BuildWaveFormData, because the flags they set decide
            // whether IPAP data is built at all.
            CheckForASV4Data();
            CheckForDSVentData();
            CheckforASV4FlexDisplay();

            // Statistics groups are built only for ASV4 or DSVent reports. For other devices the
            // object is created but left unbuilt.
            _waveFormReportStatistics = new WaveFormReportStatistics(settings.View);
            if (_asv4WaveReport)
            {
                _waveFormReportStatistics.BuildWaveFormStatistics(StatisticGroup.ASV4);
            }
            else if (_dsVentWaveReport)
            {
                _waveFormReportStatistics.BuildWaveFormStatistics(StatisticGroup.DSVent);
            }

            //Bifurcate wave form data in to flow and ipap
            BuildWaveFormData();
        }

        public bool ShowASV4FlexSetting
        {
            get { return _showASV4FlexSetting; }
        }

        public bool ASV4WaveReport
        {
            get
            {
                return _asv4WaveReport;
            }
        }

        public bool DSVentWaveReport
        {
            get
            {
                return _dsVentWaveReport;
            }
        }

        public DateTime SelectedDate
        {
            get
            {
                return _selectionStartDate;
            }
        }

        public DateTime SelectedEndDate
        {
            get
            {
                return _selectionEndDate;
            }
        }

        public PatientSummarizedTherapyDataView RDL
        {
            get
            {
                return _rdl;
            }
        }

        public string DeviceModel { get; set; }

        public string DeviceName { get; set; }

        public string DeviceFirmwareVersion { get; set; }

        public string DeviceSerial { get; set; }

        public double TimeZoneOffset { get { return _patientDemographics.PatientTimeZoneOffset; } }

        public int StartOfDayHour { get { return _patientDemographics.StartOfDayHour; } }

        public string PatientName
        {
            get
            {
                // The empty string fills the template's third name slot.
                return _patientDemographics.GetFullName(Properties.Resources.FullNameTemplate, _patientDemographics.FirstName, _patientDemographics.LastName, string.Empty);
            }
        }

        public Patient PatientDemographics
        {
            get
            {
                return _patientDemographics;
            }
        }

        public TimeSpan WaveDuration
        {
            get
            {
                return _waveDuration;
            }
        }

        public SortedList<DateTime, List<PeriodicWavelet>> WaveFormFlowData
        {
            get
            {
                return _waveFormFlowData;
            }
        }

        public float WaveFlowHz
        {
            get
            {
                return _waveFormFlowHz;
            }
        }

        public SortedList<DateTime, List<PeriodicWavelet>> WaveFormIpapData
        {
            get
            {
                return _waveFormIpapData;
            }
        }

        public float WaveIpapHz
        {
            get
            {
                return _waveFormIpapHz;
            }
        }

        public DeviceDataSource DeviceDataSource
        {
            get
            {
                return _deviceDataSource;
            }
        }

        public int MaxSubReportsPerPage { get { return _maxSubReportsPerPage; } }

        public string UnitOfPressure
        {
            get
            {
                return _unitOfPressure;
            }
        }

        public bool IsOfficeInternational
        {
            get
            {
                return _isOfficeInternational;
            }
        }

        public WaveFormReportStatistics WaveFormReportStatistics
        {
            get
            {
                return _waveFormReportStatistics;
            }
        }

        public bool UseNHSNumber
        {
            get { return _useNHSNumber; }
        }

        public bool IsPatientStuckInAutoIQTrial
        {
            get { return isPatientStuckInAutoIQTrial; }
        }

        /// <summary>
        /// Detect if PSTDV has ASV4 data in it, For ASV4 data device data source can only be ASV4, ASV4 Flex, ASV4 Flex A/L
        /// </summary>
        private void CheckForASV4Data()
        {
            // The out argument writes directly into _deviceDataSource, so this check replaces the
            // value the constructor stored from GetDeviceDataSource.
            if (_rdl.Day.GetLastOfDayDeviceDataSource().TryGetValue(_selectionStartDate, out _deviceDataSource))
            {
                if (DeviceDataSource == DeviceDataSource.ASV4 ||
                    DeviceDataSource == DeviceDataSource.ASV4FlexAL ||
                    DeviceDataSource == DeviceDataSource.ASV4FlexOption)
                {
                    _asv4WaveReport = true;
                    // ASV4 pages also carry IPAP charts, so they hold half as many sub-reports as
                    // the default of 10.
                    _maxSubReportsPerPage = 5;
                }
            }
        }

        /// <summary>
        /// Detect if PSTDV has DS Vent data in it, For DS Vent data device data source can only be DS Vent
        /// </summary>
        private void CheckForDSVentData()
        {
            // The source is a single value, so at most one of this check and the ASV4 check sets
            // its flag.
            if (_rdl.Day.GetLastOfDayDeviceDataSource().TryGetValue(_selectionStartDate, out _deviceDataSource) &&
                DeviceDataSource == DeviceDataSource.DSVent)
            {
                _dsVentWaveReport = true;
                _maxSubReportsPerPage = 5;
            }
        }

        /// <summary>
        /// Detect if the last therapy mode of the selected day is ASV4 Flex, in which case the flex setting is shown
        /// </summary>
        private void CheckforASV4FlexDisplay()
        {
            TherapyModes therapyMode;

            // The flex setting is shown only when the last therapy mode of the selected start day
            // is ASV4Flex, whatever the device source is.
            if (_rdl.Day.GetLastOfDayTherapyMode().TryGetValue(_selectionStartDate, out therapyMode))
            {
                if (therapyMode == TherapyModes.ASV4Flex)
                {
                    _showASV4FlexSetting = true;
                }
            }
        }

        /// <summary>
        /// Work around for AS PTD incorrectly reporting DSVent 8cmH2O scaled waveforms to 10cmH2O scale.
        /// AS PTD 10cmH2 Waveform data to 0.8cmH2O per value fix
        /// </summary>
        /// <param name="dataSource">Reported Device Data Source</param>
        /// <returns>the watreform scale factor to use</returns>
        private static float GetWaveformScale(DeviceDataSource dataSource)
        {
            // ASV4FlexOption and DSVent use 0.125 per raw unit; every other source, including
            // Unknown, uses 0.1.
            if (dataSource == DeviceDataSource.ASV4FlexOption ||
                dataSource == DeviceDataSource.DSVent)
            {
                return one_eight_cm_WaveformScale;
            }

            return defaultWaveformScale;
        }

        private static DeviceDataSource GetDeviceDataSource(PatientSummarizedTherapyDataView pstdv, DateTime selectionStartDate)
        {
            DeviceDataSource deviceDataSource;

            // A day with no recorded source falls back to Unknown, so the scale lookup still gets
            // a defined value.
            if (!pstdv.Day.GetLastOfDayDeviceDataSource().TryGetValue(selectionStartDate, out deviceDataSource))
            {
                deviceDataSource = DeviceDataSource.Unknown;
            }

            return deviceDataSource;
        }

        /// <summary>
        /// This method will bifurcate the composite waveform object into flow and ipap so that it becomes
        /// easy to refer to a particular channel from the .rdl layout file. In this process this method will
        /// also make sure that waveforms are in sync and this logic handles all wave form related precesion
        /// issue caused by type casting of double to dataTime or any other rounding issues. I once saw waveforms
        /// ending or starting one or two samples early or later than expected so this methos will fix that.
        /// The final thing it will do is that it will also have to fix some data just to make the report look
        /// nicer, I once found Flow data was covering 0.99minutes and thus one flow chart out of 10 was a complete
        /// ruined and thus this method will also adjust so that it doesn't happen and the data even if it does will be
        /// hidden somehow from the final generated wave form report. see large flow reference data, in that data tempEnd = new DateTime(2009, 9, 30, 1, 41, 10, 99).
        /// This wavlets run over the flow and ipap wave form and get there corresponding wave form data from PTD. It is important to notice that
        /// waveform data in PTD sometimes doesn't start at tempStart and mostly ends a bit later than tempEnd so there is a while loop in the mmddle of the method
        /// that takes care of this issue. This method will also take care of samples entries where pressure is zero (missing sample).
        /// </summary>
        private void BuildWaveFormData()
        {
            SortedList<DateTime, ChannelSessionInfo> waveformList;

            RDL.Day.GetDayWaveform(_selectionStartDate, out waveformList);

            uint flowperiodInMilliseconds;
            _waveFormFlowData = BuildWaveFormData(waveformList, PeriodicChannelTypes.RespFlow, out flowperiodInMilliseconds);
            // Example: a 40 ms period gives 25 Hz; a 100 ms period gives 10 Hz.
            _waveFormFlowHz = 1000F / flowperiodInMilliseconds;

            // For other devices _waveFormIpapData stays null and WaveIpapHz stays 1.0, so callers
            // must check ASV4WaveReport or DSVentWaveReport first.
            if (_asv4WaveReport || _dsVentWaveReport)
            {
                // Reuses the same out variable; the flow rate has already been read from it.
                _waveFormIpapData = BuildWaveFormData(waveformList, PeriodicChannelTypes.IPAP, out flowperiodInMilliseconds);
                _waveFormIpapHz = 1000F / flowperiodInMilliseconds;
            }
        }

        /// <summary>
        /// Cuts every wavelet of the matching channel into slices that end on a common 6-minute
        /// grid, keyed by the start of the 6-minute window (sub-report) they belong to. tempEnd and
        /// subReportStartTime carry over across wavelets and sessions. A wavelet that starts before
        /// the current window ends first fills that window under the same key. Example: the window
        /// is 01:00–01:06 and the next wavelet starts at 01:04. Its 01:04–01:06 slice goes under
        /// 01:00, and the rest starts new windows at 01:06, 01:12 and so on.
        /// </summary>
        private SortedList<DateTime, List<PeriodicWavelet>> BuildWaveFormData(SortedList<DateTime, ChannelSessionInfo> info, PeriodicChannelTypes channelType, out uint periodInMilliseconds)
        {
            SortedList<DateTime, List<PeriodicWavelet>> waveFormList = new SortedList<DateTime, List<PeriodicWavelet>>();
            DateTime subReportStartTime = DateTime.MinValue;
            DateTime tempEnd = DateTime.MinValue;
            PeriodicChannel channel;
            bool isFirstTimeOfInnerLoop;
            // Stays 1000 when no channel of this type is found, so the caller's rate works out to
            // 1 Hz with an empty list. When several channels match, the last one's period wins.
            periodInMilliseconds = 1000;

            // A null waveform list gives an empty result rather than an exception.
            if (info != null)
            {
                foreach (ChannelSessionInfo sessionInfo in info.Values)
                {
                    foreach (Channel tempChannel in sessionInfo.Channels)
                    {
                        if (tempChannel is PeriodicChannel)
                        {
                            channel = (PeriodicChannel)tempChannel;
                            if (channel.ChannelInfo.ChannelType == channelType)
                            {
                                periodInMilliseconds = channel.ChannelInfo.PeriodInMilliseconds;

                                foreach (PeriodicWavelet wavelet in channel.WaveLets.Values)
                                {
                                    DateTime waveletCurrentTime = wavelet.Start;
                                    DateTime waveletEndTime = waveletCurrentTime.Add(channel.DurationOfWavelet(wavelet));

                                    isFirstTimeOfInnerLoop = true;
                                    // Each pass handles at most one window. After the first pass,
                                    // waveletCurrentTime equals tempEnd, so every later pass opens
                                    // a new window.
                                    while (waveletEndTime >= waveletCurrentTime)
                                    {
                                        // Only the first slice of a wavelet may continue the
                                        // previous window, and only when it starts before that
                                        // window's end. The initial tempEnd of DateTime.MinValue
                                        // forces a new window for the very first wavelet.
                                        if ((isFirstTimeOfInnerLoop == true) && (waveletCurrentTime >= tempEnd))
                                        {
                                            isFirstTimeOfInnerLoop = false;
                                        }

                                        if (isFirstTimeOfInnerLoop == false)
                                        {
                                            // I don't want to modify the passed value so copying start date to startofsprite and
                                            // I want to use start date of wave form for spite generation following which will make
                                            // another casting for securing gui perfection pixel shifts so it will be startoftempwaveform
                                            subReportStartTime = waveletCurrentTime;
                                            tempEnd = waveletCurrentTime.Add(_waveDuration);
                                        }

                                        isFirstTimeOfInnerLoop = false;

                                        PeriodicWavelet tempWavelet = new PeriodicWavelet(waveletCurrentTime, GetFlowPoints(wavelet, waveletCurrentTime, tempEnd, channel.ChannelInfo));
                                        // Slices with no samples are dropped. This can happen when
                                        // the loop runs once more with the current time at or past
                                        // the wavelet's data. As a result, no key is ever added
                                        // with an empty list.
                                        if (tempWavelet.PeriodicData.Count > 0)// means there is an datapoint and hence it is a valid wavelet
                                        {
                                            if (waveFormList.ContainsKey(subReportStartTime) == false)
                                            {
                                                waveFormList.Add(subReportStartTime, new List<PeriodicWavelet>());
                                            }
                                            waveFormList[subReportStartTime].Add(tempWavelet);
                                        }

                                        waveletCurrentTime = tempEnd;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return waveFormList;
        }

        /// <summary>
        /// Returns the single stretch of waveform data
        /// </summary>
        /// <param name="wavelet"></param>
        /// <param name="tempStart"></param>
        /// <param name="tempEnd"></param>
        /// <returns></returns>
        private List<float> GetFlowPoints(PeriodicWavelet wavelet, DateTime tempStart, DateTime tempEnd, PeriodicChannelInfo channelInfo)
        {
            List<float> data = new List<float>();
            int startIndex = 0;

            // temp start built above is decided on the start date of wavelet which is not neccessar what PTD says and thus we
            // need to adjust really small or in few cases normal shift of pressure data to handle those cases
            TimeSpan timeDifference = tempStart - wavelet.Start;
            // The offset into the wavelet's samples is truncated toward zero. Example: tempStart
            // 12 s after wavelet.Start with a 40 ms period skips 300 samples.
            int recordsToBeIgnored = (int)(timeDifference.TotalMilliseconds / channelInfo.PeriodInMilliseconds);

            //But if start of wavelet is out of start temp (can happen for the first time) I need to add correctify start Index
            if (recordsToBeIgnored > 0)
            {
                startIndex = recordsToBeIgnored;
            }

            // Example: a 6-minute window at 40 ms is 360000 / 40 = 9000 samples. A continuation
            // slice of 2 minutes gives 3000.
            int expectedNumberOfDatapoints = (int)((tempEnd - tempStart).TotalMilliseconds / channelInfo.PeriodInMilliseconds);
            int overallEndIndex = startIndex + expectedNumberOfDatapoints;
            //Fill the required datapoint in the wave let, graph object, treat it as a little sprite object
            for (int index = startIndex; index < overallEndIndex; index++)
            {
                // Wavelets that end before tempEnd yield a shorter list instead of reading past
                // their data.
                if (index >= wavelet.PeriodicData.Count)
                {
                    break;
                }

                // AS PTD 10cmH2 Waveform data to 0.8cmH2O per value fix

                if (channelInfo.ChannelType == PeriodicChannelTypes.IPAP)
                {                    
                    data.Add(wavelet.PeriodicData[index] * _waveformScale);
                }
                else
                {
                    data.Add(wavelet.PeriodicData[index]);
                }
            }

            return data;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // After disposal RDL returns null, and anything that reads _rdl, such as the
                // CheckFor methods, would fail.
                _rdl = null;
            }
        }
    }
}
