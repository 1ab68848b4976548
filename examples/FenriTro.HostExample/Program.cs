using System;
using System.IO;
using System.Linq;
using System.Reflection;
using FenriTro.ComShim;
using Microsoft.Win32;
using VbeStandIn;

namespace FenriTro.HostExample
{
    /// <summary>
    /// Does the VBE's part: loads a project from a folder of exported modules into the VBE
    /// stand-in, registers and loads the add-in as the VBE finds it, acts as a user would, shuts
    /// the add-in down and prints its log.
    /// </summary>
    internal static class Program
    {
        private const string ProgId = "FenriTro.AddIn";
        /// <summary>
        /// Each step pumps the loop for this long, and posted callbacks run only while it pumps, so
        /// a shorter wait may leave the add-in's reaction to one step unrun when the next step
        /// begins.
        /// </summary>
        private static readonly TimeSpan PollWait = TimeSpan.FromSeconds(2.5);

        private static int Main(string[] args)
        {
            // Exit code 2 means bad usage; the whole run needs exactly one argument that names an
            // existing folder.
            if (args.Length != 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("usage: mono FenriTro.HostExample.exe <folder of .bas/.cls/.frm files>");
                return 2;
            }

            // The delegate runs on a new STA thread and is waited for, and any exception it throws
            // is rethrown here wrapped in an AggregateException, so 0 is returned only after a run
            // that did not throw.
            MessageLoop.RunOnStaThread(loop => Run(loop, args[0]));
            return 0;
        }

        private static void Run(MessageLoop loop, string folder)
        {
            var vbe = new VBE();
            var project = vbe.VBProjects.Add("SampleProject");
            // Extensions are compared in lower case and the paths are sorted, so the import order
            // stays fixed from run to run; the component name comes from the file's VB_Name
            // attribute where it has one.
            foreach (var file in Directory.GetFiles(folder).Where(f => new[] { ".bas", ".cls", ".frm" }.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f))
            {
                var component = project.VBComponents.Import(file);
                Console.WriteLine($"VBE: imported {component.Name} ({component.CodeModule.CountOfLines} lines)");
            }

            // Registration comes before the lookup below, which throws if the Addins key is
            // missing.
            AddinConnect.RegisterClass(typeof(AddinConnect));
            var addin = CreateRegisteredAddIn(out var logPath);
            // The log's current length (0 when there is no log yet) marks where this run's lines
            // begin; the reader seeks past it at the end.
            var logStart = File.Exists(logPath) ? new FileInfo(logPath).Length : 0;
            Array custom = Array.Empty<object>();

            Console.WriteLine("VBE: loading the add-in");
            // Startup order as the host makes it: OnConnection with the VBE object, then
            // OnStartupComplete, both sharing the same empty custom array.
            addin.OnConnection(vbe, ext_ConnectMode.ext_cm_Startup, new AddIn(ProgId), ref custom);
            addin.OnStartupComplete(ref custom);
            loop.Pump(PollWait);

            Console.WriteLine("User: opens the VBE window");
            vbe.MainWindow.Visible = true;
            loop.Pump(PollWait);

            var module = project.VBComponents.Item("Module1").CodeModule;
            Console.WriteLine("User: activates Module1");
            module.CodePane.Show();
            loop.Pump(PollWait);

            // First throws if no line of Module1 starts with "total = ", and Item("Module1")
            // throws a COMException if the folder has no Module1, so the sample folder must
            // contain both.
            var line = Enumerable.Range(1, module.CountOfLines).First(n => module.Lines(n, 1).Trim().StartsWith("total = "));
            var text = module.Lines(line, 1);
            Console.WriteLine($"User: mistypes a variable on line {line} of Module1");
            // Replace changes every "total = " on that line, and the original text is kept so the
            // next step can restore it exactly.
            module.ReplaceLine(line, text.Replace("total = ", "totl = "));
            loop.Pump(PollWait);

            Console.WriteLine("User: corrects it and adds a procedure to Module1");
            module.ReplaceLine(line, text);
            // Appending at CountOfLines + 1 adds a blank line, the Sub line, the Debug.Print line
            // and End Sub, so End Sub becomes the module's last line.
            module.InsertLines(module.CountOfLines + 1, "\r\nPublic Sub Reset()\r\n    Debug.Print \"reset\"\r\nEnd Sub");
            loop.Pump(PollWait);

            Console.WriteLine("User: moves the caret into Reset");
            // CountOfLines - 1 is the Debug.Print line; column 5 is its first character after the
            // four-space indent, which puts the caret inside Reset.
            module.CodePane.SetSelection(module.CountOfLines - 1, 5, module.CountOfLines - 1, 5);
            loop.Pump(PollWait);

            Console.WriteLine("VBE: shutting down");
            // OnBeginShutdown precedes OnDisconnection, and the class is unregistered only after
            // the add-in has been disconnected.
            addin.OnBeginShutdown(ref custom);
            addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
            AddinConnect.UnregisterClass(typeof(AddinConnect));

            Console.WriteLine("---- add-in log ----");
            // FileShare.ReadWrite allows the log to be opened even while another handle still has
            // it open for writing.
            using var reader = new StreamReader(new FileStream(logPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            reader.BaseStream.Seek(logStart, SeekOrigin.Begin);
            Console.Write(reader.ReadToEnd());
        }

        /// <summary>
        /// Finds the add-in the way the VBE does: its Addins key names the ProgId, the ProgId names
        /// the CLSID, and the CLSID's InprocServer32 key names the assembly, class and code base.
        /// </summary>
        private static IDTExtensibility2 CreateRegisteredAddIn(out string logPath)
        {
            using var addinKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\VBA\VBE\6.0\Addins\" + ProgId)
                ?? throw new InvalidOperationException("The add-in is not registered with the VBE.");
            Console.WriteLine($"VBE: found add-in {ProgId} (LoadBehavior={addinKey.GetValue("LoadBehavior")})");
            // The null-forgiving operators assume the ProgId and CLSID keys exist; a missing key
            // ends in a NullReferenceException rather than a clear message.
            using var progIdKey = Registry.CurrentUser.OpenSubKey(@"Software\Classes\" + ProgId + @"\CLSID")!;
            var clsid = (string)progIdKey.GetValue(null);
            using var inproc = Registry.CurrentUser.OpenSubKey(@"Software\Classes\CLSID\" + clsid + @"\InprocServer32")!;
            // CodeBase holds a file URI, so LocalPath turns it into a file system path for
            // Assembly.LoadFrom.
            var codeBase = new Uri((string)inproc.GetValue("CodeBase")).LocalPath;
            Console.WriteLine($"VBE: {clsid} -> {inproc.GetValue("Class")} in {codeBase}");

            var assembly = Assembly.LoadFrom(codeBase);
            // The log sits in a Logs folder beside the add-in assembly, for example a code base of
            // bin/FenriTro.dll gives bin/Logs/addin-connect.log.
            logPath = Path.Combine(Path.GetDirectoryName(codeBase)!, "Logs", "addin-connect.log");
            // throwOnError: true makes a wrong Class value throw at this point instead of passing
            // null to CreateInstance.
            return (IDTExtensibility2)Activator.CreateInstance(assembly.GetType((string)inproc.GetValue("Class"), throwOnError: true)!);
        }
    }
}
