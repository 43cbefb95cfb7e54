// Stand-in: simulated instrument — B1500A/B1505A mainframe, diagnosis, accessory and ASU (configuration window area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        public IMainFrame MainFrame { get { return null; } }
        public IMainFrameDiagnosis MainFrameDiagnosis { get { return null; } }
        public IUnitDiagnosis UnitDiagnosis { get { return null; } }
        public IAccessory Accessory { get { return null; } }
        public IAsuMounting AsuMounting { get { return null; } }
    }
}
