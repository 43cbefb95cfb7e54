// Stand-in: simulated instrument — a 4155C or 4156C with its SMUs and log.
using System;
using System.Collections.Generic;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Stubs.Instrument
{
    public partial class Sim415x : IAg415xConfiguration
    {
        private readonly SpaModel model;

        public Sim415x(SpaModel model)
        {
            if (model != SpaModel.Model4155C && model != SpaModel.Model4156C)
                throw new ArgumentException("not a 4155C or 4156C: " + model, "model");
            this.model = model;
            ModuleKind kind = model == SpaModel.Model4156C ? ModuleKind.HRSMU : ModuleKind.MPSMU;
            Modules = new List<SimModule>();
            for (int slot = 1; slot <= 4; slot++) Modules.Add(new SimModule(slot, kind.ToString(), kind));
            Log(ModelName + " started with " + Modules.Count + " SMUs.");
        }

        public List<SimModule> Modules { get; private set; }

        private readonly SimLog log = new SimLog();

        /// <summary>Appends a record to the instrument's event log.</summary>
        public void Log(string message) { log.Add(message); }

        public Logging.ServiceInterface.LogRecord[] LogRecords { get { return log.ToArray(); } }

        public string ModelName { get { return model == SpaModel.Model4156C ? "4156C" : "4155C"; } }

        public SpaModel QuerySpaModel() { return model; }
    }
}
