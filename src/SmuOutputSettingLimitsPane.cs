using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

using System;


namespace Agilent.BELDEREX.Profile {
    public partial class SmuOutputSettingLimitsPane
    : TitledParamEditPane, ISmuOutputSettingLimitsPane, IItemizing, IMessaging
    {
        /// <summary>
        /// Key constructor.
        /// </summary>
        public SmuOutputSettingLimitsPane() {
            InitializeComponent();
        }

        /// <summary>
        /// Gets Output Setting Limits UI.
        /// </summary>
        public ISmuOutputSettingLimitsUI Limits {
            get { return smuOutputSettingLimits; }
        }

        /// <summary>
        /// Gets Control Button UI.
        /// </summary>
        public ISmuOutputSettingLimitsControlUI Control {
            get { return smuOutputSettingLimitsControl; }
        }

        /// <summary>
        /// Set the given Itemizer to the Itemizer of this instance.
        /// </summary>
        /// <param name="itemizer">New Itemizer for Local Naming Service.</param>
        public new void SetItemizer(IItemizer itemizer) {
            // Marked new, so a call through a base-type reference reaches the base method instead.
            // Only the limits section receives the itemizer.
            smuOutputSettingLimits.SetItemizer(itemizer);
        }

        /// <summary>
        /// Set the given messenger to the messenger of this instance.
        /// </summary>
        /// <param name="messenger">New message display handle for messengerbox load.</param>
        public new void SetMessenger(IMessenger messenger) {
            // The apply-button control gets no messenger; errors from Apply go through the
            // controller's messenger.
            smuOutputSettingLimits.SetMessenger(messenger);
        }

        /// <summary>
        /// Explicit implementations expose the standard control event and state, so the controller
        /// sees ordinary WinForms visibility and enablement.
        /// </summary>
        event EventHandler ISmuOutputSettingLimitsPane.VisibleChanged {
            add     { VisibleChanged += value; }
            remove  { VisibleChanged -= value; }
        }
        bool ISmuOutputSettingLimitsPane.Visible
            { get { return Visible; } }
        bool ISmuOutputSettingLimitsPane.Enabled
            { get { return Enabled; } }
    }
}
