/*
 * Shows three two-element model panes (open, short and load) stacked inside a framed panel under a
 * banner label, and hands each pane its own parameter object. The constructor builds the controls
 * and fills their captions from the message catalog. AssignReference must be called before the
 * panes can read or write any values. OnLoad applies the shared field-set and banner styling once
 * the control loads. Dispose releases the component container and the three child panes.
 */
namespace Agilent.BELDEREX.Profile
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Agilent.BELDEREX.DataModels;
	using Agilent.BELDEREX.GuiModels;
	using Agilent.BELDEREX.InterOpModels;
	using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;

	public class CmuCalibrationOptionsStandardValuePane : System.Windows.Forms.UserControl, IDisposable
	{
		private System.ComponentModel.Container components = null;
		private CmuCalibrationOptionsTwoElementsModelPane cmuCalibrationOptionsTwoElementsModelPaneLoad;
		private CmuCalibrationOptionsTwoElementsModelPane cmuCalibrationOptionsTwoElementsModelPaneOpen;
		private CmuCalibrationOptionsTwoElementsModelPane cmuCalibrationOptionsTwoElementsModelPaneShort;
		private Panel panelStandardValue;
		private Label bannerStandardValue;
		
		/// <summary>
		/// CmuCalibrationOptionsStandardValuePane コンストラクタ
		/// </summary>
		public CmuCalibrationOptionsStandardValuePane() : base()
		{
			this.InitializeComponent();

			// This must run after InitializeComponent, because it writes to the banner and the
			// panes that InitializeComponent creates; before that they are null.
			this.InitializeMessageString();
		}

		/// <summary>
		/// Each argument goes to the pane with the matching title, so swapping two arguments would
		/// show, for example, the short standard's values under the Open caption. A null argument
		/// is refused by that pane, which reports it and keeps its earlier binding.
		/// </summary>
		public void AssignReference(TwoElementsModelSelectParameter argOpenStandard, TwoElementsModelSelectParameter argShortStandard, TwoElementsModelSelectParameter argLoadStandard)
		{
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen.AssignReference(argOpenStandard);
			this.cmuCalibrationOptionsTwoElementsModelPaneShort.AssignReference(argShortStandard);
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad.AssignReference(argLoadStandard);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// The panel that holds the three panes gets the field-set look, and the title label
			// gets the banner look.
			FieldSetTraits fieldSetSetupper = new FieldSetTraits();
			fieldSetSetupper.ApplyTo(this.panelStandardValue);

			BannerTraits bannerSetupper = new BannerTraits();
			bannerSetupper.ApplyTo(this.bannerStandardValue);
		}
		
		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				// The child panes are disposed explicitly, in addition to the component container.
				this.cmuCalibrationOptionsTwoElementsModelPaneOpen.Dispose();
				this.cmuCalibrationOptionsTwoElementsModelPaneShort.Dispose();
				this.cmuCalibrationOptionsTwoElementsModelPaneLoad.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeMessageString()
		{
			// The catalog captions replace the "message" and "Title Reference" placeholders that
			// InitializeComponent sets.
			this.bannerStandardValue.Text = ProfileMessageCatalog.GetString("CmuAdvancedOptionsStandardCaption");
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen.TitleText = ProfileMessageCatalog.GetString("CmuAdvancedOptionsStandardOpen");
			this.cmuCalibrationOptionsTwoElementsModelPaneShort.TitleText = ProfileMessageCatalog.GetString("CmuAdvancedOptionsStandardShort");
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad.TitleText = ProfileMessageCatalog.GetString("CmuAdvancedOptionsStandardLoad");
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelStandardValue = new System.Windows.Forms.Panel();
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad = new CmuCalibrationOptionsTwoElementsModelPane();
			this.bannerStandardValue = new System.Windows.Forms.Label();
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen = new CmuCalibrationOptionsTwoElementsModelPane();
			this.cmuCalibrationOptionsTwoElementsModelPaneShort = new CmuCalibrationOptionsTwoElementsModelPane();
			this.panelStandardValue.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelStandardValue
			// 
			this.panelStandardValue.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelStandardValue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelStandardValue.Controls.Add(this.cmuCalibrationOptionsTwoElementsModelPaneShort);
			this.panelStandardValue.Controls.Add(this.cmuCalibrationOptionsTwoElementsModelPaneOpen);
			this.panelStandardValue.Controls.Add(this.cmuCalibrationOptionsTwoElementsModelPaneLoad);
			this.panelStandardValue.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelStandardValue.Location = new System.Drawing.Point(2, 28);
			this.panelStandardValue.Name = "panelStandardValue";
			this.panelStandardValue.Size = new System.Drawing.Size(248, 370);
			this.panelStandardValue.TabIndex = 10;
			// 
			// cmuCalibrationOptionsTwoElementsModelPaneLoad
			// 
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad.Location = new System.Drawing.Point(0, 228);
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad.Name = "cmuCalibrationOptionsTwoElementsModelPaneLoad";
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad.Size = new System.Drawing.Size(252, 114);
			this.cmuCalibrationOptionsTwoElementsModelPaneLoad.TabIndex = 50;
			// 
			// bannerStandardValue
			// 
			this.bannerStandardValue.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerStandardValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerStandardValue.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerStandardValue.Location = new System.Drawing.Point(2, 2);
			this.bannerStandardValue.Name = "bannerStandardValue";
			this.bannerStandardValue.Size = new System.Drawing.Size(248, 24);
			this.bannerStandardValue.TabIndex = 20;
			this.bannerStandardValue.Text = "message";
			this.bannerStandardValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmuCalibrationOptionsTwoElementsModelPaneOpen
			// 
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen.Location = new System.Drawing.Point(0, 0);
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen.Name = "cmuCalibrationOptionsTwoElementsModelPaneOpen";
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen.Size = new System.Drawing.Size(252, 114);
			this.cmuCalibrationOptionsTwoElementsModelPaneOpen.TabIndex = 30;
			// 
			// cmuCalibrationOptionsTwoElementsModelPaneShort
			// 
			this.cmuCalibrationOptionsTwoElementsModelPaneShort.Location = new System.Drawing.Point(0, 114);
			this.cmuCalibrationOptionsTwoElementsModelPaneShort.Name = "cmuCalibrationOptionsTwoElementsModelPaneShort";
			this.cmuCalibrationOptionsTwoElementsModelPaneShort.Size = new System.Drawing.Size(252, 114);
			this.cmuCalibrationOptionsTwoElementsModelPaneShort.TabIndex = 40;
			// 
			// CmuCalibrationOptionsStandardValuePane
			// 
			this.Controls.Add(this.panelStandardValue);
			this.Controls.Add(this.bannerStandardValue);
			this.Name = "CmuCalibrationOptionsStandardValuePane";
			this.Size = new System.Drawing.Size(252, 400);
			this.panelStandardValue.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
