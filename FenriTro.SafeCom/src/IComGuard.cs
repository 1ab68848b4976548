using System;

namespace FenriTro.SafeCom
{
    /// <summary>
    /// Keeps COM access on the STA thread and counts the open COM scopes.
    /// </summary>
    public interface IComGuard
    {
        int ActiveScopes { get; }

        void EnsureStaThread();

        IDisposable EnterComScope();
    }
}
