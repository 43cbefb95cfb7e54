// Stand-in: simulated instrument — B1500A/B1505A selectors, dual HCSMU and output limits (selector area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        public ISelectorSwitching SelectorSwitching { get { return null; } }
        public IDualSmuConfigurationControl DualSmuConfiguration { get { return null; } }
        public IAgN1258ASelectorSetControl AgN1258ASelectorSetControl { get { return null; } }
        public ISmuOutputSettingLimitsControl SmuOutputSettingLimits { get { return null; } }
    }
}
