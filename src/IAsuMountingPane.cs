using System;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// Pane listing ASU mountings. Both events carry AsuMountingEventArgs, so handlers can tell
    /// which mounting is meant.
    /// </summary>
    public interface IAsuMountingPane
    {
        /// <summary>
        /// Gets the auxiliary methodologically as a setter and a getter of the ASU Switch simply.
        /// </summary>
        IDescriptorFieldCoordinator AsuSwitch
        {
            get;
        }

        /// <summary>
        /// Enables or disables the combo box dedicated tp ASU Switch.
        /// </summary>
        bool AsuSwitchComboBoxEnable
        {
            get;
            set;
        }

        /// <summary>
        /// Adds the items of the view.
        /// </summary>
        /// <param name="mountings">IAsuMounting objects.</param>
        void AddItems(IAsuMounting mountings);

        /// <summary>
        /// Notifies the NlsException errors to GUI as MessageBox.
        /// </summary>
        /// <param name="e">NlsException thrown.</param>
        void Notify(NlsException e);


        /// <summary>
        /// Notifies the other errors to GUI as MessageBox.
        /// </summary>
        /// <param name="e">Errors.</param>
        void Notify(Exception e);


        /// <summary>
        /// Occurs when the selection changed in the list box.
        /// </summary>
        event AsuMountingEventHandler ListViewSelectedIndexChanged;

        /// <summary>
        /// Occurs when one of ASU is switched.
        /// </summary>
        event AsuMountingEventHandler AsuSwitchingChanged;
    }
}
