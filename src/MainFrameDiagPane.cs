/*
 * Shows the mainframe diagnosis items as a checked list and passes them between the coordinator
 * and the operator; the diagnosis itself runs outside the pane once DoDiag is raised. SetItems
 * fills the rows from an item set, and GetItems builds a fresh set from the rows, taking each
 * row's check state as its Enable flag. Every row has the same three columns: an empty one for the
 * check box, the test type and the status. Both SetItemsOperation and GetItems depend on that
 * layout. The pane owns the prompter dialog and disposes it along with itself.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Lists the mainframe diagnosis items with their results. The operator checks the items to
	/// run and clicks Start, which raises DoDiag; each step then runs through Prompter.
	/// </summary>
	public class MainFrameDiagPane : UserControl, IMainFrameDiagCoordinatorUI
	{
		#region events

		public event EventHandler DoDiag;

		#endregion

		#region constructors

		/// <summary>
		/// InitializeMessageString must run after InitializeComponent, because it writes to the
		/// controls created there.
		/// </summary>
		public MainFrameDiagPane()
		{
			InitializeComponent();
			InitializeMessageString();
		}

		#endregion

		#region public properties

		/// <summary>
		/// The step dialog is built on first use and kept until the pane is disposed.
		/// </summary>
		public IMainFrameDiagPrompterUI Prompter
		{
			get
			{
				// Made on the first read only; every later read returns the same dialog.
				if (prompter == null)
					prompter = new AgN1258ASelectorDiagPrompterForm();
				return prompter;
			}
		}

		#endregion

		#region public methods

		/// <summary>
		/// Replaces the rows with the given items, in their order; row i stands for item i. A call
		/// from another thread is passed to the UI thread.
		/// </summary>
		public void SetItems(IMainFrameDiagItemSet items)
		{
			// Invoke waits until the rows are replaced, so the caller can read them once SetItems
			// returns; before the handle exists the call runs directly on the caller's thread.
			if (IsHandleCreated && InvokeRequired)
			{
				Invoke(new SetItemsMethod(SetItemsOperation), new object[] { items });
				return;
			}
			SetItemsOperation(items);
		}

		/// <summary>
		/// Returns the rows as new items; Enable is the row's check state.
		/// </summary>
		public IMainFrameDiagItemSet GetItems()
		{
			MainFrameDiagItemCollection items = new MainFrameDiagItemCollection();
			foreach (ListViewItem row in listViewDiag.Items)
				items.Add(new MainFrameDiagItem(row.SubItems[1].Text, row.SubItems[2].Text, row.Checked));
			return items;
		}

		#endregion

		#region protected methods

		protected void OnDoDiag(EventArgs e)
		{
			// With no subscriber, a click on Start does nothing.
			if (DoDiag != null)
				DoDiag(this, e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// apply traits
			BannerTraits tBanner = new BannerTraits();
			tBanner.ApplyTo(bannerDiag);

			FieldSetTraits fs = new FieldSetTraits();
			fs.ApplyTo(panelDiag);

			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo(buttonStart);

			ListViewTraits traits = new ListViewTraits();
			traits.ApplyTo(listViewDiag);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The prompter is disposed only if Prompter was ever read.
				if (prompter != null)
					prompter.Dispose();
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region helpers

		private delegate void SetItemsMethod(IMainFrameDiagItemSet items);

		private void SetItemsOperation(IMainFrameDiagItemSet items)
		{
			DetailedListViewItemTraits itemTraits = new DetailedListViewItemTraits();
			listViewDiag.BeginUpdate();
			listViewDiag.Items.Clear();
			// A null set leaves the list empty, because the old rows were cleared just before.
			for (int i = 0; items != null && i < items.Count; i++)
			{
				// The first column is empty and holds only the check box.
				ListViewItem row = new ListViewItem(string.Empty);
				row.SubItems.Add(items[i].TestType);
				row.SubItems.Add(items[i].TestStatus);
				// The check box shows the item's Enable flag, and GetItems reads it back from
				// here.
				row.Checked = items[i].Enable;
				itemTraits.ApplyTo(row);
				listViewDiag.Items.Add(row);
			}
			listViewDiag.EndUpdate();
		}

		private void buttonStart_Click(object sender, EventArgs e)
		{
			OnDoDiag(EventArgs.Empty);
		}

		#endregion

		#region UI management

		/// <summary>
		/// Replaces the designer texts with catalog strings.
		/// </summary>
		private void InitializeMessageString()
		{
			// The catalog strings replace the designer's placeholder texts on the banner, the
			// button and both column headers.
			bannerDiag.Text = ProfileMessageCatalog.GetString("MainFrameDiagTitle");
			buttonStart.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestStart");
			TestType.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestItemCaption");
			TestStatus.Text = ProfileMessageCatalog.GetString("SlotConfigurationColumnHeaderStatus");
		}

		#endregion

		#region members

		/// <summary>
		/// Held as the concrete form so Dispose can be called on it, while callers only see the
		/// prompter interface.
		/// </summary>
		private AgN1258ASelectorDiagPrompterForm prompter;

		private Panel panelDiag;
		private Button buttonStart;
		private ListView listViewDiag;
		private ColumnHeader EmptyForCb;
		private ColumnHeader TestType;
		private ColumnHeader TestStatus;
		private Label bannerDiag;
		private System.ComponentModel.Container components = null;

		#endregion

		#region component designer generated code

		private void InitializeComponent()
		{
			this.panelDiag = new System.Windows.Forms.Panel();
			this.buttonStart = new System.Windows.Forms.Button();
			this.listViewDiag = new System.Windows.Forms.ListView();
			this.EmptyForCb = new System.Windows.Forms.ColumnHeader();
			this.TestType = new System.Windows.Forms.ColumnHeader();
			this.TestStatus = new System.Windows.Forms.ColumnHeader();
			this.bannerDiag = new System.Windows.Forms.Label();
			this.panelDiag.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDiag
			// 
			this.panelDiag.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.panelDiag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelDiag.Controls.Add(this.buttonStart);
			this.panelDiag.Controls.Add(this.listViewDiag);
			this.panelDiag.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelDiag.Location = new System.Drawing.Point(8, 32);
			this.panelDiag.Name = "panelDiag";
			this.panelDiag.Size = new System.Drawing.Size(688, 232);
			this.panelDiag.TabIndex = 1;
			// 
			// buttonStart
			// 
			this.buttonStart.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonStart.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonStart.Location = new System.Drawing.Point(594, 172);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(80, 48);
			this.buttonStart.TabIndex = 3;
			this.buttonStart.Text = "&Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// listViewDiag
			// 
			this.listViewDiag.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.listViewDiag.CheckBoxes = true;
			this.listViewDiag.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.EmptyForCb,
																						   this.TestType,
																						   this.TestStatus});
			this.listViewDiag.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewDiag.FullRowSelect = true;
			this.listViewDiag.GridLines = true;
			this.listViewDiag.HideSelection = false;
			this.listViewDiag.Location = new System.Drawing.Point(8, 8);
			this.listViewDiag.Name = "listViewDiag";
			this.listViewDiag.Size = new System.Drawing.Size(578, 212);
			this.listViewDiag.TabIndex = 0;
			this.listViewDiag.View = System.Windows.Forms.View.Details;
			// 
			// EmptyForCb
			// 
			this.EmptyForCb.Text = "";
			this.EmptyForCb.Width = 24;
			// 
			// TestType
			// 
			this.TestType.Text = "Item";
			this.TestType.Width = 360;
			// 
			// TestStatus
			// 
			this.TestStatus.Text = "Status";
			this.TestStatus.Width = 160;
			// 
			// bannerDiag
			// 
			this.bannerDiag.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
			this.bannerDiag.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.bannerDiag.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bannerDiag.Location = new System.Drawing.Point(8, 8);
			this.bannerDiag.Name = "bannerDiag";
			this.bannerDiag.Size = new System.Drawing.Size(688, 24);
			this.bannerDiag.TabIndex = 0;
			this.bannerDiag.Text = "Diagnosis";
			this.bannerDiag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MainFrameDiagPane
			// 
			this.Controls.Add(this.panelDiag);
			this.Controls.Add(this.bannerDiag);
			this.Name = "MainFrameDiagPane";
			this.Size = new System.Drawing.Size(720, 296);
			this.panelDiag.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
