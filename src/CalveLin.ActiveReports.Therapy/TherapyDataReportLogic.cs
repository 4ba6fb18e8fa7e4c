using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using C1.Win.C1Chart;
using Encore.Utilities;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using CalveLin.ActiveReports.Common.Helpers;
using CalveLin.ActiveReports.Therapy.BL;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.Base;
using CalveLin.TherapyDataContainers.PSTD;
using CalveLin.TherapyDataContainers.PTD;
using CalveLin.ActiveReports.Therapy.Properties;
using CalveLin.ActiveReports.WinControls;
using CalveLin.TherapyDataContainers;
using System.Windows.Forms;
using Encore.Logger;
using CalveLin.TherapyDataContainers.DataParsing.Common;
using CalveLin.TherapyDataContainers.Utilities;

namespace CalveLin.ActiveReports.Therapy
{
    /// <summary>
    /// Class to support therapy data shared by all html files
    /// </summary>
    public class TherapyDataReportLogic : IDisposable
    {

        #region Constants

        /// <summary>
        /// These two dates act as "not selected" markers. SelectionStartDate and SelectionEndDate
        /// fall back to the therapy span dates only when the stored date equals one of them
        /// exactly. The field defaults of DateTime.MinValue and DateTime.MaxValue do not trigger
        /// that fallback.
        /// </summary>
        private readonly DateTime _minimumSelectionDate = new DateTime( 1900, 1, 1 );
        private readonly DateTime _maximumSelectionDate = new DateTime( 2099, 12, 31 );

        /// <summary>
        /// This is used to add bars for excluded days and calculate the total excluded
        /// </summary>
        private const StatisticGroup ACTIVE_STATISTIC_GROUP = StatisticGroup.StatisticGroupFixedRange;

        /// <summary>
        /// The maximum number of days to display in the report details
        /// </summary>
        private const int MAX_DISPLAY_DAYS = 7;

        /// <summary>
        /// The minimum number of hours per day default value
        /// </summary>
        private const int MIN_HOURS_PER_DAY_DEFAULT_VALUE = 4;

        private const string _japan = @"Japan";
        #endregion

        #region Private Fields
        private bool _includeInactiveDays;
        private bool _hasMerlinData;
        private bool _hasOmniLabData;
        private bool _hasYodaData;
        private bool _hasBipapAutoSVAdvancedData;
        private bool _hasHeatedTubeHumidifierData;
        private bool _hasTorchAutoData;

        private bool _reportByInteraction;

        private bool _hasVentNonCpapData;
        private bool _hasXPAP5FC5LimitedData;
        private bool _hasXPAP6Data;
        private bool _hasXPAP6SimpleComplianceData;

        private bool _hasVentData;
        private bool _hasSleepData;
        private bool _hasASVData;
        private TherapyModeVariantFlags _lastModeVariant;
        /// <summary>
        /// Stays Bpap_A when there are no mode spans, because GetLastTherapyMode then leaves it
        /// unchanged.
        /// </summary>
        private TherapyModes _lastTherapyMode = TherapyModes.Bpap_A;
        private bool _best30inRange;
        private int _best30inRangeNumberDays;
        private DateTime _best30startRange = DateTime.MinValue;
        private DateTime _best30endRange = DateTime.MaxValue;
        private LeakDisplayed _leakDisplayedInReport = LeakDisplayed.AverageAndMinimum;
        private UnitOfPressure _unitOfPressure = UnitOfPressure.hPa;
        private UnitOfTemperature _unitOfTemperature = UnitOfTemperature.Celcius;
        private string _softwareVersion = string.Empty;
        private DateTime _selectionStartDate = DateTime.MinValue;
        private DateTime _selectionEndDate = DateTime.MaxValue;
        /// <summary>
        /// Four hours applies only until the settings supply their own minimum.
        /// </summary>
        private float _minimumComplianceHours = MIN_HOURS_PER_DAY_DEFAULT_VALUE;
        private string _deviceModel = string.Empty;
        private string _deviceName = string.Empty;
        private string _deviceSerial = string.Empty;
        private string _deviceFirmwareVersion = string.Empty;
        private string _reportTitle = string.Empty;
        private string _currentBackupRateSetting = string.Empty;
        private int _interactionID;
        private int _patientID;
        private PatientSummarizedTherapyDataView _rdl;
        /// <summary>
        /// An instance built with a parent is a child. Most properties forward to that parent, so
        /// settings and data are held once on the root and shared with every child in its
        /// LogicComponents.
        /// </summary>
        private TherapyDataReportLogic _parent;
        private IList<TherapyDataReportLogic> _logicComponents;
        private IDictionary<CalveLin.ActiveReports.DataContainers.StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>> _statisticGroups;
        private Patient _patientDemographics;
        private PhonedInComplianceData _phoneInData;
        private ComplianceVICData _complianceVICData;
        private ComplianceVIC90Data _complianceVIC90Data;
        private List<DateTime> _inactiveDays;
        private List<DateTime> _excludedDays;
        private List<DateTime> _waveFormDataDays;
        private bool _useNHSNumber;
        private bool _isPatientStuckInAutoIQTrial;
        private int maxDisplayDays = MAX_DISPLAY_DAYS;
        /// <summary>
        /// A set, so a day is held at most once no matter how many sessions touch it.
        /// </summary>
        private readonly HashSet<DateTime> detailDays = new HashSet<DateTime>();
        // If true - The device data can include both HT Tube and Humidifier data - need to display sections dependently
        private bool _includeHeatedTubeComponents;
        private bool _shouldCombinePsuedoSessions = true;
        private Bitmap _flexImage;

        private bool _isOfficeInternational;

        private bool _reportComplianceByBlowerTime;
        private bool _showAHI;
        private bool _showMaskFit;

        /// <summary>
        /// The patient therapy device data
        /// </summary>
        // ReSharper disable once InconsistentNaming
        protected PatientTherapyDeviceData _ptd;
        #endregion

        #region Private Constructor
        private TherapyDataReportLogic()
        {
            _inactiveDays = new List<DateTime>();
            _excludedDays = new List<DateTime>();
            _waveFormDataDays = new List<DateTime>();
            _statisticGroups = new Dictionary<CalveLin.ActiveReports.DataContainers.StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>>();
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TherapyDataReportLogic"/> class.
        /// </summary>
        /// <param name="reportSettings">The report settings.</param>
        public TherapyDataReportLogic( TherapyReportSettings reportSettings )
            : this()
        {
            // Fields are assigned first because CheckForDataTypes, GetFlexImage, the selection
            // date properties and Initialize all read them.
            _patientDemographics = reportSettings.Patient;
            _minimumComplianceHours = (float)reportSettings.MinimumComplianceHours;
            _unitOfPressure = reportSettings.UnitOfPressure;
            _unitOfTemperature = reportSettings.UnitOfTemperature;
            _leakDisplayedInReport = reportSettings.LeakDisplayed;
            // Goes through the property; with no parent yet, the value lands on this instance.
            MaxDisplayDays = reportSettings.MaxDisplayDays;
            _useNHSNumber = reportSettings.UseNHSNumber;
            _includeInactiveDays = reportSettings.IncludeInactiveDays;
            _reportComplianceByBlowerTime = reportSettings.ReportComplianceByBlowertime;
            ShouldCombinePsuedoSessions = reportSettings.shouldCombinePsuedoSessions;

            if( _includeInactiveDays )
            {
                _inactiveDays.Add( DateTime.MinValue );
            }

            // The selection starts as the view's requested day range; explicit SelectionStart and
            // SelectionEnd values below override it.
            _rdl = reportSettings.View;
            _selectionStartDate = _rdl.RequestedStartDate.Day;
            _selectionEndDate = _rdl.RequestedEndDate.Day;

            _isOfficeInternational = reportSettings.IsOfficeInternational;
            _isPatientStuckInAutoIQTrial = reportSettings.IsPatientStuckInAutoTrial;
            _excludedDays = reportSettings.ExcludedDays;
            _inactiveDays = reportSettings.InactiveDays;

            _softwareVersion = reportSettings.SoftwareVersion;
            DeviceRxInteraction = _rdl.DeviceRxInteraction;

            // PTD holds the alarm and SD ID rate information
            _ptd = reportSettings.PTD;

            if( reportSettings.SelectionStart != null )
            {
                _selectionStartDate = reportSettings.SelectionStart.Value;
            }

            if( reportSettings.SelectionEnd != null )
            {
                _selectionEndDate = reportSettings.SelectionEnd.Value;
            }

            // Initialize
            if( null != reportSettings.PatientEnteredCompliance )
            {
                // Only the first entry of each compliance type is used. A missing type leaves the
                // matching property null.
                PatientEnteredComplianceData highLowVentilation = reportSettings.PatientEnteredCompliance.FirstOrDefault( t => t.ComplianceType == PatientEnteredComplianceType.CompliancePeriodUserEntered );
                PatientEnteredComplianceData highLowVentilation1 = reportSettings.PatientEnteredCompliance.FirstOrDefault( t => t.ComplianceType == PatientEnteredComplianceType.CompliancePeriodUserEntered1 );
                PatientEnteredComplianceData highLowVentilation2 = reportSettings.PatientEnteredCompliance.FirstOrDefault( t => t.ComplianceType == PatientEnteredComplianceType.CompliancePeriodUserEntered2 );

                if( highLowVentilation != null )
                {
                    _phoneInData = new PhonedInComplianceData
                                       {
                                           TherapyStartDate = highLowVentilation.StartDate,
                                           InteractionTime = highLowVentilation.EndDate
                                       };
                }

                if( highLowVentilation1 != null )
                {
                    _complianceVICData = new ComplianceVICData
                                             {
                                                 StartDateFromDevice = highLowVentilation1.StartDate,
                                                 InteractionTime = highLowVentilation1.EndDate
                                             };
                }

                if( highLowVentilation2 != null )
                {
                    _complianceVIC90Data = new ComplianceVIC90Data
                                               {
                                                   StartDate = highLowVentilation2.StartDate,
                                                   EndDate = highLowVentilation2.EndDate
                                               };
                }
            }

            // this parameter is to be set to true only if the user selects Best 30 without inrange
            // reset the parameter if the user selects a date Range report
            _best30inRange = reportSettings.IsBest30inRangeDateRange;
            _best30startRange = reportSettings.Best30inRangeStart;
            _best30endRange = reportSettings.Best30inRangeEnd;
            _best30inRangeNumberDays = reportSettings.Best30inRangeNumberOfDays;

            // The device flags, last mode and last variant all come from the mode spans.
            // Initialize runs last because its statistics need the final selection dates, inactive
            // days, minimum compliance hours and blower-time setting set above.
            CheckForDataTypes();
            GetLastTherapyMode();
            GetLastModeVariant();

            GetDeviceTypeAndModel( reportSettings.DeviceData );

            // GetFlexImage has no null check on ModeSpans, so RDL must already supply its span
            // list here.
            GetFlexImage();

            GetCurrentBackupRateSetting();

            Initialize();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TherapyDataReportLogic"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <exception cref="ArgumentNullException"><c>param</c> is <see langword="null"/>.</exception>
        protected TherapyDataReportLogic( TherapyDataReportLogic parent )
        {
            if( parent == null )
            {
                throw new ArgumentNullException( "parent" );
            }

            _parent = parent;
            // The child registers in its parent's list. The parent must have finished its own
            // Initialize, which creates that list, before any child is built.
            _parent.LogicComponents.Add( this );

            // The child's Initialize finds the fixed-range group already in the parent's
            // StatisticGroups and does not rebuild it. It still runs its own AHI and mask-fit
            // checks.
            CheckForDataTypes();
            Initialize();
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets a value indicating whether [should combine psuedo sessions].
        /// </summary>
        /// <value><c>true</c> if [should combine psuedo sessions]; otherwise, <c>false</c>.</value>
        public bool ShouldCombinePsuedoSessions
        {
            get
            {
                // On a child, both get and set reach the root, so every instance sees one value.
                return _parent != null
                           ? _parent.ShouldCombinePsuedoSessions
                           : _shouldCombinePsuedoSessions;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.ShouldCombinePsuedoSessions = value;
                }
                else
                {
                    _shouldCombinePsuedoSessions = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the max display days.
        /// </summary>
        /// <value>The max display days.</value>
        public int MaxDisplayDays
        {
            get
            {
                return _parent != null ? _parent.MaxDisplayDays : maxDisplayDays;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.MaxDisplayDays = value;
                }
                else
                {
                    maxDisplayDays = value;
                }
            }
        }

        /// <summary>
        /// The time zone offset
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public double TimeZoneOffset
        {
            get
            {
                return _parent != null ? _parent.TimeZoneOffset : _patientDemographics.PatientTimeZoneOffset;
            }
        }

        /// <summary>
        /// Gets or sets the software version.
        /// </summary>
        /// <value>The software version.</value>
        public string SoftwareVersion
        {
            get
            {
                return _parent != null ? _parent.SoftwareVersion : _softwareVersion;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.SoftwareVersion = value;
                }
                else
                {
                    _softwareVersion = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the title of the report.
        /// </summary>
        /// <value>The title of the report.</value>
        public string ReportTitle
        {
            get
            {
                return _parent != null ? _parent.ReportTitle : _reportTitle;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.ReportTitle = value;
                }
                else
                {
                    _reportTitle = value;
                }
            }
        }

        /// <summary>
        /// Gets the selection start date.
        /// </summary>
        /// <value>The selection start date.</value>
        /// <remarks>   
        /// This date has been converted to the timeZone of the toolbox. It is truncated to just a date.
        /// If the start date is not specified, it will be derived from the first day on the therapy record.
        /// </remarks>
        public DateTime SelectionStartDate
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.SelectionStartDate;
                }
                else
                {
                    // In absence of the QuikCheck Start Date in Toolbox, take the first date of therapy
                    if( _selectionStartDate == _minimumSelectionDate && ModeSpans != null && ModeSpans.Count > 0 )
                    {
                        // Falls back to the first day of therapy only when the stored start is
                        // exactly 1 January 1900 and at least one span exists.
                        return ModeSpans.Values[ 0 ].StartDate.Date;
                    }
                }

                return _selectionStartDate;
            }
        }

        /// <summary>
        /// Gets the selection end date.
        /// </summary>
        /// <value>The selection end date.</value>
        /// <remarks>   
        /// This date has been converted to the timeZone of the toolbox. It is truncated to just a date.
        /// If the end date is not specified, it will be derived from the last day on the therapy record.
        /// </remarks>
        public DateTime SelectionEndDate
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.SelectionEndDate;
                }

                // In absence of the QuikCheck End Date in Toolbox, take the last date of therapy
                if( _selectionEndDate == _maximumSelectionDate && ModeSpans != null && ModeSpans.Count > 0 )
                {
                    // Same rule for the end: the last span's end day is used only when the stored
                    // end is exactly 31 December 2099.
                    return ModeSpans.Values[ ModeSpans.Count - 1 ].EndDate.Date;
                }

                return _selectionEndDate;
            }
        }

