using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using CalveLin.ActiveReports.DataContainers;

namespace CalveLin.ActiveReports.WinControls
{
    /// <summary>
    /// The pattern-of-use grid: one row per therapy day across its 24 hours (sessions on the therapy-day axis, whose 00:00
    /// is <see cref="StartHour"/> on the clock), a bar for each session,
    /// hour labels every <see cref="HourSkipper"/> hours. Bars are green on days with at least <see cref="MinTherapyHours"/>
    /// hours of use and red otherwise; days not kept, excluded days and days before therapy started are shaded.
    /// </summary>
    public class PouCtrl : UserControl
    {
        /// <summary>Sessions of one type less than this far apart are drawn as one (pseudo) session when combining.</summary>
        private static readonly TimeSpan PseudoSessionGap = TimeSpan.FromMinutes(15);

        // The colours are entries of the usage report's palette, so quantizing keeps them exactly.
        private static readonly Color CompliantColor = Color.FromArgb(6, 134, 0);
        private static readonly Color IncompleteColor = Color.FromArgb(193, 0, 0);
        private static readonly Color OtherTimeColor = Color.FromArgb(173, 173, 173);
        private static readonly Color GridColor = Color.FromArgb(210, 210, 210);
        private static readonly Color DayNotKeptColor = Color.FromArgb(241, 241, 241);
        private static readonly Color BeforeTherapyColor = Color.FromArgb(227, 255, 255);
        private static readonly Color ExcludedHatchColor = Color.FromArgb(195, 195, 195);

        private const int RightMargin = 8;
        private const float ImageDpi = 96f;

        private readonly bool combinePseudoSessions;
        private readonly List<POUDay> days = new List<POUDay>();
        private readonly Font labelFont = new Font("Arial", 7f);

        public PouCtrl(bool combinePseudoSessions)
        {
            this.combinePseudoSessions = combinePseudoSessions;
            BackColor = Color.White;
            DoubleBuffered = true;
            DayWidth = 216;
            DayHeight = 25;
            HourSkipper = 2;
        }

        /// <summary>Count blower time (true) or mask connect time (false) as use.</summary>
        public bool ReportComplianceByBlowerTime { get; set; }

        /// <summary>Width in pixels of the 24 hours of a row.</summary>
        public int DayWidth { get; set; }

        /// <summary>Height in pixels of a row (the hour labels take one row too).</summary>
        public int DayHeight { get; set; }

        /// <summary>An hour label and grid line every this many hours.</summary>
        public int HourSkipper { get; set; }

        /// <summary>The clock hour at which each row (the therapy day) starts.</summary>
        public int StartHour { get; set; }

        /// <summary>Hours of use that make a day compliant; 0 counts every day with use as compliant.</summary>
        public int MinTherapyHours { get; set; }

        public IList<POUDay> Days
        {
            get { return days; }
        }

        /// <summary>Removes the days and the compliance threshold.</summary>
        public void Reset()
        {
            days.Clear();
            MinTherapyHours = 0;
            Invalidate();
        }

        /// <summary>Sizes the control to the label row and the day rows.</summary>
        public void InitUI()
        {
            Height = DayHeight * (days.Count + 1) + 1;
            Invalidate();
        }

