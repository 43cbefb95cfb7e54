/*
 * Shows a borderless, topmost, screen-sized form that steps through a given sequence of background
 * colours, one per mouse press, with the cursor hidden. For each colour a background thread is
 * started, and if it finishes sleeping for the timeout before the next press, it closes the form
 * through BeginInvoke. The form closes once the last colour is passed, and the Closed handler
 * stops the timer thread and shows the cursor again.
 */
namespace Agilent.BELDEREX.Profile {
using System;
using Agilent.BELDEREX.Nls;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using Agilent.BELDEREX.GuiModels;
using MsgCat = Agilent.BELDEREX.Profile.ProfileMessageCatalog;

	/// <summary>
	/// MainForm の概要の説明です。
	/// </summary>
	public class ColorTestForm : AutoForm {
        #region Designer onsen
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components;
        #endregion
        private Color[] colors;
        private TimeSpan timeoutSpan;
        /// <summary>
        /// Starts as a thread on the empty Fallback method, so the field is not null before
        /// ShowTestScreen assigns a real timer thread.
        /// </summary>
        private System.Threading.Thread timeoutTask = new Thread(new ThreadStart(Fallback));
        private int stateId;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="argColors">colors sequenced displayed.</param>
        /// <param name="argTimeoutSpan">timeout when you keep the mouse as clicked down.</param>
		public ColorTestForm(Color[] argColors, TimeSpan argTimeoutSpan) {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // 画面の大きさを取得してその大きさに近づける。
            Screen screen = Screen.FromControl(this);
            // The form takes the full bounds of the screen it is on.
            Height = screen.Bounds.Height;
            Width = screen.Bounds.Width;

            colors = argColors;
            timeoutSpan = argTimeoutSpan;
            stateId = 0;

            MouseDown += new MouseEventHandler(DoMouseDown);
            Closed += new EventHandler(ColorTestForm_Closed);
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
        protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
            }
            base.Dispose(disposing);
		}
	
        /// <summary>
        /// Starts the first timer before the modal ShowDialog blocks; an empty colour array makes
        /// colors[0] throw.
        /// </summary>
        public void ShowTestScreen() {
            timeoutTask = new Thread(new ThreadStart(TimeoutOperation));
            timeoutTask.Start();

            Cursor.Hide();

            stateId = 0;
            BackColor = colors[stateId];
            ShowDialog();
        }

        #region kakaruru baba
    // ***** プロシージャ ****************************************************************************
        private void GoAdvance() {
            // Stops the current timer so that each colour gets a full timeoutSpan counted from the
            // latest press.
            timeoutTask.Abort();

            ++stateId;
            // With three colours, presses move stateId from 0 to 1 to 2, and the third press
            // reaches 3 and closes the form.
            if (stateId >= colors.Length) {
                Close();
                return;
            }
            BackColor = colors[stateId];
            Refresh(); // forced.

            timeoutTask = new Thread(new ThreadStart(TimeoutOperation));
            timeoutTask.Start();
        }

        private void DoMouseDown(object sender, MouseEventArgs e) {
            GoAdvance();
        }

        private void ColorTestForm_Closed(object sender, EventArgs e) {
            timeoutTask.Abort(); // just in case

            Cursor.Show();
        }

        /// <summary>
        /// Closes the form, on its own thread, if no click comes within timeoutSpan.
        /// </summary>
        private void TimeoutOperation() {
            Thread.Sleep(timeoutSpan);
            // Close has to run on the UI thread, so it is posted there rather than called from
            // this worker thread.
            BeginInvoke(new MethodInvoker(Close)); // time out means to quit.
        }

        private static void Fallback() {
            // this is a function for catching ThreadAbortExceptionï¿½B
        }
        #endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			// 
			// TestForm
			// 
			AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			BackColor = System.Drawing.SystemColors.Control;
			ClientSize = new System.Drawing.Size(200, 200);
			Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			MaximumSize = new System.Drawing.Size(6400, 6400);
			MinimumSize = new System.Drawing.Size(50, 50);
			Name = "DiagnosticForm";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "";
			TopMost = true;
		}
		#endregion

	}
}
