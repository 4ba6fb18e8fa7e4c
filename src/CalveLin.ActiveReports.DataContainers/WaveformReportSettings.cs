using System;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// What the host gives the waveform report.
    /// </summary>
    public class WaveformReportSettings
    {
        public DateTime SelectionStartDate { get; set; }

        public DateTime SelectionEndDate { get; set; }

        public bool IsOfficeInternational { get; set; }

        public PatientSummarizedTherapyDataView View { get; set; }

        public DeviceInfo DeviceData { get; set; }

        public Patient Patient { get; set; }

        /// <summary>
        /// The pressure unit as it is printed, e.g. "cmH2O".
        /// </summary>
        public string UnitOfPressure { get; set; }
    }
}
