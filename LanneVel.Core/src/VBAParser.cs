using System;
using System.Collections.Generic;
using Antlr4.Runtime;
using Antlr4.Runtime.Atn;
using Antlr4.Runtime.Misc;
using Antlr4.Runtime.Tree;
using LanneVel.Core.Generated;

namespace LanneVel.Core
{
    /// <summary>
    /// Parser result containing the parse tree and any errors.
    /// </summary>
    public class VBAParseResult
    {
        public IParseTree ParseTree { get; set; }
        public IList<IToken> Tokens { get; set; } = new List<IToken>();
        public List<VBAError> Errors { get; set; } = new List<VBAError>();
        /// <summary>
        /// Set from the collected error count, so it also holds for lexer errors even when the SLL
        /// pass produced a tree.
        /// </summary>
        public bool HasErrors { get; set; }
        /// <summary>
        /// True if parsing exceeded the allowed timeout.
        /// </summary>
        public bool IsTimedOut { get; set; }

        /// <summary>
        /// True when <see cref="VBAParser.UseTwoStagePrediction"/> was enabled and
        /// the SLL pass failed, triggering the full LL fallback pass. Useful for
        /// diagnostics and performance reporting.
        /// </summary>
        public bool UsedFullContextFallback { get; set; }
    }

    /// <summary>
    /// Represents a parsing error.
    /// </summary>
    public class VBAError
    {
        /// <summary>
        /// One-based for errors reported by ANTLR; the timeout result uses 0 for both line and
        /// column because no position applies.
        /// </summary>
        public int Line { get; set; }
        public int Column { get; set; }
        public string Message { get; set; } = string.Empty;
        /// <summary>
        /// Lexer errors pass the offending character code as an integer, so this can hold a number
        /// rather than token text.
        /// </summary>
        public string OffendingSymbol { get; set; } = string.Empty;

        public override string ToString()
        {
            return $"Error at ({Line},{Column}): {Message} [Symbol: '{OffendingSymbol}']";
        }
    }

    /// <summary>
    /// Custom error listener to collect syntax errors during parsing.
    /// </summary>
    public class VBAErrorListener : IAntlrErrorListener<IToken>, IAntlrErrorListener<int>
    {
        public List<VBAError> Errors { get; } = new List<VBAError>();

        public void SyntaxError(System.IO.TextWriter output, IRecognizer recognizer, IToken offendingSymbol,
            int line, int charPositionInLine, string msg, RecognitionException e)
        {
            Errors.Add(new VBAError
            {
                Line = line,
                Column = charPositionInLine,
                Message = msg,
                OffendingSymbol = offendingSymbol?.Text ?? string.Empty
            });
        }

        public void SyntaxError(System.IO.TextWriter output, IRecognizer recognizer, int offendingSymbol,
            int line, int charPositionInLine, string msg, RecognitionException e)
        {
            Errors.Add(new VBAError
            {
                Line = line,
                Column = charPositionInLine,
                Message = msg,
                OffendingSymbol = offendingSymbol.ToString()
            });
        }
    }

    /// <summary>
    /// Main parser class for VBA code using ANTLR4.
    /// </summary>
    public class VBAParser
    {
        // Counters for the periodic DFA cleanup (see DfaClearIntervalParses).
        private static long _parseCount;
        /// <summary>
        /// Both counters are shared by every parser instance and updated only through Interlocked,
        /// since parses may run on pool threads at once.
        /// </summary>
        private static long _dfaClearCount;

        /// <summary>
        /// Automatically clear the lexer and parser ATN DFA caches every N parses
        /// (0 = never clear). Each clear also forces a full garbage collection.
        /// Values are clamped to the range 0..100000.
        /// </summary>
        public static int DfaClearIntervalParses
        {
            get => _dfaClearIntervalParses;
            // Values outside the range are clamped, not rejected: -5 becomes 0 (cleanup disabled)
            // and 250000 becomes 100000.
            set => _dfaClearIntervalParses = Math.Max(0, Math.Min(100_000, value));
        }
        /// <summary>
        /// Static, so a change affects every instance and any parse already in flight that has not
        /// yet read the interval.
        /// </summary>
        private static int _dfaClearIntervalParses = 2000;

        /// <summary>Number of times DFA cleanup was triggered.</summary>
        public static long DfaClearCount => System.Threading.Interlocked.Read(ref _dfaClearCount);

        /// <summary>Number of parses counted while periodic DFA cleanup is enabled.</summary>
        public static long ParseCount => System.Threading.Interlocked.Read(ref _parseCount);

