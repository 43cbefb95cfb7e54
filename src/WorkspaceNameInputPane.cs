/*
 * Holds the workspace name text box and performs create, rename and copy through the workspace
 * management service, using the entered name. The constructor connects the text box to answerText
 * through a StringProxy, so the field and TextString share one stored value. textChanged tracks
 * whether the text is empty and raises an event only when that changes, which the dialog uses to
 * enable OK. Each workspace operation shows a wait cursor and puts the previous cursor back before
 * it returns. It reports failures through the messenger and signals them by returning false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Remoting;
using Agilent.BELDEREX.KeyControl;
using Agilent.BELDEREX.Nls;

using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Composition;

using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Security;    

using Agilent.BELDEREX.Workspace.ServiceInterface;


namespace Agilent.BELDEREX.Profile {
    public class WorkspaceNameInputPane : System.Windows.Forms.UserControl {

        private System.ComponentModel.Container components = null;

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private Agilent.BELDEREX.GuiModels.TextBoxStringField textBoxStringFieldInputName;

        public WorkspaceNameInputPane() {

            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// 子コントロールで初期化	
			strCoordinator = textBoxStringFieldInputName.Coordinator;
			// The proxy sends the text field's reads and writes to GetValue and SetValue, so
			// answerText is the one store for the name; GetCandidates offers no suggestions.
			strCoordinator.Proxy = new StringProxy( 
				new StringProxy.SetValueMethod( SetValue ),
				new StringProxy.GetValueMethod( GetValue ),
				null, null,
				new StringProxy.EnumeratingMethod( GetCandidates ) );
			// MessageDialog
			messageDialog = new DefaultMessenger();
		}

		/// <summary>
		/// These two events fire only on a change between empty and non-empty text, not on every
		/// edit.
		/// </summary>
		public event EventHandler TextLengthDecrementedToZero;
		public event EventHandler TextLengthIncrementedFromZero;

		private string answerText = string.Empty;
		/// <summary>
		/// Starts true to match the initially empty answerText.
		/// </summary>
		private bool lengthIsZero = true;

		public string TextString {
			get {
				if (answerText == null)
					return string.Empty;
				return answerText;
			}
			set {
				// Setting the text updates lengthIsZero without raising either event, so a caller
				// that sets TextString must set the OK button state itself, as ShowGuiWsOperation
				// does.
				lengthIsZero = (value == null || value == string.Empty ||
					value.Length == 0);

                answerText = value;
				((IStringProxyManip) strCoordinator.Proxy).AssertValueChange();
			}
		}

		/// <summary>
		/// Reads the text box directly rather than answerText.
		/// </summary>
		public bool HasLength {
			get {
				return (this.textBoxStringFieldInputName.Text!=null &&
					this.textBoxStringFieldInputName.Text.Length!=0);
			}
		}

		//
		// Public Method
		//

		public bool FocusForText() {

			return this.textBoxStringFieldInputName.Focus();
		}

		/// <summary>
		/// WorkspaceOpener creates the workspace and records its id; the workspace is then given
		/// the entered name and acControl. If storing that info fails, the new workspace is closed
		/// and removed, so no unnamed workspace is left behind.
		/// </summary>
		public bool CreateNewWorkspace(IWorkspaceManagement workspaceManagement, bool acControl) {

			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;


			try {

				WorkspaceOpener opener = new WorkspaceOpener(workspaceManagement);

                WorkspaceInfo newWorkspaceInfo = opener.CreateWorkspace();

				newWorkspaceInfo.Name = answerText;
				newWorkspaceInfo.AccessControl = acControl;

				try {
                    workspaceManagement.ChangeWorkspaceInfo(newWorkspaceInfo);
				}
				catch (WorkspaceNameConflictException) {

					// occurs MessageDialog
					Cursor.Current = current;
					// The message is built from the rejected name before the temporary workspace
					// is removed.
					string message = string.Format(ProfileMessageCatalog.GetString("WorkspaceNameConflictionPrompt"),
						newWorkspaceInfo.Name);

					//Workspaceを一時生成したので，削除する
					workspaceManagement.CloseCurrentWorkspace();
					workspaceManagement.RemoveWorkspace(newWorkspaceInfo.ModuleId);
					messageDialog.Notify(message);

					return false;
				}
				catch {
					// Any other failure also removes the temporary workspace; the error is shown below.
					workspaceManagement.CloseCurrentWorkspace();
					workspaceManagement.RemoveWorkspace(newWorkspaceInfo.ModuleId);
					// Rethrowing sends the original exception to the outer catch, which puts the
					// cursor back and shows e.ToString().
					throw;
				}


			}
			catch (Exception e) {
				// This catch also handles a failure inside opener.CreateWorkspace itself, where no
				// workspace exists yet to remove.
				Cursor.Current = current;
				messageDialog.Notify(e.ToString());

				return false;
			}

			Cursor.Current = current;
			return true;
		}

		public bool RenameWorkspace(IWorkspaceManagement workspaceManagement, WorkspaceInfo wsInfo) {

			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try {
				// The new name is written into the caller's WorkspaceInfo before the change is
				// tried; a clash puts the old name back.
				string oldName = wsInfo.Name;
				wsInfo.Name = answerText;
				
				try {
					workspaceManagement.ChangeWorkspaceInfo(wsInfo);
				}
				catch (WorkspaceNameConflictException) {

					// occurs MessageDialog
					Cursor.Current = current;
					string message = string.Format(ProfileMessageCatalog.GetString("WorkspaceNameConflictionPrompt"),
						wsInfo.Name);
					// The caller's WorkspaceInfo gets its old name back after the message has
					// captured the rejected name. For example, a rename from A to B that clashes
					// reports B and leaves Name as A.
					wsInfo.Name = oldName;
					messageDialog.Notify(message);

					return false;
				}
			}
			catch (Exception e) {
				Cursor.Current = current;
				messageDialog.Notify(e.ToString());

				return false;
			}

			Cursor.Current = current;
			return true;
		}

		public bool CopyWorkspace(IWorkspaceManagement workspaceManagement, WorkspaceInfo originalWs) {

			Cursor current = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;

			try {
				// The service creates the copy from the original's ModuleId; the copy then gets
				// the entered name and the original's AccessControl value.
				WorkspaceInfo wsInfo = workspaceManagement.CopyWorkspace(originalWs.ModuleId);

				wsInfo.Name = answerText;
				wsInfo.AccessControl = originalWs.AccessControl;

				try {
					workspaceManagement.ChangeWorkspaceInfo(wsInfo);
				}
				catch (WorkspaceNameConflictException) {

					// occurs MessageDialog
					Cursor.Current = current;
					string message = string.Format(ProfileMessageCatalog.GetString("WorkspaceNameConflictionPrompt"),
						wsInfo.Name);
					messageDialog.Notify(message);

					// Here the copy is closed and removed after the message is shown, whereas
					// CreateNewWorkspace removes its workspace before notifying.
					workspaceManagement.CloseCurrentWorkspace();
					workspaceManagement.RemoveWorkspace(wsInfo.ModuleId);

					return false;
				}
			}
			catch (Exception e) {
				Cursor.Current = current;
				messageDialog.Notify(e.ToString());

				return false;
			}

			Cursor.Current = current;

			return true;
		}

		//
		// Event Handlers
		//
		private void textChanged(object sender, System.EventArgs e) {

            // Example: going from "" to "a" sets lengthIsZero to false and raises
            // TextLengthIncrementedFromZero; going from "a" to "ab" raises nothing; clearing the
            // box back to "" raises TextLengthDecrementedToZero.
            if ((this.textBoxStringFieldInputName.Text == null) ||
                (this.textBoxStringFieldInputName.Text.Length == 0)) {

                if(!lengthIsZero) {

                    lengthIsZero = true;

                    if ( TextLengthDecrementedToZero!=null) {
                         TextLengthDecrementedToZero(sender,e);
                    }
                }

            }
            else {

                if (lengthIsZero) {
				
                    lengthIsZero = false;

                    if (TextLengthIncrementedFromZero!=null) {
                         TextLengthIncrementedFromZero(sender,e);
                    }
                }
            }
		}

		//
		// Private components
		//

		private IStringTextFieldCoordinator strCoordinator;

		/// <summary>
		/// Called by the proxy when the text field commits its value.
		/// </summary>
		private void SetValue( string text ) {
			answerText = text;
		}
		private string GetValue() {
			return answerText;
		}
		private string[] GetCandidates() {
			return null;
		}

		private IMessenger messageDialog;


        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }

                // Besides disposing the text box, the coordinator and messenger references are
                // dropped.
                textBoxStringFieldInputName.Dispose();

				this.strCoordinator = null; ;
				this.messageDialog = null;
            }
            base.Dispose(disposing);
        }

		protected override void OnLoad(EventArgs e) {
			base.OnLoad (e);

			// Replaces the messenger made in the constructor with one created for the form that
			// contains this pane.
			messageDialog = new DefaultMessenger(
				this.FindForm(),
				true );
		}

		#region コンポーネント デザイナで生成されたコード 
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {            
			this.textBoxStringFieldInputName = new Agilent.BELDEREX.GuiModels.TextBoxStringField();
			this.SuspendLayout();
			// 
			// textBoxStringFieldInputName
			// 
			this.textBoxStringFieldInputName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.textBoxStringFieldInputName.Location = new System.Drawing.Point(16, 16);
			this.textBoxStringFieldInputName.Name = "textBoxStringFieldInputName";
			this.textBoxStringFieldInputName.ReadOnly = false;
			this.textBoxStringFieldInputName.Size = new System.Drawing.Size(384, 24);
			this.textBoxStringFieldInputName.TabIndex = 13;
			this.textBoxStringFieldInputName.TextChanged += new System.EventHandler(this.textChanged);
			// 
			// WorkspaceNameInputPane
			// 
			this.Controls.Add(this.textBoxStringFieldInputName);
			this.Name = "WorkspaceNameInputPane";
			this.Size = new System.Drawing.Size(416, 56);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
