// Stand-in: simulated instrument — 4155C/4156C selector switching (selector area).
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        private SimSelectorSwitching selectorSwitching;

        public ISelectorSwitching SelectorSwitching
        {
            get { return selectorSwitching ?? (selectorSwitching = new SimSelectorSwitching(Modules, Log)); }
        }
    }
}
