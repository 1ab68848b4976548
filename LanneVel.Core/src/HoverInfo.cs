namespace LanneVel.Core
{
    /// <summary>
    /// Hover text for the word under the cursor.
    /// </summary>
    public class HoverInfo
    {
        public string Title { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;

        /// <summary>
        /// The declaration to jump to for Go To Definition; null for catalog entries, literals and
        /// keywords, which have no source.
        /// </summary>
        public VBASymbolInfo? DefinitionSymbol { get; set; }
    }
}
