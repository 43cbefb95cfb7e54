namespace Agilent.BELDEREX.Profile
{
    partial class StandbyChannelControlUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows フォーム デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandbyChannelControlUI));
            this.label = new System.Windows.Forms.Label();
            this.standbyOnButton = new System.Windows.Forms.Button();
            this.standbyButtonIcons = new System.Windows.Forms.ImageList(this.components);
            this.standbyOffButton = new System.Windows.Forms.Button();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Text = "Standby Channel Control";
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.standbyOffButton);
            this.basepanel.Controls.Add(this.standbyOnButton);
            this.basepanel.Controls.Add(this.label);
            this.basepanel.Size = new System.Drawing.Size(640, 178);
            // 
            // label
            // 
            this.label.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label.Location = new System.Drawing.Point(32, 24);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(216, 40);
            this.label.TabIndex = 0;
            this.label.Text = "Set standby channel output to:";
            // 
            // standbyOnButton
            // 
            this.standbyOnButton.BackColor = System.Drawing.SystemColors.Control;
            this.standbyOnButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.standbyOnButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.standbyOnButton.ImageIndex = 0;
            this.standbyOnButton.ImageList = this.standbyButtonIcons;
            this.standbyOnButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.standbyOnButton.Location = new System.Drawing.Point(264, 16);
            this.standbyOnButton.Name = "standbyOnButton";
            this.standbyOnButton.Size = new System.Drawing.Size(144, 40);
            this.standbyOnButton.TabIndex = 1;
            this.standbyOnButton.Text = "Standby ON";
            this.standbyOnButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.standbyOnButton.UseVisualStyleBackColor = false;
            this.standbyOnButton.Click += new System.EventHandler(this.standbyOnButton_Click);
            // 
            // standbyButtonIcons
            // 
            this.standbyButtonIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("standbyButtonIcons.ImageStream")));
            this.standbyButtonIcons.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(254)), ((System.Byte)(254))); //#FEFEFE
            this.standbyButtonIcons.Images.SetKeyName(0, "");
            // 
            // standbyOffButton
            // 
            this.standbyOffButton.BackColor = System.Drawing.SystemColors.Control;
            this.standbyOffButton.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.standbyOffButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.standbyOffButton.ImageIndex = 0;
            this.standbyOffButton.ImageList = this.standbyButtonIcons;
            this.standbyOffButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.standbyOffButton.Location = new System.Drawing.Point(264, 16);
            this.standbyOffButton.Name = "standbyOffButton";
            this.standbyOffButton.Size = new System.Drawing.Size(144, 40);
            this.standbyOffButton.TabIndex = 2;
            this.standbyOffButton.Text = "Standby OFF";
            this.standbyOffButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.standbyOffButton.UseVisualStyleBackColor = false;
            this.standbyOffButton.Visible = false;
            this.standbyOffButton.Click += new System.EventHandler(this.standbyOffButton_Click);
            // 
            // StandbyChannelControlUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "StandbyChannelControlUI";
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.EventHandler standbyOnRequested;
        private System.EventHandler standbyOffRequested;
        private System.Windows.Forms.Button standbyOnButton;
        private System.Windows.Forms.Button standbyOffButton;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ImageList standbyButtonIcons;
        #region public event
        /// <summary>
        /// Standby ON button clicked.
        /// </summary>
        public event System.EventHandler StandbyOnRequested
        {
            add { this.standbyOnRequested += value; }
            remove { this.standbyOnRequested -= value; }
        }

        /// <summary>
        /// Standby OFF button clicked.
        /// </summary>
        public event System.EventHandler StandbyOffRequested
        {
            add { this.standbyOffRequested += value; }
            remove { this.standbyOffRequested -= value; }
        }
        #endregion
    }
}
