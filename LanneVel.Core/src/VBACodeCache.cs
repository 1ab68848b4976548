namespace LanneVel.Core;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

/// <summary>
/// Cache for parsed VBA code modules
/// Thread-safe storage with incremental update support
/// </summary>
public class VBACodeCache
{
    /// <summary>
    /// Increments every time the cached contents change (module added/updated/removed).
    /// Used to invalidate the flattened-symbol caches below.
    /// </summary>
    private int _version = 0;

    /// <summary>
    /// Monotonic cache change version. Consumers use this to detect that their snapshot
    /// of the cache is stale and should refresh.
    /// </summary>
    public int Version => Volatile.Read(ref _version);

    /// <summary>
    /// Every cache mutation path ends here so GetAllSymbols can detect staleness by comparing a
    /// single integer; a mutation that skips this call leaves the flattened symbol lists out of
    /// date.
    /// </summary>
    private void BumpVersion() => Interlocked.Increment(ref _version);

    /// <summary>
    /// All four dictionaries use OrdinalIgnoreCase, so "Proj" and "PROJ" share one entry, matching
    /// how StoreModule and RemoveModule compare module names.
    /// </summary>
    private readonly ConcurrentDictionary<string, VBAProject> _projects;
    private readonly ConcurrentDictionary<string, VBACodeModule> _modulesByName;
    /// <summary>
    /// Holds the same list instance as the module's Symbols property, not a copy, so mutating a
    /// module's symbols also changes what GetSymbols returns.
    /// </summary>
    private readonly ConcurrentDictionary<string, List<VBASymbolInfo>> _symbolsByModule;
    private readonly ConcurrentDictionary<string, int> _projectVersions;
    private readonly VBAParser _parser;
    private readonly object _allSymbolsCacheLock = new();
    private List<VBASymbolInfo>? _allSymbolsCacheWithAddins;
    private List<VBASymbolInfo>? _allSymbolsCacheWithoutAddins;
    /// <summary>
    /// Starts at -1 so the first GetAllSymbols call always rebuilds, since Version is never
    /// negative until it overflows.
    /// </summary>
    private int _allSymbolsCacheWithAddinsVersion = -1;
    private int _allSymbolsCacheWithoutAddinsVersion = -1;
    private int _parseTimeoutMs;

    public const int MaxTimedOutParseAttempts = 3;

    /// <summary>
    /// Gets or sets the timeout (in milliseconds) for VBA code parsing. 0 disables the timeout.
    /// </summary>
    /// <remarks>
    /// Do not cache timed-out parses as complete, and do not retry a known-pathological
    /// source forever.
    /// </remarks>
    public int ParseTimeoutMs
    {
        get => _parseTimeoutMs;
        set => _parseTimeoutMs = value;
    }

    private long _fullContextFallbackCount = 0;

    public int GetProjectVersion(string projectName)
    {
        if (string.IsNullOrEmpty(projectName))
        {
            return 0;
        }

        return _projectVersions.TryGetValue(projectName, out var version) ? version : 0;
    }

    private void BumpProjectVersion(string projectName)
    {
        if (string.IsNullOrEmpty(projectName))
        {
            return;
        }

        // The first bump for a project stores 1, so GetProjectVersion returning 0 means the
        // project was never touched or its name is null or empty.
        _projectVersions.AddOrUpdate(projectName, 1, (_, existing) => existing + 1);
    }

    /// <summary>
    /// When true (default), <see cref="AddOrUpdateModule"/> tries an incremental parse first
    /// (see <see cref="VBAIncrementalParser"/>) and falls back to the full parse on any doubt.
    /// Set false as a kill switch to force a full parse every time.
    /// </summary>
    public bool EnableIncrementalParsing { get; set; } = true;

    public VBACodeCache(int parseTimeoutMs = 5000) {
        _projects = new ConcurrentDictionary<string, VBAProject>(StringComparer.OrdinalIgnoreCase);
        _modulesByName = new ConcurrentDictionary<string, VBACodeModule>(StringComparer.OrdinalIgnoreCase);
        _symbolsByModule = new ConcurrentDictionary<string, List<VBASymbolInfo>>(StringComparer.OrdinalIgnoreCase);
        _projectVersions = new ConcurrentDictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        _parser = new VBAParser();
        _parseTimeoutMs = parseTimeoutMs;
    }
    
