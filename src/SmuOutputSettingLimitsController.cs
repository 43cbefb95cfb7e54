using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

using System;

namespace Agilent.BELDEREX.Profile {
    /// <summary>
    /// Connects the pane's two numeric fields to abs. It reads hardware values back when the pane
    /// is shown, writes them when Apply is clicked, and reports failures through messenger instead
    /// of throwing to the UI.
    /// </summary>
    public class SmuOutputSettingLimitsController
        : SingleAutoRefHolder, IMessaging, IItemizing
    {
        /// <summary>
        /// Key constructor.
        /// </summary>
        /// <param name="gui">Gui of pane.</param>
        /// <param name="abs">Target ISmuOutputSettingLimitsControl (Contains informations of setup value).</param>
        public SmuOutputSettingLimitsController(
        ISmuOutputSettingLimitsPane gui,
        ISmuOutputSettingLimitsControl abs)
        : base(abs)
        {
            // Both arguments are checked before any handler is attached, so a null never leaves a
            // half-wired pane.
            Throw.ForNullArgs(gui, abs);
            this.abs = abs;
            this.gui = gui;

            // The delegates read abs on every call rather than capturing values once, so the field
            // always sees the current model, including after Query.
            this.gui.Limits.VoltageSettingLimit.Proxy = new NumericProxy(
            delegate (IQualifiedDouble value) { SetVoltageSettingLimit(value); },
            delegate { return GetVoltageSettingLimit(); },
            null,
            null,
            delegate { return GetVoltageSettingLimits(); },
            delegate { return PhysicalUnit.Voltage.ToString(); });

            this.gui.Limits.CurrentSettingLimit.Proxy = new NumericProxy(
            delegate  (IQualifiedDouble value) { SetCurrentSettingLimit(value); },
            delegate { return GetCurrentSettingLimit(); },
            null,
            null,
            delegate { return GetCurrentSettingLimits(); },
            delegate { return PhysicalUnit.Current.ToString(); });

            // These handlers are not detached in this class, so the pane keeps this controller
            // reachable for as long as it lives.
            this.gui.Control.Applied += Apply;
            this.gui.VisibleChanged += SyncGui;

            // The default is set here so Notify has a target before SetMessenger runs. It is not
            // forwarded to gui, so the fields have no messenger until SetMessenger is called.
            messenger = new DefaultMessenger();
        }

        /// <summary>
        /// Set the given messenger to the messenger of this instance.
        /// If given is null then reset it to the default messenger.
        /// </summary>
        /// <para>
        /// Commonly (always) the messanger should be passed via the construction argument list at the ocation of instanciation,
        /// but some inevitable cases (such like simcosim) makes the timing of construction and
        /// producing the messenger is asynchronous.
        ///</para>
        /// <param name="messenger">Nwe messenger for notice error.</param>
        public void SetMessenger(IMessenger messenger) {
            gui.SetMessenger(this.messenger = messenger ?? new DefaultMessenger());
        }
        /// <summary>
        /// Unlike SetMessenger, a null itemizer is passed on unchanged.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) {
            gui.SetItemizer(itemizer);
        }

        /// <summary>
        /// Sync to hardware status when the Gui visibility was changed.
        /// </summary>
        /// <param name="sender">Origin of this event.</param>
        /// <param name="args">Event argument.</param>
        private void SyncGui(object sender, EventArgs args) {
            // VisibleChanged also fires on hide, and only showing needs a read-back.
            if (!gui.Visible)
                return;
            // Exceptions outside these three types are not caught here and reach the event source.
            try {
                SyncGui();
            }
            catch (NlsException e) {
                messenger.Notify(e);
            }
            catch (ApplicationException e) {
                messenger.Notify(e);
            }
            catch (SystemException e) {
                messenger.Notify(e);
            }
        }

        private void SyncGui() {
            // A disabled pane skips the hardware query and shows the values already held by abs.
            if (gui.Enabled)
                abs.Query();
            // Query runs first so each field's change notice reports values that already reflect
            // the hardware.
            Sync(gui.Limits.VoltageSettingLimit.Proxy);
            Sync(gui.Limits.CurrentSettingLimit.Proxy);
        }

        ///<summary>
        /// Set the VoltageSettingLimit.
        ///</summary>
        private void SetVoltageSettingLimit(IQualifiedDouble value) {
            abs.VoltageSettingLimit = value;
        }

        ///<summary>
        /// Get the VoltageSettingLimit.
        ///</summary>
        private IQualifiedDouble GetVoltageSettingLimit() {
            return abs.VoltageSettingLimit;
        }

        ///<summary>
        /// Get the array of VoltageSettingLimits.
        ///</summary>
        private IQualifiedDouble[] GetVoltageSettingLimits() {
            return abs.VoltageSettingLimits;
        }

        ///<summary>
        /// Set the CurrentSettingLimit.
        ///</summary>
        private void SetCurrentSettingLimit(IQualifiedDouble value) {
            abs.CurrentSettingLimit = value;
        }

        ///<summary>
        /// Get the CurrentSettingLimit.
        ///</summary>
        private IQualifiedDouble GetCurrentSettingLimit() {
            return abs.CurrentSettingLimit;
        }

        ///<summary>
        /// Get the array of CurrentSettingLimits.
        ///</summary>
        private IQualifiedDouble[] GetCurrentSettingLimits() {
            return abs.CurrentSettingLimits;
        }
        /// <summary>
        /// Event handler to apply the setting limits.
        /// </summary>
        /// <param name="sender">Origin of this event.</param>
        /// <param name="args">Event argument.</param>
        private void Apply(object sender, EventArgs args) {
            try {
                // If Apply throws, the read-back is skipped and the fields keep the user's edits.
                abs.Apply();
                SyncGui();
            }
            catch (NlsException e) {
                messenger.Notify(e);
            }
            catch (ApplicationException e) {
                messenger.Notify(e);
            }
            catch (SystemException e) {
                messenger.Notify(e);
            }
        }

        /// <summary>
        /// Sync given proxy to the MODEL if the device is INumericProxyManip.
        /// </summary>
        /// <param name="proxy">INumericProxy to sync to its target model.</param>
        private bool Sync(INumericProxy proxy) {
            // A proxy that is null or not an INumericProxyManip is skipped and reports false.
            return proxy is INumericProxyManip manip ? Sync(manip) : false;
        }

        /// <summary>
        /// Sync given manip to the MODEL.
        /// </summary>
        /// <param name="manip">INumericProxyManip to sync to its target model.</param>
        private bool Sync(INumericProxyManip manip) {
            // Always true; the bool only separates synced proxies from skipped ones.
            manip.AssertValueChange();
            return true;
        }

        /// <summary>
        /// Default Messenger of this instance.
        /// </summary>
        private Agilent.BELDEREX.GuiModels.IMessenger messenger;

        private ISmuOutputSettingLimitsControl abs;
        private ISmuOutputSettingLimitsPane gui;
    }
}
