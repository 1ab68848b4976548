using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A symbol that has been through name-binding and type resolution: it has a resolved
    /// <see cref="VBAType"/> (not just a type-name string), a resolved <see cref="VBASymbolVisibility"/>,
    /// and the <see cref="VBAScope"/> it was declared in.
    /// </summary>
    public class VBABoundSymbol
    {
        public VBABoundSymbol(string name, VBASymbolType kind, VBAType declaredType,
            VBASymbolVisibility visibility, VBAScope declaringScope, VBASymbolInfo sourceSymbol)
        {
            // Null name and declared type are replaced, so ToString and EffectiveType never see
            // null. DeclaringScope and SourceSymbol are stored as given and may be null.
            Name = name ?? string.Empty;
            Kind = kind;
            DeclaredType = declaredType ?? VBAUnknownType.Instance;
            Visibility = visibility;
            DeclaringScope = declaringScope;
            SourceSymbol = sourceSymbol;
        }

        public string Name { get; }

        public VBASymbolType Kind { get; }

        /// <summary>The type declared in source (<c>Dim x As Foo</c>).</summary>
        public VBAType DeclaredType { get; }

        /// <summary>
        /// The type inferred for this symbol when one is known, or null when only the declared type is known.
        /// </summary>
        public VBAType InferredType { get; set; }

        public VBASymbolVisibility Visibility { get; }

        /// <summary>The scope this symbol was declared in.</summary>
        public VBAScope DeclaringScope { get; }

        /// <summary>The raw parser symbol this was bound from.</summary>
        public VBASymbolInfo SourceSymbol { get; }

        /// <summary>
        /// The best type to use for member/early-vs-late-binding questions: the inferred type when known,
        /// otherwise the declared type.
        /// </summary>
        public VBAType EffectiveType => InferredType ?? DeclaredType;

        /// <summary>
        /// Uses EffectiveType, so once InferredType is set the inferred type is shown instead of
        /// the declared one.
        /// </summary>
        public override string ToString() => $"{Kind} {Name} As {EffectiveType.Name} ({Visibility})";
    }
}