    /// <summary>
    /// Add or update a project in the cache
    /// </summary>
    public void AddOrUpdateProject(VBAProject project)
    {
        if (project == null)
            throw new ArgumentNullException(nameof(project));
            
        // Only the project object is replaced here; modules indexed under this name by an earlier
        // project that are missing from the new one stay in the module and symbol maps.
        _projects.AddOrUpdate(project.Name, project, (key, existing) => project);
        
        // Index all modules
        lock (project.Modules)
        {
            foreach (var module in project.Modules)
            {
                var moduleKey = GetModuleKey(project.Name, module.Name);
                _modulesByName.AddOrUpdate(moduleKey, module, (key, existing) => module);

                // Normalize denormalized fields (some parse paths leave ModuleName / ProjectName empty)
                // before bulk-reindexing the symbols, so the symbol index stays consistent.
                if (module.Symbols != null)
                {
                    foreach (var symbol in module.Symbols)
                    {
                        if (string.IsNullOrEmpty(symbol.ModuleName))
                            symbol.ModuleName = module.Name;
                        if (string.IsNullOrEmpty(symbol.ProjectName))
                            symbol.ProjectName = project.Name;
                    }
                }

                // module.Symbols can be null here; the index then holds null and GetStatistics
                // would fail on list.Count.
                _symbolsByModule.AddOrUpdate(moduleKey, module.Symbols, (key, existing) => module.Symbols);
            }
        }

        BumpVersion();
        BumpProjectVersion(project.Name);
    }
    
