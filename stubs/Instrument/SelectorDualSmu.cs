// Stand-in: the simulated B1505A dual HCSMU combination (two HCSMUs driven as one).
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>Pending combination edited by the pane; Apply sends it when master and slave differ.</summary>
    public class SimDualSmuConfiguration : IDualSmuConfigurationControl, IDualHcSmus
    {
        private readonly DescriptorSet hcSmus = new DescriptorSet();
        private readonly Action<string> log;
        private IDescriptor master, slave;

        public SimDualSmuConfiguration(IEnumerable<SimModule> modules, Action<string> log)
        {
            this.log = log;
            foreach (SimModule m in modules) if (m.Kind == ModuleKind.HCSMU) hcSmus.Add(new Descriptor(m.Name));
            if (hcSmus.Count > 0) master = hcSmus[0];
            if (hcSmus.Count > 1) slave = hcSmus[1];
        }

        public bool Operable { get { return hcSmus.Count > 1; } }
        public IDualHcSmus DualHcSmus { get { return this; } }

        public bool Enabled { get; set; }
        public IDescriptor Master { get { return master; } set { master = SimDescriptors.Pick(hcSmus, value); } }
        public IDescriptorSet Masters { get { return hcSmus; } }
        public IDescriptor Slave { get { return slave; } set { slave = SimDescriptors.Pick(hcSmus, value); } }
        public IDescriptorSet Slaves { get { return hcSmus; } }

        /// <summary>Disabling always applies; an enabled pair needs two different HCSMUs.</summary>
        public bool Applicable
        {
            get { return Operable && (!Enabled || (master != null && slave != null && master.Name != slave.Name)); }
        }

        public void Apply()
        {
            if (!Applicable) throw new NlsException("The master and slave HCSMU must be two different modules.");
            log(Enabled ? "Dual HCSMU: master " + master.Name + ", slave " + slave.Name : "Dual HCSMU: disabled");
        }
    }
}
