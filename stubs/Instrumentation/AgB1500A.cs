// Stand-in: the B1500A/B1505A instrument interfaces (mainframe, diagnosis, ASU, calibration, zero cancel, selectors, dual HCSMU, output limits).
using System;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface
{
    public interface IMainFrame
    {
        string Model { get; }
        string RomRevision { get; }
        string LicensingHostId { get; }
        IDescriptor LineFrequency { get; set; }
        IDescriptorSet LineFrequencies { get; }
    }

    public interface IAccessory
    {
        IDescriptor LedSwitch { get; set; }
        IDescriptorSet LedSwitches { get; }
    }

    public interface IAgN1258ASelector
    {
        bool Enabled { get; set; }
        string Status { get; }
        bool Diagnosable { get; }
        bool Diagnose();
        bool HvSmuSeriesResistorEnabled { get; set; }
        IDescriptor Output { get; set; }
        IDescriptorSet Outputs { get; }
        IDescriptor HvSmuInput { get; set; }
        IDescriptorSet HvSmuInputs { get; }
        IDescriptor HcSmuInput { get; set; }
        IDescriptorSet HcSmuInputs { get; }
        IDescriptor HpSmuInput { get; set; }
        IDescriptorSet HpSmuInputs { get; }
    }
}

namespace Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface
{
    public interface ISlot
    {
        int Number { get; }
    }

    // Mainframe and unit diagnosis

    public interface IDiagnosisItem
    {
        bool Enabled { get; set; }
        object Target { get; }
        object Result { get; }
        void Diagnose();
        void Confirm(bool passed);
        void Blink();
    }

    public interface IMainFrameDiagnosis
    {
        int Count { get; }
        IDiagnosisItem this[int i] { get; }
        void ClearResults();
        void ThrowRuntimeException();
        EventSource ResultUpdated { get; }
        IDiagnosisItem DigitalIO { get; }
        IDiagnosisItem HighVoltageLed { get; }
        IDiagnosisItem InterlockClose { get; }
        IDiagnosisItem InterlockOpen { get; }
        IDiagnosisItem Keys { get; }
        IDiagnosisItem Lcd { get; }
        IDiagnosisItem MeasurementLed { get; }
        IDiagnosisItem TouchPanel { get; }
        IDiagnosisItem TriggerIO { get; }
    }

    public interface IUnitDiagnosis
    {
        int Count { get; }
        IUnitDiagnosisItem this[int i] { get; }
        bool Diagnosing { get; }
        void Diagnose();
        void Abort();
        void Recover();
        void ThrowRuntimeException();
        EventSource ResultUpdated { get; }
        EventSource StateChanged { get; }
    }

    public interface IUnitDiagnosisItem
    {
        bool Enabled { get; set; }
        string Model { get; }
        bool MountingScuu { get; }
        string Notes { get; }
        object Result { get; }
        ISlot Slot { get; }
        object Target { get; }
        bool TargetUnavailable { get; }
    }

    // ASU

    public interface IAsuMounting
    {
        int Count { get; }
        IAsuMountingItem this[int i] { get; }
    }

    public interface IAsuMountingItem
    {
        string Model { get; }
        ISlot Slot { get; }
        object Target { get; }
        bool AsuMountable { get; }
        bool AsuMounted { get; }
        string AsuSerial { get; }
        string AsuSerialOnSmu { get; }
        IDescriptor AsuSwitching { get; set; }
        IDescriptorSet AsuSwitchings { get; }
    }

    // Selectors, dual HCSMU, output setting limits

    public interface IAgN1258ASelectorSetControl
    {
        IAgN1258ASelector[] Selectors { get; }
        bool Operable { get; }
        bool AutoDetection { get; set; }
        bool AutoDetectionApplicable { get; }
        void Run();
        EventSource StateChanged { get; }
        EventSource CommunicationErrorOccurred { get; }
    }

    public interface IDualHcSmus
    {
        bool Enabled { get; set; }
        IDescriptor Master { get; set; }
        IDescriptorSet Masters { get; }
        IDescriptor Slave { get; set; }
        IDescriptorSet Slaves { get; }
    }

    public interface IDualSmuConfigurationControl
    {
        bool Applicable { get; }
        bool Operable { get; }
        IDualHcSmus DualHcSmus { get; }
        void Apply();
    }

    public interface ISmuOutputSettingLimitsControl
    {
        IQualifiedDouble CurrentSettingLimit { get; set; }
        IQualifiedDouble[] CurrentSettingLimits { get; }
        IQualifiedDouble VoltageSettingLimit { get; set; }
        IQualifiedDouble[] VoltageSettingLimits { get; }
        void Query();
        void Apply();
    }

    // CMU calibration

    public interface ICmuCalibration
    {
        int Count { get; }
        ICmuCalibrationItem this[int i] { get; }
    }

    public interface ICmuCalibrationItem
    {
        ICmuCorrection OpenCorrection { get; }
        ICmuCorrection ShortCorrection { get; }
        ICmuCorrection LoadCorrection { get; }
        ICmuCalibrationConsole PhaseCompensation { get; }
        ICmuCorrectionOption GetCorrectionOption();
        void SetCorrectionOption(ICmuCorrectionOption option);
        void ThrowRuntimeException();
    }

