using System.Collections.Generic;

namespace LanneVel.Core
{
    /// <summary>
    /// Describes a VBA "With &lt;Expression&gt; ... End With" block that encloses, and thereby
    /// qualifies, the member expressions inside it (a leading "." refers to the With object).
    /// </summary>
    public class VBAWithBlockInfo
    {
        /// <summary>The With expression text as written in source (e.g. "oOut", "New Scripting.Dictionary").</summary>
        public string Expression { get; set; } = string.Empty;
        /// <summary>True for "With New SomeClass".</summary>
        public bool IsNew { get; set; }
        /// <summary>Resolved class/type of the With object, or null if it cannot be determined.</summary>
        public string ResolvedTypeName { get; set; }
        /// <summary>1-based line of the "With" statement.</summary>
        public int StartLine { get; set; }
        /// <summary>1-based line of the matching "End With" (0 if missing in source).</summary>
        public int EndLine { get; set; }
        /// <summary>Nesting depth, 1 = outermost With in the procedure.</summary>
        public int Depth { get; set; }

        /// <summary>
        /// All fields are strings or value types, so this member-wise copy shares no mutable state
        /// with the original.
        /// </summary>
        public VBAWithBlockInfo Clone()
        {
            return new VBAWithBlockInfo
            {
                Expression = Expression, IsNew = IsNew, ResolvedTypeName = ResolvedTypeName,
                StartLine = StartLine, EndLine = EndLine, Depth = Depth
            };
        }

        public override string ToString()
        {
            // An EndLine of 0 means no End With was found, and it prints as "?". For example:
            // "With New Foo (10..?, depth 2)".
            return string.Format("With {0}{1} ({2}..{3}, depth {4})",
                IsNew ? "New " : string.Empty, Expression, StartLine,
                EndLine > 0 ? EndLine.ToString() : "?", Depth);
        }
    }
}
