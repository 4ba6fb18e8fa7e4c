using System;
using CalveLin.TherapyDataContainers.Base;

namespace CalveLin.TherapyDataContainers.PSTD
{
    /// <summary>
    /// A run of therapy days (StartDate to EndDate, both days included) with the same mode, variant and data source.
    /// </summary>
    public class DataModeSourceSpan
    {
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public TherapyModes TherapyMode { get; set; }

        public TherapyModeVariantFlags ModeVariant { get; set; }

        public DeviceDataSource DeviceDataSource { get; set; }

        public SourceCategories SourceCategory { get; set; }
    }
}
