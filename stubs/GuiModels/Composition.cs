// Stand-in: the framework's composition widgets: parameter editors, editor collections, proxies and titled panes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.GuiModels.Composition
{
    public class ParamEditEventArgs : EventArgs
    {
        public ParamEditEventArgs(object target) { Target = target; }

        public object Target { get; private set; }
    }

    public delegate void ParamEditEventHandler(object sender, ParamEditEventArgs e);

    public class ParamEditSortEventArgs : EventArgs
    {
        public const int Up = 1;
        public const int Down = 2;

        public ParamEditSortEventArgs(int direction) { Direction = direction; }

        /// <summary>1 up, 2 down.</summary>
        public int Direction { get; private set; }
    }

    public delegate void ParamEditSortEventHandler(object sender, ParamEditSortEventArgs e);

    /// <summary>Marks a parameter editor widget.</summary>
    public interface IParamEditorUI { }

    public interface IParamEditorUIManipulator
    {
        Control Control { get; }
        int Index { get; }
        bool Selected { get; set; }
    }

    public interface IParamEditorUIEvent
    {
        event ParamEditEventHandler Item_Clicked;
    }

    public interface IParamEditorCollectionUI : IEnumerable, IItemizing, IMessaging
    {
        int Count { get; }
        int Add(ParamProxy proxy);
        void RemoveAt(int index);
        int IndexOf(object editor);
        void MoveTo(int from, int to);
        int[] SelectedIndices { get; }
    }

    public interface IParamsEditCoordinatorUI
    {
        bool Add_Enabled { get; set; }
        bool Delete_Enabled { get; set; }
        bool Up_Enabled { get; set; }
        bool Down_Enabled { get; set; }
        event ParamEditSortEventHandler SortItem;
    }

    /// <summary>The model side of one editor row: holds its model object(s) until disposed.</summary>
    public class ParamProxy : MultiAutoRefHolder
    {
        public ParamProxy() { }

        public ParamProxy(object target) : base(target) { }

        /// <summary>Makes the row's fields re-read the model; subclasses hide it to assert their sub-proxies.</summary>
        public void UpdateValues() { }
    }

    /// <summary>Controls one editor collection for one model object.</summary>
    public class ParamCollectionEditController : MultiAutoRefHolder
    {
        public ParamCollectionEditController(object target) : base(target) { }
    }

    /// <summary>One row of a parameter editor collection.</summary>
    public class ParamEditor : UserControl, IParamEditorUI, IParamEditorUIManipulator
    {
        private bool selected;

        public event ParamEditEventHandler Item_Clicked;

        /// <summary>A selected row is highlighted.</summary>
        public virtual bool Selected
        {
            get { return selected; }
            set
            {
                selected = value;
                BackColor = value ? Color.LightSteelBlue : Color.Empty;
            }
        }

        /// <summary>The row's position in its collection; -1 before it is added.</summary>
        public int Index { get { return Parent == null ? -1 : Parent.Controls.IndexOf(this); } }

        public Control Control { get { return this; } }

        protected void OnItemClicked(ParamEditEventArgs e)
        {
            ParamEditEventHandler h = Item_Clicked;
            if (h != null) h(this, e);
        }
    }

    /// <summary>
    /// A scrolling column of editor rows: rows are the child controls, stacked top-down in order.
    /// Subclasses make a row for a proxy in AddEditor.
    /// </summary>
    public class ParamEditorCollection : UserControl
    {
        protected int marginOfScrollBar = SystemInformation.VerticalScrollBarWidth + 4;

        public ParamEditorCollection()
        {
            AutoScroll = true;
            ControlAdded += delegate(object s, ControlEventArgs e) { Editors_ControlAdded(s, e); };
            ControlRemoved += delegate(object s, ControlEventArgs e) { Editors_ControlRemoved(s, e); };
        }

        public int Count { get { return Controls.Count; } }

        public IParamEditorUI this[int index] { get { return (IParamEditorUI)Controls[index]; } }

        public int Add(ParamProxy proxy) { return AddEditor(proxy); }

        public void RemoveAt(int index) { RemoveEditor(index); }

        public int IndexOf(object editor)
        {
            Control c = editor as Control;
            return c == null ? -1 : Controls.IndexOf(c);
        }

        public void MoveTo(int from, int to)
        {
            Controls.SetChildIndex(Controls[from], to);
            Restack();
        }

        public int[] SelectedIndices
        {
            get
            {
                List<int> list = new List<int>();
                for (int i = 0; i < Controls.Count; i++)
                {
                    IParamEditorUIManipulator m = Controls[i] as IParamEditorUIManipulator;
                    if (m != null && m.Selected) list.Add(i);
                }
                return list.ToArray();
            }
        }

        public IEnumerator GetEnumerator() { return Controls.GetEnumerator(); }

        /// <summary>Makes and adds the row for a proxy; returns its index.</summary>
        public virtual int AddEditor(ParamProxy proxy)
        {
            throw new NotSupportedException(GetType().Name + " makes no editor rows.");
        }

        public virtual void RemoveEditor(int index)
        {
            Control c = Controls[index];
            Controls.Remove(c);
            c.Dispose();
        }

        protected virtual void Editors_ControlAdded(object sender, ControlEventArgs e)
        {
            Restack();
            OnEditorAdded(e.Control as IParamEditorUI);
        }

        protected virtual void Editors_ControlRemoved(object sender, ControlEventArgs e)
        {
            Restack();
        }

        /// <summary>Called once a row is in place; scrolls it into view.</summary>
        protected void OnEditorAdded(IParamEditorUI editor)
        {
            Control c = editor as Control;
            if (c != null && AutoScroll) ScrollControlIntoView(c);
        }

        /// <summary>Selects the clicked row only.</summary>
        protected void OnItemClicked(ParamEditEventArgs e)
        {
            foreach (Control c in Controls)
            {
                IParamEditorUIManipulator m = c as IParamEditorUIManipulator;
                if (m != null) m.Selected = ReferenceEquals(c, e.Target);
            }
        }

        private void Restack()
        {
            Point origin = AutoScrollPosition;
            int y = origin.Y;
            foreach (Control c in Controls)
            {
                c.Location = new Point(origin.X, y);
                y += c.Height;
            }
        }
    }

    /// <summary>A pane with a caption bar (label_Caption) above a panel of fields (basepanel).</summary>
    public class TitledParamEditPane : UserControl
    {
        protected Label label_Caption;
        protected Panel basepanel;

        public TitledParamEditPane() { AddCaption(this, out label_Caption, out basepanel); }

        /// <summary>Hands the itemizer to every field and IItemizing control in the pane.</summary>
        public void SetItemizer(IItemizer itemizer) { Spread(this, itemizer, null); }

        /// <summary>Hands the messenger to every field and IMessaging control in the pane.</summary>
        public void SetMessenger(IMessenger messenger) { Spread(this, null, messenger); }

        private static void Spread(Control parent, IItemizer itemizer, IMessenger messenger)
        {
            foreach (Control c in parent.Controls)
            {
                FieldCoordinator f = FieldOf(c);
                if (f != null)
                {
                    if (itemizer != null) f.Itemizer = itemizer;
                    if (messenger != null) f.Messenger = messenger;
                    continue;
                }
                if (itemizer != null && c is IItemizing) ((IItemizing)c).SetItemizer(itemizer);
                else if (messenger != null && c is IMessaging) ((IMessaging)c).SetMessenger(messenger);
                else Spread(c, itemizer, messenger);
            }
        }

        private static FieldCoordinator FieldOf(Control c)
        {
            if (c is ComboBoxDescriptorField) return (FieldCoordinator)((ComboBoxDescriptorField)c).Coordinator;
            if (c is ComboBoxStringField) return (FieldCoordinator)((ComboBoxStringField)c).Coordinator;
            if (c is TextBoxNumericField) return (FieldCoordinator)((TextBoxNumericField)c).Coordinator;
            if (c is TextBoxStringField) return (FieldCoordinator)((TextBoxStringField)c).Coordinator;
            return null;
        }

        /// <summary>Adds the caption bar and, below it, the panel of a titled pane.</summary>
        internal static void AddCaption(Control pane, out Label caption, out Panel panel)
        {
            caption = new Label();
            caption.Dock = DockStyle.Top;
            caption.Height = 22;
            caption.TextAlign = ContentAlignment.MiddleLeft;
            caption.Name = "label_Caption";
            panel = new Panel();
            panel.Dock = DockStyle.Fill;
            panel.Name = "basepanel";
            pane.Controls.Add(panel);
            pane.Controls.Add(caption);
        }
    }

    /// <summary>
    /// A titled pane for a collection editor, with Add/Delete/Up/Down buttons inside basepanel.
    /// Up and Down raise SortItem (Direction 1 up, 2 down); Add and Delete are left to subclasses.
    /// </summary>
    public class TitledParamCollectionEditPane : UserControl, IParamsEditCoordinatorUI
    {
        protected Label label_Caption;
        protected Panel basepanel;
        protected Button button_Add;
        protected Button button_Delete;
        protected Button button_Up;
        protected Button button_Down;

        public event ParamEditSortEventHandler SortItem;

        public TitledParamCollectionEditPane()
        {
            TitledParamEditPane.AddCaption(this, out label_Caption, out basepanel);
            button_Add = MakeButton("button_Add", "Add", 0);
            button_Delete = MakeButton("button_Delete", "Delete", 1);
            button_Up = MakeButton("button_Up", "Up", 2);
            button_Down = MakeButton("button_Down", "Down", 3);
            button_Up.Click += delegate { Sort(ParamEditSortEventArgs.Up); };
            button_Down.Click += delegate { Sort(ParamEditSortEventArgs.Down); };
        }

        private Button MakeButton(string name, string text, int slot)
        {
            Button b = new Button();
            b.Name = name;
            b.Text = text;
            b.SetBounds(8 + slot * 72, 8, 64, 24);
            basepanel.Controls.Add(b);
            return b;
        }

        private void Sort(int direction)
        {
            ParamEditSortEventHandler h = SortItem;
            if (h != null) h(this, new ParamEditSortEventArgs(direction));
        }

        public bool Add_Enabled { get { return button_Add.Enabled; } set { button_Add.Enabled = value; } }

        public bool Delete_Enabled { get { return button_Delete.Enabled; } set { button_Delete.Enabled = value; } }

        public bool Up_Enabled { get { return button_Up.Enabled; } set { button_Up.Enabled = value; } }

        public bool Down_Enabled { get { return button_Down.Enabled; } set { button_Down.Enabled = value; } }
    }
}
