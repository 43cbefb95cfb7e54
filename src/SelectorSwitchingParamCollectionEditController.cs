/*
 * Keeps a pane's editor list in step with an ISelectorSwitching collection. On each Refresh, every
 * selector is wrapped in a proxy that carries its index. Existing editors are reused by position,
 * new ones are appended when the list is short, and extras are removed from the end. Itemizer and
 * messenger are forwarded to the editor collection by casting it to IItemizing and IMessaging.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

namespace Agilent.BELDEREX.Profile
{
    public class SelectorSwitchingParamCollectionEditController : ParamCollectionEditController, IItemizing, IMessaging
    {
        public SelectorSwitchingParamCollectionEditController( ISelectorSwitching selectors, ISelectorSwitchingParamCollectionEditPane uiPane )
            : base( selectors )
        {
            Throw.ForNull( uiPane );

            this.selectors = selectors;
            this.uiPane = uiPane;
            // The editor collection is read once here and used for the controller's lifetime.
            uiEditors = uiPane.Editors;
        }

        public void Refresh()
        {
            UpdateParamEditors();
        }

        #region IItemizing Member

        public void SetItemizer( IItemizer itemizer )
        {
            ( (IItemizing)uiEditors ).SetItemizer( itemizer );
        }

        #endregion
        #region IMessaging Member

        public void SetMessenger( IMessenger messenger )
        {
            ( (IMessaging)uiEditors ).SetMessenger( messenger );
        }

        #endregion

        private void UpdateParamEditors()
        {
            int count = selectors.Count;

            for( int i = 0; i < count; i++ )
            {
                // A fresh proxy is made even for reused editors, so editor i always refers to the
                // current selectors[i].
                SelectorSwitchingParamProxy proxy = new SelectorSwitchingParamProxy( i, selectors[i] );

                if( i < uiEditors.Count )
                    uiEditors[i].Proxy = proxy;
                else
                    AddItem( proxy );
            }

            if( count < uiEditors.Count )
            {
                // Removes from the end downward so the remaining indexes stay valid; with 5
                // editors and count 3, indexes 4 then 3 are removed.
                for( int i = uiEditors.Count - 1;  count <= i;  i-- )
                    RemoveItem( i );
            }
        }

        private void AddItem( SelectorSwitchingParamProxy proxy )
        {
            uiEditors.Add( proxy );
        }

        private void RemoveItem( int index )
        {
            uiEditors.RemoveAt( index );
        }

        private ISelectorSwitching selectors;
        private ISelectorSwitchingParamCollectionEditPane uiPane;
        private ISelectorSwitchingParamEditorCollection uiEditors;
    }
}
