namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.BELDEREX.DataModels;
    using Agilent.BELDEREX.GuiModels;
    using Agilent.BELDEREX.GuiModels.Composition;

    /// <summary>
    /// A collection of the <see cref="MatrixConfigParamEditor"/>s.
    /// </summary>
    public class MatrixConfigParamEditorCollection : ParamEditorCollection, IMatrixConfigParamEditorCollection, IMatrixConfigParamEditorEvent
    {
        #region Shallow copy Attributes

        /// <summary>
        /// Occurs when one of the editors in this collection is clicked.
        /// </summary>
        public event ParamEditEventHandler Item_Clicked;

        /// <summary>
        /// new hides the base OnItemClicked, so only calls made through this type raise
        /// Item_Clicked; a call through a base-typed reference runs the base method.
        /// </summary>
        protected new void OnItemClicked(ParamEditEventArgs e)
        {
            if (this.Item_Clicked != null)
            {
                this.Item_Clicked(this, e);
            }
        }

        #endregion

        #region Get Editor

        /// <summary>
        /// Indexer to get an editor that represents an input port channel or a resource of switching matrix.
        /// </summary>
        /// <param name="index">Index number of the editor in the list.</param>
        /// <returns>An GPIB address editor or an input port channel editor.</returns>
        public new IMatrixConfigParamEditor this[int index]
        {
            get
            {
                // The cast throws InvalidCastException if a child control does not implement
                // IMatrixConfigParamEditor, and ArgumentOutOfRangeException if the index is out of
                // range.
                return (IMatrixConfigParamEditor)this.Controls[index];
            }
        }
        #endregion


        #region Attributes

        /// <summary>
        /// Holds the <see cref="MatrixConfigParamEditorCollection.InputCount"/> properties.
        /// </summary>
        private int inputCount = 8;

        /// <summary>
        /// Stores an instance of IItemizer interface, which manages the binding list 
        /// of the phyisical switching path and switching matrix resource.
        /// </summary>
        private IItemizer itemizer;

        /// <summary>
        /// Stores an instance of IMessenger interface, which displays a message box.
        /// </summary>
        private IMessenger messenger;

        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// Establishes an instance of the matrix config editor collection with given initial condition.
        /// </summary>
        public MatrixConfigParamEditorCollection()
            : base()
        {
            this.InitializeComponent();
        }

        #region Designer Procedure

        /// <summary>
        /// Releases the resources used by this control.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged
        /// resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and deploys all the UI components.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MatrixConfigParamEditorCollection
            // 
            this.Name = "MatrixConfigParamEditorCollection";
            this.Size = new System.Drawing.Size(528, 184);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties

        #region IMatrixConfigParamEditorCollection

        /// <summary>
        /// Gets or sets the number of the MatrixConfigParamEditor in this collection
        /// except the one representing the master port.
        /// </summary>
        public int InputCount
        {
            get
            {
                return this.inputCount;
            }
            set
            {
                // Not checked: a value of 0 or less means no editor starts the second column
                // because of the count.
                this.inputCount = value;
            }
        }
        #endregion

        #region IItemizing

        /// <summary>
        /// Add the itemizer to itemizer. 
        /// </summary>
        /// <param name="itemizer">The new itemizer that is to be set to this.</param>
        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
            // The foreach casts every child to MatrixConfigParamEditor and throws
            // InvalidCastException on any other type of control.
            foreach (MatrixConfigParamEditor control in this.Controls)
            {
                control.SetItemizer(itemizer);
            }
        }
        #endregion

        #region IMessaging

        /// <summary>
        /// Sets up Messenger to all children MatrixConfigParamEditor.
        /// </summary>
        /// <param name="messenger"> Messenger to be assigned to all children MatrixConfigParamEditor </param>        
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
            foreach (MatrixConfigParamEditor control in this.Controls)
            {
                control.SetMessenger(messenger);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Establishes the editor for either input port or GPIB address.
        /// </summary>
        /// <param name="argProxy">Proxy of the resource related to the window field or the input port.</param>
        /// <returns>Index of the editor.</returns>
        public override int AddEditor(ParamProxy argProxy)
        {
            // Both checks run before any editor is made, so a bad argument leaves the collection
            // unchanged.
            if (argProxy == null)
            {
                throw new ArgumentNullException();
            }

            if (!(argProxy is MatrixConfigParamProxy))
            {
                throw new System.ArgumentException(); 
            }
            
            // Creates a new MatrixConfigParamEditor.
            MatrixConfigParamEditor newEditor = new MatrixConfigParamEditor(argProxy as MatrixConfigParamProxy);

            // Pass the Item holder and the messenger object for the combobox coordinator.
            newEditor.SetItemizer(this.itemizer);
            // The itemizer and messenger stored earlier are handed over here; if SetItemizer or
            // SetMessenger has not yet been called, the new editor gets null.
            newEditor.SetMessenger(this.messenger);

            // The constructor already set this proxy, so the setter runs once more with the same
            // value.
            newEditor.Proxy = argProxy as MatrixConfigParamProxy;
            newEditor.Item_Clicked += new ParamEditEventHandler(this.editor_Item_Clicked);         // Mouse clicking event
            newEditor.Coupled_Clicked += new EventHandler(this.editor_Coupled_Clicked);             // Coupled check event
            newEditor.Port_ValueChanged += new EventHandler(this.port_ValueChanged);                // A change notified from a combobox
           
            // Add this editor to the editor collection.
            this.Controls.Add(newEditor);
            // Controls.Add raises ControlAdded, which sets the position and fires OnEditorAdded
            // before this index is returned.
            return newEditor.Index;
        }

        #region Clear Existing UIs
        /// <summary>
        /// Removes all ParamEdtiors in th editor collection.
        /// </summary>
        public void Clear()
        {
            // Removes all the editors.
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Each removal shifts the later controls down while i still increases, so this
                // loop skips every other editor; Controls.Clear below removes whatever is left.
                this.RemoveAt(i);
            }

            this.Controls.Clear();
        }
        #endregion

        #region Click Events

        #region editor_Item_Clicked Event

        /// <summary>
        /// This event occurs when the label and the field of 
        /// one of the editors are clicked by the operator.
        /// </summary>
        /// <param name="sender">Object sending this event.</param>
        /// <param name="target">Event arguments.</param>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            // Work out if sender is "main object".
            foreach (MatrixConfigParamEditor editor in this.Controls)
            {
                // Exactly one editor, the sender, ends up selected and all the others are cleared,
                // so the selection stays single.
                if (editor.Equals(sender))
                {
                    editor.Selected = true;
                }
                else
                {
                    editor.Selected = false;
                }
            }

            // This runs the hiding OnItemClicked, so Item_Clicked is raised with the original
            // event arguments and with this collection as sender.
            this.OnItemClicked(target);
        }
        #endregion

        #region editor_Coupled_Clicked
        /// <summary>
        /// Occurs when the <see cref="MatrixConfigParamEditor.checkBox_Coupled"/> is clicked.
        /// </summary>
        public event EventHandler Coupled_Clicked;

        /// <summary>
        /// Notify this event to the control's container.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void editor_Coupled_Clicked(object sender, System.EventArgs e)
        {
            // The sender passed on is the editor whose check box was clicked.
            if (this.Coupled_Clicked != null)
            {
                this.Coupled_Clicked(sender, e);
            }
        }
        #endregion

        #region port_ValueChanged event
        /// <summary>
        /// Occurs when the <see cref="MatrixConfigParamEditor.comboBox_Port"/> is changed.
        /// </summary>
        public event EventHandler Port_ValueChanged;

        /// <summary>
        /// Notify this event to the control's container.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void port_ValueChanged(object sender, System.EventArgs e)
        {
            if (this.Port_ValueChanged != null)
            {
                this.Port_ValueChanged(sender, e);
            }
        }
        #endregion

        #region editor_TextChanged event
        /// <summary>
        /// Occurs when the text of the <see cref="MatrixConfigParamEditor.comboBox_Port"/> is changed.
        /// </summary>
        public event EventHandler Port_TextChanged;

        /// <summary>
        /// Notify this event to the control's container.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void port_TextChanged(object sender, System.EventArgs e)
        {
            // Nothing in this class attaches port_TextChanged, so Port_TextChanged is raised only
            // if that handler is wired up from outside.
            if (this.Port_TextChanged != null)
            {
                this.Port_TextChanged(sender, e);
            }
        }
        #endregion
        #endregion

        #region Control Added/Removed handler

        /// <summary>
        /// Updates the arrangement of the UIs.
        /// </summary>
        /// <param name="sender">Object does this event.</param>
        /// <param name="e">Arguments for this event.</param>
        protected override void Editors_ControlAdded(object sender, ControlEventArgs e)
        {
            // Rejects the control after it has already been added to Controls, so the exception
            // reaches the code that called Add.
            if (!(e.Control is IParamEditorUI))
            {
                throw new ArgumentException("Invalid type of the component to be added.");
            }

            // The count includes the new control, so the control just before it is at count - 2.
            int count = this.Controls.Count;             // Number of the editors that including this editor
            int tabY = 8;              // Space from top
            int tabX = 16;            // Space from left

            // Each editor is half the collection width less the left margin; with the designer
            // width of 528 that is 528 / 2 - 16 = 248.
            e.Control.Width = this.Width / 2 - tabX;

            if (count == 1)
            {
                // First editor.
                e.Control.Location = new Point(tabX, tabY);
            }
            else
            {
                // Other editors.
                int x = this.Controls[count - 2].Left;
                // Editors are stacked with no gap, each one directly below the previous one.
                int y = this.Controls[count - 2].Top + this.Controls[count - 2].Height;

                // In the second column.
                if (count == this.inputCount + 1 || y + this.Controls[count - 2].Height > this.Height)
                {
                    // The second column starts at the horizontal middle, for example x = 264 when
                    // the width is 528.
                    x = this.Width / 2;
                    y = tabY;
                }

                e.Control.Location = new Point(x, y);
            }

           


            // The sender of ControlAdded is the collection, not the new editor, so this cast gives
            // a value only if the collection itself implements IMatrixConfigParamEditor.
            IMatrixConfigParamEditor paramEditor = sender as IMatrixConfigParamEditor;
            if (paramEditor != null)
            {
                if (paramEditor.Index > 1)
                {
                    // Editors after index 1 are disabled while the coupled check box is checked.
                    e.Control.Enabled = !paramEditor.CoupledChecked;
                }
            }

            // Event to let the master instrument know the addition.
            base.OnEditorAdded(e.Control as IParamEditorUI);
        }

        /// <summary>
        /// Disposes.
        /// </summary>
        /// <param name="sender">Object does this event.</param>
        /// <param name="e">Arguments for this event.</param>
        protected override void Editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            // Disposes each editor as it is removed, so a removed editor cannot be added back.
            e.Control.Dispose();
        }
        #endregion
    }
}
