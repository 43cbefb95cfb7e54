/*
 * Builds and runs the online configuration dialog for a B1500A-type instrument by pairing each tab
 * view of an OnlineConfigurationForm with a controller bound to the matching part of the
 * instrument configuration. The constructor builds the controllers inside one try block, then
 * wires the form's close and tab-exit events and the controllers' busy notifications to the form's
 * Close button. Showing, hiding and operability calls are forwarded to the form. Closing with
 * apply goes through the matrix controller, which can veto the close. Dispose releases the form
 * and every controller that was built.
 */
using System;

using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Logging.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// A coordinator that manages sub-components assembling an online configuration dialog.
    /// </summary>
    public class OnlineConfigurationCoordinator : IOnlineConfigurationCoordinator, ISmuSelectorControlCoordinator, IDisposable, IItemizing
    {
        /// <summary>
        /// Constructs an instance of the OnlineConfigurationCoordinator class with an 
        /// OnlineConfigurationForm instance.
        /// </summary>
        /// <param name="argConfig">An object to control instrument configuration.</param>
        /// <param name="argLogReader">An interface to get logged information from instrument.</param>
        /// <exception cref="System.ArgumentNullException">
        /// The parameter 'argConfig' or 'argLogReader' is null.
        /// </exception>
        public OnlineConfigurationCoordinator(IAgB1500AConfiguration argConfig, ILogReader argLogReader)
            : this(argConfig, argLogReader, new OnlineConfigurationForm())
        {
        }
        /// <summary>
        /// Constructs an instance of the OnlineConfigurationCoordinator class with an 
        /// OnlineConfigurationForm instance.
        /// </summary>
        /// <param name="argConfig">An object to control instrument configuration.</param>
        /// <param name="argLogReader">An interface to get logged information from instrument.</param>
        /// <param name="argConfigForm">The OnlineConfigurationForm instance.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Either of the parameters 'argConfig', 'argLogReader, or 'argConfigForm' is null.
        /// </exception>
        public OnlineConfigurationCoordinator(IAgB1500AConfiguration argConfig, ILogReader argLogReader, OnlineConfigurationForm argConfigForm)
            : this(argConfig, argLogReader, argConfigForm, 0)
        { }

        /// <summary>
        /// Full constructor that the other two constructors chain into; argSwitchMat is accepted
        /// but not read in this body.
        /// </summary>
        public OnlineConfigurationCoordinator(IAgB1500AConfiguration argConfig, ILogReader argLogReader, OnlineConfigurationForm argConfigForm, int argSwitchMat)
        {
            bool asuSupported = true;
            bool msmuSupported = true;
            // A null argument raises ArgumentNullException without a parameter name, before any
            // tab or controller is touched.
            if (argConfig == null || argConfigForm == null || argLogReader == null)
            {
                throw new ArgumentNullException();
            }
            this.configForm = argConfigForm;

            // The form starts hidden and only appears through GuiVisible, ShowGuiAsModal or
            // ShowMainFrameInfoAsModal.
            this.configForm.Visible = false;
            
            // One messenger, tied to the form, is handed to every controller below so their
            // messages share one owner window.
            this.messenger = new DefaultMessenger(this.configForm, true);

            // These three tabs are removed every time, whatever the configuration holds.
            this.configForm.OnlineConfigUI.InvalidateAgN1258ASmuSelectorTab();
            this.configForm.OnlineConfigUI.InvalidateSmuOutputSettingLimitsTab();
            this.configForm.OnlineConfigUI.InvalidateDualSmuConfigurationTab();

            // A null AsuMounting means the instrument has no ASU, so its tab is dropped and
            // asuSupported later skips both building the ASU controller and wiring its busy
            // events.
            if (argConfig.AsuMounting == null)
            {
                asuSupported = false;
                configForm.OnlineConfigUI.InvalidateAsuTab();
            }

                        
            // If a controller throws here, the form and the controllers already built are disposed
            // before the exception is rethrown, so no hidden dialog is left behind.
            try
            {
                this.mainFrameInfo = new MainFrameInfoController(this.configForm.OnlineConfigUI.MainFrameInfoView, argConfig.MainFrame);
                this.mainFrameInfo.SetMessenger(this.messenger);

                this.mainFrameDiag = new MainFrameDiagController(this.configForm.OnlineConfigUI.MainFrameDiagView, argConfig.MainFrameDiagnosis);
                this.mainFrameDiag.SetMessenger(this.messenger);

                this.slotConfigurator = new SlotConfigurationController(this.configForm.OnlineConfigUI.SlotConfigurator, argConfig.UnitDiagnosis);
                this.slotConfigurator.SetMessenger(this.messenger);

                this.accessoryConfigurator = new AccessoryConfigController(this.configForm.OnlineConfigUI.AccessoryConfigurator, argConfig.Accessory);
                this.accessoryConfigurator.SetMessenger(this.messenger);

                if (asuSupported)
                {
                    this.asuMountingController = new AsuMountingController(this.configForm.OnlineConfigUI.AsuConfigurator, argConfig.AsuMounting);
                    this.asuMountingController.SetMessenger(this.messenger);
                }

                if (msmuSupported)
                {
                    this.matrixController = new MatrixConfigController(this.configForm.OnlineConfigUI.MatrixConfigurator, argConfig.MatrixConfiguration);
                    this.matrixController.SetMessenger(this.messenger);
                }
                
                // For ASU and B1505 common interface
                this.selectorController = new SelectorSwitchingController(this.configForm.OnlineConfigUI.SelectorSwitching, argConfig.SelectorSwitching);
                this.selectorController.SetMessenger(this.messenger);

                this.eventLogConfigurator = new EventLogController(this.configForm.OnlineConfigUI.EventLogConfigurator, argLogReader);
                this.eventLogConfigurator.SetMessenger(this.messenger);
            }
            catch
            {
                this.configForm.Dispose();
                // Controllers not reached before the throw are still null and are skipped, so the
                // loop only disposes what the constructor actually built.
                foreach (IDisposable built in new IDisposable[] { mainFrameInfo, mainFrameDiag, slotConfigurator, accessoryConfigurator, asuMountingController, matrixController, selectorController, eventLogConfigurator })
                {
                    if (built != null)
                    {
                        built.Dispose();
                    }
                }
                throw;
            }

            // Events are wired only after every controller exists, so no handler can run against a
            // half-built coordinator.
            this.configForm.OnlineConfigUI.CloseWithApply += new EventHandler(this.onlineConfigUI_CloseWithApply);
            this.configForm.OnlineConfigUI.CloseWithDiscard += new EventHandler(this.onlineConfigUI_CloseWithDiscard);
            this.configForm.OnlineConfigUI.ExitMatrixTab += new EventHandler(onlineConfigUI_ExitMatrixTab);

            // Each of these controllers disables the Close button while it reports work in
            // progress and enables it again when done; the main frame and accessory controllers
            // are not wired, so they never change the button.
            this.slotConfigurator.DoChangeStateUnderProcess += this.configForm.OnlineConfigUI.DisableCloseButton;
            this.eventLogConfigurator.DoChangeStateUnderProcess += this.configForm.OnlineConfigUI.DisableCloseButton;
            this.slotConfigurator.DoChangeStateOutOfProcess += this.configForm.OnlineConfigUI.EnableCloseButton;
            this.eventLogConfigurator.DoChangeStateOutOfProcess += this.configForm.OnlineConfigUI.EnableCloseButton;
            // Same flag as the build step, so events are hooked only on an ASU controller that
            // exists.
            if (asuSupported)
            {
                this.asuMountingController.DoChangeStateOutOfProcess += this.configForm.OnlineConfigUI.EnableCloseButton;
                this.asuMountingController.DoChangeStateUnderProcess += this.configForm.OnlineConfigUI.DisableCloseButton;
            }

            if (msmuSupported)
            {
                this.matrixController.DoChangeStateOutOfProcess += this.configForm.OnlineConfigUI.EnableCloseButton;
                this.matrixController.DoChangeStateUnderProcess += this.configForm.OnlineConfigUI.DisableCloseButton;
            }
            this.selectorController.DoChangeStateOutOfProcess += this.configForm.OnlineConfigUI.EnableCloseButton;
            this.selectorController.DoChangeStateUnderProcess += this.configForm.OnlineConfigUI.DisableCloseButton;

        }
        private OnlineConfigurationForm configForm;

        private MainFrameInfoController mainFrameInfo;
        
        private MainFrameDiagController mainFrameDiag;

        private SlotConfigurationController slotConfigurator;

        private AccessoryConfigController accessoryConfigurator;

        private AsuMountingController asuMountingController;

        private MatrixConfigController matrixController;

        SelectorSwitchingController selectorController;

        private EventLogController eventLogConfigurator;

        private IMessenger messenger;
        #region IOnlineConfigurationCoordinator メンバ
        /// <summary>
        /// Gets or sets visibility of the online configuration dialog.
        /// </summary>
        public bool GuiVisible
        {
            // Visibility is read straight from the form, so it reflects modal and modeless showing
            // alike.
            get
            {
                return this.configForm.Visible;
            }
            set
            {
                this.configForm.Visible = value;
            }
        }
        #region CommunicationErrorOccurred event that does nothing
        /// <summary>
        /// An event notifying occurrence of communication error on instrument driver interface.
        /// </summary>
        public event EventHandler CommunicationErrorOccurred
        {
            // Handlers passed here are dropped, so subscribers are never called.
            add
            {
                // do nothing
            }
            remove
            {
                // do nothing
            }
        }
        #endregion
        /// <summary>
        /// Shows the online configuration dialog as a modal dialog.
        /// </summary>
        public void ShowGuiAsModal()
        {
            // Blocks the caller until the dialog closes, either by a close handler below hiding it
            // or by the user.
            this.configForm.ShowDialog();
        }

        /// <summary>
        /// Forwarded to the form's UI; the overload below limits the change to the given items.
        /// </summary>
        public void SetOperability(bool operable)
        {
            this.configForm.OnlineConfigUI.SetOperability(operable);
        }
        public void SetOperability(bool operable, OnlineConfigurationItems items)
        {
            this.configForm.OnlineConfigUI.SetOperability(operable, items);
        }
        public void SetNoteVisibility(bool visible)
        {
            this.configForm.OnlineConfigUI.SetNoteVisibility(visible);
        }
        /// <summary>
        /// Shows the online configuration dialog as a modal dialog when 
        /// its "Main Frame Info" tab is focused.
        /// </summary>
        public void ShowMainFrameInfoAsModal()
        {
            // The current tab is saved so that, after the modal session, the user's earlier page
            // comes back; -1 means no tab was selected, and then nothing is restored.
            int previousSelection = this.configForm.OnlineConfigUI.TabControl.SelectedIndex;
            this.configForm.OnlineConfigUI.SelectMainFrameInfoPage();
            this.configForm.ShowDialog();
            if (previousSelection > -1)
            {
                // The closed dialog has no handle, and a tab control without one keeps the old page shown.
                IntPtr handle = this.configForm.OnlineConfigUI.TabControl.Handle;
                this.configForm.OnlineConfigUI.TabControl.SelectedIndex = previousSelection;
            }
        }
        #endregion
        #region IDisposable メンバ

        /// <summary>
        /// Release an instance of this class.
        /// </summary>
        public void Dispose()
        {
            // The form is closed and disposed before the controllers, and ASU and matrix
            // controllers are null-checked because either may not have been built.
            this.configForm.Close();
            this.configForm.Dispose();
            this.mainFrameInfo.Dispose();
            this.mainFrameDiag.Dispose();
            this.slotConfigurator.Dispose();
            this.accessoryConfigurator.Dispose();
            this.eventLogConfigurator.Dispose();
            if (this.asuMountingController != null)
            {
                this.asuMountingController.Dispose();
            }
            if (this.matrixController != null)
            {
                this.matrixController.Dispose();
            }
            this.selectorController.Dispose();
        }

        #endregion

        /// <summary>
        /// The itemizer goes to the matrix controller only when it exists, and always to the
        /// selector controller.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            if (this.matrixController != null)
            {
                this.matrixController.SetItemizer(itemizer);
            }
            this.selectorController.SetItemizer(itemizer);
        }
        private void onlineConfigUI_CloseWithApply(object sender, EventArgs e)
        {
            // The matrix controller's CloseWithApply result decides the close: true hides the
            // dialog, while false keeps it open and switches to the matrix page so the user sees
            // what failed.
            if (this.matrixController.CloseWithApply())
            {
                this.configForm.Visible = false;
                return;
            }
            this.configForm.OnlineConfigUI.SelectMatrixConfigPage();
        }

        /// <summary>
        /// Discard just hides the dialog, without asking the matrix controller anything.
        /// </summary>
        private void onlineConfigUI_CloseWithDiscard(object sender, EventArgs e)
        {
            this.configForm.Visible = false;
        }

        private void onlineConfigUI_ExitMatrixTab(object sender, EventArgs e)
        {
            // Leaving the matrix tab applies its settings at once; if that fails, the matrix page
            // is selected again, so the user stays on it.
            if (!this.matrixController.CloseWithApply())
            {
                this.configForm.OnlineConfigUI.SelectMatrixConfigPage();
            }
        }
    }
}
