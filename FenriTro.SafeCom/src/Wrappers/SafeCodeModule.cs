using System;
using System.Reflection;
using System.Runtime.InteropServices;
using FenriTro.Diagnostics;

namespace FenriTro.SafeCom.Wrappers
{
    /// <summary>
    /// Wraps one CodeModule COM object. Each member checks disposal first, then does its COM calls
    /// inside a guard scope, so every late-bound call runs under _comGuard.
    /// </summary>
    public sealed class SafeCodeModule : SafeComWrapper<object>
    {
        private readonly IComGuard _comGuard;

        // The COM object is VBComponent.CodeModule, obtained from VBComponent.CodeModule. 
        // It is technically an owned COM object in the sense that we should release it.
        public SafeCodeModule(object codeModule, IComGuard comGuard, ILeakTracker leakTracker)
            : base(codeModule, OwnershipKind.Owned, leakTracker)
        {
            // The guard is needed by every member, so a null one is rejected here rather than on
            // first use.
            _comGuard = comGuard ?? throw new ArgumentNullException(nameof(comGuard));
        }

        /// <summary>
        /// Gets the total number of lines in the code module.
        /// </summary>
        public int CountOfLines
        {
            get
            {
                ThrowIfDisposed();
                using (_comGuard.EnterComScope())
                {
                    try
                    {
                        // The calls are late bound through dynamic, so a misspelled member name
                        // fails only at run time.
                        dynamic module = Target;
                        return (int)module.CountOfLines;
                    }
                    catch (Exception ex) when (SafeVbe.IsComException(ex))
                    {
                        throw new ComAccessException("Failed to access CodeModule.CountOfLines.", ex)
                        {
                            ResourceId = ResourceId,
                            Operation = "get_CountOfLines"
                        };
                    }
                }
            }
        }

        // ================================================================
        // READ METHODS
        // ================================================================

        /// <summary>
        /// Reads all code from the module as a single string.
        /// Lines are separated by CrLf (Chr(13) + Chr(10)).
        /// </summary>
        public string GetAllCode()
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    // A module with no lines returns the empty string without calling Lines, so
                    // Lines is never asked for a count of zero.
                    int lineCount = CountOfLines;
                    if (lineCount == 0)
                    {
                        return string.Empty;
                    }