    public interface ICmuCalibrationConsole
    {
        EventSource StateChanged { get; }
        bool InProgress { get; }
        bool Applicable { get; }
        bool Applied { get; }
        void Start();
        void Abort();
        void Apply(bool apply);
        void ThrowRuntimeException();
    }

    public interface ICmuCorrection : ICmuCalibrationConsole
    {
        ICmuStandard Standard { get; set; }
        ICmuStandard[] Standards { get; }
    }

    public interface ICmuStandard
    {
        IDescriptor ModelType { get; }
        IQualifiedDouble Primary { get; set; }
        IQualifiedDouble Secondary { get; set; }
        IQualifiedDouble MinPrimary { get; }
        IQualifiedDouble MaxPrimary { get; }
        IQualifiedDouble MinSecondary { get; }
        IQualifiedDouble MaxSecondary { get; }
        string PrimaryName { get; }
        string SecondaryName { get; }
        object PrimaryUnit { get; }
        object SecondaryUnit { get; }
    }

    public interface ICmuCorrectionAveraging : ICloneable
    {
        IQualifiedDouble Coeff { get; set; }
    }

    public interface ICmuCorrectionOption
    {
        ICmuCorrectionAveraging AutoAveraging { get; }
        ICmuCorrectionAveraging PlcAveraging { get; }
        ICmuCorrectionAveraging Averaging { get; set; }
        ICmuCorrectionFrequency[] Frequencies { get; }
    }

    /// <summary>A correction frequency; the correction is measured at the enabled ones.</summary>
    public interface ICmuCorrectionFrequency : ICloneable
    {
        IQualifiedDouble Frequency { get; }
        bool Enabled { get; set; }
    }

    /// <summary>The CMU correction options: averaging is one of AutoAveraging/PlcAveraging.</summary>
    public class CmuCorrectionOption : ICmuCorrectionOption
    {
        public CmuCorrectionOption(ICmuCorrectionAveraging auto, ICmuCorrectionAveraging plc, ICmuCorrectionFrequency[] frequencies)
        {
            AutoAveraging = auto;
            PlcAveraging = plc;
            Averaging = auto;
            Frequencies = frequencies;
        }

        public ICmuCorrectionFrequency[] Frequencies { get; private set; }

        public ICmuCorrectionAveraging AutoAveraging { get; private set; }

        public ICmuCorrectionAveraging PlcAveraging { get; private set; }

        public ICmuCorrectionAveraging Averaging { get; set; }

        /// <summary>A deep copy; its Averaging is the copy of the one chosen here.</summary>
        public virtual CmuCorrectionOption Clone()
        {
            CmuCorrectionOption c = (CmuCorrectionOption)MemberwiseClone();
            c.AutoAveraging = (ICmuCorrectionAveraging)AutoAveraging.Clone();
            c.PlcAveraging = (ICmuCorrectionAveraging)PlcAveraging.Clone();
            c.Averaging = ReferenceEquals(Averaging, PlcAveraging) ? c.PlcAveraging : c.AutoAveraging;
            c.Frequencies = Array.ConvertAll(Frequencies, f => (ICmuCorrectionFrequency)f.Clone());
            return c;
        }
    }

    // SMU zero cancel

    public interface ISmuZeroCancel
    {
        ISmuZeroCancelItem[] GetAvailableItems();
        bool Measure();
        bool Measuring { get; }
        void Abort();
        void ThrowRuntimeException();
        EventSource StateChanged { get; }
    }

    public interface ISmuZeroCancelItem
    {
        IDescriptor Target { get; }
        bool Applied { get; }
        bool Subjected { get; set; }
        IDescriptor IntegTime { get; set; }
        IDescriptorSet IntegTimes { get; }
        void Apply();
        void Omit();
    }

    public interface IHcSmuIOffsetCancelItem : ISmuZeroCancelItem { }

    public interface IHpSmuIOffsetCancelItem : ISmuZeroCancelItem
    {
        IQualifiedDouble Offset1nARange { get; }
    }

    public interface IMpSmuIOffsetCancelItem : ISmuZeroCancelItem
    {
        IQualifiedDouble Offset1nARange { get; }
    }

    public interface IHvSmuIOffsetCancelItem : ISmuZeroCancelItem
    {
        IQualifiedDouble Offset1nARange { get; }
    }

    public interface IHrSmuIOffsetCancelItem : ISmuZeroCancelItem
    {
        IQualifiedDouble Offset1nARange { get; }
        IQualifiedDouble Offset100pARange { get; }
        IQualifiedDouble Offset10pARange { get; }
    }

    public interface IAsHrSmuIOffsetCancelItem : ISmuZeroCancelItem
    {
        bool Omitting1pARange { get; set; }
        IQualifiedDouble Offset1nARange { get; }
        IQualifiedDouble Offset100pARange { get; }
        IQualifiedDouble Offset10pARange { get; }
        IQualifiedDouble Offset1pARange { get; }
    }
}
