namespace Agilent.BELDEREX.Profile
{
    partial class StandbyChannelForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.closeButton = new System.Windows.Forms.Button();
            this.standbyDefinitionUI = new Agilent.BELDEREX.Profile.StandbyChannelDefinitionSetupUI();
            this.standbyControlUI = new Agilent.BELDEREX.Profile.StandbyChannelControlUI();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.closeButton.Font = new System.Drawing.Font("Tahoma", 9F);
            this.closeButton.Location = new System.Drawing.Point(456, 424);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(100, 40);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // standbyDefinitionUI
            // 
            this.standbyDefinitionUI.Add_Enabled = true;
            this.standbyDefinitionUI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.standbyDefinitionUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.standbyDefinitionUI.Delete_Enabled = true;
            this.standbyDefinitionUI.Down_Enabled = true;
            this.standbyDefinitionUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.standbyDefinitionUI.Location = new System.Drawing.Point(0, 96);
            this.standbyDefinitionUI.Name = "standbyDefinitionUI";
            this.standbyDefinitionUI.Size = new System.Drawing.Size(568, 320);
            this.standbyDefinitionUI.TabIndex = 1;
            this.standbyDefinitionUI.Up_Enabled = true;
            // 
            // standbyControlUI
            // 
            this.standbyControlUI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.standbyControlUI.Dock = System.Windows.Forms.DockStyle.Top;
            this.standbyControlUI.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.standbyControlUI.Location = new System.Drawing.Point(0, 0);
            this.standbyControlUI.Name = "standbyControlUI";
            this.standbyControlUI.Size = new System.Drawing.Size(570, 96);
            this.standbyControlUI.TabIndex = 0;
            // 
            // StandbyChannelForm
            // 
            this.ClientSize = new System.Drawing.Size(570, 472);
            this.ControlBox = false;
            this.Controls.Add(this.standbyControlUI);
            this.Controls.Add(this.standbyDefinitionUI);
            this.Controls.Add(this.closeButton);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StandbyChannelForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Standby Channel Definition";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.StandbyChannelForm_Closing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.EventHandler closeRequested;
        private System.Windows.Forms.Button closeButton;
        private StandbyChannelDefinitionSetupUI standbyDefinitionUI;
        private StandbyChannelControlUI standbyControlUI;
        #region public event

        /// <summary>
        /// Close request when close button is pushed.
        /// </summary>
        public event System.EventHandler CloseRequested
        {
            add { this.closeRequested += value; }
            remove { this.closeRequested -= value; }
        }
        #endregion
    }
}
