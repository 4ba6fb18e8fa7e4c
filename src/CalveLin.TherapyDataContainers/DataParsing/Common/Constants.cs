namespace CalveLin.TherapyDataContainers.DataParsing.Common
{
    /// <summary>
    /// Values the device data formats share.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The largest one-byte value; logged as a location or setting it means "not known".
        /// </summary>
        public const byte UInt8MaxValue = byte.MaxValue;
    }
}
