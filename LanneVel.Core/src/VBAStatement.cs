/*
 * Holds reference data for one VBA statement (keyword, description, syntax, example, category and
 * related keywords) and renders it as a short display string.
 */
using System.Collections.Generic;

namespace LanneVel.Core
{
    public class VBAStatement
    {
        public string Keyword { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string Syntax { get; set; } = string.Empty;
        public string Example { get; set; } = string.Empty;
        public VBAStatementCategory Category { get; set; }
        public List<string> RelatedKeywords { get; set; } = new List<string>();

        public override string ToString()
        {
            // With both Keyword and Description left empty, this yields just " - ".
            return $"{Keyword} - {Description}";
        }
    }
}
