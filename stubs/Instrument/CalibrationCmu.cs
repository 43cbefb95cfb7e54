// Stand-in: simulated instrument — CMU correction per CMU (open, short, load, phase compensation) and its correction options.
using System;
using System.Collections.Generic;
using System.Threading;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public class SimCmuCalibration : ICmuCalibration
    {
        private readonly List<SimCmuCalibrationItem> items = new List<SimCmuCalibrationItem>();

        public SimCmuCalibration(IEnumerable<SimModule> modules, Action<string> log)
        {
            foreach (SimModule m in modules)
                if (m.Kind == ModuleKind.CMU) items.Add(new SimCmuCalibrationItem(m, log));
        }

        public int Count { get { return items.Count; } }
        public ICmuCalibrationItem this[int i] { get { return items[i]; } }
    }

    public class SimCmuCalibrationItem : ICmuCalibrationItem
    {
        private readonly SimModule module;
        private readonly Action<string> log;
        private CmuCorrectionOption option;

        internal SimCmuCalibrationItem(SimModule module, Action<string> log)
        {
            this.module = module;
            this.log = log;
            PhaseCompensation = new SimCmuConsole(module.Name + " phase compensation", log);
            OpenCorrection = new SimCmuCorrection(module.Name + " open correction", log,
                new SimCmuStandard("Cp-G", "Parallel Capacitance", "F", 0, 0, 1e-9, "Conductance", "S", 0, 0, 1e-3));
            ShortCorrection = new SimCmuCorrection(module.Name + " short correction", log,
                new SimCmuStandard("Ls-Rs", "Series Inductance", "H", 0, 0, 1e-6, "Series Resistance", "Ohm", 0, 0, 10));
            LoadCorrection = new SimCmuCorrection(module.Name + " load correction", log,
                new SimCmuStandard("Rs-Ls", "Series Resistance", "Ohm", 50, 0, 1e6, "Series Inductance", "H", 0, 0, 1e-3),
                new SimCmuStandard("Cp-G", "Parallel Capacitance", "F", 1e-12, 0, 1e-6, "Conductance", "S", 0, 0, 1));
            List<ICmuCorrectionFrequency> frequencies = new List<ICmuCorrectionFrequency>();
            foreach (double mantissa in new double[] { 1e3, 1e4, 1e5, 1e6 })
                foreach (double f in new double[] { 1, 2, 5 })
                    frequencies.Add(new SimCmuFrequency(f * mantissa));
            option = new CmuCorrectionOption(new SimCmuAveraging(1, 1023), new SimCmuAveraging(1, 100), frequencies.ToArray());
        }

        public ICmuCorrection OpenCorrection { get; private set; }
        public ICmuCorrection ShortCorrection { get; private set; }
        public ICmuCorrection LoadCorrection { get; private set; }
        public ICmuCalibrationConsole PhaseCompensation { get; private set; }

        public ICmuCorrectionOption GetCorrectionOption() { return option; }

        /// <summary>Takes the options; at least one correction frequency must stay on.</summary>
        public void SetCorrectionOption(ICmuCorrectionOption value)
        {
            List<string> on = new List<string>();
            foreach (ICmuCorrectionFrequency f in value.Frequencies)
                if (f.Enabled) on.Add(UnitPrefixConverter.ConvertToString(f.Frequency.Value, "Hz"));
            if (on.Count == 0) throw new NlsException("At least one correction frequency must be on.");
            option = (CmuCorrectionOption)value;
            log(module.Name + " correction options set: " + (ReferenceEquals(value.Averaging, value.PlcAveraging) ? "PLC" : "Auto")
                + " averaging x" + value.Averaging.Coeff.Value + ", frequencies " + string.Join(", ", on.ToArray()));
        }

        /// <summary>Nothing on the item itself leaves an error (its consoles and options report their own).</summary>
        public void ThrowRuntimeException() { }
    }

    /// <summary>One correction measurement: Start runs it on a worker thread; its data is applied when done.</summary>
    public class SimCmuConsole : ICmuCalibrationConsole
    {
        /// <summary>Time a correction measurement takes.</summary>
        public static int MeasureMilliseconds = 1500;

        private readonly string name;
        private readonly Action<string> log;
        private volatile bool inProgress;
        private volatile bool abortRequested;
        private Exception pending;

        internal SimCmuConsole(string name, Action<string> log)
        {
            this.name = name;
            this.log = log;
            StateChanged = new EventSource();
        }

        public EventSource StateChanged { get; private set; }
        public bool InProgress { get { return inProgress; } }
        public bool Applicable { get; private set; }
        public bool Applied { get; private set; }

        public void Start()
        {
            if (inProgress) return;
            abortRequested = false;
            inProgress = true;
            log(name + " started.");
            StateChanged.Raise(this);
            Thread worker = new Thread(Run);
            worker.IsBackground = true;
            worker.Start();
        }

        private void Run()
        {
            for (int t = 0; t < MeasureMilliseconds && !abortRequested; t += 20) Thread.Sleep(20);
            if (abortRequested)
            {
                log(name + " aborted.");
            }
            else
            {
                Applicable = true;
                Applied = true;
                log(name + " measured and applied.");
            }
            inProgress = false;
            StateChanged.Raise(this);
        }

        public void Abort()
        {
            if (inProgress) abortRequested = true;
        }

        /// <summary>Switches the measured correction on or off.</summary>
        public void Apply(bool apply)
        {
            if (!Applicable)
            {
                pending = new NlsException(name + " has no measured data.");
            }
            else if (Applied != apply)
            {
                Applied = apply;
                log(name + (apply ? " on." : " off."));
            }
            StateChanged.Raise(this);
        }

        public void ThrowRuntimeException()
        {
            Exception e = Interlocked.Exchange(ref pending, null);
            if (e != null) throw e;
        }
    }

    /// <summary>An open, short or load correction, measured against the chosen standard.</summary>
    public class SimCmuCorrection : SimCmuConsole, ICmuCorrection
    {
        private ICmuStandard standard;

        internal SimCmuCorrection(string name, Action<string> log, params ICmuStandard[] standards) : base(name, log)
        {
            Standards = standards;
            standard = standards[0];
        }

        public ICmuStandard[] Standards { get; private set; }

        public ICmuStandard Standard
        {
            get { return standard; }
            set
            {
                if (Array.IndexOf(Standards, value) < 0) throw new ArgumentException("Not one of the correction's standards.");
                standard = value;
            }
        }
    }

    /// <summary>A calibration standard's model (e.g. Cp-G) and its two element values, kept within their limits.</summary>
    public class SimCmuStandard : ICmuStandard
    {
        private IQualifiedDouble primary;
        private IQualifiedDouble secondary;

        public SimCmuStandard(string model, string primaryName, string primaryUnit, double primaryValue, double minPrimary, double maxPrimary,
            string secondaryName, string secondaryUnit, double secondaryValue, double minSecondary, double maxSecondary)
        {
            ModelType = new Descriptor(model);
            PrimaryName = primaryName;
            PrimaryUnit = primaryUnit;
            MinPrimary = new IntegralQualifiedDouble(minPrimary);
            MaxPrimary = new IntegralQualifiedDouble(maxPrimary);
            SecondaryName = secondaryName;
            SecondaryUnit = secondaryUnit;
            MinSecondary = new IntegralQualifiedDouble(minSecondary);
            MaxSecondary = new IntegralQualifiedDouble(maxSecondary);
            Primary = new IntegralQualifiedDouble(primaryValue);
            Secondary = new IntegralQualifiedDouble(secondaryValue);
        }

        public IDescriptor ModelType { get; private set; }
        public IQualifiedDouble Primary { get { return primary; } set { primary = Clamp(value, MinPrimary, MaxPrimary); } }
        public IQualifiedDouble Secondary { get { return secondary; } set { secondary = Clamp(value, MinSecondary, MaxSecondary); } }
        public IQualifiedDouble MinPrimary { get; private set; }
        public IQualifiedDouble MaxPrimary { get; private set; }
        public IQualifiedDouble MinSecondary { get; private set; }
        public IQualifiedDouble MaxSecondary { get; private set; }
        public string PrimaryName { get; private set; }
        public string SecondaryName { get; private set; }
        public object PrimaryUnit { get; private set; }
        public object SecondaryUnit { get; private set; }

        private static IQualifiedDouble Clamp(IQualifiedDouble v, IQualifiedDouble min, IQualifiedDouble max)
        {
            return new IntegralQualifiedDouble(Math.Max(min.Value, Math.Min(max.Value, v.Value)));
        }
    }

    /// <summary>An averaging mode's factor, kept within the mode's limits.</summary>
    public class SimCmuAveraging : ICmuCorrectionAveraging
    {
        private readonly double min, max;
        private IQualifiedDouble coeff;

        public SimCmuAveraging(double min, double max)
        {
            this.min = min;
            this.max = max;
            coeff = new IntegralQualifiedDouble(min);
        }

        public IQualifiedDouble Coeff
        {
            get { return coeff; }
            set { coeff = new IntegralQualifiedDouble(Math.Max(min, Math.Min(max, Math.Round(value.Value)))); }
        }

        public object Clone()
        {
            SimCmuAveraging c = (SimCmuAveraging)MemberwiseClone();
            c.coeff = (IQualifiedDouble)coeff.Clone();
            return c;
        }
    }

    public class SimCmuFrequency : ICmuCorrectionFrequency
    {
        public SimCmuFrequency(double hz)
        {
            Frequency = new IntegralQualifiedDouble(hz);
            Enabled = true;
        }

        public IQualifiedDouble Frequency { get; private set; }
        public bool Enabled { get; set; }

        public object Clone() { return MemberwiseClone(); }
    }
}
