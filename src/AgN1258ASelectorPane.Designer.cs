using Nls = Agilent.BELDEREX.Nls;
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using AgB1500A = Agilent.BELDEREX.Instrumentation.Models.AgB1500A;

namespace Agilent.BELDEREX.Profile{
	public partial class AgN1258ASelectorPane{
        private System.ComponentModel.IContainer components=null;
		private AgN1258ASelectorUI agN1258ASelectorUI;
		private AgN1258ASelectorSetControlUI agN1258ASelectorSetControlUI;

        protected override void Dispose(bool disposing){
            if(disposing && (components!=null)){
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent(){
			this.agN1258ASelectorUI=new AgN1258ASelectorUI();
			this.agN1258ASelectorSetControlUI=new AgN1258ASelectorSetControlUI();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // label_Caption
			this.label_Caption.BackColor=Color.FromArgb(183,181,177);
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
		    this.label_Caption.Location=new Point(8,8);
            this.label_Caption.Size = new System.Drawing.Size(660, 22);
			this.label_Caption.Text="N1258A/N1259A-300 Module Selector";
            // basepanel
			this.basepanel.BackColor=Color.FromArgb(240,239,236);
			this.basepanel.Controls.Add(this.agN1258ASelectorUI);
			this.basepanel.Controls.Add(this.agN1258ASelectorSetControlUI);
			this.basepanel.Location=new Point(8,30);										
            this.basepanel.Size = new System.Drawing.Size(660, 384);
		    // agN1258ASelectorUI
			this.agN1258ASelectorUI.Diagnosable=false;
			this.agN1258ASelectorUI.Diagnosis="----";
		    this.agN1258ASelectorUI.Dock=System.Windows.Forms.DockStyle.Fill;
		    this.agN1258ASelectorUI.Location=new System.Drawing.Point(0,0);
		    this.agN1258ASelectorUI.Name="agN1258ASelectorUI";
		    this.agN1258ASelectorUI.Size=new System.Drawing.Size(656,310);
		    this.agN1258ASelectorUI.Status="Not Detected";
		    this.agN1258ASelectorUI.TabIndex=1;
            // agN1258ASelectorSetControlUI
			this.agN1258ASelectorSetControlUI.AutoDetection=false;
			this.agN1258ASelectorSetControlUI.AutoDetectionApplicable=true;															
            this.agN1258ASelectorSetControlUI.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.agN1258ASelectorSetControlUI.Location = new System.Drawing.Point(0,310);
			this.agN1258ASelectorSetControlUI.Name="agN1258ASelectorSetControlUI";										
            this.agN1258ASelectorSetControlUI.Size = new System.Drawing.Size(656, 70);
            this.agN1258ASelectorSetControlUI.TabIndex = 0;
            // AgN1258ASelectorPane
            this.Name = "AgN1258ASelectorPane";
            this.Padding=new System.Windows.Forms.Padding(8,8,8,0);										
			this.Size=new System.Drawing.Size(676,414);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);}
        
		bool IAgN1258ASelectorPane.Enabled{
			get{
				return this.Enabled;}
			set{
				this.Enabled=value;}}

		event EventHandler IAgN1258ASelectorPane.VisibleChanged{
			add{
				this.VisibleChanged+=value;}
			remove{
				this.VisibleChanged-=value;}}}}
