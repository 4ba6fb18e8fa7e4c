// Stands in for GrapeCity ActiveReports: the run report's document (its pages and what each one printed) and printer.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing.Printing;
using System.Linq;

namespace GrapeCity.ActiveReports.Document
{
    /// <summary>What a run report printed.</summary>
    public class SectionDocument : IDisposable
    {
        private Printer _printer;

        public SectionDocument()
        {
            Pages = new Section.PagesCollection();
        }

        public Section.PagesCollection Pages { get; }

        public Printer Printer
        {
            get { return _printer ?? (_printer = new Printer()); }
        }

        /// <summary>Drops the pages.</summary>
        public void Dispose()
        {
            Pages.Clear();
        }
    }

    /// <summary>The printer the document would go to.</summary>
    public class Printer
    {
        public Printer()
        {
            PrinterSettings = new PrinterSettings();
        }

        public PrinterSettings PrinterSettings { get; }
    }
}

namespace GrapeCity.ActiveReports.Document.Section
{
    public enum PageOrientation
    {
        Landscape
    }

    public enum VerticalTextAlignment
    {
        Top
    }

    public enum TextAlignment
    {
        Right
    }

    public enum SectionType
    {
        ReportHeader,
        PageHeader,
        GroupHeader,
        Detail,
        GroupFooter,
        PageFooter,
        ReportFooter
    }

    /// <summary>The pages of a document, in order.</summary>
    public class PagesCollection : Collection<Page>
    {
        /// <summary>Inserts the given pages, in their order, at <paramref name="index"/>.</summary>
        public void InsertRange(int index, IEnumerable<Page> pages)
        {
            foreach (var page in pages.ToList())
            {
                Insert(index++, page);
            }
        }
    }

    /// <summary>A printed page: the items printed on it, in print order.</summary>
    public class Page
    {
        internal Page(int number)
        {
            Number = number;
            Items = new List<PrintedItem>();
        }

        /// <summary>The page number it was printed with.</summary>
        public int Number { get; }

        public List<PrintedItem> Items { get; }
    }

    /// <summary>One control as it was printed.</summary>
    public class PrintedItem
    {
        internal PrintedItem(string name, string text, bool hasImage, System.Windows.Forms.Control control, SectionReport report)
        {
            Name = name;
            Text = text;
            HasImage = hasImage;
            Control = control;
            Report = report;
        }

        /// <summary>The control's name.</summary>
        public string Name { get; }

        /// <summary>The text it showed (Label, TextBox, ReportInfo); null for other controls.</summary>
        public string Text { get; internal set; }

        /// <summary>Whether a Picture had an image.</summary>
        public bool HasImage { get; }

        /// <summary>The control a CustomControl hosted; null for other controls.</summary>
        public System.Windows.Forms.Control Control { get; }

        /// <summary>The report (or subreport) the control belongs to.</summary>
        public SectionReport Report { get; }
    }
}
