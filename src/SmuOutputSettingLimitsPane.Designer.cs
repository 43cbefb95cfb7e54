namespace Agilent.BELDEREX.Profile
{
    partial class SmuOutputSettingLimitsPane
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.smuOutputSettingLimitsControl = new Agilent.BELDEREX.Profile.SmuOutputSettingLimitsControlUI();
            this.smuOutputSettingLimits = new Agilent.BELDEREX.Profile.SmuOutputSettingLimitsUI();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(189)))), ((int)(((byte)(191)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Location = new System.Drawing.Point(8, 8);
            this.label_Caption.Size = new System.Drawing.Size(624, 22);
            this.label_Caption.Text = "SMU Output Setting Limits";
            // 
            // basepanel
            // 
            this.basepanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(244)))), ((int)(((byte)(245)))));
            this.basepanel.Controls.Add(this.smuOutputSettingLimits);
            this.basepanel.Controls.Add(this.smuOutputSettingLimitsControl);
            this.basepanel.Location = new System.Drawing.Point(8, 30);
            this.basepanel.Size = new System.Drawing.Size(624, 305);
            // 
            // smuOutputSettingLimitsControl
            // 
            this.smuOutputSettingLimitsControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.smuOutputSettingLimitsControl.Location = new System.Drawing.Point(0, 259);
            this.smuOutputSettingLimitsControl.Name = "smuOutputSettingLimitsControl";
            this.smuOutputSettingLimitsControl.Size = new System.Drawing.Size(620, 42);
            this.smuOutputSettingLimitsControl.TabIndex = 0;
            // 
            // smuOutputSettingLimits
            // 
            this.smuOutputSettingLimits.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smuOutputSettingLimits.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.smuOutputSettingLimits.Location = new System.Drawing.Point(0, 0);
            this.smuOutputSettingLimits.Name = "smuOutputSettingLimits";
            this.smuOutputSettingLimits.Size = new System.Drawing.Size(620, 259);
            this.smuOutputSettingLimits.TabIndex = 1;
            // 
            // SmuOutputSettingLimitsPane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "SmuOutputSettingLimitsPane";
            this.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.Size = new System.Drawing.Size(640, 335);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SmuOutputSettingLimitsUI smuOutputSettingLimits;
        private SmuOutputSettingLimitsControlUI smuOutputSettingLimitsControl;
    }
}
