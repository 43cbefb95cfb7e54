/*
 * Event data carrying one workspace Guid, fixed at construction and read-only.
 */
using System;

namespace Agilent.BELDEREX.Profile {
	public class WorkspaceEventArgs : EventArgs {
		private Guid guid = Guid.Empty;
		public Guid Guid {
			get { return this.guid; }
		}
		public WorkspaceEventArgs( Guid argGuid ) {
			this.guid = argGuid;
		}
	}
}
