/*
 * Connects a dual SMU configuration pane to its model. The pane's master and slave selectors read,
 * write and list their values through descriptor proxies backed by abs.DualHcSmus, and the enable
 * check and Apply button call back into this class. Every model change recomputes whether Apply is
 * available, and Apply commits through abs.Apply and then resynchronises the whole pane. The event
 * handlers report NlsException, ApplicationException and SystemException through the current
 * messenger instead of letting them escape, while other exception types still propagate.
 */
using System;
using System.Resources;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Logging.ServiceInterface;
using MsgBld = Agilent.BELDEREX.Nls.MessageBuilder;
using MsgCat = Agilent.BELDEREX.Profile.ProfileMessageCatalog;

namespace Agilent.BELDEREX.Profile {
    public class DualSmuConfigurationController : SingleAutoRefHolder, IMessaging, IItemizing {

        #region constructor
        /// <exception cref="System.ArgumentNullException"/>
		public DualSmuConfigurationController(IDualSmuConfigurationPane gui, IDualSmuConfigurationControl abs) : base (abs){
			Throw.ForNullArgs(new Object[] {gui, abs});
			this.abs = abs;
			this.gui = gui;
            // event handler registory...
		    this.gui.Configuration.ConfigurationEnabledChanged += new EventHandler(SetEnabled);
		    this.gui.Configuration.Master.Proxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetMaster), new DescriptorProxy.GetValueMethod(GetMaster), null, null, new DescriptorProxy.EnumeratingMethod(GetMasters));
		    this.gui.Configuration.Slave.Proxy = new DescriptorProxy(new DescriptorProxy.SetValueMethod(SetSlave), new DescriptorProxy.GetValueMethod(GetSlave), null, null, new DescriptorProxy.EnumeratingMethod(GetSlaves));
		    this.gui.Control.Applied += new EventHandler(Apply);
            // Resynchronising on VisibleChanged refreshes the pane each time it is shown; the
            // handler ignores the change to hidden.
            this.gui.VisibleChanged += new EventHandler(SyncGui);
            // also set the messenger.
            messenger = new DefaultMessenger();
        }
        #endregion

		#region IMessaging ƒƒ“ƒo
		public void SetMessenger(IMessenger messenger) {
			// A null messenger falls back to a new DefaultMessenger, and the same instance is
			// stored here and handed to the pane so both report through one place.
			gui.SetMessenger(this.messenger = (messenger == null) ? new DefaultMessenger() : messenger);
        }
		#endregion

		#region IItemizing ƒƒ“ƒo
		public void SetItemizer(IItemizer itemizer) {
			gui.SetItemizer(itemizer);
		}
		#endregion

        #region private variables
        private IDualSmuConfigurationControl abs;
        
		private IDualSmuConfigurationPane gui;
		
		private IMessenger messenger;

        /// <summary>
        /// Remembers the previous abs.Operable; starting at true means the first sync changes
        /// gui.Enabled only when the model is inoperable.
        /// </summary>
        private bool operable = true;
        #endregion

        #region event handler
        private void SetEnabled(Object sender, EventArgs args) {
            try {
                // Pushes the pane's enable state into the model, then refreshes Applicable because
                // that change can alter it.
                abs.DualHcSmus.Enabled = gui.Configuration.ConfigurationEnabled;
                gui.Control.Applicable = abs.Applicable;
            } catch (NlsException e) {
                messenger.Notify(e);
            } catch (ApplicationException e) {
                messenger.Notify(e);
            } catch (SystemException e) {
                messenger.Notify(e);
            }
        }

        private void SyncGui(Object sender, EventArgs args) {
            if (!gui.Visible) {
                return;
            }
            try {
                SyncGui();
            } catch (NlsException e) {
                messenger.Notify(e);
            } catch (ApplicationException e) {
                messenger.Notify(e);
            } catch (SystemException e) {
                messenger.Notify(e);
            }
        }

        private void SyncGui() {
            // An inoperable model disables the pane; once operable again it re-enables only a pane
            // it disabled itself, so a pane disabled elsewhere stays disabled.
            bool operable = abs.Operable;
            // Example: previous true and now false disables the pane; previous false and now true
            // re-enables it; true after true leaves gui.Enabled untouched.
            if (!operable || !this.operable) {
                gui.Enabled = operable;
            }
            this.operable = operable;

            //¡ dual β compensation pane.
            gui.Configuration.ConfigurationEnabled = abs.DualHcSmus.Enabled;
            Sync(gui.Configuration.Master.Proxy);
            Sync(gui.Configuration.Slave.Proxy);

            //¡ etc.
            gui.Control.Applicable = abs.Applicable;
        }

        /// <summary>
        /// Returns false and does nothing when the proxy does not also implement
        /// IDescriptorProxyManip; otherwise it calls AssertValueChange and returns true.
        /// </summary>
        private Boolean Sync(IDescriptorProxy proxy) {
            IDescriptorProxyManip manip = proxy as IDescriptorProxyManip;
            return (manip != null) && Sync(manip);
        }

        private Boolean Sync(IDescriptorProxyManip manip) {
            manip.AssertValueChange();
            return true;
        }

        /// <summary>
        /// Every master or slave selection recomputes Applicable at once, so the Apply button
        /// follows the model.
        /// </summary>
        private void SetMaster(IDescriptor value) {
            abs.DualHcSmus.Master = value;
            gui.Control.Applicable = abs.Applicable;
        }

        private IDescriptor GetMaster() {
            return abs.DualHcSmus.Master;
        }

        private IDescriptorSet GetMasters() {
            return abs.DualHcSmus.Masters;
        }

        private void SetSlave(IDescriptor value) {
            abs.DualHcSmus.Slave = value;
            gui.Control.Applicable = abs.Applicable;
        }

        private IDescriptor GetSlave() {
            return abs.DualHcSmus.Slave;
        }

        private IDescriptorSet GetSlaves() {
            return abs.DualHcSmus.Slaves;
        }

        /// <summary>
        /// actually, apply
        /// </summary>
        private void Apply(Object sender, EventArgs args) {
            try {
                // Apply and SyncGui have separate try blocks, so the pane is resynchronised even
                // when applying fails.
                Apply();
            } catch (NlsException e) {
                messenger.Notify(e);
            } catch (ApplicationException e) {
                messenger.Notify(e);
            } catch (SystemException e) {
                messenger.Notify(e);
            }

            try {
                SyncGui();
            } catch (NlsException e) {
                messenger.Notify(e);
            } catch (ApplicationException e) {
                messenger.Notify(e);
            } catch (SystemException e) {
                messenger.Notify(e);
            }
        }

        private void Apply() {
            abs.Apply();
        }
        #endregion
	}
}
