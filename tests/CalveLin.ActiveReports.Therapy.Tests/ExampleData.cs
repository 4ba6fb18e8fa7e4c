using System;
using System.IO;
using CalveLin.ActiveReports.DataContainers;
using CalveLin.TherapyDataContainers.PSTD.V4;
using Newtonsoft.Json.Linq;
using Xunit;

// The reports host WinForms controls (the charts), which are created and run on one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalveLin.ActiveReports.Therapy.Tests
{
    /// <summary>
    /// Reads the example's input files (example/data) as the example program does.
    /// </summary>
    internal static class ExampleData
    {
        public static JObject Read(string name)
        {
            // Files are read from a data folder beside the test assembly, so the example inputs
            // must be copied to the build output; a missing file throws here.
            return JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name + ".json")));
        }

        public static TherapyReportSettings Settings(string name)
        {
            // Each call parses the file again, so a test may change its settings without affecting
            // any other.
            return Read(name).ToObject<TherapyReportSettings>();
        }

        public static PatientSummarizedTherapyDataV4 SummarizedData(string name)
        {
            // A file without a SummarizedTherapyData property fails here.
            return Read(name)["SummarizedTherapyData"].ToObject<PatientSummarizedTherapyDataV4>();
        }
    }
}
