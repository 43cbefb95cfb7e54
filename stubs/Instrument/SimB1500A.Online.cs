// Stand-in: simulated instrument — B1500A/B1505A mainframe, diagnosis, accessory and ASU (configuration window area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        private SimMainFrame mainFrame;
        private SimMainFrameDiagnosis mainFrameDiagnosis;
        private SimUnitDiagnosis unitDiagnosis;
        private SimAccessory accessory;
        private SimAsuMounting asuMounting;

        public IMainFrame MainFrame { get { return mainFrame ?? (mainFrame = new SimMainFrame(ModelName, "A.06.01.2019.0607", Log)); } }
        public IMainFrameDiagnosis MainFrameDiagnosis { get { return mainFrameDiagnosis ?? (mainFrameDiagnosis = new SimMainFrameDiagnosis(Log)); } }
        public IUnitDiagnosis UnitDiagnosis { get { return unitDiagnosis ?? (unitDiagnosis = new SimUnitDiagnosis(Modules, Log)); } }
        public IAccessory Accessory { get { return accessory ?? (accessory = new SimAccessory(Log)); } }

        /// <summary>Null when no ASU is mounted.</summary>
        public IAsuMounting AsuMounting
        {
            get
            {
                if (asuMounting == null && Modules.Exists(m => m.HasAsu)) asuMounting = new SimAsuMounting(Modules, Log);
                return asuMounting;
            }
        }
    }
}
