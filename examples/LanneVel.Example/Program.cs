using System;
using System.Linq;
using LanneVel.Core;
using LanneVel.SemanticAnalysis;

namespace LanneVel.Example
{
    /// <summary>
    /// Loads a folder of exported VBA modules into a code cache and prints what the language
    /// services find at one position of one module.
    /// </summary>
    internal static class Program
    {
        private const string ProjectName = "Sample";

        private static int Main(string[] args)
        {
            // Exit code 2 means bad usage: exactly four arguments are required, and the last two
            // must parse as integers.
            if (args.Length != 4 || !int.TryParse(args[2], out var line) || !int.TryParse(args[3], out var column))
            {
                Console.Error.WriteLine("usage: mono LanneVel.Example.exe <folder> <module> <line> <column> (line and column 1-based)");
                return 2;
            }

            var cache = new VBACodeCache();
            var loader = new VBACodeLoader(cache);
            // Each pattern is loaded in a separate call into the same project name, and blocking
            // on the task keeps Main synchronous.
            foreach (var pattern in new[] { "*.bas", "*.cls", "*.frm" })
            {
                loader.LoadProjectFromDirectoryAsync(ProjectName, args[0], searchPattern: pattern).GetAwaiter().GetResult();
            }

            // Exit code 1 means the folder holds no module with that name.
            var module = cache.GetModule(ProjectName, args[1]);
            if (module == null)
            {
                Console.Error.WriteLine($"No module '{args[1]}' in {args[0]}.");
                return 1;
            }

            Console.WriteLine($"{cache.GetStatistics()}");
            Console.WriteLine($"== {module.Name} ({module.ModuleType}, {module.LineCount} lines) at {line}:{column}");

            Console.WriteLine($"-- parse errors: {module.ParseResult.Errors.Count}");
            foreach (var error in module.ParseResult.Errors)
                Console.WriteLine("   " + error);

            Console.WriteLine($"-- symbols: {module.Symbols.Count}");
            foreach (var symbol in module.Symbols)
                Console.WriteLine("   " + symbol);

            var provider = new VBAContextMenuProvider(cache);
            // Completion looks the module up in the cache by project and module name, while hover
            // and signature help below are given the module's source text directly.
            var suggestions = provider.GetSuggestionsFromCache(ProjectName, module.Name, line, column);
            // Only the first eight labels are printed as a sample; the count covers every item.
            Console.WriteLine($"-- completion: {suggestions.Items.Count} items, e.g. {string.Join(", ", suggestions.Items.Take(8).Select(i => $"{i.Label} ({i.Kind})"))}");

            var hover = provider.GetHoverInfo(module.SourceCode, line, column);
            Console.WriteLine($"-- hover: {(hover == null ? "<none>" : hover.Title + Environment.NewLine + "   " + hover.Description.Replace("\n", "\n   "))}");

            var signature = provider.GetSignatureHelp(module.SourceCode, line, column);
            Console.WriteLine(signature == null
                ? "-- signature help: <none>"
                : $"-- signature help: {signature.FunctionName}({string.Join(", ", signature.Parameters.Select(p => $"{string.Join(" ", p.Modifiers)} {p.Name} As {p.Type}".Trim()))}) As {signature.ReturnType}, active parameter {signature.ActiveParameterIndex}");

            // The cache's tokens have 0-based columns and an inclusive end, so the 1-based column
            // that the services above take finds the token whose character it names.
            var word = cache.GetContextAtPosition(ProjectName, module.Name, line, column)?.Text;
            Console.WriteLine($"-- word: {word ?? "<none>"}");
            if (!string.IsNullOrWhiteSpace(word))
            {
                // The search is given only the word's text and the whole cache, so it is not
                // limited to the module or procedure of the position.
                var references = VBAReferenceFinder.FindReferences(cache, word!);
                Console.WriteLine($"-- references: {references.Count}");
                foreach (var reference in references)
                    Console.WriteLine("   " + reference);
            }

            Console.WriteLine("-- call graph:");
            // A line that lies in no procedure gives null, and Print reports it rather than
            // failing.
            Print(VBACallGraphBuilder.BuildCallGraphAtLocation(cache, ProjectName, module.Name, line), "   ");

            var todos = VBATodoScanner.FindTodos(cache, new[] { "TODO", "FIXME" });
            Console.WriteLine($"-- TODO comments: {todos.Count}");
            foreach (var todo in todos)
                Console.WriteLine("   " + todo);

            // The analyzer binds the whole project, and its diagnostics are printed grouped by the
            // module they belong to.
            var project = VBASemanticAnalyzerFactory.CreateForCache(cache).AnalyzeProject(ProjectName);
            Console.WriteLine($"-- diagnostics: {project.AllDiagnostics.Count()}");
            foreach (var entry in project.Modules)
                foreach (var d in entry.Value.Diagnostics)
                    Console.WriteLine($"   {entry.Key} ({d.Line},{d.Column}) {d.Code} {d.Severity}: {d.Message}");
            // The result is 0 whatever parse errors or diagnostics were found; only bad usage and
            // a missing module change it.
            return 0;
        }

        /// <summary>
        /// Prints the node, then recurses into its children with the indent two spaces deeper at
        /// each level.
        /// </summary>
        private static void Print(VBACallGraphNode? node, string indent)
        {
            if (node == null)
            {
                Console.WriteLine(indent + "<no procedure here>");
                return;
            }

            Console.WriteLine(indent + node);
            foreach (var child in node.Children)
                Print(child, indent + "  ");
        }
    }
}
