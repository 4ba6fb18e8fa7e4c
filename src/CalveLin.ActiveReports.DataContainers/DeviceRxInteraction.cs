using System;
using System.Collections.Generic;

namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// A prescription sent to the therapy device.
    /// </summary>
    public class DeviceRxInteraction
    {
        public DateTime InteractionTime { get; set; }

        public DevicePrescription Prescription { get; set; }
    }

    public class DevicePrescription
    {
        /// <summary>
        /// The prescribed settings: the setting's name and its value as printed.
        /// </summary>
        public Dictionary<string, string> DeviceSettings { get; set; }
    }
}
