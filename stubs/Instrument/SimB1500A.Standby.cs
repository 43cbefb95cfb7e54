// Stand-in: simulated instrument — B1500A/B1505A standby channels (standby area).
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        public IStandbyChannelControl StandbyChannelControl { get { return null; } }
    }
}
