using System;

namespace CalveLin.TherapyDataContainers
{
    /// <summary>
    /// Where a logged value sits within its session or segment; each device family uses its own set of names.
    /// Unknown is the logger's "no location" byte (DataParsing.Common.Constants.UInt8MaxValue).
    /// </summary>
    public enum EventLocationWithinSession
    {
        NotSpecified = 0,
        Generic = 1,
        Start = 2,
        Middle = 3,
        End = 4,
        SessionStart = 5,
        SessionEnd = 6,
        SegmentStart = 7,
        MiddleOfSegment = 8,
        SegmentEnd = 9,
        Discontinuous = 10,
        ChannelNotLogged = 11,
        FlowLimitationStart = 12,
        NotCrossover = 13,
        SplitSessionStartCrossover = 14,
        SplitSessionEndCrossover = 15,
        SplitSessionStartAndEndCrossover = 16,
        InvalidIn = 17,
        Unknown = 255
    }

    /// <summary>
    /// The humidification method setting as the devices record it (a small integer in the setting maps).
    /// </summary>
    public enum HumidificationMethod
    {
        // System One humidifier family
        None = 0,
        Classic = 1,
        SystemOne = 2,
        HeatedTubeHumidifier = 3,
        Passover = 4,
        Disconnected = 5,
        Error = 6,
        HumidifierNotInstalled = 7,

        // Ventilator humidifier family
        HumidifierOnly = 8,
        HumidifierFollower = 9,
        HeatedTube = 10,
        ClimateLine = 11,
        HumidAire = 12,

        // Yoda family
        FIXED = 13,
        ADAPTIVE = 14,
        HEATED_TUBE = 15
    }

    /// <summary>
    /// Variants a therapy mode runs with; a session may combine several.
    /// </summary>
    [Flags]
    public enum TherapyModeVariantFlags
    {
        None = 0,
        Auto_Start = 1,
        Emulated_Opti_Start = 2,
        Opti_Start = 4,
        OptiStart = 8,
        AutoTrial = 16,
        CpapCheckMode = 32,
        Unknown = 64
    }
}