        /// <summary>
        /// Parse VBA code and return the parse result.
        /// </summary>
        public VBAParseResult Parse(string vbaCode)
        {
            return Parse(vbaCode, System.Threading.Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Parse VBA code with an explicit timeout to guard against pathological modules
        /// (e.g. deep ANTLR ATN closure recursion in huge files).
        /// </summary>
        /// <param name="vbaCode">VBA source text.</param>
        /// <param name="timeout">Max wall-clock time for the parse thread; use Timeout.InfiniteTimeSpan for no guard.</param>
        public VBAParseResult Parse(string vbaCode, TimeSpan timeout)
        {
            return Parse(vbaCode, timeout, 0);
        }

        /// <summary>
        /// Parse VBA code with an explicit timeout and a stable line-number offset.
        /// The <paramref name="lineOffset"/> is added to every token's original
        /// character-stream line number so diagnostics, symbols, and With-block
        /// ranges extracted from the ParseTree refer to absolute file lines
        /// instead of chunk-relative lines.
        /// </summary>
        /// <param name="vbaCode">VBA source text (or a chunk of it).</param>
        /// <param name="timeout">Max wall-clock time for the parse thread; use Timeout.InfiniteTimeSpan for no guard.</param>
        /// <param name="lineOffset">Zero-based line offset applied to tokens and parser contexts.</param>
        public VBAParseResult Parse(string vbaCode, TimeSpan timeout, int lineOffset)
        {
            // The timeout overloads all pass through here, so a null source always fails fast
            // before any worker task starts.
            if (vbaCode == null)
                throw new ArgumentNullException(nameof(vbaCode));

            // Without a timeout guard, parse directly on the calling thread.
            if (timeout == System.Threading.Timeout.InfiniteTimeSpan || timeout.TotalMilliseconds <= 0)
                return ParseInternal(vbaCode, lineOffset);

            // On timeout the worker keeps running and still consumes CPU until it ends; its result
            // is dropped, and a later exception from it is never observed.
            var task = System.Threading.Tasks.Task.Run(() => ParseInternal(vbaCode, lineOffset));
            bool finished = task.Wait(timeout);
            if (finished)
                return task.Result;

            // Thread.Abort is unsupported/unsafe; return a well-formed timeout result instead of hanging the caller.
            return new VBAParseResult
            {
                IsTimedOut = true,
                HasErrors = true,
                Errors = new List<VBAError>
                {
                    new VBAError
                    {
                        // The Errors list is replaced so this is the only error reported;
                        // ParseTree and Tokens stay null and callers must check IsTimedOut.
                        Message = $"Parse timed out after {timeout.TotalMilliseconds:F0} ms. The module may contain pathological code.",
                        Line = 0,
                        Column = 0
                    }
                }
            };
        }

        /// <summary>
        /// Get all tokens with their context from VBA code.
        /// </summary>
        public List<VBATokenContext> GetTokenContexts(string vbaCode)
        {
            if (vbaCode == null)
                throw new ArgumentNullException(nameof(vbaCode));

            var result = Parse(vbaCode);
            return GetTokenContexts(result);
        }

        /// <summary>
        /// Extract token context from an existing parse result.
        /// </summary>
        public List<VBATokenContext> GetTokenContexts(VBAParseResult parseResult)
        {
            if (parseResult == null)
                throw new ArgumentNullException(nameof(parseResult));

            // Timed-out results carry no tokens, so this gives an empty list rather than a null
            // dereference.
            if (parseResult.IsTimedOut || parseResult.Tokens == null)
                return new List<VBATokenContext>();

            var contexts = new List<VBATokenContext>();

            foreach (var token in parseResult.Tokens)
            {
                // Skip EOF token
                if (token.Type == TokenConstants.EOF)
                    continue;

                var context = VBATokenContext.FromToken(token, null);
                contexts.Add(context);
            }

            return contexts;
        }

        /// <summary>
        /// Get a specific token by line and column position.
        /// </summary>
        public VBATokenContext? GetContextAtPosition(string vbaCode, int line, int column)
        {
            if (vbaCode == null)
                throw new ArgumentNullException(nameof(vbaCode));

            if (line < 1)
                throw new ArgumentOutOfRangeException(nameof(line), "Line number must be >= 1");

            if (column < 0)
                throw new ArgumentOutOfRangeException(nameof(column), "Column number must be >= 0");

            var contexts = GetTokenContexts(vbaCode);

            // Find the token at the specified position
            foreach (var ctx in contexts)
            {
                // The column bound is inclusive of the end, so a caret just after the last
                // character still matches; for "Dim x" the token "x" at column 4 matches columns 4
                // and 5. The first token in stream order wins where two touch.
                if (ctx.Line == line &&
                    ctx.Column <= column &&
                    column <= ctx.Column + ctx.Text.Length)
                    return ctx;
            }

            return null;
        }

        /// <summary>
        /// Extract all symbols (Subs, Functions, Properties, Variables, Constants, etc.) from VBA code.
        /// </summary>
        public List<VBASymbolInfo> GetSymbols(string vbaCode)
        {
            if (vbaCode == null)
                throw new ArgumentNullException(nameof(vbaCode));

            var result = Parse(vbaCode);
            return GetSymbols(result);
        }

        /// <summary>
        /// Extract symbols from parse result using ParseTree walker.
        /// </summary>
        public List<VBASymbolInfo> GetSymbols(VBAParseResult parseResult)
        {
            if (parseResult == null)
                throw new ArgumentNullException(nameof(parseResult));

            if (parseResult.IsTimedOut || parseResult.ParseTree == null)
                return new List<VBASymbolInfo>();

            var walker = new ParseTreeWalker();
            var listener = new VBASymbolListener();
            walker.Walk(listener, parseResult.ParseTree);
            // Must run after the full walk, because late-bound assignments can only be resolved
            // once all declarations in the module have been seen.
            listener.ResolvePendingLateBoundAssignments();

            return listener.Symbols;
        }

        /// <summary>
        /// Extract With blocks and their object references from VBA code.
        /// </summary>
        /// <param name="vbaCode">VBA source text.</param>
        /// <returns>List of <see cref="VBAWithBlockInfo"/> with object names and token ranges.</returns>
        public List<VBAWithBlockInfo> GetWithBlocks(string vbaCode)
        {
            if (vbaCode == null)
                throw new ArgumentNullException(nameof(vbaCode));

            var result = Parse(vbaCode);
            return GetWithBlocks(result);
        }

        /// <summary>
        /// Extract With blocks from an existing parse result.
        /// </summary>
        public List<VBAWithBlockInfo> GetWithBlocks(VBAParseResult parseResult)
        {
            if (parseResult == null)
                throw new ArgumentNullException(nameof(parseResult));

            if (parseResult.IsTimedOut || parseResult.ParseTree == null)
                return new List<VBAWithBlockInfo>();

            var walker = new ParseTreeWalker();
            var listener = new VBASymbolListener();
            walker.Walk(listener, parseResult.ParseTree);
            listener.ResolvePendingLateBoundAssignments();

            return listener.WithBlocks;
        }

        /// <summary>
        /// Extract all module metadata (symbols, With blocks, Option statements)
        /// from a parse result in a single walk.
        /// </summary>
        /// <param name="parseResult">Result from Parse().</param>
        public VBAModuleExtraction ExtractModuleData(VBAParseResult parseResult)
        {
            if (parseResult == null)
                throw new ArgumentNullException(nameof(parseResult));

            var result = new VBAModuleExtraction();

            if (parseResult.IsTimedOut || parseResult.ParseTree == null)
                return result;

            var walker = new ParseTreeWalker();
            var listener = new VBASymbolListener();
            walker.Walk(listener, parseResult.ParseTree);
            listener.ResolvePendingLateBoundAssignments();

            result.Symbols = listener.Symbols;
            result.WithBlocks = listener.WithBlocks;
            result.ModuleOptions = listener.ModuleOptions;
            return result;
        }

        /// <summary>
        /// When <c>true</c> (the default) the parser uses a two-stage strategy:
        /// it first attempts an SLL (context-free) parse using <see cref="BailErrorStrategy"/>,
        /// and only falls back to the slower LL (context-sensitive) mode with the
        /// default error strategy and error reporting when the SLL pass fails.
        ///
        /// When <c>false</c>, every parse runs in LL mode with error reporting.
        /// </summary>
        public bool UseTwoStagePrediction { get; set; } = true;

        /// <summary>
        /// Lexer and parser errors share one listener, so Errors holds both in the order they were
        /// reported.
        /// </summary>
        private VBAParseResult ParseInternal(string vbaCode, int lineOffset)
        {
            var inputStream = new AntlrInputStream(vbaCode);
            var lexer = new VBALexer(inputStream);
            var errorListener = new VBAErrorListener();
            lexer.RemoveErrorListeners();
            lexer.AddErrorListener(errorListener);
            var tokenStream = new CommonTokenStream(lexer);
            // Fill lexes the whole input now, so lexer errors are recorded even if the parser
            // later bails out.
            tokenStream.Fill();

            // Rebase token line numbers BEFORE the parser consumes them, so any
            // state the parser listener bakes from tokens (return-variable
            // declaration stack positions, With-block start lines, symbol lines)
            // already carries the chunk's absolute offset.
            if (lineOffset != 0)
            {
                foreach (var token in tokenStream.GetTokens())
                {
                    // Only tokens that allow writing are rebased; any other token type keeps its
                    // chunk-relative line.
                    if (token is IWritableToken writableToken)
                        writableToken.Line = token.Line + lineOffset;
                }

                // Fill has already recorded the lexer's errors with chunk-relative lines.
                foreach (var error in errorListener.Errors)
                    error.Line += lineOffset;
            }

            var parser = new Generated.VBAParser(tokenStream);
            // With no listener in stage 1, the SLL attempt reports nothing, so a failed first pass
            // never leaves duplicate errors behind.
            parser.RemoveErrorListeners();

            bool usedFullContext = false;
            IParseTree tree;

            if (UseTwoStagePrediction)
            {
                // Stage 1: SLL mode — context-free, cheap, handles the vast majority
                // of well-formed code.
                parser.Interpreter.PredictionMode = PredictionMode.SLL;
                // Bail makes the first syntax error throw instead of recovering, so an SLL failure
                // is detected at once and handed to the LL pass.
                parser.ErrorHandler = new BailErrorStrategy();

                try
                {
                    tree = parser.startRule();
                }
                catch (ParseCanceledException)
                {
                    // SLL failed — fall through to LL below.
                    tree = null;
                }
                catch (RecognitionException)
                {
                    tree = null;
                }

                if (tree == null)
                {
                    // Stage 2: restore LL mode with default strategy and error
                    // reporting, then re-run.
                    usedFullContext = true;
                    // Reset rewinds the token stream to its start; without it the LL pass would
                    // begin where SLL stopped.
                    parser.Reset();
                    parser.AddErrorListener(errorListener);
                    parser.ErrorHandler = new DefaultErrorStrategy();
                    parser.Interpreter.PredictionMode = PredictionMode.LL;
                    // The LL pass does not stop at the first error: the default strategy recovers
                    // and reports each error through the shared listener.
                    tree = parser.startRule();
                }
            }
            else
            {
                // No two-stage optimisation: always run full LL with error reporting.
                parser.AddErrorListener(errorListener);
                tree = parser.startRule();
            }

            // Periodic DFA cleanup every DfaClearIntervalParses parses, to bound
            // DFA growth on very large corpora at the cost of an occasional re-warm.
            int dfaClearInterval = _dfaClearIntervalParses; // Read once to avoid TOCTOU race
            // The counter only advances while cleanup is enabled, so ParseCount freezes at 0
            // interval. With the default 2000, the 2000th, 4000th, and later parses clear the
            // caches.
            if (dfaClearInterval > 0 &&
                System.Threading.Interlocked.Increment(ref _parseCount) % dfaClearInterval == 0)
            {
                // The DFA caches are shared by every lexer and parser instance of the generated
                // types, so clearing here slows concurrent parses until the caches warm again.
                lexer.Interpreter.ClearDFA();
                parser.Interpreter.ClearDFA();
                System.Threading.Interlocked.Increment(ref _dfaClearCount);

                // Aggressive GC to reclaim DFA garbage.
                GC.Collect(2, GCCollectionMode.Forced, blocking: true);
            }

            return new VBAParseResult
            {
                ParseTree = tree,
                Tokens = tokenStream.GetTokens(),
                Errors = errorListener.Errors,
                HasErrors = errorListener.Errors.Count > 0,
                UsedFullContextFallback = usedFullContext
            };
        }
    }

    /// <summary>
    /// Result of all module-level extractions performed in a single walk.
    /// </summary>
    public class VBAModuleExtraction
    {
        public List<VBASymbolInfo> Symbols { get; set; } = new List<VBASymbolInfo>();
        public List<VBAWithBlockInfo> WithBlocks { get; set; } = new List<VBAWithBlockInfo>();
        public VBAModuleOptionsInfo ModuleOptions { get; set; } = new VBAModuleOptionsInfo();
    }
}
