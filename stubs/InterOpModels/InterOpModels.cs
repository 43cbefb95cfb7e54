// Stand-in: the framework's interop helpers (instrument event sources, AsyncEvent, reference holders, host traits).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Agilent.BELDEREX.InterOpModels
{
    /// <summary>
    /// An instrument-side event (StateChanged, ResultUpdated, ...): the instrument calls Raise from
    /// any thread; listeners (normally an AsyncEvent) subscribe to Raised.
    /// </summary>
    public sealed class EventSource
    {
        public event EventHandler Raised;

        public void Raise(object sender)
        {
            EventHandler h = Raised;
            if (h != null) h(sender, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Re-raises an EventSource as Asserted on the UI thread of the code that built it: directly
    /// when raised on that thread, else posted to its WindowsFormsSynchronizationContext.
    /// After Dispose nothing more is delivered.
    /// </summary>
    public class AsyncEvent : IDisposable
    {
        private EventSource source;
        private readonly SynchronizationContext context;
        private readonly Thread uiThread;
        private volatile bool disposed;

        public event EventHandler Asserted;

        public AsyncEvent(EventSource source)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            context = SynchronizationContext.Current;
            uiThread = Thread.CurrentThread;
            this.source = source;
            source.Raised += OnRaised;
        }

        private void OnRaised(object sender, EventArgs e)
        {
            if (disposed) return;
            if (Thread.CurrentThread == uiThread) Deliver(sender);
            else context.Post(delegate { Deliver(sender); }, null);
        }

        private void Deliver(object sender)
        {
            EventHandler h = Asserted;
            if (!disposed && h != null) h(sender, EventArgs.Empty);
        }

        public void Dispose()
        {
            disposed = true;
            if (source != null) source.Raised -= OnRaised;
            source = null;
        }
    }

    /// <summary>Keeps a reference to a model object while a controller uses it.</summary>
    public class AutoRef : IDisposable
    {
        public AutoRef(object target) { Target = target; }

        public object Target { get; private set; }

        public static AutoRef[] CreateArray(object[] targets)
        {
            AutoRef[] refs = new AutoRef[targets == null ? 0 : targets.Length];
            for (int i = 0; i < refs.Length; i++) refs[i] = new AutoRef(targets[i]);
            return refs;
        }

        public static void DisposeArray(AutoRef[] refs)
        {
            if (refs == null) return;
            foreach (AutoRef r in refs) if (r != null) r.Dispose();
        }

        /// <summary>Releases the reference (the model object itself lives on with its instrument).</summary>
        public void Dispose() { Target = null; }
    }

    /// <summary>Holds references to several model objects and releases them on Dispose.</summary>
    public class MultiAutoRefHolder : IDisposable
    {
        private readonly List<AutoRef> refs = new List<AutoRef>();

        public MultiAutoRefHolder(params object[] targets) { RenewAutoRefs(targets); }

        public void AddAutoRef(object target) { refs.Add(new AutoRef(target)); }

        public void RenewAutoRefs(params object[] targets)
        {
            ReleaseAll();
            if (targets != null) foreach (object t in targets) AddAutoRef(t);
        }

        private void ReleaseAll()
        {
            foreach (AutoRef r in refs) r.Dispose();
            refs.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) ReleaseAll();
        }
    }

    public static class HostControllerTraits
    {
        /// <summary>The version of the running application.</summary>
        public static string GetSoftwareVersion()
        {
            Assembly a = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return a.GetName().Version.ToString();
        }
    }
}
