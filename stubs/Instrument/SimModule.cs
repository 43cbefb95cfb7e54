// Stand-in: simulated instrument — what every model shares, the modules in its slots and its in-memory event log.
using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Logging.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>What SimB1500A and Sim415x share: the model, the modules, the log, calibration, selector switching and standby channels.</summary>
    public abstract class SimInstrument
    {
        protected readonly SpaModel model;
        private readonly SimLog log = new SimLog();
        private SimCalibration calibration;
        private SimSelectorSwitching selectorSwitching;
        private SimStandbyChannelControl standby;

        protected SimInstrument(SpaModel model) { this.model = model; }

        public List<SimModule> Modules { get; protected set; }

        /// <summary>Appends a record to the instrument's event log.</summary>
        public void Log(string message) { log.Add(message); }

        public LogRecord[] LogRecords { get { return log.ToArray(); } }

        /// <summary>A reader of the instrument's event log, from its first record.</summary>
        public ILogReader OpenLogReader() { return new SimLogReader(log); }

        public SpaModel QuerySpaModel() { return model; }

        public ICalibration Calibration { get { return calibration ?? (calibration = new SimCalibration(Modules, Log)); } }

        /// <summary>The periodic calibration that asks the user when it is due (same state as Calibration.Automation).</summary>
        public IRegularCalibration RegularCalibration { get { return ((SimCalibration)Calibration).Regular; } }

        public ISelectorSwitching SelectorSwitching
        {
            get { return selectorSwitching ?? (selectorSwitching = new SimSelectorSwitching(Modules, Log)); }
        }

        public IStandbyChannelControl StandbyChannelControl
        {
            get { return standby ?? (standby = new SimStandbyChannelControl(() => Modules, CanStandby, Log)); }
        }

        /// <summary>Whether a module can stand by; SimB1500A decides per model.</summary>
        protected virtual bool CanStandby(SimModule module) { return true; }
    }

    public enum ModuleKind { MPSMU, HRSMU, HCSMU, HVSMU, CMU }

    /// <summary>A module in a slot, e.g. slot 1, "B1517A", HRSMU; HasAsu when an ASU is connected to it.</summary>
    public class SimModule
    {
        public SimModule(int slot, string model, ModuleKind kind, bool hasAsu = false)
        {
            Slot = slot;
            Model = model;
            Kind = kind;
            HasAsu = hasAsu;
        }

        public int Slot { get; private set; }
        public string Model { get; private set; }
        public ModuleKind Kind { get; private set; }
        public bool HasAsu { get; private set; }

        public bool IsSmu { get { return Kind != ModuleKind.CMU; } }

        /// <summary>The channel name shown to the user, e.g. "SMU1 (B1517A)" or "CMU5 (B1520A)".</summary>
        public string Name { get { return (IsSmu ? "SMU" : "CMU") + Slot + " (" + Model + ")"; } }

        public override string ToString() { return Name; }
    }

    /// <summary>The records an instrument has logged, oldest first; thread-safe.</summary>
    public class SimLog
    {
        private readonly List<LogRecord> records = new List<LogRecord>();

        public void Add(string message)
        {
            LogRecord r = new LogRecord(DateTime.Now, 0, message, "Instrument", Environment.UserName, Environment.MachineName);
            lock (records)
            {
                records.Add(r);
                Monitor.PulseAll(records);
            }
        }

        /// <summary>The records from index start on; when there are none, waits up to wait for one.</summary>
        public LogRecord[] ReadFrom(int start, TimeSpan wait)
        {
            lock (records)
            {
                if (records.Count <= start && wait > TimeSpan.Zero) Monitor.Wait(records, wait);
                return records.GetRange(start, Math.Max(0, records.Count - start)).ToArray();
            }
        }

        public LogRecord[] ToArray()
        {
            lock (records) return records.ToArray();
        }
    }
}
