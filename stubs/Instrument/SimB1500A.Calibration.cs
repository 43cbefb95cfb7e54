// Stand-in: simulated instrument — B1500A/B1505A calibration, CMU calibration and zero cancel (calibration area).
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        public ICalibration Calibration { get { return null; } }
        public ICmuCalibration CmuCalibration { get { return null; } }
        public ISmuZeroCancel SmuZeroCancel { get { return null; } }
    }
}
