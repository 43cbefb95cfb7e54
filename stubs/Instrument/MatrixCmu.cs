// Stand-in: the switching matrix's CMU compensation (none, DUT interface and cable, user data file, E5250A data file).
using System;
using System.IO;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public class SimCmuCompensation : ICmuCompensation
    {
        private readonly SimMatrix matrix;
        private readonly bool hasCmu;

        public SimCmuCompensation(SimMatrix matrix, bool hasCmu)
        {
            this.matrix = matrix;
            this.hasCmu = hasCmu;
            NullCompensator = new NullComp();
            DefaultCompensator = new DefaultComp(this);
            UserCompensator = new UserComp(this);
            E5250ACompensator = new E5250AComp(this);
            Working = NullCompensator;
        }

        /// <summary>The choices a B2200A/B2201A offers need a CMU; the E5250A file needs an E5250A.</summary>
        private bool B220xWithCmu { get { return hasCmu && matrix.Found != null && !matrix.Found.IsE5250A; } }
        private bool E5250AWithCmu { get { return hasCmu && matrix.Found != null && matrix.Found.IsE5250A; } }

        public ICmuCompensator Working { get; set; }
        public ICmuCompensator NullCompensator { get; private set; }
        public ICmuDefaultCompensator DefaultCompensator { get; private set; }
        public ICmuUserCompensator UserCompensator { get; private set; }
        public ICmuE5250ACompensator E5250ACompensator { get; private set; }

        /// <summary>Makes the working compensation take effect; a choice the matrix cannot use or a missing data file is refused.</summary>
        public void Setup()
        {
            if (!Working.Enabled) throw new MatrixGeneralException("This CMU compensation is not available with the switching matrix found.");
            if (Working == UserCompensator) CheckFile(UserCompensator.Path);
            if (Working == E5250ACompensator) CheckFile(E5250ACompensator.Path);
            matrix.Log("CMU compensation set up: " + Describe() + ".");
        }

        private static void CheckFile(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                throw new NlsException("Compensation data file not found: '" + path + "'.");
        }

        internal string Describe()
        {
            if (Working == DefaultCompensator) return "DUT interface " + DefaultCompensator.DutInterface + ", cable " + DefaultCompensator.Cable;
            if (Working == UserCompensator) return "user data " + UserCompensator.Path;
            if (Working == E5250ACompensator)
            {
                E5250AComp e = (E5250AComp)E5250ACompensator;
                return "E5250A data " + e.Path + ", triaxial " + e.TriaxialLength.Value + " m, user triaxial " + e.UserTriaxialLength.Value + " m, user coaxial " + e.UserCoaxialLength.Value + " m";
            }
            return "none";
        }

        private class NullComp : ICmuCompensator
        {
            public bool Enabled { get { return true; } }
        }

        private class DefaultComp : ICmuDefaultCompensator
        {
            private static readonly string[] duts = { "Connector Plate", "Probe Card", "Test Fixture" };
            private readonly SimCmuCompensation owner;
            private string dut = duts[0];
            private string cable;

            public DefaultComp(SimCmuCompensation owner) { this.owner = owner; cable = Cables[0]; }

            public bool Enabled { get { return owner.B220xWithCmu; } }

            public string[] DutInterfaces { get { return (string[])duts.Clone(); } }

            /// <summary>A new DUT interface keeps the cable if it still fits, else takes its first cable.</summary>
            public string DutInterface
            {
                get { return dut; }
                set
                {
                    if (Array.IndexOf(duts, value) < 0) throw new NlsException("'" + value + "' is not a DUT interface.");
                    dut = value;
                    if (Array.IndexOf(Cables, cable) < 0) cable = Cables[0];
                }
            }

            public string[] Cables
            {
                get
                {
                    if (dut == "Test Fixture") return new[] { "1.5 m Triaxial" };
                    if (dut == "Probe Card") return new[] { "1.5 m Triaxial", "3 m Triaxial", "3 m Kelvin Triaxial" };
                    return new[] { "1.5 m Triaxial", "3 m Triaxial" };
                }
            }

            public string Cable
            {
                get { return cable; }
                set
                {
                    if (Array.IndexOf(Cables, value) < 0) throw new NlsException("'" + value + "' is not a cable for " + dut + ".");
                    cable = value;
                }
            }
        }

        private class UserComp : ICmuUserCompensator
        {
            private readonly SimCmuCompensation owner;

            public UserComp(SimCmuCompensation owner) { this.owner = owner; Path = string.Empty; }

            public bool Enabled { get { return owner.B220xWithCmu; } }

            public string Path { get; set; }
        }

        private class E5250AComp : ICmuE5250ACompensator
        {
            private readonly SimCmuCompensation owner;
            private IQualifiedDouble triaxial = new IntegralQualifiedDouble(1.5);
            private IQualifiedDouble userTriaxial = new IntegralQualifiedDouble(0);
            private IQualifiedDouble userCoaxial = new IntegralQualifiedDouble(0);

            public E5250AComp(SimCmuCompensation owner) { this.owner = owner; Path = string.Empty; }

            public bool Enabled { get { return owner.E5250AWithCmu; } }

            public string Path { get; set; }

            public IQualifiedDouble TriaxialLength { get { return triaxial; } set { triaxial = Pick(value, TriaxialLengths, "triaxial"); } }
            public IQualifiedDouble[] TriaxialLengths { get { return SimDescriptors.Values(1.5, 3); } }
            public IQualifiedDouble UserTriaxialLength { get { return userTriaxial; } set { userTriaxial = Pick(value, UserTriaxialLengths, "user triaxial"); } }
            public IQualifiedDouble[] UserTriaxialLengths { get { return SimDescriptors.Values(0, 0.5, 1, 1.5, 2, 3); } }
            public IQualifiedDouble UserCoaxialLength { get { return userCoaxial; } set { userCoaxial = Pick(value, UserCoaxialLengths, "user coaxial"); } }
            public IQualifiedDouble[] UserCoaxialLengths { get { return SimDescriptors.Values(0, 0.2, 0.4, 0.6, 0.8, 1); } }

            private static IQualifiedDouble Pick(IQualifiedDouble value, IQualifiedDouble[] allowed, string what)
            {
                foreach (IQualifiedDouble q in allowed) if (Math.Abs(q.Value - value.Value) < 1e-9) return q;
                throw new NlsException(value.Value + " m is not a " + what + " cable length.");
            }
        }
    }
}
