// Stand-in: simulated instrument — SMU self-calibration and the auto-calibration (regular calibration) switch.
using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>The SMU self-calibration: one item per SMU, run module by module on a worker thread.</summary>
    public class SimCalibration : ICalibration
    {
        /// <summary>Time a module takes to calibrate; a full-range one takes twice as long.</summary>
        public static int ModuleMilliseconds = 700;

        private readonly List<SimCalibrationItem> items = new List<SimCalibrationItem>();
        private readonly Action<string> log;
        private volatile bool calibrating;
        private volatile bool abortRequested;
        private Exception pending;

        public SimCalibration(IEnumerable<SimModule> modules, Action<string> log)
        {
            foreach (SimModule m in modules)
                if (m.IsSmu) items.Add(new SimCalibrationItem(this, m));
            this.log = log;
            Regular = new SimAutoCalibration(this);
            ResultUpdated = new EventSource();
            StateChanged = new EventSource();
        }

        public int Count { get { return items.Count; } }
        public ICalibrationItem this[int i] { get { return items[i]; } }

        /// <summary>The auto-calibration switch; the same object is the instrument's IRegularCalibration.</summary>
        public IAutomation Automation { get { return Regular; } }
        public SimAutoCalibration Regular { get; private set; }

        public bool Calibrating { get { return calibrating; } }
        public EventSource ResultUpdated { get; private set; }
        public EventSource StateChanged { get; private set; }

        internal void Log(string message) { log(message); }

        /// <summary>Calibrates the checked modules.</summary>
        public void Calibrate() { Start(false); }

        /// <summary>Starts a run over the checked modules, or over all of them (the regular calibration).</summary>
        internal void Start(bool allModules)
        {
            if (calibrating) throw new NlsException("A calibration is already running.");
            List<SimCalibrationItem> run = items.FindAll(i => allModules || i.Enabled);
            if (run.Count == 0) throw new NlsException("No module is selected for calibration.");
            abortRequested = false;
            run.ForEach(i => i.Begin());
            calibrating = true;
            Log("Self-calibration started: " + string.Join(", ", run.ConvertAll(i => i.Target.ToString()).ToArray()));
            StateChanged.Raise(this);
            ResultUpdated.Raise(this);
            Thread worker = new Thread(() => Run(run));
            worker.IsBackground = true;
            worker.Start();
        }

        private void Run(List<SimCalibrationItem> run)
        {
            foreach (SimCalibrationItem item in run)
            {
                int wait = item.Extended ? 2 * ModuleMilliseconds : ModuleMilliseconds;
                for (int t = 0; t < wait && !abortRequested; t += 20) Thread.Sleep(20);
                if (abortRequested) break;
                item.Finish("Pass", (item.Extended ? "Full range, " : string.Empty) + "calibrated at " + DateTime.Now.ToString("HH:mm:ss"));
                Log("Self-calibration of " + item.Target + ": Pass");
                ResultUpdated.Raise(this);
            }
            if (abortRequested)
            {
                foreach (SimCalibrationItem item in run)
                    if (item.Result.ToString() == "Calibrating") item.Finish("Aborted", string.Empty);
                Log("Self-calibration aborted.");
                ResultUpdated.Raise(this);
            }
            calibrating = false;
            StateChanged.Raise(this);
        }

        public void Abort()
        {
            if (calibrating) abortRequested = true;
        }

        /// <summary>Throws, once, the error the last operation left.</summary>
        public void ThrowRuntimeException()
        {
            Exception e = Interlocked.Exchange(ref pending, null);
            if (e != null) throw e;
        }

        internal void SetPending(Exception e) { pending = e; }
    }

    public class SimCalibrationItem : ICalibrationItem
    {
        private readonly SimCalibration owner;
        private readonly SimModule module;
        private bool extended;

        internal SimCalibrationItem(SimCalibration owner, SimModule module)
        {
            this.owner = owner;
            this.module = module;
            Enabled = true;
            Result = "Not Calibrated";
            Notes = string.Empty;
        }

        public bool Enabled { get; set; }

        /// <summary>Only an SMU with an ASU has the extra (1 pA) range to calibrate.</summary>
        public bool Extendable { get { return module.HasAsu; } }

        public bool Extended
        {
            get { return extended; }
            set
            {
                if (value && !Extendable)
                {
                    owner.SetPending(new NlsException("Full range calibration is not available for " + module.Name + "."));
                    return;
                }
                extended = value;
            }
        }

        public string Notes { get; private set; }
        public object Result { get; private set; }
        public object Target { get { return module; } }

        internal void Finish(string result, string notes)
        {
            Notes = notes;
            Result = result;
        }

        internal void Begin() { Result = "Calibrating"; }
    }

    /// <summary>
    /// The instrument's periodic calibration: its switch (ICalibration.Automation) and the prompt's
    /// answers (IRegularCalibration) are one state.
    /// </summary>
    public class SimAutoCalibration : IAutomation, IRegularCalibration
    {
        private readonly SimCalibration calibration;
        private bool enabled;

        internal SimAutoCalibration(SimCalibration calibration) { this.calibration = calibration; }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                calibration.Log("Auto calibration " + (value ? "on." : "off."));
            }
        }

        /// <summary>Calibrates every SMU now, as the due periodic calibration; a run in progress goes on.</summary>
        public void Resume()
        {
            calibration.Log("Periodic calibration resumed.");
            if (!calibration.Calibrating) calibration.Start(true);
        }
    }
}
