// Stand-in: a switching matrix (B2200A/B2201A or E5250A) on the instrument's GPIB bus, with its input ports.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    /// <summary>A matrix box on the bus: its model and the port settings it was last set up with.</summary>
    public class SimMatrixDevice
    {
        public SimMatrixDevice(string model, int inputs)
        {
            Model = model;
            Resources = new string[inputs];
            Coupled = new bool[inputs];
        }

        public string Model { get; private set; }
        public bool IsE5250A { get { return Model == "E5250A"; } }
        /// <summary>Per input port: the resource name connected, null for none yet.</summary>
        public string[] Resources { get; private set; }
        /// <summary>Per master input port: whether its slave is coupled to it.</summary>
        public bool[] Coupled { get; private set; }
    }

    /// <summary>The matrix configuration of a simulated instrument.</summary>
    public class SimMatrix : IMatrixConfiguration, IInputPortSet
    {
        public const string Open = "Open";

        private readonly Action<string> log;
        private readonly Dictionary<int, SimMatrixDevice> bus;
        private readonly DescriptorSet resources = new DescriptorSet();
        private IQualifiedDouble address = new IntegralQualifiedDouble(22);
        private SimMatrixDevice found;
        private readonly List<SimInputPort> ports = new List<SimInputPort>();

        /// <param name="channels">the instrument's channel names a port can be connected to.</param>
        /// <param name="bus">the matrices on the GPIB bus by address.</param>
        public SimMatrix(Action<string> log, IEnumerable<string> channels, Dictionary<int, SimMatrixDevice> bus, bool hasCmu)
        {
            this.log = log;
            this.bus = bus;
            resources.Add(new Descriptor(Open));
            foreach (string c in channels) resources.Add(new Descriptor(c));
            CmuCompensation = new SimCmuCompensation(this, hasCmu);
        }

        public SimMatrixDevice Found { get { return found; } }

        public string Model { get { return found != null && found.IsE5250A ? "E5250A" : "B2200A/B2201A"; } }

        public IDescriptor ModelName { get { return new Descriptor(found == null ? string.Empty : found.Model); } }

        public IQualifiedDouble GpibAddress
        {
            get { return (IQualifiedDouble)address.Clone(); }
            set { address = new IntegralQualifiedDouble(value.Value); }
        }

        public IQualifiedDouble[] GpibAddressCandidates
        {
            get
            {
                IQualifiedDouble[] a = new IQualifiedDouble[31];
                for (int i = 0; i < a.Length; i++) a[i] = new IntegralQualifiedDouble(i);
                return a;
            }
        }

        public IInputPortSet InputPorts { get { return this; } }

        public ICmuCompensation CmuCompensation { get; private set; }

        int IInputPortSet.Count { get { return ports.Count; } }

        IInputPort IInputPortSet.this[int i] { get { return ports[i]; } }

        internal DescriptorSet Resources { get { return resources; } }

        /// <summary>Asks the address for a matrix; a found one gives its model and the ports as it is set up.</summary>
        public void Poll()
        {
            int a = (int)address.Value;
            SimMatrixDevice device;
            if (!bus.TryGetValue(a, out device))
                throw new MatrixGeneralException("No switching matrix answers at GPIB address " + a + ".");
            found = device;
            ports.Clear();
            int n = device.Resources.Length;
            // Pairs of master and slave: SMU Kelvin pairs, then one CMU pair, then plain (AUX) ports.
            int kelvinPorts = device.IsE5250A ? 6 : 8;
            for (int i = 0; i < n; i++)
            {
                if (i < kelvinPorts + 2 && i % 2 == 0)
                {
                    SimMasterPort m = i < kelvinPorts ? new SimKelvinMasterPort(this, i + 1) : (SimMasterPort)new SimCmuMasterPort(this, i + 1);
                    ports.Add(m);
                    ports.Add(m.Slave);
                    i++;
                }
                else ports.Add(new SimInputPort(this, i + 1));
            }
            for (int i = 0; i < n; i++) ports[i].Load(device.Resources[i]);
            for (int i = 0; i < n; i++) if (ports[i] is SimMasterPort) ((SimMasterPort)ports[i]).Coupled = device.Coupled[i];
            log("Switching matrix " + device.Model + " found at GPIB address " + a + " with " + n + " input ports.");
        }

        public void PerformSelfTest()
        {
            if (found == null) throw new NlsException("No switching matrix to test: poll its GPIB address first.");
            log("Switching matrix " + found.Model + " self test: PASS.");
        }

        /// <summary>Sends the port settings to the matrix; a channel may go to one port only (a coupled pair counts as one).</summary>
        public void Setup()
        {
            if (found == null) return;
            Dictionary<string, SimInputPort> used = new Dictionary<string, SimInputPort>();
            foreach (SimInputPort p in ports)
            {
                string r = p.AssignedResource.Name;
                if (r == Open || (p is SimSlavePort && ((SimSlavePort)p).Coupled)) continue;
                if (used.ContainsKey(r))
                    throw new MatrixGeneralException(r + " is connected to both " + used[r].Name + " and " + p.Name + ". Connect it to one input port only.");
                used.Add(r, p);
            }
            List<string> text = new List<string>();
            for (int i = 0; i < ports.Count; i++)
            {
                found.Resources[i] = ports[i].AssignedResource.Name;
                SimMasterPort m = ports[i] as SimMasterPort;
                found.Coupled[i] = m != null && m.Coupled;
                if (found.Resources[i] != Open) text.Add(ports[i].Name + "=" + found.Resources[i] + (found.Coupled[i] ? " (coupled)" : ""));
            }
            log("Switching matrix " + found.Model + " set up: " + (text.Count == 0 ? "all ports open" : string.Join(", ", text.ToArray())) + ".");
        }

        /// <summary>The last stored hardware profile, e.g. "B2201A: Input 1=SMU1 ...".</summary>
        public string HwProfile { get; private set; }

        public void StoreAsHwProfile()
        {
            if (found == null) throw new MatrixGeneralException("No switching matrix found: nothing to store.");
            List<string> text = new List<string>();
            foreach (SimInputPort p in ports) text.Add(p.Name + "=" + p.AssignedResource.Name);
            HwProfile = found.Model + ": " + string.Join(", ", text.ToArray()) + "; CMU compensation " + ((SimCmuCompensation)CmuCompensation).Describe();
            log("Hardware profile stored: " + HwProfile + ".");
        }

        internal void Log(string message) { log(message); }

        internal IDescriptor FindResource(string name, SimInputPort port)
        {
            string n = (name ?? string.Empty).Trim();
            foreach (IDescriptor d in resources.ToArray())
                if (string.Equals(d.Name, n, StringComparison.OrdinalIgnoreCase)) return d;
            throw new NlsException("'" + n + "' is not a resource " + port.Name + " can connect to.");
        }
    }

    /// <summary>An input port; also its own descriptor ("Input 3").</summary>
    public class SimInputPort : IInputPort, ISwmInputDescriptor, IDescriptor
    {
        protected readonly SimMatrix matrix;
        protected IDescriptor resource;

        public SimInputPort(SimMatrix matrix, int number)
        {
            this.matrix = matrix;
            PortNumber = number;
            resource = matrix.Resources[0];
        }

        public int PortNumber { get; private set; }
        public string Name { get { return "Input " + PortNumber; } }
        public ISwmInputDescriptor Port { get { return this; } }
        public virtual IDescriptor AssignedResource { get { return resource; } }
        public IDescriptorSet ResourceCandidates { get { return matrix.Resources; } }

        public virtual void AssignResource(string script) { resource = matrix.FindResource(script, this); }

        internal void Load(string name) { resource = name == null ? matrix.Resources[0] : matrix.FindResource(name, this); }

        public override string ToString() { return Name; }
    }

    /// <summary>A master port; its slave is the next port and follows it while coupled.</summary>
    public class SimMasterPort : SimInputPort, IMasterInputPort
    {
        private bool coupled;

        public SimMasterPort(SimMatrix matrix, int number) : base(matrix, number) { Slave = new SimSlavePort(matrix, number + 1, this); }

        public SimSlavePort Slave { get; private set; }

        public bool Coupled
        {
            get { return coupled; }
            set { coupled = value; if (value) Slave.Follow(resource); }
        }

        public override void AssignResource(string script)
        {
            base.AssignResource(script);
            if (coupled) Slave.Follow(resource);
        }
    }

    public class SimKelvinMasterPort : SimMasterPort, IKelvinMasterInputPort
    {
        public SimKelvinMasterPort(SimMatrix matrix, int number) : base(matrix, number) { }
    }

    public class SimCmuMasterPort : SimMasterPort, ICmuMasterInputPort
    {
        public SimCmuMasterPort(SimMatrix matrix, int number) : base(matrix, number) { }
    }

    public class SimSlavePort : SimInputPort, ISlaveInputPort
    {
        private readonly SimMasterPort master;

        public SimSlavePort(SimMatrix matrix, int number, SimMasterPort master) : base(matrix, number) { this.master = master; }

        public bool Coupled { get { return master.Coupled; } }

        internal void Follow(IDescriptor r) { resource = r; }

        public override void AssignResource(string script)
        {
            IDescriptor r = matrix.FindResource(script, this);
            if (Coupled && r != master.AssignedResource)
                throw new NlsException(Name + " follows " + master.Name + " while they are coupled.");
            resource = r;
        }
    }
}
