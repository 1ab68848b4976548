// Stand-in for the Office VBA editor (VBE) and the Office application that hosts it. The real VBE
// is a host program that cannot run here; these plain classes offer the members the add-in reaches
// late-bound (see ../shared/vbe-standin.md), keep real state and fail with COMException as COM does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace VbeStandIn
{
    /// <summary>The VBA editor: its projects, windows, command bars and active code pane.</summary>
    public class VBE
    {
        private CodePane? _activeCodePane;

        public VBE()
        {
            VBProjects = new VBProjects(this);
            MainWindow = new Window(WindowType.MainWindow, "Microsoft Visual Basic for Applications");
            Windows = new Windows();
            Windows.Add(new Window(WindowType.Immediate, "Immediate"));
        }

        public VBProjects VBProjects { get; }

        public Window MainWindow { get; }

        public Windows Windows { get; }

        public CommandBars CommandBars { get; } = new CommandBars();

        public VBComponent? SelectedVBComponent { get; private set; }

        public CodePane? ActiveCodePane
        {
            get => _activeCodePane;
            set
            {
                _activeCodePane = value;
                SelectedVBComponent = value?.CodeModule.Parent;
                if (value != null && !Windows.Contains(value.Window))
                {
                    Windows.Add(value.Window);
                }
            }
        }

        public Window ActiveWindow => _activeCodePane?.Window ?? MainWindow;
    }

    /// <summary>Window.Type values of the VBE (vbext_WindowType).</summary>
    public static class WindowType
    {
        public const int CodeWindow = 0;
        public const int Immediate = 5;
        public const int MainWindow = 12;
    }

    public class Window
    {
        private static int _nextHandle = 0x10000;

        public Window(int type, string caption)
        {
            Type = type;
            Caption = caption;
            HWnd = System.Threading.Interlocked.Increment(ref _nextHandle);
        }

        public int Type { get; }

        public string Caption { get; }

        public int HWnd { get; }

        public bool Visible { get; set; }

        public bool HasFocus { get; private set; }

        public void SetFocus()
        {
            HasFocus = true;
        }
    }

    public class Windows
    {
        private readonly List<Window> _items = new List<Window>();

        public int Count => _items.Count;

        public Window Item(int index) => Collection.At(_items, index);

        internal void Add(Window window) => _items.Add(window);

        internal bool Contains(Window window) => _items.Contains(window);
    }

    /// <summary>The command bars; the host adds the controls it offers with Add.</summary>
    public class CommandBars
    {
        private readonly List<CommandBarControl> _controls = new List<CommandBarControl>();

        public CommandBarControl Add(int id, string caption, Action onAction)
        {
            var control = new CommandBarControl(id, caption, onAction);
            _controls.Add(control);
            return control;
        }

        /// <summary>The first control matching every criterion given, or null.</summary>
        public CommandBarControl? FindControl(object? Type = null, object? Id = null, object? Tag = null, object? Visible = null)
        {
            return _controls.FirstOrDefault(c =>
                (!IsGiven(Id) || c.Id == Convert.ToInt32(Id)) &&
                (!IsGiven(Tag) || string.Equals(c.Tag, Convert.ToString(Tag), StringComparison.Ordinal)));
        }

        private static bool IsGiven(object? value) => value != null && !(value is System.Reflection.Missing);
    }

    public class CommandBarControl
    {
        private readonly Action _onAction;

        public CommandBarControl(int id, string caption, Action onAction)
        {
            Id = id;
            Caption = caption;
            _onAction = onAction;
        }

        public int Id { get; }

        public string Caption { get; }

        public string Tag { get; set; } = string.Empty;

        public void Execute()
        {
            _onAction();
        }
    }

    /// <summary>An Office application (Excel, Access, PowerPoint) with its VBE.</summary>
    public class Application
    {
        public Application(string name, VBE vbe)
        {
            Name = name;
            VBE = vbe;
        }

        public string Name { get; }

        public VBE VBE { get; }

        /// <summary>Keystrokes received, in order.</summary>
        public List<string> ReceivedKeys { get; } = new List<string>();

        public void SendKeys(string keys, bool wait)
        {
            ReceivedKeys.Add(keys);
        }
    }

    /// <summary>The VBE's AddIn object handed to OnConnection.</summary>
    public class AddIn
    {
        public AddIn(string progId)
        {
            ProgId = progId;
        }

        public string ProgId { get; }

        public object? Object { get; set; }
    }

    internal static class Collection
    {
        /// <summary>1-based item of a VBE collection; a bad index fails as COM does.</summary>
        public static T At<T>(IList<T> items, int index)
        {
            if (index < 1 || index > items.Count)
            {
                throw new COMException("Subscript out of range", unchecked((int)0x800A0009));
            }

            return items[index - 1];
        }
    }
}
