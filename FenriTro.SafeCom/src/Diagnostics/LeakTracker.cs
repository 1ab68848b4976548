using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace FenriTro.Diagnostics
{
    /// <summary>
    /// Thread-safe ILeakTracker: keeps every acquired resource id until it is released.
    /// </summary>
    public sealed class LeakTracker : ILeakTracker
    {
        private readonly ConcurrentDictionary<string, string> _live = new ConcurrentDictionary<string, string>();

        public void TrackAcquire(string typeName, string resourceId)
        {
            _live[resourceId] = typeName;
        }

        public void TrackRelease(string typeName, string resourceId)
        {
            _live.TryRemove(resourceId, out _);
        }

        /// <summary>Resource ids acquired and not yet released.</summary>
        public IReadOnlyList<string> GetLiveResourceIds() => _live.Keys.ToList();
    }
}
