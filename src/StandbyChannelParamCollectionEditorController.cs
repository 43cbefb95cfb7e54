using System;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// A controller of the editor of standby channel parameters.
    /// This treats IStandbyChannelParamCollectionEditPane as its view.
    /// </summary>
    public class StandbyChannelParamCollectionEditorController
        : ParamCollectionEditController, IItemizing, IMessaging
    {
        #region Field

        /// <summary>
        /// An event of changing StandbyParam.Standby.
        /// It is forwarded from this class's editors.
        /// </summary>
        public event EventHandler StandbyChanged;

        /// <summary>
        /// A holding definition of standby channels.
        /// </summary>
        private IStandbyChannelDefinition definition;

        /// <summary>
        /// A parepherary fields of this class.
        /// </summary>
        private IStandbyChannelParamCollectionEditPane pane;
        private IStandbyChannelParamEditorCollection editors;
        private IMessenger messenger;

        #endregion

        #region Initialize

        /// <summary>
        /// A constructor.
        /// </summary>
        /// <param name="definition">A holding definition of standby channels.</param>
        /// <param name="pane">A pane of a parameter editor collection.</param>
        /// <exception cref="System.ArgumentNullException"></exception>
        public StandbyChannelParamCollectionEditorController(
            IStandbyChannelDefinition definition,
            IStandbyChannelParamCollectionEditPane pane)
            : base(definition)
        {
            #region Assertion

            // Both arguments are checked before any field is set, so a failed construction never
            // subscribes to pane or editor events.
            if (definition == null)
            {
                throw new ArgumentNullException();
            }
            if (pane == null)
            {
                throw new ArgumentNullException();
            }

            #endregion

            // Fields
            this.definition = definition;
            this.pane = pane;
            // The editor collection is taken from the pane once; every later handler and the
            // Refresh loop work on this same collection.
            this.editors = pane.Editors;

            // UI by default
            this.pane.Add_Enabled = false;
            this.pane.Delete_Enabled = false;
            this.pane.Up_Enabled = false;
            this.pane.Down_Enabled = false;

            // Imbedding events
            this.pane.SortItem += new ParamEditSortEventHandler(pane_SortItem);
            // Editor events are handled here so that row selection drives the buttons, a duplicate
            // unit is swapped away and the note label follows each row's CanStandby.
            this.editors.Item_Clicked +=
                new ParamEditEventHandler(editors_Item_Clicked);
            this.editors.UnitChanged +=
                new TextChangeEventHandler(editors_UnitChanged);
            this.editors.StandbyChanged +=
                new EventHandler(editors_StandbyChanged);
            this.editors.CanStandbyChanged +=
                new EventHandler(editors_CanStandbyChanged);
            
            // Messenger by default
            this.messenger = new MessageDialog();

            // Event registration
            this.StandbyChanged += new EventHandler(Fallback);
        }

        #endregion

        #region Method

        /// <summary>
        /// A refresh method.
        /// This should be invoked in advance of the first display of a
        /// pane instance.
        /// </summary>
        public void Refresh()
        {
            // Existing editors are reused in place and only the surplus is created or removed, so
            // a definition of 3 channels shown in 5 rows keeps rows 0-2 and drops rows 4 and 3.
            int count = this.definition.Count;
            for (int i = 0; i < count; i++)
            {
                StandbyChannelParamProxy proxy =
                    new StandbyChannelParamProxy(this.definition[i]);
                if (i < this.editors.Count)
                {
                    // Editor Reuse
                    this.editors[i].Proxy = proxy;                                 // Reuse editor
                    // A reused row is deselected because after Refresh no row is treated as
                    // selected and UpdateButtonEnabled(-1) turns off Delete, Up and Down.
                    this.editors[i].Selected = false;
                }
                else
                {
                    // Editor Creation
                    this.AddItem(proxy);
                }
            }
            // Over Editor Delete
            if (count < this.editors.Count)
            {
                // Removal runs from the last index down so that removing one editor does not shift
                // the indices still to be removed.
                for (int i = this.editors.Count - 1; i >= count; i--)
                {
                    this.editors.RemoveAt(i);
                }
            }
            // UI
            this.UpdateButtonEnabled(-1);
        }

        /// <summary>
        /// An itemizer setter.
        /// </summary>
        /// <param name="itemizer">An itemizer.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.editors.SetItemizer(itemizer);
        }

        /// <summary>
        /// A messenger setter.
        /// </summary>
        /// <param name="messenger">A messenger.</param>
        public void SetMessenger(IMessenger messenger)
        {
            // The messenger goes to both the editors and this controller, so field errors and this
            // controller's own messages use the same one.
            this.editors.SetMessenger(messenger);
            this.messenger = messenger;
        }

        /// <summary>
        /// A getter of how many channels should be under the standby
        /// state.
        /// </summary>
        /// <returns></returns>
        public int GetEffectiveItemCount()
        {
            int count = 0;
            for (int i = 0; i < this.editors.Count; i++)
            {
                // A checked standby box counts only while its channel can stand by; if CanStandby
                // is false the row is left out even when checked.
                if (this.editors[i].CanStandby && this.editors[i].Standby)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// An item adder.
        /// </summary>
        /// <param name="proxy"></param>
        /// <returns></returns>
        private int AddItem(StandbyChannelParamProxy proxy)
        {
            int index = this.editors.Add(proxy);
            // Adding any editor turns Add back on, even though the constructor starts with it off.
            this.pane.Add_Enabled = true;
            return index;
        }

        /// <summary>
        /// A button enability updater
        /// </summary>
        /// <param name="target"></param>
        private void UpdateButtonEnabled(int target)
        {
            this.pane.Add_Enabled = true;
            // A target of -1 means no selection and disables Delete, Up and Down. With 3 rows,
            // target 0 enables Down only, target 2 enables Up only and target 1 enables both.
            this.pane.Delete_Enabled = (target >= 0);
            this.pane.Up_Enabled = (target >= 1) && (this.editors.Count >= 2);
            this.pane.Down_Enabled =
                ((target >= 0) && (target < this.editors.Count - 1)) &&
                (this.editors.Count >= 2);
        }
        #endregion

        #region Event Handler

        private void pane_SortItem(object sender, ParamEditSortEventArgs e)
        {
            int[] indices = this.editors.SelectedIndices;
            // Sorting works on the first selected row only and does nothing when no row is
            // selected.
            if (indices.Length == 0) return;
            int source = indices[0];

            // Up or Down
            if (e.Direction == 1)
            {
                // Direction 1 moves the row up and 2 moves it down. The editor row and the
                // definition entry are moved together so that index i in one keeps matching index
                // i in the other.
                this.editors.MoveTo(source, source - 1);
                // The definition entry is read at the source index before the move, and the
                // editors are already in their new order at that point.
                this.definition.Move(this.definition[source], -1);
                // The buttons follow the moved row, so Up turns off once it reaches index 0.
                this.UpdateButtonEnabled(source - 1);
            }
            else if (e.Direction == 2)
            {
                this.editors.MoveTo(source, source + 1);
                this.definition.Move(this.definition[source], +1);
                this.UpdateButtonEnabled(source + 1);
            }
        }

        private void editors_Item_Clicked(
            object sender,
            ParamEditEventArgs e)
        {
            int selected = this.editors.IndexOf(e.Target);
            this.UpdateButtonEnabled(selected);
        }

        private void editors_UnitChanged(object sender, TextChangeEventArgs e)
        {
            // Synchronization of other editors
            for (int i = 0; i < this.editors.Count; i++)
            {
                if (!this.editors[i].Equals(sender))
                {
                    // Units stay unique across rows: the row that already held the new unit takes
                    // the old unit from the sender, so the two rows swap units.
                    if (this.editors[i].Unit.Equals(e.After))
                    {
                        // Setting Unit here raises that editor's UnitChanged again, but its After
                        // value is the sender's old unit, which no other row still holds.
                        this.editors[i].Unit = e.Before;
                    }
                }
            }
        }

        private void editors_StandbyChanged(object sender, EventArgs e)
        {
            // Calling the event directly is possible because the constructor always subscribes
            // Fallback, so the event is never null.
            this.StandbyChanged(sender, e);
        }

        /// <summary>
        /// A handler of the changing of the status of any standby mode
        /// capability
        /// of contained editors.
        /// If any of the contained editors cannot indicate the standby
        /// mode, the note label should be displayed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editors_CanStandbyChanged(object sender, EventArgs e)
        {
            // The note is hidden first and shown again if any row cannot stand by, so it clears
            // when the last such row changes to true.
            this.pane.ShowNote(false);
            for (int i = 0; i < this.editors.Count; i++)
            {
                if (!this.editors[i].CanStandby)
                {
                    this.pane.ShowNote(true);                                        // If there is one editor
                }
            }                                                                   // which has canStandby=false
        }                                                                       // environment, the label will
                                                                                // be assigned to true (Display)
        /// <summary>
        /// A fallback implementation
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Fallback(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
