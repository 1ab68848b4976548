using System;
using System.Collections.Generic;
using System.Linq;

namespace LanneVel.Core
{
    /// <summary>
    /// Factory methods for creating VBA parser instances.
    /// </summary>
    public static class VBAParserFactory
    {
        /// <summary>
        /// Create a simple VBA parser without caching.
        /// </summary>
        public static VBAParser CreateSimpleParser()
        {
            return new VBAParser();
        }

        /// <summary>
        /// Create a VBA parser with code caching support.
        /// </summary>
        public static VBAParserWithCache CreateCachedParser()
        {
            // Each call builds its own cache (5000 ms parse timeout), so two cached parsers never share
            // modules.
            var cache = new VBACodeCache(5000);
            var loader = new VBACodeLoader(cache);
            return new VBAParserWithCache(cache, loader);
        }

        /// <summary>
        /// Create a VBA IntelliSense provider with caching and context menu support.
        /// </summary>
        public static VBAIntelliSenseProvider CreateIntelliSenseProvider(bool useCache = true)
        {
            if (useCache)
            {
                // The context menu gets the same cache as the provider, so cached suggestions see
                // modules added through this provider's cache.
                var cache = new VBACodeCache(5000);
                var loader = new VBACodeLoader(cache);
                var contextMenu = new VBAContextMenuProvider(cache);
                return new VBAIntelliSenseProvider(cache, loader, contextMenu);
            }
            else
            {
                var contextMenu = new VBAContextMenuProvider();
                // Without a cache, GetCachedSuggestions throws; GetSuggestions, hover, and
                // signature help keep working.
                return new VBAIntelliSenseProvider(null, null, contextMenu);
            }
        }
    }

    /// <summary>
    /// VBA parser with integrated code cache and loader.
    /// </summary>
    public class VBAParserWithCache
    {
        private readonly VBACodeCache _cache;
        private readonly VBACodeLoader _loader;

        public VBAParserWithCache(VBACodeCache cache, VBACodeLoader loader)
        {
            _cache = cache ?? throw new ArgumentNullException(nameof(cache));
            _loader = loader ?? throw new ArgumentNullException(nameof(loader));
        }

        /// <summary>
        /// Get the underlying code cache.
        /// </summary>
        public VBACodeCache Cache => _cache;

        /// <summary>
        /// Get the code loader.
        /// </summary>
        public VBACodeLoader Loader => _loader;

        /// <summary>
        /// Parse a module and add it to cache.
        /// </summary>
        public VBACodeModule ParseModule(string projectName, string moduleName, string vbaCode)
        {
            // Every module added here is recorded as a standard module; the two false flags are
            // passed as fixed values.
            return _cache.AddOrUpdateModule(projectName, moduleName, vbaCode, VBAModuleType.StandardModule, false, false);
        }

        /// <summary>
        /// Get symbols from cached module.
        /// </summary>
        public List<VBASymbolInfo> GetSymbols(string projectName, string moduleName)
        {
            return _cache.GetSymbols(projectName, moduleName);
        }

        /// <summary>
        /// Find symbols across all cached modules.
        /// </summary>
        public List<VBASymbolInfo> FindSymbols(string symbolName)
        {
            // The true flag is passed fixed to the cache lookup for every search.
            return _cache.FindSymbolsByName(symbolName, true);
        }

        /// <summary>
        /// Get cache statistics.
        /// </summary>
        public CacheStatistics GetStatistics()
        {
            return _cache.GetStatistics();
        }
    }

    /// <summary>
    /// VBA IntelliSense provider combining parser, cache, and context menu.
    /// </summary>
    public class VBAIntelliSenseProvider
    {
        private readonly VBACodeCache _cache;
        private readonly VBACodeLoader _loader;
        private readonly VBAContextMenuProvider _contextMenu;

        public VBAIntelliSenseProvider(VBACodeCache cache, VBACodeLoader loader, VBAContextMenuProvider contextMenu)
        {
            // Cache and loader may be null when created without caching; only the context menu is
            // required.
            _cache = cache;
            _loader = loader;
            _contextMenu = contextMenu ?? throw new ArgumentNullException(nameof(contextMenu));
        }

        /// <summary>
        /// Get the underlying code cache (may be null).
        /// </summary>
        public VBACodeCache? Cache => _cache;

        /// <summary>
        /// Get the code loader (may be null).
        /// </summary>
        public VBACodeLoader? Loader => _loader;

        /// <summary>
        /// Get the context menu provider.
        /// </summary>
        public VBAContextMenuProvider ContextMenu => _contextMenu;

        /// <summary>
        /// Get suggestions at a specific position in VBA code.
        /// </summary>
        public ContextMenuSuggestions GetSuggestions(string vbaCode, int line, int column)
        {
            return _contextMenu.GetSuggestions(vbaCode, line, column);
        }

        /// <summary>
        /// Get suggestions using cached module.
        /// </summary>
        public ContextMenuSuggestions GetCachedSuggestions(string projectName, string moduleName, int line, int column)
        {
            // Checked here so the caller gets a clear message instead of a failure deeper in the
            // context menu.
            if (_cache == null)
                throw new InvalidOperationException("Cache is not available in this IntelliSense provider. Use VBAParserFactory.CreateIntelliSenseProvider(useCache: true) to create a provider with cache support.");
            return _contextMenu.GetSuggestionsFromCache(projectName, moduleName, line, column, true);
        }

        /// <summary>
        /// Get hover information at a position.
        /// </summary>
        public HoverInfo GetHoverInfo(string vbaCode, int line, int column)
        {
            return _contextMenu.GetHoverInfo(vbaCode, line, column);
        }

        /// <summary>
        /// Get signature help at a position.
        /// </summary>
        public SignatureHelp GetSignatureHelp(string vbaCode, int line, int column)
        {
            return _contextMenu.GetSignatureHelp(vbaCode, line, column);
        }
    }
}
