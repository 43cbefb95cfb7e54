/*
 * Event log view contract: the view raises initialize, refresh, clear and column-sort events, and
 * the controller answers by pushing items and sort orders back.
 */
using System;

namespace Agilent.BELDEREX.Profile
{
    public interface IEventLogPane
    {
        void UpdateView(EventLogItem[] items);

        /// <summary>
        /// The column index comes from the ColumnClickEventArgs carried by DoSortByColumn.
        /// </summary>
        void Sort(int column, bool isAscending);

        bool RefreshButtonEnable { get; set; }

        bool IsPaneEnable { get; }

        #region Events
        event EventHandler DoInitializeData;
        event EventHandler DoRefresh;
        event EventHandler DoClear;
        event System.Windows.Forms.ColumnClickEventHandler DoSortByColumn;
        #endregion
    }
}
