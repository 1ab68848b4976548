namespace FenriTro.Diagnostics
{
    /// <summary>
    /// Records acquired and released COM wrappers; release may be reported from the finalizer
    /// thread.
    /// </summary>
    public interface ILeakTracker
    {
        void TrackAcquire(string typeName, string resourceId);

        void TrackRelease(string typeName, string resourceId);
    }
}
