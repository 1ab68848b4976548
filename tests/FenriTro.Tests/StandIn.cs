/*
 * Builds the VBE that the FenriTro tests run against and adds a PumpUntil helper for the message
 * loop. Tests depend on its layout: VBAProject holds Module1 with the Module1 text and Class1 with
 * "Option Explicit", and expected snapshot lengths are computed from these texts.
 */
using System;
using VbeStandIn;

namespace FenriTro.Tests
{
    /// <summary>A stand-in VBE with an open, a locked and an add-in project.</summary>
    internal static class StandIn
    {
        /// <summary>
        /// Nine lines joined by CRLF with no trailing line break; tests add the length of their
        /// inserted text to Module1.Length.
        /// </summary>
        public const string Module1 =
            "Option Explicit\r\n" +
            "\r\n" +
            "Public Sub Greet()\r\n" +
            "    Debug.Print \"Hello\"\r\n" +
            "End Sub\r\n" +
            "\r\n" +
            "Private Function Twice(ByVal n As Long) As Long\r\n" +
            "    Twice = n * 2\r\n" +
            "End Function";

        public static VBE CreateVbe()
        {
            var vbe = new VBE();
            var project = vbe.VBProjects.Add("VBAProject");
            project.VBComponents.Add(ComponentType.StdModule).CodeModule.InsertLines(1, Module1);
            project.VBComponents.Add(ComponentType.ClassModule).CodeModule.InsertLines(1, "Option Explicit");

            // The Locked and Tools projects each get a module, yet the translator tests see events
            // only for VBAProject and projects added later.
            var locked = vbe.VBProjects.Add("Locked");
            locked.Protection = 1;
            locked.VBComponents.Add(ComponentType.StdModule);

            var tools = vbe.VBProjects.Add("Tools");
            tools.Type = 2;
            tools.VBComponents.Add(ComponentType.StdModule).CodeModule.InsertLines(1, "Sub Tool()\r\nEnd Sub");
            return vbe;
        }

        /// <summary>Pumps the loop until the condition holds, for ten seconds at most.</summary>
        public static void PumpUntil(this MessageLoop loop, Func<bool> done)
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            // The loop gives up silently at the deadline, so a condition that never holds shows up
            // as a failed assertion afterwards rather than a timeout error.
            while (!done() && DateTime.UtcNow < deadline)
            {
                loop.Pump(TimeSpan.FromMilliseconds(50));
            }
        }
    }
}
