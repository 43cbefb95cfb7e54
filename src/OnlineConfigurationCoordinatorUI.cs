/*
 * A Windows Forms user control that hosts a tab control of configuration panes, a Close button and
 * a note label, and hands each pane to callers through an interface-typed property. Callers switch
 * panes on or off with SetOperability and show or hide the note with SetNoteVisibility; each
 * marshals onto the UI thread with Invoke when called from another thread. The Invalidate methods
 * remove tabs or panes that should not be shown. Locking of the Close button and of the other tabs
 * goes through two MethodInvoker fields. These are swapped as the window handle is created and
 * destroyed, so Invoke is used only while a handle exists.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	public class OnlineConfigurationCoordinatorUI : UserControl
	{
		/// <summary>
		/// Run by EnableCloseButton. It calls EnableCloseButtonControl directly while there is no
		/// handle, and goes through Invoke once OnHandleCreated has swapped it. The field below
		/// plays the same role for DisableCloseButton.
		/// </summary>
		private MethodInvoker enablingCloseButtonControl;
		private MethodInvoker disablingCloseButtonControl;
		private Container components = null;
		private TabControl baseTabControl;
		private TabPage tabPageModules;
		private TabPage tabPageEventLog;
		private TabPage tabPageGeneral;
		private TabPage tabPageMatrix;
        private TabPage tabPageAsuMounting;
		/// <summary>
		/// The page that was selected at the last click on the tab control, or null before the
		/// first click; baseTabControl_Click compares against it to detect leaving the matrix tab.
		/// </summary>
		private TabPage tabSelected;
		private Label noteLabel;

		private AsuMountingPane asuMountingPane;
		private MatrixConfigPane matrixConfigPane;
		private MainFrameInfoPane mainFrameInfoPane;
		private MainFrameDiagPane mainFrameDiagPane;
		private SlotConfigurationPane slotConfigPane;
		private EventLogPane eventLogPane;
		private AccessoryConfigPane accessoryConfigPane;
        private TabPage tabPageSelector;
        private SelectorSwitchingPane selectorSwitchingPane;
        private TabPage tabPageN1258ASelector;
        private AgN1258ASelectorPane agN1258ASelectorPane;
        private TabPage tabPageSmuOutputSettingLimits;
        private SmuOutputSettingLimitsPane smuOutputSettingLimitsPane;
        private TabPage tabPageDualSmuConfiguration;
        private DualSmuConfigurationPane dualSmuConfigurationPane;
        private Button buttonOK;
		public event EventHandler CloseWithApply;
		public event EventHandler CloseWithDiscard;
		public event EventHandler ExitMatrixTab;

		/// <summary>
		/// InitializeMessageString must follow InitializeComponent because it writes Text on
		/// controls that InitializeComponent creates. The invokers start as direct calls because no
		/// handle exists yet.
		/// </summary>
		public OnlineConfigurationCoordinatorUI()
		{
			InitializeComponent();
			InitializeMessageString();
			enablingCloseButtonControl = new MethodInvoker(EnableCloseButtonControl);
			disablingCloseButtonControl = new MethodInvoker(DisableCloseButtonControl);
		}

		public TabControl TabControl
		{
			get
			{
				return baseTabControl;
			}
		}

		public IMainFrameInfoCoordinatorUI MainFrameInfoView
		{
			get
			{
				return mainFrameInfoPane;
			}
		}

		public IMainFrameDiagCoordinatorUI MainFrameDiagView
		{
			get
			{
				return mainFrameDiagPane;
			}
		}

		public ISlotConfigurationCoordinatorUI SlotConfigurator
		{
			get
			{
				return slotConfigPane;
			}
		}

		public IAccessoryConfigPane AccessoryConfigurator
		{
			get
			{
				return accessoryConfigPane;
			}
		}

        public IAsuMountingPane AsuConfigurator
        {
            get
            {
                return asuMountingPane;
            }
        }

		public ISmuOutputSettingLimitsPane SmuOutputSettingLimits
		{
			get
			{
				return smuOutputSettingLimitsPane;
			}
		}

        public IDualSmuConfigurationPane DualSmuConfiguration
        {
            get
            {
                return dualSmuConfigurationPane;
            }
        }


		public IMatrixConfigPane MatrixConfigurator
		{
			get
			{
				return matrixConfigPane;
			}
		}

        public ISelectorSwitchingPane SelectorSwitching
        {
            get
            {
                return selectorSwitchingPane;
            }
        }

        public IAgN1258ASelectorPane AgN1258ASelectorConfigurator
        {
            get
            {
                return agN1258ASelectorPane;
            }
        }

		public IEventLogPane EventLogConfigurator
		{
			get
			{
				return eventLogPane;
			}
		}

		/// <summary>
		/// The setter rejects null, empty or whitespace-only text with ArgumentException; for
		/// example "  " trims to "" and throws. The label otherwise starts with the catalog text
		/// from InitializeMessageString.
		/// </summary>
		public String Note
		{
			get
			{
				return noteLabel.Text;
			}
			set
			{
				if (String.IsNullOrEmpty(value) || String.IsNullOrEmpty(value.Trim()))
				{
					throw new ArgumentException();
				}
				noteLabel.Text = value;
			}
		}

		/// <summary>
		/// Off the UI thread, the choice between enabling and disabling is made first and the
		/// chosen method runs through Invoke, which blocks the caller until it finishes.
		/// </summary>
		public void SetOperability(bool operable)
		{
			if (InvokeRequired)
			{
				Invoke(operable ?
					new MethodInvoker(EnableOperations) :
					new MethodInvoker(DisableOperations));
			}
			else
			{
				if (operable)
				{
					EnableOperations();
				}
				else
				{
					DisableOperations();
				}
			}
		}

		/// <summary>
		/// Only panes whose flag is set in items change; the others keep their state. For example,
		/// operable false with MainFrameDiagnostics | SlotConfiguration disables just the
		/// diagnostics and slot panes. A custom delegate is used because MethodInvoker cannot carry
		/// the two arguments.
		/// </summary>
		public void SetOperability(bool operable, OnlineConfigurationItems items)
		{
			if (InvokeRequired)
			{
				Invoke(
					new EnableOperationsDelegate(EnableOperations),
					operable,
					items);
			}
			else
			{
				EnableOperations(operable, items);
			}
		}

		public void SetNoteVisibility(bool visible)
		{
			if (InvokeRequired)
			{
				Invoke(visible ?
					new MethodInvoker(SetNoteVisible) :
					new MethodInvoker(SetNoteInvisible));
			}
			else
			{
				if (visible)
				{
					SetNoteVisible();
				}
				else
				{
					SetNoteInvisible();
				}
			}
		}

		public void SelectMainFrameInfoPage()
		{
			baseTabControl.SelectedTab = tabPageGeneral;
		}

		public void SelectMatrixConfigPage()
		{
			baseTabControl.SelectedTab = tabPageMatrix;
		}

        /// <summary>
        /// Removes the page from the tab control and returns the selection to the first remaining
        /// tab. The page and its pane stay in their fields, so SetOperability and Dispose still
        /// reach the pane.
        /// </summary>
        public void InvalidateAsuTab()
        {
            baseTabControl.TabPages.Remove(tabPageAsuMounting);
            baseTabControl.SelectedIndex = 0;
        }

        public void InvalidateSwitchMatTab()
        {
            baseTabControl.TabPages.Remove(tabPageMatrix);
            baseTabControl.SelectedIndex = 0;
        }

        public void InvalidateSmuPgSelectorTab()
        {
            baseTabControl.TabPages.Remove(tabPageSelector);
            baseTabControl.SelectedIndex = 0;
        }

        public void InvalidateAgN1258ASmuSelectorTab()
        {
            baseTabControl.TabPages.Remove(tabPageN1258ASelector);
            baseTabControl.SelectedIndex = 0;
        }		

		public void InvalidateSmuOutputSettingLimitsTab()
		{
			baseTabControl.TabPages.Remove(tabPageSmuOutputSettingLimits);
			baseTabControl.SelectedIndex = 0;
		}

        public void InvalidateDualSmuConfigurationTab()
        {
            baseTabControl.TabPages.Remove(tabPageDualSmuConfiguration);
            baseTabControl.SelectedIndex = 0;
        }

		/// <summary>
		/// Removes only the diagnostics pane from the Main Frame page and leaves the tab in place.
		/// SetOperability keeps setting the pane's Enabled, and Dispose still disposes it.
		/// </summary>
		public void InvalidateMainFrameDiag()
		{
            if (tabPageGeneral != null)
            {
                tabPageGeneral.Controls.Remove(mainFrameDiagPane);
            }
		}

		public void InvalidateAccessoryConfig()
		{
            if (tabPageModules != null)
            {
                tabPageModules.Controls.Remove(accessoryConfigPane);
            }
		}

        /// <summary>
        /// Has an event-handler signature so it can be subscribed directly to another object's
        /// event; it runs whichever invoker suits the current handle state.
        /// </summary>
        public void EnableCloseButton(object sender, EventArgs e)
        {
            enablingCloseButtonControl();
        }

        public void DisableCloseButton(object sender, EventArgs e)
        {
            disablingCloseButtonControl();
        }

		/// <summary>
		/// Styling traits are applied to the Close button, the tab control, and the General,
		/// Modules, Matrix and Event Log pages; the other pages are not passed to TabPageTraits.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			new ButtonTraits().ApplyTo(buttonOK);
			new TabControlTraits().ApplyTo(baseTabControl);
			TabPageTraits tabPageTraits = new TabPageTraits();
			tabPageTraits.ApplyTo(tabPageGeneral);
			tabPageTraits.ApplyTo(tabPageModules);
			tabPageTraits.ApplyTo(tabPageMatrix);
			tabPageTraits.ApplyTo(tabPageEventLog);
		}

		/// <summary>
		/// Invoke needs a window handle, so the Invoke-wrapped invokers are installed only once one
		/// exists. Calls raised on worker threads then update the button on the UI thread.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			enablingCloseButtonControl = new MethodInvoker(InvokeEnableCloseButtonControl);
			disablingCloseButtonControl = new MethodInvoker(InvokeDisableCloseButtonControl);
		}

		/// <summary>
		/// Without a handle Invoke would fail, so the invokers go back to direct calls.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			base.OnHandleDestroyed(e);
			enablingCloseButtonControl = new MethodInvoker(EnableCloseButtonControl);
			disablingCloseButtonControl = new MethodInvoker(DisableCloseButtonControl);
		}

        private void InvokeEnableCloseButtonControl()
        {
            Invoke(new MethodInvoker(EnableCloseButtonControl));
        }

        /// <summary>
        /// Re-enables every page currently in the tab control, including those that
        /// DisableCloseButtonControl locked.
        /// </summary>
        private void EnableCloseButtonControl()
        {
            buttonOK.Enabled = true;
            for (int i = 0; i < baseTabControl.TabPages.Count; i++)
            {
                baseTabControl.TabPages[i].Enabled = true;
            }
        }

        private void InvokeDisableCloseButtonControl()
        {
            Invoke(new MethodInvoker(DisableCloseButtonControl));
        }

        /// <summary>
        /// The selected page stays enabled so the pane that is working remains usable. The
        /// Selecting handler below is what actually stops the other tabs being chosen.
        /// </summary>
        private void DisableCloseButtonControl()
        {
            buttonOK.Enabled = false;
            //ひとつのタブの処理中には他のタブを選択できないようにする。
            for (int i = 0; i < baseTabControl.TabPages.Count; i++)
            {
                if (baseTabControl.SelectedIndex != i)
                {
                    baseTabControl.TabPages[i].Enabled = false;
                }
            }
        }

		private void buttonOKClick(object sender, EventArgs e)
		{
			OnCloseWithApply(e);
		}

		private void buttonCancelClick(object sender, EventArgs e)
		{
			OnCloseWithDiscard(e);
		}

		/// <summary>
		/// Raises nothing when no handler is subscribed; handlers receive this control as sender.
		/// </summary>
		protected void OnCloseWithApply(EventArgs e)
		{
			if (CloseWithApply != null)
			{
				CloseWithApply(this, e);
			}
		}

		protected void OnCloseWithDiscard(EventArgs e)
		{
			if (CloseWithDiscard != null)
			{
				CloseWithDiscard(this, e);
			}
		}

		private void TabControlSelectedIndexChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A disabled page does not stop its tab being selected, so a tab that
		/// DisableCloseButtonControl disabled is refused here.
		/// </summary>
		private void baseTabControl_Selecting(object sender, TabControlCancelEventArgs e)
		{
			e.Cancel = (e.TabPage != null) && !e.TabPage.Enabled;
		}

		/// <summary>
		/// Raises ExitMatrixTab when the previous click left the matrix page selected and this
		/// click selected another page. For example, clicking Switching Matrix stores
		/// tabPageMatrix; a later click on Event Log raises the event and stores the Event Log
		/// page. The first click never raises it, because tabSelected is still null. Selection
		/// changes made without a click do not update tabSelected.
		/// </summary>
		private void baseTabControl_Click(object sender, EventArgs e)
		{
			TabPage currentPage = TabControl.SelectedTab;
			if ((tabSelected != null)
				&& (ExitMatrixTab != null)
				&& (tabSelected == tabPageMatrix)
				&& (currentPage != tabSelected)
				&& (currentPage != tabPageMatrix))
			{
				ExitMatrixTab(this, e);
			}
			tabSelected = TabControl.SelectedTab;
		}

		/// <summary>
		/// Each pane is disposed explicitly. A pane or page removed by an Invalidate method is no
		/// longer in the control tree, so it would not be disposed along with this control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				asuMountingPane.Dispose();
				matrixConfigPane.Dispose();
				mainFrameInfoPane.Dispose();
				mainFrameDiagPane.Dispose();
				slotConfigPane.Dispose();
				accessoryConfigPane.Dispose();
				selectorSwitchingPane.Dispose();
				agN1258ASelectorPane.Dispose();
				smuOutputSettingLimitsPane.Dispose();
				dualSmuConfigurationPane.Dispose ();
				eventLogPane.Dispose();
				
			}
			// 最終的には、必ず base.Disposeが必要。
			base.Dispose(disposing);
		}

		/// <summary>
		/// Replaces the designer text of the Close button, five tab pages and the note with catalog
		/// strings. The selector, dual SMU, module selector and SMU limits pages keep their
		/// designer text.
		/// </summary>
		private void InitializeMessageString()
		{
			this.buttonOK.Text = ProfileMessageCatalog.GetString(
				"Close");
			this.tabPageGeneral.Text = ProfileMessageCatalog.GetString(
				"OnlineConfigurationTabPageGeneralInfo");
			this.tabPageModules.Text = ProfileMessageCatalog.GetString(
				"OnlineConfigurationTabPageModules");
			this.tabPageAsuMounting.Text = ProfileMessageCatalog.GetString(
                "OnlineConfigurationTabPageAsu");
			this.tabPageMatrix.Text = ProfileMessageCatalog.GetString(
				"OnlineConfigurationTabPageSwitchingMatrix");
			this.tabPageEventLog.Text = ProfileMessageCatalog.GetString(
				"OnlineConfigurationTabPageEventLog");
			this.noteLabel.Text = ProfileMessageCatalog.GetString(
				"OnlineConfigurationNoteForUser");
		}

		private void EnableOperations()
		{
			SetEnabled(mainFrameInfoPane, true);
			SetEnabled(mainFrameDiagPane, true);
			SetEnabled(slotConfigPane, true);
			SetEnabled(accessoryConfigPane, true);
			SetEnabled(asuMountingPane, true);
			SetEnabled(matrixConfigPane, true);
			SetEnabled(selectorSwitchingPane, true);
			SetEnabled(agN1258ASelectorPane, true);
			SetEnabled(smuOutputSettingLimitsPane, true);
            SetEnabled(dualSmuConfigurationPane, true);
		}

		private void DisableOperations()
		{
			SetEnabled(mainFrameInfoPane, false);
			SetEnabled(mainFrameDiagPane, false);
			SetEnabled(slotConfigPane, false);
			SetEnabled(accessoryConfigPane, false);
			SetEnabled(asuMountingPane, false);
			SetEnabled(matrixConfigPane, false);
			SetEnabled(selectorSwitchingPane, false);
			SetEnabled(agN1258ASelectorPane, false);
			SetEnabled(smuOutputSettingLimitsPane, false);
            SetEnabled(dualSmuConfigurationPane, false);
		}

		/// <summary>
		/// Each flag in items is tested on its own with a bitwise AND, so any combination of panes
		/// can be switched in one call.
		/// </summary>
		private void EnableOperations(
			bool enable,
			OnlineConfigurationItems items)
		{
			if ((items
				& OnlineConfigurationItems.MainFrameInformation) != 0)
			{
				SetEnabled(mainFrameInfoPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.MainFrameDiagnostics) != 0)
			{
				SetEnabled(mainFrameDiagPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.SlotConfiguration) != 0)
			{
				SetEnabled(slotConfigPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.AccessoryConfiguration) != 0)
			{
				SetEnabled(accessoryConfigPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.AsuMounting) != 0)
			{
				SetEnabled(asuMountingPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.MatrixConfiguration) != 0)
			{
				SetEnabled(matrixConfigPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.SelectorConfiguration) != 0)
			{
				SetEnabled(selectorSwitchingPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.AgN1258ASelectorConfiguration) != 0)
			{
				SetEnabled(agN1258ASelectorPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.SmuOutputSettingLimits) != 0)
			{
				SetEnabled(smuOutputSettingLimitsPane, enable);
			}
			if ((items
				& OnlineConfigurationItems.DualSmuConfiguration) != 0)
			{
                SetEnabled(dualSmuConfigurationPane, enable);
			}
		}

		/// <summary>
		/// Skips null controls, so a pane that is not present is ignored rather than throwing.
		/// </summary>
		private void SetEnabled(Control control, bool value)
		{
			if (control != null)
			{
				control.Enabled = value;
			}
		}

		private void SetNoteVisible()
		{
			noteLabel.Visible = true;
		}

		private void SetNoteInvisible()
		{
			noteLabel.Visible = false;
		}
		#region 

		/// <summary>
		/// 設計サーフェイスのサポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.baseTabControl = new System.Windows.Forms.TabControl();
			this.tabPageGeneral = new System.Windows.Forms.TabPage();
			this.mainFrameDiagPane = new MainFrameDiagPane();
			this.mainFrameInfoPane = new MainFrameInfoPane();
			this.tabPageModules = new System.Windows.Forms.TabPage();
			this.accessoryConfigPane = new AccessoryConfigPane();
			this.slotConfigPane = new SlotConfigurationPane();
			this.tabPageAsuMounting = new System.Windows.Forms.TabPage();
			this.asuMountingPane = new AsuMountingPane();
			this.tabPageMatrix = new System.Windows.Forms.TabPage();
			this.matrixConfigPane = new MatrixConfigPane();
			this.tabPageSelector = new System.Windows.Forms.TabPage();
			this.selectorSwitchingPane = new SelectorSwitchingPane();
            this.tabPageDualSmuConfiguration = new System.Windows.Forms.TabPage();
            this.dualSmuConfigurationPane = new DualSmuConfigurationPane();
            this.tabPageN1258ASelector = new System.Windows.Forms.TabPage();
			this.agN1258ASelectorPane = new AgN1258ASelectorPane();
			this.tabPageSmuOutputSettingLimits = new System.Windows.Forms.TabPage();
			this.smuOutputSettingLimitsPane = new SmuOutputSettingLimitsPane();
			this.tabPageEventLog = new System.Windows.Forms.TabPage();
			this.eventLogPane = new EventLogPane();
			this.buttonOK = new System.Windows.Forms.Button();
			this.noteLabel = new System.Windows.Forms.Label();
			this.baseTabControl.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			this.tabPageModules.SuspendLayout();
			this.tabPageAsuMounting.SuspendLayout();
			this.tabPageMatrix.SuspendLayout();
			this.tabPageSelector.SuspendLayout();
            this.tabPageDualSmuConfiguration.SuspendLayout();
            this.tabPageN1258ASelector.SuspendLayout();
			this.tabPageSmuOutputSettingLimits.SuspendLayout();
			this.tabPageEventLog.SuspendLayout();
			this.SuspendLayout();
			// 
			// baseTabControl
			// 
			this.baseTabControl.Controls.Add(this.tabPageGeneral);
			this.baseTabControl.Controls.Add(this.tabPageModules);
			this.baseTabControl.Controls.Add(this.tabPageAsuMounting);
			this.baseTabControl.Controls.Add(this.tabPageMatrix);
			this.baseTabControl.Controls.Add(this.tabPageSelector);
            this.baseTabControl.Controls.Add(this. tabPageDualSmuConfiguration);
			this.baseTabControl.Controls.Add(this.tabPageN1258ASelector);
			this.baseTabControl.Controls.Add(this.tabPageSmuOutputSettingLimits);
			this.baseTabControl.Controls.Add(this.tabPageEventLog);
			this.baseTabControl.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.baseTabControl.Location = new System.Drawing.Point(0, 0);
			this.baseTabControl.Name = "baseTabControl";
			this.baseTabControl.SelectedIndex = 0;
			this.baseTabControl.Size = new System.Drawing.Size(720, 440);
			this.baseTabControl.TabIndex = 0;
			this.baseTabControl.Click += new System.EventHandler(this.baseTabControl_Click);
			this.baseTabControl.SelectedIndexChanged += new System.EventHandler(this.TabControlSelectedIndexChanged);
			this.baseTabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.baseTabControl_Selecting);
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.mainFrameDiagPane);
			this.tabPageGeneral.Controls.Add(this.mainFrameInfoPane);
			this.tabPageGeneral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tabPageGeneral.Location = new System.Drawing.Point(4, 27);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Size = new System.Drawing.Size(712, 409);
			this.tabPageGeneral.TabIndex = 0;
			this.tabPageGeneral.Text = "Main Frame";
			this.tabPageGeneral.UseVisualStyleBackColor = true;
			// 
			// mainFrameDiagPane
			// 
			this.mainFrameDiagPane.Location = new System.Drawing.Point(0, 144);
			this.mainFrameDiagPane.Name = "mainFrameDiagPane";
			this.mainFrameDiagPane.Size = new System.Drawing.Size(720, 296);
			this.mainFrameDiagPane.TabIndex = 1;
			// 
			// mainFrameInfoPane
			// 
			this.mainFrameInfoPane.HostRevision = "";
			this.mainFrameInfoPane.Identification = "";
			this.mainFrameInfoPane.LicensingID = "";
			this.mainFrameInfoPane.Location = new System.Drawing.Point(0, 0);
			this.mainFrameInfoPane.Name = "mainFrameInfoPane";
			this.mainFrameInfoPane.Size = new System.Drawing.Size(720, 144);
			this.mainFrameInfoPane.SMURevision = "";
			this.mainFrameInfoPane.TabIndex = 0;
			// 
			// tabPageModules
			// 
			this.tabPageModules.Controls.Add(this.accessoryConfigPane);
			this.tabPageModules.Controls.Add(this.slotConfigPane);
			this.tabPageModules.Location = new System.Drawing.Point(4, 27);
			this.tabPageModules.Name = "tabPageModules";
			this.tabPageModules.Size = new System.Drawing.Size(712, 409);
			this.tabPageModules.TabIndex = 1;
			this.tabPageModules.Text = "Modules";
			this.tabPageModules.UseVisualStyleBackColor = true;
			// 
			// accessoryConfigPane
			// 
			this.accessoryConfigPane.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.accessoryConfigPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.accessoryConfigPane.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.accessoryConfigPane.Location = new System.Drawing.Point(8, 338);
			this.accessoryConfigPane.Name = "accessoryConfigPane";
			this.accessoryConfigPane.Size = new System.Drawing.Size(688, 64);
			this.accessoryConfigPane.TabIndex = 1;
			// 
			// slotConfigPane
			// 
			this.slotConfigPane.AbortButtonEnable = true;
			this.slotConfigPane.DeselectAllButtonEnable = true;
			this.slotConfigPane.ListViewSlotsSwitch = true;
			this.slotConfigPane.Location = new System.Drawing.Point(0, 0);
			this.slotConfigPane.Name = "slotConfigPane";
			this.slotConfigPane.RecoverButtonEnable = true;
			this.slotConfigPane.SelectAllButtonEnable = true;
			this.slotConfigPane.SelfTestButtonEnable = true;
			this.slotConfigPane.Size = new System.Drawing.Size(720, 338);
			this.slotConfigPane.TabIndex = 0;
			// 
			// tabPageAsuMounting
			// 
			this.tabPageAsuMounting.Controls.Add(this.asuMountingPane);
			this.tabPageAsuMounting.Location = new System.Drawing.Point(4, 27);
			this.tabPageAsuMounting.Name = "tabPageAsuMounting";
			this.tabPageAsuMounting.Size = new System.Drawing.Size(712, 409);
			this.tabPageAsuMounting.TabIndex = 5;
			this.tabPageAsuMounting.Text = "Asu Mounting";
			this.tabPageAsuMounting.UseVisualStyleBackColor = true;
			// 
			// asuMountingPane
			// 
			this.asuMountingPane.AsuSwitchComboBoxEnable = true;
			this.asuMountingPane.ListViewSlotsSwitch = true;
			this.asuMountingPane.Location = new System.Drawing.Point(0, 0);
			this.asuMountingPane.Name = "asuMountingPane";
			this.asuMountingPane.Size = new System.Drawing.Size(720, 440);
			this.asuMountingPane.TabIndex = 0;
			// 
			// tabPageMatrix
			// 
			this.tabPageMatrix.Controls.Add(this.matrixConfigPane);
			this.tabPageMatrix.Location = new System.Drawing.Point(4, 27);
			this.tabPageMatrix.Name = "tabPageMatrix";
			this.tabPageMatrix.Size = new System.Drawing.Size(712, 409);
			this.tabPageMatrix.TabIndex = 4;
			this.tabPageMatrix.Text = "Switching Matrix";
			this.tabPageMatrix.UseVisualStyleBackColor = true;
			// 
			// matrixConfigPane
			// 
			this.matrixConfigPane.Location = new System.Drawing.Point(0, 0);
			this.matrixConfigPane.Name = "matrixConfigPane";
			this.matrixConfigPane.Size = new System.Drawing.Size(720, 440);
			this.matrixConfigPane.TabIndex = 0;
			// 
			// tabPageSelector
			// 
			this.tabPageSelector.Controls.Add(this.selectorSwitchingPane);
			this.tabPageSelector.Location = new System.Drawing.Point(4, 27);
			this.tabPageSelector.Name = "tabPageSelector";
			this.tabPageSelector.Size = new System.Drawing.Size(712, 409);
			this.tabPageSelector.TabIndex = 6;
			this.tabPageSelector.Text = "SMU/PG Selector";
			this.tabPageSelector.UseVisualStyleBackColor = true;
			// 
			// selectorSwitchingPane
			// 
			this.selectorSwitchingPane.Add_Enabled = true;
			this.selectorSwitchingPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.selectorSwitchingPane.Delete_Enabled = true;
			this.selectorSwitchingPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.selectorSwitchingPane.Down_Enabled = true;
			this.selectorSwitchingPane.EditorsEditable = true;
			this.selectorSwitchingPane.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.selectorSwitchingPane.Location = new System.Drawing.Point(0, 0);
			this.selectorSwitchingPane.Name = "selectorSwitchingPane";
			this.selectorSwitchingPane.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.selectorSwitchingPane.SelectorChecked = false;
			this.selectorSwitchingPane.Size = new System.Drawing.Size(712, 409);
			this.selectorSwitchingPane.TabIndex = 0;
			this.selectorSwitchingPane.Up_Enabled = true;
            //
            // tabPageDualSmuConfiguration
            //
            this.tabPageDualSmuConfiguration.Controls.Add(this.dualSmuConfigurationPane);
            this.tabPageDualSmuConfiguration.Location = new System.Drawing.Point(4, 27);
            this.tabPageDualSmuConfiguration.Name = "tabPageDualSmuConfiguration";
            this.tabPageDualSmuConfiguration.Size = new System.Drawing.Size(712, 409);
            this.tabPageDualSmuConfiguration.TabIndex = 9;
            this.tabPageDualSmuConfiguration.Text = "Dual HCSMU Combination";
            this.tabPageDualSmuConfiguration.UseVisualStyleBackColor = true;
            // 
            // dualSmuConfigurationPane
            // 
            this.dualSmuConfigurationPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dualSmuConfigurationPane.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dualSmuConfigurationPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dualSmuConfigurationPane.Location = new System.Drawing.Point(0, 0);
            this.dualSmuConfigurationPane.Name = "dualSmuConfigurationPane";
            this.dualSmuConfigurationPane.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
            this.dualSmuConfigurationPane.Size = new System.Drawing.Size(712, 409);
            this.dualSmuConfigurationPane.TabIndex = 0;
			// 
			// tabPageN1258ASelector
			// 
			this.tabPageN1258ASelector.Controls.Add(this.agN1258ASelectorPane);
			this.tabPageN1258ASelector.Location = new System.Drawing.Point(4, 27);
			this.tabPageN1258ASelector.Name = "tabPageN1258ASelector";
			this.tabPageN1258ASelector.Size = new System.Drawing.Size(712, 409);
			this.tabPageN1258ASelector.TabIndex = 7;
			this.tabPageN1258ASelector.Text = "Module Selector";
			this.tabPageN1258ASelector.UseVisualStyleBackColor = true;
			// 
			// agN1258ASelectorPane
			// 
			this.agN1258ASelectorPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.agN1258ASelectorPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.agN1258ASelectorPane.Font = new System.Drawing.Font("MS UI Gothic", 9F);
			this.agN1258ASelectorPane.Location = new System.Drawing.Point(0, 0);
			this.agN1258ASelectorPane.Name = "agN1258ASelectorPane";
			this.agN1258ASelectorPane.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.agN1258ASelectorPane.Size = new System.Drawing.Size(712, 409);
			this.agN1258ASelectorPane.TabIndex = 0;
			// 
			// tabPageSmuOutputSettingLimits
			// 
			this.tabPageSmuOutputSettingLimits.Controls.Add(this.smuOutputSettingLimitsPane);
			this.tabPageSmuOutputSettingLimits.Location = new System.Drawing.Point(4, 27);
			this.tabPageSmuOutputSettingLimits.Name = "tabPageSmuOutputSettingLimits";
			this.tabPageSmuOutputSettingLimits.Size = new System.Drawing.Size(712, 409);
			this.tabPageSmuOutputSettingLimits.TabIndex = 8;
			this.tabPageSmuOutputSettingLimits.Text = "SMU Output Setting Limits";
			this.tabPageSmuOutputSettingLimits.UseVisualStyleBackColor = true;
			// 
			// smuOutputSettingLimitsPane
			// 
			this.smuOutputSettingLimitsPane.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.smuOutputSettingLimitsPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.smuOutputSettingLimitsPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.smuOutputSettingLimitsPane.Location = new System.Drawing.Point(0, 0);
			this.smuOutputSettingLimitsPane.Name = "smuOutputSettingLimitsPane";
			this.smuOutputSettingLimitsPane.Padding = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.smuOutputSettingLimitsPane.Size = new System.Drawing.Size(712, 409);
			this.smuOutputSettingLimitsPane.TabIndex = 0;
			// 
			// tabPageEventLog
			// 
			this.tabPageEventLog.Controls.Add(this.eventLogPane);
			this.tabPageEventLog.Location = new System.Drawing.Point(4, 27);
			this.tabPageEventLog.Name = "tabPageEventLog";
			this.tabPageEventLog.Size = new System.Drawing.Size(712, 409);
			this.tabPageEventLog.TabIndex = 3;
			this.tabPageEventLog.Text = "Event Log";
			this.tabPageEventLog.UseVisualStyleBackColor = true;
			// 
			// eventLogPane
			// 
			this.eventLogPane.Dock = System.Windows.Forms.DockStyle.Fill;
			this.eventLogPane.Location = new System.Drawing.Point(0, 0);
			this.eventLogPane.Name = "eventLogPane";
			this.eventLogPane.RefreshButtonEnable = true;
			this.eventLogPane.Size = new System.Drawing.Size(712, 409);
			this.eventLogPane.TabIndex = 0;
			// 
			// buttonOK
			// 
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(592, 448);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(100, 40);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "Close";
			this.buttonOK.Click += new System.EventHandler(this.buttonOKClick);
			// 
			// noteLabel
			// 
			this.noteLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.noteLabel.Location = new System.Drawing.Point(24, 448);
			this.noteLabel.Name = "noteLabel";
			this.noteLabel.Size = new System.Drawing.Size(544, 40);
			this.noteLabel.TabIndex = 2;
			this.noteLabel.Text = "*NOTE: Performing diagnostics, self test and changing ASU I/O Path are not allowed" +
				" during standby ON.";
			// 
			// OnlineConfigurationCoordinatorUI
			// 
			this.Controls.Add(this.noteLabel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.baseTabControl);
			this.Name = "OnlineConfigurationCoordinatorUI";
			this.Size = new System.Drawing.Size(720, 500);
			this.baseTabControl.ResumeLayout(false);
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageModules.ResumeLayout(false);
			this.tabPageAsuMounting.ResumeLayout(false);
			this.tabPageMatrix.ResumeLayout(false);
			this.tabPageSelector.ResumeLayout(false);
            this.tabPageDualSmuConfiguration.ResumeLayout(false);
            this.tabPageN1258ASelector.ResumeLayout(false);
			this.tabPageSmuOutputSettingLimits.ResumeLayout(false);
			this.tabPageEventLog.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Matches the two-argument EnableOperations overload so that Control.Invoke can pass
		/// enable and items through to the UI thread.
		/// </summary>
		private delegate void EnableOperationsDelegate(
			bool enable,
			OnlineConfigurationItems items);
	}
}
