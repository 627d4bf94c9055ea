// Stand-in for the iOS main run loop: one "main thread" context that runs posted work and counts async-void operations.
using System;
using System.Collections.Generic;
using System.Threading;

namespace UIKit
{
    sealed class MainLoop : SynchronizationContext
    {
        readonly Queue<(SendOrPostCallback, object)> queue = new Queue<(SendOrPostCallback, object)>();
        int pending;
        internal Action<Exception> Crash;

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (queue) { queue.Enqueue((d, state)); Monitor.PulseAll(queue); }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (Current == this) { d(state); return; }
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                Post(_ => { try { d(state); } catch (Exception e) { error = e; } finally { done.Set(); } }, null);
                done.Wait();
            }
            if (error != null) throw error;
        }

        public override void OperationStarted() => Interlocked.Increment(ref pending);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref pending);
            lock (queue) Monitor.PulseAll(queue);
        }

        public override SynchronizationContext CreateCopy() => this;

        // Runs posted work on the calling thread until nothing is queued and no async-void operation is pending.
        internal bool Pump(TimeSpan timeout)
        {
            // Unlike the iOS main run loop, which runs for the whole life of the app, this pump
            // returns. It gives true once the queue stays empty through a 15 ms settle with no
            // async-void operation pending. It gives false once the timeout has passed while the
            // queue is empty and an operation is still pending.
            var end = DateTime.UtcNow + timeout;
            while (true)
            {
                (SendOrPostCallback d, object s) item;
                lock (queue)
                {
                    while (queue.Count == 0)
                    {
                        if (Volatile.Read(ref pending) <= 0)
                        {
                            // a short settle lets continuations of started tasks arrive
                            if (!Monitor.Wait(queue, 15) && queue.Count == 0) return true;
                            continue;
                        }
                        var left = end - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero) return false;
                        Monitor.Wait(queue, left);
                    }
                    item = queue.Dequeue();
                }
                try { item.d(item.s); }
                catch (Exception e) { Crash?.Invoke(e); }
            }
        }
    }
}
