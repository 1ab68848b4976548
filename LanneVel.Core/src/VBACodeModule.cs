namespace LanneVel.Core;

using System;
using System.Collections.Generic;

/// <summary>
/// Represents a VBA code module with parsed data
/// </summary>
public class VBACodeModule
{
    public string Name { get; set; } = string.Empty;
    public VBAModuleType ModuleType { get; set; }
    public string SourceCode { get; set; } = string.Empty;
    public int LineCount { get; set; }
    /// <summary>
    /// Can hold a tree from an older source after an incremental update; see IsParseTreeStale.
    /// </summary>
    public VBAParseResult ParseResult { get; set; }
    public List<VBASymbolInfo> Symbols { get; set; } = new();
    public List<VBATokenContext> TokenContexts { get; set; } = new();
    public List<VBAWithBlockInfo> WithBlocks { get; set; } = new();
    public VBAModuleOptionsInfo ModuleOptions { get; set; } = new();
    public string ProjectName { get; set; } = string.Empty;
    public bool IsFromAddin { get; set; }
    public DateTime LastParsed { get; set; }
    public string SourceCodeHash { get; set; } = string.Empty;
    /// <summary>
    /// Empty for modules loaded from strings; set only by file loading and then carried across
    /// reparses.
    /// </summary>
    public string FilePath { get; set; } = string.Empty;

    /// <summary>
    /// True when this module's cached entry came from a parse that hit the per-parse timeout.
    /// </summary>
    public bool IsTimedOut { get; set; }

    /// <summary>
    /// Consecutive parser timeouts observed for the exact same source hash.
    /// A bounded number of retries gives the parser deeper attempts without repeating
    /// identical work indefinitely.
    /// </summary>
    public int TimedOutParseAttempts { get; set; }

    /// <summary>
    /// True when <see cref="ParseResult"/> is preserved from an earlier (edited) version of
    /// this module because the entry was produced by an incremental update. False after a
    /// full parse; the text, hash, symbols, and token positions always match the current source.
    /// </summary>
    public bool IsParseTreeStale { get; set; }

    /// <summary>
    /// Diagnostic: how this entry was produced (full parse or incremental reuse).
    /// </summary>
    public VBAParseKind LastParseKind { get; set; } = VBAParseKind.Full;

    /// <summary>
    /// Diagnostic: why the last incremental attempt for this module was rejected (null when
    /// no incremental attempt was rejected for this entry).
    /// </summary>
    public VBAIncrementalRejection? LastIncrementalRejection { get; set; }
    
    public override string ToString()
    {
        return $"{ModuleType}: {Name} ({Symbols.Count} symbols, {TokenContexts.Count} tokens) from {ProjectName}";
    }
}
