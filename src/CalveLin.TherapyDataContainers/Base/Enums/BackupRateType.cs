namespace CalveLin.TherapyDataContainers.Base.Enums
{
    /// <summary>
    /// Special values of the backup rate setting; any other value is a rate in breaths per minute.
    /// </summary>
    public enum BackupRateType
    {
        Off = 0,
        Auto = 1
    }
}
