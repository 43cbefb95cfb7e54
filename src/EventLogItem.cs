/*
 * Wraps one log record for the event log view, building its six column strings once in the
 * constructor and returning that same array from ToStringArray. Equality compares the wrapped
 * record by reference, so two items are equal only when they hold the same record object.
 */
using System;

using Agilent.BELDEREX.Logging.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
	/// <summary>
	/// An entry of the event log view.
	/// </summary>
	public class EventLogItem {

		#region Private fields
		private LogRecord record;
		private string[] allItems = null;
		#endregion	// Private fields

		#region Constructor
		public EventLogItem( LogRecord record ) {
			if( record == null ) {
				throw new ArgumentNullException();
			}
			this.record = record;
			// A message id of 0 gives an empty cell rather than "0".
			this.allItems = new string[]{
											record.IssuedTime.ToString(),
											record.NlsMessageValue,
											( record.NlsMessageId == 0 ? string.Empty : record.NlsMessageId.ToString() ),
											record.ProcessName,
											record.UserName,
											record.HostName
										};
		}
		#endregion	// Constructor

		#region Properties
		public LogRecord Record {
			get {
				return this.record;
			}
		}
		public DateTime Time {
			get {
				return this.record.IssuedTime;
			}
		}
		#endregion	// Properties

		#region Public Methods
		public string[] ToStringArray() {
			// The same array is returned on every call, so a caller's changes to it show up in
			// later calls.
			return this.allItems;
		}
		#endregion	// Public Methods

		#region Methods for System.Object

		public override bool Equals( object obj ) {
			if( obj is EventLogItem ) {
				EventLogItem logItem = (EventLogItem)obj;
				return( (object)this.record == (object)logItem.Record );
			}
			return false;
		}

		public override int GetHashCode() {
			return this.record.GetHashCode();
		}

		#endregion
	}
}
