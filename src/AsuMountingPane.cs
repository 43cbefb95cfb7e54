/*
 * Shows one list row per ASU mounting entry, with columns for slot, model, target, an ASU
 * serial-number summary and the switching state, and greys out rows whose ASU is not mounted. It
 * also raises AsuMountingEventArgs events when the AUX combo box or the list selection changes.
 * Every list or enable update goes through one of four delegate fields. These call the control
 * directly until its window handle exists, go through Control.Invoke while the handle lives, and
 * switch back to direct calls after the handle is destroyed. Localized texts and message formats
 * are loaded in the constructor, and OnLoad applies the style traits and swaps in a messenger tied
 * to the parent form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// AsuMountingPane の概要の説明です。
	/// </summary>
	public class AsuMountingPane : UserControl, IAsuMountingPane {

		/// <summary>
		/// Fore colour given to rows whose mounting reports AsuMounted as false, so unmounted ASUs
		/// look greyed out.
		/// </summary>
		private static readonly System.Drawing.Color disableColor = System.Drawing.SystemColors.GrayText;


		private delegate void AddListViewItemMethod(ListViewItem item);
		/// <summary>
		/// Points at AddListViewItemOperation or InvokeAddListViewItemOperation, depending on
		/// whether the window handle currently exists; see OnHandleCreated and OnHandleDestroyed.
		/// </summary>
		private AddListViewItemMethod addListViewItem;

		private MethodInvoker clearListViewItem;

		private delegate void ControlBoolTypeMethod(Control ctl, bool val);
		private ControlBoolTypeMethod enableButton;

		/// <summary>
		/// Starts as a MessageDialog, is replaced by a DefaultMessenger in OnLoad, and is set to
		/// null in Dispose.
		/// </summary>
		private IMessenger messenger;

		private delegate void EnableListViewSlotsMethod(bool val);
		private EnableListViewSlotsMethod enableListViewSlots;

		private System.Windows.Forms.Panel panelSlotConfig;
		private System.Windows.Forms.ListView listViewSlots;
		private System.Windows.Forms.ColumnHeader EmptyForCb;
		private System.Windows.Forms.ColumnHeader Slot;
		private System.Windows.Forms.ColumnHeader ModuleType;
		private System.Windows.Forms.ColumnHeader TargetName;
		private System.Windows.Forms.ColumnHeader AsuSerial;
		private System.Windows.Forms.Label bannerList;
		private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBoxAsuSwitching;
		private System.Windows.Forms.Label labelAsuSwitching;
		private System.Windows.Forms.Label labelNoteForUser;
		private System.Windows.Forms.ColumnHeader AsuPath;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public AsuMountingPane()
		{
			// この呼び出しは, Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// Must follow InitializeComponent because it writes into the labels and column headers
			// created there; it also fills the two serial message formats that
			// CreateAsuSerialInstruction needs.
			InitializeMessageString();

			messenger = new MessageDialog();

			comboBoxAsuSwitching.ValueChanged += new EventHandler(this.comboBoxAsuSwitchingValueChanged);
			listViewSlots.SelectedIndexChanged	  += new EventHandler(this.listViewSelectedIndexChanged);

			// Until a handle exists, all four delegates update the controls directly on the
			// calling thread.
			addListViewItem = new AddListViewItemMethod(this.AddListViewItemOperation);
			enableButton = new ControlBoolTypeMethod(this.EnableButtonOperation);
			enableListViewSlots = new EnableListViewSlotsMethod(this.EnableListViewSlotsOperation);
			clearListViewItem = new MethodInvoker(this.ClearListViewItemOperation);
		}
		/// <summary>
		/// IDescriptorFieldCoordinator interface state getter
		/// (IDescriptorField) object access is not supported
		/// returned from this method.
		/// </summary>
		public IDescriptorFieldCoordinator AsuSwitch{
			get{ return this.comboBoxAsuSwitching.Coordinator;}
		}

		/// <summary>
		/// AsuSwitch combo box "Enable"/"Disable" property
		/// </summary>
		public bool AsuSwitchComboBoxEnable{
			get{ return this.comboBoxAsuSwitching.Enabled;}
			// Routed through EnableButton so the change is marshalled to the UI thread once the
			// handle exists.
			set{ this.EnableButton(this.comboBoxAsuSwitching, value);}
		}

		/// <summary>
		/// The list view enable. 
		/// </summary>
		public bool ListViewSlotsSwitch{
			get{ return this.listViewSlots.Enabled;}
			set{ this.EnableListViewSlots(value);}
		}

		/// <summary>
		/// SlotConfiguration Device List
		/// </summary>
		/// <param name="mountings"> Generate SlotConfiguration List </param>
		public void AddItems(IAsuMounting mountings){
			// Clears the list first, so each call replaces all rows; a mountings list with Count
			// zero leaves the list empty.
			this.ClearListViewItem();
			DetailedListViewItemTraits traits = new DetailedListViewItemTraits();
			for(int i = 0; i < mountings.Count;i++){
				// The first column holds empty text and lines up with the 24-pixel EmptyForCb
				// header.
				ListViewItem item = new ListViewItem(string.Empty);
				// If reading a property throws, the error is shown through the messenger and the
				// row is still added with only the columns filled so far.
				try{
					item.SubItems.Add(mountings[i].Slot.Number.ToString());
					item.SubItems.Add(mountings[i].Model);
					item.SubItems.Add(mountings[i].Target.ToString());
					item.SubItems.Add(CreateAsuSerialInstruction(mountings[i]));
					item.SubItems.Add(mountings[i].AsuSwitching.ToString());
					if(mountings[i].AsuMounted == false){
						item.ForeColor = disableColor;
					}
				}catch(Agilent.BELDEREX.Nls.NlsException ex){
					this.messenger.Notify(ex);
				}catch(Exception ex){
					this.messenger.Notify(ex);
				}
				this.AddListViewItem(item);
			}
		}


		/// <summary>
		/// MessageBox Notification NlsException Error 
		/// </summary>
		/// <param name="e"> NlsException setting </param>
		public void Notify(NlsException e){
			messenger.Notify(e);
		}

		/// <summary>
		/// MessageBox Exception Error Notification
		/// </summary>
		/// <param name="e"> Exception setting </param>
		public void Notify(Exception e){
			messenger.Notify(e);
		}

		/// <summary>
		/// =================================
		/// Instance event 
		/// =================================
		/// </summary>
		private AsuMountingEventHandler onAsuSwitchingChanged;
		private AsuMountingEventHandler onListViewSelectedIndexChanged;

		/// <summary>
		/// AsuSwitch ComboBox event 
		/// </summary>
		public event AsuMountingEventHandler AsuSwitchingChanged {
			add { this.onAsuSwitchingChanged += value; }
			remove { this.onAsuSwitchingChanged -= value; }
		}

		/// <summary>
		/// SelectedIndexChanged event 
		/// </summary>
		public event AsuMountingEventHandler ListViewSelectedIndexChanged {
			add { this.onListViewSelectedIndexChanged += value; }
			remove { this.onListViewSelectedIndexChanged -= value; }
		}

		/// <summary>
		/// Format strings read from the catalog in InitializeMessageString; argument {0} receives
		/// the serial read from the SMU and {1} the registered serial, or "---" when either is
		/// missing.
		/// </summary>
		private string msgMismatching = string.Empty;     // Source  ConstValues.asu_serial_mismatching
		private string msgNotVerified = string.Empty;     // Source  ConstValues.asu_serial_notverified

		protected override void OnLoad(EventArgs e){
			base.OnLoad(e);
			BannerTraits bannerTraits = new BannerTraits();
			bannerTraits.ApplyTo(this.bannerList);
			FieldSetTraits fieldSetTraits = new FieldSetTraits();
			fieldSetTraits.ApplyTo(this.panelSlotConfig);
			FieldLabelTraits fieldLabelTraits = new FieldLabelTraits();
			fieldLabelTraits.ApplyTo(this.labelAsuSwitching);
			ListViewTraits listViewTraits = new ListViewTraits();
			listViewTraits.ApplyTo(this.listViewSlots);
			// Replaces the constructor's MessageDialog now that the control has been placed on a
			// form.
			this.messenger = new DefaultMessenger(this.FindForm(), true);
		}

		/// <summary>
		/// Slot String Instruction Method
		/// </summary>
		private string CreateAsuSerialInstruction(IAsuMountingItem item){
			// The cell text is chosen as follows: not mountable gives empty text; mounted with
			// matching non-empty serials gives the serial; mounted otherwise gives the mismatching
			// or not-verified message; unmounted gives an HRSMU prefix or empty text.
			string returnStr = string.Empty;

			try{
				if(item.AsuMountable==false){
					returnStr = string.Empty;
				}else{
					if(item.AsuMounted == true){
						// For example, if both AsuSerialOnSmu and AsuSerial are "X1", the cell
						// shows "X1"; if both are empty, the code falls through to the
						// not-verified message.
						if((item.AsuSerialOnSmu == item.AsuSerial)&&(item.AsuSerial.Length > 0)){
							returnStr = item.AsuSerial;
						}else{
							if(item.AsuSerialOnSmu.Length > 0){
								// For example, an SMU serial "X2" with an empty registered serial
								// formats msgMismatching with "X2" and "---".
								returnStr = string.Format(this.msgMismatching, item.AsuSerialOnSmu, item.AsuSerial.Length > 0 ? item.AsuSerial : "---");
							}else{
								returnStr = string.Format(this.msgNotVerified, "---", item.AsuSerial.Length > 0 ? item.AsuSerial : "---");
							}
						}
					}else{
						// The ASU is not mounted but the SMU still reports a serial, so that
						// serial is shown with an "HRSMU:" prefix.
						returnStr = item.AsuSerialOnSmu.Length > 0 ? string.Format("HRSMU:{0}", item.AsuSerialOnSmu) : string.Empty;;
					}
				}
			}catch(Exception ex){
				// Any exception, such as a NullReferenceException from Length on a null serial,
				// puts the exception text into the cell instead of letting it reach AddItems.
				returnStr = ex.ToString();
			}

			return returnStr;
		}
		/// <summary>
		/// SlotConfiguration Device List
		/// </summary>
		/// <param name="item"  >  Things generated with SlotConfiguration List </param>
		private void AddListViewItem(ListViewItem item){
			// Goes through the delegate field so the call is marshalled to the UI thread when a
			// handle exists.
			this.addListViewItem(item);
		}

		private void AddListViewItemOperation(ListViewItem item){
			this.listViewSlots.Items.Add(item);
		}
		private void InvokeAddListViewItemOperation(ListViewItem item){
			object[] s = {item};
			// Control.Invoke blocks the caller until the UI thread has added the item.
			this.Invoke(new AddListViewItemMethod(this.AddListViewItemOperation), s);
		}
		/// <summary>
		/// SlotConfiguration Device List
		/// </summary>
		private void ClearListViewItem(){
			this.clearListViewItem();
		}

		private void ClearListViewItemOperation(){
			this.listViewSlots.Items.Clear();
		}
		private void InvokeClearListViewItemOperation(){
			this.Invoke(new MethodInvoker(this.ClearListViewItemOperation));
		}
		/// <summary>
		/// Determine whether method executes operation of button
		/// </summary>
		/// <param name="bt">Click-a-button button</param>
		/// <param name="val">execution : true / Not executed: false</param>
		private void EnableButton(Control bt, bool val){
			this.enableButton(bt,val);
		}

		private void EnableButtonOperation(Control bt, bool val){
			bt.Enabled =  val;
		}
		private void InvokeEnableButtonOperation(Control bt, bool val){
			object[] s ={bt, val};
			this.Invoke(new ControlBoolTypeMethod(this.EnableButtonOperation), s);
		}
		/// <summary>
		/// Enables or disables the slot list view
		/// </summary>
		/// <param name="val">enable : true / disable: false</param>
		private void EnableListViewSlots(bool val){
			// Same routing as EnableButton: a direct call before the handle exists, Invoke while
			// it exists.
			this.enableListViewSlots(val);
		}

		private void EnableListViewSlotsOperation(bool val){
			this.listViewSlots.Enabled =  val;
		}
		private void InvokeEnableListViewSlotsOperation(bool val){
			object[] s ={val};
			this.Invoke(new EnableListViewSlotsMethod(this.EnableListViewSlotsOperation), s);
		}

		//===========================================================
		//= Implementation of event handler
		//===========================================================


		/// <summary>
		/// AsuSwithcing combo box(Selected Index Changed Call handler)
		/// </summary>
		private void comboBoxAsuSwitchingValueChanged(object sender, EventArgs e) {
			if( this.onAsuSwitchingChanged != null ) {
				// Forwards the combo's SelectedIndex; with no subscribers the change is dropped.
				this.onAsuSwitchingChanged(sender, new AsuMountingEventArgs(this.comboBoxAsuSwitching.SelectedIndex) );
			}
		}


		/// <summary>
		/// listViewSlots Selected Index Changed Call handler
		/// </summary>
		private void listViewSelectedIndexChanged(object sender, EventArgs e) {

			if( this.onListViewSelectedIndexChanged != null ) {
				// Only the first selected index is reported, and -1 is sent when the list is
				// disabled or nothing is selected, so subscribers also see deselection.
				if(listViewSlots.Enabled && listViewSlots.SelectedIndices.Count > 0){
					this.onListViewSelectedIndexChanged(sender, new AsuMountingEventArgs(listViewSlots.SelectedIndices[0]) );
				}else{
					this.onListViewSelectedIndexChanged(sender, new AsuMountingEventArgs(-1) );
				}
			}
		}

		private void listViewSlotsItemCheck(object sender, ItemCheckEventArgs e){
		}
		//======================================
		//= Resource release
		//======================================

		/// <summary>
		/// リソースをクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) {

				if (components != null) {
					components.Dispose();
				}
				// The combo box is disposed explicitly in addition to the designer components
				// container.
				this.comboBoxAsuSwitching.Dispose();
				this.messenger = null;

			}
			base.Dispose( disposing );
		}

		//
		//======================================
		//= Handle creation / destruction
		//======================================
		//
		protected override void OnHandleCreated(EventArgs e){
			base.OnHandleCreated(e);
			// With a handle now present, every update goes through Invoke, so callers on worker
			// threads are marshalled to the UI thread.
			this.addListViewItem = new AddListViewItemMethod(this.InvokeAddListViewItemOperation);
			this.enableButton = new ControlBoolTypeMethod(this.InvokeEnableButtonOperation);
			this.enableListViewSlots = new EnableListViewSlotsMethod(this.InvokeEnableListViewSlotsOperation);
			this.clearListViewItem = new MethodInvoker(this.InvokeClearListViewItemOperation);
		}

		protected override void OnHandleDestroyed(EventArgs e){
			base.OnHandleDestroyed(e);
			// Invoke needs a live handle, so after destruction the delegates fall back to the
			// direct operations.
			this.addListViewItem = new AddListViewItemMethod(this.AddListViewItemOperation);
			this.enableButton = new ControlBoolTypeMethod(this.EnableButtonOperation);
			this.enableListViewSlots = new EnableListViewSlotsMethod(this.EnableListViewSlotsOperation);
			this.clearListViewItem = new MethodInvoker(this.ClearListViewItemOperation);
		}

		/// <summary>
		/// Replaces the designer's default English texts with catalog strings; it runs before the
		/// control is shown.
		/// </summary>
		private void InitializeMessageString() {
			this.bannerList.Text = ProfileMessageCatalog.GetString("AsuCaption");
			this.Slot.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderSlot");
			this.ModuleType.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderType");
			this.TargetName.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderName");
			this.AsuSerial.Text = ProfileMessageCatalog.GetString("AsuColumnHeaderAsuSerialNumber");
			this.AsuPath.Text = ProfileMessageCatalog.GetString("AsuColumnHeaderAsuPath");
			this.labelAsuSwitching.Text = ProfileMessageCatalog.GetString("AsuSwithBox");
			this.labelNoteForUser.Text = ProfileMessageCatalog.GetString("AsuNoteForUser");
			msgMismatching  = ProfileMessageCatalog.GetString("AsuMessageMismatching");
			msgNotVerified = ProfileMessageCatalog.GetString("AsuMessageNotVerified");
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSlotConfig = new System.Windows.Forms.Panel();
			this.labelNoteForUser = new System.Windows.Forms.Label();
			this.comboBoxAsuSwitching = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
			this.labelAsuSwitching = new System.Windows.Forms.Label();
			this.listViewSlots = new System.Windows.Forms.ListView();
			this.EmptyForCb = new System.Windows.Forms.ColumnHeader();
			this.Slot = new System.Windows.Forms.ColumnHeader();
			this.ModuleType = new System.Windows.Forms.ColumnHeader();
			this.TargetName = new System.Windows.Forms.ColumnHeader();
			this.AsuSerial = new System.Windows.Forms.ColumnHeader();
			this.AsuPath = new System.Windows.Forms.ColumnHeader();
			this.bannerList = new System.Windows.Forms.Label();
			this.panelSlotConfig.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSlotConfig
			// 
			this.panelSlotConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSlotConfig.Controls.Add(this.labelNoteForUser);
			this.panelSlotConfig.Controls.Add(this.comboBoxAsuSwitching);
			this.panelSlotConfig.Controls.Add(this.labelAsuSwitching);
			this.panelSlotConfig.Controls.Add(this.listViewSlots);
			this.panelSlotConfig.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelSlotConfig.Location = new System.Drawing.Point(8, 32);
			this.panelSlotConfig.Name = "panelSlotConfig";
			this.panelSlotConfig.Size = new System.Drawing.Size(688, 368);
			this.panelSlotConfig.TabIndex = 26;
			// 
			// labelNoteForUser
			// 
			this.labelNoteForUser.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelNoteForUser.Location = new System.Drawing.Point(12, 294);
			this.labelNoteForUser.Name = "labelNoteForUser";
			this.labelNoteForUser.Size = new System.Drawing.Size(330, 68);
			this.labelNoteForUser.TabIndex = 65;
			this.labelNoteForUser.Text = "message for user";
			// 
			// comboBoxAsuSwitching
			// 
			this.comboBoxAsuSwitching.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.comboBoxAsuSwitching.Location = new System.Drawing.Point(540, 302);
			this.comboBoxAsuSwitching.Name = "comboBoxAsuSwitching";
			this.comboBoxAsuSwitching.SelectionOnly = false;
			this.comboBoxAsuSwitching.Size = new System.Drawing.Size(120, 24);
			this.comboBoxAsuSwitching.TabIndex = 64;
			// 
			// labelAsuSwitching
			// 
			this.labelAsuSwitching.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelAsuSwitching.Location = new System.Drawing.Point(396, 304);
			this.labelAsuSwitching.Name = "labelAsuSwitching";
			this.labelAsuSwitching.Size = new System.Drawing.Size(140, 20);
			this.labelAsuSwitching.TabIndex = 63;
			this.labelAsuSwitching.Text = "AUX Input:";
			this.labelAsuSwitching.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// listViewSlots
			// 
			this.listViewSlots.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.EmptyForCb,
																							 this.Slot,
																							 this.ModuleType,
																							 this.TargetName,
																							 this.AsuSerial,
																							 this.AsuPath});
			this.listViewSlots.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewSlots.FullRowSelect = true;
			this.listViewSlots.GridLines = true;
			this.listViewSlots.HideSelection = false;
			this.listViewSlots.Location = new System.Drawing.Point(8, 8);
			this.listViewSlots.Name = "listViewSlots";
			this.listViewSlots.Size = new System.Drawing.Size(666, 280);
			this.listViewSlots.TabIndex = 12;
			this.listViewSlots.View = System.Windows.Forms.View.Details;
			this.listViewSlots.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewSlotsItemCheck);
			// 
			// EmptyForCb
			// 
			this.EmptyForCb.Text = "";
			this.EmptyForCb.Width = 24;
			// 
			// Slot
			// 
			this.Slot.Text = "Slot";
			this.Slot.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.Slot.Width = 48;
			// 
			// ModuleType
			// 
			this.ModuleType.Text = "Module Type";
			this.ModuleType.Width = 136;
			// 
			// TargetName
			// 
			this.TargetName.Text = "Name";
			this.TargetName.Width = 128;
			// 
			// AsuSerial
			// 
			this.AsuSerial.Text = "ASU Serial Number";
			this.AsuSerial.Width = 192;
			// 
			// AsuPath
			// 
			this.AsuPath.Text = "ASU Path";
			this.AsuPath.Width = 128;
			// 
			// bannerList
			// 
			this.bannerList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerList.Location = new System.Drawing.Point(8, 8);
			this.bannerList.Name = "bannerList";
			this.bannerList.Size = new System.Drawing.Size(688, 24);
			this.bannerList.TabIndex = 25;
			this.bannerList.Text = "ASU List";
			this.bannerList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AsuMountingPane
			// 
			this.Controls.Add(this.panelSlotConfig);
			this.Controls.Add(this.bannerList);
			this.Name = "AsuMountingPane";
			this.Size = new System.Drawing.Size(720, 440);
			this.panelSlotConfig.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
