using System.Collections.Generic;

namespace LanneVel.Core
{
    /// <summary>
    /// One completion entry offered by VBAContextMenuProvider.
    /// </summary>
    public class SuggestionItem
    {
        /// <summary>The text shown in the list.</summary>
        public string Label { get; set; } = string.Empty;
        public SuggestionKind Kind { get; set; }
        /// <summary>A one-line detail such as the signature or the type.</summary>
        public string Detail { get; set; } = string.Empty;
        public string Documentation { get; set; } = string.Empty;
        /// <summary>The text inserted when the entry is chosen.</summary>
        public string InsertText { get; set; } = string.Empty;
    }

    /// <summary>
    /// The suggestions gathered for one cursor position; Items starts empty and is filled by the
    /// provider.
    /// </summary>
    public class ContextMenuSuggestions
    {
        /// <summary>1-based line of the request.</summary>
        public int Line { get; set; }
        /// <summary>1-based column of the request.</summary>
        public int Column { get; set; }
        public List<SuggestionItem> Items { get; set; } = new List<SuggestionItem>();
    }
}
