// Stand-in: simulated instrument — 4155C/4156C switching matrix (matrix area).
using System.Collections.Generic;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x
    {
        private SimMatrix matrix;

        /// <summary>A B2200A at GPIB 22 and an E5250A at 23 on the bus; no CMU, so no CMU compensation but none.</summary>
        public IMatrixConfiguration MatrixConfiguration
        {
            get
            {
                return matrix ?? (matrix = new SimMatrix(Log, Modules.ConvertAll(m => m.Name),
                    new Dictionary<int, SimMatrixDevice> { { 22, new SimMatrixDevice("B2200A", 14) }, { 23, new SimMatrixDevice("E5250A", 10) } },
                    false));
            }
        }
    }
}
