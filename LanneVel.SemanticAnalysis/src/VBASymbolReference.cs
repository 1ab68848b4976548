using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// A single occurrence of a symbol in source: where it was declared, read, written,
    /// used as a call target, or passed as a By Ref argument.
    /// </summary>
    public sealed class VBASymbolReference
    {
        /// <summary>
        /// The line and column are stored as given. Callers such as FindOccurrences add 1 to the
        /// column when they report it.
        /// </summary>
        public VBASymbolReference(VBABoundSymbol symbol, int line, int column, VBAReferenceKind kind, bool isByRefArgument)
        {
            Symbol = symbol;
            Line = line;
            Column = column;
            Kind = kind;
            IsByRefArgument = isByRefArgument;
        }

        public VBABoundSymbol Symbol { get; }
        public int Line { get; }
        public int Column { get; }
        public VBAReferenceKind Kind { get; }
        public bool IsByRefArgument { get; }
    }

    /// <summary>
    /// A workspace-level occurrence of a bound symbol, suitable for reference / rename
    /// providers, including the module name where it appears.
    /// </summary>
    public sealed class VBASymbolOccurrence
    {
        public VBASymbolOccurrence(string moduleName, int line, int column, bool isDeclaration)
        {
            // A null module name is stored as empty, so consumers never see null.
            ModuleName = moduleName ?? string.Empty;
            Line = line;
            Column = column;
            IsDeclaration = isDeclaration;
        }

        public string ModuleName { get; }
        public int Line { get; }
        public int Column { get; }
        public bool IsDeclaration { get; }
    }
}
