// Stands in for DDCssLib (shipped with GrapeCity ActiveReports): a style-sheet rule of a report.
namespace DDCssLib
{
    /// <summary>A named style given as CSS declarations, optionally based on another named style.</summary>
    public class StyleSheetRule
    {
        private readonly string _css;
        private readonly string _name;
        private readonly string _parentName;

        public StyleSheetRule(string css, string name)
            : this(css, name, null)
        {
        }

        public StyleSheetRule(string css, string name, string parentName)
        {
            _css = css;
            _name = name;
            _parentName = parentName;
        }
    }
}