                    dynamic module = Target;
                    return (string)module.Lines(1, lineCount);
                }
                catch (ComAccessException)
                {
                    // CountOfLines already wraps its own failure. Rethrowing keeps that exception,
                    // with its "get_CountOfLines" operation, instead of wrapping it a second time.
                    throw;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to read code from CodeModule.", ex)
                    {
                        ResourceId = ResourceId,
                        Operation = "GetAllCode"
                    };
                }
            }
        }

        /// <summary>
        /// Replaces the entire code in the module by computing the minimal 
        /// diff (common prefix and suffix) and only replacing the changed sub-range.
        /// </summary>
        public void ReplaceAllCode(string content)
        {
            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    int lineCount = module.CountOfLines;
                    string currentCode = lineCount > 0 ? module.Lines(1, lineCount) : string.Empty;

                    // Both texts are split the same way, so CR, LF and CRLF all compare as one
                    // break. A text that ends in a break gets an empty last element on both sides.
                    // A module of one blank line holds one empty line, not none.
                    string[] currentLines = lineCount > 0 && string.IsNullOrEmpty(currentCode) ? new[] { string.Empty } : SplitLines(currentCode);
                    string[] newLines = SplitLines(content);

                    // Counts the leading lines that match exactly, compared ordinally, so case and
                    // culture differences count as changes.
                    int commonPrefix = 0;
                    int maxCommon = Math.Min(currentLines.Length, newLines.Length);
                    while (commonPrefix < maxCommon &&
                           string.Equals(currentLines[commonPrefix], newLines[commonPrefix], StringComparison.Ordinal))
                    {
                        commonPrefix++;
                    }

                    int commonSuffix = 0;
                    // The suffix is bounded by what is left after the prefix, so the two matched
                    // regions never overlap. Example: old A,B,C,D and new A,X,D give prefix 1 and
                    // maxSuffix min(3,2)=2. The suffix stops at 1 (D).
                    int maxSuffix = Math.Min(currentLines.Length - commonPrefix, newLines.Length - commonPrefix);
                    while (commonSuffix < maxSuffix &&
                           string.Equals(currentLines[currentLines.Length - 1 - commonSuffix],
                                         newLines[newLines.Length - 1 - commonSuffix],
                                         StringComparison.Ordinal))
                    {
                        commonSuffix++;
                    }

                    // These are the lines changed between prefix and suffix. In the example old
                    // has 4-1-1=2 (B,C) and new has 3-1-1=1 (X), starting at line 2.
                    int oldChangedCount = currentLines.Length - commonPrefix - commonSuffix;
                    int newChangedCount = newLines.Length - commonPrefix - commonSuffix;

                    // Identical texts make no COM call, so the module is left untouched.
                    if (oldChangedCount == 0 && newChangedCount == 0)
                    {
                        return;
                    }

                    // Module lines are 1-based, so the first changed line is one past the prefix
                    // count.
                    int startLine = commonPrefix + 1;

                    // A one-for-one change is a single ReplaceLine call instead of a delete
                    // followed by an insert.
                    if (oldChangedCount == 1 && newChangedCount == 1)
                    {
                        module.ReplaceLine(startLine, newLines[commonPrefix]);
                        return;
                    }

                    if (oldChangedCount > 0)
                    {
                        // The delete must run before the insert at the same startLine. Otherwise
                        // the new lines would be deleted in place of the old ones.
                        module.DeleteLines(startLine, oldChangedCount);
                    }

                    if (newChangedCount > 0)
                    {
                        // The changed lines are joined with CRLF and no trailing break, so
                        // InsertLines adds exactly newChangedCount lines.
                        module.InsertLines(startLine, JoinLines(newLines, commonPrefix, newChangedCount));
                    }
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to replace code in CodeModule.", ex)
                    {
                        ResourceId = ResourceId,
                        Operation = "ReplaceAllCode"
                    };
                }
            }
        }

        /// <summary>
        /// Gets a single line of code (1-based).
        /// Returns null if the line number is out of range.
        /// </summary>
        public string GetLine(int line)
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    int totalLines = module.CountOfLines;
                    if (line < 1 || line > totalLines)
                    {
                        // An out-of-range line returns null without calling Lines. A COM failure
                        // below also returns null, so callers cannot tell the two cases apart.
                        return null;
                    }

                    return module.Lines(line, 1);
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets a range of lines from the module. Returns an array of strings
        /// split on Chr(13) + Chr(10). Returns null if the range is entirely out of bounds.
        /// </summary>
        public string[] GetLines(int startLine, int count)
        {
            if (startLine < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(startLine));
            }

            if (count < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(count));
            }

            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    int totalLines = module.CountOfLines;
                    if (startLine > totalLines)
                    {
                        return null;
                    }

                    // Trims the count to the end of the module. Example: 10 lines, start 8 and
                    // count 5 give min(5, 3) = 3.
                    int clampedCount = Math.Min(count, totalLines - startLine + 1);
                    string fetched = module.Lines(startLine, clampedCount);
                    // The result is split like ReplaceAllCode input, so a fetched text ending in a
                    // break yields an extra empty element; a single blank line is one empty line,
                    // although SplitLines gives none for an empty text.
                    return string.IsNullOrEmpty(fetched) ? new[] { string.Empty } : SplitLines(fetched);
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Replaces a single line (1-based), or clears it if text is empty.
        /// Returns true if the line was successfully replaced, false otherwise.
        /// </summary>
        public bool TryReplaceLine(int line, string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            if (line < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(line));
            }

            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    int totalLines = module.CountOfLines;
                    if (line > totalLines)
                    {
                        // Past the end nothing is written and false is returned. Only a line below
                        // 1 throws.
                        return false;
                    }

                    if (text.Length == 0)
                    {
                        // An empty line is cleared by deleting it and inserting an empty line in
                        // its place. The line count stays the same.
                        module.DeleteLines(line, 1);
                        module.InsertLines(line, string.Empty);
                    }
                    else
                    {
                        module.ReplaceLine(line, text);
                    }

                    return true;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Splits a line and replaces the substring from startColumn to endColumn.
        /// Replaces the current line atomically: ReplaceLine(line, left + replacement + right).
        /// Throws ComAccessException if the operation fails.
        /// </summary>
        public void ReplaceWordAt(int line, int startColumn, int endColumn, string replacement)
        {
            if (replacement == null)
            {
                throw new ArgumentNullException(nameof(replacement));
            }

            if (line < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(line));
            }

            if (startColumn < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(startColumn));
            }

            if (endColumn < startColumn)
            {
                throw new ArgumentOutOfRangeException(nameof(endColumn));
            }

            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    int totalLines = module.CountOfLines;
                    if (line > totalLines)
                    {
                        // This is raised without an inner exception. It is passed on unchanged by
                        // the ComAccessException catch below.
                        throw new ComAccessException($"Line {line} is out of range (module has {totalLines} lines).")
                        {
                            ResourceId = ResourceId,
                            Operation = "ReplaceWordAt"
                        };
                    }

                    string lineText = module.Lines(line, 1) ?? string.Empty;
                    // Columns are 1-based and endColumn is exclusive. Example: "Dim foo" with
                    // start 5 and end 8 gives left 4 and right 7, producing "Dim " + replacement.
                    // Both are clamped to the line length, so columns past the end append.
                    int left = Math.Min(startColumn - 1, lineText.Length);
                    int right = Math.Min(endColumn - 1, lineText.Length);

                    // The whole line is rebuilt and written with one ReplaceLine. The module never
                    // holds a half-edited line.
                    string newLine = lineText.Substring(0, left) + replacement + lineText.Substring(right);
                    module.ReplaceLine(line, newLine);
                }
                catch (ComAccessException)
                {
                    // Keeps the range error above as it is, rather than letting the COM filter
                    // below handle it.
                    throw;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to replace word in CodeModule line.", ex)
                    {
                        ResourceId = ResourceId,
                        Operation = "ReplaceWordAt"
                    };
                }
            }
        }

        /// <summary>
        /// Inserts lines of code at the specified position (1-based).
        /// </summary>
        public void InsertLines(int line, string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException(nameof(text));
            }

            if (line < 1)
            {
                throw new ArgumentOutOfRangeException(nameof(line));
            }

            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    // The line is not checked against CountOfLines here. Any range error comes
                    // from the COM call and is wrapped.
                    module.InsertLines(line, text);
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    throw new ComAccessException("Failed to insert lines into CodeModule.", ex)
                    {
                        ResourceId = ResourceId,
                        Operation = "InsertLines"
                    };
                }
            }
        }

        /// <summary>
        /// Gets the CodePane COM object for this module.
        /// Returns null if the COM access fails.
        /// </summary>
        public SafeCodePane GetCodePane(ILeakTracker leakTracker)
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    // CodePane is read by reflection InvokeMember on the runtime COM type rather
                    // than through dynamic. A null result gives null, not a wrapper.
                    object codePaneComObject = Target.GetType().InvokeMember(
                        "CodePane",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null,
                        Target,
                        null);
                    // The new wrapper shares this guard but uses the leak tracker passed by the
                    // caller.
                    return codePaneComObject != null
                        ? new SafeCodePane(codePaneComObject, _comGuard, leakTracker)
                        : null;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the procedure name at the specified line (1-based).
        /// Returns null if the line is outside any procedure or if access fails.
        /// </summary>
        public string GetProcedureName(int line)
        {
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    dynamic module = Target;
                    string procName = module.ProcOfLine(line, 0);
                    // An empty name from ProcOfLine is turned into null, so callers test only for
                    // null.
                    return string.IsNullOrEmpty(procName) ? null : procName;
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Gets the parent component identity (project name and module name)
        /// of this CodeModule via VBComponent.Parent.
        /// Returns false if the value could not be determined or if access fails.
        /// </summary>
        public bool TryGetComponentIdentity(out string projectName, out string moduleName)
        {
            // The outputs are reset first, so every false return, and any exception after this
            // point, leaves both names null.
            projectName = null;
            moduleName = null;
            ThrowIfDisposed();
            using (_comGuard.EnterComScope())
            {
                try
                {
                    // Parent of the CodeModule is the owning component. Its Name is the module
                    // name.
                    object parentComponent = Target.GetType().InvokeMember(
                        "Parent",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null,
                        Target,
                        null);

                    if (parentComponent == null)
                    {
                        return false;
                    }

                    object nameObj = parentComponent.GetType().InvokeMember(
                        "Name",
                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty,
                        null,
                        parentComponent,
                        null);
                    moduleName = nameObj != null ? nameObj.ToString() : null;

                    projectName = SafeVbe.GetProjectNameFromVBComponent(parentComponent);

                    // Returns true only when both names are non-empty. A partial result returns
                    // false, though the out values keep what was read.
                    return !string.IsNullOrEmpty(moduleName) && !string.IsNullOrEmpty(projectName);
                }
                catch (Exception ex) when (SafeVbe.IsComException(ex))
                {
                    return false;
                }
            }
        }

        // ----- Helper split / join methods -----

        private static string[] SplitLines(string text)
        {
            // Null and empty text give zero lines, not one empty line. ReplaceAllCode relies on
            // this for an empty module.
            if (string.IsNullOrEmpty(text))
            {
                return Array.Empty<string>();
            }

            System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
            int start = 0;
            for (int i = 0; i < text.Length;)
            {
                char c = text[i];
                if (c == '\r' || c == '\n')
                {
                    list.Add(text.Substring(start, i - start));
                    // A CR directly followed by LF is skipped as one break. A lone CR or a lone LF
                    // each counts as a break of its own.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
                    {
                        i++;
                    }
                    i++;
                    start = i;
                }
                else
                {
                    i++;
                }
            }

            // The text after the last break is always added. Example: "A\r\nB\r\n" gives
            // ["A","B",""].
            list.Add(text.Substring(start));
            return list.ToArray();
        }

        private static string JoinLines(string[] lines, int start, int count)
        {
            // A count of zero or less gives the empty string.
            if (count <= 0)
            {
                return string.Empty;
            }

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int end = start + count;
            for (int i = start; i < end; i++)
            {
                if (i > start)
                {
                    sb.Append("\r\n");
                }

                sb.Append(lines[i]);
            }

            return sb.ToString();
        }

        protected override void ReleaseComObject(object comObject)
        {
            // Only real COM objects are released. Marshal.ReleaseComObject throws on a plain
            // managed object.
            if (comObject != null && Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }
    }
}
