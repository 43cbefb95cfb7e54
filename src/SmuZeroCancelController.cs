/*
 * Connects a zero-cancel model to its pane. Pane events for measure, abort, selection and the
 * full-range check call into the model. The model's StateChanged, wrapped in an AsyncEvent,
 * rebuilds the pane's item list and raises the out-of-process event. The availableItems array is
 * refreshed on every rebuild and indexed directly by the pane's checked and selected indices, so
 * the pane's order must match it. The integration-time field reads and writes the selected item
 * through a descriptor proxy, and most state changes lock on the controller.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Applications;

namespace Agilent.BELDEREX.Profile {
	public class SmuZeroCancelController : MultiAutoRefHolder {
		public event EventHandler stateChangedUnderProcess;
		public event EventHandler stateChangedOutOfProcess;

		/// <summary>
		/// Wraps the model's StateChanged; its Asserted handler is RefreshGui.
		/// </summary>
		private AsyncEvent stateChanged;
		private ISmuZeroCancel abs;
		private ISmuZeroCancelPane gui;
		private IMessenger messenger;
		private ISmuZeroCancelIndicator indicator;
		/// <summary>
		/// Stays null until the pane reports a selection; the integration-time proxy callbacks do
		/// nothing or return null while it is null.
		/// </summary>
		private ISmuZeroCancelItem selectedItem;
		private ISmuZeroCancelItem[] availableItems;
		private AutoRef integTimesRef;
		/// <summary>
		/// These hold references to the selected item's integration-time set and to each of its
		/// descriptors; they are replaced on every selection change and disposed in Dispose.
		/// </summary>
		private AutoRef[] integTimeRefs;
		private IDescriptorFieldCoordinator integTimeCoord;

		public SmuZeroCancelController(
			ISmuZeroCancel abs,
			ISmuZeroCancelPane gui
		): base(abs) {
			if (null == abs || null == gui) {
				throw new ArgumentNullException();
			}
			// Both events start with the empty Fallback, so raising them later never meets a null
			// delegate, even with no subscriber.
			stateChangedUnderProcess = Fallback;
			stateChangedOutOfProcess = Fallback;
			this.abs = abs;
			this.gui = gui;
			this.gui.MeasureRequested += this.gui_MeasureRequested;
			this.gui.AbortRequested += this.gui_AbortRequested;
			this.gui.SelectedItemChanged += this.gui_SelectedItemChanged;
			this.gui.FullRangeCheckChanged += this.gui_FullRangeCheckChanged;
			this.stateChanged = new AsyncEvent(abs.StateChanged);
			stateChanged.Asserted += this.RefreshGui;
			this.selectedItem = null;
			this.availableItems = null;
			this.integTimesRef = null;
			this.integTimeRefs = null;
			// The pane is cast to Control here, so a pane that is not a Control makes the
			// constructor throw InvalidCastException.
			this.messenger = new DefaultMessenger((Control)gui, true);
			this.indicator = null;
			this.integTimeCoord = this.gui.IntegTimeCoordinator;
			this.integTimeCoord.Messenger = this.messenger;
			// The proxy gets the setter, the getter and the candidate source; the other two slots
			// are left null.
			this.integTimeCoord.Proxy = new DescriptorProxy(
				this.SetIntegTimeValue,
				this.GetIntegTimeValue,
				null,
				null,
				this.GetIntegTimeCandidates
			);
			// Runs last, after every handler and the proxy are in place.
			this.Initialize();
		}

		public event EventHandler DoChangeStateUnderProcess {
			add { this.stateChangedUnderProcess += value; }
			remove { this.stateChangedUnderProcess -= value; }
		}

		public event EventHandler DoChangeStateOutOfProcess {
			add { this.stateChangedOutOfProcess += value; }
			remove { this.stateChangedOutOfProcess -= value; }
		}

		/// <summary>
		/// Syncs the indicator's Applied flag at once, so a newly attached indicator shows the
		/// current state.
		/// </summary>
		public void SetIndicator(ISmuZeroCancelIndicator indicator) {
			this.indicator = indicator;
			if (null != indicator) {
				this.indicator.Applied = this.IsAppliedItem();
			}
		}

		/// <summary>
		/// Each item is applied if its index is checked and omitted otherwise. Example: with 3
		/// items and checked indices {0, 2}, items 0 and 2 are applied and item 1 is omitted.
		/// </summary>
		public void ApplyZeroCancel() {
			lock(this) {
				int m = availableItems.Length;
				int[] checkedIndices = gui.GetCheckedIndices();
				for (int i = 0; i < m; i++) {
					if (-1 < Array.IndexOf(checkedIndices, i)) {
						availableItems[i].Apply();
					}
					else {
						availableItems[i].Omit();
					}
				}
				if (null != indicator) {
					indicator.Applied = this.IsAppliedItem();
				}
			}
		}

		public void UpdateUI() {
			// The list is not rebuilt while a measurement is running.
			if (!abs.Measuring) {
				this.Initialize();
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				this.stateChanged.Dispose();
				if (null != this.integTimesRef) {
					this.integTimesRef.Dispose();
				}
				if (null != this.integTimeRefs) {
					AutoRef.DisposeArray(this.integTimeRefs);
				}
			}
			base.Dispose(disposing);
		}

		private void Initialize() {
			this.Refresh();
			try {
				this.abs.ThrowRuntimeException();
			}
			catch (OfflineOperationException) {
				gui.Enabled = false;
			}
		}

		private void Refresh() {
			lock(this) {
				this.RenewAutoRefs(this.abs);
				this.availableItems = abs.GetAvailableItems();
				// Wrappers are built in the same order as availableItems, so pane index i refers
				// to availableItems[i].
				OffsetCancelItem[] offsetCancelItems = new OffsetCancelItem[availableItems.Length];
				for (int i = 0; i < offsetCancelItems.Length; i++) {
					this.AddAutoRef(this.availableItems[i]);
					offsetCancelItems[i] = new OffsetCancelItem(availableItems[i]);
				}
				gui.Refresh(offsetCancelItems);
			}
		}

		/// <summary>
		/// True if at least one item is applied; an empty array gives false.
		/// </summary>
		private bool IsAppliedItem() {
			for (int i = 0; i < this.availableItems.Length; i++) {
				if (this.availableItems[i].Applied) {
					return true;
				}
			}
			return false;
		}

		private void RefreshGui(object sender, EventArgs e) {
			this.Refresh();
			try {
				this.abs.ThrowRuntimeException();
			}
			catch (NlsException ne) {
				this.messenger.Notify(ne);
			}
			this.stateChangedOutOfProcess(this, EventArgs.Empty);
		}

		private void gui_MeasureRequested(object sender, EventArgs e) {
			lock(this) {
				int[] checkedIndices = this.gui.GetCheckedIndices();
				for (int i = 0; i < this.availableItems.Length; i++) {
					// Marks each item as subjected or not before Measure; the under-process event
					// fires only if Measure returns true.
					this.availableItems[i].Subjected = (-1 < Array.IndexOf(checkedIndices, i));
				}
				if (abs.Measure()) {
					this.stateChangedUnderProcess(this, EventArgs.Empty);
				}
			}
		}

		private void gui_AbortRequested(object sender, EventArgs e) {
			this.abs.Abort();
		}

		private void gui_SelectedItemChanged(object sender, EventArgs e) {
			lock(this) {
				int[] selectedIndices = this.gui.GetSelectedIndices();
				if (0 < selectedIndices.Length) {
					// Only the first selected index is used when several are selected.
					this.selectedItem = this.availableItems[selectedIndices[0]];
					// The references to the previous selection's integration times are released first.
					if (null != this.integTimesRef) {
						this.integTimesRef.Dispose();
					}
					if (null != this.integTimeRefs) {
						AutoRef.DisposeArray(this.integTimeRefs);
					}
					this.integTimesRef = new AutoRef(this.selectedItem.IntegTimes);
					IDescriptor[] integTimes = this.selectedItem.IntegTimes.ToArray();
					this.integTimeRefs = AutoRef.CreateArray(integTimes);
					((IDescriptorProxyManip)this.integTimeCoord.Proxy).AssertValueChange();
					this.gui.IntegTimeEnabled = true;
					if (this.selectedItem is IAsHrSmuIOffsetCancelItem) {
						// The handler is detached while the checkbox is set from code, so the
						// change is not written back to the item.
						this.gui.FullRangeCheckChanged -= this.gui_FullRangeCheckChanged;
						// A checked box means full range, so it is the inverse of
						// Omitting1pARange.
						this.gui.FullRangeChecked = !(this.selectedItem as IAsHrSmuIOffsetCancelItem).Omitting1pARange;
						this.gui.FullRangeCheckChanged += this.gui_FullRangeCheckChanged;
						this.gui.FullRangeEnabled = true;
					}
					else {
						this.gui.FullRangeEnabled = false;
					}
				}
				else {
					this.gui.IntegTimeEnabled = false;
					this.gui.FullRangeEnabled = false;
				}
			}
		}

		private void gui_FullRangeCheckChanged(object sender, EventArgs e) {
			lock(this) {
				if (this.selectedItem is IAsHrSmuIOffsetCancelItem) {
					(this.selectedItem as IAsHrSmuIOffsetCancelItem).Omitting1pARange = !this.gui.FullRangeChecked;
				}
			}
		}

		private void SetIntegTimeValue(IDescriptor dsc) {
			if (null != this.selectedItem) {
				this.selectedItem.IntegTime = dsc;
			}
		}

		private IDescriptor GetIntegTimeValue() {
			if (null != this.selectedItem) {
				return this.selectedItem.IntegTime;
			}
			return null;
		}

		private IDescriptorSet GetIntegTimeCandidates() {
			if (null != this.selectedItem) {
				return this.selectedItem.IntegTimes;
			}
			return null;
		}

		/// <summary>
		/// A no-op handler that keeps both events non-null.
		/// </summary>
		private static void Fallback(object sender, EventArgs e) {
		}
	}
}
