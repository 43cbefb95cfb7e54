/*
 * Implements a WinForms pane that lists one checkable row per calibration target and exposes
 * start, abort, select-all and deselect-all buttons plus two option checkboxes. Every state change
 * a caller requests goes through one of four delegate fields. These call the setters directly
 * until the window handle exists, marshal through Invoke while it exists, and call the setters
 * directly again after it is destroyed. Refresh hands the calibration data to the nested item
 * collection, which raises ItemsClear to empty the list view and then ItemAdd once per target to
 * append a row. User actions are forwarded as events for a controller to handle; the pane itself
 * only checks or unchecks all rows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Collections;
using System.ComponentModel;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Summary description for SmuCalibrationPane.
	/// </summary>
	public class SmuCalibrationPane : System.Windows.Forms.UserControl, ISmuCalibrationPane
	{

		/// <summary>
		/// One delegate type per UI operation; each matches the signature of both the direct setter
		/// and its Invoke wrapper, so either can be stored in the same field.
		/// </summary>
		private delegate void RefreshMethod(ICalibration argCalibration);
		private delegate void EnablingButton(ButtonBase bt, bool val);
		private delegate void CheckingCb(System.Windows.Forms.CheckBox cb, bool val);		
		private delegate void EnablingListViewSlots(bool val);

		/// <summary>
		/// Current implementation of each operation. The constructor and OnHandleDestroyed point
		/// them at the direct setters, and OnHandleCreated points them at the Invoke wrappers,
		/// because Control.Invoke needs a window handle.
		/// </summary>
		private RefreshMethod refresh;
		private EnablingButton enableButton;
		private CheckingCb checkCb;
		private EnablingListViewSlots enableListViewSlots;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel panelSmuCalib;
		private System.Windows.Forms.CheckBox checkBoxFullRangeCalib;
		private System.Windows.Forms.Button buttonAbort;
		private System.Windows.Forms.Button buttonCalibration;
		private System.Windows.Forms.Button buttonDeselAll;
		private System.Windows.Forms.Button buttonSelectAll;
		private System.Windows.Forms.ListView listViewSlots;
		private System.Windows.Forms.ColumnHeader Slot;
		private System.Windows.Forms.ColumnHeader TargetName;
		private System.Windows.Forms.ColumnHeader Extendable;
		private System.Windows.Forms.ColumnHeader ModuleStatus;
		private System.Windows.Forms.Label bannerSmuCalib;
		private System.Windows.Forms.ColumnHeader ErrorInfo;
		private System.Windows.Forms.CheckBox checkBoxRegularCalib;

		public event EventHandler DoCalibration;
		public event EventHandler DoAbort;
		public event ProfileSelectedIndexEventHandler ListViewSelectedIndexChanged;
		public event ItemCheckEventHandler DoClickCheckBox;
		public event EventHandler DoChangeRegularCalibButton;
		public event EventHandler DoChangeFullRangeCalibButton;
		
		/// <summary>
		/// Texts for the full range column, filled by InitializeMessageString and chosen by
		/// slots_ItemAdd; they stay empty until that runs.
		/// </summary>
		private string fullRangeOn = string.Empty;
		private string fullRangeOff = string.Empty;
		private string fullRangeNotApplicable = string.Empty;
	  
		/// <summary>
		/// InitializeComponent must run first because InitializeMessageString sets Text on the
		/// controls it creates, which also replaces the designer's default texts.
		/// </summary>
		public SmuCalibrationPane() 
		{
			InitializeComponent();
			InitializeMessageString();

			items = new SmuCalibrationItemCollection();
			items.ItemAdd += new SmuCalibrationEventHandler(this.slots_ItemAdd);
			items.ItemsClear += new SmuCalibrationEventHandler(this.slots_ItemsClear);

			enableButton = new EnablingButton(EnableButtonItem);
			checkCb = new CheckingCb(CheckCb);
			enableListViewSlots = new EnablingListViewSlots(EnableListViewSlots);	
			refresh = new RefreshMethod(RefreshItems);
		}


		/// <summary>
		/// Exposes the row collection only through the read-only interface: indexer, Count and
		/// Refresh.
		/// </summary>
		public ISmuCalibrationItemSet Items
		{
			get { return items; }
		}

        /// <summary>
        /// Enables or disables only the inner panel, so the banner label above it is unaffected.
        /// </summary>
        public Boolean Enabled
        {
            get
            {
                return panelSmuCalib.Enabled;
            }
            set
            {
                panelSmuCalib.Enabled = value;
            }
        }

		/// <summary>
		/// Each raiser fires its event only when something is subscribed, with the pane as sender.
		/// </summary>
		protected void OnCalibration()
		{
			if ( DoCalibration != null )
				DoCalibration( this , new EventArgs() );
		}

		protected void OnAbort()
		{
			if ( DoAbort != null )
				DoAbort( this , new EventArgs() );
		}

		protected void OnClickCheckBox( ItemCheckEventArgs e )
		{
			if ( DoClickCheckBox != null )
				DoClickCheckBox( this , e );
		}

		protected void OnChangeRegularCalibButton( EventArgs e )
		{
			if ( DoChangeRegularCalibButton != null )
				DoChangeRegularCalibButton( this , e );
		}

		protected void OnChangeFullRangeCalibButton( EventArgs e )
		{
			if ( DoChangeFullRangeCalibButton != null )
				DoChangeFullRangeCalibButton( this , e );
		}

		/// <summary>
		/// Setters go through EnableButton and so through the current delegate, letting non-UI
		/// threads call them once the handle exists; the getters read the control directly.
		/// </summary>
		public bool CalibrationButtonEnable
		{
			set{ EnableButton( buttonCalibration , value ); }
			get{ return buttonCalibration.Enabled; }
		}

		public bool AbortButtonEnable
		{
			set{ EnableButton( buttonAbort , value ); }
			get{ return buttonAbort.Enabled; }
		}

		public bool AutoCalibrationCbEnable
		{
			set{ EnableButton( checkBoxRegularCalib , value ); }
			get{ return checkBoxRegularCalib.Enabled; }
		}

		public bool SelectAllButtonEnable
		{
			set{ EnableButton( buttonSelectAll , value ); }
			get{ return buttonSelectAll.Enabled; }
		}

		public bool DeselectAllButtonEnable
		{
			set{ EnableButton( buttonDeselAll , value ); }
			get{ return buttonDeselAll.Enabled; }
		}
		
		public bool AutoCalibrationCbCheck
		{
			// The auto calibration box has AutoCheck off, so clicking it only raises
			// DoChangeRegularCalibButton and its state changes only through this setter.
			set{ checkCb( checkBoxRegularCalib , value ); }
			get{ return checkBoxRegularCalib.Checked; }
		}

		/// <summary>
		/// Unlike the auto calibration box, this one keeps the default AutoCheck, so a click
		/// toggles it and also raises DoChangeFullRangeCalibButton.
		/// </summary>
		public bool FullRangeCalibrationCbCheck
		{
			set{ checkCb( checkBoxFullRangeCalib , value ); }
			get{ return checkBoxFullRangeCalib.Checked; }
		}

		public bool FullRangeCalibrationCbEnable
		{
			set{ EnableButton( checkBoxFullRangeCalib , value ); }
			get{ return checkBoxFullRangeCalib.Enabled; }
		}

		/// <summary>
		/// Setting this also re-raises the selection event through EnableListViewSlots.
		/// </summary>
		public bool ListViewSlotsSwitch
		{
			set { enableListViewSlots( value ); }
			get { return listViewSlots.Enabled; }
		}

		/// <summary>
		/// Runs RefreshItems directly or through Invoke, depending on whether the handle exists.
		/// </summary>
		public void Refresh( ICalibration argCalibration )
		{
			refresh( argCalibration );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Styling is applied at load time rather than in the constructor; the trait objects set
		/// the look of the panel, buttons, list and banner.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);

			FieldSetTraits fst = new FieldSetTraits();
			fst.ApplyTo(panelSmuCalib);

			ButtonTraits bt = new ButtonTraits();
			bt.ApplyTo(buttonAbort);
			bt.ApplyTo(buttonCalibration);
			bt.ApplyTo(buttonDeselAll);
			bt.ApplyTo(buttonSelectAll);

			ListViewTraits lvt = new ListViewTraits();
			lvt.ApplyTo(listViewSlots);

			BannerTraits bnt = new BannerTraits();
			bnt.ApplyTo(bannerSmuCalib);
		}

		/// <summary>
		/// From here on, every delegate marshals its call onto the thread that owns the handle.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
			enableButton = new EnablingButton(InvokeEnableButtonItem);
			checkCb = new CheckingCb(InvokeCheckCb);
			enableListViewSlots = new EnablingListViewSlots(InvokeEnableListViewSlots);
			refresh = new RefreshMethod(InvokeRefreshItems);
		}

		/// <summary>
		/// With the handle gone Invoke can no longer be used, so the delegates go back to setting
		/// controls directly.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed (e);
			enableButton = new EnablingButton(EnableButtonItem);
			checkCb = new CheckingCb(CheckCb);
			enableListViewSlots = new EnablingListViewSlots(EnableListViewSlots);
			refresh = new RefreshMethod(RefreshItems);
		}

		/// <summary>
		/// Because MultiSelect is off, at most one row is selected, so only the first selected
		/// index is saved. Example: row 2 selected and the refresh yields five rows, so row 2 is
		/// selected again.
		/// </summary>
		private void RefreshItems( ICalibration  argCalibration )
		{
			int selectedIndex = -1;
			if ( listViewSlots.SelectedIndices.Count > 0 )
			{
				selectedIndex = listViewSlots.SelectedIndices[ 0 ];
			}
			items.Refresh( argCalibration );
			if ( selectedIndex > -1 && selectedIndex < listViewSlots.Items.Count )
			{
				// The Refresh call below clears and rebuilds every row, which drops the selection,
				// so the saved index has to be applied after it; setting it first would be lost.
				// A saved index past the refreshed rows selects nothing.
				listViewSlots.Items[ selectedIndex ].Selected = true; // Be careful to the order. This must be placed after items.Refresh
			}
		}

		/// <summary>
		/// Invoke runs RefreshItems on the UI thread and blocks the caller until it finishes; the
		/// argument travels in an object array.
		/// </summary>
		private void InvokeRefreshItems( ICalibration argCalibration )
		{
			RefreshMethod method = new RefreshMethod( RefreshItems );
			Object[] objs = new Object[ 1 ];
			objs[ 0 ] = argCalibration;
			this.Invoke( method , objs );
		} 

		/// <summary>
		/// Builds one row from the first target in the event; an empty array adds nothing. Subitems
		/// follow the column order Slot (blank text), name, full range, status, information.
		/// </summary>
		private void slots_ItemAdd( Object sender , SmuCalibrationEventArgs e )
		{
			if ( e.Targets.Length < 1 )
			{
				return;
			}
			DetailedListViewItemTraits traits = new DetailedListViewItemTraits();
			ListViewItem item = new ListViewItem( String.Empty );
			{
				item.SubItems.Add( e.Targets[ 0 ].TargetName );
				// Example: a target with Extendable true and Extended false shows fullRangeOff; a
				// target with Extendable false shows fullRangeNotApplicable whatever Extended
				// holds.
				item.SubItems.Add( e.Targets[ 0 ].Extendable
					? ( e.Targets[ 0 ].Extended ? fullRangeOn : fullRangeOff )
					: fullRangeNotApplicable );
				item.SubItems.Add( e.Targets[ 0 ].ModuleStatus );
				item.SubItems.Add( e.Targets[ 0 ].Comment );
				item.Checked = e.Targets[ 0 ].Enable;
			}
			traits.ApplyTo( item );
			listViewSlots.Items.Add( item );
		}

		private void slots_ItemsClear( Object sender , SmuCalibrationEventArgs e )
		{
			ClearListViewItem();
		}

		/// <summary>
		/// Clears all rows and forces an immediate repaint of the emptied list.
		/// </summary>
		private void ClearListViewItem()
		{
			listViewSlots.Items.Clear();
			listViewSlots.Refresh();
		}

		/// <summary>
		/// CheckBox derives from ButtonBase, so the two checkboxes share this path with the
		/// buttons.
		/// </summary>
		private void EnableButton( ButtonBase bt , bool val )
		{	
			enableButton( bt , val );
		}

		private void EnableButtonItem( ButtonBase bt , bool val )
		{
			bt.Enabled = val;
		}

		private void InvokeEnableButtonItem( ButtonBase bt , bool val )
		{
			EnablingButton method = new EnablingButton( EnableButtonItem );
			Object[] objs = new Object[ 2 ];
			objs[ 0 ] = bt;
			objs[ 1 ] = val;
			this.Invoke( method , objs );
		}

		/// <summary>
		/// Setting Checked here raises CheckedChanged, not Click, so it never re-raises the
		/// DoChange events wired to Click.
		/// </summary>
		private void CheckCb( CheckBox cb , bool val )
		{
			cb.Checked = val;
		}

		private void InvokeCheckCb( CheckBox cb , bool val )
		{
			CheckingCb method = new CheckingCb( CheckCb );
			Object[] objs = new Object[ 2 ];
			objs[ 0 ] = cb;
			objs[ 1 ] = val;
			this.Invoke( method , objs );
		}

		/// <summary>
		/// Disabling also comes through here, so subscribers then receive the no-selection form of
		/// the event, as built in listViewSelectedIndexChanged.
		/// </summary>
		private void EnableListViewSlots( bool val )
		{
			listViewSlots.Enabled = val;
			// The list reports its highlighted row again: while disabled it reported none.
			listViewSelectedIndexChanged( listViewSlots , EventArgs.Empty );
		}

		private void InvokeEnableListViewSlots( bool val )
		{			
			EnablingListViewSlots method = new EnablingListViewSlots( EnableListViewSlots );
			Object[] objs = new Object[ 1 ];
			objs[ 0 ] = val;
			this.Invoke( method , objs );
		}


		#region Events
		/// <summary>
		/// selects all checkbox
		/// </summary>
		private void buttonSelectAllClick(object sender, System.EventArgs e)
		{
			// Changing a row's Checked state in the list raises ItemCheck, which listViewItemCheck
			// forwards, so subscribers hear of each row that changes.
			foreach( ListViewItem item in listViewSlots.Items )
				item.Checked= true;
		}

		/// <summary>
		/// deselects all checkbox
		/// </summary>
		private void buttonDeselAllClick(object sender, System.EventArgs e)
		{
			foreach( ListViewItem item in listViewSlots.Items )
				item.Checked = false;
		}

		/// <summary>
		/// start calibration
		/// </summary>
		private void buttonCalibrationClick(object sender, System.EventArgs e)
		{
			// The pane does not start anything itself; the subscriber to DoCalibration does the
			// work.
			OnCalibration();
		}

		/// <summary>
		/// abort
		/// </summary>
		private void buttonAbortClick(object sender, System.EventArgs e)
		{
			OnAbort();
		}

		/// <summary>
		/// auto calibration checkbox clicked
		/// </summary>
		private void CheckBoxRegularCalibClick(object sender, System.EventArgs e)
		{
			OnChangeRegularCalibButton( new EventArgs() );
		}
		
		/// <summary>
		/// full range calibration checkbox clicked
		/// </summary>
		private void CheckBoxFullRangeCalibClick(object sender, System.EventArgs e)
		{
			OnChangeFullRangeCalibButton( new EventArgs() );
		}

		/// <summary>
		/// item check of listview
		/// </summary>
		private void listViewItemCheck(object sender, ItemCheckEventArgs e )
		{
			// The same ItemCheckEventArgs object is passed on, so a subscriber that sets NewValue
			// changes the state the list applies.
			OnClickCheckBox( e );
		}

		/// <summary>
		/// selcect profile
		/// </summary>
		private void listViewSelectedIndexChanged(object sender, 
			EventArgs eArgs)
		{
			// Arguments are built only when someone is subscribed. They carry the selected row's
			// index only when the list is enabled and has a selection; otherwise the parameterless
			// constructor is used.
			if ( ListViewSelectedIndexChanged != null )
			{
				ProfileSelectedIndexEventArgs e;
				if ( listViewSlots.Enabled && listViewSlots.SelectedIndices.Count > 0 )
				{
					e = new ProfileSelectedIndexEventArgs( listViewSlots.SelectedIndices[ 0 ] );
				}
				else
				{
					e = new ProfileSelectedIndexEventArgs();
				}
				ListViewSelectedIndexChanged( sender , e );
			}
		}
		#endregion

		#region ISmuCalibStrings Members

		/// <summary>
		/// Looks up each visible text in ProfileMessageCatalog by key, replacing the designer
		/// defaults, and loads the three full range texts used when rows are built.
		/// </summary>
		private void InitializeMessageString()
		{
			buttonAbort.Text = ProfileMessageCatalog.GetString("Abort");
			buttonCalibration.Text = ProfileMessageCatalog.GetString("CalibrationStart");
			buttonDeselAll.Text = ProfileMessageCatalog.GetString("DeselectAll");
			buttonSelectAll.Text = ProfileMessageCatalog.GetString("SelectAll");
			bannerSmuCalib.Text = ProfileMessageCatalog.GetString("CalibrationSmuCalibrationCaption") ;
			checkBoxFullRangeCalib.Text = ProfileMessageCatalog.GetString("CalibrationCbFullRange") ;
			checkBoxRegularCalib.Text = ProfileMessageCatalog.GetString("CalibrationCbEnableAutoCalibration") ;
			Slot.Text = ProfileMessageCatalog.GetString("CalibrationColumnHeaderSlot");
			TargetName.Text = ProfileMessageCatalog.GetString("ColumnHeaderName");
			Extendable.Text = ProfileMessageCatalog.GetString("ColumnHeaderExtendable");
			ModuleStatus.Text = ProfileMessageCatalog.GetString("ColumnHeaderStatus");
			ErrorInfo.Text = ProfileMessageCatalog.GetString("OnlineConfigurationColumnHeaderErrorInfo");
			fullRangeOn = ProfileMessageCatalog.GetString("CalibrationFullRangeIsOn");
			fullRangeOff = ProfileMessageCatalog.GetString("CalibrationFullRangeIsOff");
			fullRangeNotApplicable = ProfileMessageCatalog.GetString("CalibrationFullRangeIsNotApplicable");
		}

		#endregion

		/// <summary>
		/// Data for one list row, as copied from a calibration item.
		/// </summary>
		public interface ISmuCalibrationItem
		{
			int Item{
					   set;
					   get;}
			bool Enable{
						   set;
						   get;}
			bool Extendable{
							   set;
							   get;}
			bool Extended{
							 set;
							 get;}
			string TargetName{
								 set;
								 get;}
			string ModuleStatus{
								   set;
								   get;}
			string Comment{
							  set;
							  get;}

		}

		/// <summary>
		/// Read-only view of the rows handed to callers of Items.
		/// </summary>
		public interface ISmuCalibrationItemSet
		{
			ISmuCalibrationItem this[ int index ]{
													 get;}

			int Count{
						 get;}

			void Refresh( ICalibration calib );
		}

		/// <summary>
		/// Stores SmuCalibrationItem objects in CollectionBase's List and reports each change
		/// through its two events, which the pane turns into list view updates.
		/// </summary>
		private class SmuCalibrationItemCollection :
			CollectionBase,
			ISmuCalibrationItemSet
		{
			public event SmuCalibrationEventHandler ItemAdd;
			public event SmuCalibrationEventHandler ItemsClear;

			public ISmuCalibrationItem this[ int index ]
			{
				get { return (ISmuCalibrationItem)List[ index ]; }
			}

			/// <summary>
			/// The internal list is cleared before ItemsClear fires, and each item is added before
			/// its ItemAdd fires, so the stored items and the rows stay in step. A calibration with
			/// Count 0 leaves both empty.
			/// </summary>
			public void Refresh( ICalibration argCalibration )
			{
				List.Clear();
				OnItemsClear();
				for ( int i = 0 ; i < argCalibration.Count ; i++ )
				{
					SmuCalibrationItem item = new SmuCalibrationItem( argCalibration[ i ] );
					List.Add( item );
					OnItemAdd( new SmuCalibrationEventArgs( new SmuCalibrationItem[] { item } ) );
				}
			}

			/// <summary>
			/// Returns null, not an empty array, when there are no items.
			/// </summary>
			public ISmuCalibrationItem[] ToArray()
			{
				if ( List.Count == 0 )
				{
					return null;
				}
				ISmuCalibrationItem[] items = new SmuCalibrationItem[ List.Count ];
				for ( int i = 0 ; i < List.Count ; i++ )
				{
					items[ i ] = (SmuCalibrationItem)List[ i ];
				}
				return items;
			}

			protected void OnItemAdd( SmuCalibrationEventArgs e )
			{
				if ( ItemAdd != null )
					ItemAdd( this , e );
			}

			protected void OnItemsClear()
			{
				if ( ItemsClear != null )
					ItemsClear( this , new SmuCalibrationEventArgs() );
			}
		}

		/// <summary>
		/// Snapshot of one calibration item, taken when the collection is refreshed.
		/// </summary>
		private class SmuCalibrationItem : Descriptor, ISmuCalibrationItem
		{
			private int item;
			private bool enable = true;
			private string moduleStatus;
			private string targetName;
			private bool extendable;
			private bool extended;
			private string comment;

			public int Item
			{
				set
				{
					// Values of zero or less are ignored, so the constructor's Item = 0 leaves the
					// field at its default 0.
					if ( value > 0 )
					{
						item = value;
					}
				}
				get
				{
					return item;
				}
			}

			public string Comment
			{
				// The string setters turn null into an empty string, so no row receives a null
				// subitem text.
				set { comment = value != null? value : string.Empty ; }
				get { return comment; }
			}

			public string ModuleStatus
			{
				set { moduleStatus = value != null ? value : string.Empty; }
				get { return moduleStatus; }
			}

			public string TargetName
			{
				set { targetName = value != null ? value : string.Empty; }
				get { return targetName; }
			}

			public bool Enable
			{
				set { enable = value; }
				get { return enable; }
			}

			public bool Extendable
			{
				set { extendable = value; }
				get { return extendable; }
			}

			public bool Extended
			{
				set { extended = value; }
				get { return extended; }
			}

			/// <summary>
			/// Copies the item's flags and notes and uses the ToString text of its Target and
			/// Result for the name and status columns.
			/// </summary>
			public SmuCalibrationItem( ICalibrationItem calibItem )
			{
				this.Item = 0;
				this.Enable = calibItem.Enabled;
				this.Extendable = calibItem.Extendable;
				this.Extended = calibItem.Extended;
				this.TargetName = calibItem.Target.ToString();
				this.ModuleStatus = calibItem.Result.ToString();
				this.Comment = calibItem.Notes;
			}
		}

		public delegate void SmuCalibrationEventHandler( Object sender , SmuCalibrationEventArgs e );

		/// <summary>
		/// Event data for the collection's events; the clear event passes null Targets, and an add
		/// event passes a one-element array.
		/// </summary>
		public class SmuCalibrationEventArgs : EventArgs
		{
			private ISmuCalibrationItem[] targets;

			public ISmuCalibrationItem[] Targets
			{
				get { return targets; }
			}

			/// <summary>
			/// Starts at -1.
			/// </summary>
			private int index = -1;

			public int Index
			{
				set { index = value; }

				get { return index; }
			}

			public SmuCalibrationEventArgs()
				: this( null )
			{ }

			public SmuCalibrationEventArgs( ISmuCalibrationItem[] argTargets )
			{
				targets = argTargets;
			}
		}

		/// <summary>
		/// Created in the constructor, which also subscribes the pane's two row handlers to it.
		/// </summary>
		private SmuCalibrationItemCollection items;

		/// <summary>
		/// Builds the layout. The list is a single-select details view with checkboxes and
		/// HideSelection off, so the selected row stays highlighted when focus moves to the
		/// buttons. The auto calibration box has AutoCheck off.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelSmuCalib = new System.Windows.Forms.Panel();
			this.checkBoxRegularCalib = new System.Windows.Forms.CheckBox();
			this.checkBoxFullRangeCalib = new System.Windows.Forms.CheckBox();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.buttonCalibration = new System.Windows.Forms.Button();
			this.buttonDeselAll = new System.Windows.Forms.Button();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.listViewSlots = new System.Windows.Forms.ListView();
			this.Slot = new System.Windows.Forms.ColumnHeader();
			this.TargetName = new System.Windows.Forms.ColumnHeader();
			this.Extendable = new System.Windows.Forms.ColumnHeader();
			this.ModuleStatus = new System.Windows.Forms.ColumnHeader();
			this.ErrorInfo = new System.Windows.Forms.ColumnHeader();
			this.bannerSmuCalib = new System.Windows.Forms.Label();
			this.panelSmuCalib.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSmuCalib
			// 
			this.panelSmuCalib.BackColor = System.Drawing.Color.WhiteSmoke;
			this.panelSmuCalib.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSmuCalib.Controls.Add(this.checkBoxRegularCalib);
			this.panelSmuCalib.Controls.Add(this.checkBoxFullRangeCalib);
			this.panelSmuCalib.Controls.Add(this.buttonAbort);
			this.panelSmuCalib.Controls.Add(this.buttonCalibration);
			this.panelSmuCalib.Controls.Add(this.buttonDeselAll);
			this.panelSmuCalib.Controls.Add(this.buttonSelectAll);
			this.panelSmuCalib.Controls.Add(this.listViewSlots);
			this.panelSmuCalib.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelSmuCalib.Location = new System.Drawing.Point(8, 32);
			this.panelSmuCalib.Name = "panelSmuCalib";
			this.panelSmuCalib.Size = new System.Drawing.Size(608, 320);
			this.panelSmuCalib.TabIndex = 21;
			// 
			// checkBoxRegularCalib
			// 
			this.checkBoxRegularCalib.AutoCheck = false;
			this.checkBoxRegularCalib.BackColor = System.Drawing.Color.WhiteSmoke;
			this.checkBoxRegularCalib.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxRegularCalib.Location = new System.Drawing.Point(270, 276);
			this.checkBoxRegularCalib.Name = "checkBoxRegularCalib";
			this.checkBoxRegularCalib.Size = new System.Drawing.Size(300, 24);
			this.checkBoxRegularCalib.TabIndex = 31;
			this.checkBoxRegularCalib.Text = "Enable Auto Calibration";
			this.checkBoxRegularCalib.Click += new System.EventHandler(this.CheckBoxRegularCalibClick);
			// 
			// checkBoxFullRangeCalib
			// 
			this.checkBoxFullRangeCalib.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkBoxFullRangeCalib.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.checkBoxFullRangeCalib.Location = new System.Drawing.Point(476, 212);
			this.checkBoxFullRangeCalib.Name = "checkBoxFullRangeCalib";
			this.checkBoxFullRangeCalib.Size = new System.Drawing.Size(100, 50);
			this.checkBoxFullRangeCalib.TabIndex = 28;
			this.checkBoxFullRangeCalib.Text = "Full Range Calibration";
			this.checkBoxFullRangeCalib.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkBoxFullRangeCalib.Click += new System.EventHandler(this.CheckBoxFullRangeCalibClick);
			// 
			// buttonAbort
			// 
			this.buttonAbort.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAbort.Location = new System.Drawing.Point(462, 156);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(128, 48);
			this.buttonAbort.TabIndex = 27;
			this.buttonAbort.Text = "abort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbortClick);
			// 
			// buttonCalibration
			// 
			this.buttonCalibration.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCalibration.Location = new System.Drawing.Point(462, 100);
			this.buttonCalibration.Name = "buttonCalibration";
			this.buttonCalibration.Size = new System.Drawing.Size(128, 48);
			this.buttonCalibration.TabIndex = 26;
			this.buttonCalibration.Text = "start";
			this.buttonCalibration.Click += new System.EventHandler(this.buttonCalibrationClick);
			// 
			// buttonDeselAll
			// 
			this.buttonDeselAll.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonDeselAll.Location = new System.Drawing.Point(470, 48);
			this.buttonDeselAll.Name = "buttonDeselAll";
			this.buttonDeselAll.Size = new System.Drawing.Size(112, 32);
			this.buttonDeselAll.TabIndex = 25;
			this.buttonDeselAll.Text = "deselect All";
			this.buttonDeselAll.Click += new System.EventHandler(this.buttonDeselAllClick);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonSelectAll.Location = new System.Drawing.Point(470, 8);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(112, 32);
			this.buttonSelectAll.TabIndex = 24;
			this.buttonSelectAll.Text = "all";
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAllClick);
			// 
			// listViewSlots
			// 
			this.listViewSlots.CheckBoxes = true;
			this.listViewSlots.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Slot,
            this.TargetName,
            this.Extendable,
            this.ModuleStatus,
            this.ErrorInfo});
			this.listViewSlots.Font = new System.Drawing.Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewSlots.FullRowSelect = true;
			this.listViewSlots.GridLines = true;
			this.listViewSlots.HideSelection = false;
			this.listViewSlots.Location = new System.Drawing.Point(8, 8);
			this.listViewSlots.MultiSelect = false;
			this.listViewSlots.Name = "listViewSlots";
			this.listViewSlots.Size = new System.Drawing.Size(438, 260);
			this.listViewSlots.TabIndex = 23;
			this.listViewSlots.View = System.Windows.Forms.View.Details;
			this.listViewSlots.SelectedIndexChanged += new System.EventHandler(this.listViewSelectedIndexChanged);
			this.listViewSlots.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listViewItemCheck);
			// 
			// Slot
			// 
			this.Slot.Text = "";
			this.Slot.Width = 24;
			// 
			// TargetName
			// 
			this.TargetName.Text = "Name";
			this.TargetName.Width = 136;
			// 
			// Extendable
			// 
			this.Extendable.Text = "Full Range";
			this.Extendable.Width = 86;
			// 
			// ModuleStatus
			// 
			this.ModuleStatus.Text = "Status";
			this.ModuleStatus.Width = 64;
			// 
			// ErrorInfo
			// 
			this.ErrorInfo.Text = "Information";
			this.ErrorInfo.Width = 100;
			// 
			// bannerSmuCalib
			// 
			this.bannerSmuCalib.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerSmuCalib.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerSmuCalib.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerSmuCalib.Location = new System.Drawing.Point(8, 8);
			this.bannerSmuCalib.Name = "bannerSmuCalib";
			this.bannerSmuCalib.Size = new System.Drawing.Size(608, 24);
			this.bannerSmuCalib.TabIndex = 22;
			this.bannerSmuCalib.Text = "Calibration";
			this.bannerSmuCalib.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SmuCalibrationPane
			// 
			this.Controls.Add(this.bannerSmuCalib);
			this.Controls.Add(this.panelSmuCalib);
			this.Name = "SmuCalibrationPane";
			this.Size = new System.Drawing.Size(640, 352);
			this.panelSmuCalib.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
