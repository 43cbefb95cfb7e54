// Stand-in: simulated instrument — B1500A/B1505A CMU calibration and zero cancel (calibration area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        private SimCmuCalibration cmuCalibration;
        private SimSmuZeroCancel smuZeroCancel;

        public ICmuCalibration CmuCalibration { get { return cmuCalibration ?? (cmuCalibration = new SimCmuCalibration(Modules, Log)); } }
        public ISmuZeroCancel SmuZeroCancel { get { return smuZeroCancel ?? (smuZeroCancel = new SimSmuZeroCancel(Modules, Log)); } }
    }
}
