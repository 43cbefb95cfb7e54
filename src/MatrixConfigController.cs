/*
 * Connects a matrix configuration pane to an IMatrixConfiguration model. The constructor builds
 * the port and extension sub-controllers, subscribes to pane events and calls Refresh. The first
 * Refresh wires the GPIB address proxy, itemizer and messenger; later calls only re-read the
 * displayed values. Poll and self test disable both sub-panes and raise the
 * under-process/out-of-process events around the instrument call. Failures from the model calls
 * are reported through the current messenger instead of being thrown to the caller.
 */
using System;

using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
    public class MatrixConfigController : MultiAutoRefHolder, IItemizing, IMessaging {

        #region Private Members

        private IMatrixConfigPane configUI;
        private IMatrixConfigGenericPane genericUI;
        private IMatrixConfigPortPane portUI;

        private IMatrixConfiguration matrixConfig;
        private IInputPortSet portSet;
        private MatrixConfigPortController portConfigController;
        private MatrixConfigExtCoordinator extCoord;
        private INumericTextFieldCoordinator gpibAddressCoordinator;

        private IItemizer itemizer;
        private IMessenger messenger;

        /// <summary>
        /// False until the first Refresh. It decides whether Refresh does one-time wiring or a
        /// display update, and whether SetItemizer/SetMessenger pass the new object to the
        /// sub-controllers at once.
        /// </summary>
        private bool refreshed;

        #endregion

        #region User Interface (not local)

        #region Event

        public event EventHandler DoChangeStateUnderProcess;
        /// <summary>
        /// Raised in a finally block in both poll and self test, so it follows
        /// DoChangeStateUnderProcess even when the model call fails.
        /// </summary>
        public event EventHandler DoChangeStateOutOfProcess;

        #endregion

        #endregion

        public MatrixConfigController(IMatrixConfigPane argUI, IMatrixConfiguration argConfig) : base(argConfig) {

            if (argUI == null) {
                throw new ArgumentNullException();
            }

            this.AddAutoRef(matrixConfig = argConfig);
            this.AddAutoRef(portSet = argConfig.InputPorts);

            this.configUI = argUI;
            this.genericUI = configUI.MatrixConfigGenericPane;
            this.portUI = configUI.MatrixConfigPortPane;
            // The port controller shares this model and the pane's port sub-pane, so Refresh and
            // Reconfig here update it.
            this.portConfigController = new MatrixConfigPortController(matrixConfig, configUI.MatrixConfigPortPane);
            this.extCoord = new MatrixConfigExtCoordinator(matrixConfig);
            this.gpibAddressCoordinator = configUI.MatrixConfigGenericPane.GPIBAddressCoordinator;
            // Defaults mean messenger and itemizer are set before any handler can call Notify;
            // callers may replace them later.
            this.itemizer = new ItemizerBase();
            this.messenger = new MessageDialog();

            configUI.ConfigPane_VisibleChanged += new EventHandler(configPane_VisibleChanged);

            genericUI.ButtonGPIBAddress_Click += new EventHandler(clickPollGPIBAddress);
            genericUI.ButtonSelfTest_Click += new EventHandler(selfTest_Click);

            portUI.ButtonExtConfig_Click += new EventHandler(portUI_ButtonExtConfig_Click);
            portUI.ButtonApply_Click += new EventHandler(portUI_ButtonApply_Click);

            // With refreshed false, the Refresh below takes the first-time branch and sets
            // proxies, itemizer and messenger.
            this.refreshed = false;

            this.Refresh();
        }

        public void Refresh() {
            if (!refreshed) {
                SetProxies();
                SetItemizer();
                SetMessenger();

                this.refreshed = true;
            }
            else {
                ((INumericProxyManip)gpibAddressCoordinator.Proxy).AssertValueChange();

                // A null or empty model name is shown as "No Switching Matrix".
                genericUI.MatrixTypeText =
                    matrixConfig.ModelName.Name == null || matrixConfig.ModelName.Name == String.Empty
                    ? "No Switching Matrix" : matrixConfig.ModelName.Name;
            }

            // Runs on both branches, so every Refresh also refreshes the port settings.
            this.portConfigController.Refresh();
        }

        /// <summary>
        /// Returns false only when Setup throws MatrixGeneralException.
        /// </summary>
        public bool CloseWithApply() {
            return SetupInWorkSpace();
        }

        /// <summary>
        /// The itemizer is always stored, but it is passed down only after the first Refresh;
        /// before that, the first Refresh passes it down.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) {
            this.itemizer = itemizer;
            if (refreshed) {
                SetItemizer();
            }
        }

        public void SetMessenger(IMessenger messenger) {
            this.messenger = messenger;
            if (refreshed) {
                SetMessenger();
            }
        }

        #region Sub Routine of Event Handler Management

        private void SetItemizer() {
            this.gpibAddressCoordinator.Itemizer = itemizer;
            this.portConfigController.SetItemizer(itemizer);
            this.extCoord.SetItemizer(itemizer);
        }

        private void SetMessenger() {
            this.gpibAddressCoordinator.Messenger = messenger;
            this.portConfigController.SetMessenger(messenger);
            this.extCoord.SetMessenger(messenger);
        }

        #endregion

        #region Event Handler

        private void clickPollGPIBAddress(object sender, EventArgs e) {
            PollGPIBAddress();
        }

        /// <summary>
        /// Errors from Poll are reported, not thrown. The inner finally updates the type text and
        /// reconfigures ports even after a failed poll, then the UI is unlocked, and the outer
        /// finally raises the out-of-process event even if those steps throw.
        /// </summary>
        private void PollGPIBAddress() {

            if (DoChangeStateUnderProcess != null) {
                DoChangeStateUnderProcess(this, new EventArgs());
            }

            try {
                LockUI();
                try {
                    try {
                        matrixConfig.Poll();
                    }
                    catch (Nls.NlsException nlse) {
                        messenger.Notify(nlse);
                    }
                    catch (Exception exp) {
                        messenger.Notify(exp);
                    }
                    finally {
                        genericUI.MatrixTypeText =
                             matrixConfig.ModelName.Name == null || matrixConfig.ModelName.Name == String.Empty
                             ? "No Switching Matrix" : matrixConfig.ModelName.Name;
                        portConfigController.Reconfig();
                    }
                }
                finally {
                    UnlockUI();
                }
            }
            finally {
                if (DoChangeStateOutOfProcess != null) {
                    DoChangeStateOutOfProcess(this, new EventArgs());
                }
            }
        }

        private void selfTest_Click(object sender, EventArgs e) {
            doSelfTest();
        }

        private void doSelfTest() {

            if (DoChangeStateUnderProcess != null) {
                DoChangeStateUnderProcess(this, new EventArgs());
            }

            // The UI is locked before the try here, so UnlockUI runs only once LockUI has
            // finished.
            LockUI();
            try {
                matrixConfig.PerformSelfTest();
            }
            catch (Nls.NlsException nlse) {
                messenger.Notify(nlse);
            }
            catch (Exception exp) {
                messenger.Notify(exp);
            }
            finally {
                UnlockUI();
                if (DoChangeStateOutOfProcess != null) {
                    DoChangeStateOutOfProcess(this, new EventArgs());
                }
            }
        }

        private void portUI_ButtonExtConfig_Click(object sender, EventArgs e) {
            extCoord.ShowAsModal();
        }

        private void portUI_ButtonApply_Click(object sender, EventArgs e) {
            SetupInWorkSpace();
        }

        // returns false when the setup failed (true = operation success)
        private bool SetupInWorkSpace() {

            // Only MatrixGeneralException turns this to false; the other caught exceptions are
            // reported and the result stays true.
            bool retCode = true;

            try {
                matrixConfig.Setup();
            }
            catch (Instrumentation.Models.AgB220xA.Primitives.ServiceInterface.MatrixGeneralException mnse) {
                messenger.Notify(mnse);
                retCode = false;
            }
            catch (Instrumentation.Bus.ServiceInterface.GenericException gee) {
                messenger.Notify(gee);
            }
            catch (Nls.NlsException nlse) {
                messenger.Notify(nlse);
            }
            catch (Exception exp) {
                messenger.Notify(exp);
            }

            return retCode;
        }

        #endregion

        #region Sub Routine for GPIB Address

        /// <summary>
        /// A value is stored only if it equals a candidate. For example, 9 is written to
        /// matrixConfig.GpibAddress only when some candidate has Value 9; otherwise the call does
        /// nothing.
        /// </summary>
        private void SetGPIBAddressValue(IQualifiedDouble dbl) {
            foreach (IQualifiedDouble q in matrixConfig.GpibAddressCandidates) {
                if (dbl.Value == q.Value) {
                    gpibAddress.Value = dbl.Value;
                    matrixConfig.GpibAddress = gpibAddress;
                }
            }
        }

        private IQualifiedDouble GetGPIBAddressValue() {
            // Returns the shared gpibAddress instance, so each call overwrites the Value that
            // earlier callers received.
            gpibAddress.Value = matrixConfig.GpibAddress.Value;
            return gpibAddress;
        }

        private IQualifiedDouble[] GetGPIBAddressEnum() {
            return matrixConfig.GpibAddressCandidates;
        }

        /// <summary>
        /// One instance is used by both the getter and the setter, and the setter assigns this same
        /// object to matrixConfig.GpibAddress.
        /// </summary>
        private IntegralQualifiedDouble gpibAddress = new IntegralQualifiedDouble();

        #endregion

        private void SetProxies() {

            // Wires the coordinator's set, get and enumerate delegates to the private GPIB
            // methods; the other delegate slots are left null.
            this.gpibAddressCoordinator.Proxy = new NumericProxy(
                new NumericProxy.SetValueMethod(this.SetGPIBAddressValue),
                new NumericProxy.GetValueMethod(this.GetGPIBAddressValue),
                null,
                null,
                new NumericProxy.EnumeratingMethod(this.GetGPIBAddressEnum),
                null);
        }

        /// <summary>
        /// Every visibility change calls Refresh. After the first call, this asserts a GPIB value
        /// change and re-reads the matrix type.
        /// </summary>
        private void configPane_VisibleChanged(object sender, EventArgs e) {
            Refresh();
        }

        private void LockUI() {
            // The chained assignment disables both sub-panes in one statement; UnlockUI enables
            // them the same way.
            portUI.Enabled = genericUI.Enabled = false;
        }

        private void UnlockUI() {
            portUI.Enabled = genericUI.Enabled = true;
        }

    }
}
