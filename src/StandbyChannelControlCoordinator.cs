/*
 * Connects a standby channel control to its window. It builds a StandbyChannelForm and an editor
 * controller over the control's definition, turns the form's Standby On and Off requests into
 * calls on the control, and reports failures through a messenger. State changes return from the
 * control through an AsyncEvent wrapped around control.StateChanged. Each one is mapped, by
 * reading control.State, to the form, the optional indicator and the StandbyOnAsserted or
 * StandbyOffAsserted events. The State property and most methods throw ObjectDisposedException
 * after disposal. Disposing while standby is on first turns it off and notifies.
 */
using System;
using System.Windows.Forms;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Applications;
using Agilent.BELDEREX.Instrumentation.Models.Spa.Functions.ServiceInterface;
using Agilent.BELDEREX.Nls;
using Agilent.BELDEREX.Instrumentation.Configuration.ServiceInterface;

namespace Agilent.BELDEREX.Profile
{
	/// <summary>
	/// スタンバイチャネル制御 GUI アプリケーションコーディネータ。
	/// </summary>
	public class StandbyChannelControlCoordinator : SingleAutoRefHolder, IStandbyChannelControlCoordinator
	{
		#region 構築/消滅

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="control" type="IStandbyChannelControl">スタンバイチャネル制御</param>
		public StandbyChannelControlCoordinator(IStandbyChannelControl control) : base(control)
		{
			// The same control goes to the SingleAutoRefHolder base and is also kept here for
			// direct use.
			this.control = control;

			// The form is created hidden and shown only by ShowGuiAsModal; its close request just
			// hides it, so one instance serves every showing until Dispose closes it.
			form = new StandbyChannelForm();
			form.Visible = false;
			form.CloseRequested += new EventHandler(form_CloseRequested);
			form.ControlUI.StandbyOnRequested += new EventHandler(ControlUI_StandbyOnRequested);
			form.ControlUI.StandbyOffRequested += new EventHandler(ControlUI_StandbyOffRequested);

			// The messenger bound to the form reports errors until SetMessenger supplies a
			// non-null replacement.
			messenger = new DefaultMessenger(form, true);

			// The editor works on control.Definition through the form's definition UI; its
			// StandbyChanged enables or disables the form's control buttons.
			editor = new StandbyChannelParamCollectionEditorController(control.Definition, form.DefinitionUI);
			editor.SetMessenger(messenger);
			editor.StandbyChanged += new EventHandler(editor_StandbyChanged);

			// The Asserted handler reads control.State when it runs and does not use any value
			// carried by the event.
			standbyStateChanged = new AsyncEvent(control.StateChanged);
			standbyStateChanged.Asserted += new System.EventHandler(standbyStateChanged_Asserted);

			// A no-op subscriber ensures standbyOnAsserted and standbyOffAsserted are never null
			// when they are raised.
			StandbyOnAsserted += new EventHandler(Fallback);
			StandbyOffAsserted += new EventHandler(Fallback);

			indicator = null;

			this.disposed = false;
		}

		/// <summary>
		/// このオブジェクトのリソースを破棄する。
		/// </summary>
		/// <param name="disposing" type="bool">
		/// <para>リソースを破棄する場合は true。</para>
		/// <para>リソースを破棄しない場合は false で、ネイティブリソースの解放操作のみを行う。</para>
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// A repeated Dispose returns at once. On the disposing path the state listener is
			// disposed before standby is turned off, so NotifyStandbyOff is called directly; the
			// form, indicator and StandbyOffAsserted subscribers still see the change before the
			// form and editor are released.
			if (this.disposed)
			{
				return;
			}
			if (disposing)
			{
				standbyStateChanged.Dispose();

				if (control.State == StandbyStates.StandbyOn)
				{
					control.StandbyOff();
					NotifyStandbyOff();
				}

				form.Close();
				form.Dispose();
				editor.Dispose();

				// The flag is set only on the disposing path, so a call with false leaves the
				// object usable.
				this.disposed = true;
			}

			base.Dispose(disposing);
		}

		#endregion

		#region 公開プロパティ

		/// <summary>
		/// 状態を取得する。
		/// </summary>
		/// <value type="StandbyStates">
		/// 状態
		/// </value>
		public StandbyStates State
		{
			get
			{
				if (this.disposed)
				{
					throw new ObjectDisposedException(this.ToString());
				}

				return this.control.State;
			}
		}

