using System;

namespace FenriTro.HostIntegration
{
    /// <summary>
    /// Event args for the VBE main window becoming visible.
    /// </summary>
    public class VbeWindowEventArgs : EventArgs
    {
        public VbeWindowEventArgs(IntPtr mainWindowHandle)
        {
            MainWindowHandle = mainWindowHandle;
        }

        public IntPtr MainWindowHandle { get; }
    }
}
