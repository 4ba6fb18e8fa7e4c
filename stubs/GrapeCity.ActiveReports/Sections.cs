// Stands in for GrapeCity ActiveReports: the report sections and their collections.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    public enum NewPage
    {
        None,
        Before,
        After
    }

    public enum GroupKeepTogether
    {
        FirstDetail,
        All
    }

    public enum RepeatStyle
    {
        OnPage
    }

    /// <summary>A band of a report holding controls.</summary>
    public abstract class Section
    {
        protected Section()
        {
            Controls = new ControlCollection();
            Visible = true;
        }

        public event EventHandler Format;
        public event EventHandler BeforePrint;
        public event EventHandler AfterPrint;

        public abstract SectionType Type { get; }

        public string Name { get; set; }

        /// <summary>Height in inches.</summary>
        public float Height { get; set; }

        public bool Visible { get; set; }

        public bool CanShrink { get; set; }

        public bool CanGrow { get; set; }

        public bool KeepTogether { get; set; }

        /// <summary>Before: the section starts a new page; After: what follows it starts one.</summary>
        public NewPage NewPage { get; set; }

        public ControlCollection Controls { get; }

        /// <summary>Raises Format; when the section is then visible, prints its visible controls between BeforePrint and AfterPrint.</summary>
        internal void Print(PageFlow flow, SectionReport report)
        {
            Format?.Invoke(this, EventArgs.Empty);
            if (!Visible)
            {
                return;
            }
            if (NewPage == NewPage.Before)
            {
                flow.BreakPage();
            }
            flow.EnsurePage();
            BeforePrint?.Invoke(this, EventArgs.Empty);
            foreach (var control in Controls.ToList())
            {
                if (control.Visible)
                {
                    control.Print(flow, report);
                }
            }
            AfterPrint?.Invoke(this, EventArgs.Empty);
            if (NewPage == NewPage.After)
            {
                flow.BreakPage();
            }
        }
    }

    public class Detail : Section
    {
        public override SectionType Type
        {
            get { return SectionType.Detail; }
        }

        public float ColumnSpacing { get; set; }
    }

    public class GroupHeader : Section
    {
        public override SectionType Type
        {
            get { return SectionType.GroupHeader; }
        }

        public GroupKeepTogether GroupKeepTogether { get; set; }

        public RepeatStyle RepeatStyle { get; set; }
    }

    public class GroupFooter : Section
    {
        public override SectionType Type
        {
            get { return SectionType.GroupFooter; }
        }
    }

    public class PageHeader : Section
    {
        public override SectionType Type
        {
            get { return SectionType.PageHeader; }
        }
    }

    public class PageFooter : Section
    {
        public override SectionType Type
        {
            get { return SectionType.PageFooter; }
        }
    }

    public class ReportHeader : Section
    {
        public override SectionType Type
        {
            get { return SectionType.ReportHeader; }
        }
    }

    public class ReportFooter : Section
    {
        public override SectionType Type
        {
            get { return SectionType.ReportFooter; }
        }
    }

    /// <summary>The sections of a report, in print order.</summary>
    public class SectionCollection : Collection<Section>
    {
        public Section this[string name]
        {
            get { return this.FirstOrDefault(s => s.Name == name); }
        }

        /// <summary>
        /// Adds a group: its header goes right before the Detail section and its footer right after it, so each new group
        /// nests inside the ones added before.
        /// </summary>
        public void InsertGroupHF(string headerName, string footerName)
        {
            var detail = this.FirstOrDefault(s => s.Type == SectionType.Detail);
            var at = detail != null ? IndexOf(detail) : Count;
            Insert(at, new GroupHeader { Name = headerName });
            Insert(detail != null ? IndexOf(detail) + 1 : Count, new GroupFooter { Name = footerName });
        }
    }

    /// <summary>The controls of a section; their order is the drawing order (the first is at the back).</summary>
    public class ControlCollection : Collection<ARControl>
    {
        public ARControl this[string name]
        {
            get { return this.FirstOrDefault(c => c.Name == name); }
        }

        public void AddRange(ARControl[] controls)
        {
            foreach (var control in controls)
            {
                Add(control);
            }
        }

        protected override void InsertItem(int index, ARControl item)
        {
            base.InsertItem(index, item);
            item.Parent = this;
        }
    }
}
