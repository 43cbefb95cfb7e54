/*
 * Reads log records on a low-priority background thread into a mutex-guarded buffer and hands them
 * to the event log pane when a refresh is requested. The constructor wires the pane's events and
 * starts the thread last, through Initialize. The thread calls ReadToEnd once, then polls Read
 * with a two-second span; each stored batch turns the refresh button on, and DoRefresh drains the
 * buffer into the pane and turns it off. Dispose clears the loop flag and joins the thread before
 * closing the reader and mutex.
 */
using System;
using System.Threading;
using System.Collections;
using System.Diagnostics;

using Agilent.BELDEREX.Logging.ServiceInterface;
using Agilent.BELDEREX.Profile;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile {
	/// <summary>
	/// Presenter class of EventLog.
	/// </summary>
	public class EventLogController : SingleAutoRefHolder, IMessaging {
		public EventLogController( IEventLogPane argUI,ILogReader argReader ) : base( argReader ) {
			if( argUI == null || argReader == null ) {
				throw new ArgumentException( "Insufficient Arguments." );
			}
			this.timeFormat = ProfileMessageCatalog.GetString( "EventLogTimeFormat" );
			this.threadContinue = true;

			this.mutex = new Mutex();
			this.pane = argUI;
			// The pane must be a Control: the as-cast gives null otherwise, and calling FindForm
			// on it throws NullReferenceException.
			this.messageDialog = new MessageDialog( ( this.pane as System.Windows.Forms.Control ).FindForm() );
			this.reader = argReader;

			this.pane.DoInitializeData += new EventHandler( this.requestedInitializeData );
			this.pane.DoRefresh += new EventHandler( this.clickRefresh );
			this.pane.DoClear += new EventHandler( this.clickClear );
			this.pane.DoSortByColumn	+= new System.Windows.Forms.ColumnClickEventHandler( this.requestedSortByColumn );

			// Runs after every field and handler is set, because the thread it starts uses the
			// reader, the mutex and the pane at once.
			this.Initialize();
		}

		/// <summary>
		/// Occurs when read task starts.
		/// </summary>
		public event EventHandler DoChangeStateUnderProcess;
		/// <summary>
		/// Occurs when read task finishes.
		/// </summary>
		public event EventHandler DoChangeStateOutOfProcess;

		private IEventLogPane pane;
		private ILogReader reader;
		private static readonly TimeSpan readSpan = TimeSpan.FromSeconds( 2.0 );
		private static readonly ThreadPriority readTaskPriority = ThreadPriority.Lowest;

		private IMessenger messageDialog;
		private string timeFormat = string.Empty;
		private int lastClickedColumn = 0;
		private bool lastAscendingOrder = true;

		/// <summary>
		/// Thread for logging reading process.
		/// </summary>
		private Thread readTask = new Thread( Fallback );
		/// <summary>
		/// Flag for thread stop.
		/// (volatile)
		/// </summary>
		private volatile bool threadContinue = true;

		private Mutex mutex;
		private ArrayList logRepository = new ArrayList();

		public void SetMessenger( IMessenger messenger ) {
			this.messageDialog = messenger;
		}

		protected override void Dispose( bool disposing ) {
			// Clearing the flag first lets the loop stop at its next check, so the Join below can
			// return once any pending read ends.
			this.threadContinue = false;
			if( disposing ) {
				if( this.readTask.IsAlive ) {
					try {
						this.readTask.Join();
					}
					catch( ThreadStateException ) { }
				}
				this.reader.Close();
				this.mutex.Close();
				this.messageDialog = null;
			}
			base.Dispose( disposing );
		}

		public void Refresh() {
			if( this.pane == null ) {
				return;
			}
			this.DoRefresh();
		}

		private void requestedInitializeData( object sender, EventArgs e ) {
			this.DoRefresh();
		}

		private void requestedSortByColumn( object sender, System.Windows.Forms.ColumnClickEventArgs e ) {
			// Ascending unless the same column is clicked again while ascending; clicking column 2
			// three times sorts ascending, descending, then ascending.
			bool isAscending = ( this.lastClickedColumn != e.Column || !this.lastAscendingOrder );
			this.pane.Sort( e.Column, isAscending );

			this.lastClickedColumn = e.Column;
			this.lastAscendingOrder = isAscending;
		}

		private void clickRefresh( object sender, EventArgs e ) {
			this.DoRefresh();
		}

		private void clickClear( object sender, EventArgs e ) {
			this.DoClear();
		}

		#region Private Methods

		private void UpdateData() {
			EventLogItem[] newData = readFromRepository();
			this.pane.UpdateView( newData );
		}

		private void DoRefresh() {
			// Read once so the start and end events are raised as a pair even if the pane's state
			// changes during the refresh.
			bool paneEnable = this.pane.IsPaneEnable;
			if( paneEnable ) {
				this.pane.RefreshButtonEnable = false;
				if( this.DoChangeStateUnderProcess != null ) {
					this.DoChangeStateUnderProcess( this, new EventArgs() ) ;
				}
			}
			System.Windows.Forms.Cursor preCursor = System.Windows.Forms.Cursor.Current;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			try {
				// The view returns to column 0 ascending and the remembered state matches it, so a
				// following click on column 0 sorts descending.
				this.pane.Sort( 0, true );
				this.UpdateData();

				this.lastClickedColumn = 0;
				this.lastAscendingOrder = true;
			}
			finally {
				System.Windows.Forms.Cursor.Current = preCursor;
			}

			if( paneEnable && this.DoChangeStateOutOfProcess != null ) {
				this.DoChangeStateOutOfProcess( this, new EventArgs() );
			}
		}

		private void DoClear() {
		}

		private void Initialize() {
			this.logRepository.Clear();
			this.pane.RefreshButtonEnable = false;
			this.readTask = new Thread( this.ReadThreadOperation );
			this.readTask.Priority = readTaskPriority;
			this.readTask.Start();
		}

		private void ReadThreadOperation() {
			// Cleared after the first pass even if that read throws, so ReadToEnd is tried only
			// once.
			bool isFirst = true;

			LogRecord[] records = null;
			while( this.threadContinue ) {
				records = null;
				try {
					// read logging data
					if( isFirst ) {
						records = this.reader.ReadToEnd();
					}
					else {
						records = this.reader.Read( readSpan );
					}
				}
				catch( LogReaderTimeoutException ) {
					// A timeout just starts the next pass unless Dispose has cleared the flag.
					if( !this.threadContinue ) {
						break;
					}
				}
				catch( Nls.NlsException nlsEx ) {
					messageDialog.Notify( nlsEx );
				}
				catch( ObjectDisposedException ) {
					// A closed reader or an unloaded domain ends the thread instead of looping.
					break;
				}
				catch( AppDomainUnloadedException ) {
					break;
				}
				catch( Exception ex ) {
					messageDialog.Notify( ex );
				}
				if( records != null ) {
					this.writeToRepository( records, isFirst );
				}
				if( isFirst ) {
					isFirst = false;
				}
			}
		}

		private void writeToRepository( LogRecord[] records, bool isFirst ) {

			try {
				this.mutex.WaitOne();

				for( int i = 0; i < records.Length; i++ ) {
					// The first batch is appended in order; each later record is inserted at the
					// front, so a later batch A, B ends up as B, A ahead of older items.
					if( isFirst ) {
						this.logRepository.Add( new EventLogItem( records[i] ) );
					}
					else {
						this.logRepository.Insert( 0, new EventLogItem( records[i] ) );
					}
				}
				if( logRepository.Count > 0 && !this.pane.RefreshButtonEnable ) {
					this.pane.RefreshButtonEnable = true;
				}
			}
			finally {
				this.mutex.ReleaseMutex();
			}

		}

		private EventLogItem[] readFromRepository() {
			try {
				this.mutex.WaitOne();

				// With nothing buffered the result is null, not an empty array, and that null goes
				// to UpdateView.
				if( this.logRepository.Count > 0 ) {
					EventLogItem[] eveLogs = (EventLogItem[])this.logRepository.ToArray( typeof( EventLogItem ) );
					// Emptying the buffer after copying means each record reaches the pane only
					// once.
					this.logRepository.Clear();
					if( this.pane.RefreshButtonEnable ) {
						this.pane.RefreshButtonEnable = false;
					}
					return eveLogs;
				}
				return null;
			}
			finally {
				this.mutex.ReleaseMutex();
			}

		}

		private static void Fallback() { }

		#endregion	// Private Methods

	}
}
