// Stand-in: simulated instrument — SMU zero (current offset) cancel: offsets per range measured on a worker thread.
using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public class SimSmuZeroCancel : ISmuZeroCancel
    {
        private readonly SimZeroCancelItem[] items;
        private readonly Action<string> log;
        private volatile bool measuring;
        private volatile bool abortRequested;
        private Exception pending;

        public SimSmuZeroCancel(IEnumerable<SimModule> modules, Action<string> log)
        {
            List<SimZeroCancelItem> list = new List<SimZeroCancelItem>();
            foreach (SimModule m in modules)
                if (m.IsSmu) list.Add(SimZeroCancelItem.Create(m));
            items = list.ToArray();
            this.log = log;
            StateChanged = new EventSource();
        }

        public ISmuZeroCancelItem[] GetAvailableItems() { return (ISmuZeroCancelItem[])items.Clone(); }

        public bool Measuring { get { return measuring; } }
        public EventSource StateChanged { get; private set; }

        /// <summary>Measures the offsets of the subjected items; false when it cannot start.</summary>
        public bool Measure()
        {
            if (measuring) return false;
            List<SimZeroCancelItem> run = new List<SimZeroCancelItem>(items).FindAll(i => i.Subjected);
            if (run.Count == 0)
            {
                pending = new NlsException("No channel is selected for zero cancel.");
                StateChanged.Raise(this);
                return false;
            }
            abortRequested = false;
            measuring = true;
            log("Zero cancel measurement started: " + string.Join(", ", run.ConvertAll(i => i.Target.Name).ToArray()));
            Thread worker = new Thread(() => Run(run));
            worker.IsBackground = true;
            worker.Start();
            return true;
        }

        private void Run(List<SimZeroCancelItem> run)
        {
            Random noise = new Random();
            foreach (SimZeroCancelItem item in run)
            {
                int wait = 300 << item.IntegTimes.IndexOf(item.IntegTime);
                for (int t = 0; t < wait && !abortRequested; t += 20) Thread.Sleep(20);
                if (abortRequested) break;
                item.Measured(noise);
                log("Zero cancel offsets of " + item.Target.Name + " measured and applied.");
            }
            if (abortRequested) log("Zero cancel measurement aborted.");
            measuring = false;
            // Raised only at the end: the controller re-enables the window on any StateChanged.
            StateChanged.Raise(this);
        }

        public void Abort()
        {
            if (measuring) abortRequested = true;
        }

        public void ThrowRuntimeException()
        {
            Exception e = Interlocked.Exchange(ref pending, null);
            if (e != null) throw e;
        }
    }

    /// <summary>
    /// One SMU's offsets, for the ranges its kind has (1 nA, 100 pA, 10 pA, 1 pA, in that order);
    /// an offset is 0 A until measured.
    /// </summary>
    public class SimZeroCancelItem : ISmuZeroCancelItem
    {
        private readonly IntegralQualifiedDouble[] offsets;
        private readonly DescriptorSet integTimes = SimDescriptors.Of("Short", "Medium", "Long");
        private IDescriptor integTime;
        private bool measured;

        protected SimZeroCancelItem(SimModule module, int ranges)
        {
            Target = new Descriptor(module.Name);
            offsets = new IntegralQualifiedDouble[ranges];
            for (int i = 0; i < ranges; i++) offsets[i] = new IntegralQualifiedDouble(0);
            integTime = integTimes[0];
        }

        public static SimZeroCancelItem Create(SimModule m)
        {
            switch (m.Kind)
            {
                case ModuleKind.HRSMU: return m.HasAsu ? (SimZeroCancelItem)new AsHrItem(m) : new HrItem(m);
                case ModuleKind.HCSMU: return new HcItem(m);
                case ModuleKind.HVSMU: return new HvItem(m);
                default: return new MpItem(m);
            }
        }

        public IDescriptor Target { get; private set; }
        public bool Applied { get; private set; }
        public bool Subjected { get; set; }

        public IDescriptor IntegTime
        {
            get { return integTime; }
            set { if (integTimes.IndexOf(value) >= 0) integTime = value; }
        }

        public DescriptorSet IntegTimes { get { return integTimes; } }
        IDescriptorSet ISmuZeroCancelItem.IntegTimes { get { return integTimes; } }

        /// <summary>Switches the correction on; an item never measured has nothing to apply.</summary>
        public void Apply() { Applied = measured; }

        public void Omit() { Applied = false; }

        public bool Omitting1pARange { get; set; }

        public IQualifiedDouble Offset1nARange { get { return offsets[0]; } }
        public IQualifiedDouble Offset100pARange { get { return offsets[1]; } }
        public IQualifiedDouble Offset10pARange { get { return offsets[2]; } }
        public IQualifiedDouble Offset1pARange { get { return offsets[3]; } }

        /// <summary>Reads each range's offset (a few percent of the range, with noise) and applies them.</summary>
        internal void Measured(Random noise)
        {
            double range = 1e-9;
            for (int i = 0; i < offsets.Length; i++, range /= 10)
            {
                if (i == 3 && Omitting1pARange) continue;
                offsets[i] = new IntegralQualifiedDouble(range * noise.Next(-50, 51) / 1000);
            }
            measured = true;
            Applied = true;
        }

        private class HrItem : SimZeroCancelItem, IHrSmuIOffsetCancelItem { public HrItem(SimModule m) : base(m, 3) { } }
        private class AsHrItem : SimZeroCancelItem, IAsHrSmuIOffsetCancelItem { public AsHrItem(SimModule m) : base(m, 4) { } }
        private class MpItem : SimZeroCancelItem, IMpSmuIOffsetCancelItem { public MpItem(SimModule m) : base(m, 1) { } }
        private class HvItem : SimZeroCancelItem, IHvSmuIOffsetCancelItem { public HvItem(SimModule m) : base(m, 1) { } }
        private class HcItem : SimZeroCancelItem, IHcSmuIOffsetCancelItem { public HcItem(SimModule m) : base(m, 0) { } }
    }
}
