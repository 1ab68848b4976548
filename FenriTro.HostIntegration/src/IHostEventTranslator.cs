using System;

namespace FenriTro.HostIntegration
{
    /// <summary>
    /// Raises platform-agnostic events for changes in the host's projects, modules and editor
    /// windows while listening.
    /// </summary>
    public interface IHostEventTranslator : IDisposable
    {
        event EventHandler<HostProjectEventArgs> ProjectAdded;

        event EventHandler<HostProjectEventArgs> ProjectRemoved;

        event EventHandler<HostModuleEventArgs> ModuleChanged;

        event EventHandler<HostModuleEventArgs> ModuleRemoved;

        event EventHandler<VbeWindowEventArgs> VbeOpened;

        event EventHandler VbeClosed;

        event EventHandler<HostModuleEventArgs> ActiveComponentChanged;

        void StartListening();

        void StopListening();
    }
}
