namespace Agilent.BELDEREX.Profile {
    partial class SmuOutputSettingLimitsUI {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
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
            this.outputSettingLimitsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.outputSettingLimitsFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.voltageSettingLimitPanel = new System.Windows.Forms.Panel();
            this.voltageSettingLimitLabel = new System.Windows.Forms.Label();
            this.voltageSettingLimit = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.currentSettingLimitPanel = new System.Windows.Forms.Panel();
            this.currentSettingLimitLabel = new System.Windows.Forms.Label();
            this.currentSettingLimit = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.outputSettingLimitsLayout.SuspendLayout();
            this.outputSettingLimitsFlowLayoutPanel.SuspendLayout();
            this.voltageSettingLimitPanel.SuspendLayout();
            this.currentSettingLimitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // outputSettingLimitsLayout
            // 
            this.outputSettingLimitsLayout.ColumnCount = 3;
            this.outputSettingLimitsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.outputSettingLimitsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.outputSettingLimitsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.outputSettingLimitsLayout.Controls.Add(this.outputSettingLimitsFlowLayoutPanel, 1, 1);
            this.outputSettingLimitsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputSettingLimitsLayout.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.outputSettingLimitsLayout.Location = new System.Drawing.Point(0, 0);
            this.outputSettingLimitsLayout.Name = "outputSettingLimitsLayout";
            this.outputSettingLimitsLayout.RowCount = 3;
            this.outputSettingLimitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.outputSettingLimitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.outputSettingLimitsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.outputSettingLimitsLayout.Size = new System.Drawing.Size(556, 243);
            this.outputSettingLimitsLayout.TabIndex = 23;
            // 
            // outputSettingLimitsFlowLayoutPanel
            // 
            this.outputSettingLimitsFlowLayoutPanel.Controls.Add(this.voltageSettingLimitPanel);
            this.outputSettingLimitsFlowLayoutPanel.Controls.Add(this.currentSettingLimitPanel);
            this.outputSettingLimitsFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outputSettingLimitsFlowLayoutPanel.Location = new System.Drawing.Point(131, 84);
            this.outputSettingLimitsFlowLayoutPanel.Name = "outputSettingLimitsFlowLayoutPanel";
            this.outputSettingLimitsFlowLayoutPanel.Size = new System.Drawing.Size(294, 74);
            this.outputSettingLimitsFlowLayoutPanel.TabIndex = 21;
            //
            // voltageSettingLimitPanel
            //
            this.voltageSettingLimitPanel.Controls.Add(this.voltageSettingLimitLabel);
            this.voltageSettingLimitPanel.Controls.Add(this.voltageSettingLimit);
            this.voltageSettingLimitPanel.Location = new System.Drawing.Point(3, 3);
            this.voltageSettingLimitPanel.Name = "voltageSettingLimitPanel";
            this.voltageSettingLimitPanel.Size = new System.Drawing.Size(272, 30);
            this.voltageSettingLimitPanel.TabIndex = 0;
            // 
            // voltageSettingLimitLabel
            // 
            this.voltageSettingLimitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.voltageSettingLimitLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.voltageSettingLimitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.voltageSettingLimitLabel.Location = new System.Drawing.Point(0, 0);
            this.voltageSettingLimitLabel.Name = "voltageSettingLimitLabel";
            this.voltageSettingLimitLabel.Size = new System.Drawing.Size(152, 30);
            this.voltageSettingLimitLabel.TabIndex = 19;
            this.voltageSettingLimitLabel.Text = "Voltage Setting Limit:";
            // 
            // voltageSettingLimit
            // 
            this.voltageSettingLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.voltageSettingLimit.Dock = System.Windows.Forms.DockStyle.Right;
            this.voltageSettingLimit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.voltageSettingLimit.Location = new System.Drawing.Point(152, 0);
            this.voltageSettingLimit.Name = "voltageSettingLimit";
            this.voltageSettingLimit.ReadOnly = false;
            this.voltageSettingLimit.Size = new System.Drawing.Size(120, 30);
            this.voltageSettingLimit.TabIndex = 0;
            this.voltageSettingLimit.ToggledNumericKeyPadButton = false;
            // 
            // currentSettingLimitPanel
            //
            this.currentSettingLimitPanel.Controls.Add(this.currentSettingLimitLabel);
            this.currentSettingLimitPanel.Controls.Add(this.currentSettingLimit);
            this.currentSettingLimitPanel.Location = new System.Drawing.Point(3, 39);
            this.currentSettingLimitPanel.Name = "currentSettingLimitPanel";
            this.currentSettingLimitPanel.Size = new System.Drawing.Size(272, 30);
            this.currentSettingLimitPanel.TabIndex = 1;
            // 
            // currentSettingLimitLabel
            // 
            this.currentSettingLimitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.currentSettingLimitLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.currentSettingLimitLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.currentSettingLimitLabel.Location = new System.Drawing.Point(0, 0);
            this.currentSettingLimitLabel.Name = "currentSettingLimitLabel";
            this.currentSettingLimitLabel.Size = new System.Drawing.Size(152, 30);
            this.currentSettingLimitLabel.TabIndex = 21;
            this.currentSettingLimitLabel.Text = "Current Setting Limit:";
            // 
            // currentSettingLimit
            // 
            this.currentSettingLimit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.currentSettingLimit.Dock = System.Windows.Forms.DockStyle.Right;
            this.currentSettingLimit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.currentSettingLimit.Location = new System.Drawing.Point(152, 0);
            this.currentSettingLimit.Name = "currentSettingLimit";
            this.currentSettingLimit.ReadOnly = false;
            this.currentSettingLimit.Size = new System.Drawing.Size(120, 30);
            this.currentSettingLimit.TabIndex = 20;
            this.currentSettingLimit.ToggledNumericKeyPadButton = false;
            // 
            // SmuOutputSettingLimitsUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.outputSettingLimitsLayout);
            this.Name = "SmuOutputSettingLimitsUI";
            this.Size = new System.Drawing.Size(556, 243);
            this.outputSettingLimitsLayout.ResumeLayout(false);
            this.outputSettingLimitsFlowLayoutPanel.ResumeLayout(false);
            this.voltageSettingLimitPanel.ResumeLayout(false);
            this.currentSettingLimitPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel outputSettingLimitsLayout;
        private System.Windows.Forms.Label voltageSettingLimitLabel;
        private GuiModels.TextBoxNumericField currentSettingLimit;
        private System.Windows.Forms.Label currentSettingLimitLabel;
        private GuiModels.TextBoxNumericField voltageSettingLimit;
        private System.Windows.Forms.Panel currentSettingLimitPanel;
        private System.Windows.Forms.Panel voltageSettingLimitPanel;
        private System.Windows.Forms.FlowLayoutPanel outputSettingLimitsFlowLayoutPanel;
    }
}
