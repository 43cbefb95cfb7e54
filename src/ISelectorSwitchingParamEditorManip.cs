using System;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Defines the manipulator for <see cref="ISelectorSwitchingParamEditor"/> controller.
    /// </summary>
    public interface ISelectorSwitchingParamEditorManip : IParamEditorUIManipulator
    {
        /// <summary>
        /// Sets the itemizer used by the editor's fields.
        /// </summary>
        void SetItemizer(IItemizer itemizer);

        /// <summary>
        /// Sets the messenger that reports the editor's errors.
        /// </summary>
        void SetMessenger(IMessenger messenger);
    }
}
