// Stand-in for the VBE's project object model (VBProjects, VBProject, VBComponents, VBComponent,
// CodeModule, CodePane): module code is held as real lines and edited for real. Lines and
// columns are 1-based, as in the VBE.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace VbeStandIn
{
    public class VBProjects
    {
        private readonly List<VBProject> _items = new List<VBProject>();

        internal VBProjects(VBE vbe)
        {
            VBE = vbe;
        }

        public VBE VBE { get; }

        public int Count => _items.Count;

        public VBProject Item(int index) => Collection.At(_items, index);

        public VBProject Add(string name)
        {
            var project = new VBProject(this, name);
            _items.Add(project);
            return project;
        }

        public void Remove(VBProject project)
        {
            _items.Remove(project);
        }
    }

    public class VBProject
    {
        internal VBProject(VBProjects collection, string name)
        {
            VBE = collection.VBE;
            Name = name;
            VBComponents = new VBComponents(this);
        }

        public VBE VBE { get; }

        public string Name { get; set; }

        public VBComponents VBComponents { get; }

        /// <summary>100 for a host project; the add-in reads 2 as an add-in project.</summary>
        public int Type { get; set; } = 100;

        /// <summary>1 when the project is locked for viewing.</summary>
        public int Protection { get; set; }
    }

    /// <summary>VBComponent.Type values (vbext_ComponentType).</summary>
    public static class ComponentType
    {
        public const int StdModule = 1;
        public const int ClassModule = 2;
        public const int MSForm = 3;
        public const int Document = 100;
    }

    public class VBComponents
    {
        private readonly List<VBComponent> _items = new List<VBComponent>();

        internal VBComponents(VBProject parent)
        {
            Parent = parent;
        }

        public VBProject Parent { get; }

        public int Count => _items.Count;

        public VBComponent Item(int index) => Collection.At(_items, index);

        public VBComponent Item(string name)
        {
            return _items.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
                ?? throw new COMException("Subscript out of range", unchecked((int)0x800A0009));
        }

        /// <summary>Adds an empty component named like the VBE does (Module1, Class1, UserForm1).</summary>
        public VBComponent Add(int componentType)
        {
            var prefix = componentType == ComponentType.ClassModule ? "Class" : componentType == ComponentType.MSForm ? "UserForm" : "Module";
            var number = 1;
            while (_items.Any(c => string.Equals(c.Name, prefix + number, StringComparison.OrdinalIgnoreCase)))
            {
                number++;
            }

            return Add(prefix + number, componentType, string.Empty);
        }

        /// <summary>
        /// Imports an exported .bas, .cls or .frm file: the VERSION line, the BEGIN…END block and the
        /// Attribute lines of its header are not code; VB_Name names the component.
        /// </summary>
        public VBComponent Import(string fileName)
        {
            var lines = File.ReadAllLines(fileName).ToList();
            var name = Path.GetFileNameWithoutExtension(fileName);
            var start = 0;
            if (start < lines.Count && lines[start].StartsWith("VERSION ", StringComparison.OrdinalIgnoreCase))
            {
                start++;
            }

            if (start < lines.Count && lines[start].TrimStart().StartsWith("Begin", StringComparison.OrdinalIgnoreCase))
            {
                for (var depth = 0; start < lines.Count; start++)
                {
                    var word = lines[start].Trim().Split(' ')[0];
                    depth += word.Equals("Begin", StringComparison.OrdinalIgnoreCase) || word.Equals("BeginProperty", StringComparison.OrdinalIgnoreCase) ? 1
                        : word.Equals("End", StringComparison.OrdinalIgnoreCase) || word.Equals("EndProperty", StringComparison.OrdinalIgnoreCase) ? -1 : 0;
                    if (depth == 0)
                    {
                        start++;
                        break;
                    }
                }
            }

            // Only Attribute lines directly under the header are dropped here; Attribute lines
            // inside procedures stay in the code, whereas the VBE hides those as well. A VB_Name
            // already taken by another component is also kept as is, so two components can share a
            // name, where the VBE renames the import.
            for (; start < lines.Count && lines[start].StartsWith("Attribute ", StringComparison.OrdinalIgnoreCase); start++)
            {
                var match = Regex.Match(lines[start], "^Attribute VB_Name = \"(.*)\"", RegexOptions.IgnoreCase);
                if (match.Success)
                {
                    name = match.Groups[1].Value;
                }
            }

            var extension = Path.GetExtension(fileName).ToLowerInvariant();
            var type = extension == ".cls" ? ComponentType.ClassModule : extension == ".frm" ? ComponentType.MSForm : ComponentType.StdModule;
            return Add(name, type, string.Join("\r\n", lines.Skip(start)));
        }

        public void Remove(VBComponent component)
        {
            _items.Remove(component);
        }

        private VBComponent Add(string name, int componentType, string code)
        {
            var component = new VBComponent(this, name, componentType);
            if (code.Length > 0)
            {
                component.CodeModule.InsertLines(1, code);
            }

            _items.Add(component);
            return component;
        }
    }

    public class VBComponent
    {
        internal VBComponent(VBComponents collection, string name, int type)
        {
            Collection = collection;
            Name = name;
            Type = type;
            CodeModule = new CodeModule(this);
        }

        public VBComponents Collection { get; }

        public string Name { get; set; }

        public int Type { get; }

        public CodeModule CodeModule { get; }
    }

    public class CodeModule
    {
        private static readonly Regex ProcedureStart = new Regex(
            @"^\s*(?:(?:Public|Private|Friend)\s+)?(?:Static\s+)?(?:Sub|Function|Property\s+(?:Get|Let|Set))\s+([A-Za-z_][A-Za-z0-9_]*)",
            RegexOptions.IgnoreCase);

        private static readonly Regex ProcedureEnd = new Regex(@"^\s*End\s+(?:Sub|Function|Property)\b", RegexOptions.IgnoreCase);

        private readonly List<string> _lines = new List<string>();

        internal CodeModule(VBComponent parent)
        {
            Parent = parent;
            CodePane = new CodePane(this);
        }

        public VBComponent Parent { get; }

        public CodePane CodePane { get; }

        public int CountOfLines => _lines.Count;

        /// <summary>The lines joined with CRLF, without a trailing CRLF.</summary>
        public string Lines(int startLine, int count)
        {
            CheckRange(startLine, count);
            return string.Join("\r\n", _lines.Skip(startLine - 1).Take(count));
        }

        public void ReplaceLine(int line, string code)
        {
            CheckRange(line, 1);
            _lines.RemoveAt(line - 1);
            _lines.InsertRange(line - 1, Split(code));
        }

        public void DeleteLines(int startLine, int count)
        {
            CheckRange(startLine, count);
            _lines.RemoveRange(startLine - 1, count);
        }

        /// <summary>Inserts the text's lines before the given line; CountOfLines + 1 or more appends.</summary>
        public void InsertLines(int line, string code)
        {
            if (line < 1)
            {
                throw new COMException("Invalid procedure call or argument", unchecked((int)0x800A0005));
            }

            _lines.InsertRange(Math.Min(line, _lines.Count + 1) - 1, Split(code));
        }

        /// <summary>Name of the Sub, Function or Property whose lines hold the given line, or "".</summary>
        public string ProcOfLine(int line, int procKind)
        {
            CheckRange(line, 1);
            for (var start = line; start >= 1; start--)
            {
                if (start < line && ProcedureEnd.IsMatch(_lines[start - 1]))
                {
                    break;
                }

                var match = ProcedureStart.Match(_lines[start - 1]);
                if (match.Success)
                {
                    return match.Groups[1].Value;
                }
            }

            return string.Empty;
        }

        private void CheckRange(int startLine, int count)
        {
            if (startLine < 1 || count < 0 || startLine + count - 1 > _lines.Count)
            {
                throw new COMException("Invalid procedure call or argument", unchecked((int)0x800A0005));
            }
        }

        private static string[] Split(string code) => code.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
    }

    public class CodePane
    {
        private int _startLine = 1, _startColumn = 1, _endLine = 1, _endColumn = 1;

        internal CodePane(CodeModule codeModule)
        {
            CodeModule = codeModule;
            Window = new Window(WindowType.CodeWindow, codeModule.Parent.Name + " (Code)");
        }

        public CodeModule CodeModule { get; }

        public Window Window { get; }

        public int TopLine { get; set; } = 1;

        /// <summary>
        /// This stub's value is settable and starts at 40; in the VBE it is read-only and follows
        /// the height of the code window.
        /// </summary>
        public int CountOfVisibleLines { get; set; } = 40;

        public void GetSelection(out int startLine, out int startColumn, out int endLine, out int endColumn)
        {
            startLine = _startLine;
            startColumn = _startColumn;
            endLine = _endLine;
            endColumn = _endColumn;
        }

        public void SetSelection(int startLine, int startColumn, int endLine, int endColumn)
        {
            if (startLine < 1 || startColumn < 1 || endLine < startLine || Math.Max(startLine, endLine) > Math.Max(1, CodeModule.CountOfLines))
            {
                throw new COMException("Invalid procedure call or argument", unchecked((int)0x800A0005));
            }

            _startLine = startLine;
            _startColumn = startColumn;
            _endLine = endLine;
            _endColumn = endColumn;
        }

        /// <summary>Opens the pane's window and makes it the VBE's active code pane.</summary>
        public void Show()
        {
            Window.Visible = true;
            CodeModule.Parent.Collection.Parent.VBE.ActiveCodePane = this;
        }
    }
}
