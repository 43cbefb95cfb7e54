// Stand-in: simulated instrument — mainframe diagnosis and module self-test (unit diagnosis) with recover and abort.
using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using B1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Ag415x = Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>One mainframe diagnosis item: the instrument tests it, or the operator confirms it.</summary>
    public class SimDiagnosisItem : B1500A.IDiagnosisItem
    {
        public const string Untested = "Not Tested", Pass = "Pass", Fail = "Fail";

        private readonly SimMainFrameDiagnosis owner;

        public SimDiagnosisItem(SimMainFrameDiagnosis owner, string target)
        {
            this.owner = owner;
            Target = target;
            Result = Untested;
            Enabled = true;
        }

        public bool Enabled { get; set; }
        public object Target { get; private set; }
        public object Result { get; private set; }

        /// <summary>The instrument's own test of this item.</summary>
        public void Diagnose() { SetResult(Pass); }

        /// <summary>The operator's verdict.</summary>
        public void Confirm(bool passed) { SetResult(passed ? Pass : Fail); }

        /// <summary>Blinks the lamp for the operator to watch.</summary>
        public void Blink() { owner.Log(Target + " blinking."); }

        internal void SetResult(string result)
        {
            Result = result;
            if (result != Untested) owner.Log("Diagnosis " + Target + ": " + result + ".");
            owner.ResultUpdated.Raise(owner);
        }
    }

    /// <summary>The mainframe diagnosis: its items in the order they run.</summary>
    public class SimMainFrameDiagnosis : B1500A.IMainFrameDiagnosis
    {
        private readonly List<SimDiagnosisItem> items = new List<SimDiagnosisItem>();
        private readonly Action<string> log;

        public SimMainFrameDiagnosis(Action<string> log)
        {
            this.log = log;
            ResultUpdated = new EventSource();
            TriggerIO = Add("Trigger I/O");
            DigitalIO = Add("Digital I/O");
            TouchPanel = Add("Touch Panel");
            Lcd = Add("LCD");
            InterlockOpen = Add("Interlock Open");
            InterlockClose = Add("Interlock Close");
            HighVoltageLed = Add("High Voltage LED");
            MeasurementLed = Add("Measurement LED");
            Keys = Add("Front Keys");
        }

        private SimDiagnosisItem Add(string target)
        {
            SimDiagnosisItem item = new SimDiagnosisItem(this, target);
            items.Add(item);
            return item;
        }

        internal void Log(string message) { log(message); }

        public int Count { get { return items.Count; } }
        public B1500A.IDiagnosisItem this[int i] { get { return items[i]; } }
        public EventSource ResultUpdated { get; private set; }

        public B1500A.IDiagnosisItem TriggerIO { get; private set; }
        public B1500A.IDiagnosisItem DigitalIO { get; private set; }
        public B1500A.IDiagnosisItem TouchPanel { get; private set; }
        public B1500A.IDiagnosisItem Lcd { get; private set; }
        public B1500A.IDiagnosisItem InterlockOpen { get; private set; }
        public B1500A.IDiagnosisItem InterlockClose { get; private set; }
        public B1500A.IDiagnosisItem HighVoltageLed { get; private set; }
        public B1500A.IDiagnosisItem MeasurementLed { get; private set; }
        public B1500A.IDiagnosisItem Keys { get; private set; }

        /// <summary>Clears the results of the enabled items (the ones about to run).</summary>
        public void ClearResults()
        {
            foreach (SimDiagnosisItem item in items)
                if (item.Enabled) item.SetResult(SimDiagnosisItem.Untested);
        }

        /// <summary>The simulated mainframe is always reachable.</summary>
        public void ThrowRuntimeException() { }
    }

    /// <summary>One module under self-test.</summary>
    public class SimUnitDiagnosisItem : B1500A.IUnitDiagnosisItem, Ag415x.IUnitDiagnosisItem
    {
        public SimUnitDiagnosisItem(SimModule module)
        {
            Module = module;
            Slot = new SimSlot(module.Slot);
            Enabled = true;
            Result = SimUnitDiagnosis.Untested;
            Notes = string.Empty;
        }

        public SimModule Module { get; private set; }
        public bool Enabled { get; set; }
        public string Model { get { return Module.Model; } }
        public bool MountingScuu { get { return false; } }
        public string Notes { get; internal set; }
        public object Result { get; internal set; }
        public object Target { get { return Module; } }
        public bool TargetUnavailable { get; internal set; }
        public SimSlot Slot { get; private set; }
        B1500A.ISlot B1500A.IUnitDiagnosisItem.Slot { get { return Slot; } }
        Ag415x.ISlot Ag415x.IUnitDiagnosisItem.Slot { get { return Slot; } }
    }

    /// <summary>
    /// The module self-test: Diagnose tests the enabled modules one after another on a worker
    /// thread, StepTime each. Abort stops it; the module under test is then left unavailable until
    /// Recover.
    /// </summary>
    public class SimUnitDiagnosis : B1500A.IUnitDiagnosis, Ag415x.IUnitDiagnosis
    {
        public const string Untested = "Untested", Testing = "Testing", Pass = "Pass", Aborted = "Aborted";

        private readonly List<SimUnitDiagnosisItem> items = new List<SimUnitDiagnosisItem>();
        private readonly Action<string> log;
        private readonly ManualResetEvent abort = new ManualResetEvent(false);
        private volatile bool diagnosing;
        private Exception runtimeError;

        public SimUnitDiagnosis(IEnumerable<SimModule> modules, Action<string> log)
        {
            this.log = log;
            foreach (SimModule m in modules) items.Add(new SimUnitDiagnosisItem(m));
            StepTime = TimeSpan.FromSeconds(1.5);
            ResultUpdated = new EventSource();
            StateChanged = new EventSource();
        }

        /// <summary>How long the test of one module takes.</summary>
        public TimeSpan StepTime { get; set; }

        public int Count { get { return items.Count; } }
        public SimUnitDiagnosisItem this[int i] { get { return items[i]; } }
        B1500A.IUnitDiagnosisItem B1500A.IUnitDiagnosis.this[int i] { get { return items[i]; } }
        Ag415x.IUnitDiagnosisItem Ag415x.IUnitDiagnosis.this[int i] { get { return items[i]; } }
        public bool Diagnosing { get { return diagnosing; } }
        public EventSource ResultUpdated { get; private set; }
        public EventSource StateChanged { get; private set; }

        public void Diagnose()
        {
            lock (items)
            {
                if (diagnosing) throw new NlsException("A self test is already running.");
                diagnosing = true;
                runtimeError = null;
                abort.Reset();
            }
            log("Self test started.");
            StateChanged.Raise(this);
            Thread worker = new Thread(Run);
            worker.IsBackground = true;
            worker.Start();
        }

        private void Run()
        {
            bool aborted = false;
            try
            {
                foreach (SimUnitDiagnosisItem item in items)
                {
                    if (!item.Enabled || aborted) continue;
                    item.Result = Testing;
                    ResultUpdated.Raise(this);
                    aborted = abort.WaitOne(StepTime);
                    if (aborted)
                    {
                        item.Result = Aborted;
                        item.TargetUnavailable = true;
                        item.Notes = "Needs recovery";
                    }
                    else
                    {
                        item.Result = Pass;
                        item.Notes = string.Empty;
                    }
                    log("Self test " + item.Module.Name + ": " + item.Result + ".");
                    ResultUpdated.Raise(this);
                }
            }
            catch (Exception e)
            {
                runtimeError = e;
            }
            finally
            {
                diagnosing = false;
                log(aborted ? "Self test aborted." : "Self test finished.");
                StateChanged.Raise(this);
            }
        }

        public void Abort()
        {
            if (diagnosing) abort.Set();
        }

        /// <summary>Brings the enabled unavailable modules back; their state changes.</summary>
        public void Recover()
        {
            if (diagnosing) throw new NlsException("A self test is running.");
            foreach (SimUnitDiagnosisItem item in items)
            {
                if (!item.Enabled || !item.TargetUnavailable) continue;
                item.TargetUnavailable = false;
                item.Result = Untested;
                item.Notes = "Recovered.";
                log(item.Module.Name + " recovered.");
            }
            ResultUpdated.Raise(this);
            StateChanged.Raise(this);
        }

        /// <summary>Reports an error the last self test ran into.</summary>
        public void ThrowRuntimeException()
        {
            Exception e = runtimeError;
            runtimeError = null;
            if (e != null) throw new NlsException("The self test failed: " + e.Message);
        }
    }
}
