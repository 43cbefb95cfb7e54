/*
 * A WinForms control that shows one checkable list-view row per slot of a unit diagnosis result
 * and raises self-test, recover, abort and check-box events for its host. The host fills the Slots
 * collection through AddItems or empties it with Clear. The collection raises an event for each
 * added item and for each clear, and the pane mirrors these into the list view, tagging each row
 * with its item's position and slot number. Control updates go through delegate fields that touch
 * the controls directly until a window handle exists, then marshal through Invoke, and switch back
 * when the handle is destroyed. On a button click, the rows' check states are copied back into the
 * items before the items are sent out.
 */
using System;
using System.Collections;
using System.Resources;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Reflection;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.DataModels.Types;
using Agilent.BELDEREX.Instrumentation.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Implements ISlotConfigurationCoordinatorUI, so the host drives it only through Slots, the
	/// button-enable properties, Sort and the events.
	/// </summary>
	public class SlotConfigurationPane : UserControl, ISlotConfigurationCoordinatorUI
	{
		#region nested class

		/// <summary>
		/// Keeps the items in insertion order and raises an event on each add and on clear, so the
		/// pane's list view always follows the collection's contents.
		/// </summary>
		private class SlotConfigurationItemCollection : CollectionBase, ISlotConfigurationItemSet
		{
			#region events

            public event SlotConfigurationEventHandler ItemAdd;
            public event SlotConfigurationEventHandler ItemsClear;

			#endregion

			#region public methods

            /// <summary>
            /// Read-only indexer over the CollectionBase list; an index outside 0..Count-1 throws
            /// from the underlying list.
            /// </summary>
            public ISlotConfigurationItem this[int index]
            {
                get
                {
                    return (ISlotConfigurationItem)List[index];
                }
            }

            /// <summary>
            /// Appends to the items already held. Each item's IndexInArray is its position i within
            /// diags, so this matches its position in the collection only if the collection was
            /// empty first, as after Clear.
            /// </summary>
            public void AddItems(Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface.IUnitDiagnosis diags)
            {
                for (int i = 0; i < diags.Count; i++)
                {
                    SlotConfigurationItem item = new SlotConfigurationItem(diags[i], i);
                    List.Add(item);
                    // One event per item with a one-element array, because slots_ItemAdd reads
                    // only Targets[0].
                    OnItemAdd(new SlotConfigurationEventArgs(new ISlotConfigurationItem[]{item}));
                }
            }

            public void AddItems(Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface.IUnitDiagnosis diags)
            {
                for (int i = 0; i < diags.Count; i++)
                {
                    SlotConfigurationItem item = new SlotConfigurationItem(diags[i], i);
                    List.Add(item);
                    OnItemAdd(new SlotConfigurationEventArgs(new ISlotConfigurationItem[] { item }));
                }
            }

            public bool TargetUnavailable(int i)
            {
                return ((ISlotConfigurationItem)List[i]).TargetUnavailable;
            }

            /// <summary>
            /// Returns null rather than an empty array when there are no items. The array holds the
            /// same item objects as the collection, so changing Enable on an element changes the
            /// stored item.
            /// </summary>
            public ISlotConfigurationItem[] ToArray()
            {
                if (List.Count == 0)
                    return null;
                ISlotConfigurationItem[] items = new SlotConfigurationItem[List.Count];
                for (int i = 0; i < List.Count; i++)
                {
                    items[i] = (ISlotConfigurationItem)List[i];
                }
                return items;
            }

			/// <summary>
			/// Hides CollectionBase.Clear so the list view is cleared too; a call made through a
			/// CollectionBase reference binds to the base method and raises no ItemsClear.
			/// </summary>
			new public void Clear()
			{
				List.Clear();
				OnItemsClear();
			}

			#endregion

			#region eventhandlers

            protected void OnItemAdd(SlotConfigurationEventArgs e)
            {
                if (ItemAdd != null)
                    ItemAdd(this, e);
            }

            protected void OnItemsClear()
            {
                if (ItemsClear != null)
                    ItemsClear(this, new SlotConfigurationEventArgs());
            }

			#endregion
		}

		/// <summary>
		/// Orders list-view rows by slot number, read from element 1 of the int[] Tag set in
		/// slots_ItemAdd; rows for slots 3 and 1 end up as 1, 3. Any row without such a Tag makes
		/// the cast throw.
		/// </summary>
		public class SlotNumberComparer : IComparer
		{
			public int Compare(object o1, object o2)
			{
				int slot1 = ((int[])((ListViewItem)o1).Tag)[1];
				int slot2 = ((int[])((ListViewItem)o2).Tag)[1];
				return slot1.CompareTo(slot2);
			}
		}

		/// <summary>
		/// One slot's diagnosis result as the pane displays it, copied once from either diagnosis
		/// item type through the matching constructor.
		/// </summary>
		private class SlotConfigurationItem : Descriptor, ISlotConfigurationItem
		{
			#region members

			/// <summary>
			/// Position of the source entry in the diagnosis collection; it travels in the row Tag
			/// so checked states can be written back to the right item after sorting.
			/// </summary>
			private int indexInArray;
			private int slot;
            private string moduleType;
            private string moduleStatus;
            private string targetName;
			/// <summary>
			/// Starts true, but both constructors overwrite it from the diagnosis item's Enabled
			/// flag.
			/// </summary>
			private bool enable = true;
            private bool targetUnavailable;
            private bool scuu;
            private string errInfo;

			#endregion

            #region constructors

            /// <summary>
            /// Assigns through the properties, so null strings become empty and a non-positive slot
            /// number leaves Slot at 0.
            /// </summary>
            public SlotConfigurationItem(Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface.IUnitDiagnosisItem diagItem, int index)
            {
                indexInArray = index;
                Slot = diagItem.Slot.Number;
                Enable = diagItem.Enabled;
                TargetUnavailable = diagItem.TargetUnavailable;
                
                ModuleType = diagItem.Model;
                TargetName = diagItem.Target.ToString();
                ModuleStatus = diagItem.Result.ToString();
                Scuu = diagItem.MountingScuu;
                ErrInfo = diagItem.Notes;
            }


            public SlotConfigurationItem(Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface.IUnitDiagnosisItem diagItem, int index)
            {
                indexInArray = index;
                Slot = diagItem.Slot.Number;
                Enable = diagItem.Enabled;
                TargetUnavailable = diagItem.TargetUnavailable;

                ModuleType = diagItem.Model;
                TargetName = diagItem.Target.ToString();
                ModuleStatus = diagItem.Result.ToString();
                // This diagnosis item type is not read for mounting information, so the mark is
                // always false for these rows.
                Scuu = false;
                ErrInfo = diagItem.Notes;
            }
            #endregion

			#region public properties

			public int IndexInArray
			{
				get { return indexInArray; }
			}

			public int Slot
			{
				get{ return slot;}
				// Ignores zero and negative values: setting -1 keeps the earlier value, which is 0
				// for a new item.
				set{
					if(value > 0)
						slot = value;
				}
			}

            /// <summary>
            /// This and the other string setters turn null into an empty string, so list-view
            /// sub-items never receive null.
            /// </summary>
            public string ModuleType
            {
                get { return moduleType; }
                set { moduleType = value != null ? value : string.Empty; }
            }

            public string ModuleStatus
            {
                get { return moduleStatus; }
                set { moduleStatus = value != null ? value : string.Empty; }
            }

            public string TargetName
            {
                get { return targetName; }
                set { targetName = value != null ? value : string.Empty; }
            }

			public bool Enable
			{
				get{ return enable;}
				set{ enable = value;}
			}

            public bool TargetUnavailable
            {
                get { return targetUnavailable; }
                set { targetUnavailable = value; }
            }

            public bool Scuu
            {
                get { return scuu; }
                set { scuu = value; }
            }

            public string ErrInfo
            {
                get { return errInfo; }
                set { errInfo = value != null ? value : string.Empty; }
            }

			#endregion
        }

		#endregion		

		#region events

        /// <summary>
        /// Raised with the items after their Enable flags are taken from the check boxes.
        /// </summary>
        public event SlotConfigurationEventHandler DoSelfTest;
        public event SlotConfigurationEventHandler RecoverModule;
        public event SlotConfigurationEventHandler DoAbort;
        public event ItemCheckEventHandler DoCheckBoxClicked;

		#endregion

		#region public properties

        /// <summary>
        /// Exposed as the interface, so the host can add and clear items but cannot reach the
        /// collection's events.
        /// </summary>
        public ISlotConfigurationItemSet Slots
        {
            get { return slots; }
        }

		#endregion

		#region protected methods

        protected void OnSelfTest(SlotConfigurationEventArgs e)
        {
            if (DoSelfTest != null)
                DoSelfTest(this, e);
        }

        protected void OnRecoverModule(SlotConfigurationEventArgs e)
        {
            if (RecoverModule != null)
                RecoverModule(this, e);
        }

        protected void OnAbort(SlotConfigurationEventArgs e)
        {
            if (DoAbort != null)
                DoAbort(this, e);
        }

        protected void OnCheckBoxClicked(ItemCheckEventArgs e)
        {
            if (DoCheckBoxClicked != null)
                DoCheckBoxClicked(this, e);
        }
		#endregion

        #region public properties

        /// <summary>
        /// The setters of this and the following button properties go through EnableButton, so they
        /// may be called from a worker thread once the handle exists.
        /// </summary>
        public bool SelectAllButtonEnable
        {
            get { return buttonSelectAll.Enabled; }
            set { EnableButton(buttonSelectAll, value); }
        }

        public bool DeselectAllButtonEnable
        {
            get { return buttonDeselAll.Enabled; }
            set { EnableButton(buttonDeselAll, value); }
        }

        public bool SelfTestButtonEnable
		{
			get { return buttonSelfTest.Enabled; }
            set { EnableButton(buttonSelfTest, value); }
		}
       
        public bool RecoverButtonEnable
		{
			get { return buttonRecovMod.Enabled; }
            set { EnableButton(buttonRecovMod, value); }
		}
       
        public bool AbortButtonEnable
		{
			get { return buttonAbort.Enabled; }
            set { EnableButton(buttonAbort, value); }
		}

        /// <summary>
        /// Has the same name as Control.Enabled and therefore hides it. Through a
        /// SlotConfigurationPane reference it enables only the panel and leaves the banner alone;
        /// through a Control reference the base property is used.
        /// </summary>
        public bool Enabled
        {
            get { return panelSlotConfig.Enabled; }
            set { panelSlotConfig.Enabled = value; }
        }

        /// <summary>
        /// Goes through the enableListViewSlots delegate, so the setter is marshaled to the UI
        /// thread when needed.
        /// </summary>
        public bool ListViewSlotsSwitch
        {
            get { return listViewSlots.Enabled; }
            set { EnableListViewSlots(value); }
        }

        /// <summary>
        /// Takes the buttons out of the panel but keeps the fields, so the matching Enable
        /// properties still work on the detached buttons.
        /// </summary>
        public void InvalidateTestButtons()
        {
            if (panelSlotConfig != null)
            {
                panelSlotConfig.Controls.Remove(buttonSelfTest);
                panelSlotConfig.Controls.Remove(buttonRecovMod);
                panelSlotConfig.Controls.Remove(buttonAbort);
            }
        }

        /// <summary>
        /// Turning CheckBoxes off hides the check state that countUpTargetItems reads from the
        /// rows.
        /// </summary>
        public void InvalidateSelectButtons()
        {
            if (listViewSlots != null)
            {
                listViewSlots.CheckBoxes = false;
            }

            if (panelSlotConfig != null)
            {
                panelSlotConfig.Controls.Remove(buttonDeselAll);
                panelSlotConfig.Controls.Remove(buttonSelectAll);
            }
        }
        #endregion

		#region constructors

        /// <summary>
        /// InitializeComponent must run before InitializeMessageString, which sets text on the
        /// controls it creates. The delegates start on the direct operations because no handle
        /// exists yet, so Invoke could not be used.
        /// </summary>
        public SlotConfigurationPane()
        {
            InitializeComponent();
            InitializeMessageString();

            slots = new SlotConfigurationItemCollection();
            slots.ItemAdd += new SlotConfigurationEventHandler(slots_ItemAdd);
            slots.ItemsClear += new SlotConfigurationEventHandler(slots_ItemsClear);
            addListViewItem = new AddListViewItemMethod(AddListViewItemOperation);
            enableButton = new EnableButtonMethod(EnableButtonOperation);
            enableListViewSlots = new EnableListViewSlotsMethod(EnableListViewSlotsOperation);
            clearListViewItem = new MethodInvoker(ClearListViewItemOperation);
            sort = new MethodInvoker(SortOperation);
        }

		#endregion

        #region public methods
        /// <summary>
        /// Goes through the sort delegate, so this is marshaled to the UI thread once the handle
        /// exists.
        /// </summary>
        public void Sort()
        {
            sort();
        }
        #endregion 

		#region events delegate

   		/// <summary>
   		/// Styling is applied at load rather than in the constructor, so it takes effect after the
   		/// designer properties are set.
   		/// </summary>
   		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// apply traits

			BannerTraits tBanner = new BannerTraits();
            tBanner.ApplyTo(bannerSlotConfig);

			FieldSetTraits fs = new FieldSetTraits();
            fs.ApplyTo(panelSlotConfig);

            ButtonTraits buttonTraits = new ButtonTraits();
            buttonTraits.ApplyTo(buttonSelectAll);
            buttonTraits.ApplyTo(buttonDeselAll);
            buttonTraits.ApplyTo(buttonSelfTest);
            buttonTraits.ApplyTo(buttonRecovMod);
            buttonTraits.ApplyTo(buttonAbort);

            ListViewTraits traits = new ListViewTraits();
            traits.ApplyTo(listViewSlots);
        }
		#endregion

		#region helpers

        /// <summary>
        /// Maps a row position to the item position stored in element 0 of the row's Tag. A stored
        /// value outside 0..slots.Count-1 falls back to 0: with four items and a stored 7, the row
        /// maps to item 0.
        /// </summary>
        private int IndexInUnitDiagnosis(int indexInListView)
        {
            int indexInUDarray = ((int[])listViewSlots.Items[indexInListView].Tag)[0];
            if (indexInUDarray < 0 || indexInUDarray >= slots.Count)
            {
                // just return an index within array range instead
                indexInUDarray = 0;
            }
            return indexInUDarray;
        }

		#endregion

        #region helper events

        /// <summary>
        /// The first sub-item is the empty text under the check-box column. The added sub-items
        /// follow the column order set in InitializeComponent: slot, type, name, status, mark,
        /// information.
        /// </summary>
        private void slots_ItemAdd(object sender, SlotConfigurationEventArgs e)
        {
            if (e.Targets.Length < 1)
                return;
            DetailedListViewItemTraits itemTraits = new DetailedListViewItemTraits();
            ListViewItem item = new ListViewItem(string.Empty);
            item.SubItems.Add(e.Targets[0].Slot.ToString());
            item.SubItems.Add(e.Targets[0].ModuleType);
            item.SubItems.Add(e.Targets[0].TargetName);
            item.SubItems.Add(e.Targets[0].ModuleStatus);
            item.SubItems.Add(e.Targets[0].Scuu ? markScuuTrue : markScuuFalse);
            item.SubItems.Add(e.Targets[0].ErrInfo);
            item.Checked = e.Targets[0].Enable;
            // Element 0 is read by IndexInUnitDiagnosis and element 1 by SlotNumberComparer. The
            // row keeps this link to its item even after the rows are reordered.
            item.Tag = new int[2] { e.Targets[0].IndexInArray, e.Targets[0].Slot };
            itemTraits.ApplyTo(item);
            // Goes through the delegate field, so an add raised from a worker thread is marshaled
            // once the handle exists.
            AddListViewItem(item);
        }

        /// <summary>
        /// Delegate signatures are needed so Invoke can pass the item argument in an object array.
        /// </summary>
        private delegate void AddListViewItemMethod(ListViewItem item);
        
        private void AddListViewItem(ListViewItem item)
        {
            addListViewItem(item);
        }

        private void AddListViewItemOperation(ListViewItem item)
        {
            listViewSlots.Items.Add(item);
        }

        /// <summary>
        /// Control.Invoke blocks until the UI thread has run the add. When called from the UI
        /// thread it runs the add directly.
        /// </summary>
        private void InvokeAddListViewItemOperation(ListViewItem item)
        {
            this.Invoke(new AddListViewItemMethod(AddListViewItemOperation), new object[] { item });
        }

        private void slots_ItemsClear(object sender, SlotConfigurationEventArgs e)
        {
            clearListViewItem();
        }

        private void ClearListViewItemOperation()
        {
            listViewSlots.Items.Clear();
            // Redraws at once instead of waiting for the next paint, so the emptied list shows
            // immediately.
            listViewSlots.Refresh();
        }

        private void InvokeClearListViewItemOperation()
        {
            this.Invoke(new MethodInvoker(ClearListViewItemOperation));
        }

        private void SortOperation()
        {
            // A new comparer is set on every call, and ListView.Sort orders the rows with it.
            listViewSlots.ListViewItemSorter = new SlotNumberComparer();
            listViewSlots.Sort();
        }

        private void InvokeSortOperation()
        {
            this.Invoke(new MethodInvoker(SortOperation));
        }

        private void EnableButton(Button bt, bool val)
        {
            enableButton(bt, val);
        }

        private void EnableButtonOperation(Button bt, bool val)
        {
            bt.Enabled = val;
        }

        private void InvokeEnableButtonOperation(Button bt, bool val)
        {
            this.Invoke(new EnableButtonMethod(EnableButtonOperation), new object[] { bt, val });
        }

        private void EnableListViewSlots(bool val)
        {
            enableListViewSlots(val);
        }

        private void EnableListViewSlotsOperation(bool val)
        {
            listViewSlots.Enabled = val;
        }

        private void InvokeEnableListViewSlotsOperation(bool val)
        {
            this.Invoke(new EnableListViewSlotsMethod(EnableListViewSlotsOperation), new object[] { val });
        }

        /// <summary>
        /// Setting Checked on each row raises ItemCheck for every row whose state changes, so the
        /// host receives one DoCheckBoxClicked per changed row.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewSlots.Items)
                item.Checked = true;
        }

        private void buttonDeselAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewSlots.Items)
                item.Checked = false;
        }

        private void buttonRecoverModuleClick(object sender, EventArgs e)
        {
            OnRecoverModule(countUpTargetItems());
        }

        private void buttonSelfTestClick(object sender, EventArgs e)
        {
            OnSelfTest(countUpTargetItems());
        }

        private void buttonAbortClick(object sender, EventArgs e)
        {
            OnAbort(new SlotConfigurationEventArgs());
        }
        
        /// <summary>
        /// ItemCheck fires before the state changes, so the host must read e.NewValue rather than
        /// the row's Checked.
        /// </summary>
        private void listViewSlotsItemCheck(object sender, ItemCheckEventArgs e)
        {
            OnCheckBoxClicked(e);
        }
        
        /// <summary>
        /// Walks the rows rather than the items and writes each row's check state into the item its
        /// Tag points to. With rows sorted as slot 1 (tag 2) and slot 3 (tag 0), row 0 sets
        /// items[2] and row 1 sets items[0]. All items are returned, checked or not, so receivers
        /// must test Enable.
        /// </summary>
        private SlotConfigurationEventArgs countUpTargetItems()
        {
            ISlotConfigurationItem[] items = slots.ToArray();
            for (int i = 0; i < listViewSlots.Items.Count; i++)
            {
                items[IndexInUnitDiagnosis(i)].Enable = listViewSlots.Items[i].Checked;
            }
            return new SlotConfigurationEventArgs(items);
        }
        #endregion

		#region destructor

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
  		protected override void Dispose( bool disposing )
		{
			// Only the designer components container is disposed here; child controls are disposed
			// by the base class.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

        #region protected events

        /// <summary>
        /// From now on each update goes through Control.Invoke, so callers on any thread reach the
        /// controls on the UI thread.
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            this.addListViewItem = new AddListViewItemMethod(this.InvokeAddListViewItemOperation);
            this.enableButton = new EnableButtonMethod(InvokeEnableButtonOperation);
            this.enableListViewSlots = new EnableListViewSlotsMethod(InvokeEnableListViewSlotsOperation);
            this.clearListViewItem = new MethodInvoker(InvokeClearListViewItemOperation);
            this.sort = new MethodInvoker(InvokeSortOperation);
        }

        /// <summary>
        /// Invoke needs a live handle, so the delegates return to the direct operations once it is
        /// destroyed.
        /// </summary>
        protected override void OnHandleDestroyed(System.EventArgs e)
        {
            base.OnHandleDestroyed(e);
            this.addListViewItem = new AddListViewItemMethod(this.AddListViewItemOperation);
            this.enableButton = new EnableButtonMethod(EnableButtonOperation);
            this.enableListViewSlots = new EnableListViewSlotsMethod(EnableListViewSlotsOperation);
            this.clearListViewItem = new MethodInvoker(ClearListViewItemOperation);
            this.sort = new MethodInvoker(SortOperation);
        }
        #endregion

        #region UI management
		
		/// <summary>
		/// Replaces the designer's placeholder texts with catalog strings, including the two marks
		/// slots_ItemAdd puts in the mark column.
		/// </summary>
		private void InitializeMessageString()
		{
			// banner
			bannerSlotConfig.Text = ProfileMessageCatalog.GetString("SlotConfigurationCaption");

			// abort
			buttonAbort.Text = ProfileMessageCatalog.GetString("Abort");

			// recover module
			buttonRecovMod.Text = ProfileMessageCatalog.GetString("SlotConfigurationButtonRecover");

			// self test
			buttonSelfTest.Text = ProfileMessageCatalog.GetString("SlotConfigurationButtonRun");

			// select/deselect all
			buttonDeselAll.Text = ProfileMessageCatalog.GetString("DeselectAll");
			buttonSelectAll.Text = ProfileMessageCatalog.GetString("SelectAll");

			// column headers
			Slot.Text       = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderSlot");
			ModuleType.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderType");
			TargetName.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderName");
			ModuleStatus.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderStatus");
			SCUU.Text 		= ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderScuu");
			ErrorInfo.Text 	= ProfileMessageCatalog.GetString("OnlineConfigurationColumnHeaderErrorInfo");
			// scuu
			markScuuTrue    = ProfileMessageCatalog.GetString("SlotConfigurationMountingScuuTrue");
			markScuuFalse   = ProfileMessageCatalog.GetString("SlotConfigurationMountingScuuFalse");
		}
		#endregion

		#region members

        /// <summary>
        /// Created in the constructor with its two events wired, so it is never null once
        /// construction ends.
        /// </summary>
        private SlotConfigurationItemCollection slots;

        /// <summary>
        /// Each field points either at a direct operation or at its Invoke wrapper, chosen by
        /// OnHandleCreated and OnHandleDestroyed; all writes go through these.
        /// </summary>
        private AddListViewItemMethod addListViewItem;
        private MethodInvoker clearListViewItem;
        private MethodInvoker sort;
        private EnableButtonMethod enableButton;
        private EnableListViewSlotsMethod enableListViewSlots;

		private Panel panelSlotConfig;
		private Button buttonAbort;
		private Button buttonRecovMod;
		private Button buttonSelfTest;
		private Button buttonDeselAll;
		private Button buttonSelectAll;
		private ListView listViewSlots;
		private System.Windows.Forms.ColumnHeader EmptyForCb;
		private System.Windows.Forms.ColumnHeader Slot;
		private System.Windows.Forms.ColumnHeader ModuleType;
        private System.Windows.Forms.ColumnHeader TargetName;        
		private System.Windows.Forms.ColumnHeader ModuleStatus;
		private System.Windows.Forms.ColumnHeader SCUU;
		private System.Windows.Forms.Label bannerSlotConfig;
		private System.Windows.Forms.ColumnHeader ErrorInfo;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stay empty until InitializeMessageString runs in the constructor, before any item can be
		/// added.
		/// </summary>
		private string markScuuTrue = String.Empty;
		private string markScuuFalse = String.Empty;

		#endregion

		#region component designer generated code

        /// <summary>
        /// The column order set here must match the sub-item order built in slots_ItemAdd. The
        /// first, narrow untitled column sits under the row check boxes.
        /// </summary>
        private void InitializeComponent()
		{
			this.panelSlotConfig = new System.Windows.Forms.Panel();
			this.buttonAbort = new System.Windows.Forms.Button();
			this.buttonRecovMod = new System.Windows.Forms.Button();
			this.buttonSelfTest = new System.Windows.Forms.Button();
			this.buttonDeselAll = new System.Windows.Forms.Button();
			this.buttonSelectAll = new System.Windows.Forms.Button();
			this.listViewSlots = new System.Windows.Forms.ListView();
			this.EmptyForCb = new System.Windows.Forms.ColumnHeader();
			this.Slot = new System.Windows.Forms.ColumnHeader();
			this.ModuleType = new System.Windows.Forms.ColumnHeader();
			this.TargetName = new System.Windows.Forms.ColumnHeader();
			this.ModuleStatus = new System.Windows.Forms.ColumnHeader();
			this.SCUU = new System.Windows.Forms.ColumnHeader();
			this.ErrorInfo = new System.Windows.Forms.ColumnHeader();
			this.bannerSlotConfig = new System.Windows.Forms.Label();
			this.panelSlotConfig.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelSlotConfig
			// 
			this.panelSlotConfig.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panelSlotConfig.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelSlotConfig.Controls.Add(this.buttonAbort);
			this.panelSlotConfig.Controls.Add(this.buttonRecovMod);
			this.panelSlotConfig.Controls.Add(this.buttonSelfTest);
			this.panelSlotConfig.Controls.Add(this.buttonDeselAll);
			this.panelSlotConfig.Controls.Add(this.buttonSelectAll);
			this.panelSlotConfig.Controls.Add(this.listViewSlots);
			this.panelSlotConfig.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelSlotConfig.Location = new System.Drawing.Point(8, 32);
			this.panelSlotConfig.Name = "panelSlotConfig";
			this.panelSlotConfig.Size = new System.Drawing.Size(688, 408);
			this.panelSlotConfig.TabIndex = 26;
			// 
			// buttonAbort
			// 
			this.buttonAbort.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonAbort.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonAbort.Location = new System.Drawing.Point(594, 340);
			this.buttonAbort.Name = "buttonAbort";
			this.buttonAbort.Size = new System.Drawing.Size(80, 48);
			this.buttonAbort.TabIndex = 18;
			this.buttonAbort.Text = "A&bort";
			this.buttonAbort.Click += new System.EventHandler(this.buttonAbortClick);
			// 
			// buttonRecovMod
			// 
			this.buttonRecovMod.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonRecovMod.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonRecovMod.Location = new System.Drawing.Point(594, 286);
			this.buttonRecovMod.Name = "buttonRecovMod";
			this.buttonRecovMod.Size = new System.Drawing.Size(80, 48);
			this.buttonRecovMod.TabIndex = 16;
			this.buttonRecovMod.Text = "Reco&ver Module";
			this.buttonRecovMod.Click += new System.EventHandler(this.buttonRecoverModuleClick);
			// 
			// buttonSelfTest
			// 
			this.buttonSelfTest.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSelfTest.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonSelfTest.Location = new System.Drawing.Point(594, 232);
			this.buttonSelfTest.Name = "buttonSelfTest";
			this.buttonSelfTest.Size = new System.Drawing.Size(80, 48);
			this.buttonSelfTest.TabIndex = 15;
			this.buttonSelfTest.Text = "&Run Self Test";
			this.buttonSelfTest.Click += new System.EventHandler(this.buttonSelfTestClick);
			// 
			// buttonDeselAll
			// 
			this.buttonDeselAll.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonDeselAll.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonDeselAll.Location = new System.Drawing.Point(594, 60);
			this.buttonDeselAll.Name = "buttonDeselAll";
			this.buttonDeselAll.Size = new System.Drawing.Size(80, 40);
			this.buttonDeselAll.TabIndex = 14;
			this.buttonDeselAll.Text = "deselect";
			this.buttonDeselAll.Click += new System.EventHandler(this.buttonDeselAll_Click);
			// 
			// buttonSelectAll
			// 
			this.buttonSelectAll.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.buttonSelectAll.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonSelectAll.Location = new System.Drawing.Point(594, 14);
			this.buttonSelectAll.Name = "buttonSelectAll";
			this.buttonSelectAll.Size = new System.Drawing.Size(80, 40);
			this.buttonSelectAll.TabIndex = 13;
			this.buttonSelectAll.Text = "all";
			this.buttonSelectAll.Click += new System.EventHandler(this.buttonSelectAll_Click);
			// 
			// listViewSlots
			// 
			this.listViewSlots.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.listViewSlots.CheckBoxes = true;
			this.listViewSlots.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.EmptyForCb,
																							 this.Slot,
																							 this.ModuleType,
																							 this.TargetName,
																							 this.ModuleStatus,
																							 this.SCUU,
																							 this.ErrorInfo});
			this.listViewSlots.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewSlots.FullRowSelect = true;
			this.listViewSlots.GridLines = true;
			this.listViewSlots.HideSelection = false;
			this.listViewSlots.Location = new System.Drawing.Point(8, 8);
			this.listViewSlots.Name = "listViewSlots";
			this.listViewSlots.Size = new System.Drawing.Size(578, 392);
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
			// ModuleStatus
			// 
			this.ModuleStatus.Text = "Status";
			this.ModuleStatus.Width = 64;
			// 
			// SCUU
			// 
			this.SCUU.Text = "SCUU";
			this.SCUU.Width = 56;
			// 
			// ErrorInfo
			// 
			this.ErrorInfo.Text = "Information";
			this.ErrorInfo.Width = 96;
			// 
			// bannerSlotConfig
			// 
			this.bannerSlotConfig.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerSlotConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerSlotConfig.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerSlotConfig.Location = new System.Drawing.Point(8, 8);
			this.bannerSlotConfig.Name = "bannerSlotConfig";
			this.bannerSlotConfig.Size = new System.Drawing.Size(688, 24);
			this.bannerSlotConfig.TabIndex = 25;
			this.bannerSlotConfig.Text = "Slot Config";
			this.bannerSlotConfig.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SlotConfigurationPane
			// 
			this.Controls.Add(this.panelSlotConfig);
			this.Controls.Add(this.bannerSlotConfig);
			this.Name = "SlotConfigurationPane";
			this.Size = new System.Drawing.Size(720, 440);
			this.panelSlotConfig.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Used by the enableButton and enableListViewSlots fields and their Invoke wrappers.
		/// </summary>
		private delegate void EnableButtonMethod(Button bt, bool val);
		private delegate void EnableListViewSlotsMethod(bool val);
	}
}
