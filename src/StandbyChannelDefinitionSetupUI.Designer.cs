namespace Agilent.BELDEREX.Profile
{
    partial class StandbyChannelDefinitionSetupUI
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.editors = new StandbyChannelParamEditorCollection();
            this.label_NoEntry = new System.Windows.Forms.Label();
            this.label_Unit = new System.Windows.Forms.Label();
            this.label_Mode = new System.Windows.Forms.Label();
            this.label_Source = new System.Windows.Forms.Label();
            this.label_Compliance = new System.Windows.Forms.Label();
            this.label_Standby = new System.Windows.Forms.Label();
            this.label_Note = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(195)), ((System.Byte)(194)), ((System.Byte)(185)));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(565, 22);
            this.label_Caption.Text = "Standby Channel Definition";
            // 
            // button_Add
            // 
            this.button_Add.Location = new System.Drawing.Point(200, 8);
            this.button_Add.Visible = false;
            // 
            // button_Delete
            // 
            this.button_Delete.Location = new System.Drawing.Point(272, 8);
            this.button_Delete.Visible = false;
            // 
            // button_Up
            // 
            this.button_Up.Location = new System.Drawing.Point(344, 8);
            // 
            // button_Down
            // 
            this.button_Down.Location = new System.Drawing.Point(416, 8);
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.label_Note);
            this.basepanel.Controls.Add(this.label_Standby);
            this.basepanel.Controls.Add(this.label_Compliance);
            this.basepanel.Controls.Add(this.label_Source);
            this.basepanel.Controls.Add(this.label_Mode);
            this.basepanel.Controls.Add(this.label_Unit);
            this.basepanel.Controls.Add(this.label_NoEntry);
            this.basepanel.Controls.Add(this.editors);
            this.basepanel.Size = new System.Drawing.Size(565, 282);
            this.basepanel.Controls.SetChildIndex(this.editors, 0);
            this.basepanel.Controls.SetChildIndex(this.label_NoEntry, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Unit, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Mode, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Source, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Compliance, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Standby, 0);
            this.basepanel.Controls.SetChildIndex(this.label_Note, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Delete, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Add, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Down, 0);
            this.basepanel.Controls.SetChildIndex(this.button_Up, 0);
            // 
            // editors
            // 
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.editors.AutoScroll = true;
            this.editors.Location = new System.Drawing.Point(16, 64);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(536, 184);
            this.editors.TabIndex = 4;
            // 
            // label_NoEntry
            // 
            this.label_NoEntry.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.label_NoEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_NoEntry.Location = new System.Drawing.Point(56, 104);
            this.label_NoEntry.Name = "label_NoEntry";
            this.label_NoEntry.Size = new System.Drawing.Size(440, 24);
            this.label_NoEntry.TabIndex = 5;
            this.label_NoEntry.Text = "No standby channel is available.";
            // 
            // label_Unit
            // 
            this.label_Unit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Unit.Location = new System.Drawing.Point(80, 40);
            this.label_Unit.Name = "label_Unit";
            this.label_Unit.Size = new System.Drawing.Size(40, 16);
            this.label_Unit.TabIndex = 21;
            this.label_Unit.Text = "Unit:";
            this.label_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Mode
            // 
            this.label_Mode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Mode.Location = new System.Drawing.Point(144, 40);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(56, 16);
            this.label_Mode.TabIndex = 24;
            this.label_Mode.Text = "Mode:";
            this.label_Mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Source
            // 
            this.label_Source.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Source.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Source.Location = new System.Drawing.Point(320, 40);
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(64, 16);
            this.label_Source.TabIndex = 23;
            this.label_Source.Text = "Source:";
            this.label_Source.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Compliance
            // 
            this.label_Compliance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Compliance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Compliance.Location = new System.Drawing.Point(208, 40);
            this.label_Compliance.Name = "label_Compliance";
            this.label_Compliance.Size = new System.Drawing.Size(94, 16);
            this.label_Compliance.TabIndex = 22;
            this.label_Compliance.Text = "Compliance:";
            this.label_Compliance.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Standby
            // 
            this.label_Standby.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.label_Standby.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Standby.Location = new System.Drawing.Point(8, 40);
            this.label_Standby.Name = "label_Standby";
            this.label_Standby.Size = new System.Drawing.Size(72, 16);
            this.label_Standby.TabIndex = 25;
            this.label_Standby.Text = "Standby:";
            this.label_Standby.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label_Note
            // 
            this.label_Note.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Note.Font = new System.Drawing.Font("Tahoma", 9F);
            this.label_Note.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Note.Location = new System.Drawing.Point(8, 224);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(544, 32);
            this.label_Note.TabIndex = 26;
            this.label_Note.Text = "* NOTE: The SMU connected to an ASU whose I/O path is set to AUX cannot be used a" +
    "s a standby channel.";
            // 
            // StandbyChannelDefinitionSetupUI
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "StandbyChannelDefinitionSetupUI";
            this.Size = new System.Drawing.Size(565, 304);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private StandbyChannelParamEditorCollection editors;
        private System.Windows.Forms.Label label_NoEntry;
        private System.Windows.Forms.Label label_Unit;
        private System.Windows.Forms.Label label_Mode;
        private System.Windows.Forms.Label label_Source;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.Label label_Standby;
        private System.Windows.Forms.Label label_Compliance;
    }
}
