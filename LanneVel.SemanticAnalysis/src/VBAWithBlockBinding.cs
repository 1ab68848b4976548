using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// One bound <c>With</c> block of a procedure: the type a leading "." inside the block
    /// resolves against.
    /// </summary>
    public sealed class VBAWithBlockBinding
    {
        /// <summary>
        /// Only the anchor type is kept: nothing reads the parser's block info or the depth back.
        /// A null anchor binds as Unknown, so members inside the block are not checked.
        /// </summary>
        public VBAWithBlockBinding(VBAWithBlockInfo sourceInfo, VBAType anchorType, int depth)
        {
            ResolvedType = anchorType ?? VBAUnknownType.Instance;
        }

        /// <summary>Type of the With object; never null.</summary>
        public VBAType ResolvedType { get; }
    }
}
