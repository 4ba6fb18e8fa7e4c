namespace CalveLin.ActiveReports.DataContainers
{
    /// <summary>
    /// The therapy device the report is about, as printed in the report headers.
    /// </summary>
    public class DeviceInfo
    {
        public string DeviceName { get; set; }

        public string DeviceModel { get; set; }

        public string DeviceSerialNumber { get; set; }

        public string DeviceFirmwareVersion { get; set; }
    }
}
