// Stand-in: simulated instrument — 4155C/4156C standby channels (standby area).
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        private SimStandbyChannelControl standby;

        /// <summary>Every SMU of a 4155C/4156C can stand by.</summary>
        public IStandbyChannelControl StandbyChannelControl
        {
            get { return standby ?? (standby = new SimStandbyChannelControl(() => Modules, m => true, Log)); }
        }
    }
}
