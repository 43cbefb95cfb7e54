// Stand-in: simulated instrument — a 4155C or 4156C with its SMUs and log.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x : SimInstrument, IAg415xConfiguration
    {
        public Sim415x(SpaModel model) : base(model)
        {
            if (model != SpaModel.Model4155C && model != SpaModel.Model4156C)
                throw new ArgumentException("not a 4155C or 4156C: " + model, "model");
            ModuleKind kind = model == SpaModel.Model4156C ? ModuleKind.HRSMU : ModuleKind.MPSMU;
            Modules = new List<SimModule>();
            for (int slot = 1; slot <= 4; slot++) Modules.Add(new SimModule(slot, kind.ToString(), kind));
            Log(ModelName + " started with " + Modules.Count + " SMUs.");
        }

        public string ModelName { get { return model == SpaModel.Model4156C ? "4156C" : "4155C"; } }
    }
}
