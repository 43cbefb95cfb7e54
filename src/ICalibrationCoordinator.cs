/*
 * Contract for a disposable calibration controller, made per configuration through the provider.
 * It shows a modal GUI, can jump to the SMU zero cancel page, and takes an indicator along with
 * operability and note visibility settings.
 */
using System;
using Agilent.BELDEREX.GuiModels.Applications;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    public interface ICalibrationCoordinator : IDisposable
    {
        void ShowGuiAsModal();

        void ShowSmuZeroCancelPage();

        void SetIndicator(ISmuZeroCancelIndicator indicator);

        void SetOperability(bool operable);

        void SetNoteVisibility(bool visible);
    }

    public interface ICalibrationCoordinatorProvider
    {
        /// <summary>
        /// Each call builds a new coordinator for the given configuration, and the caller owns it,
        /// including disposing it.
        /// </summary>
        ICalibrationCoordinator Create(IConfiguration target);
    }
}
