/*
 * Lays out a label and a combo box for the status LED and hands the combo box's coordinator to a
 * controller. It raises Exposed each time it becomes visible, so the controller can re-read the
 * accessory.
 */
using Nls = Agilent.BELDEREX.Nls;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;

namespace Agilent.BELDEREX.Profile{
    public class AccessoryConfigPane: TitledParamEditPane,IAccessoryConfigPane{
		private System.Windows.Forms.Label statusLedLabel;
		private ComboBoxDescriptorField statusLed;
        private System.ComponentModel.IContainer components=null;

		public event System.EventHandler Exposed;

		public AccessoryConfigPane(){
			this.InitializeComponent();
			// An empty handler lets OnVisibleChanged raise Exposed without a null check.
			this.Exposed=delegate{};}

        protected override void Dispose(bool disposing){
            if(disposing && (components!=null)){
                components.Dispose();}
            base.Dispose(disposing);}

		private void InitializeComponent() {
			this.statusLedLabel = new System.Windows.Forms.Label();
			this.statusLed = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
			this.basepanel.SuspendLayout();
			this.SuspendLayout();
			// label_Caption
			this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
			this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label_Caption.Size = new System.Drawing.Size(688, 22);
			this.label_Caption.Text = "Accessory Configuration";
			// basepanel
			this.basepanel.Controls.Add(this.statusLed);
			this.basepanel.Controls.Add(this.statusLedLabel);
			this.basepanel.Size = new System.Drawing.Size(688, 40);
			// statusLedLabel
			this.statusLedLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.statusLedLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.statusLedLabel.Location = new System.Drawing.Point(24, 13);
			this.statusLedLabel.Name = "statusLedLabel";
			this.statusLedLabel.Size = new System.Drawing.Size(88, 16);
			this.statusLedLabel.TabIndex = 25;
			this.statusLedLabel.Text = "Status LED:";
			this.statusLedLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// statusLed
			this.statusLed.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.statusLed.Font = new System.Drawing.Font("Tahoma", 9F);
			this.statusLed.Items = new object[] {
        };
			this.statusLed.Location = new System.Drawing.Point(112, 8);
			this.statusLed.Name = "statusLed";
			this.statusLed.SelectedIndex = -1;
			this.statusLed.SelectionLength = 0;
			this.statusLed.SelectionOnly = false;
			this.statusLed.SelectionStart = 0;
			this.statusLed.Size = new System.Drawing.Size(112, 22);
			this.statusLed.TabIndex = 26;
			// AccessoryConfigPane
			this.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.Name = "AccessoryConfigPane";
			this.Size = new System.Drawing.Size(688, 64);
			this.basepanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		public IDescriptorFieldCoordinator StatusLedCoordinator{
			get{
				return statusLed.Coordinator;}}

		protected override void OnVisibleChanged(EventArgs args){
			base.OnVisibleChanged(args);
			// Only showing raises Exposed; hiding does not.
			if(this.Visible){
				Exposed(this,EventArgs.Empty);}}}}
