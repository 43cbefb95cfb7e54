/*
 * Carries one workspace's info to click event handlers; it is fixed at construction and may be
 * null.
 */
using System;

using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	public class WorkspaceInfoEventArgs : EventArgs
	{
		private WorkspaceInfo wsinfo;

		public WorkspaceInfo WorkspaceInfo
		{
			get
			{
				return wsinfo;
			}
		}

		public WorkspaceInfoEventArgs(WorkspaceInfo argWs)
		{
			wsinfo = argWs;
		}

	}
}
