using System.Linq;
using LanneVel.Core;

namespace LanneVel.SemanticAnalysis
{
    /// <summary>
    /// Factory helpers for creating VBASemanticAnalyzer instances.
    /// </summary>
    public static class VBASemanticAnalyzerFactory
    {
        /// <summary>
        /// Creates an analyzer that resolves sources from the given cache.
        /// </summary>
        public static VBASemanticAnalyzer CreateForCache(VBACodeCache cache)
        {
            // Each call creates a separate analyzer whose result and module caches are not shared
            // with other analyzers.
            return new VBASemanticAnalyzer(cache);
        }

        /// <summary>
        /// Creates an analyzer backed by a fresh transient cache for standalone/tool scenarios.
        /// </summary>
        public static VBASemanticAnalyzer CreateStandalone()
        {
            // The cache begins empty, so modules must be added to it before any project can be
            // analyzed.
            return new VBASemanticAnalyzer(new VBACodeCache());
        }
    }
}
