using System;
using System.ComponentModel;
using System.Windows.Forms;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.InterOpModels;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// Summary description for SelectorSwitchingParamEditorCollection.
	/// </summary>
    public class SelectorSwitchingParamEditorCollection : ParamEditorCollection
        , ISelectorSwitchingParamEditorCollection
    {
		private System.ComponentModel.IContainer components = null;

        public SelectorSwitchingParamEditorCollection()
        {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

        #endregion

        #region ISelectorSwitchingParamEditorCollection

        /// <summary>
        /// Assumes every child control is an editor; any other control added to Controls makes this
        /// cast throw.
        /// </summary>
        public new ISelectorSwitchingParamEditor this[int index]
		{
			get
			{
				return (ISelectorSwitchingParamEditor)Controls[index];
			}
		}
		/// <summary>
		/// Kept so that editors added later by AddEditor get the same itemizer and messenger as
		/// those already present.
		/// </summary>
		private IItemizer itemizer;
		private IMessenger messenger;

		public void SetItemizer(IItemizer itemizer)
		{
			this.itemizer = itemizer;
			// The foreach casts each child to SelectorSwitchingParamEditor, so the collection must
			// hold nothing else.
			foreach ( SelectorSwitchingParamEditor editor in Controls )
			{
				editor.SetItemizer(itemizer);
			}
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = messenger;
			foreach ( SelectorSwitchingParamEditor editor in Controls )
			{
				editor.SetMessenger(messenger);
			}
		}

		#endregion
		#region Implemented
		public override int AddEditor(ParamProxy proxy)
		{
			Throw.ForNull(proxy);
			// Any ParamProxy that is not a SelectorSwitchingParamProxy is refused with
			// ArgumentException.
			var selectorProxy = proxy as SelectorSwitchingParamProxy;
			if (selectorProxy == null)
				throw new ArgumentException();
			SelectorSwitchingParamEditor editor = new SelectorSwitchingParamEditor(selectorProxy);
			// Itemizer and messenger are applied before the editor joins Controls; either may
			// still be null if not yet set.
			editor.SetItemizer(this.itemizer);
			editor.SetMessenger(this.messenger);
			this.Controls.Add(editor);
			return editor.Index;
		}
		public override void RemoveEditor(int index)
		{
			if ( index < 0 || index >= Count )
				throw new ArgumentOutOfRangeException();
			// Disposing a child control also removes it from Controls, so later editors shift down
			// one index.
			Controls[index].Dispose();
		}
		public void Clear()
		{
			// Disposing a child removes it from Controls, so the editors are disposed from the end
			// backwards and none is skipped.
			for ( int i = Controls.Count - 1; i >= 0; i-- )
			{
				Controls[i].Dispose();
			}
			// Clears any entries the disposals above did not remove.
			Controls.Clear();
		}
		#endregion
		#region ISelectorSwitchingParamEditorCollection
		bool ISelectorSwitchingParamEditorCollection.Enabled
		{
			set
			{
				base.Enabled = value;
			}
			get
			{
				return base.Enabled;
			}
		}
		#endregion
	}
}