        /// <summary>The drawing of the grid as a bitmap of the control's size.</summary>
        public Image GetImage()
        {
            // At 96 dpi the 355 pixels the usage report asks for are the 3.7 inches its picture is laid out with.
            var image = new Bitmap(Width, Height);
            image.SetResolution(ImageDpi, ImageDpi);
            using (Graphics g = Graphics.FromImage(image))
            {
                Draw(g);
                if (BorderStyle != BorderStyle.None)
                {
                    g.DrawRectangle(Pens.Black, 0, 0, Width - 1, Height - 1);
                }
            }
            return image;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                labelFont.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Draw(Graphics g)
        {
            g.Clear(Color.White);
            g.SmoothingMode = SmoothingMode.None;
            g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;

            int gridLeft = Width - DayWidth - RightMargin;
            float hourWidth = DayWidth / 24f;
            int skip = Math.Max(1, HourSkipper);

            using (var centered = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
            using (var leftMiddle = new StringFormat { LineAlignment = StringAlignment.Center })
            using (var gridPen = new Pen(GridColor))
            {
                for (int hour = 0; hour <= 24; hour += skip)
                {
                    float x = gridLeft + hour * hourWidth;
                    g.DrawString(((StartHour + hour) % 24).ToString(), labelFont, Brushes.Black, new RectangleF(x - 12, 0, 24, DayHeight - 2), centered);
                }

                for (int i = 0; i < days.Count; i++)
                {
                    DrawDayBackground(g, days[i].Flags, new Rectangle(gridLeft, DayHeight * (i + 1), DayWidth, DayHeight));
                }

                int bottom = DayHeight * (days.Count + 1);
                for (int i = 1; i <= days.Count + 1; i++)
                {
                    g.DrawLine(gridPen, 0, DayHeight * i, gridLeft + DayWidth, DayHeight * i);
                }
                for (int hour = 0; hour <= 24; hour += skip)
                {
                    float x = gridLeft + hour * hourWidth;
                    g.DrawLine(gridPen, x, DayHeight, x, bottom);
                }

                for (int i = 0; i < days.Count; i++)
                {
                    DrawDay(g, days[i], new Rectangle(gridLeft, DayHeight * (i + 1), DayWidth, DayHeight), hourWidth, leftMiddle);
                }
            }
        }

        private static void DrawDayBackground(Graphics g, POUDay.POUDayFlags flags, Rectangle row)
        {
            if ((flags & (POUDay.POUDayFlags.ExcludedDay | POUDay.POUDayFlags.NonOverlappedExcludedDay)) != 0)
            {
                using (var hatch = new HatchBrush(HatchStyle.BackwardDiagonal, ExcludedHatchColor, Color.White))
                {
                    g.FillRectangle(hatch, row);
                }
            }
            else if ((flags & POUDay.POUDayFlags.TherapyStartAfterDay) != 0)
            {
                using (var brush = new SolidBrush(BeforeTherapyColor))
                {
                    g.FillRectangle(brush, row);
                }
            }
            else if ((flags & POUDay.POUDayFlags.DayNotKept) != 0)
            {
                using (var brush = new SolidBrush(DayNotKeptColor))
                {
                    g.FillRectangle(brush, row);
                }
            }
        }

        private void DrawDay(Graphics g, POUDay day, Rectangle row, float hourWidth, StringFormat labelFormat)
        {
            POUDay.POUDayFlags flags = day.Flags;
            string label = day.Date.ToString("ddd dd");
            if ((flags & POUDay.POUDayFlags.ContainsFlowPatientData) != 0)
            {
                label += "  F";
            }
            if ((flags & POUDay.POUDayFlags.ContainsPressurePatientData) != 0)
            {
                label += "  P";
            }
            g.DrawString(label, labelFont, Brushes.Black, new RectangleF(2, row.Top, row.Left - 4, row.Height), labelFormat);

            DateTime rowStart = day.Date;
            SessionType counted = ReportComplianceByBlowerTime ? SessionType.Blower : SessionType.ConnectionTime;
            SessionType other = ReportComplianceByBlowerTime ? SessionType.ConnectionTime : SessionType.Blower;

            List<KeyValuePair<DateTime, DateTime>> used = Merge(day.Sessions, counted, TimeSpan.Zero);
            double usedHours = used.Sum(s => (s.Value - s.Key).TotalHours);
            bool compliant = MinTherapyHours <= 0 || usedHours >= MinTherapyHours;
            Color barColor = compliant ? CompliantColor : IncompleteColor;

            // A best-thirty day outside this report's range is drawn hatched, not solid.
            Brush barBrush = (flags & POUDay.POUDayFlags.BestThirty) != 0
                ? (Brush)new HatchBrush(HatchStyle.Percent50, barColor, Color.White)
                : new SolidBrush(barColor);
            using (barBrush)
            using (var otherBrush = new SolidBrush(OtherTimeColor))
            {
                TimeSpan gap = combinePseudoSessions ? PseudoSessionGap : TimeSpan.Zero;
                foreach (var bar in Merge(day.Sessions, counted, gap))
                {
                    FillBar(g, barBrush, rowStart, bar, row.Left, hourWidth, row.Top + 3, row.Height - 11);
                }
                foreach (var bar in Merge(day.Sessions, other, gap))
                {
                    FillBar(g, otherBrush, rowStart, bar, row.Left, hourWidth, row.Bottom - 6, 3);
                }
            }
        }

        private static void FillBar(Graphics g, Brush brush, DateTime rowStart, KeyValuePair<DateTime, DateTime> session, int left, float hourWidth, int top, int height)
        {
            double startHours = Math.Max(0, (session.Key - rowStart).TotalHours);
            double endHours = Math.Min(24, (session.Value - rowStart).TotalHours);
            if (endHours <= startHours)
            {
                return;
            }
            float x = left + (float)(startHours * hourWidth);
            float width = Math.Max(1f, (float)((endHours - startHours) * hourWidth));
            g.FillRectangle(brush, x, top, width, height);
        }

        /// <summary>
        /// The sessions of one type as start/end pairs in time order, joining those that overlap or are less than
        /// <paramref name="maxGap"/> apart.
        /// </summary>
        private static List<KeyValuePair<DateTime, DateTime>> Merge(IEnumerable<ComplianceSession> sessions, SessionType type, TimeSpan maxGap)
        {
            var merged = new List<KeyValuePair<DateTime, DateTime>>();
            foreach (ComplianceSession session in sessions.Where(s => s.Type == type).OrderBy(s => s.Start))
            {
                int last = merged.Count - 1;
                if (last >= 0 && session.Start - merged[last].Value <= maxGap)
                {
                    DateTime end = session.End > merged[last].Value ? session.End : merged[last].Value;
                    merged[last] = new KeyValuePair<DateTime, DateTime>(merged[last].Key, end);
                }
                else
                {
                    merged.Add(new KeyValuePair<DateTime, DateTime>(session.Start, session.End));
                }
            }
            return merged;
        }
    }
}
