using System.Collections.Generic;
using System.Linq;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Derives basic def/use data flow from the binder's resolved symbol references, in source order:
    /// each <see cref="VBAReferenceKind.Write"/> is a definition; each <see cref="VBAReferenceKind.Read"/>
    /// is a use. A use of a variable that has never been written in source order (not a parameter or a
    /// constant — those arrive already defined) is recorded as a <b>possibly-unassigned read</b>.
    ///
    /// This is a deliberately source-order–based heuristic, not real control-flow analysis.
    /// </summary>
    public static class VBADataFlowAnalyzer
    {
        public static VBADataFlowResult Analyze(VBAModuleSemanticModel moduleModel)
        {
            // The module's own result object is cleared and refilled, so running again replaces
            // earlier results instead of adding to them.
            var result = moduleModel.DataFlow;
            result.Definitions.Clear();
            result.Uses.Clear();
            result.UnassignedReads.Clear();

            // Only references whose symbol was declared in a procedure scope are analysed.
            // Module-level variables and unresolved references are skipped.
            foreach (var group in moduleModel.References
                .Where(r => r.Symbol != null && r.Symbol.DeclaringScope is VBAProcedureScope)
                .GroupBy(r => (VBAProcedureScope)r.Symbol.DeclaringScope))
            {
                // Line gives source order. Within a line the references keep the order they were
                // recorded in, so in c = c + 1 the read on the right comes before the write.
                var ordered = group.OrderBy(r => r.Line).ToList();
                // Parameters and constants arrive already defined.
                var everWritten = new HashSet<VBABoundSymbol>(
                    group.Key.Symbols.Values.Where(s => s.Kind == VBASymbolType.Constant));
                foreach (var param in group.Key.Parameters)
                {
                    everWritten.Add(param);
                }

                foreach (var reference in ordered)
                {
                    var isWrite = reference.Kind == VBAReferenceKind.Write
                               || reference.Kind == VBAReferenceKind.ReadWrite;
                    if (reference.Kind == VBAReferenceKind.Read || reference.Kind == VBAReferenceKind.ReadWrite)
                    {
                        result.Uses.Add(reference);
                        // ReadWrite is inherently a read of the prior value, so it can flag unassigned reads too.
                        if (!everWritten.Contains(reference.Symbol) && IsPrimitiveValueType(reference.Symbol.EffectiveType))
                        {
                            result.UnassignedReads.Add(reference);
                        }
                    }
                    // The write is recorded after the read check. So in x = x + 1 on a never-set
                    // x, the read half of its own ReadWrite is still flagged.
                    if (isWrite)
                    {
                        result.Definitions.Add(reference);
                        everWritten.Add(reference.Symbol);
                    }
                }
            }

            return result;
        }

        private static bool IsPrimitiveValueType(VBAType type)
        {
            // Object/Variant/String are skipped — a String's default ("") is safe to consider assigned-equivalent,
            // and Object/Variant are frequently late-bound patterns where "unassigned" isn't a meaningful bug.
            return type is VBAPrimitiveType prim
                && !prim.Equals(VBAPrimitiveType.Variant)
                && !prim.Equals(VBAPrimitiveType.Object)
                && !prim.Equals(VBAPrimitiveType.String);
        }
    }
}
