using System;

namespace FenriTro.HostIntegration
{
    public interface IBeepInterceptor : IDisposable
    {
        /// <summary>Switches the system beep off for the given time, then restores it.</summary>
        void SuppressBeep(int milliseconds);
    }
}
