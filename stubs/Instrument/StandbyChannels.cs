// Stand-in: simulated instrument — standby channel control (definition of standby channels, standby ON/OFF).
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>
    /// The standby channels of one instrument: an ordered list (priority) of assignments, one per SMU,
    /// and the standby state. canStandby tells whether a module may be a standby channel; log writes
    /// the instrument's log.
    /// </summary>
    public class SimStandbyChannelControl : IStandbyChannelControl, IStandbyChannelDefinition
    {
        private readonly Func<List<SimModule>> modules;
        private readonly Func<SimModule, bool> canStandby;
        private readonly Action<string> log;
        private readonly List<SimStandbyAssignment> items = new List<SimStandbyAssignment>();
        private readonly EventSource stateChanged = new EventSource();
        private readonly Dictionary<SimModule, UnitDescriptor> units = new Dictionary<SimModule, UnitDescriptor>();

        public SimStandbyChannelControl(Func<List<SimModule>> modules, Func<SimModule, bool> canStandby, Action<string> log)
        {
            this.modules = modules;
            this.canStandby = canStandby;
            this.log = log;
            State = StandbyStates.StandbyOff;
        }

        public IStandbyChannelDefinition Definition { get { return this; } }

        public StandbyStates State { get; private set; }

        public EventSource StateChanged { get { return stateChanged; } }

        /// <summary>Drops assignments of SMUs no longer installed and adds one for each SMU not yet assigned.</summary>
        public void FixUpDefinition()
        {
            DescriptorSet set = new DescriptorSet();
            foreach (SimModule m in modules())
            {
                if (!m.IsSmu) continue;
                if (!units.ContainsKey(m)) units[m] = new UnitDescriptor(m);
                set.Add(units[m]);
            }
            items.RemoveAll(a => set.IndexOf(a.Unit) < 0);
            foreach (UnitDescriptor u in set.ToArray())
                if (!items.Exists(a => a.Unit == u)) items.Add(new SimStandbyAssignment(this, u));
            foreach (SimStandbyAssignment a in items) a.UnitSet = set;
        }

        public void StandbyOn()
        {
            List<string> names = new List<string>();
            foreach (SimStandbyAssignment a in items)
            {
                if (!a.Standby || !a.CanStandby) continue;
                a.CheckOutput();
                names.Add(a.Unit.Name + " " + a.Mode.Name + " " + a.Source.Value + " " + a.SourceUnit);
            }
            if (names.Count == 0) throw new NlsException("No channel is set to standby.");
            State = StandbyStates.StandbyOn;
            log("Standby ON: " + string.Join(", ", names.ToArray()));
            stateChanged.Raise(this);
        }

        public void StandbyOff()
        {
            State = StandbyStates.StandbyOff;
            log("Standby OFF");
            stateChanged.Raise(this);
        }

        public int Count { get { return items.Count; } }

        public IStandbyChannelAssignment this[int i] { get { return items[i]; } }

        /// <summary>Moves an assignment offset places (−1 earlier, +1 later) in the priority order.</summary>
        public void Move(IStandbyChannelAssignment item, int offset)
        {
            int from = items.IndexOf((SimStandbyAssignment)item);
            int to = from + offset;
            if (from < 0 || to < 0 || to >= items.Count) throw new ArgumentOutOfRangeException("offset");
            items.RemoveAt(from);
            items.Insert(to, (SimStandbyAssignment)item);
        }

        internal bool CanStandby(UnitDescriptor unit) { return canStandby(unit.Module); }
    }

    /// <summary>An SMU as a unit choice; it knows its output limits.</summary>
    public class UnitDescriptor : Descriptor
    {
        public UnitDescriptor(SimModule module) : base(module.Name)
        {
            Module = module;
        }

        public SimModule Module { get; private set; }

        public double MaxVoltage
        {
            get { return Module.Kind == ModuleKind.HVSMU ? 3000 : Module.Kind == ModuleKind.HCSMU ? 40 : 100; }
        }

        public double MaxCurrent
        {
            get { return Module.Kind == ModuleKind.HVSMU ? 8e-3 : Module.Kind == ModuleKind.HCSMU ? 1 : 0.1; }
        }
    }

    /// <summary>One standby channel: its SMU, whether it stands by, its mode (voltage or current source), source and compliance.</summary>
    public class SimStandbyAssignment : IStandbyChannelAssignment
    {
        public static readonly IDescriptor VoltageMode = new Descriptor("Voltage");
        public static readonly IDescriptor CurrentMode = new Descriptor("Current");
        private static readonly DescriptorSet modes = new DescriptorSet(new[] { VoltageMode, CurrentMode });

        private readonly SimStandbyChannelControl control;
        private UnitDescriptor unit;
        private IDescriptor mode = VoltageMode;
        private double source;
        private double compliance;

        internal SimStandbyAssignment(SimStandbyChannelControl control, UnitDescriptor unit)
        {
            this.control = control;
            this.unit = unit;
            ResetOutput();
        }

        internal DescriptorSet UnitSet { get; set; }

        public bool CanStandby { get { return control.CanStandby(unit); } }

        public bool Standby { get; set; }

        public IDescriptor Unit
        {
            get { return unit; }
            set
            {
                UnitDescriptor u = value as UnitDescriptor;
                if (u == null || UnitSet.IndexOf(u) < 0) throw new ArgumentException("Not an SMU of this instrument: " + value);
                unit = u;
            }
        }

        public IDescriptorSet Units { get { return UnitSet; } }

        public IDescriptor Mode
        {
            get { return mode; }
            set
            {
                if (modes.IndexOf(value) < 0) throw new ArgumentException("Not a mode: " + value);
                if (value == mode) return;
                mode = value;
                ResetOutput();
            }
        }

        public IDescriptorSet Modes { get { return modes; } }

        private bool VoltageSource { get { return mode == VoltageMode; } }

        private double SourceMax { get { return VoltageSource ? unit.MaxVoltage : unit.MaxCurrent; } }

        private double ComplianceMax { get { return VoltageSource ? unit.MaxCurrent : unit.MaxVoltage; } }

        /// <summary>Output 0 with a small compliance (1 mA or 2 V), as after a mode change.</summary>
        private void ResetOutput()
        {
            source = 0;
            compliance = Math.Min(VoltageSource ? 1e-3 : 2, ComplianceMax);
        }

        /// <summary>Refuses a source or compliance beyond the SMU's limits (they stay as set when the unit changes).</summary>
        internal void CheckOutput()
        {
            Source = Source;
            Compliance = Compliance;
        }

        public IQualifiedDouble Source
        {
            get { return new IntegralQualifiedDouble(source); }
            set
            {
                if (Math.Abs(value.Value) > SourceMax)
                    throw new NlsException("Source " + value.Value + " " + SourceUnit + " is out of range (" + unit.Name + ": ±" + SourceMax + " " + SourceUnit + ").");
                source = value.Value;
            }
        }

        public IQualifiedDouble[] Sources
        {
            get { return SimDescriptors.Values(-SourceMax, 0, SourceMax); }
        }

        public string SourceUnit { get { return VoltageSource ? "V" : "A"; } }

        public IQualifiedDouble Compliance
        {
            get { return new IntegralQualifiedDouble(compliance); }
            set
            {
                if (value.Value <= 0 || value.Value > ComplianceMax)
                    throw new NlsException("Compliance " + value.Value + " " + ComplianceUnit + " is out of range (" + unit.Name + ": above 0 up to " + ComplianceMax + " " + ComplianceUnit + ").");
                compliance = value.Value;
            }
        }

        public IQualifiedDouble[] Compliances
        {
            get { return SimDescriptors.Values(ComplianceMax / 100, ComplianceMax); }
        }

        public string ComplianceUnit { get { return VoltageSource ? "A" : "V"; } }
    }
}