    /// <summary>
    /// Parse and add/update a module in the cache
    /// </summary>
    public VBACodeModule AddOrUpdateModule(string projectName, string moduleName, string sourceCode, VBAModuleType moduleType = VBAModuleType.StandardModule, bool isFromAddin = false, bool forceFullParse = false)
    {
        if (string.IsNullOrWhiteSpace(projectName))
            throw new ArgumentException("Project name cannot be null or empty", nameof(projectName));
        if (string.IsNullOrWhiteSpace(moduleName))
            throw new ArgumentException("Module name cannot be null or empty", nameof(moduleName));
            
        var hash = ComputeHash(sourceCode);
        var moduleKey = GetModuleKey(projectName, moduleName);

        // Check if module exists and hasn't changed
        _modulesByName.TryGetValue(moduleKey, out var existing);

        // Hashes rather than raw text are compared, so an unchanged module costs one SHA-256 pass
        // and no parse.
        var sourceHashUnchanged = existing != null && existing.SourceCodeHash == hash;

        // Callers pass forceFullParse to bypass this short-circuit and get a fresh parse tree;
        // a short-circuited stale-parse-tree module is refreshed first.
        var staleRefreshNeeded = sourceHashUnchanged && existing!.IsParseTreeStale && forceFullParse;
        if (sourceHashUnchanged && !staleRefreshNeeded)
        {
            // A timed-out entry with the same hash is reparsed until it has timed out
            // MaxTimedOutParseAttempts times, then returned unchanged so a pathological source is
            // not parsed forever.
            if (!existing!.IsTimedOut ||
                existing.TimedOutParseAttempts >= MaxTimedOutParseAttempts)
            {
                return existing;
            }
        }

        // Incremental fast path: try to reuse the existing module's results and reparse only
        // what changed. Anything doubtful falls through to the full parse below. Skipped when
        // the source hash is unchanged.
        VBAIncrementalRejection? incrementalRejection = null;
        // The incremental path needs a prior entry to diff against and a real text change, so
        // first loads, forced parses and unchanged hashes all go to the full parse.
        if (!sourceHashUnchanged && !forceFullParse && EnableIncrementalParsing
            && existing != null)
        {
            var incrementalDeadline = _parseTimeoutMs > 0
                ? TimeSpan.FromMilliseconds(_parseTimeoutMs)
                : Timeout.InfiniteTimeSpan;

            if (VBAIncrementalParser.TryIncrementalUpdate(existing, sourceCode, _parser, incrementalDeadline, out var incrementalResult, out incrementalRejection))
            {
                // ModuleName/ProjectName denormalization.
                foreach (var symbol in incrementalResult!.Symbols)
                {
                    if (string.IsNullOrEmpty(symbol.ModuleName))
                        symbol.ModuleName = moduleName;
                    if (string.IsNullOrEmpty(symbol.ProjectName))
                        symbol.ProjectName = projectName;
                }

                var incrementalCacheEntry = new VBACodeModule
                {
                    Name = moduleName,
                    ModuleType = moduleType,
                    SourceCode = sourceCode,
                    ParseResult = existing.ParseResult,
                    Symbols = incrementalResult.Symbols,
                    TokenContexts = incrementalResult.TokenContexts,
                    WithBlocks = incrementalResult.WithBlocks,
                    ModuleOptions = existing.ModuleOptions,
                    ProjectName = projectName,
                    IsFromAddin = isFromAddin,
                    LastParsed = DateTime.UtcNow,
                    SourceCodeHash = hash,
                    LineCount = string.IsNullOrEmpty(sourceCode) ? 0 : CountLines(sourceCode),
                    FilePath = existing.FilePath,
                    IsTimedOut = false,
                    TimedOutParseAttempts = 0,
                    IsParseTreeStale = true,
                    LastParseKind = VBAParseKind.Incremental
                };

                StoreModule(projectName, moduleName, moduleKey, isFromAddin, incrementalCacheEntry);
                return incrementalCacheEntry;
            }
        }

        // Retry count carries over only for identical source; any edit starts again at 0 and at
        // the base timeout.
        var priorAttempts = sourceHashUnchanged
            ? existing!.TimedOutParseAttempts
            : 0;

        // Parse with timeout protection. Each retry of the same timed-out source gets a
        // longer deadline.
        var parseTimeout = _parseTimeoutMs > 0
            ? TimeSpan.FromMilliseconds((long)_parseTimeoutMs << Math.Min(priorAttempts, 3))
            : Timeout.InfiniteTimeSpan;
        var parseResult = _parser.Parse(sourceCode, parseTimeout);

        // Count parses that used the full-context fallback, for diagnostics.
        if (parseResult.UsedFullContextFallback)
        {
            Interlocked.Increment(ref _fullContextFallbackCount);
        }

        // A stale but complete incremental entry is kept rather than replaced by a timed-out full
        // parse; only its retry counter advances, and the version is not bumped.
        if (staleRefreshNeeded && parseResult.IsTimedOut)
        {
            existing!.TimedOutParseAttempts++;
            return existing;
        }

        // Extract data from parse result
        var data = _parser.ExtractModuleData(parseResult);
        var symbols = data.Symbols;
        var tokenContexts = _parser.GetTokenContexts(parseResult);
        var withBlocks = data.WithBlocks;

        // Release the token list: everything needed has been extracted above, so keeping
        // a second copy of the token stream in the cached parse result only costs memory.
        parseResult.Tokens = Array.Empty<Antlr4.Runtime.IToken>();

        // Set denormalized fields after parsing
        foreach (var symbol in symbols)
        {
            // Unlike the incremental path, these are overwritten unconditionally, since a fresh
            // parse has no earlier values to keep.
            symbol.ModuleName = moduleName;
            symbol.ProjectName = projectName;
        }

        var lineCount = string.IsNullOrEmpty(sourceCode) ? 0 : CountLines(sourceCode);

        // Create module
        var module = new VBACodeModule
        {
            Name = moduleName,
            ModuleType = moduleType,
            SourceCode = sourceCode,
            ParseResult = parseResult,
            Symbols = symbols,
            TokenContexts = tokenContexts,
            WithBlocks = withBlocks,
            ModuleOptions = data.ModuleOptions,
            ProjectName = projectName,
            IsFromAddin = isFromAddin,
            LastParsed = DateTime.UtcNow,
            SourceCodeHash = hash,
            LineCount = lineCount,
            FilePath = existing?.FilePath ?? string.Empty,
            IsTimedOut = parseResult.IsTimedOut,
            TimedOutParseAttempts = parseResult.IsTimedOut
                ? priorAttempts + 1
                : 0,
            IsParseTreeStale = false,
            LastParseKind = VBAParseKind.Full,
            LastIncrementalRejection = incrementalRejection
        };

        StoreModule(projectName, moduleName, moduleKey, isFromAddin, module);

        return module;
    }

    /// <summary>
    /// Stores a parsed module (full or incremental) into the cache: module map, symbol index,
    /// and project membership (replacing any same-named module, else appending), then bumps
    /// the version.
    /// </summary>
    private void StoreModule(string projectName, string moduleName, string moduleKey, bool isFromAddin, VBACodeModule module)
    {
        _modulesByName.AddOrUpdate(moduleKey, module, (key, existing) => module);
        _symbolsByModule.AddOrUpdate(moduleKey, module.Symbols, (key, existing) => module.Symbols);
        
        // Add to project
        var project = _projects.GetOrAdd(projectName, name => new VBAProject
        {
            Name = name,
            IsAddin = isFromAddin,
            LastLoaded = DateTime.UtcNow
        });
        
        lock (project.Modules)
        {
            // Replaces by name rather than appending, so a project never lists the same module
            // twice under different letter case.
            var existingModule = project.Modules.FirstOrDefault(m => m.Name.Equals(moduleName, StringComparison.OrdinalIgnoreCase));
            if (existingModule != null)
            {
                project.Modules.Remove(existingModule);
            }
            project.Modules.Add(module);
        }

        BumpVersion();
        BumpProjectVersion(projectName);
    }
    
