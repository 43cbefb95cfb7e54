// Stand-in: the instrument configuration service interfaces (what a connected instrument offers) and bus errors.
using System;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using B1500APrimitives = Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Ag415xPrimitives = Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface;
using Ag415xFunctions = Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;

namespace Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface
{
    public enum SpaModel
    {
        AgB1500A,
        ModelB1505A,
        AgB1505A = ModelB1505A,
        Model4155C,
        Model4156C,
        Model4155,
        Model4156,
    }

    public interface IConfiguration
    {
        SpaModel QuerySpaModel();
    }

    public interface IAgB1500AConfiguration : IConfiguration
    {
        B1500APrimitives.IMainFrame MainFrame { get; }
        IMainFrameDiagnosis MainFrameDiagnosis { get; }
        IUnitDiagnosis UnitDiagnosis { get; }
        B1500APrimitives.IAccessory Accessory { get; }
        IAsuMounting AsuMounting { get; }
        IMatrixConfiguration MatrixConfiguration { get; }
        ISelectorSwitching SelectorSwitching { get; }
        IDualSmuConfigurationControl DualSmuConfiguration { get; }
        IAgN1258ASelectorSetControl AgN1258ASelectorSetControl { get; }
        ISmuOutputSettingLimitsControl SmuOutputSettingLimits { get; }
        ICalibration Calibration { get; }
        ICmuCalibration CmuCalibration { get; }
        ISmuZeroCancel SmuZeroCancel { get; }
        IStandbyChannelControl StandbyChannelControl { get; }
    }

    public interface IAg415xConfiguration : IConfiguration
    {
        Ag415xPrimitives.IMainFrame MainFrame { get; }
        Ag415xFunctions.IUnitDiagnosis UnitDiagnosis { get; }
        IMatrixConfiguration MatrixConfiguration { get; }
        ISelectorSwitching SelectorSwitching { get; }
        ICalibration Calibration { get; }
    }
}

namespace Agilent.BELDEREX.Instrumentation.Bus.ServiceInterface
{
    /// <summary>A failure talking to an instrument on the bus.</summary>
    public class GenericException : Exception { }
}

namespace Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface
{
    /// <summary>Thrown by an operation that needs the instrument while it is offline.</summary>
    public class OfflineOperationException : Exception { }
}
