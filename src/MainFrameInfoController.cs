/*
 * Ties a main-frame object to an info UI. The constructor copies the model, host software version,
 * ROM revision and licensing host ID into the UI once, then installs a DescriptorProxy on the UI's
 * LineFreq field. Those text values are not refreshed later; only line frequency stays live,
 * because the field reads, writes and enumerates through the proxy callbacks, which go straight to
 * the main frame. SetMessenger forwards a messenger to the same LineFreq field.
 */
using System;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Instrumentation.Models.AgB1500A.Primitives.ServiceInterface;
using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Primitives.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// MainFrameInfoPane を制御するためのコントローラクラス
    /// </summary>
    public class MainFrameInfoController
        : SingleAutoRefHolder, IMessaging
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="infoUI"></param>
        /// <param name="mainFrame"></param>
        public MainFrameInfoController(IMainFrameInfoCoordinatorUI infoUI, IMainFrame mainFrame) :
            base(mainFrame)
        {
            // Both arguments are required; either one null throws ArgumentNullException with no
            // parameter name. The base constructor has already received mainFrame before this
            // check runs.
            if (infoUI == null || mainFrame == null)
            {
                throw new ArgumentNullException();
            }

            this.infoUI = infoUI;
            this.mainFrame = mainFrame;

            // Both fields must be assigned before these calls, since each reads infoUI and
            // mainFrame.
            UpdateInfoUI();

            SetLineFreqProxy();
        }

        #region IMessaging member

        public void SetMessenger(IMessenger messenger)
        {
            // Only the LineFreq field receives the messenger; the text fields take none.
            infoUI.LineFreq.Messenger = messenger;
        }

        #endregion

        #region private methods

        //
        // InfoUI表示のための情報設定処理
        //
        private void UpdateInfoUI()
        {
            infoUI.Identification = mainFrame.Model;
            infoUI.HostRevision = HostControllerTraits.GetSoftwareVersion();
            infoUI.SMURevision = mainFrame.RomRevision;
            infoUI.LicensingID = mainFrame.LicensingHostId;
        }

        //
        // ComboBoxFiled LineFreq field's proxy の設定処理
        //
        private void SetLineFreqProxy()
        {
            // The two null arguments mean the field gets no script get or set callback, only value
            // get, value set and enumeration.
            infoUI.LineFreq.Proxy = new DescriptorProxy(
                new DescriptorProxy.SetValueMethod(SetLineFrequency),
                new DescriptorProxy.GetValueMethod(GetLineFrequency),
                null,   // SetScriptMethod
                null,   // GetScriptMethod
                new DescriptorProxy.EnumeratingMethod(GetLineFrequencies));
        }

        //
        // LineFrequency property 設定
        //
        private void SetLineFrequency(IDescriptor value)
        {
            // The chosen descriptor is passed to the main frame unchanged; no check is made here
            // that it is one of the enumerated candidates.
            mainFrame.LineFrequency = value;
        }

        //
        // LineFrequency property 取得
        //
        private IDescriptor GetLineFrequency()
        {
            return mainFrame.LineFrequency;
        }

        //
        // LineFrequencies property 取得
        //
        private IDescriptorSet GetLineFrequencies()
        {
            // Enablement is recomputed on every enumeration, so the field turns inactive whenever
            // the main frame reports zero frequencies and active again once one is listed.
            IDescriptorSet candidates = mainFrame.LineFrequencies;
            infoUI.LineFreq.FieldEnabled = (candidates.Count > 0);

            return candidates;
        }

        #endregion

        #region private fields

        /// <summary>
        /// Assigned only in the constructor and non-null from then on.
        /// </summary>
        private IMainFrameInfoCoordinatorUI infoUI; // UI指定の箱

        private IMainFrame mainFrame;   // アプリケーションオブジェクト指定の箱

        #endregion // private fields
    }
}
