// Stand-in: simulated instrument — B1500A/B1505A module selector, dual HCSMU and output limits (selector area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        private SimDualSmuConfiguration dualSmu;
        private SimN1258ASelectorSetControl n1258a;
        private SimSmuOutputSettingLimits limits;

        public IDualSmuConfigurationControl DualSmuConfiguration
        {
            get { return dualSmu ?? (dualSmu = new SimDualSmuConfiguration(Modules, Log)); }
        }

        public IAgN1258ASelectorSetControl AgN1258ASelectorSetControl
        {
            get
            {
                if (n1258a == null)
                {
                    // SIM_N1258A=unplugged or relay-fault starts the simulated selector with that fault.
                    string fault = System.Environment.GetEnvironmentVariable("SIM_N1258A");
                    n1258a = new SimN1258ASelectorSetControl(Modules, Log);
                    n1258a.Connected = fault != "unplugged";
                    n1258a.RelayFault = fault == "relay-fault";
                }
                return n1258a;
            }
        }

        public ISmuOutputSettingLimitsControl SmuOutputSettingLimits
        {
            get { return limits ?? (limits = new SimSmuOutputSettingLimits(Log)); }
        }
    }
}
