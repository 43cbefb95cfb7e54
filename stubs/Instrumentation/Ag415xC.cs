// Stand-in: the 4155C/4156C instrument interfaces (mainframe, unit diagnosis).
using Agilent.BELDEREX.DataModels;

namespace Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface
{
    public interface IMainFrame
    {
        string Model { get; }
        string RomRevision { get; }
        string LicensingHostId { get; }
        IDescriptor LineFrequency { get; set; }
    }
}

namespace Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface
{
    public interface ISlot
    {
        int Number { get; }
    }

    public interface IUnitDiagnosis
    {
        int Count { get; }
        IUnitDiagnosisItem this[int i] { get; }
    }

    public interface IUnitDiagnosisItem
    {
        bool Enabled { get; set; }
        string Model { get; }
        string Notes { get; }
        object Result { get; }
        ISlot Slot { get; }
        object Target { get; }
        bool TargetUnavailable { get; }
    }
}
