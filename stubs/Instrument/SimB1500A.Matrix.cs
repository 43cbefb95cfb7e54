// Stand-in: simulated instrument — B1500A/B1505A switching matrix (matrix area).
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        public IMatrixConfiguration MatrixConfiguration { get { return null; } }
    }
}
