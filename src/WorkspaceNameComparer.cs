/*
 * Orders WorkspaceInfo objects by Name using culture-sensitive string.Compare, so Array.Sort can
 * arrange the workspace catalog alphabetically.
 */
using System.Collections;

namespace Agilent.BELDEREX.Profile {

	/// <summary>
	///  comparer for sort by name
	/// </summary>
	public class WorkspaceNameComparer : IComparer {
		public int Compare( object o1, object o2 ) {

			return string.Compare( ((Agilent.BELDEREX.Workspace.ServiceInterface.WorkspaceInfo)o1).Name, ((Agilent.BELDEREX.Workspace.ServiceInterface.WorkspaceInfo)o2).Name );
		}
	}

}
