// Stand-in: simulated instrument — B1500A/B1505A switching matrix (matrix area).
using System.Collections.Generic;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A
    {
        private SimMatrix matrix;

        /// <summary>A B2201A at GPIB 22 and an E5250A at 23 on the bus.</summary>
        public IMatrixConfiguration MatrixConfiguration
        {
            get
            {
                return matrix ?? (matrix = new SimMatrix(Log, Modules.ConvertAll(m => m.Name),
                    new Dictionary<int, SimMatrixDevice> { { 22, new SimMatrixDevice("B2201A", 14) }, { 23, new SimMatrixDevice("E5250A", 10) } },
                    Modules.Exists(m => m.Kind == ModuleKind.CMU)));
            }
        }
    }
}
