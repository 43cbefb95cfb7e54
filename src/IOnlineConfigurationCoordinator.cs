using System;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.Logging.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Values are distinct powers of two, so items can be combined with '|' and passed to
    /// SetOperability. A new item needs the next free bit, 1024.
    /// </summary>
    [Flags]
    public enum OnlineConfigurationItems
    {
        None = 0,

        MainFrameInformation = 1,

        MainFrameDiagnostics = 2,

        SlotConfiguration = 4,

        AccessoryConfiguration = 8,

        AsuMounting = 16,

        MatrixConfiguration = 32,

        SelectorConfiguration = 64,

        AgN1258ASelectorConfiguration = 128,

        SmuOutputSettingLimits = 256,

        DualSmuConfiguration = 512
    }

    /// <summary>
    /// Also raises CommunicationErrorOccurred through ISmuSelectorControlCoordinator.
    /// </summary>
    public interface IOnlineConfigurationCoordinator : ISmuSelectorControlCoordinator, IDisposable, IItemizing
    {
        /// <summary>
        /// Gets or sets a bool notifying whether or not the configuration GUI has been visible.
        /// </summary>
        bool GuiVisible { get; set; }

        /// <summary>
        /// Shows the configuration GUI as a modal dialog box.
        /// </summary>
        void ShowGuiAsModal();

        /// <summary>
        /// Determines whether or not the operations on the GUI are available.
        /// </summary>
        /// <param name="operable">If true, the GUI becomes operable.</param>
        void SetOperability(bool operable);

        /// <summary>
        /// Determines whether or not the operations on the GUI are available.
        /// </summary>
        /// <param name="operable">If true, the GUI becomes operable.</param>
        /// <param name="items">The target items to inhibit the operability.</param>
        void SetOperability(bool operable, OnlineConfigurationItems items);

        /// <summary>
        /// Determines visibility of the notes which may be provided per configuration item.
        /// </summary>
        /// <param name="visible">If true, the notes become visible.</param>
        void SetNoteVisibility(bool visible);

        /// <summary>
        /// Shows the main frame information GUI as a modal dialog box.
        /// </summary>
        void ShowMainFrameInfoAsModal();

    }

    /// <summary>
    /// Defines the conformable interface of the provider of <see cref="IOnlineConfigurationCoordinator"/>.
    /// </summary>
    public interface IOnlineConfigurationCoordinatorProvider
    {
        /// <summary>
        /// Creates the <see cref="IOnlineConfigurationCoordinator"/> object.
        /// </summary>
        /// <param name="model">The SPA series model targeted.</param>
        /// <param name="target">The target to be checked up.</param>
        /// <param name="logReader">The reader of the logs.</param>
        /// <returns>The <see cref="IOnlineConfigurationCoordinator"/> object.</returns>
        IOnlineConfigurationCoordinator Create(SpaModel model, IConfiguration target, ILogReader logReader);
    }

}
