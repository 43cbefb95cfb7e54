// Stand-in: simulated instrument — a B1500A or B1505A with its modules and log.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class SimB1500A : SimInstrument, IAgB1500AConfiguration
    {
        public SimB1500A(SpaModel model) : base(model)
        {
            if (model != SpaModel.AgB1500A && model != SpaModel.AgB1505A)
                throw new ArgumentException("not a B1500A or B1505A: " + model, "model");
            Modules = model == SpaModel.AgB1500A
                ? new List<SimModule>
                {
                    new SimModule(1, "B1517A", ModuleKind.HRSMU, true),
                    new SimModule(2, "B1517A", ModuleKind.HRSMU, true),
                    new SimModule(3, "B1511A", ModuleKind.MPSMU),
                    new SimModule(4, "B1511A", ModuleKind.MPSMU),
                    new SimModule(5, "B1520A", ModuleKind.CMU),
                }
                : new List<SimModule>
                {
                    new SimModule(1, "B1512A", ModuleKind.HCSMU),
                    new SimModule(3, "B1512A", ModuleKind.HCSMU),
                    new SimModule(5, "B1513A", ModuleKind.HVSMU),
                    new SimModule(7, "B1511A", ModuleKind.MPSMU),
                    new SimModule(8, "B1511A", ModuleKind.MPSMU),
                };
            Log(ModelName + " started with " + Modules.Count + " modules.");
        }

        public string ModelName { get { return model == SpaModel.AgB1500A ? "B1500A" : "B1505A"; } }
    }
}
