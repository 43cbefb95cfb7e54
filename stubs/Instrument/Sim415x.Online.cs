// Stand-in: simulated instrument — 4155C/4156C mainframe and unit diagnosis (configuration window area).
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        public IMainFrame MainFrame { get { return null; } }
        public IUnitDiagnosis UnitDiagnosis { get { return null; } }
    }
}
