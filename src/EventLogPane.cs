/*
 * Displays event log records as rows in a six-column list and hands every user action to
 * subscribers of its Do events, without fetching or sorting on its own. Each row carries its
 * EventLogItem in Tag, and the comparer reads that record back instead of the row texts. A column
 * click only reports the column through DoSortByColumn, so the order changes when the subscriber
 * calls Sort. RefreshButtonEnable may be set from another thread, while the other members run on
 * the UI thread.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Shows the event log records handed over by UpdateView, which adds them to the rows already
	/// shown. Refresh asks for the records that arrived since, Clear empties the list, and a column
	/// click asks for a sort by that column.
	/// </summary>
	public class EventLogPane : UserControl, IEventLogPane
	{
		#region nested class

		/// <summary>
		/// Orders rows by one column; the time column by the record's time, the others by text.
		/// </summary>
		private class EventLogItemComparer : IComparer
		{
			private int column;
			private bool isAscending;

			public EventLogItemComparer(int column, bool isAscending)
			{
				this.column = column;
				this.isAscending = isAscending;
			}

			public int Compare(object o1, object o2)
			{
				// The cast works for rows built by UpdateView, whose Tag is the record itself.
				EventLogItem item1 = (EventLogItem)((ListViewItem)o1).Tag;
				EventLogItem item2 = (EventLogItem)((ListViewItem)o2).Tag;
				// Column 0 compares the records' Time values; any other column compares the string
				// at that index of ToStringArray, which is the array UpdateView builds the row
				// from, so column index and array position line up.
				int result = (column == 0)
					? item1.Time.CompareTo(item2.Time)
					: string.Compare(item1.ToStringArray()[column], item2.ToStringArray()[column], StringComparison.CurrentCulture);
				// A descending sort negates the result; a comparison of 1 becomes -1 and the rows
				// swap.
				return isAscending ? result : -result;
			}
		}

		#endregion

		#region events

		public event EventHandler DoInitializeData;
		public event EventHandler DoRefresh;
		public event EventHandler DoClear;
		public event ColumnClickEventHandler DoSortByColumn;

		#endregion

		#region constructors

		public EventLogPane()
		{
			InitializeComponent();
		}

		#endregion

		#region public properties

		/// <summary>
		/// The reader thread sets this; the button follows on the UI thread. BeginInvoke is used,
		/// because the reader holds the controller's lock while it sets this.
		/// </summary>
		public bool RefreshButtonEnable
		{
			get { return refreshButtonEnable; }
			set
			{
				refreshButtonEnable = value;
				// Before the handle exists there is no UI thread to post to, so the button is set
				// directly; the field is volatile so the posted call reads the latest value.
				if (IsHandleCreated && InvokeRequired)
					BeginInvoke(new MethodInvoker(ArrangeRefreshButton));
				else if (!IsDisposed)
					ArrangeRefreshButton();
			}
		}

		public bool IsPaneEnable
		{
			// A pane that is hidden or disabled counts as not enabled.
			get { return Enabled && Visible; }
		}

		#endregion

		#region public methods

		/// <summary>
		/// Adds a row for each item; null adds nothing. The rows keep the current sort order.
		/// </summary>
		public void UpdateView(EventLogItem[] items)
		{
			if (items == null)
				return;
			DetailedListViewItemTraits itemTraits = new DetailedListViewItemTraits();
			listViewLog.BeginUpdate();
			foreach (EventLogItem logItem in items)
			{
				// The row's columns come from ToStringArray in order, matching the six headers.
				ListViewItem row = new ListViewItem(logItem.ToStringArray());
				row.Tag = logItem;
				itemTraits.ApplyTo(row);
				listViewLog.Items.Add(row);
			}
			// Reapplies the current sorter so the new rows take their place in it.
			listViewLog.Sort();
			listViewLog.EndUpdate();
		}

		/// <summary>
		/// Sorts the rows now and keeps the order for rows added later.
		/// </summary>
		public void Sort(int column, bool isAscending)
		{
			listViewLog.ListViewItemSorter = new EventLogItemComparer(column, isAscending);
			listViewLog.Sort();
		}

		#endregion

		#region protected methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			ButtonTraits buttonTraits = new ButtonTraits();
			buttonTraits.ApplyTo(buttonRefresh);
			buttonTraits.ApplyTo(buttonClear);

			ListViewTraits traits = new ListViewTraits();
			traits.ApplyTo(listViewLog);
		}

		/// <summary>
		/// The records are asked for the first time the pane is shown.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// The flag is set before the event is raised, so DoInitializeData fires once even if a
			// handler hides and shows the pane again.
			if (Visible && !initialized)
			{
				initialized = true;
				if (DoInitializeData != null)
					DoInitializeData(this, EventArgs.Empty);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region helpers

		private void ArrangeRefreshButton()
		{
			// The posted call can arrive after the pane is disposed, so the check is repeated
			// here.
			if (!IsDisposed)
				buttonRefresh.Enabled = refreshButtonEnable;
		}

		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			if (DoRefresh != null)
				DoRefresh(this, e);
		}

		/// <summary>
		/// Empties the list; the records already handed over are not shown again.
		/// </summary>
		private void buttonClear_Click(object sender, EventArgs e)
		{
			// The list is emptied before DoClear, so subscribers see an empty pane.
			listViewLog.Items.Clear();
			if (DoClear != null)
				DoClear(this, e);
		}

		private void listViewLog_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (DoSortByColumn != null)
				DoSortByColumn(this, e);
		}

		#endregion

		#region members

		/// <summary>
		/// Starts true, so Refresh is enabled until the reader sets otherwise from its own thread.
		/// </summary>
		private volatile bool refreshButtonEnable = true;
		private bool initialized;

		private ListView listViewLog;
		private ColumnHeader columnTime;
		private ColumnHeader columnMessage;
		private ColumnHeader columnId;
		private ColumnHeader columnProcess;
		private ColumnHeader columnUser;
		private ColumnHeader columnHost;
		private Button buttonRefresh;
		private Button buttonClear;
		private System.ComponentModel.Container components = null;

		#endregion

		#region component designer generated code

		private void InitializeComponent()
		{
			this.listViewLog = new System.Windows.Forms.ListView();
			this.columnTime = new System.Windows.Forms.ColumnHeader();
			this.columnMessage = new System.Windows.Forms.ColumnHeader();
			this.columnId = new System.Windows.Forms.ColumnHeader();
			this.columnProcess = new System.Windows.Forms.ColumnHeader();
			this.columnUser = new System.Windows.Forms.ColumnHeader();
			this.columnHost = new System.Windows.Forms.ColumnHeader();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// listViewLog
			// 
			this.listViewLog.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnTime,
																						  this.columnMessage,
																						  this.columnId,
																						  this.columnProcess,
																						  this.columnUser,
																						  this.columnHost});
			this.listViewLog.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewLog.FullRowSelect = true;
			this.listViewLog.GridLines = true;
			this.listViewLog.HideSelection = false;
			this.listViewLog.Location = new System.Drawing.Point(8, 8);
			this.listViewLog.Name = "listViewLog";
			this.listViewLog.Size = new System.Drawing.Size(696, 345);
			this.listViewLog.TabIndex = 0;
			this.listViewLog.View = System.Windows.Forms.View.Details;
			this.listViewLog.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewLog_ColumnClick);
			// 
			// columnTime
			// 
			this.columnTime.Text = "Time";
			this.columnTime.Width = 150;
			// 
			// columnMessage
			// 
			this.columnMessage.Text = "Message";
			this.columnMessage.Width = 300;
			// 
			// columnId
			// 
			this.columnId.Text = "ID";
			this.columnId.Width = 48;
			// 
			// columnProcess
			// 
			this.columnProcess.Text = "Process";
			this.columnProcess.Width = 80;
			// 
			// columnUser
			// 
			this.columnUser.Text = "User";
			this.columnUser.Width = 64;
			// 
			// columnHost
			// 
			this.columnHost.Text = "Host";
			this.columnHost.Width = 80;
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonRefresh.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonRefresh.Location = new System.Drawing.Point(520, 361);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(88, 40);
			this.buttonRefresh.TabIndex = 1;
			this.buttonRefresh.Text = "&Refresh";
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// buttonClear
			// 
			this.buttonClear.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.buttonClear.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonClear.Location = new System.Drawing.Point(616, 361);
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Size = new System.Drawing.Size(88, 40);
			this.buttonClear.TabIndex = 2;
			this.buttonClear.Text = "&Clear";
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// EventLogPane
			// 
			this.Controls.Add(this.listViewLog);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.buttonClear);
			this.Name = "EventLogPane";
			this.Size = new System.Drawing.Size(712, 409);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
