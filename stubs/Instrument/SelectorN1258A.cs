// Stand-in: the simulated N1258A/N1259A-300 module selector of a B1505A and its set control.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>
    /// The selector's control: Run sends the pending settings, or raises CommunicationErrorOccurred
    /// when the selector does not answer (its cable is off: Connected false).
    /// </summary>
    public class SimN1258ASelectorSetControl : IAgN1258ASelectorSetControl
    {
        private readonly SimN1258ASelector selector;
        private readonly Action<string> log;
        private readonly EventSource stateChanged = new EventSource();
        private readonly EventSource communicationError = new EventSource();
        private bool operable = true;

        public SimN1258ASelectorSetControl(IEnumerable<SimModule> modules, Action<string> log)
        {
            this.log = log;
            selector = new SimN1258ASelector(this, modules, log);
            Connected = true;
        }

        /// <summary>Whether the selector's control cable is connected (the simulated fault switch).</summary>
        public bool Connected { get; set; }

        /// <summary>Whether a relay of the selector is broken, so its diagnosis fails.</summary>
        public bool RelayFault { get; set; }

        public IAgN1258ASelector[] Selectors { get { return new IAgN1258ASelector[] { selector }; } }
        /// <summary>Whether the selector can be operated now; a change raises StateChanged.</summary>
        public bool Operable { get { return operable; } set { operable = value; stateChanged.Raise(this); } }
        public bool AutoDetection { get; set; }
        public bool AutoDetectionApplicable { get { return true; } }
        public EventSource StateChanged { get { return stateChanged; } }
        public EventSource CommunicationErrorOccurred { get { return communicationError; } }

        public void Run()
        {
            if (!Connected)
            {
                log("Module selector: no answer from the selector; settings not applied.");
                communicationError.Raise(this);
                return;
            }
            selector.Apply(AutoDetection);
            stateChanged.Raise(this);
        }
    }

    /// <summary>Routes are pending until Run; choosing an input enables the selector.</summary>
    public class SimN1258ASelector : IAgN1258ASelector
    {
        private const string Open = "Open";
        private readonly SimN1258ASelectorSetControl control;
        private readonly Action<string> log;
        private readonly DescriptorSet hvInputs, hcInputs, hpInputs;
        private IDescriptor hv, hc, hp, output;
        private string status = "Disabled";

        public SimN1258ASelector(SimN1258ASelectorSetControl control, IEnumerable<SimModule> modules, Action<string> log)
        {
            this.control = control;
            this.log = log;
            hvInputs = SimDescriptors.Of(Open);
            hcInputs = SimDescriptors.Of(Open);
            hpInputs = SimDescriptors.Of(Open);
            foreach (SimModule m in modules)
            {
                if (m.Kind == ModuleKind.HVSMU) hvInputs.Add(new Descriptor(m.Name));
                else if (m.Kind == ModuleKind.HCSMU) hcInputs.Add(new Descriptor(m.Name));
                else if (m.Kind == ModuleKind.MPSMU) hpInputs.Add(new Descriptor(m.Name));
            }
            hv = hvInputs[0];
            hc = hcInputs[0];
            hp = hpInputs[0];
            output = new Descriptor(Open);
        }

        public bool Enabled { get; set; }
        public string Status { get { return status; } }
        public bool Diagnosable { get { return true; } }
        public bool HvSmuSeriesResistorEnabled { get; set; }

        public IDescriptor HvSmuInput { get { return hv; } set { hv = SetInput(hvInputs, value); } }
        public IDescriptorSet HvSmuInputs { get { return hvInputs; } }
        public IDescriptor HcSmuInput { get { return hc; } set { hc = SetInput(hcInputs, value); } }
        public IDescriptorSet HcSmuInputs { get { return hcInputs; } }
        public IDescriptor HpSmuInput { get { return hp; } set { hp = SetInput(hpInputs, value); } }
        public IDescriptorSet HpSmuInputs { get { return hpInputs; } }

        /// <summary>The default output: Open or one of the connected inputs.</summary>
        public IDescriptor Output { get { return output; } set { output = SimDescriptors.Pick((DescriptorSet)Outputs, value); } }

        public IDescriptorSet Outputs
        {
            get
            {
                DescriptorSet s = SimDescriptors.Of(Open);
                if (hv.Name != Open) s.Add(new Descriptor("HVSMU"));
                if (hc.Name != Open) s.Add(new Descriptor("HCSMU"));
                if (hp.Name != Open) s.Add(new Descriptor("HPSMU"));
                return s;
            }
        }

        private IDescriptor SetInput(DescriptorSet set, IDescriptor value)
        {
            IDescriptor picked = SimDescriptors.Pick(set, value);
            if (picked.Name != Open) Enabled = true;
            return picked;
        }

        /// <summary>Sends the settings; an output whose input was opened falls back to Open.</summary>
        internal void Apply(bool autoDetection)
        {
            bool kept = false;
            foreach (IDescriptor d in Outputs.ToArray()) kept |= d.Name == output.Name;
            if (!kept) output = new Descriptor(Open);
            status = Enabled ? "Enabled, output " + output.Name + (HvSmuSeriesResistorEnabled ? ", HVSMU series resistor on" : "") : "Disabled";
            log("Module selector " + status + " (HVSMU " + hv.Name + ", HCSMU " + hc.Name + ", HPSMU " + hp.Name
                + (autoDetection ? ", auto detection" : "") + ").");
        }

        /// <summary>The relay test: fails when the selector does not answer or a relay is broken.</summary>
        public bool Diagnose()
        {
            bool pass = control.Connected && !control.RelayFault;
            log("Module selector relay test: " + (pass ? "pass" : "fail"));
            return pass;
        }
    }
}
