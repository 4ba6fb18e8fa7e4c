using System;
using System.Collections.Generic;
using CalveLin.TherapyDataContainers.PSTD.V6;

namespace CalveLin.TherapyDataContainers.PSTD.V4
{
    /// <summary>
    /// A patient's summarized therapy data: the summarized days by therapy day.
    /// </summary>
    public class PatientSummarizedTherapyDataV4 : PatientSummarizedTherapyData
    {
        public IDictionary<DateTime, SummarizedDayV6> SummarizedDays { get; set; } = new SortedDictionary<DateTime, SummarizedDayV6>();
    }
}
