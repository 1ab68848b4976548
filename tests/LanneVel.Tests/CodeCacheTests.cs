/*
 * Checks VBACodeCache, which keeps parsed modules per project, together with the loader and parser
 * facades built on it. The tests cover version counting and incremental reparsing when an edit
 * stays inside one procedure, as well as its fall-back to a full parse. They also cover the retry
 * limit for timed-out parses, removal, add-in filtering, loading export files from
 * examples/sample, and the factory objects. Incremental results are compared with a fresh cache's
 * full parse through the Key strings, which flatten each symbol or token into its visible fields.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using LanneVel.Core;
using Xunit;

namespace LanneVel.Tests
{
    public class CodeCacheTests
    {
        private const string Source =
            "Option Explicit\nPrivate total As Long\n\nSub A()\n    Dim x As Long\n    x = 1\nEnd Sub\n\n" +
            "Function B(ByVal n As Long) As Long\n    B = n\nEnd Function\n";

        /// <summary>
        /// CallerFilePath fills in this source file's path at compile time, and the sample folder
        /// is found two levels above its folder.
        /// </summary>
        internal static string SampleFolder([CallerFilePath] string here = "") =>
            Path.Combine(Path.GetDirectoryName(here)!, "..", "..", "examples", "sample");

        private static string Key(VBASymbolInfo s) => $"{s.SymbolType} {s.Name} {s.DataType} {s.Scope} {s.Line}:{s.Column}-{s.EndLine}";

        private static string Key(VBATokenContext t) => $"{t.Text} {t.Line}:{t.Column} {t.StartIndex}-{t.StopIndex} #{t.TokenIndex}";

        [Fact]
        public void AddOrUpdateModule_StoresParsedModuleAndCountsVersions()
        {
            var cache = new VBACodeCache();
            // A module's first add is always a full parse.
            var module = cache.AddOrUpdateModule("P", "M", Source);

            Assert.Equal(VBAParseKind.Full, module.LastParseKind);
            // Lookup ignores the case of project and module names.
            Assert.Same(module, cache.GetModule("p", "m"));
            Assert.Equal((1, 1), (cache.Version, cache.GetProjectVersion("P")));
            Assert.Equal("B", cache.FindSymbolsByName("b").Single(s => s.SymbolType == VBASymbolType.Function).Name);
            Assert.Equal("n", cache.GetContextAtPosition("P", "M", 9, 18)?.Text);
            var stats = cache.GetStatistics();
            Assert.Equal((1, 1, 5, 12), (stats.ProjectCount, stats.ModuleCount, stats.TotalSymbols, stats.TotalLinesOfCode));

            // Adding identical text returns the same module object and does not raise the version.
            Assert.Same(module, cache.AddOrUpdateModule("P", "M", Source));
            Assert.Equal(1, cache.Version);
        }

        [Fact]
        public void AddOrUpdateModule_EditInsideOneProcedure_ReparsesIncrementallyLikeAFullParse()
        {
            var cache = new VBACodeCache();
            cache.AddOrUpdateModule("P", "M", Source);
            // The edit adds two lines inside A only, leaving the header and B untouched.
            var edited = Source.Replace("    x = 1\n", "    x = 1\n    Dim y As String\n    y = \"a\"\n");

            var incremental = cache.AddOrUpdateModule("P", "M", edited);
            // A fresh cache parses the edited text in full to serve as the reference.
            var full = new VBACodeCache().AddOrUpdateModule("P", "M", edited);

            Assert.Equal(VBAParseKind.Incremental, incremental.LastParseKind);
            // The incremental path leaves the parse tree marked stale, yet its symbols and tokens
            // must match the full parse exactly.
            Assert.True(incremental.IsParseTreeStale);
            Assert.Equal(full.Symbols.Select(Key), incremental.Symbols.Select(Key));
            Assert.Equal(full.TokenContexts.Select(Key), incremental.TokenContexts.Select(Key));
            Assert.Equal(2, cache.Version);

            // forceFullParse rebuilds the tree and clears the stale flag.
            var refreshed = cache.AddOrUpdateModule("P", "M", edited, forceFullParse: true);
            Assert.Equal((VBAParseKind.Full, false), (refreshed.LastParseKind, refreshed.IsParseTreeStale));
        }

        [Fact]
        public void AddOrUpdateModule_EditsTheIncrementalPathCannotTake_FallBackToFullParse()
        {
            var cache = new VBACodeCache();
            cache.AddOrUpdateModule("P", "M", Source);

            // Breaking B's body makes the incremental attempt fail for B, so a full parse runs and
            // records one syntax error.
            var broken = cache.AddOrUpdateModule("P", "M", Source.Replace("    B = n\n", "    B = \n"));
            Assert.Equal(VBAParseKind.Full, broken.LastParseKind);
            Assert.Equal("B", broken.LastIncrementalRejection?.ProcedureName);
            Assert.Single(broken.ParseResult.Errors);

            // An edit in the module header, outside any procedure, goes straight to a full parse
            // with no rejection recorded.
            var header = cache.AddOrUpdateModule("P", "M", Source.Replace("total As Long", "total As Double"));
            Assert.Equal(VBAParseKind.Full, header.LastParseKind);
            Assert.Null(header.LastIncrementalRejection);

            // With incremental parsing off, even an edit inside A is parsed in full.
            cache.EnableIncrementalParsing = false;
            Assert.Equal(VBAParseKind.Full, cache.AddOrUpdateModule("P", "M", Source.Replace("x = 1", "x = 2")).LastParseKind);
        }

        /// <summary>
        /// Each edit touches what Set inference depends on: removing A's Set of m, adding one to
        /// GetSheet, changing GetSheet's return type, or renaming GetBook, which B's Set z uses.
        /// </summary>
        [Theory]
        [InlineData("    Set m = New Collection\n", "")]
        [InlineData("GetSheet() As Object\n", "GetSheet() As Object\n    Set m = New Collection\n")]
        [InlineData("GetSheet() As Object", "GetSheet() As Worksheet")]
        [InlineData("GetBook() As", "GetBook2() As")]
        public void AddOrUpdateModule_EditOfAProcedureThatSetInferenceReads_GivesTheFullParsesSymbols(string before, string after)
        {
            const string source = "Option Explicit\nPrivate m As Object\nSub A()\n    Dim x As Long\n    Set m = New Collection\nEnd Sub\n" +
                "Function GetSheet() As Object\nEnd Function\nFunction GetBook() As Worksheet\nEnd Function\n" +
                "Sub B()\n    Set y = GetSheet\n    Set z = GetBook\nEnd Sub\n";
            var cache = new VBACodeCache();
            cache.AddOrUpdateModule("P", "M", source);
            var edited = source.Replace(before, after);

            // Whatever path the cache takes, its symbols must equal a fresh full parse of the
            // edited text.
            Assert.Equal(new VBACodeCache().AddOrUpdateModule("P", "M", edited).Symbols.Select(Key), cache.AddOrUpdateModule("P", "M", edited).Symbols.Select(Key));
        }

        [Fact]
        public void AddOrUpdateModule_TimedOutParse_IsRetriedOnlyUpToTheLimit()
        {
            // A 1 ms limit with a 4000-sized module makes the parse time out.
            var cache = new VBACodeCache(parseTimeoutMs: 1);
            var source = ParserTests.BigModule(4000);

            var module = cache.AddOrUpdateModule("P", "Big", source);
            Assert.True(module.IsTimedOut);
            // A timed-out parse keeps no symbols.
            Assert.Empty(module.Symbols);
            // The first add was attempt 1, so this loop brings the count up to the limit.
            for (var attempt = 2; attempt <= VBACodeCache.MaxTimedOutParseAttempts; attempt++)
                module = cache.AddOrUpdateModule("P", "Big", source);

            Assert.Equal(VBACodeCache.MaxTimedOutParseAttempts, module.TimedOutParseAttempts);
            // Once the limit is reached, adding the same text returns the stored module without
            // trying again.
            Assert.Same(module, cache.AddOrUpdateModule("P", "Big", source));
        }

        [Fact]
        public void RemoveModuleAndProject_DropEntriesAndBumpVersions()
        {
            var cache = new VBACodeCache();
            cache.AddOrUpdateModule("P", "M", Source);
            cache.AddOrUpdateModule("P", "N", Source);

            Assert.True(cache.RemoveModule("P", "M"));
            // Removing a module that is already gone returns false.
            Assert.False(cache.RemoveModule("P", "M"));
            Assert.Equal(new[] { "N" }, cache.GetModuleNames("P"));
            // Two adds and one removal give version 3.
            Assert.Equal(3, cache.Version);
            Assert.True(cache.RemoveProject("P"));
            // Dropping the project clears its modules and symbols, and its version goes on to 4.
            Assert.Equal((0, 0, 4), (cache.GetStatistics().ModuleCount, cache.GetStatistics().TotalSymbols, cache.GetProjectVersion("P")));
        }

        [Fact]
        public void GetAllSymbols_WithoutAddins_LeavesAddinProjectsOut()
        {
            var cache = new VBACodeCache();
            cache.AddOrUpdateModule("P", "M", "Sub Mine()\nEnd Sub\n");
            // Same module name in a separate project marked as coming from an add-in.
            cache.AddOrUpdateModule("Addin", "M", "Sub Theirs()\nEnd Sub\n", isFromAddin: true);

            Assert.Equal(new[] { "Mine" }, cache.GetAllSymbols(includeAddins: false).Select(s => s.Name));
            // By default add-in symbols are included, giving two.
            Assert.Equal(2, cache.GetAllSymbols().Count);
            Assert.Equal(1, cache.GetStatistics().AddinProjectCount);
        }

        [Fact]
        public async Task LoadProjectFromDirectory_TakesModuleTypeFromPatternAndParsesExportHeaders()
        {
            var cache = new VBACodeCache();
            var loader = new VBACodeLoader(cache);
            // Each extension is loaded on its own so the loader can take the module type from the
            // pattern.
            foreach (var pattern in new[] { "*.bas", "*.cls", "*.frm" })
                await loader.LoadProjectFromDirectoryAsync("S", SampleFolder(), searchPattern: pattern);

            var modules = cache.GetAllModules().OrderBy(m => m.Name).ToList();
            // All three sample modules parse with no errors.
            Assert.Equal(new[] { "Customer ClassModule 0", "Module1 StandardModule 0", "OrderForm FormModule 0" },
                modules.Select(m => $"{m.Name} {m.ModuleType} {m.ParseResult.Errors.Count}"));
            Assert.All(modules, m => Assert.True(File.Exists(m.FilePath)));
            Assert.Contains(cache.GetSymbols("S", "Customer"), s => s.PropertyKind == "Let");

            var all = new VBACodeCache();
            // With "*.*" the pattern says nothing about the kind, so every module is Unknown.
            await new VBACodeLoader(all).LoadProjectFromDirectoryAsync("S", SampleFolder(), searchPattern: "*.*");
            Assert.All(all.GetAllModules(), m => Assert.Equal(VBAModuleType.Unknown, m.ModuleType));
        }

        [Fact]
        public async Task Loader_MissingFileOrFolder_Throws()
        {
            var loader = new VBACodeLoader(new VBACodeCache());
            var missing = Path.Combine(SampleFolder(), "missing");

            // A missing file throws FileNotFoundException, and a missing folder throws
            // DirectoryNotFoundException.
            await Assert.ThrowsAsync<FileNotFoundException>(() => loader.LoadModuleFromFileAsync("S", missing + ".bas"));
            await Assert.ThrowsAsync<DirectoryNotFoundException>(() => loader.LoadProjectFromDirectoryAsync("S", missing));
        }

        [Fact]
        public async Task LoadDemoProject_LoadsThreeModulesWithoutErrors()
        {
            var project = await new VBACodeLoader(new VBACodeCache()).LoadDemoProjectAsync();

            Assert.Equal("DemoProject", project!.Name);
            Assert.Equal(new[] { "ClassHelper", "Module1", "Utilities" }, project.Modules.Select(m => m.Name).OrderBy(n => n));
            Assert.All(project.Modules, m => Assert.Empty(m.ParseResult.Errors));
        }

        [Fact]
        public void ParserFactory_FacadesWorkThroughTheirOwnCache()
        {
            Assert.False(VBAParserFactory.CreateSimpleParser().Parse(Source).HasErrors);

            var cached = VBAParserFactory.CreateCachedParser();
            cached.ParseModule("P", "M", Source);
            Assert.Equal(VBAModuleType.StandardModule, cached.Cache.GetModule("P", "M")!.ModuleType);
            // The five symbols of Source.
            Assert.Equal(5, cached.GetSymbols("P", "M").Count);
            Assert.Equal(VBASymbolType.Function, cached.FindSymbols("b").Single().SymbolType);
            Assert.Equal(1, cached.GetStatistics().ModuleCount);

            var intelliSense = VBAParserFactory.CreateIntelliSenseProvider();
            intelliSense.Cache!.AddOrUpdateModule("P", "M", Source);
            Assert.Contains(intelliSense.GetCachedSuggestions("P", "M", 6, 5).Items, i => i.Label == "total");

            var uncached = VBAParserFactory.CreateIntelliSenseProvider(useCache: false);
            Assert.Throws<InvalidOperationException>(() => uncached.GetCachedSuggestions("P", "M", 1, 1));
            Assert.Equal("total", uncached.GetHoverInfo(Source, 2, 10)?.Title);
        }
    }
}
