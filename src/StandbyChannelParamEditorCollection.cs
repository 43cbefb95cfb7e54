using System;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// A collection class of StandbyChannelParamEditor widhts.
    /// </summary>
    public class StandbyChannelParamEditorCollection
        : ParamEditorCollection, IStandbyChannelParamEditorCollection
    {
        #region Field

        /// <summary>
        /// A itemization reporter.
        /// </summary>
        public event ParamEditEventHandler Item_Clicked;

        /// <summary>
        /// A reporter of the unit changed status.
        /// </summary>
        public event TextChangeEventHandler UnitChanged;

        public event EventHandler StandbyChanged;

        public event EventHandler CanStandbyChanged;

        #region Widget

        private System.ComponentModel.Container components = null;

        #endregion

        /// <summary>
        /// A sharing itemizer.
        /// </summary>
        private IItemizer itemizer;

        /// <summary>
        /// A messenger.
        /// </summary>
        private IMessenger messenger;
        #endregion

        #region Initialize

        /// <summary>
        /// A constructor.
        /// </summary>
        public StandbyChannelParamEditorCollection()
        {
            this.InitializeComponent();

            // Fallbacks, so that the events can always be invoked
            this.Item_Clicked += new ParamEditEventHandler(Fallback);
            this.UnitChanged += new TextChangeEventHandler(Fallback);
            this.StandbyChanged += new EventHandler(Fallback);
            this.CanStandbyChanged += new EventHandler(Fallback);
        }

        #endregion

        #region Method

        /// <summary>
        /// An itemizer setter.
        /// </summary>
        /// <param name="itemizer">An itemizer instance.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // The itemizer is stored for editors added later and pushed to every existing row. The
            // loop assumes every child control is a StandbyChannelParamEditor.
            foreach (StandbyChannelParamEditor editor in this.Controls)
            {
                editor.SetItemizer(itemizer);
            }
        }

        /// <summary>
        /// A messenger setter.
        /// </summary>
        /// <param name="messenger">A messenger instance.</param>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (StandbyChannelParamEditor editor in this.Controls)
            {
                editor.SetMessenger(messenger);
            }
        }

        /// <summary>
        /// A collection getter.
        /// </summary>
        /// <param name="index">An index.</param>
        /// <returns>A widget param editor instance.</returns>
        public new IStandbyChannelParamEditor this[int index]
        {
            get
            {
                return (IStandbyChannelParamEditor)this.Controls[index];
            }
        }

        /// <summary>
        /// A editor adder.
        /// </summary>
        /// <param name="proxy">A widget param model proxy instance.</param>
        /// <returns>An editor's index.</returns>
        /// <exception cref="System.ArgumentNullException">
        /// When [proxy] is null.
        /// </exception>
        public override int AddEditor(ParamProxy proxy)
        {
            #region Assertion

            if (proxy == null)
            {
                throw new ArgumentNullException("proxy");
            }

            // Only standby proxies are accepted, because the editor binds unit, mode, source,
            // compliance and standby from this type.
            StandbyChannelParamProxy standbyProxy = (proxy as StandbyChannelParamProxy);
            if (standbyProxy == null)
            {
                throw new ArgumentException(
                    "proxy must be a StandbyChannelParamProxy.");
            }

            #endregion

            StandbyChannelParamEditor item =
                new StandbyChannelParamEditor(standbyProxy);
            // Rows added later get the same itemizer and messenger as existing rows, even when
            // those are still unset.
            item.SetItemizer(this.itemizer);
            item.SetMessenger(this.messenger);
            // The row is narrowed by the scroll bar margin so it fits when the scroll bar appears,
            // and OnResize keeps this width.
            item.Width = this.Width - marginOfScrollBar;
            item.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            item.UnitChanged += new TextChangeEventHandler(editor_UnitChanged);
            item.StandbyChanged += new EventHandler(editor_StandbyChanged);
            item.CanStandbyChanged += new EventHandler(editor_CanStandbyChanged);
            this.Controls.Add(item);
            // A new row raises both events once, so listeners recount standby rows and recheck the
            // note without waiting for a change on this row.
            this.StandbyChanged(item, EventArgs.Empty);
            this.CanStandbyChanged(item, EventArgs.Empty);
            return item.Index;
        }

        /// <summary>
        /// An editor remover.
        /// </summary>
        /// <param name="index">An index.</param>
        public override void RemoveEditor(int index)
        {
            #region Assertion

            if (index < 0 || index >= this.Count)
            {
                throw new ArgumentOutOfRangeException("index");
            }

            #endregion

            // Disposing a child control also removes it from Controls, so indices after it move
            // down by one.
            this.Controls[index].Dispose();
        }

        /// <summary>
        /// A collecton remover.
        /// </summary>
        public void Clear()
        {
            // Disposal removes each control from Controls, so the loop runs from the last one, and
            // the Clear call afterwards covers any control still left.
            for (int i = this.Controls.Count - 1; i >= 0; i--)
            {
                this.Controls[i].Dispose();
            }
            this.Controls.Clear();
        }

        /// <summary>
        /// A destructor.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// A resized event handler.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            foreach (StandbyChannelParamEditor editor in this.Controls)
            {
                editor.Width = this.Width - marginOfScrollBar;
            }
            base.OnResize (e);
        }

        /// <summary>
        /// An event handler of item clicking.
        /// </summary>
        /// <param name="sender">An editor.</param>
        /// <param name="e">Holds the item which should be selected.</param>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs e)
        {
            foreach (StandbyChannelParamEditor editor in this.Controls)
            {
                // Only the row that raised the click stays selected, so at most one radio button
                // is checked across rows.
                editor.Selected = (editor.Equals(sender));
            }
            this.Item_Clicked(this, e);
        }

        #endregion

        #region Auto-generated code

        /// <summary>
        /// This method is required for Windows Form Designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        private void editor_UnitChanged(object sender, TextChangeEventArgs e)
        {
            // The editor, not this collection, is passed as sender, because the controller
            // compares sender with each row to skip the row that changed.
            this.UnitChanged.Invoke(sender, e);
        }

        private void editor_StandbyChanged(object sender, EventArgs e)
        {
            this.StandbyChanged.Invoke(sender, e);
        }

        private void editor_CanStandbyChanged(object sender, EventArgs e)
        {
            this.CanStandbyChanged.Invoke(sender, e);
        }

        #endregion

        #region Design

        /// <summary>
        /// A fallback implementation.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void Fallback(object sender, ParamEditEventArgs e)
        {
        }

        private static void Fallback(object sender, TextChangeEventArgs e)
        {
        }

        private static void Fallback(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
