// Stand-in: the instrument's model-independent function interfaces (calibration, selector switching, standby channels).
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface
{
    public interface IAutomation
    {
        bool Enabled { get; set; }
    }

    public interface ICalibration
    {
        int Count { get; }
        ICalibrationItem this[int i] { get; }
        IAutomation Automation { get; }
        bool Calibrating { get; }
        void Calibrate();
        void Abort();
        void ThrowRuntimeException();
        EventSource ResultUpdated { get; }
        EventSource StateChanged { get; }
    }

    public interface ICalibrationItem
    {
        bool Enabled { get; set; }
        bool Extendable { get; }
        bool Extended { get; set; }
        string Notes { get; }
        object Result { get; }
        object Target { get; }
    }

    public interface IRegularCalibration
    {
        bool Enabled { get; set; }
        void Resume();
    }

    public interface ISelectorSwitching
    {
        int Count { get; }
        ISelectorSwitchingItem this[int i] { get; }
        bool Enabled { get; set; }
        bool Operable { get; }
        void SetUp();
    }

    public interface ISelectorSwitchingItem
    {
        string Name { get; }
        IDescriptor SelectorSwitching { get; set; }
        IDescriptorSet SelectorSwitchings { get; }
        IDescriptor Unit { get; set; }
        IDescriptorSet Units { get; }
    }

    public enum StandbyStates
    {
        Off,
        StandbyOff,
        StandbyOn,
    }

    public interface IStandbyChannelControl
    {
        IStandbyChannelDefinition Definition { get; }
        StandbyStates State { get; }
        EventSource StateChanged { get; }
        void StandbyOn();
        void StandbyOff();
        void FixUpDefinition();
    }

    public interface IStandbyChannelDefinition
    {
        int Count { get; }
        IStandbyChannelAssignment this[int i] { get; }
        void Move(IStandbyChannelAssignment item, int offset);
    }

    public interface IStandbyChannelAssignment
    {
        bool CanStandby { get; }
        bool Standby { get; set; }
        IDescriptor Unit { get; set; }
        IDescriptorSet Units { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        IQualifiedDouble Source { get; set; }
        IQualifiedDouble[] Sources { get; }
        string SourceUnit { get; }
        IQualifiedDouble Compliance { get; set; }
        IQualifiedDouble[] Compliances { get; }
        string ComplianceUnit { get; }
    }
}
