// Stand-in: simulated instrument — the ASUs mounted on its SMUs and the I/O path of each.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>An SMU and its ASU: HRSMUs can take one; the path is SMU or AUX.</summary>
    public class SimAsuMountingItem : IAsuMountingItem
    {
        private readonly SimModule module;
        private readonly SimChoice path;
        private static readonly DescriptorSet none = new DescriptorSet();

        public SimAsuMountingItem(SimModule module, Action<string> log)
        {
            this.module = module;
            Slot = new SimSlot(module.Slot);
            AsuSerial = AsuSerialOnSmu = module.HasAsu ? "ASU" + (10000 + module.Slot * 137) : string.Empty;
            path = new SimChoice("ASU path of " + module.Name, log, "SMU", "AUX");
        }

        public string Model { get { return module.Model; } }
        public ISlot Slot { get; private set; }
        public object Target { get { return module; } }
        public bool AsuMountable { get { return module.Kind == ModuleKind.HRSMU; } }
        public bool AsuMounted { get { return module.HasAsu; } }
        public string AsuSerial { get; private set; }
        public string AsuSerialOnSmu { get; private set; }

        /// <summary>Only a mounted ASU switches.</summary>
        public IDescriptor AsuSwitching
        {
            get { return path.Value; }
            set
            {
                if (!AsuMounted) throw new InvalidOperationException("No ASU is mounted on " + module.Name + ".");
                path.Value = value;
            }
        }

        public IDescriptorSet AsuSwitchings { get { return AsuMounted ? path.Choices : none; } }
    }

    /// <summary>The SMUs of the instrument with their ASUs.</summary>
    public class SimAsuMounting : IAsuMounting
    {
        private readonly List<SimAsuMountingItem> items = new List<SimAsuMountingItem>();

        public SimAsuMounting(IEnumerable<SimModule> modules, Action<string> log)
        {
            foreach (SimModule m in modules)
                if (m.IsSmu) items.Add(new SimAsuMountingItem(m, log));
        }

        public int Count { get { return items.Count; } }
        public IAsuMountingItem this[int i] { get { return items[i]; } }
    }
}
