using System.Collections.Generic;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Results of a per-procedure def/use data-flow pass: every definition (write) and use (read), plus
    /// the subset of uses that read a variable never written earlier in source order.
    /// </summary>
    public sealed class VBADataFlowResult
    {
        /// <summary>
        /// The lists are created once and never replaced. The analyzer clears them in place, so
        /// callers holding them see the new contents.
        /// </summary>
        public VBADataFlowResult()
        {
            Definitions = new List<VBASymbolReference>();
            Uses = new List<VBASymbolReference>();
            UnassignedReads = new List<VBASymbolReference>();
        }

        public List<VBASymbolReference> Definitions { get; }

        public List<VBASymbolReference> Uses { get; }

        public List<VBASymbolReference> UnassignedReads { get; }
    }
}
