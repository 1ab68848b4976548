namespace FenriTro.ComShim
{
    /// <summary>
    /// Keeps a copy of a version that started successfully and puts it back on request.
    /// </summary>
    public interface IRollbackManager
    {
        bool HasStableVersion { get; }

        string? StableVersionPath { get; }

        bool TryRollback(out string? errorMessage);

        void MarkCurrentAsStable();
    }
}
