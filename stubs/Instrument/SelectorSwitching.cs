// Stand-in: the simulated 16440A SMU/PG selector switching of a B1500A or 415x.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>The selector's channels; edits are pending until SetUp checks and sends them.</summary>
    public class SimSelectorSwitching : ISelectorSwitching
    {
        public const string NotUsed = "Not Used";
        private readonly List<SimSelectorChannel> channels = new List<SimSelectorChannel>();
        private readonly Action<string> log;

        public SimSelectorSwitching(IEnumerable<SimModule> modules, Action<string> log)
        {
            this.log = log;
            DescriptorSet units = SimDescriptors.Of(NotUsed);
            foreach (SimModule m in modules) if (m.IsSmu) units.Add(new Descriptor(m.Name));
            DescriptorSet paths = SimDescriptors.Of("Open", "SMU", "PG");
            for (int ch = 1; ch <= 2; ch++) channels.Add(new SimSelectorChannel("Channel " + ch, units, paths));
        }

        public int Count { get { return channels.Count; } }
        public ISelectorSwitchingItem this[int i] { get { return channels[i]; } }
        public bool Enabled { get; set; }
        public bool Operable { get { return true; } }

        /// <summary>Refuses a unit used twice or an SMU path without a unit; else sends the settings.</summary>
        public void SetUp()
        {
            HashSet<string> used = new HashSet<string>();
            foreach (SimSelectorChannel c in channels)
            {
                if (c.Unit.Name == NotUsed)
                {
                    if (c.SelectorSwitching.Name == "SMU")
                        throw new NlsException(c.Name + ": the SMU path needs an SMU assigned.");
                }
                else if (!used.Add(c.Unit.Name))
                    throw new NlsException(c.Unit.Name + " is assigned to more than one selector channel.");
            }
            List<string> parts = new List<string>();
            foreach (SimSelectorChannel c in channels) parts.Add(c.Name + "=" + c.Unit.Name + "/" + c.SelectorSwitching.Name);
            log("SMU/PG selector " + (Enabled ? "enabled" : "disabled") + ": " + string.Join(", ", parts.ToArray()));
        }
    }

    public class SimSelectorChannel : ISelectorSwitchingItem
    {
        private readonly DescriptorSet units, paths;
        private IDescriptor unit, path;

        public SimSelectorChannel(string name, DescriptorSet units, DescriptorSet paths)
        {
            Name = name;
            this.units = units;
            this.paths = paths;
            unit = units[0];
            path = paths[0];
        }

        public string Name { get; private set; }
        public IDescriptor Unit { get { return unit; } set { unit = SimDescriptors.Pick(units, value); } }
        public IDescriptorSet Units { get { return units; } }
        public IDescriptor SelectorSwitching { get { return path; } set { path = SimDescriptors.Pick(paths, value); } }
        public IDescriptorSet SelectorSwitchings { get { return paths; } }
    }

    /// <summary>Descriptor lookups and value lists shared by the simulated instrument's parts.</summary>
    public static class SimDescriptors
    {
        /// <summary>The candidate of that name; an unknown choice is refused.</summary>
        public static IDescriptor Pick(DescriptorSet set, IDescriptor value)
        {
            if (value != null)
                foreach (IDescriptor d in set.ToArray()) if (d.Name == value.Name) return d;
            throw new NlsException("'" + (value == null ? "" : value.Name) + "' is not a valid choice.");
        }

        public static DescriptorSet Of(params string[] names)
        {
            DescriptorSet s = new DescriptorSet();
            foreach (string n in names) s.Add(new Descriptor(n));
            return s;
        }

        public static IQualifiedDouble[] Values(params double[] values)
        {
            return Array.ConvertAll(values, v => (IQualifiedDouble)new IntegralQualifiedDouble(v));
        }
    }
}