		#endregion

        #region 公開メソッド
        /// <summary>
        /// モデルの構成を反映する。
        /// </summary>
        /// <param name="model">モデル</param>
        public void ConformTo(SpaModel model)
        {
            // No disposed check here; the model goes straight to the form's definition UI.
            form.DefinitionUI.ConformTo(model);
        }
		#endregion

		#region IStandbyChannelControlCoordinator メンバ

		/// <summary>
		/// GUI をモーダルで表示する。
		/// </summary>
		public void ShowGuiAsModal()
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(this.ToString());
			}

			this.control.FixUpDefinition();  // 実際の SPA モジュールに応じて Definition を修正する。
			// The editor is refreshed after the fix-up so it shows the adjusted definition.
			// ShowDialog blocks until the form is hidden through form_CloseRequested or closed.
			this.editor.Refresh();
			this.form.ShowDialog();
		}

		/// <summary>
		/// アイテムザ提供者を設定する。
		/// </summary>
		/// <param name="itemizer" type="IItemizer">
		/// アイテムザ提供者で、null を指定した場合は何もしない。
		/// </param>
		public void SetItemizer(IItemizer itemizer)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(this.ToString());
			}

			this.editor.SetItemizer(itemizer);
		}

		/// <summary>
		/// メッセージ表示機能を設定する。
		/// </summary>
		/// <param name="messenger" type="IMessenger">
		/// メッセージ表示機能で、null を指定した場合は既定の表示を使用する。
		/// </param>
		public void SetMessenger(IMessenger messenger)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(this.ToString());
			}

			// A null argument keeps the current messenger for this class's own error reports, but
			// null is still passed on to the editor.
			if (messenger != null)
			{
				this.messenger = messenger;
			}
			this.editor.SetMessenger(messenger);
		}

		/// <summary>
		/// スタンバイ状態インジケータを設定する。
		/// </summary>
		/// <param name="indicator" type="IStandbyStatusIndicator">
		/// スタンバイ状態インジケータ。null を指定した場合は何も表示しない。
		/// </param>
		public void SetIndicator(IStandbyStatusIndicator indicator)
		{
			// No disposed check and no immediate update: the indicator changes only at the next
			// NotifyStandbyOn or NotifyStandbyOff, and null stops indicator updates.
			this.indicator = indicator;
		}

		/// <summary>
		/// 操作性を設定する。
		/// </summary>
		/// <param name="operable" type="bool">操作可能の場合は true</param>
		public void SetOperability(bool operable)
		{
			if (this.disposed)
			{
				throw new ObjectDisposedException(this.ToString());
			}

			this.form.SetOperability(operable);
		}

		#endregion

		#region IStandbyChannelControlCoordinator イベント

		/// <summary>
		/// スタンバイオン要求発生時に呼び出されるイベント
		/// </summary>
		public event EventHandler StandbyOnAsserted
		{
			// Synchronized locks this instance around each add and remove, so subscriptions from
			// several threads are not lost.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.standbyOnAsserted += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.standbyOnAsserted -= value;
			}
		}

		/// <summary>
		/// スタンバイオフ要求発生時に呼び出されるイベント
		/// </summary>
		public event EventHandler StandbyOffAsserted
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.standbyOffAsserted += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				this.standbyOffAsserted -= value;
			}
		}

		#endregion

		#region ローカルメソッド

		/// <summary>
		/// 状態変更イベントハンドラ
		/// </summary>
		/// <param name="sender" type="object">送信元</param>
		/// <param name="e" type="EventArgs">イベント引数</param>
		private void standbyStateChanged_Asserted(object sender, EventArgs e)
		{
			NotifyStandbyStateChanged();
		}

		/// <summary>
		/// 状態変化に基づいて適切な通知操作を行う。
		/// </summary>
		private void NotifyStandbyStateChanged()
		{
			// States other than StandbyOn and StandbyOff produce no notification.
			switch (this.control.State)
			{
				case StandbyStates.StandbyOn:
					NotifyStandbyOn();
					break;
				case StandbyStates.StandbyOff:
					NotifyStandbyOff();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// スタンバイオンをユーザーに通知する。
		/// </summary>
		private void NotifyStandbyOn()
		{
			// The order is form, then the indicator if one is set, then subscribers.
			this.form.SetStandbyOn();
			if (this.indicator != null) this.indicator.Applied = true;
			standbyOnAsserted(this, EventArgs.Empty);
		}

		/// <summary>
		/// スタンバイオフをユーザーに通知する。
		/// </summary>
		private void NotifyStandbyOff()
		{
			this.form.SetStandbyOff();
			if (this.indicator != null) this.indicator.Applied = false;
			standbyOffAsserted(this, EventArgs.Empty);
		}
		#endregion

		#region ローカル関数

		/// <summary>
		/// スタンバイチャネル制御フォームの閉じる要求を処理する。
		/// </summary>
		/// <param name="sender" type="object">イベント送信元オブジェクト</param>
		/// <param name="e" type="EventArgs">イベント引数</param>
		private void form_CloseRequested(object sender, EventArgs e)
		{
			// Hiding instead of closing keeps the form alive for the next ShowGuiAsModal; only
			// Dispose closes it.
			this.form.Visible = false;
		}

		/// <summary>
		/// スタンバイオン要求を処理する。
		/// </summary>
		/// <param name="sender" type="object">イベント送信元オブジェクト</param>
		/// <param name="e" type="EventArgs">イベント引数</param>
		private void ControlUI_StandbyOnRequested(object sender, EventArgs e)
		{
			// The form is busy for the duration of the call. Exceptions of the three caught kinds
			// go to the messenger instead of propagating, and finally clears busy in every case.
			// The form's standby display is not changed here; that happens when the state change
			// comes back through standbyStateChanged.
			form.SetBusy(true);
			try
			{
				this.control.StandbyOn();
			}
			catch (NlsException exception)
			{
				messenger.Notify(exception);
			}
			catch (ApplicationException exception)
			{
				messenger.Notify(exception);
			}
			catch (SystemException exception)
			{
				messenger.Notify(exception);
			}
			finally
			{
				form.SetBusy(false);
			}
		}

		/// <summary>
		/// スタンバイオフ要求を処理する。
		/// </summary>
		/// <param name="sender" type="object">イベント送信元オブジェクト</param>
		/// <param name="e" type="EventArgs">イベント引数</param>
		private void ControlUI_StandbyOffRequested(object sender, EventArgs e)
		{
			// Same pattern as the Standby On handler, calling StandbyOff instead.
			form.SetBusy(true);
			try
			{
				control.StandbyOff();
			}
			catch (NlsException exception)
			{
				messenger.Notify(exception);
			}
			catch (ApplicationException exception)
			{
				messenger.Notify(exception);
			}
			catch (SystemException exception)
			{
				messenger.Notify(exception);
			}
			finally
			{
				form.SetBusy(false);
			}
		}

		/// <summary>
		/// 定義者状態変化ハンドラ。
		/// </summary>
		/// <param name="sender" type="object">イベント送信者</param>
		/// <param name="e" type="EventArgs">イベント引数</param>
		private void editor_StandbyChanged(object sender, EventArgs e)
		{
			// The control buttons stay operable only while the editor reports at least one
			// effective item; a count of zero disables them.
			form.ControlUI.SetOperability(editor.GetEffectiveItemCount() > 0);
		}

		/// <summary>
		/// Notify methodのうち、イベントハンドラの無いものに使用される。
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private static void Fallback(object sender, EventArgs e)
		{
		}

		#endregion

		#region ローカルデータ

		// イベント機能
		/// <summary>スタンバイオン通知イベント</summary>
		private EventHandler standbyOnAsserted;
		/// <summary>スタンバイオフ通知イベント</summary>
		private EventHandler standbyOffAsserted;

		// ローカルデータ
		/// <summary>プロービング用スタンバイチャネル制御</summary>
		private IStandbyChannelControl control = null;
		/// <summary>スタンバイチャネル制御フォーム</summary>
		private StandbyChannelForm form = null;
		/// <summary>非同期イベント</summary>
		private AsyncEvent standbyStateChanged = null;
		/// <summary>メッセージャ</summary>
		private IMessenger messenger = null;
		/// <summary>フォームコントローラ</summary>
		private StandbyChannelParamCollectionEditorController editor = null;
		/// <summary>状態インジケータ</summary>
		private IStandbyStatusIndicator indicator = null;
		/// <summary>破棄済みフラグ</summary>
		private bool disposed = false;

		#endregion
	}
}