        /// <summary>
        /// Gets the RDL.
        /// </summary>
        /// <value>The RDL.</value>
        public PatientSummarizedTherapyDataView RDL
        {
            get
            {
                return _parent != null ? _parent.RDL : _rdl;
            }
        }

        /// <summary>
        /// Gets the PTD.
        /// </summary>
        /// <value>The PTD.</value>
        // ReSharper disable once InconsistentNaming
        public PatientTherapyDeviceData PTD
        {
            get
            {
                // Reads the parent's field directly rather than its property, so only one level of
                // parent is followed.
                return _parent != null ? _parent._ptd : _ptd;
            }
        }

        /// <summary>
        /// Gets the Minimum Compliance Hours set by the User in Toolbox
        /// </summary>
        /// <value>The minimum compliance hours.</value>
        /// <returns>The float</returns>
        public float MinimumComplianceHours
        {
            get
            {
                return _parent != null ? _parent.MinimumComplianceHours : _minimumComplianceHours;
            }
        }

        /// <summary>
        /// Gets the details start date.
        /// </summary>
        /// <value>The details start date.</value>
        public DateTime DetailsStartDate
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.DetailsStartDate;
                }

                // set the start date to maximum, 
                // so it will get calculated appropriately
                var minDate = DateTime.MaxValue;

                // find the minimum start date (Day)
                if( DetailDays.Count > 0 )
                {
                    // With no detail days, start stays DateTime.MaxValue and end
                    // DateTime.MinValue. Start then lies after end, which shows the range is
                    // empty.
                    minDate = DetailDays.Min();
                }

                return minDate;
            }
        }

        /// <summary>
        /// Gets the details end date.
        /// </summary>
        /// <value>The details end date.</value>
        public DateTime DetailsEndDate
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.DetailsEndDate;
                }

                // set the end date to minimum, 
                // so it will get calculated appropriately
                var maxDate = DateTime.MinValue;

                // find the maximum start date (Day)
                if( DetailDays.Count > 0 )
                {
                    maxDate = DetailDays.Max();
                }

                return maxDate;
            }
        }

        /// <summary>
        /// Gets the details days.
        /// </summary>
        /// <value>The details days.</value>
        public HashSet<DateTime> DetailDays
        {
            get
            {
                // One set is shared by the root and all its children, so AddDetailDaysForSession
                // on any instance fills the same set.
                return _parent != null ? _parent.DetailDays : detailDays;
            }
        }

        /// <summary>
        /// Gets or sets the device model.
        /// </summary>
        /// <value>The device model.</value>
        public string DeviceModel
        {
            get
            {
                return _parent != null ? _parent.DeviceModel : _deviceModel;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.DeviceModel = value;
                }
                else
                {
                    _deviceModel = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the name of the device.
        /// </summary>
        /// <value>The name of the device.</value>
        public string DeviceName
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.DeviceName;
                }
                else
                {
                    // An empty name falls back to the model. A null name does not, because the
                    // test compares with string.Empty.
                    if( _deviceName == string.Empty )
                    {
                        return _deviceModel;
                    }
                }

                return _deviceName;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.DeviceName = value;
                }
                else
                {
                    _deviceName = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the serial number of the device.
        /// </summary>
        /// <value>The device serial.</value>
        public string DeviceSerial
        {
            get
            {
                return _parent != null ? _parent.DeviceSerial : _deviceSerial;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.DeviceSerial = value;
                }
                else
                {
                    _deviceSerial = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the firmware version of the device.
        /// </summary>
        /// <value>The device firmware version.</value>
        public string DeviceFirmwareVersion
        {
            get
            {
                return _parent != null ? _parent.DeviceFirmwareVersion : _deviceFirmwareVersion;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.DeviceFirmwareVersion = value;
                }
                else
                {
                    _deviceFirmwareVersion = value;
                }
            }
        }

        /// <summary>
        /// Gets the Inactive days.
        /// </summary>
        /// <value>The Inactive days.</value>
        public List<DateTime> InactiveDays
        {
            get
            {
                return _parent != null ? _parent.InactiveDays : _inactiveDays;
            }
        }

        /// <summary>
        /// Gets the last known therapy mode.
        /// </summary>
        /// <value> The last known therapy mode.</value>
        public TherapyModes LastTherapyMode
        {
            get
            {
                return _parent != null ? _parent.LastTherapyMode : _lastTherapyMode;
            }
        }

        /// <summary>
        /// Gets the last known mode variant flags.
        /// </summary>
        /// <value> The last known mode variant flags.</value>
        public TherapyModeVariantFlags LastModeVariant
        {
            get
            {
                return _parent != null ? _parent.LastModeVariant : _lastModeVariant;
            }
        }

        /// <summary>
        /// Gets the Leaks displayed in  report.
        /// </summary>
        /// <value> The leaks displayed in report.</value>
        public LeakDisplayed LeaksDisplayedInReport
        {
            get
            {
                return _parent != null ? _parent.LeaksDisplayedInReport : _leakDisplayedInReport;
            }
        }

        /// <summary>
        /// Gets the unit of pressure.
        /// </summary>
        /// <value> The unit of pressure.</value>
        public UnitOfPressure UnitOfPressure
        {
            get
            {
                return _parent != null ? _parent.UnitOfPressure : _unitOfPressure;
            }
        }

        /// <summary>
        /// Gets the unit of temperature.
        /// </summary>
        /// <value> The unit of temperature.</value>
        public UnitOfTemperature UnitOfTemperature
        {
            get
            {
                return _parent != null ? _parent.UnitOfTemperature : _unitOfTemperature;
            }
        }

        /// <summary>
        /// Gets the device interaction.
        /// </summary>
        /// <value> The device interaction.</value>
        public DeviceRxInteraction DeviceRxInteraction { get; set; }

        /// <summary>
        /// Gets a value indicating whether [has merlin data].
        /// </summary>
        /// <value> The <c>true</c> if [has merlin data]; otherwise, <c>false</c>.</value>
        public bool HasMerlinData
        {
            get
            {
                return _parent != null ? _parent.HasMerlinData : _hasMerlinData;
            }
        }

        /// <summary>
        /// Are there Merlin devices with heated tubes in the set of calculated devices? This supersedes the data device statistic as it also adds support for systems with OmniLab used as the
        /// interface device.
        ///  </summary>
        /// <value> The log determined there are Merlin HT Data. </value>
        /// <returns> Boolean Value </returns>
        public bool HasMerlinHTData
        {
            get
            {
                // Needs both Merlin-family data and the heated-tube flag, which TRF, BB and
                // OmniLab spans set.
                return HasMerlinData && IncludeHeatedTubeComponents;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has omni lab data].
        /// </summary>
        /// <value> The <c>true</c> if [has omni lab data]; otherwise, <c>false</c>.</value>
        public bool HasOmniLabData
        {
            get
            {
                return _parent != null ? _parent.HasOmniLabData : _hasOmniLabData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has yoda data].
        /// </summary>
        /// <value> The <c>true</c> if [has yoda data]; otherwise, <c>false</c>.</value>
        public virtual bool HasYodaData
        {
            get
            {
                return _parent != null ? _parent.HasYodaData : _hasYodaData;
            }
        }

        /// <summary>
        /// Are there yoda devices with heated tubes in the set of calculated devices? This supersedes the data device statistic as it also adds support for systems with Harmony used as the
        /// interface device.
        ///   </summary>
        /// <value> The log determined there are Yoda HT Data. </value>
        /// <returns> Boolean Value </returns>
        public virtual bool HasYodaHTData
        {
            get
            {
                return HasYodaData && IncludeHeatedTubeComponents;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has vent non cpap data].
        /// </summary>
        /// <value> The <c>true</c> if [has vent non cpap data]; otherwise, <c>false</c>.</value>
        public bool HasVentNonCpapData
        {
            get
            {
                return _parent != null ? _parent.HasVentNonCpapData : _hasVentNonCpapData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has vent data].
        /// </summary>
        /// <value> The <c>true</c> if [has vent data]; otherwise, <c>false</c>.</value>
        public bool HasVentData
        {
            get
            {
                return _parent != null ? _parent.HasVentData : _hasVentData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has sleep data].
        /// </summary>
        /// <value> The <c>true</c> if [has sleep data]; otherwise, <c>false</c>.</value>
        public bool HasSleepData
        {
            get
            {
                return _parent != null ? _parent.HasSleepData : _hasSleepData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has ASV data].
        /// </summary>
        /// <value> The <c>true</c> if [has ASV data]; otherwise, <c>false</c>.</value>
        public bool HasASVData
        {
            get
            {
                return _parent != null ? _parent.HasASVData : _hasASVData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [report therap yby interaction].
        /// </summary>
        /// <value> The <c>true</c> if [report therap yby interaction]; otherwise, <c>false</c>.</value>
        public bool ReportByInteraction
        {
            get
            {
                return _parent != null ? _parent.ReportByInteraction : _reportByInteraction;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has bi pap auto SV advanced data].
        /// </summary>
        /// <value> The <c>true</c> if [has bi pap auto SV advanced data]; otherwise, <c>false</c>.</value>
        public bool HasBiPapAutoSVAdvancedData
        {
            get
            {
                return _parent != null ? _parent.HasBiPapAutoSVAdvancedData : _hasBipapAutoSVAdvancedData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has heated tube humidifier data].
        /// </summary>
        /// <value> The <c>true</c> if [has heated tube humidifier data]; otherwise, <c>false</c>.</value>
        public bool HasHeatedTubeHumidifierData
        {
            get
            {
                return _parent != null ? _parent.HasHeatedTubeHumidifierData : _hasHeatedTubeHumidifierData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has torch auto data].
        /// </summary>
        /// <value> The <c>true</c> if [has torch auto data]; otherwise, <c>false</c>.</value>
        public bool HasTorchAutoData
        {
            get
            {
                return _parent != null ? _parent.HasTorchAutoData : _hasTorchAutoData;
            }
        }

        /// <summary>
        /// This is just for XPAP5FC5
        /// </summary>
        /// <value>   <c>true</c> if [has XPA p5 FC5 limited data]; otherwise, <c>false</c>. </value>
        public bool HasXPAP5FC5LimitedData
        {
            get
            {
                return _parent != null ? _parent.HasXPAP5FC5LimitedData : _hasXPAP5FC5LimitedData;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [has XPA p6 data].
        /// </summary>
        /// <value> The <c>true</c> if [has XPA p6 data]; otherwise, <c>false</c>.</value>
        public bool HasXPAP6Data
        {
            get
            {
                // Reads and writes this instance only, unlike the device flags that forward to the
                // parent.
                return _hasXPAP6Data;
            }

            set
            {
                _hasXPAP6Data = value;
            }
        }

        /// <summary>
        /// This we turn on for XPAP6 if it is a simple XPAP6 device for compliance reporting
        /// </summary>
        public bool HasXPAP6SimpleComplianceData
        {
            get
            {
                return _hasXPAP6SimpleComplianceData;
            }

            set
            {
                _hasXPAP6SimpleComplianceData = value;
            }
        }

        /// <summary>
        /// Gets the waveform data days.
        /// </summary>
        /// <value>The waveform data days.</value>
        public IList<DateTime> WaveFormDataDays
        {
            get
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    return _parent.WaveFormDataDays;
                }

                // A new list is built on every call, so changes to the returned list are not kept.
                var days = new List<DateTime>( RDL.Day.GetDaysWithWaveForm().Keys );
                return days;
            }
        }

        /// <summary>
        /// Gets the waveform channel types by date.
        /// </summary>
        public SortedList<DateTime, List<PeriodicChannelTypes>> WaveFormTypesByDate
        {
            get
            {
                if( _parent != null )
                    return _parent.WaveFormTypesByDate;

                return RDL.Day.GetWaveformTypesByDate();
            }
        }

        /// <summary>
        /// Gets the excluded days.
        /// </summary>
        /// <value>The excluded days.</value>
        public IList<DateTime> ExcludedDays
        {
            get
            {
                return _parent != null ? _parent.ExcludedDays : _excludedDays;
            }
        }

        /// <summary>
        /// Gets the patient demographic information.
        /// </summary>
        /// <value>The patient demographic information.</value>
        public Patient PatientDemographics
        {
            get
            {
                return _parent != null ? _parent.PatientDemographics : _patientDemographics;
            }
        }

        /// <summary>
        /// Gets the phoned in data.
        /// </summary>
        /// <value>The phoned in data.</value>
        public PhonedInComplianceData PhoneInData
        {
            get
            {
                return _parent != null ? _parent.PhoneInData : _phoneInData;
            }
        }

        /// <summary>
        /// Gets the VIC data.
        /// </summary>
        /// <value>The VIC data.</value>
        public ComplianceVICData ComplianceVICData
        {
            get
            {
                return _parent != null ? _parent.ComplianceVICData : _complianceVICData;
            }
        }

        /// <summary>
        /// Gets the VIC compliance 90 days data.
        /// </summary>
        /// <value>The VIC data.</value>
        public ComplianceVIC90Data ComplianceVIC90Data
        {
            get
            {
                return _parent != null ? _parent.ComplianceVIC90Data : _complianceVIC90Data;
            }
        }

        /// <summary>
        /// Gets the name of the patient.
        /// </summary>
        /// <value> The name of the patient.</value>
        public string PatientName
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.PatientName;
                }

                string fullName = _patientDemographics.GetFullName( Resources.FullNameTemplate, _patientDemographics.FirstName, _patientDemographics.LastName, "" );
                return fullName;
            }
        }

        /// <summary>
        /// Gets the name of the report patient.
        /// </summary>
        /// <value> The name of the report patient.</value>
        public string ReportPatientName
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.PatientName;
                }

                // for Report Header templates (JA: Family name First Name Second Name (avoid the space))
                string fullName = _patientDemographics.GetFullName( Resources.ReportFullNameTemplate, _patientDemographics.FirstName, _patientDemographics.LastName, "" );
                return fullName;
            }
        }

        /// <summary>
        /// Gets the ls setting.
        /// </summary>
        /// <value>The ls setting.</value>
        public int LsSetting
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.PatientDemographics.LsValue;
                }

                return _patientDemographics.LsValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show AHI].
        /// </summary>
        /// <value> The <c>true</c> if [show AHI]; otherwise, <c>false</c>.</value>
        public bool ShowAHI
        {
            // The value is set per instance by CheckAHISupported during Initialize and stays false
            // until some active day has any index value.
            get
            {
                // false = do not display if value is NOT SENT
                return _showAHI;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show mask fit].
        /// </summary>
        /// <value> The <c>true</c> if [show mask fit]; otherwise, <c>false</c>.</value>
        public bool ShowMaskFit
        {
            get
            {
                // false = do not display if value is NOT SENT
                return _showMaskFit;
            }
        }
        /// <summary>
        /// Gets DataModeSourceSpan list.
        /// </summary>
        /// <value> The <see langword="virtual" />property value of the DataModeSourceSpan list. </value>
        public virtual SortedList<DateTime, DataModeSourceSpan> ModeSpans
        {
            // The root reads the last-of-day spans from RDL; children use the root's list.
            get { return _parent != null ? _parent.ModeSpans : RDL.ModeDataSourceSpansLastOfDay; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has data.
        /// </summary>
        /// <value><c>true</c> if this instance has data; otherwise, <c>false</c>.</value>
        public virtual bool HasData
        {
            // Any span at all counts as data, even one lying outside the selection.
            get { return ModeSpans != null && ModeSpans.Count > 0; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has super compliance v10 data.
        /// <see langword="true"/> if has super compliance v10 data; otherwise, <see langword="false"/>.
        /// </summary>
        /// <value>
        /// <c><see langword="true"/></c> if has super compliance v10 data; otherwise, <c><see langword="false"/></c>.
        /// </value>
        public bool HasSuperComplianceData
        {
            get { return RDL != null && RDL.HasSuperComplianceData; }
        }

        /// <summary>
        /// Gets the data start date.
        /// </summary>
        /// <value>The data start date.</value>
        public DateTime DataStartDate
        {
            get
            {
                // take the first date of therapy if there is any, otherwise the selection start date
                if( ModeSpans != null && ModeSpans.Count > 0 )
                {
                    // Unlike SelectionStartDate, this ignores the selection whenever spans exist.
                    return ModeSpans.Values[ 0 ].StartDate.Date;
                }

                return SelectionStartDate;
            }
        }

        /// <summary>
        /// Gets the data end date.
        /// </summary>
        /// <value>The data end date.</value>
        public DateTime DataEndDate
        {
            get
            {
                // take the last date of therapy if there is any, otherwise the selection end date
                if( ModeSpans != null && ModeSpans.Count > 0 )
                {
                    return ModeSpans.Values[ ModeSpans.Count - 1 ].EndDate.Date;
                }

                return SelectionEndDate;
            }
        }

        /// <summary>
        /// Gets the flex image.
        /// </summary>
        /// <value>The flex image.</value>
        public Bitmap FlexImage
        {
            get
            {
                if( _parent != null )
                {
                    return _parent.FlexImage;
                }

                return _flexImage;
            }
        }

        /// <summary>
        /// Gets the SOD hour setting from the patient setup.
        /// </summary>
        /// <value>The SOD hour setting.</value>
        public int StartOfDayHour
        {
            get
            {
                return _parent != null ? _parent.StartOfDayHour : _patientDemographics.StartOfDayHour;
            }
        }

        /// <summary>
        /// Gets the current backup rate setting.
        /// </summary>
        public string CurrentBackupRateSetting
        {
            get
            {
                return _parent != null ? _parent.CurrentBackupRateSetting : _currentBackupRateSetting;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [is best30 in range date range].
        /// </summary>
        /// <value>
        /// <c>true</c> if [is best30 in range date range]; otherwise, <c>false</c>.
        /// </value>
        public bool IsBest30inRangeDateRange
        {
            get
            {
                // if there is no parent use mine, otherwise use the parent's
                return _parent != null ? _parent.IsBest30inRangeDateRange : _best30inRange;
            }

            set
            {
                _best30inRange = value;
            }
        }

        /// <summary>
        /// Gets or sets the best30 in range start date.
        /// </summary>
        /// <value>
        /// The best30 in range start date.
        /// </value>
        public DateTime Best30inRangeStartDate
        {
            get
            {
                // if there is no parent use mine, otherwise use the parent's
                return _parent != null ? _parent.Best30inRangeStartDate : _best30startRange;
            }

            set
            {
                _best30startRange = value;
            }
        }

        /// <summary>
        /// Gets or sets the best30 in range end date.
        /// </summary>
        /// <value>
        /// The best30 in range end date.
        /// </value>
        public DateTime Best30inRangeEndDate
        {
            get
            {
                // if there is no parent use mine, otherwise use the parent's
                return _parent != null ? _parent.Best30inRangeEndDate : _best30endRange;
            }

            set
            {
                _best30endRange = value;
            }
        }

        /// <summary>
        /// Gets or sets the best30 in range number of days.
        /// </summary>
        /// <value>
        /// The best30 in range number of days.
        /// </value>
        public int Best30inRangeNumberOfDays
        {
            get
            {
                // if there is no parent use mine, otherwise use the parent's
                return _parent != null ? _parent.Best30inRangeNumberOfDays : _best30inRangeNumberDays;
            }

            set
            {
                _best30inRangeNumberDays = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is office international.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is office international; otherwise, <c>false</c>.
        /// </value>
        public bool IsOfficeInternational
        {
            get
            {
                return _parent != null ? _parent.IsOfficeInternational : _isOfficeInternational;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance uses NHS number.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance uses NHS number; otherwise, <c>false</c>.
        /// </value>
        public bool UseNHSNumber
        {
            get
            {
                return _useNHSNumber;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is patient stuck in automatic IQ trial.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is patient stuck in automatic IQ trial; otherwise, <c>false</c>.
        /// </value>
        public bool IsPatientStuckInAutoIQTrial
        {
            get
            {
                return _isPatientStuckInAutoIQTrial;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [report compliance by machine time OR connect time].
        /// </summary>
        /// <value>
        /// <c>true</c> if [report compliance by machine time]; [report compliance by connect time] otherwise, <c>false</c>.
        /// </value>
        public bool ReportComplianceByBlowerTime
        {
            get
            {
                // if there is no parent use mine, otherwise use the parent's
                return _parent != null ? _parent.ReportComplianceByBlowerTime : _reportComplianceByBlowerTime;
            }
            set
            {
                // if there is no parent use mine, otherwise use the parent's
                if( _parent != null )
                {
                    _parent.ReportComplianceByBlowerTime = value;
                }
                else
                {
                    _reportComplianceByBlowerTime = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show clinician information].
        /// </summary>
        /// <value> The <c>true</c> if [show clinician information]; otherwise, <c>false</c>.</value>
        public bool ShowClinicianInformation
        {
            get
            {
                // The Clinician information is only shown when the template type is NOT Japanese
                return !CalveLin.ActiveReports.Common.Helpers.ReportUtilities.IsJapanese( _patientDemographics );
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show Acute Care Hospital information].
        /// </summary>
        /// <value> The <c>true</c> if [show Acute Care Hospital information]; otherwise, <c>false</c>.</value>
        public bool ShowGroupPracticeInformation
        {
            get
            {
                // The Group Practice information is only shown when the template type is NOT Japanese
                return !CalveLin.ActiveReports.Common.Helpers.ReportUtilities.IsJapanese( _patientDemographics );
            }
        }

        /// <summary>
        /// Gets a value indicating whether [show PCP information].
        /// </summary>
        /// <value> The <c>true</c> if [show PCP information]; otherwise, <c>false</c>.</value>
        public bool ShowPCPInformation
        {
            get
            {
                // The PCP information is only shown when the template type is NOT Japanese
                return !CalveLin.ActiveReports.Common.Helpers.ReportUtilities.IsJapanese( _patientDemographics );
            }
        }

        /// <summary>
        /// Gets a value indicating whether [should show device settings].
        /// </summary>
        /// <value> The <c>true</c> if [should show device settings]; otherwise, <c>false</c>.</value>
        public bool ShowDeviceSettings
        {
            get
            {
                // The Device Setting should not be added to the report data 
                return false;
            }
        }

        /// <summary>
        /// Gets the parent.
        /// </summary>
        /// <value>The parent.</value>
        protected TherapyDataReportLogic Parent
        {
            get
            {
                return _parent;
            }
        }

        /// <summary>
        /// Gets the logic components.
        /// </summary>
        /// <value>The logic components.</value>
        protected IList<TherapyDataReportLogic> LogicComponents
        {
            get
            {
                return _logicComponents;
            }
        }

        /// <summary>
        /// Gets the statistic groups.
        /// </summary>
        /// <value>The statistic groups.</value>
        protected IDictionary<StatisticGroup, IDictionary<StatisticType, ISummaryStatistic>> StatisticGroups
        {
            get
            {
                return _parent != null ? _parent.StatisticGroups : _statisticGroups;
            }
        }

        /// <summary>
        /// Gets the active statistic group.
        /// </summary>
        /// <value>The active statistic group.</value>
        protected virtual StatisticGroup ActiveStatisticGroup
        {
            get
            {
                // The root always answers with the fixed-range group; subclasses may override this
                // to choose another.
                return _parent != null ? _parent.ActiveStatisticGroup : ACTIVE_STATISTIC_GROUP;
            }
        }

        /// <summary>
        /// This property exists to remove duplicate code in the reports.  It is set based on what sections
        /// should be displayed in the report summary.
        /// </summary>
        public virtual bool IncludeHeatedTubeComponents
        {
            get
            {
                return _parent != null
                           ? _parent.IncludeHeatedTubeComponents
                           : _includeHeatedTubeComponents;
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        protected virtual void Initialize()
        {
            // Initialize lists
            _logicComponents = new List<TherapyDataReportLogic>();

            // The AHI and mask-fit checks run on every instance before the statistics. They read
            // SelectionStartDate and SelectionEndDate, so the selection must be final by now.
            CheckAHISupported( RDL.Day.GetHypopneaIndex(), RDL.Day.GetObstructedAirwayApneaIndex(), RDL.Day.GetApneaIndex(), RDL.Day.GetClearAirwayApneaIndex() );
            // use the day level to check if mask fit is supported
            CheckLargeLeakSupported( RDL.Day.GetMaskFitPercentage() );

            // Create Statstic Groups
            if( !StatisticGroups.ContainsKey( StatisticGroup.StatisticGroupFixedRange ) )
            {
                // The fixed-range statistics are built once; a child sees the key already present
                // in the root's dictionary and skips this block.
                IDictionary<StatisticType, ISummaryStatistic> statisticGroup = new Dictionary<StatisticType, ISummaryStatistic>();
                StatisticGroups.Add( StatisticGroup.StatisticGroupFixedRange, statisticGroup );

                ISummaryStatistic stat;
                // Adding one makes the range include both ends. Example: a selection from day 1 to
                // day 30 gives 30 days.
                TimeSpan totalDays = TimeSpan.FromDays( Utility.DateDiff( Utility.DatePart.DatePartDay, SelectionStartDate, SelectionEndDate ) + 1 );

                // TotalPeriodDays
                stat = new SummaryStatistic<TimeSpan>( StatisticType.TotalPeriodDays, totalDays );
                statisticGroup.Add( stat.StatisticType, stat );

                // ExcludedDays
                TimeSpan excludedDays = TimeSpan.FromDays( GetExcludedDays() );
                // Counts inactive days inside the selection, which are kept out of the averages
                // below unless the Best 30 range applies.
                stat = new SummaryStatistic<TimeSpan>( StatisticType.DaysExcluded, excludedDays );
                statisticGroup.Add( stat.StatisticType, stat );

                // DaysUsed
                TimeSpan usageDays;
                usageDays = new TimeSpan();
                if( ReportComplianceByBlowerTime )
                {
                    // DaysUsed counts days with any positive duration, using blower time or
                    // connect time as the setting chooses.
                    usageDays = TimeSpan.FromDays( GetDaysWithUsage( RDL.Day.GetBlowerTimeDuration(), 0.0f ) );
                }
                else
                {
                    usageDays = TimeSpan.FromDays( GetDaysWithUsage( RDL.Day.GetConnectTimeDuration(), 0.0f ) );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.DaysUsed, usageDays );
                statisticGroup.Add( stat.StatisticType, stat );

                // DaysWithUsage
                TimeSpan usageDaysMCH;
                usageDaysMCH = new TimeSpan();
                if( ReportComplianceByBlowerTime )
                {
                    // DaysWithUsageMCH counts only days at or above MinimumComplianceHours.
                    // Example: 4 hours means at least 14400 seconds.
                    usageDaysMCH = TimeSpan.FromDays( GetDaysWithUsage( RDL.Day.GetBlowerTimeDuration(), MinimumComplianceHours ) );
                }
                else
                {
                    usageDaysMCH = TimeSpan.FromDays( GetDaysWithUsage( RDL.Day.GetConnectTimeDuration(), MinimumComplianceHours ) );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.DaysWithUsageMCH, usageDaysMCH );
                statisticGroup.Add( stat.StatisticType, stat );

                // NonComplianceDays
                TimeSpan noncomplianceDays = TimeSpan.FromDays( totalDays.TotalDays - excludedDays.TotalDays - usageDays.TotalDays );
                // Example: 30 total days, 2 excluded and 20 used give 8 non-compliance days.
                stat = new SummaryStatistic<TimeSpan>( StatisticType.DaysNonCompliance, noncomplianceDays );
                statisticGroup.Add( stat.StatisticType, stat );

                // TotalDuration
                TimeSpan totalDuration;
                totalDuration = new TimeSpan();
                if( ReportComplianceByBlowerTime )
                {
                    totalDuration = GetTotalDuration( RDL.Day.GetBlowerTimeDuration() );
                }
                else
                {
                    totalDuration = GetTotalDuration( RDL.Day.GetConnectTimeDuration() );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.TotalUsageDuration, totalDuration );
                statisticGroup.Add( stat.StatisticType, stat );

                // TotalBlowerTime
                TimeSpan totalBlowerTime = GetTotalDuration( RDL.Day.GetBlowerTimeDuration() );
                // Always measured on blower time, whatever ReportComplianceByBlowerTime says.
                stat = new SummaryStatistic<TimeSpan>( StatisticType.TotalBlowerTime, totalBlowerTime );
                statisticGroup.Add( stat.StatisticType, stat );

                // MaximumDuration
                TimeSpan maximumDuration;
                maximumDuration = new TimeSpan();
                if( ReportComplianceByBlowerTime )
                {
                    maximumDuration = GetMaximumDuration( RDL.Day.GetBlowerTimeDuration() );
                }
                else
                {
                    maximumDuration = GetMaximumDuration( RDL.Day.GetConnectTimeDuration() );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.MaxUsageDuration, maximumDuration );
                statisticGroup.Add( stat.StatisticType, stat );

                // MinimumDuration
                TimeSpan minimumDuration;
                minimumDuration = new TimeSpan();
                if( ReportComplianceByBlowerTime )
                {
                    minimumDuration = GetMinimumDuration( RDL.Day.GetBlowerTimeDuration() );
                }
                else
                {
                    minimumDuration = GetMinimumDuration( RDL.Day.GetConnectTimeDuration() );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.MinUsageDuration, minimumDuration );
                statisticGroup.Add( stat.StatisticType, stat );

                // AverageDuration
                TimeSpan averageDuration = TimeSpan.Zero;
                TimeSpan totalCalculatedDays;
                if( IsBest30inRangeDateRange )
                {
                    // In the Best 30 range case, excluded days stay in the divisor.
                    totalCalculatedDays = totalDays;
                }
                else
                {
                    totalCalculatedDays = totalDays - excludedDays;
                }

                if( totalCalculatedDays.TotalDays > 0 )
                {
                    // Example: 150 hours over 30 days with 2 excluded gives 150 / 28, about 5.36
                    // hours per day.
                    averageDuration = TimeSpan.FromSeconds( totalDuration.TotalSeconds / totalCalculatedDays.TotalDays );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.AverageUsageDuration, averageDuration );
                statisticGroup.Add( stat.StatisticType, stat );

                // AverageMCH
                TimeSpan averageMCH = TimeSpan.Zero;
                if( usageDays.TotalDays > 0 )
                {
                    // The average covers used days only. Example: 150 hours over 20 used days
                    // gives 7.5 hours.
                    averageMCH = TimeSpan.FromSeconds( totalDuration.TotalSeconds / usageDays.TotalDays );
                }

                stat = new SummaryStatistic<TimeSpan>( StatisticType.AverageUsageWithUsage, averageMCH );
                statisticGroup.Add( stat.StatisticType, stat );

                // UsagePercentage
                double usagePercentage = 0;
                if( totalDays.TotalDays - excludedDays.TotalDays > 0 )
                {
                    // percentage = usageDays / totalCalculatedDays * 100
                    usagePercentage = usageDays.TotalDays / totalCalculatedDays.TotalDays * 100;
                }

                // Example: 20 used days over 28 counted days gives about 71.4.
                stat = new SummaryStatistic<double>( StatisticType.UsagePercentage, usagePercentage );
                statisticGroup.Add( stat.StatisticType, stat );

                // UsagePercentageMCH
                double usagePercentageMCH = 0;
                if( usageDays.TotalDays > 0 )
                {
                    // Example: 15 compliant days over 30 counted days gives 50.
                    usagePercentageMCH = usageDaysMCH.TotalDays / totalCalculatedDays.TotalDays * 100;
                }

                stat = new SummaryStatistic<double>( StatisticType.UsagePercentageWithMCH, usagePercentageMCH );
                statisticGroup.Add( stat.StatisticType, stat );

                // UsagePercentageUnderMCH
                // percentage = (totalCalculatedDays - usageDaysMCH) / totalCalculatedDays * 100
                double usagePercentageUnderMCH = 0;
                if( usageDays.TotalDays > 0 )
                {
                    usagePercentageUnderMCH = (totalCalculatedDays.TotalDays - usageDaysMCH.TotalDays) / totalCalculatedDays.TotalDays * 100;
                }

                stat = new SummaryStatistic<double>( StatisticType.UsagePercentageNormalized, usagePercentageUnderMCH );
                statisticGroup.Add( stat.StatisticType, stat );
            }
        }

        /// <summary>
        /// Creates the step chart data series.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="dayValues">The day values.</param>
        /// <returns>The created ChartDataSeries.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="dayValues" /> is <see langword="null"/>.
        /// </exception>
        protected ChartDataSeries CreateStepChartDataSeries( string label, IDictionary<DateTime, float> dayValues )
        {
            ChartDataSeries stepChartDataSeries = new ChartDataSeries();
            stepChartDataSeries.Label = label;
            stepChartDataSeries.X.DataType = typeof( DateTime );
            stepChartDataSeries.Y.DataType = typeof( float );

            // lastDate starts at MaxValue, so no gap is filled before the first span. After each
            // span it points at the day following that span.
            var lastDate = DateTime.MaxValue;
            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    // Each span is clamped to the selection. A span wholly outside it ends up with
                    // start after end and adds no days.
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    // fill the gap between the previous span and this one
                    for( ; lastDate < startDate; lastDate = lastDate.AddDays( 1 ) )
                    {
                        // Days between spans are plotted at -1, the no-value marker.
                        stepChartDataSeries.X.Add( lastDate.AddHours( -12 ) );
                        stepChartDataSeries.Y.Add( -1 );
                    }

                    lastDate = endDate.AddDays( 1 );
                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        // add data for excluded days
                        float value = -1f;
                        // Inactive days and days missing from dayValues are plotted at -1.
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            if( dayValues.ContainsKey( startDate ) )
                            {
                                value = dayValues[ startDate ];
                            }
                        }

                        // Two points per day, 12 hours either side of midnight, give a flat step
                        // centred on the day. Day D gives D-12h and D+12h with the same value.
                        stepChartDataSeries.X.Add( startDate.AddHours( -12 ) );
                        stepChartDataSeries.Y.Add( value );
                        stepChartDataSeries.X.Add( startDate.AddHours( 12 ) );
                        stepChartDataSeries.Y.Add( value );
                    }
                }
            }

            return stepChartDataSeries;
        }

        /// <summary>
        /// Creates the bar graph data series.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="dayValues">The day values.</param>
        /// <returns>The created ChartDataSeries.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="dayValues" /> is <see langword="null"/>.
        /// </exception>
        protected ChartDataSeries CreateBarGraphDataSeries( string label, IDictionary<DateTime, float> dayValues )
        {
            ChartDataSeries barGraphDataSeries = new ChartDataSeries();
            barGraphDataSeries.Label = label;
            barGraphDataSeries.X.DataType = typeof( DateTime );
            barGraphDataSeries.Y.DataType = typeof( float );

            var lastDate = DateTime.MaxValue;
            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    // fill the gap between the previous span and this one
                    for( ; lastDate < startDate; lastDate = lastDate.AddDays( 1 ) )
                    {
                        // Gap days add two -1 points on the same date, while data days add one
                        // point each.
                        barGraphDataSeries.X.Add( lastDate );
                        barGraphDataSeries.Y.Add( -1 );
                        barGraphDataSeries.X.Add( lastDate );
                        barGraphDataSeries.Y.Add( -1 );
                    }

                    lastDate = endDate.AddDays( 1 );
                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        // add data for excluded days FS
                        float value = -1f;

                        // For Manual CPAP, Average pressure is NS
                        if( span.TherapyMode != TherapyModes.CPAP )
                        {
                            if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                            {
                                if( dayValues.ContainsKey( startDate ) )
                                {
                                    value = dayValues[ startDate ];
                                }
                            }
                        }

                        // Days in a CPAP span always plot -1, whatever dayValues holds.
                        barGraphDataSeries.X.Add( startDate );
                        barGraphDataSeries.Y.Add( value );
                    }
                }
            }

            return barGraphDataSeries;
        }

        /// <summary>
        /// Creates the hi lo graph data series.
        /// </summary>
        /// <param name="label">The label.</param>
        /// <param name="minDayValues">The min day values.</param>
        /// <param name="maxDayValues">The max day values.</param>
        /// <returns>The created ChartDataSeries.</returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="minDayValues" /> is <see langword="null"/>. - or -
        /// <paramref name="maxDayValues" /> is <see langword="null"/>.
        /// </exception>
        protected ChartDataSeries CreateHiLoGraphDataSeries( string label, IDictionary<DateTime, float> minDayValues, IDictionary<DateTime, float> maxDayValues )
        {
            ChartDataSeries hiLoChartDataSeries = new ChartDataSeries();
            hiLoChartDataSeries.Label = label;
            hiLoChartDataSeries.X.DataType = typeof( DateTime );
            hiLoChartDataSeries.Y.DataType = typeof( float );
            hiLoChartDataSeries.Y1.DataType = typeof( float );

            var lastDate = DateTime.MaxValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    // fill the gap between the previous span and this one
                    for( ; lastDate < startDate; lastDate = lastDate.AddDays( 1 ) )
                    {
                        hiLoChartDataSeries.X.Add( lastDate );
                        hiLoChartDataSeries.Y.Add( -1 );
                        hiLoChartDataSeries.Y1.Add( -1 );
                        hiLoChartDataSeries.X.Add( lastDate );
                        hiLoChartDataSeries.Y.Add( -1 );
                        hiLoChartDataSeries.Y1.Add( -1 );
                    }

                    lastDate = endDate.AddDays( 1 );
                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        float minValue = -1f;
                        float maxValue = -1f;
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // A day needs both a minimum and a maximum; otherwise both plot at -1.
                            // Y carries the maximum and Y1 the minimum.
                            if( minDayValues.ContainsKey( startDate ) && maxDayValues.ContainsKey( startDate ) )
                            {
                                minValue = minDayValues[ startDate ];
                                maxValue = maxDayValues[ startDate ];
                            }
                        }

                        hiLoChartDataSeries.X.Add( startDate );
                        hiLoChartDataSeries.Y.Add( maxValue );
                        hiLoChartDataSeries.Y1.Add( minValue );
                    }
                }
            }

            return hiLoChartDataSeries;
        }

        /// <summary>
        /// Adds the detail days.
        /// </summary>
        /// <param name="sessionStartTime">The session start time.</param>
        /// <param name="sessionEndTime">The session end time.</param>
        protected void AddDetailDaysForSession( DateTime sessionStartTime, DateTime sessionEndTime )
        {
            // there are no detail days supposed to be calculated, 
            // return ASAP
            if( this.MaxDisplayDays == 0 )
            {
                // A limit of zero means no detail days are collected at all.
                return;
            }

            // initialize start date to the start of session
            DateTime startDate = sessionStartTime.Date;

            // initialize the end date to the end of the session
            DateTime endDate = sessionEndTime.Date;

            // set end date to the previous date, if:
            // 1) the session spans more than one day AND
            // 2) max display days is one OR
            //    session end time is at midnight
            if( endDate > startDate &&
                ( MaxDisplayDays == 1 || sessionEndTime.TimeOfDay == TimeSpan.Zero ) )
            {
                // Example: a session from 22:00 to 06:00 the next day covers two days, but with
                // MaxDisplayDays 1 only its start day is kept. A session ending exactly at 00:00
                // never adds its end day.
                endDate = endDate.AddDays( -1 );
            }

            // add detail days
            while( startDate <= endDate )
            {
                // 1) adds the day, if it's already in the list
                // 2) adds the day, if the number of days is less
                //    than MaxDisplayDays
                // 3) adds the day, if it is more recent day that the
                //    minimum in the list of days and at the same time
                //    removes this oldest record from the list
                if( ( DetailDays.Count < MaxDisplayDays ) || DetailDays.Contains( startDate ) )
                {
                    if( !DetailDays.Contains( startDate ) )
                    {
                        DetailDays.Add( startDate );
                    }
                }
                else if( DetailDays.Count == MaxDisplayDays && startDate > DetailDays.Min() )
                {
                    // Once the set is full, a newer day evicts the oldest. Example: with days 10,
                    // 11 and 12 kept and a limit of 3, day 13 replaces day 10, while day 9 is
                    // ignored.
                    DetailDays.Remove( DetailDays.Min() );
                    DetailDays.Add( startDate );
                }

                startDate = startDate.AddDays( 1 );
            }
        }

        /// <summary>
        /// Checks the leak statistic supported.
        /// </summary>
        /// <param name="leakStat">The leak stat.</param>
        /// <returns>
        ///   <c>true</c> if [check leak statistic supported] [the specified leak stat]; otherwise, <c>false</c>.
        /// </returns>
        protected bool CheckLeakStatisticSupported( IDictionary<DateTime, float> leakStat )
        {
            float value = -1;
            DateTime begin;
            DateTime end;

            foreach( var span in RDL.ModeDataSourceSpansLastOfDay.Values )
            {
                begin = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                end = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                for( ; begin <= end; begin = begin.AddDays( 1 ) )
                {
                    if( ( InactiveDays == null ) || ( InactiveDays != null && !InactiveDays.Contains( begin ) ) )
                    {
                        // Returns true on the first active day in the selection whose value is 0
                        // or more. -1 and missing days count as no data.
                        value = leakStat.TryGetValue( begin, out value ) ? value : -1;
                        if( value >= 0 )
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        /// <exception cref="ArgumentNullException"><paramref name="values"/> is <see langword="null"/>.</exception>
        public float GetMaximumValue( IDictionary<DateTime, float> values )
        {
            float result = 0;
            float maxvalue = float.MinValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // Only values above zero count, so 0 and -1 days are skipped. With
                            // none left the result is 0. Example: a maximum of 12.34 is returned
                            // as 12.3.
                            if( values.TryGetValue( startDate, out result ) && result > 0 )
                            {
                                if( result > maxvalue )
                                {
                                    maxvalue = result;
                                }
                            }
                        }
                    }
                }
            }

            // just in case the array is empty
            if( maxvalue == float.MinValue )
            {
                maxvalue = 0;
            }

            // round the result to 0.1
            return (float)Math.Round( maxvalue, 1 );
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetMaximumValue( IDictionary<DateTime, List<RelativeTimeData>> values )
        {
            // Every sample counts, negative markers included, so if all samples are -1 the result
            // is -1.
            float maxvalue = float.MinValue;

            if( values != null )
            {
                foreach( var date in values.Keys )
                {
                    foreach( var rData in values[ date ] )
                    {
                        if( rData.Value > maxvalue )
                        {
                            maxvalue = rData.Value;
                        }
                    }
                }
            }

            // just in case the array is empty
            if( maxvalue == float.MinValue )
            {
                maxvalue = 0;
            }

            // round the result to 0.1
            return (float)Math.Round( maxvalue, 1 );
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        /// <exception cref="ArgumentNullException"><paramref name="values"/> is <see langword="null"/></exception>
        public float GetMinimumValue( IDictionary<DateTime, float> values )
        {
            float result = 0;
            float minvalue = float.MaxValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // Only positive values count, so zero days do not pull the minimum
                            // down. The result is 0 when none qualify.
                            if( values.TryGetValue( startDate, out result ) && result > 0 )
                            {
                                if( result < minvalue )
                                {
                                    minvalue = result;
                                }
                            }
                        }
                    }
                }
            }

            // default if the array is empty
            if( minvalue == float.MaxValue )
            {
                minvalue = 0;
            }

            // round the result to 0.1
            return (float)Math.Round( minvalue, 1 );
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetMinimumValue( IDictionary<DateTime, List<RelativeTimeData>> values )
        {
            // No filtering here: a -1 sample becomes the minimum whenever present.
            float minvalue = float.MaxValue;

            if( values != null )
            {
                foreach( var date in values.Keys )
                {
                    foreach( var rData in values[ date ] )
                    {
                        if( rData.Value < minvalue )
                        {
                            minvalue = rData.Value;
                        }
                    }
                }
            }

            // default if the array is empty
            if( minvalue == float.MaxValue )
            {
                minvalue = 0;
            }

            // round the result to 0.1
            return (float)Math.Round( minvalue, 1 );
        }

        /// <summary>
        /// Gets the maximum duration.
        /// </summary>
        /// <param name="durations">The durations.</param>
        /// <returns> The System.TimeSpan. </returns>
        /// <exception cref="ArgumentNullException"><paramref name="durations"/> is <see langword="null"/></exception>
        public TimeSpan GetMaximumDuration( IDictionary<DateTime, float> durations )
        {
            float result = 0;
            float maxvalue = float.MinValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // Durations are in seconds. Example: 27000 becomes 7.5 hours.
                            if( durations.TryGetValue( startDate, out result ) && result > 0 )
                            {
                                if( result > maxvalue )
                                {
                                    maxvalue = result;
                                }
                            }
                        }
                    }
                }
            }

            // default if the array is empty
            if( maxvalue == float.MinValue )
            {
                maxvalue = 0;
            }

            // return the result as timespan in seconds
            return TimeSpan.FromSeconds( maxvalue );
        }

        /// <summary>
        /// Gets the minimum duration.
        /// </summary>
        /// <param name="durations">The durations.</param>
        /// <returns> The System.TimeSpan. </returns>
        /// <exception cref="ArgumentNullException"><paramref name="durations"/> is <see langword="null"/></exception>
        public TimeSpan GetMinimumDuration( IDictionary<DateTime, float> durations )
        {
            float result = 0;
            float minvalue = float.MaxValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            if( durations.TryGetValue( startDate, out result ) && result > 0 )
                            {
                                if( result < minvalue )
                                {
                                    minvalue = result;
                                }
                            }
                        }
                    }
                }
            }

            // default if the array is empty
            if( minvalue == float.MaxValue )
            {
                minvalue = 0;
            }

            // return the result as timespan in seconds
            return TimeSpan.FromSeconds( minvalue );
        }

        /// <summary>
        /// Gets the last value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        /// <exception cref="ArgumentNullException"><paramref name="values"/> is <see langword="null"/></exception>
        public float GetLastValue( IDictionary<DateTime, float> values )
        {
            float result = 0;
            float lastvalue = float.MinValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    // Each span is searched backwards from its end. Later spans overwrite the
                    // result, so it comes from the latest span holding a value; 0 is valid because
                    // the test is above -1.
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;

                    // we start from the end to find the last value that is not NS
                    for( ; endDate >= startDate; endDate = endDate.AddDays( -1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( endDate ) ) )
                        {
                            if( values.TryGetValue( endDate, out result ) && result > -1 )
                            {
                                lastvalue = result;
                                break;
                            }
                        }
                    }
                }
            }

            // -1 when no active day in any span has a value.
            if( lastvalue == float.MinValue )
            {
                lastvalue = -1;
            }

            return lastvalue;
        }

        /// <summary>
        /// Gets the last value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetLastValue( IDictionary<DateTime, List<RelativeTimeData>> values )
        {
            DateTime lastValueDate = DateTime.MinValue;

            if( values != null )
            {
                foreach( var sessionValue in values )
                {
                    // Takes the key enumerated last, which for a sorted dictionary is the latest
                    // date. A key equal to DateTime.MinValue is treated like an empty dictionary.
                    lastValueDate = sessionValue.Key;
                }
            }

            // default if the array is empty
            if( lastValueDate == DateTime.MinValue )
            {
                return -1;
            }

            return GetLastValue( values[ lastValueDate ] );
        }

        /// <summary>
        /// Gets the last value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetLastValue( List<RelativeTimeData> values )
        {
            float lastvalue = float.MinValue;

            if( values != null )
            {
                foreach( var value in values )
                {
                    // Returns the last entry above -1, or -1 when there is none.
                    if( value.Value > -1 )
                    {
                        lastvalue = value.Value;
                    }
                }
            }

            if( lastvalue == float.MinValue )
            {
                lastvalue = -1;
            }

            return lastvalue;
        }

        /// <summary>
        /// Gets the last value.
        /// </summary>
        /// <param name="sessionInfo">The device session.</param>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetLastValue( SessionInfo sessionInfo, IDictionary<DateTime, float> values )
        {
            DateTime lastValueDate = DateTime.MinValue;

            if( values != null )
            {
                // Only an entry keyed exactly at the session's start time is used; otherwise -1.
                if( values.ContainsKey( sessionInfo.StartTime ) )
                {
                    if( sessionInfo.StartTime > lastValueDate )
                    {
                        lastValueDate = sessionInfo.StartTime;
                    }
                }
            }

            // default if the array is empty
            if( lastValueDate == DateTime.MinValue )
            {
                return -1;
            }

            return values[ lastValueDate ];
        }

        /// <summary>
        /// Gets the last value.
        /// </summary>
        /// <param name="sessionInfo">The device session.</param>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetLastValue( SessionInfo sessionInfo, IDictionary<DateTime, List<RelativeTimeData>> values )
        {
            DateTime lastValueDate = DateTime.MinValue;

            if( values != null )
            {
                if( values.ContainsKey( sessionInfo.StartTime ) )
                {
                    if( sessionInfo.StartTime > lastValueDate )
                    {
                        lastValueDate = sessionInfo.StartTime;
                    }
                }
            }

            // default if the array is empty
            if( lastValueDate == DateTime.MinValue )
            {
                return -1;
            }

            return GetLastValue( values[ lastValueDate ] );
        }

        /// <summary>
        /// Gets the last known therapy mode.
        /// </summary>
        public void GetLastTherapyMode()
        {
            var spanCount = RDL.ModeDataSourceSpansLastOfDay.Count;
            // The values are copied to a list so the last one can be indexed. With no spans the
            // field keeps its default.
            var spanList = new List<DataModeSourceSpan>( RDL.ModeDataSourceSpansLastOfDay.Values );

            if( spanCount > 0 )
            {
                _lastTherapyMode = spanList[ spanCount - 1 ].TherapyMode;
            }
        }

        /// <summary>
        /// Gets the last known mode variant.
        /// </summary>
        public void GetLastModeVariant()
        {
            var spanCount = RDL.ModeDataSourceSpansLastOfDay.Count;
            var spanList = new List<DataModeSourceSpan>( RDL.ModeDataSourceSpansLastOfDay.Values );

            if( spanCount > 0 )
            {
                _lastModeVariant = spanList[ spanCount - 1 ].ModeVariant;
            }
        }

        /// <summary>
        /// Gets the last known data source
        /// </summary>
        public DeviceDataSource GetLastDeviceDataSoruce()
        {
            var spanCount = RDL.ModeDataSourceSpansLastOfDay.Count;
            var spanList = new List<DataModeSourceSpan>( RDL.ModeDataSourceSpansLastOfDay.Values );

            if( spanCount > 0 )
            {
                return spanList[ spanCount - 1 ].DeviceDataSource;
            }

            // Undetermined when there are no spans.
            return DeviceDataSource.Undetermined;
        }

        /// <summary>
        /// Gets the first value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        /// <exception cref="ArgumentNullException"><paramref name="values"/> is <see langword="null"/></exception>
        public float GetFirstValue( IDictionary<DateTime, float> values )
        {
            float result = 0;
            float firstvalue = float.MinValue;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    // The outer loop stops after the first span that yielded a value; spans
                    // without one are passed over.
                    if( firstvalue != float.MinValue )
                    {
                        break;
                    }

                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            if( values.TryGetValue( startDate, out result ) && result > -1f )
                            {
                                firstvalue = result;
                                break;
                            }
                        }
                    }
                }
            }

            if( firstvalue == float.MinValue )
            {
                firstvalue = -1;
            }

            return firstvalue;
        }

        /// <summary>
        /// Gets the first value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetFirstValue( IDictionary<DateTime, List<RelativeTimeData>> values )
        {
            DateTime firstValueDate = DateTime.MinValue;

            if( values != null )
            {
                foreach( var sessionValue in values )
                {
                    // Takes the first key enumerated, and -1 when there is none or it equals
                    // DateTime.MinValue.
                    firstValueDate = sessionValue.Key;
                    break;
                }
            }

            // default if the array is empty
            if( firstValueDate == DateTime.MinValue )
            {
                return -1;
            }

            return GetFirstValue( values[ firstValueDate ] );
        }

        /// <summary>
        /// Gets the first value.
        /// </summary>
        /// <param name="values">The values.</param>
        /// <returns> The System.Single. </returns>
        public float GetFirstValue( List<RelativeTimeData> values )
        {
            float firstValue = float.MinValue;

            if( values != null )
            {
                foreach( var value in values )
                {
                    // The first entry above -1 wins; 0 is a valid value.
                    if( value.Value > -1 )
                    {
                        firstValue = value.Value;
                        break;
                    }
                }
            }

            // default if the array is empty
            if( firstValue == float.MinValue )
            {
                firstValue = -1;
            }

            return firstValue;
        }

        /// <summary>
        /// The get total duration.
        /// </summary>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <returns>
        /// The System.TimeSpan.
        /// </returns>
        public TimeSpan GetTotalDuration( IDictionary<DateTime, float> durations )
        {
            var result = 0.0f;
            float sumValue = 0;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // Sums positive seconds on active days within the selection; days
                            // missing from durations add nothing.
                            if( durations.TryGetValue( startDate, out result ) && result > 0 )
                            {
                                // if everything is ok
                                sumValue = sumValue + result;
                            }
                        }
                    }
                }
            }

            // convert seconds to timespan object and return
            TimeSpan output = TimeSpan.FromSeconds( sumValue );

            return output;
        }

        /// <summary>
        /// The get time weighted average.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetTimeWeightedAverage( IDictionary<DateTime, float> values, IDictionary<DateTime, float> durations )
        {
            // Rounded to one decimal by default.
            return this.GetTimeWeightedAverage( values, durations, true );
        }

        /// <summary>
        /// The get time weighted average.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <param name="rounded">
        /// The rounded.
        /// </param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetTimeWeightedAverage( IDictionary<DateTime, float> values, IDictionary<DateTime, float> durations, bool rounded )
        {
            float result = 0;
            float duration = 0;

            bool infoFound = false;

            TimeWeightedValue averageValue = new TimeWeightedValue();

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // try to get value from dictionary
                            if( !values.TryGetValue( startDate, out result ) || result < 0 )
                            {
                                // if the value is not found, set to -1
                                result = -1;
                            }

                            // get duration from dictionary
                            if( !durations.TryGetValue( startDate, out duration ) || result < 0 )
                            {
                                // if the duration is not found, set to -1
                                duration = -1;
                            }

                            // if data is found, add it to weighted value class
                            if( duration != -1 && result != -1 )
                            {
                                // A day counts only with both a value of 0 or more and a duration,
                                // and the duration is passed as its weight. The method returns -1
                                // when no day qualified.
                                infoFound = true;
                                averageValue.Add( TimeSpan.FromSeconds( duration ), result );
                            }
                        }
                    }
                }
            }

            // default if the array is empty
            if( !infoFound )
            {
                return -1;
            }

            if( !rounded )
            {
                return averageValue.AverageValue;
            }
            else
            {
                return averageValue.GetRoundedAverageValue( 1 );
            }
        }

        /// <summary>
        /// The get time weighted average excluding zeros.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetTimeWeightedAverageExcludingZeros( IDictionary<DateTime, float> values, IDictionary<DateTime, float> durations )
        {
            float result = 0;
            float duration = 0;

            bool infoFound = false;

            TimeWeightedValue averageValue = new TimeWeightedValue();

            if( this.ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( this.InactiveDays == null || ( this.InactiveDays != null && !this.InactiveDays.Contains( startDate ) ) )
                        {
                            // try to get value from dictionary
                            if( !values.TryGetValue( startDate, out result ) || result < 0 )
                            {
                                // if the value is not found, set to -1
                                result = -1;
                            }

                            // get duration from dictionary
                            if( !durations.TryGetValue( startDate, out duration ) || result < 0 )
                            {
                                // if the duration is not found, set to -1
                                duration = -1;
                            }

                            // if data is found, add it to weighted value class
                            if( duration != -1 && result > 0 )
                            {
                                // Zero values are also left out here, unlike
                                // GetTimeWeightedAverage.
                                infoFound = true;
                                averageValue.Add( TimeSpan.FromSeconds( duration ), result );
                            }
                        }
                    }
                }
            }

            // default if the array is empty
            if( !infoFound )
            {
                return -1;
            }

            return averageValue.GetRoundedAverageValue( 1 );
        }

        /// <summary>
        /// The get time weighted average excluding minimums.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <param name="minimums">
        /// The minimums.
        /// </param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetTimeWeightedAverageExcludingMinimums( IDictionary<DateTime, float> values, IDictionary<DateTime, float> durations, IDictionary<DateTime, float> minimums )
        {
            float result = 0;
            float duration = 0;
            float minimum = 0;

            bool infoFound = false;

            TimeWeightedValue averageValue = new TimeWeightedValue();

            if( this.ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( this.InactiveDays == null || ( this.InactiveDays != null && !this.InactiveDays.Contains( startDate ) ) )
                        {
                            // try to get value from dictionary
                            if( !values.TryGetValue( startDate, out result ) || result < 0 )
                            {
                                // if the value is not found, set to -1
                                result = -1;
                            }

                            // get duration from dictionary
                            if( !durations.TryGetValue( startDate, out duration ) || result < 0 )
                            {
                                // if the duration is not found, set to -1
                                duration = -1;
                            }

                            // get minimum value from dictionary
                            if( !minimums.TryGetValue( startDate, out minimum ) || result < 0 )
                            {
                                // if the value is not found, set to -1
                                minimum = -1;
                            }

                            // if data is found, add it to weighted value class
                            if( duration != -1 && minimum != -1 && result > minimum )
                            {
                                // A day counts only when its value is strictly above that day's
                                // minimum; days with any of the three entries missing are skipped.
                                infoFound = true;
                                averageValue.Add( TimeSpan.FromSeconds( duration ), result );
                            }
                        }
                    }
                }
            }

            // default if the array is empty
            if( !infoFound )
            {
                return -1;
            }

            return averageValue.GetRoundedAverageValue( 1 );
        }

        /// <summary>
        /// The get average duration per day.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <returns>
        /// The System.TimeSpan.
        /// </returns>
        public TimeSpan GetAverageDurationPerDay( IDictionary<DateTime, float> values, IDictionary<DateTime, float> durations )
        {
            float result = 0;
            float duration = 0;

            TimeWeightedValue averageValue = new TimeWeightedValue();

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // try to get value from dictionary
                            if( !values.TryGetValue( startDate, out result ) )
                            {
                                // if the value is not found, set to -1
                                result = -1;
                            }

                            // get duration from dictionary
                            if( !durations.TryGetValue( startDate, out duration ) )
                            {
                                // if the duration is not found, set to -1
                                duration = -1;
                            }

                            // if data is found, add it to weighted value class
                            if( duration != -1 )
                            {
                                // Every day with a duration counts, and a missing value counts as
                                // 0. Each day is added with the same one-second weight, so all
                                // days weigh equally. The result is rounded to whole seconds.
                                if( result == -1 )
                                {
                                    result = 0;
                                }

                                // average duration per day for the dates where there is no usage value should be zero - not considered NS.
                                averageValue.Add( TimeSpan.FromSeconds( 1 ), result );
                            }
                        }
                    }
                }
            }

            // return the result - round it to whole seconds
            return TimeSpan.FromSeconds( averageValue.GetRoundedAverageValue( 0 ) );
        }

        /// <summary>
        /// The get average.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetAverage( IDictionary<DateTime, float> values )
        {
            float result = 0;
            // Only exactly -1 is skipped, so zero days count and pull the average down; all days
            // weigh the same.
            TimeWeightedValue averageValue = new TimeWeightedValue();

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // try to get value from dictionary
                            if( values.TryGetValue( startDate, out result ) && result != -1 )
                            {
                                // value is zero or positive
                                averageValue.Add( TimeSpan.FromSeconds( 1 ), result );
                            }
                        }
                    }
                }
            }

            // return the result, round it to .1
            return averageValue.GetRoundedAverageValue( 1 );
        }

        /// <summary>
        /// The get time at pressure.
        /// </summary>
        /// <param name="values">
        /// The values.
        /// </param>
        /// <param name="durations">
        /// The durations.
        /// </param>
        /// <param name="pressure">
        /// The pressure.
        /// </param>
        /// <returns>
        /// The System.TimeSpan.
        /// </returns>
        [CLSCompliant( false )]
        public TimeSpan GetTimeAtPressure( IDictionary<DateTime, float> values, IDictionary<DateTime, float> durations, float pressure )
        {
            float duration = 0.0f;
            float result = 0.0f;
            // Matching uses exact float equality with pressure, so a value differing in its last
            // digit is not counted.
            float sumDurations = 0.0f;

            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    DateTime startDate = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                    DateTime endDate = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                    for( ; startDate <= endDate; startDate = startDate.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( startDate ) ) )
                        {
                            // try to get duration from dictionary
                            if( !durations.TryGetValue( startDate, out duration ) )
                            {
                                // if the duration is not found, set to -1
                                duration = -1;
                            }

                            // try to get value from dictionary
                            if( !values.TryGetValue( startDate, out result ) )
                            {
                                // if the value is not found, set to -1
                                result = -1;
                            }

                            // if the value is the same as pressure specified, and duration is ok
                            if( result == pressure && duration != -1 )
                            {
                                // add it to the sum of durations
                                sumDurations = sumDurations + duration;
                            }
                        }
                    }
                }
            }

            // convert to timespan and return
            TimeSpan output = TimeSpan.FromSeconds( sumDurations );
            return output;
        }

        /// <summary>
        /// The format leak value.
        /// </summary>
        /// <param name="leakValue">
        /// The leak value.
        /// </param>
        /// <param name="decimalPlaces">
        /// The decimal places.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public string FormatLeakValue( double leakValue, int decimalPlaces )
        {
            // The "N" format groups digits and picks its separator from the current culture.
            // Example: 12.345 with one decimal gives "12.3" followed by the LPM text.
            string retString = leakValue.ToString( @"N" + decimalPlaces.ToString() );
            return string.Format( "{0} {1}", retString, Resources.LPM );
        }

        /// <summary>
        /// The format pressure value.
        /// </summary>
        /// <param name="pressureValue">
        /// The pressure value.
        /// </param>
        /// <param name="decimalPlaces">
        /// The decimal places.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public string FormatPressureValue( double pressureValue, int decimalPlaces )
        {
            return string.Format( Resources.PressureFormatTemplate, pressureValue.ToString( @"N" + decimalPlaces.ToString() ), GetUnitofPressure( UnitOfPressure ) );
        }

        /// <summary>
        /// The format duration.
        /// </summary>
        /// <param name="duration">
        /// The duration.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public string FormatDuration( TimeSpan duration )
        {
            string output = string.Empty;

            // Zero or negative durations print only the seconds part. Example: 1 day, 2 hours and
            // 5 seconds print "1", Day, "2", Hours, "5", Seconds, and the zero-minute part is left
            // out.
            if( duration.TotalSeconds > 0 )
            {
                if( duration.Days > 0 )
                {
                    output = output + duration.Days.ToString();
                    if( duration.Days > 1 )
                    {
                        output = output + Resources.Days;
                    }
                    else
                    {
                        output = output + Resources.Day;
                    }
                }

                if( duration.Hours > 0 )
                {
                    output = output + duration.Hours + Resources.Hours;
                }

                if( duration.Minutes > 0 )
                {
                    output = output + duration.Minutes + Resources.Minutes;
                }

                if( duration.Seconds > 0 )
                {
                    output = output + duration.Seconds + Resources.Seconds;
                }
            }
            else
            {
                output = output + duration.Seconds + Resources.Seconds;
            }

            return output.Trim();
        }

        /// <summary>
        /// Format the duration when the value is zero seconds.
        /// </summary>
        /// <param name="duration">The duration.</param>
        /// <param name="zeroUnit">The zero unit.</param>
        /// <returns>
        ///   Format Duration
        /// </returns>
        public string FormatDuration( TimeSpan duration, string zeroUnit )
        {
            string output = string.Empty;

            if( duration.TotalSeconds > 0 )
            {
                if( duration.Days > 0 )
                {
                    output = output + duration.Days.ToString();
                    if( duration.Days > 1 )
                    {
                        output = output + Resources.Days;
                    }
                    else
                    {
                        output = output + Resources.Day;
                    }
                }

                if( duration.Hours > 0 )
                {
                    output = output + duration.Hours + Resources.Hours;
                }

                if( duration.Minutes > 0 )
                {
                    output = output + duration.Minutes + Resources.Minutes;
                }

                if( duration.Seconds > 0 )
                {
                    output = output + duration.Seconds + Resources.Seconds;
                }
            }
            else
            {
                // zeroUnit replaces the seconds text only in the zero or negative case.
                output = output + duration.Seconds + zeroUnit;
            }

            return output.Trim();
        }

        /// <summary>
        /// The format percent.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="decimalPlaces">
        /// The decimal places.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public string FormatPercent( double value, int decimalPlaces )
        {
            // The percent sign is appended without a space and without culture rules.
            return value.ToString( @"N" + decimalPlaces.ToString() ) + "%";
        }

        /// <summary>
        /// The format average.
        /// </summary>
        /// <param name="value">
        /// The value.
        /// </param>
        /// <param name="decimalPlaces">
        /// The decimal places.
        /// </param>
        /// <returns>
        /// The System.String.
        /// </returns>
        public string FormatAverage( double value, int decimalPlaces )
        {
            return value.ToString( @"N" + decimalPlaces.ToString() );
        }

        /// <summary>
        /// The has statistic.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The System.Boolean.
        /// </returns>
        public bool HasStatistic( StatisticType type )
        {
            IDictionary<StatisticType, ISummaryStatistic> group;
            // Goes through StatisticGroups, so a child checks the root's statistics.
            if( StatisticGroups.TryGetValue( ActiveStatisticGroup, out group ) && group != null && group.ContainsKey( type ) )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the time span statistic.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns> The System.TimeSpan. </returns>
        /// <exception cref="SystemException">
        /// 	Invalid StatisticType  specified for StatisticGroup
        /// </exception>
        public TimeSpan GetTimeSpanStatistic( StatisticType type )
        {
            TimeSpan value = TimeSpan.Zero;

            IDictionary<StatisticType, ISummaryStatistic> group;
            if( StatisticGroups.TryGetValue( ActiveStatisticGroup, out group ) )
            {
                ISummaryStatistic stat;
                if( group.TryGetValue( type, out stat ) )
                {
                    // A missing group yields TimeSpan.Zero, while a missing type in an existing
                    // group throws. The stored value must be a boxed TimeSpan.
                    value = (TimeSpan)stat.StatisticValue;
                }
                else
                {
                    throw new SystemException( String.Format( CultureInfo.CurrentCulture, "Invalid StatisticType {0} specified for StatisticGroup {1}", type, ActiveStatisticGroup ) );
                }
            }

            return value;
        }

        /// <summary>
        /// Gets the statistic group.
        /// </summary>
        /// <param name="group">The group.</param>
        /// <returns>
        /// The statistics of the group, or <see langword="null"/> if the group does not exist.
        /// </returns>
        public IDictionary<StatisticType, ISummaryStatistic> GetStatisticGroup( StatisticGroup group )
        {
            IDictionary<StatisticType, ISummaryStatistic> output;
            if( !StatisticGroups.TryGetValue( group, out output ) )
            {
                output = null;
            }

            return output;
        }

        /// <summary>
        /// Gets the float statistic.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetFloatStatistic( StatisticType type )
        {
            float output = 0;

            IDictionary<StatisticType, ISummaryStatistic> group;
            if( StatisticGroups.TryGetValue( ActiveStatisticGroup, out group ) )
            {
                ISummaryStatistic stat;
                if( group.TryGetValue( type, out stat ) )
                {
                    // Unboxing needs a boxed float, so values stored as TimeSpan or double cannot
                    // be read here. Negative values are clamped to 0.
                    var value = (float)stat.StatisticValue;
                    output = value >= 0 ? value : 0;
                }
                else
                {
                    throw new SystemException( String.Format( CultureInfo.CurrentCulture, "Invalid StatisticType {0} specified for StatisticGroup {1}", type, ActiveStatisticGroup ) );
                }
            }

            return output;
        }

        /// <summary>
        /// Gets the double statistic.
        /// </summary>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <returns>
        /// The System.Double.
        /// </returns>
        public double GetDoubleStatistic( StatisticType type )
        {
            double output = 0;

            IDictionary<StatisticType, ISummaryStatistic> group;
            if( StatisticGroups.TryGetValue( ActiveStatisticGroup, out group ) )
            {
                ISummaryStatistic stat;
                if( group.TryGetValue( type, out stat ) )
                {
                    // The stored value must be a boxed double, as the percentages written by
                    // Initialize are.
                    output = (double)stat.StatisticValue;
                }
                else
                {
                    throw new SystemException( String.Format( CultureInfo.CurrentCulture, "Invalid StatisticType {0} specified for StatisticGroup {1}", type, ActiveStatisticGroup ) );
                }
            }

            return output;
        }

        /// <summary>
        /// Gets the unitof pressure.
        /// </summary>
        /// <param name="pressure">The pressure.</param>
        /// <returns>The string containing the unit of pressure.</returns>
        public string GetUnitofPressure( UnitOfPressure pressure )
        {
            string output = string.Empty;
            // An unit not listed here yields an empty string.
            switch( pressure )
            {
                case UnitOfPressure.cmH2O:
                    output = Resources.UnitOfPressure_CentimetersOfWater_Tag;
                    break;
                case UnitOfPressure.hPa:
                    output = Resources.UnitOfPressure_Hectopascal_Tag;
                    break;
                case UnitOfPressure.mb:
                    output = Resources.UnitOfPressure_Millibars_Tag_mb;
                    break;
            }

            return output;
        }

        /// <summary>
        /// Gets the string statistic.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns> The System.String. </returns>
        /// <exception cref="SystemException">
        /// 	<c>SystemException</c> - Stata Type: {type} is invalid.
        /// </exception>
        public string GetStringStatistic( StatisticType type )
        {
            string output = string.Empty;

            IDictionary<StatisticType, ISummaryStatistic> group;
            if( StatisticGroups.TryGetValue( ActiveStatisticGroup, out group ) )
            {
                ISummaryStatistic stat;
                if( group.TryGetValue( type, out stat ) )
                {
                    output = (string)stat.StatisticValue;
                }
                else
                {
                    throw new SystemException( String.Format( CultureInfo.CurrentCulture, "Invalid StatisticType {0} specified for StatisticGroup {1}", type, ActiveStatisticGroup ) );
                }
            }

            return output;
        }

        /// <summary>
        /// Verifies if the selected histogram data type is available in the database
        /// </summary>
        /// <param name="pressureData"> PressureData for any Therapy Mode</param>
        /// <param name="tableType">    Report details type</param>
        /// <returns>  True if the data is available </returns>
        internal bool IsHistogramDataAvailable( HistogramCounterAtPressureData pressureData, DailyDetailsSummaryType tableType )
        {
            bool isTrue = false;

            // Only the AutoBiLevel and AutoCPAP table types can return true. Both also need an
            // AutoSeries, TL or XA6_Complex source.
            switch( tableType )
            {
                case DailyDetailsSummaryType.AutoBiLevel:
                    if( TherapyModeUtilities.IsAutoBiPAPMode( pressureData.TherapyMode ) )
                    {
                        if( ( pressureData.DeviceDataSource == DeviceDataSource.AutoSeries || pressureData.DeviceDataSource == DeviceDataSource.TL || pressureData.DeviceDataSource == DeviceDataSource.XA6_Complex ) )
                        {
                            isTrue = true;
                        }
                    }

                    break;

                case DailyDetailsSummaryType.AutoCPAP:

                    // Wave 2 AutoCPAP
                    if( TherapyModeUtilities.IsAutoCPAPMode( pressureData.TherapyMode ) || TherapyModeUtilities.IsAutoTrialMode( pressureData.TherapyMode, pressureData.ModeVariant ) )
                    {
                        if( ( pressureData.DeviceDataSource == DeviceDataSource.AutoSeries || pressureData.DeviceDataSource == DeviceDataSource.TL || pressureData.DeviceDataSource == DeviceDataSource.XA6_Complex ) )
                        {
                            isTrue = true;
                        }
                    }

                    break;
            }

            return isTrue;
        }

        /// <summary>
        /// Checks for oximetery data for the session
        /// </summary>
        /// <param name="session"> The session to check for waveform</param>
        /// <returns>  True if it's waveform data is available</returns>
        public bool HasOximetryDetails( SessionInfo session )
        {
            // A null session returns false.
            if( ( session != null ) && session.ChannelTypes.Contains( PeriodicChannelTypes.OXMT ) )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks for oximeter data for the session
        /// </summary>
        /// <param name="sessionValues"> The session/s to check for waveform</param>
        /// <returns>    True if it's oximetery data is available </returns>
        internal bool DisplayOximetryDetails( IList<GroupSessionInfo> sessionValues )
        {
            if( sessionValues != null )
            {
                foreach( GroupSessionInfo s in sessionValues )
                {
                    // Each entry's sessionInfo must be non-null.
                    if( s.sessionInfo.ChannelTypes.Contains( PeriodicChannelTypes.OXMT ) )
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Checks for oximetery data for the session
        /// </summary>
        /// <param name="date">The day to check.</param>
        /// <param name="sessionValues"> The session/s to check for waveform</param>
        /// <returns>  True if it's waveform data is available</returns>
        internal bool DisplayOximetryDetails( DateTime date, IList<GroupSessionInfo> sessionValues )
        {
            SortedList<DateTime, DaySessionInfo> daySession = null;
            IList<UInt32> sessionIds = GetSessionIds( sessionValues );

            if( this.RDL.Day.GetSessionsInDay().TryGetValue( date, out daySession ) )
            {
                foreach( DaySessionInfo sessionInChart in daySession.Values )
                {
                    // A session counts only when it is in the list, has waveform data and carries
                    // the OXMT channel. A day without session entries returns false.
                    if( sessionIds.Contains( sessionInChart.SessionInfo.SessionID ) &&
                        sessionInChart.SessionInfo.HasWaveForm &&
                        sessionInChart.SessionInfo.ChannelTypes.Contains( PeriodicChannelTypes.OXMT ) )
                    {
                        return true;
                    }
                }
            }


            return false;
        }

        /// <summary>
        /// Parses a list of all session ids
        /// </summary>
        /// <param name="sessions"> The original set of sessions</param>
        /// <returns>  IList(UInt32) list of session ids</returns>
        internal IList<UInt32> GetSessionIds( IList<GroupSessionInfo> sessions )
        {
            IList<UInt32> ids = new List<UInt32>();

            if( sessions != null )
            {
                foreach( var sessionId in sessions )
                {
                    ids.Add( sessionId.sessionInfo.SessionID );
                }
            }

            return ids;
        }

        /// <summary>
        /// Checks if there are sessions that have therapy details
        /// </summary>
        /// <param name="sessionValues"> The original set of waveform sessions</param>
        /// <returns> True if there are any that have therapy details; otherwise, False / NA </returns>
        internal bool DisplayTherapyDetails( List<GroupSessionInfo> sessionValues )
        {
            bool hasSessionsWithTherapyDetails = false;

            if( sessionValues != null )
            {
                foreach( var sessionItem in sessionValues )
                {
                    if( sessionItem.sessionInfo.HasDetailData )
                    {
                        hasSessionsWithTherapyDetails = true;
                        break;
                    }
                }
            }

            return hasSessionsWithTherapyDetails;
        }

        /// <summary>
        /// Returns the max of the two comparable elements
        /// </summary>
        /// <param name="left"> The original element</param>
        /// <param name="right"> The subsequent element</param>
        /// <returns> The max of the two are returned </returns>
        /// <typeparam name="T"> code </typeparam>
        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "This is the required semantics" )]
        public T Max<T> ( T left, T right ) where T : IComparable
        {
            // Ties return right.
            return left.CompareTo( right ) > 0 ? left : right;
        }

        /// <summary>
        /// Returns the min of the two comparable elements
        /// </summary>
        /// <param name="left"> The original element</param>
        /// <param name="right"> The subsequent element</param>
        /// <returns> The min of the two are returned </returns>
        /// <typeparam name="T"> code </typeparam>
        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1004:GenericMethodsShouldProvideTypeParameter", Justification = "This is the required semantics" )]
        public T Min<T> ( T left, T right ) where T : IComparable
        {
            // Ties also return right.
            return left.CompareTo( right ) < 0 ? left : right;
        }

        /// <summary>
        /// Determine if the gpap mode is active for a given date
        /// </summary>
        /// <param name="startTime"> The date to check for</param>
        /// <returns> True if flex is active / False otherwise </returns>
        public bool IsGPAPActiveInDay( DateTime startTime )
        {
            // A day missing from the variant dictionary reads as None and returns false.
            return ( ( TherapyModeVariantFlags.Auto_Start == ( GetValue( startTime, this.RDL.Day.GetLastOfDayModeVariant() ) & TherapyModeVariantFlags.Auto_Start ) ) || ( TherapyModeVariantFlags.Emulated_Opti_Start == ( GetValue( startTime, this.RDL.Day.GetLastOfDayModeVariant() ) & TherapyModeVariantFlags.Emulated_Opti_Start ) ) );
        }

        /// <summary>
        /// Gets a value indicating whether [display G pap summary].
        /// </summary>
        /// <value> The <c>true</c> if [display G pap summary]; otherwise, <c>false</c>.</value>
        public bool DisplayGPAPSummary
        {
            // Uses the last known variant instead of a given day.
            get { return ( ( TherapyModeVariantFlags.Auto_Start == ( LastModeVariant & TherapyModeVariantFlags.Auto_Start ) ) || ( TherapyModeVariantFlags.Emulated_Opti_Start == ( LastModeVariant & TherapyModeVariantFlags.Emulated_Opti_Start ) ) ); }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="values">The values.</param>
        /// <returns>
        /// The System.Single.
        /// </returns>
        public float GetValue( DateTime date, IDictionary<DateTime, float> values )
        {
            float value; // default value

            // -1 is the same no-value marker the chart and statistic methods use.
            if( values.TryGetValue( date, out value ) )
            {
                return value;
            }
            else
            {
                return -1f;
            }
        }

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="values">The values.</param>
        /// <returns>
        /// The mode variant flags of the day.
        /// </returns>
        public TherapyModeVariantFlags GetValue( DateTime date, IDictionary<DateTime, TherapyModeVariantFlags> values )
        {
            TherapyModeVariantFlags value; // default value

            if( values.TryGetValue( date, out value ) )
            {
                return value;
            }
            else
            {
                return TherapyModeVariantFlags.None;
            }
        }

        /// <summary>
        /// Computes the average ahi.
        /// </summary>
        /// <param name="avgClearAirwayApnea">The average clear airway apnea.</param>
        /// <param name="avgObstructedAirwayApnea">The average obstructed airway apnea.</param>
        /// <param name="avgHypopnea">The average hypopnea index.</param>
        /// <param name="avgApneaIndex">The average apnea index.</param>
        /// <returns>The average Apnea-Hypopnea Index (AHI).</returns>
        [CLSCompliant( false )]
        protected float ComputeAverageAHI( float avgClearAirwayApnea, float avgObstructedAirwayApnea, float avgHypopnea, float avgApneaIndex )
        {
            float averageAHI = 0;

            // Only positive components are summed, and -1 is returned only when all four are
            // negative. Example: 2.0, -1, 3.5 and 0 give 5.5.
            if( avgApneaIndex >= 0 || avgHypopnea >= 0 || avgClearAirwayApnea >= 0 || avgObstructedAirwayApnea >= 0 )
            {
                if( avgApneaIndex > 0 )
                {
                    averageAHI = averageAHI + avgApneaIndex;
                }

                if( avgHypopnea > 0 )
                {
                    averageAHI = averageAHI + avgHypopnea;
                }

                if( avgClearAirwayApnea > 0 )
                {
                    averageAHI = averageAHI + avgClearAirwayApnea;
                }

                if( avgObstructedAirwayApnea > 0 )
                {
                    averageAHI = averageAHI + avgObstructedAirwayApnea;
                }
            }
            else
            {
                averageAHI = -1;
            }

            return averageAHI;
        }

        /// <summary>
        /// Determines whether the specified mode is u dF vent.
        /// </summary>
        /// <param name="mode">The mode.</param>
        /// <param name="variant">The variant.</param>
        /// <param name="dataSource">The data source.</param>
        /// <returns>
        ///   <c><see langword="true"/></c> if  [is UDF vent mode] [the specified mode]; otherwise, <c><see langword="false"/></c>.
        /// </returns>
        public static bool IsUDFVentMode( TherapyModes mode, TherapyModeVariantFlags variant, DeviceDataSource dataSource )
        {
            // OmniLab qualifies only in vent bi-level modes, never in CPAP modes.
            if( TherapyModeUtilities.IsCPAPMode( mode, variant ) )
            {
                switch( dataSource )
                {
                    case DeviceDataSource.YODA:
                    case DeviceDataSource.M_Series:
                    case DeviceDataSource.YODA_HT:
                    case DeviceDataSource.TRF:
                    case DeviceDataSource.BB:
                        return true;
                    default:
                        return false;
                }
            }
            else if( TherapyModeUtilities.IsVentBiLevelMode( mode ) )
            {
                switch( dataSource )
                {
                    case DeviceDataSource.YODA:
                    case DeviceDataSource.M_Series:
                    case DeviceDataSource.YODA_HT:
                    case DeviceDataSource.TRF:
                    case DeviceDataSource.OmniLab:
                    case DeviceDataSource.BB:
                        return true;
                    default:
                        return false;
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the therapy mode variant string.
        /// </summary>
        /// <param name="therapyModeVariant">The therapy mode variant.</param>
        /// <returns>The string representing curent therapy mode variant.</returns>
        public string GetTherapyModeVariantString( TherapyModeVariantFlags therapyModeVariant )
        {
            string trimChars = ", ";
            StringBuilder strValue = new StringBuilder();
            // Enum.GetValues returns values in ascending order, so labels follow that order.
            // Auto_Start and Emulated_Opti_Start share the EZStart label, so with both set it
            // appears twice. A flag matches only when all of its bits are set.
            foreach( TherapyModeVariantFlags item in (TherapyModeVariantFlags[])Enum.GetValues( typeof( TherapyModeVariantFlags ) ) )
            {
                switch( item )
                {
                    case TherapyModeVariantFlags.AutoTrial:

                        if( ( therapyModeVariant & item ) == item )
                        {
                            strValue.Append( Resources.AutoTrial + trimChars );
                        }

                        break;
                    case TherapyModeVariantFlags.Auto_Start:
                    case TherapyModeVariantFlags.Emulated_Opti_Start:

                        if( ( therapyModeVariant & item ) == item )
                        {
                            strValue.Append( Resources.EZStart + trimChars );
                        }

                        break;
                    case TherapyModeVariantFlags.Opti_Start:
                        if( ( therapyModeVariant & item ) == item )
                        {
                            strValue.Append( Resources.OptiStart + trimChars );
                        }

                        break;
                    case TherapyModeVariantFlags.None:
                        break;
                }
            }

            if( strValue.Length != 0 )
            {
                // Drops the trailing separator after the last label.
                return strValue.ToString().TrimEnd( ',', ' ' );
            }

            return string.Empty;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Checks for data types.
        /// </summary>
        private void CheckForDataTypes()
        {
            // Check mode spans
            foreach( var span in RDL.ModeDataSourceSpansLastOfDay.Values )
            {
                // Flags are only ever set, never cleared, so a report spanning several devices
                // sets every matching flag.
                switch( span.DeviceDataSource )
                {
                    case DeviceDataSource.M_Series:
                        _hasMerlinData = true;
                        break;
                    case DeviceDataSource.TRF:
                    case DeviceDataSource.BB:
                        _hasMerlinData = true;
                        _includeHeatedTubeComponents = true;
                        break;
                    case DeviceDataSource.OmniLab:
                        _hasMerlinData = true;
                        _hasOmniLabData = true;
                        _includeHeatedTubeComponents = true;
                        break;

                    // Yoda
                    case DeviceDataSource.YODA:
                        _hasYodaData = true;
                        break;
                    case DeviceDataSource.YODA_HT:
                        _hasYodaData = true;
                        _includeHeatedTubeComponents = true;
                        break;
                    case DeviceDataSource.BiPAPAutoSVAdvanced:
                    case DeviceDataSource.BiPAPAutoSVAdvancedSRC:
                    case DeviceDataSource.UnidentifiedDevice:
                    case DeviceDataSource.DirectV_S:
                        _hasBipapAutoSVAdvancedData = true;
                        break;

                    // Ventilator  - HT + Humidifier - display both sections
                    case DeviceDataSource.HeatedWireHmd:
                        _hasHeatedTubeHumidifierData = true;
                        break;

                    // Torch Auto
                    case DeviceDataSource.TorchAuto:
                        _hasTorchAutoData = true;
                        break;

                    // At this time this just clears the second page
                    case DeviceDataSource.XA5_FC5:
                        _hasXPAP5FC5LimitedData = true;
                        break;

                    // XPAP6
                    case DeviceDataSource.XA6_Simple:
                        _hasXPAP6Data = true;
                        _hasXPAP6SimpleComplianceData = true;
                        _hasHeatedTubeHumidifierData = true;
                        break;
                    case DeviceDataSource.XA6_Complex:
                        _hasXPAP6Data = true;
                        break;
                }

                // If it's a merlin ventilator device, and it's not in cpap 
                if( ( span.DeviceDataSource == DeviceDataSource.M_Series || span.DeviceDataSource == DeviceDataSource.TRF || span.DeviceDataSource == DeviceDataSource.OmniLab || span.DeviceDataSource == DeviceDataSource.BB ) )
                {
                    // Counts Merlin-family spans (M_Series, TRF, OmniLab, BB) in a vent bi-level
                    // mode.
                    if( TherapyModeUtilities.IsVentBiLevelMode( span.TherapyMode ) )
                    {
                        _hasVentNonCpapData = true;
                    }
                }

                // get and set some default data modes
                switch( span.TherapyMode )
                {
                    case TherapyModes.Bpap_S:
                    case TherapyModes.Bpap_ST_BACKUP:
                    case TherapyModes.Bpap_ST:
                    case TherapyModes.Bpap_ST_PS:
                    case TherapyModes.Bpap_ST_VS:
                        _hasASVData = true;
                        break;

                    // Sleep
                    case TherapyModes.CPAP_Check:
                    case TherapyModes.BiLevelPlus:
                    case TherapyModes.S:
                    case TherapyModes.S_T_S:
                    case TherapyModes.CPAP_ES:
                    case TherapyModes.S_T:
                    case TherapyModes.Auto_CPAP:
                    case TherapyModes.AVAPS:
                    case TherapyModes.AVAPS_AE:
                    case TherapyModes.Auto_BiLevel:
                    case TherapyModes.Auto_Trial:
                    case TherapyModes.CPAP_Trial:
                    case TherapyModes.Bpap_Trial:
                    case TherapyModes.Auto_CPAP_PFlex:
                    case TherapyModes.Auto_EPAP_CFLEX:
                    case TherapyModes.Auto_EPAP:
                    case TherapyModes.Auto_CPAP_AFlex:
                    case TherapyModes.Titration:
                    case TherapyModes.Titration_Auto:
                        _hasSleepData = true;
                        break;

                    // Vent or sleep, depending on the device
                    case TherapyModes.CPAP:
                    case TherapyModes.Bpap_CO:
                    case TherapyModes.S_T_AVAPS:
                    case TherapyModes.S_T_BACKUP:
                    case TherapyModes.DataRecording_Off:
                    case TherapyModes.CPAP_Spontaneous_AVAPS:
                    case TherapyModes.Bpap_Spontaneous_AVAPS:
                        // defaults for spot vent should be vent data so we don't show a blank section (US14642, US14480)
                        if( _hasYodaData || _hasMerlinData )
                        {
                            // This case reads device flags already set, from this span's source in
                            // the switch above or from any earlier span. OmniLab spans always
                            // count as sleep here.
                            if( span.DeviceDataSource != DeviceDataSource.OmniLab )
                            {
                                _hasVentData = true;
                                break;
                            }
                        }

                        _hasSleepData = true;
                        break;

                    // Vent
                    case TherapyModes.Bpap_PC:
                    case TherapyModes.Bpap_PC_ST:
                    case TherapyModes.Bpap_PC_Backup_PC:
                    case TherapyModes.Bpap_PS:
                    case TherapyModes.Bpap_PC_ST_BACKUP:
                    case TherapyModes.Bpap_PSpV:
                    case TherapyModes.Bpap_V:
                    case TherapyModes.Bpap_VpS:
                    case TherapyModes.MaskCheck:
                    case TherapyModes.SmartStart:
                    case TherapyModes.Bpap_VS:
                    case TherapyModes.Bpap_V_Backup_PC:
                    case TherapyModes.Bpap_PC_Backup_ST:
                    case TherapyModes.Bpap_V_Backup_V:
                    case TherapyModes.Bpap_VpS_IPAP_EPAP:
                    case TherapyModes.Bpap_PC_Backup:
                    case TherapyModes.Bpap_PC_CS:
                        _hasVentData = true;
                        break;
                }
            }
        }
        #endregion

        #region Settings Data Load Functions
        /// <summary>
        /// Loads the settings.
        /// </summary>
        /// <param name="reportParams">The report parameters.</param>
        /// <exception cref="ArgumentNullException"><paramref name="reportParams"/> is <see langword="null"/></exception>
        public void LoadSettings( TherapyDataReportParameters reportParams )
        {
            // load settings
            if( reportParams.MinimumComplianceHours != null )
            {
                // Nullable settings override only when given, while leak display, units and
                // patient are always replaced. The statistics built in Initialize are not
                // recalculated.
                _minimumComplianceHours = (float)reportParams.MinimumComplianceHours;
            }

            if( reportParams.ReportComplianceByBlowerTime != null )
            {
                _reportComplianceByBlowerTime = (bool)reportParams.ReportComplianceByBlowerTime;
            }

            if( reportParams.IsPatientStuckInAutoIQTrial != null )
            {
                _isPatientStuckInAutoIQTrial = (bool)reportParams.IsPatientStuckInAutoIQTrial;
            }

            if( reportParams.IsOfficeInternational != null )
            {
                _isOfficeInternational = (bool)reportParams.IsOfficeInternational;
            }

            // load default values
            if( reportParams.MaxDetailDays != null )
            {
                // Goes through the property, so on a child it reaches the root; the other fields
                // set here stay on this instance.
                MaxDisplayDays = reportParams.MaxDetailDays.Value;
            }

            _leakDisplayedInReport = reportParams.LeakDisplayed;

            _unitOfPressure = reportParams.UnitOfPressure;
            _unitOfTemperature = reportParams.UnitOfTemperature;

            _patientDemographics = reportParams.PatientDemographics;
        }

        /// <summary>
        /// Method to GetDeviceType and model
        /// </summary>
        /// <param name="device">device such as Merlin</param>
        private void GetDeviceTypeAndModel( CalveLin.ActiveReports.DataContainers.DeviceInfo device )
        {
            // Expects a non-null device; each value is copied as given.
            _deviceName = device.DeviceName;
            _deviceModel = device.DeviceModel;
            _deviceSerial = device.DeviceSerialNumber;
            _deviceFirmwareVersion = device.DeviceFirmwareVersion;
        }

        /// <summary>
        /// Method to GetFlexImage
        /// </summary>
        private void GetFlexImage()
        {
            // Each span overwrites the image, including with null, so the result reflects the last
            // span. An exception is logged and the loop moves on.
            foreach( var span in ModeSpans.Values )
            {
                try
                {
                    switch( span.TherapyMode )
                    {
                        case TherapyModes.S:
                        case TherapyModes.S_T:
                        case TherapyModes.Bpap_PC_ST:
                        case TherapyModes.Bpap_PC_ST_BACKUP:
                        case TherapyModes.Bpap_PSpV:
                        case TherapyModes.Bpap_PC_Backup_ST:
                            _flexImage = Resources.BiFlex;
                            break;
                        case TherapyModes.CPAP_ES:
                        case TherapyModes.Bpap_CO:
                        case TherapyModes.Auto_EPAP:
                        case TherapyModes.CPAP_Spontaneous_AVAPS:
                            _flexImage = Resources.CFlex;
                            break;
                        case TherapyModes.Auto_CPAP:
                        case TherapyModes.Auto_CPAP_AFlex:
                            _flexImage = Resources.AFlex;
                            break;
                        case TherapyModes.Auto_CPAP_PFlex:
                            _flexImage = Resources.P_Flex;
                            break;
                        case TherapyModes.Bpap_ST_BACKUP:
                        case TherapyModes.Bpap_ST:
                        case TherapyModes.Bpap_ST_PS:
                        case TherapyModes.Bpap_ST_VS:
                            _flexImage = Resources.AutoSV;
                            break;
                        case TherapyModes.S_T_AVAPS:
                        case TherapyModes.Bpap_Spontaneous_AVAPS:
                            _flexImage = Resources.CFlexPlus;
                            break;
                        case TherapyModes.S_T_BACKUP:
                            _flexImage = Resources.Flex;
                            break;
                        default:
                            _flexImage = null;
                            break;
                    }
                }
                catch( Exception e )
                {
                    Log.LogError( "Error retrieving flex image for mode: " + span.TherapyMode, e, GetType() );
                }
            }
        }

        /// <summary>
        /// Gets the current backup rate setting
        /// </summary>
        private void GetCurrentBackupRateSetting()
        {
            _currentBackupRateSetting = string.Empty;

            // Method calls Modespans which use the @parent, so method is placed here instead of NHITherapyDataLogic where older private variables
            // are no longer valid once assigned to the @parent.

            // If you move this method to NHITherapyDataLogic make sure it follows same patern as LastTherapyMode/ModeSpan
            if( ModeSpans != null )
            {
                foreach( var span in ModeSpans.Values )
                {
                    // get the last (or the only one) mode, the last time value is the current one.
                    TherapyModes mode = span.TherapyMode;
                    // Every span in this mode yields the same text, taken from the last
                    // breath-rate setting. The text stays empty when no such span exists.
                    if( mode == TherapyModes.Bpap_ST_BACKUP )
                    {
                        int value = (int)GetLastValue( this.RDL.Session.GetBreathRateSetting() );
                        _currentBackupRateSetting = this.GetStringBackUpRateSetting( value );
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves an appropraite string for the backup breath rate setting
        /// </summary>
        /// <param name="setting">Teh Backup breath rate setting</param>
        /// <returns>String value of BR setting</returns>
        public string GetStringBackUpRateSetting( int setting )
        {
            string bpmstr = string.Empty;

            switch( setting )
            {
                // Example: a setting of 12 gives "12" followed by the BPM text; 0 and 1 map to Off
                // and Auto instead.
                case -1:
                    bpmstr = Resources.NA; // NS
                    break;
                case 0:
                    bpmstr = Resources.BackupRateSetting_Off; // OFF when it is 0
                    break;
                case 1:
                    bpmstr = Resources.BackupRateSetting_Auto; // when it is 1 show AUTO
                    break;
                default:
                    bpmstr = setting + Resources.BPM; // any other value show value set
                    break;
            }

            return bpmstr;
        }

        /// <summary>
        /// Gets the days with usage.
        /// </summary>
        /// <param name="durations">The durations.</param>
        /// <param name="minHours">The minimum hours.</param>
        /// <returns> The System.Int32. </returns>
        private int GetDaysWithUsage( IDictionary<DateTime, float> durations, float minHours )
        {
            int daysWithUsage = 0;
            float duration = 0;
            TimeSpan minTimeSpan = TimeSpan.FromHours( minHours );
            // Walks every calendar day of the selection, not just the mode spans. Durations are in
            // seconds and compared with the hours converted, so with minHours 0 any positive
            // duration counts.
            for( DateTime date = SelectionStartDate; date <= SelectionEndDate; date = date.AddDays( 1 ) )
            {
                if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( date ) ) )
                {
                    if( durations.TryGetValue( date, out duration ) && duration > 0 && duration >= minTimeSpan.TotalSeconds )
                    {
                        daysWithUsage++;
                    }
                }
            }

            return daysWithUsage;
        }

        /// <summary>
        /// Gets the days without usage.
        /// </summary>
        /// <param name="durations">The durations.</param>
        /// <returns> The System.Int32. </returns>
        private int GetDaysWithoutUsage( IDictionary<DateTime, float> durations )
        {
            int daysWithoutUsage = 0;
            float duration = 0;
            for( DateTime date = SelectionStartDate; date <= SelectionEndDate; date = date.AddDays( 1 ) )
            {
                if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( date ) ) )
                {
                    // A missing day or a duration of zero or less counts as a day without usage.
                    if( !durations.TryGetValue( date, out duration ) || duration <= 0 )
                    {
                        daysWithoutUsage++;
                    }
                }
            }

            return daysWithoutUsage;
        }

        /// <summary>
        /// Gets the excluded days.
        /// </summary>
        /// <returns> The System.Int32. </returns>
        private int GetExcludedDays()
        {
            int days = 0;
            if( InactiveDays != null )
            {
                foreach( DateTime day in InactiveDays )
                {
                    // Inclusive at both ends; a day listed twice is counted twice.
                    if( day >= SelectionStartDate && day <= SelectionEndDate )
                    {
                        days++;
                    }
                }
            }

            return days;
        }

        /// <summary>
        /// Checks if is the AHI supported.
        /// </summary>
        /// <param name="hypopneas">The hypopneas.</param>
        /// <param name="obstructedAirwayApneas">The obstructed airway apneas.</param>
        /// <param name="apneaIndex">The apnea index.</param>
        /// <param name="clearAirwayApneaIndex">The clear airway apneas.</param>
        private void CheckAHISupported( IDictionary<DateTime, float> hypopneas, IDictionary<DateTime, float> obstructedAirwayApneas, IDictionary<DateTime, float> apneaIndex, IDictionary<DateTime, float> clearAirwayApneaIndex )
        {
            float hyp = -1;
            float oae = -1;
            float aii = -1;
            float cae = -1;
            DateTime begin;
            DateTime end;

            foreach( var span in RDL.ModeDataSourceSpansLastOfDay.Values )
            {
                // in absence of the Selection Start Date in Toolbox, take the first date of therapy
                begin = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                end = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                // Once any day shows an index value, the remaining spans are skipped.
                if( !_showAHI )
                {
                    for( ; begin <= end; begin = begin.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( begin ) ) )
                        {
                            // A missing index reads as -1, while zero counts as present.
                            hyp = hypopneas.TryGetValue( begin, out hyp ) ? hyp : -1;
                            aii = apneaIndex.TryGetValue( begin, out aii ) ? aii : -1;
                            oae = obstructedAirwayApneas.TryGetValue( begin, out oae ) ? oae : -1;
                            cae = clearAirwayApneaIndex.TryGetValue( begin, out cae ) ? cae : -1;

                            if( hyp >= 0 || oae >= 0 || aii >= 0 || cae >= 0 )
                            {
                                _showAHI = true;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks if is there large leak data
        /// </summary>
        /// <param name="largeLeak">The large leak percentage</param>
        private void CheckLargeLeakSupported( IDictionary<DateTime, float> largeLeak )
        {
            float mf = -1;
            DateTime begin;
            DateTime end;

            foreach( var span in RDL.ModeDataSourceSpansLastOfDay.Values )
            {
                // in absence of the Selection Start Date in Toolbox, take the first date of therapy
                begin = span.StartDate.Date < SelectionStartDate ? SelectionStartDate : span.StartDate.Date;
                end = span.EndDate.Date > SelectionEndDate ? SelectionEndDate : span.EndDate.Date;

                if( !_showMaskFit )
                {
                    for( ; begin <= end; begin = begin.AddDays( 1 ) )
                    {
                        if( InactiveDays == null || ( InactiveDays != null && !InactiveDays.Contains( begin ) ) )
                        {
                            // A value of 0 or more on any active day turns the mask fit display
                            // on.
                            if( largeLeak.TryGetValue( begin, out mf ) && mf >= 0 )
                            {
                                _showMaskFit = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region IDisposable Implementation
        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            // Releases managed state now; SuppressFinalize follows the standard pattern.
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Dispose pattern that allows for release of managed and unmanaged resources.
        /// </summary>
        /// <param name="disposing">
        /// <see langword="true"/> to release both managed and unmanaged resources;
        /// <see langword="false"/> to release only unmanaged resources.
        /// </param>
        /// <remarks>
        /// This method must be overriden in child classes, so child
        /// resources can be disposed. Also, child's <see langword="Dispose"/>
        /// method must call this method to dispose inherited objects.
        /// </remarks>
        protected virtual void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( _logicComponents != null )
                {
                    // Children are disposed before this instance clears its own lists.
                    foreach( var logicComponent in _logicComponents )
                    {
                        logicComponent.Dispose();
                    }

                    _logicComponents.Clear();
                    _logicComponents = null;
                }

                if( _inactiveDays != null )
                {
                    _inactiveDays.Clear();
                    _inactiveDays = null;
                }

                if( _excludedDays != null )
                {
                    _excludedDays.Clear();
                    _excludedDays = null;
                }

                if( _statisticGroups != null )
                {
                    foreach( var value in _statisticGroups.Values )
                    {
                        value.Clear();
                    }

                    _statisticGroups.Clear();
                    _statisticGroups = null;
                }

                // release managed resources
                _patientDemographics = null;
                _phoneInData = null;
                _complianceVICData = null;
                _complianceVIC90Data = null;
                // After disposal, the forwarding properties read this instance's cleared fields
                // instead of a parent's.
                _parent = null;
                _rdl = null;
            }
        }
        #endregion
    }
}
