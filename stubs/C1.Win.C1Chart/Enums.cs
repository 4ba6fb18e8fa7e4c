// Stand-in for ComponentOne C1Chart for WinForms (C1.Win.C1Chart): the enumerations, with every value the project names.
// Values the project casts from numbers keep those numbers (LeakReport: North=0, South=1, West=3, Values=0,
// ValueLabels=1, Dash=2, XYPlot=0, a 24-hour time format=8, Right=4).
namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum
    {
        XYPlot,
        XYPlotLine,
        XY,
        Step,
        Scatter,
        Bar,
        HiLo
    }

    public enum CompassEnum
    {
        North,
        South,
        East,
        West,
        NorthWest,
        Center,
        Far,
        None
    }

    public enum LabelCompassEnum
    {
        North,
        NorthWest,
        West,
        SouthWest
    }

    public enum AnnotationMethodEnum
    {
        Values,
        ValueLabels,
        ValueList,
        EveryLabel
    }

    public enum FormatEnum
    {
        General,
        Number,
        NumericGeneral,
        Numeric,
        NumericFixed,
        NumericNone,
        Time,
        HourMN,
        Time24Minute,
        Hour12,
        TimeDetail7,
        TimeDayShortMonth,
        Date,
        DateShort,
        DateShortDate,
        DateDayMonth,
        DateDouble,
        DateFromOADate,
        DateManual,
        DateNumericDateTime,
        DateTime,
        DefaultDateTime,
        GeneralDate,
        MonthDayShort,
        NDay_Month_Year,
        GeneralNumber,
        Decimal,
        Decimal0,
        Decimal1,
        DecimalGrouped,
        DecimalInt,
        DecimalOnly,
        Fixed0,
        FloatDecimal2,
        FloatingDecimal,
        FloatingPoint,
        Integer,
        Currency,
        Percent,
        Verbose,
        Free,
        FreeFormat,
        NoFormat,
        Custom
    }

    public enum TickLabelsEnum
    {
        None,
        Inside,
        Outside,
        NextToAxis,
        NextTo,
        Near,
        NearTicks,
        Both,
        OppositeOutside,
        LabelsOutside,
        LabelsLeftBottom,
        Alignment,
        NoneAlignLeft,
        NoLabels,
        Values,
        ValueLabels,
        NumericLabels,
        Numbers,
        YLabels
    }

    public enum TickMarksEnum
    {
        None,
        Inside,
        Outside,
        Cross,
        Out,
        NoMarks
    }

    public enum LinePatternEnum
    {
        Solid,
        Dot,
        Dash,
        DashDot,
        DashDotDot,
        ShortDash,
        Dashed,
        Double,
        Wide,
        Custom,
        None,
        NoLine
    }

    public enum SymbolShapeEnum
    {
        None,
        NoSymbol,
        Dot,
        Box,
        Square,
        HoolowSquare,
        Triangle,
        Triangle1,
        Circle,
        DashCircle,
        TriangleN,
        Diamond,
        LargeDiamond,
        Cross,
        Plus,
        X1,
        Star1,
        Star3,
        Star4,
        Star5,
        Pentagon,
        HorizontalLine,
        VerticalLine,
        Dash,
        Filler
    }

    public enum LegendOrientationEnum
    {
        Auto,
        Automatic,
        Vertical,
        Horizontal,
        Vert,
        Layout2Col,
        Staggered,
        Manual,
        North,
        East,
        NorthEast,
        RightTop,
        TopLeft,
        TopLeftHorz,
        TopRight
    }

    public enum SeriesDisplayEnum
    {
        Show,
        Normal,
        Auto,
        Both,
        ShowBoth,
        ShowItem,
        All,
        AllSeries,
        AllVisible
    }

    public enum AlignHorzEnum
    {
        General,
        Left,
        Center,
        LeftAtGraph,
        Right,
        Near,
        Far,
        Justify
    }

    public enum AttachMethodEnum
    {
        DataIndex,
        PointIndex
    }

    public enum RotationEnum
    {
        Rotate270
    }

    public enum FillTypeEnum
    {
        Pattern
    }

    public enum HatchStyleEnum
    {
        DarkUpwardDiagonal
    }

    public enum PointStyleSelectionEnum
    {
        Custom
    }
}
