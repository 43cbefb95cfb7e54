/*
 * Binds a selector switching pane to an ISelectorSwitching model. The check box writes
 * selectors.Enabled and toggles editor editability, pane validation runs selectors.SetUp and
 * cancels with a message on failure, and visibility changes trigger Refresh. The inner
 * SelectorSwitchingParamCollectionEditController is created lazily on the first Refresh. Itemizer
 * and messenger set before then are only stored and handed over at that point; afterwards the
 * setters forward them immediately. Every Refresh copies operability and enabled state from the
 * model to the pane, then resynchronises the editor list.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.DataModels.IO;
using Agilent.BELDEREX.DataModels.ParamCollection;
using Agilent.BELDEREX.DataModels.Reflection;
using Agilent.BELDEREX.DataModels.UserDefinedModel;
using Agilent.BELDEREX.DataModels.Utility;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;
using Agilent.BELDEREX.GuiModels.Applications;
using Agilent.BELDEREX.Instrumentation.Models;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Security;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.Composition;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Ag415xC.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.Composition;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.Interop.Service;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.AgB220xA.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;
using Agilent.BELDEREX.Instrumentation.Bus.ServiceInterface;
#endregion

namespace Agilent.BELDEREX.Profile
{
    public class SelectorSwitchingController : SingleAutoRefHolder, IItemizing, IMessaging
    {
        public event EventHandler DoChangeStateUnderProcess;
        public event EventHandler DoChangeStateOutOfProcess;

        public SelectorSwitchingController( ISelectorSwitchingPane uiPane, ISelectorSwitching selectors )
            : base( selectors )
        {
            Throw.ForNull( uiPane );

            // Empty handlers keep both events non-null, so raising them needs no null check.
            DoChangeStateUnderProcess += new EventHandler( Fallback );
            DoChangeStateOutOfProcess += new EventHandler( Fallback );

            this.selectors = selectors;
            this.uiPane = uiPane;

            uiPane.SelectorCheckedChanged += new EventHandler( OnCheckedChanged );
            uiPane.Validating += new CancelEventHandler( OnValidationRequired );
            uiPane.VisibleChanged += new EventHandler( OnVisibleChanged );

            // Defaults mean validation failures can be reported even if SetMessenger is never
            // called.
            itemizer = new ItemizerBase();
            messenger = new MessageDialog();

            // Until Refresh runs, selectorController is null, so the itemizer and messenger are
            // only stored.
            refreshed = false;
        }

        #region Inner

        private void Refresh()
        {
            if( !refreshed )
            {
                // Created only once; later refreshes reuse it, which is why refreshed guards this
                // block.
                selectorController = new SelectorSwitchingParamCollectionEditController( selectors, uiPane );

                SetItemizer();
                SetMessenger();

                refreshed = true;
            }

            // Runs on every Refresh, not only the first, so the pane re-reads the model each time.
            UpdateFields();

            // Rebuilds the editor list so it matches the current number of selectors.
            selectorController.Refresh();
        }

        #endregion
        #region IItemizing Member

        public void SetItemizer( IItemizer itemizer )
        {
            Throw.ForNull( itemizer );

            this.itemizer = itemizer;

            // Before the first Refresh, selectorController is null, so forwarding waits until
            // Refresh creates it.
            if( refreshed ) SetItemizer();
        }

        #endregion
        #region IMessaging Member

        public void SetMessenger( IMessenger messenger )
        {
            Throw.ForNull( messenger );

            this.messenger = messenger;

            // Same deferral as SetItemizer: forwarded only once the inner controller exists.
            if( refreshed ) SetMessenger();
        }

        #endregion

        private void SetItemizer()
        {
            selectorController.SetItemizer( itemizer );
        }

        private void SetMessenger()
        {
            selectorController.SetMessenger( messenger );
        }

        private void UpdateFields()
        {
            uiPane.SetOperability( selectors.Operable );
            // Setting the check box may raise CheckedChanged, which writes the same value back
            // into selectors.Enabled and reapplies editability.
            uiPane.SelectorChecked = selectors.Enabled;

			SetEditability();
        }

        private void OnCheckedChanged( object sender, EventArgs args )
        {
			// The model is updated first because SetEditability reads selectors.Enabled.
			selectors.Enabled = uiPane.SelectorChecked;

            SetEditability();
        }

        private void OnVisibleChanged( object sender, EventArgs args )
        {
            // VisibleChanged fires on both show and hide, so Refresh runs in both cases.
            Refresh();
        }

        private void OnValidationRequired( object sender, CancelEventArgs e )
        {
            try
            {
                // Any exception from SetUp cancels validation; NlsException is caught first so the
                // messenger receives it as that type.
                selectors.SetUp();
            }
            catch( NlsException notification )
            {
                e.Cancel = true;
                messenger.Notify( notification );
            }
            catch( Exception exception )
            {
                e.Cancel = true;
                messenger.Notify( exception );
            }
        }

        private void SetEditability()
        {
            // Editors follow the selector's enabled state, so unchecking the box disables every
            // editor.
            uiPane.EditorsEditable = selectors.Enabled;
        }

        private void Fallback( object sender, EventArgs args )
        {
        }

        private ISelectorSwitching selectors;
        private ISelectorSwitchingPane uiPane;
        private SelectorSwitchingParamCollectionEditController selectorController;

        private IItemizer itemizer;
        private IMessenger messenger;

        private bool refreshed;
    }
}