    /// <summary>
    /// Get a project by name
    /// </summary>
    public VBAProject? GetProject(string projectName)
    {
        _projects.TryGetValue(projectName, out var project);
        return project;
    }
    
    /// <summary>
    /// Get a module by project and module name
    /// </summary>
    public VBACodeModule? GetModule(string projectName, string moduleName)
    {
        var moduleKey = GetModuleKey(projectName, moduleName);
        _modulesByName.TryGetValue(moduleKey, out var module);
        return module;
    }
    
    /// <summary>
    /// Get all projects
    /// </summary>
    public List<VBAProject> GetAllProjects()
    {
        return _projects.Values.ToList();
    }
    
    /// <summary>
    /// Get all modules across all projects
    /// </summary>
    public List<VBACodeModule> GetAllModules()
    {
        return _modulesByName.Values.ToList();
    }
    
    /// <summary>
    /// Get all module names for a project
    /// </summary>
    public IReadOnlyList<string> GetModuleNames(string projectName)
    {
        var project = GetProject(projectName);
        if (project == null)
            return Array.Empty<string>();
            
        lock (project.Modules)
        {
            return project.Modules.Select(m => m.Name).ToList();
        }
    }
    
    /// <summary>
    /// Get all symbols for a module
    /// </summary>
    public List<VBASymbolInfo> GetSymbols(string projectName, string moduleName)
    {
        var moduleKey = GetModuleKey(projectName, moduleName);
        if (_symbolsByModule.TryGetValue(moduleKey, out var symbols))
        {
            return symbols;
        }
        return new List<VBASymbolInfo>();
    }
    
    /// <summary>
    /// Get all symbols across all modules in cache.
    /// Cached and invalidated on any cache change.
    /// </summary>
    public List<VBASymbolInfo> GetAllSymbols(bool includeAddins = true)
    {
        // Version is read before taking the lock, so a mutation racing with the rebuild leaves the
        // list tagged with the older version and the next call rebuilds it.
        var version = Version;
        lock (_allSymbolsCacheLock)
        {
            if (includeAddins)
            {
                if (_allSymbolsCacheWithAddinsVersion == version)
                    return _allSymbolsCacheWithAddins!;
            }
            else if (_allSymbolsCacheWithoutAddinsVersion == version)
            {
                return _allSymbolsCacheWithoutAddins!;
            }

            var allSymbols = new List<VBASymbolInfo>();
            foreach (var project in _projects.Values)
            {
                if (!includeAddins && project.IsAddin)
                    continue;

                // Include symbols from all modules (public, module-level, and local variables)
                allSymbols.AddRange(project.GetAllSymbols());
            }

            if (includeAddins)
            {
                _allSymbolsCacheWithAddins = allSymbols;
                _allSymbolsCacheWithAddinsVersion = version;
            }
            else
            {
                _allSymbolsCacheWithoutAddins = allSymbols;
                _allSymbolsCacheWithoutAddinsVersion = version;
            }

            return allSymbols;
        }
    }

    /// <summary>
    /// Get all symbols from a specific project (public, module-level, and local variables)
    /// </summary>
    public List<VBASymbolInfo> GetProjectSymbols(string projectName)
    {
        if (string.IsNullOrWhiteSpace(projectName))
            return new List<VBASymbolInfo>();

        if (_projects.TryGetValue(projectName, out var project))
        {
            return project.GetAllSymbols();
        }
        return new List<VBASymbolInfo>();
    }
    
    /// <summary>
    /// Find symbols by name (case-insensitive, as VB identifiers are)
    /// </summary>
    public List<VBASymbolInfo> FindSymbolsByName(string symbolName, bool includeAddins = true)
    {
        var allSymbols = GetAllSymbols(includeAddins);
        return allSymbols.Where(s =>
            s.Name.Equals(symbolName, StringComparison.OrdinalIgnoreCase)
        ).ToList();
    }
    
    /// <summary>
    /// Find symbols by type
    /// </summary>
    public List<VBASymbolInfo> FindSymbolsByType(VBASymbolType symbolType, bool includeAddins = true)
    {
        var allSymbols = GetAllSymbols(includeAddins);
        return allSymbols.Where(s => s.SymbolType == symbolType).ToList();
    }
    
