// Stand-in: simulated instrument — its mainframe (identity, line frequency), slots and accessory (status LED).
using System;
using Agilent.BELDEREX.DataModels;
using B1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;
using Ag415x = Agilent.BELDEREX.Instrumentation.Models.Ag415xC;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>A slot number, for every model.</summary>
    public class SimSlot : B1500A.Functions.ServiceInterface.ISlot, Ag415x.Functions.ServiceInterface.ISlot
    {
        public SimSlot(int number) { Number = number; }

        public int Number { get; private set; }

        public override string ToString() { return Number.ToString(); }
    }

    /// <summary>A setting that takes one of a fixed set of choices and logs each change.</summary>
    public class SimChoice
    {
        private readonly DescriptorSet choices;
        private readonly string what;
        private readonly Action<string> log;
        private IDescriptor value;

        public SimChoice(string what, Action<string> log, params string[] names)
        {
            this.what = what;
            this.log = log;
            choices = SimDescriptors.Of(names);
            value = choices[0];
        }

        public IDescriptorSet Choices { get { return choices; } }

        /// <summary>Takes one of Choices (matched by name); anything else is refused.</summary>
        public IDescriptor Value
        {
            get { return value; }
            set
            {
                IDescriptor found = null;
                foreach (IDescriptor d in choices.ToArray())
                    if (value != null && d.Name == value.Name) found = d;
                if (found == null) throw new ArgumentException(what + " cannot be " + value + ".");
                if (found == this.value) return;
                this.value = found;
                log(what + " set to " + found.Name + ".");
            }
        }
    }

    /// <summary>The mainframe: model, revisions, licensing host id and the line frequency setting.</summary>
    public class SimMainFrame : B1500A.Primitives.ServiceInterface.IMainFrame, Ag415x.Primitives.ServiceInterface.IMainFrame
    {
        private readonly SimChoice lineFrequency;

        public SimMainFrame(string model, string romRevision, Action<string> log)
        {
            Model = model;
            RomRevision = romRevision;
            LicensingHostId = "0x" + ((uint)(model + Environment.MachineName).GetHashCode()).ToString("X8");
            lineFrequency = new SimChoice("Line frequency", log, "50 Hz", "60 Hz");
        }

        public string Model { get; private set; }
        public string RomRevision { get; private set; }
        public string LicensingHostId { get; private set; }

        public IDescriptor LineFrequency
        {
            get { return lineFrequency.Value; }
            set { lineFrequency.Value = value; }
        }

        public IDescriptorSet LineFrequencies { get { return lineFrequency.Choices; } }
    }

    /// <summary>The accessory settings: the status LED mode.</summary>
    public class SimAccessory : B1500A.Primitives.ServiceInterface.IAccessory
    {
        private readonly SimChoice led;

        public SimAccessory(Action<string> log) { led = new SimChoice("Status LED", log, "On", "Off"); }

        public IDescriptor LedSwitch
        {
            get { return led.Value; }
            set { led.Value = value; }
        }

        public IDescriptorSet LedSwitches { get { return led.Choices; } }
    }
}
