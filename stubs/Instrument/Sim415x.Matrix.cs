// Stand-in: simulated instrument — 4155C/4156C switching matrix (matrix area).
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        public IMatrixConfiguration MatrixConfiguration { get { return null; } }
    }
}