    /// <summary>
    /// Get token context at a specific position
    /// </summary>
    public VBATokenContext? GetContextAtPosition(string projectName, string moduleName, int line, int column)
    {
        var module = GetModule(projectName, moduleName);
        if (module == null)
            return null;
        
        foreach (var tc in module.TokenContexts)
        {
            // The end bound is inclusive, so a caret just past the last character of a token still
            // matches it; the first match in list order wins.
            if (tc.Line == line && tc.Column <= column && column <= tc.Column + tc.Text.Length)
                return tc;
        }
        return null;
    }
    
    /// <summary>
    /// Remove a project from cache
    /// </summary>
    public bool RemoveProject(string projectName)
    {
        if (_projects.TryRemove(projectName, out var project))
        {
            // Remove all modules from the project
            lock (project.Modules)
            {
                foreach (var module in project.Modules)
                {
                    var moduleKey = GetModuleKey(projectName, module.Name);
                    _modulesByName.TryRemove(moduleKey, out _);
                    _symbolsByModule.TryRemove(moduleKey, out _);
                }
            }
            BumpVersion();
            BumpProjectVersion(projectName);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Remove a module from cache
    /// </summary>
    public bool RemoveModule(string projectName, string moduleName)
    {
        var moduleKey = GetModuleKey(projectName, moduleName);
        if (_modulesByName.TryRemove(moduleKey, out _))
        {
            _symbolsByModule.TryRemove(moduleKey, out _);

            // Remove from project as well
            var project = GetProject(projectName);
            if (project != null)
            {
                lock (project.Modules)
                {
                    var moduleToRemove = project.Modules.FirstOrDefault(m => m.Name.Equals(moduleName, StringComparison.OrdinalIgnoreCase));
                    if (moduleToRemove != null)
                    {
                        project.Modules.Remove(moduleToRemove);
                    }
                }
            }

            BumpVersion();
            BumpProjectVersion(projectName);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Clear all cache
    /// </summary>
    public void Clear()
    {
        _projects.Clear();
        _modulesByName.Clear();
        _symbolsByModule.Clear();
        // Project versions are not reset, so GetProjectVersion keeps returning old counts for
        // names cleared here.
        BumpVersion();
    }
    
    /// <summary>
    /// Get cache statistics
    /// </summary>
    public CacheStatistics GetStatistics()
    {
        return new CacheStatistics
        {
            ProjectCount = _projects.Count,
            ModuleCount = _modulesByName.Count,
            TotalSymbols = _symbolsByModule.Values.Sum(list => list.Count),
            AddinProjectCount = _projects.Values.Count(p => p.IsAddin),
            TotalLinesOfCode = _modulesByName.Values.Sum(m => m.LineCount),
            FullContextFallbackCount = Interlocked.Read(ref _fullContextFallbackCount)
        };
    }
    
    private string GetModuleKey(string projectName, string moduleName)
    {
        // Names containing "::" can collide, for example project "A::B" with module "C" and
        // project "A" with module "B::C".
        return $"{projectName}::{moduleName}";
    }
    
    private static int CountLines(string text)
    {
        if (string.IsNullOrEmpty(text))
            return 0;
        // Counts '\n' only: "a\nb" is 2 lines and "a\n" is also 2, because the empty line after
        // the trailing newline counts.
        int count = 1; // at least one line
        foreach (char ch in text)
        {
            if (ch == '\n')
                count++;
        }
        return count;
    }
    
    private string ComputeHash(string content)
    {
        using var sha256 = SHA256.Create();
        // Null source hashes the same as an empty string, so null and "" are treated as unchanged
        // relative to each other.
        var bytes = Encoding.UTF8.GetBytes(content ?? string.Empty);
        var hash = sha256.ComputeHash(bytes);
        return Convert.ToBase64String(hash);
    }
}

/// <summary>
/// Cache statistics
/// </summary>
public class CacheStatistics {
    public int ProjectCount { get; set; }
    public int ModuleCount { get; set; }
    public int TotalSymbols { get; set; }
    public int AddinProjectCount { get; set; }
    public int TotalLinesOfCode { get; set; }
    public long FullContextFallbackCount { get; set; }

    public override string ToString() {
        return $"Cache: {ProjectCount} projects ({AddinProjectCount} addins), " +
               $"{ModuleCount} modules, {TotalSymbols} symbols, {TotalLinesOfCode} LOC, " +
               $"{FullContextFallbackCount} full-context fallback(s)";
    }
}
