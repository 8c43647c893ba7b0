// Stands in for the Windows Phone platform (Silverlight for Windows Phone): System.Windows.Threading.
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace System.Windows.Threading
{
    /// <summary>The UI thread's queue: a single-threaded SynchronizationContext that counts pending operations.</summary>
    public sealed class Dispatcher : SynchronizationContext
    {
        private static Dispatcher current;
        private readonly object gate = new object();
        private readonly Queue<KeyValuePair<SendOrPostCallback, object>> queue = new Queue<KeyValuePair<SendOrPostCallback, object>>();
        private readonly Thread thread;
        private int pending;

        private Dispatcher()
        {
            this.thread = Thread.CurrentThread;
        }

        /// <summary>The one dispatcher; made on first use by the thread that uses it (Application's constructor).</summary>
        internal static Dispatcher Main
        {
            get
            {
                if (current == null)
                {
                    Install();
                }
                return current;
            }
        }

        internal static void Install()
        {
            current = new Dispatcher();
            SynchronizationContext.SetSynchronizationContext(current);
        }

        internal static void Forget()
        {
            current = null;
        }

        public bool CheckAccess()
        {
            return Thread.CurrentThread == this.thread;
        }

        public void BeginInvoke(Action a)
        {
            this.Post(delegate { a(); }, null);
        }

        public override void Post(SendOrPostCallback d, object state)
        {
            lock (this.gate)
            {
                this.queue.Enqueue(new KeyValuePair<SendOrPostCallback, object>(d, state));
                Monitor.PulseAll(this.gate);
            }
        }

        public override void Send(SendOrPostCallback d, object state)
        {
            if (this.CheckAccess())
            {
                d(state);
                return;
            }
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                ExceptionDispatchInfo error = null;
                this.Post(delegate
                {
                    try { d(state); }
                    catch (Exception ex) { error = ExceptionDispatchInfo.Capture(ex); }
                    finally { done.Set(); }
                }, null);
                done.Wait();
                error?.Throw();
            }
        }

        public override void OperationStarted()
        {
            Interlocked.Increment(ref this.pending);
        }

        public override void OperationCompleted()
        {
            lock (this.gate)
            {
                Interlocked.Decrement(ref this.pending);
                Monitor.PulseAll(this.gate);
            }
        }

        public override SynchronizationContext CreateCopy()
        {
            return this;
        }

        /// <summary>Runs queued work until nothing is queued or pending; false when the timeout passed first.</summary>
        internal bool RunUntilIdle(TimeSpan timeout)
        {
            DateTime end = DateTime.UtcNow + timeout;
            while (true)
            {
                KeyValuePair<SendOrPostCallback, object> work;
                lock (this.gate)
                {
                    if (DateTime.UtcNow >= end)
                    {
                        return false;
                    }
                    while (this.queue.Count == 0)
                    {
                        if (Volatile.Read(ref this.pending) <= 0)
                        {
                            return true;
                        }
                        TimeSpan left = end - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero)
                        {
                            return false;
                        }
                        Monitor.Wait(this.gate, left);
                    }
                    work = this.queue.Dequeue();
                }
                this.Run(work.Key, work.Value);
            }
        }

        private void Run(SendOrPostCallback work, object state)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(this);
            try
            {
                work(state);
            }
            catch (Exception ex)
            {
                Application.RaiseUnhandledException(ex);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
