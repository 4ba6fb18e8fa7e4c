// Stands in for GrapeCity ActiveReports: the report controls (what they print is kept, nothing is drawn).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using GrapeCity.ActiveReports.Controls;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum ShapeType
    {
        RoundRect,
        Ellipse
    }

    public enum SizeModes
    {
        Stretch,
        Zoom,
        Clip
    }

    public enum PictureAlignment
    {
        TopLeft,
        TopRight
    }

    /// <summary>How a CustomControl is rendered; every spelling the reports use.</summary>
    public enum ImageTypes
    {
        Bitmap,
        Png,
        Metafile,
        EMF,
        MetaFile,
        Gdi,
        BMP,
        Bmp,
        Emf,
        Emz,
        Enhanced,
        EnhancedMetafile,
        Draw,
        Mask,
        Meta,
        OLE,
        Object,
        Rich
    }

    /// <summary>The borders of a control.</summary>
    public class Border
    {
        public BorderLineStyle TopStyle { get; set; }

        public BorderLineStyle BottomStyle { get; set; }

        public BorderLineStyle LeftStyle { get; set; }

        public BorderLineStyle RightStyle { get; set; }

        public Color TopColor { get; set; }

        public Color BottomColor { get; set; }

        public Color LeftColor { get; set; }

        public Color RightColor { get; set; }

        /// <summary>The color of all four borders (reads the top one).</summary>
        public Color Color
        {
            get { return TopColor; }
            set { TopColor = BottomColor = LeftColor = RightColor = value; }
        }
    }

    /// <summary>A control placed on a section; positions and sizes are in inches.</summary>
    public abstract class ARControl : ISupportInitialize
    {
        protected ARControl()
        {
            Visible = true;
            Border = new Border();
        }

        public string Name { get; set; }

        public float Left { get; set; }

        public float Top { get; set; }

        public float Width { get; set; }

        public float Height { get; set; }

        public bool Visible { get; set; }

        public object Tag { get; set; }

        public Border Border { get; }

        public PointF Location
        {
            get { return new PointF(Left, Top); }
            set
            {
                Left = value.X;
                Top = value.Y;
            }
        }

        public SizeF Size
        {
            get { return new SizeF(Width, Height); }
            set
            {
                Width = value.Width;
                Height = value.Height;
            }
        }

        internal ControlCollection Parent { get; set; }

        /// <summary>Moves the control to the back: first in its section's controls.</summary>
        public void SendToBack()
        {
            var parent = Parent;
            if (parent != null && parent.Remove(this))
            {
                parent.Insert(0, this);
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>Prints the control on the current page of the flow.</summary>
        internal virtual void Print(PageFlow flow, SectionReport report)
        {
            flow.Record(new PrintedItem(Name, null, false, null, report));
        }
    }

    /// <summary>Base of Label and TextBox: one value, shown as text.</summary>
    public abstract class TextControl : ARControl
    {
        private object _value;
        private Font _font;

        /// <summary>The value as text; setting it replaces the value.</summary>
        public string Text
        {
            get { return _value?.ToString(); }
            set { _value = value; }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>The font; Arial 10pt unless set.</summary>
        public Font Font
        {
            get { return _font ?? (_font = new Font("Arial", 10f)); }
            set { _font = value; }
        }

        public string DataField { get; set; }

        public string HyperLink { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public TextAlignment Alignment { get; set; }

        public VerticalTextAlignment VerticalAlignment { get; set; }

        public bool MultiLine { get; set; }

        public bool RightToLeft { get; set; }

        /// <summary>The text the control shows.</summary>
        internal virtual string ShownText
        {
            get { return Text; }
        }

        internal override void Print(PageFlow flow, SectionReport report)
        {
            flow.Record(new PrintedItem(Name, ShownText, false, null, report));
        }
    }

    public class Label : TextControl
    {
    }

    public class TextBox : TextControl
    {
        public string OutputFormat { get; set; }

        public string DistinctField { get; set; }

        public string SummaryGroup { get; set; }

        /// <summary>The value formatted with OutputFormat when both are set and the value is formattable, else the text.</summary>
        internal override string ShownText
        {
            get
            {
                var formattable = Value as IFormattable;
                return !string.IsNullOrEmpty(OutputFormat) && formattable != null
                    ? formattable.ToString(OutputFormat, CultureInfo.CurrentCulture)
                    : Text;
            }
        }
    }

    public class Line : ARControl
    {
        public float X1 { get; set; }

        public float X2 { get; set; }

        public float Y1 { get; set; }

        public float Y2 { get; set; }

        public float LineWeight { get; set; }

        public Color LineColor { get; set; }

        public bool AnchorBottom { get; set; }
    }

    public class Shape : ARControl
    {
        public ShapeType Style { get; set; }

        public Color BackColor { get; set; }

        public float LineWeight { get; set; }

        public CornersRadius RoundingRadius { get; set; }
    }

    public class Picture : ARControl
    {
        private Stream _imageData;

        public Image Image { get; set; }

        /// <summary>The image as a stream; setting a stream loads <see cref="Image"/> from it.</summary>
        public Stream ImageData
        {
            get { return _imageData; }
            set
            {
                _imageData = value;
                if (value != null)
                {
                    Image = Image.FromStream(value);
                }
            }
        }

        public SizeModes SizeMode { get; set; }

        public PictureAlignment PictureAlignment { get; set; }

        public Color LineColor { get; set; }

        public float LineWeight { get; set; }

        public Color BackColor { get; set; }

        internal override void Print(PageFlow flow, SectionReport report)
        {
            flow.Record(new PrintedItem(Name, null, Image != null, null, report));
        }
    }

    /// <summary>Prints another report in its place.</summary>
    public class SubReport : ARControl
    {
        public SectionReport Report { get; set; }

        public bool CloseBorder { get; set; }

        /// <summary>Runs the report; what it prints lands on the current page.</summary>
        internal override void Print(PageFlow flow, SectionReport report)
        {
            Report?.Process(flow);
        }
    }

    /// <summary>Hosts a WinForms control, created from <see cref="Type"/>.</summary>
    public class CustomControl : ARControl
    {
        private Type _type;

        /// <summary>The type of the hosted control; setting it creates the control.</summary>
        public Type Type
        {
            get { return _type; }
            set
            {
                _type = value;
                Control = value != null ? (System.Windows.Forms.Control)Activator.CreateInstance(value) : null;
            }
        }

        public System.Windows.Forms.Control Control { get; set; }

        public ImageTypes ImageType { get; set; }

        internal override void Print(PageFlow flow, SectionReport report)
        {
            flow.Record(new PrintedItem(Name, null, false, Control, report));
        }
    }

    /// <summary>Shows page information: FormatString with {PageNumber} and {PageCount} filled in.</summary>
    public class ReportInfo : ARControl
    {
        public string FormatString { get; set; }

        internal override void Print(PageFlow flow, SectionReport report)
        {
            flow.RecordPageInfo(new PrintedItem(Name, FormatString, false, null, report), FormatString);
        }
    }
}

namespace GrapeCity.ActiveReports.Controls
{
    /// <summary>The radii of a shape's corners; null corners use the default one.</summary>
    public struct CornersRadius
    {
        private readonly float? _default;
        private readonly float? _topLeft;
        private readonly float? _topRight;
        private readonly float? _bottomRight;
        private readonly float? _bottomLeft;

        public CornersRadius(float? radius)
            : this(radius, null, null, null, null)
        {
        }

        public CornersRadius(float? topLeft, float? topRight, float? bottomRight, float? bottomLeft)
            : this(null, topLeft, topRight, bottomRight, bottomLeft)
        {
        }

        public CornersRadius(float? radius, float? topLeft, float? topRight, float? bottomRight, float? bottomLeft)
        {
            _default = radius;
            _topLeft = topLeft;
            _topRight = topRight;
            _bottomRight = bottomRight;
            _bottomLeft = bottomLeft;
        }

        /// <summary>Scales every radius.</summary>
        public static CornersRadius operator *(CornersRadius radius, float factor)
        {
            return new CornersRadius(radius._default * factor, radius._topLeft * factor, radius._topRight * factor,
                radius._bottomRight * factor, radius._bottomLeft * factor);
        }
    }
}
