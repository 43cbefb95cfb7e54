/*
 * Hosts an OnlineConfigurationCoordinatorUI that fills a fixed dialog with no control box. Both of
 * the UI's close requests, apply and discard, come out of the form as one CloseRequested event.
 * The form's own Closing is always cancelled, so the window does not close through the normal
 * close path, and what happens on a close request is left to the subscriber. The title is loaded
 * from the message catalog after the designer setup, replacing the "message" placeholder.
 */
using System;
using System.ComponentModel;

namespace Agilent.BELDEREX.Profile
{
    public class OnlineConfigurationForm : Agilent.BELDEREX.GuiModels.AutoForm
    {
        #region Events
        public event EventHandler CloseRequested;
        #endregion

        private System.ComponentModel.Container components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OnlineConfigurationForm()
        {
            // Must run before the event wiring below, because it is what creates onlineConfigUI.
            InitializeComponent();

            //設定を反映
            InitializeMessageString();

            //コントロールのイベントハンドラ一
            onlineConfigUI.CloseWithApply += new EventHandler(onlineConfigUI_CloseWithApply);
            onlineConfigUI.CloseWithDiscard += new EventHandler(onlineConfigUI_CloseWithDiscard);
        }

        #region Properties
        /// <summary>
        /// Online Configuration UI
        /// </summary>
        public OnlineConfigurationCoordinatorUI OnlineConfigUI
        {
            get { return onlineConfigUI; }
        }
        #endregion

        /// <summary>
        /// 本画面の閉じる要求イベントを発信
        /// </summary>
        protected void OnCloseRequested(EventArgs e)
        {
            // Skips raising when there are no subscribers, so a close request with none is
            // silently ignored.
            if (this.CloseRequested != null)
            {
                CloseRequested(this, e);
            }
        }

        /// <summary>
        /// Apply and discard raise the same event with the UI's arguments and this form as sender,
        /// so a subscriber cannot tell them apart from the event itself.
        /// </summary>
        private void onlineConfigUI_CloseWithApply(object sender, EventArgs e)
        {
            OnCloseRequested(e);
        }

        private void onlineConfigUI_CloseWithDiscard(object sender, EventArgs e)
        {
            OnCloseRequested(e);
        }

        /// <summary>
        /// Closeボタンを押下してもウィンドウを閉じないようにFormクローズイベントでキャンセル
        /// </summary>
        private void OnlineConfigurationForm_Closing(object sender, CancelEventArgs e)
        {
            // Wired to Closing in InitializeComponent; cancelling here is why closing is left to
            // CloseRequested subscribers.
            e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// メッセージカタログから読み込んだタイトルを表示
        /// </summary>
        private void InitializeMessageString()
        {
            // GetString throws when the key has no resource string, so a missing title makes the
            // constructor fail.
            this.Text = ProfileMessageCatalog.GetString("OnlineConfigurationTitle");
        }

        #region コード自動作成 [InitializeComponent] 
        private void InitializeComponent()
        {
            this.onlineConfigUI = new Agilent.BELDEREX.Profile.OnlineConfigurationCoordinatorUI();
            this.SuspendLayout();
            // 
            // onlineConfigUI
            // 
            this.onlineConfigUI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.onlineConfigUI.Location = new System.Drawing.Point(0, 0);
            this.onlineConfigUI.Name = "onlineConfigUI";
            this.onlineConfigUI.Note = "* Note: Performing diagnostics, self test, changing ASU I/O path and changing SMU" +
            "/PG Selector connection configuration are not allowed during standby ON.";
            this.onlineConfigUI.Size = new System.Drawing.Size(714, 508);
            this.onlineConfigUI.TabIndex = 0;
            // 
            // OnlineConfigurationForm
            // 
            this.ClientSize = new System.Drawing.Size(714, 508);
            this.ControlBox = false;
            this.Controls.Add(this.onlineConfigUI);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineConfigurationForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "message";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.OnlineConfigurationForm_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        #region メンバ変数
        private Agilent.BELDEREX.Profile.OnlineConfigurationCoordinatorUI onlineConfigUI;
        #endregion
    }
}
