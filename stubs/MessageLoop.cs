// Stand-in for the message loop of the VBE's UI thread: an STA thread whose
// SynchronizationContext runs posted callbacks when the host pumps it.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace VbeStandIn
{
    public sealed class MessageLoop : SynchronizationContext
    {
        private readonly BlockingCollection<Tuple<SendOrPostCallback, object?>> _queue = new BlockingCollection<Tuple<SendOrPostCallback, object?>>();

        public override void Post(SendOrPostCallback d, object? state)
        {
            _queue.Add(Tuple.Create(d, state));
        }

        public override SynchronizationContext CreateCopy() => this;

        /// <summary>Runs the posted callbacks on the calling thread for the given time.</summary>
        public void Pump(TimeSpan duration)
        {
            var end = DateTime.UtcNow + duration;
            for (var left = duration; left > TimeSpan.Zero; left = end - DateTime.UtcNow)
            {
                if (_queue.TryTake(out var item, left))
                {
                    item.Item1(item.Item2);
                }
            }
        }

        /// <summary>
        /// Runs the action on a new STA thread whose current context is a new message loop, waits
        /// for it and rethrows what it threw.
        /// </summary>
        public static void RunOnStaThread(Action<MessageLoop> action)
        {
            Exception? failure = null;
            var thread = new Thread(() =>
            {
                var loop = new MessageLoop();
                SetSynchronizationContext(loop);
                try
                {
                    action(loop);
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                throw new AggregateException("The STA thread failed.", failure);
            }
        }
    }
}
