// Stand-in: the framework's host indicator interfaces (the host implements them).
namespace Agilent.BELDEREX.GuiModels.Applications
{
    public interface ISmuZeroCancelIndicator
    {
        bool Applied { get; set; }
    }

    public interface IStandbyStatusIndicator
    {
        bool Applied { get; set; }
    }
}
