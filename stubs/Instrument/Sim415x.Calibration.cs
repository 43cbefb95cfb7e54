// Stand-in: simulated instrument — 4155C/4156C calibration (calibration area).
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        private SimCalibration calibration;

        public ICalibration Calibration { get { return calibration ?? (calibration = new SimCalibration(Modules, Log)); } }

        /// <summary>The periodic calibration that asks the user when it is due (same state as Calibration.Automation).</summary>
        public IRegularCalibration RegularCalibration { get { return ((SimCalibration)Calibration).Regular; } }
    }
}
