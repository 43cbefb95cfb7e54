// Stand-in: simulated instrument — which B1500A/B1505A SMUs can stand by (standby area).
using System;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        /// <summary>
        /// B1505A: an SMU of a kind the module selector switches (HCSMU, HVSMU) cannot stand by.
        /// B1500A: an SMU whose ASU has its I/O path set to AUX cannot stand by.
        /// </summary>
        protected override bool CanStandby(SimModule module)
        {
            if (model == SpaModel.AgB1505A)
                return module.Kind != ModuleKind.HCSMU && module.Kind != ModuleKind.HVSMU;
            IAsuMounting asus = AsuMounting;
            if (!module.HasAsu || asus == null) return true;
            for (int i = 0; i < asus.Count; i++)
            {
                IAsuMountingItem asu = asus[i];
                if (asu.Slot != null && asu.Slot.Number == module.Slot && asu.AsuMounted && asu.AsuSwitching != null
                    && asu.AsuSwitching.Name.IndexOf("AUX", StringComparison.OrdinalIgnoreCase) >= 0)
                    return false;
            }
            return true;
        }
    }
}
