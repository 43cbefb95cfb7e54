// Stand-in: simulated instrument — 4155C/4156C mainframe and unit diagnosis (configuration window area).
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        private SimMainFrame mainFrame;
        private SimUnitDiagnosis unitDiagnosis;

        public IMainFrame MainFrame { get { return mainFrame ?? (mainFrame = new SimMainFrame(ModelName, "03.10", Log)); } }
        public IUnitDiagnosis UnitDiagnosis { get { return unitDiagnosis ?? (unitDiagnosis = new SimUnitDiagnosis(Modules, Log)); } }
    }
}
