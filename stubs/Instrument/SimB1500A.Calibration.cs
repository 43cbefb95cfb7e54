// Stand-in: simulated instrument — B1500A/B1505A calibration, CMU calibration and zero cancel (calibration area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        private SimCalibration calibration;
        private SimCmuCalibration cmuCalibration;
        private SimSmuZeroCancel smuZeroCancel;

        public ICalibration Calibration { get { return calibration ?? (calibration = new SimCalibration(Modules, Log)); } }
        public ICmuCalibration CmuCalibration { get { return cmuCalibration ?? (cmuCalibration = new SimCmuCalibration(Modules, Log)); } }
        public ISmuZeroCancel SmuZeroCancel { get { return smuZeroCancel ?? (smuZeroCancel = new SimSmuZeroCancel(Modules, Log)); } }

        /// <summary>The periodic calibration that asks the user when it is due (same state as Calibration.Automation).</summary>
        public IRegularCalibration RegularCalibration { get { return ((SimCalibration)Calibration).Regular; } }
    }
}
