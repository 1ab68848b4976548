using System;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A VBA array type. <see cref="Rank"/> is the number of dimensions (1 for <c>Dim a(1 To 5)</c>,
    /// 2 for <c>Dim a(1 To 3, 1 To 3)</c>); <see cref="ElementType"/> is the type of each element.
    /// </summary>
    public sealed class VBAArrayType : VBAType
    {
        public VBAType ElementType { get; }

        public int Rank { get; }

        public VBAArrayType(VBAType elementType, int rank = 1)
            : base(BuildName(elementType, rank), VBATypeKind.Array)
        {
            ElementType = elementType ?? VBAUnknownType.Instance;
            // A rank below 1 is clamped to 1, so Rank is never zero or negative.
            Rank = rank < 1 ? 1 : rank;
        }

        private static string BuildName(VBAType elementType, int rank)
        {
            // Rank 3 gives two commas, so an Integer array of rank 3 is named "Integer(,,)" and
            // rank 1 gives "Integer()".
            var dims = rank > 1 ? new string(',', rank - 1) : string.Empty;
            return $"{elementType?.Name ?? "Unknown"}({dims})";
        }

        public override bool Equals(VBAType other)
        {
            if (!(other is VBAArrayType a))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            return Rank == a.Rank && Equals(ElementType, a.ElementType);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Overflow wraps inside unchecked rather than throwing. Equal rank and element
                // type give equal hashes, as Equals requires.
                return (17 * 31 + Rank) * 31 + (ElementType?.GetHashCode() ?? 0);
            }
        }
    }
}
