using System;

namespace FenriTro.SafeCom
{
    /// <summary>Owned targets are released on dispose; borrowed ones are left to their owner.</summary>
    public enum OwnershipKind
    {
        Owned,
        Borrowed
    }

    public interface IComOwnership
    {
        OwnershipKind Ownership { get; }
    }

    public interface ISafeComWrapper : IDisposable
    {
        bool IsConnected { get; }

        string ResourceId { get; }
    }

    public interface ISafeComWrapper<out T> : ISafeComWrapper
    {
        T Target { get; }
    }
}
