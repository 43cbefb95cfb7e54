using System;

using WinForms = System.Windows.Forms;

namespace Agilent.BELDEREX.Profile {
    /// <summary>
    /// Button control layout of setcion for SMU output setting limits
    /// </summary>
    public partial class SmuOutputSettingLimitsControlUI : WinForms.UserControl, ISmuOutputSettingLimitsControlUI {
        /// <summary>
        /// Init Form.
        /// </summary>
        public SmuOutputSettingLimitsControlUI() {
            InitializeComponent();
        }
        ///<summary>
        /// Gets event handler invoked on apply button was clicked.
        ///</summary>
        event EventHandler ISmuOutputSettingLimitsControlUI.Applied {
            // Subscriptions are stored on the button itself, so removal needs the same delegate
            // instance that was added.
            add { applyButton.Click += value; }
            remove { applyButton.Click -= value; }
        }
    }
}
