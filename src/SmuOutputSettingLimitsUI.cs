using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Nls;

using System.Windows.Forms;

namespace Agilent.BELDEREX.Profile {
    /// <summary>
    /// Base layout of SMU output setting limits section
    /// </summary>
    public partial class SmuOutputSettingLimitsUI
    : UserControl, ISmuOutputSettingLimitsUI, IItemizing, IMessaging
    {
        /// <summary>
        /// Init Form.
        /// </summary>
        public SmuOutputSettingLimitsUI() {
            InitializeComponent();
        }

        /// <summary>
        /// Get coordinator of Smu output setting limits VoltageSettingLimit
        /// </summary>
        INumericTextFieldCoordinator ISmuOutputSettingLimitsUI.VoltageSettingLimit {
            // The controller assigns its Proxy to this coordinator, so the binding lives on the
            // text field's coordinator.
            get { return voltageSettingLimit.Coordinator; }
        }

        /// <summary>
        /// Get coordinator of Smu output setting limits CurrentSettingLimit
        /// </summary>
        INumericTextFieldCoordinator ISmuOutputSettingLimitsUI.CurrentSettingLimit {
            get { return currentSettingLimit.Coordinator; }
        }
        
        /// <summary>
        /// Set the given itemizer to the itemizer of this instance.
        /// </summary>
        /// <param name="itemizer">New item-name converter.</param>
        public void SetItemizer(IItemizer itemizer) {
            // Both fields share one itemizer instance, and a null is passed through unchanged.
            voltageSettingLimit.Coordinator.Itemizer = itemizer;
            currentSettingLimit.Coordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Set the given messenger to the messenger of this instance.
        /// </summary>
        /// <para>
        /// Commonly (always) the messanger should be passed via the construction argument list at the ocation of instanciation,
        /// but some inevitable cases (such like simcosim) makes the timing of construction and
        /// producing the messenger is asynchronous.
        ///</para>
        /// <param name="messenger">Nwe messenger for notice error.</param>
        public void SetMessenger(IMessenger messenger) {
            // When called through the controller, messenger is never null, because null is
            // replaced with a default there. Until this runs, the fields hold no messenger at all.
            voltageSettingLimit.Coordinator.Messenger = messenger;
            currentSettingLimit.Coordinator.Messenger = messenger;
        }
    }
}
