using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Agilent.BELDEREX.KeyControl;
using Agilent.BELDEREX.Nls;

using Agilent.BELDEREX.DataModels;
using Agilent.BELDEREX.GuiModels;
using Agilent.BELDEREX.GuiModels.Applications;

using Agilent.BELDEREX.InterOpModels;
using Agilent.BELDEREX.Security;

using Agilent.BELDEREX.Workspace.ServiceInterface;

namespace Agilent.BELDEREX.Profile {
	public class WorkspaceNameInputDialog : AutoForm {

        private System.ComponentModel.Container components = null;
		private Label labelPrompt;
		private Button buttonOK;
		private Button buttonCancel;
		private WorkspaceNameInputPane workspaceNameInputPane;

		private string captionCopy = string.Empty;
		private string descriptionCopy = string.Empty;
		private string captionCreate = string.Empty;
		private string descriptionCreate = string.Empty;
		private string captionRename = string.Empty;
		private string descriptionRename = string.Empty;
		private string candidateForCopy = string.Empty;

		internal event EventHandler ClickedOk;
		internal event EventHandler ClickedCancel;

		public WorkspaceNameInputDialog() {

			InitializeComponent();
			InitializeMessageString();
			settingMessage = new OperationTypeMethod(SetMessageOperation);
			enableButton = new EnableButtonMethod(EnableButtonOperation);

			workspaceNameInputPane.TextLengthDecrementedToZero +=
				new EventHandler(textLengthToZero);
			workspaceNameInputPane.TextLengthIncrementedFromZero +=
				new EventHandler(textLengthFromZero);
		}

		public WorkspaceNameInputPane WorkspaceNameInputPane {
			get {
				return workspaceNameInputPane;
			}
		}

		public void ShowGuiWsOperation(string wsName, WorkspaceOperationType opeType) {

			switch (opeType) {
				case WorkspaceOperationType.Rename:

					workspaceNameInputPane.TextString = wsName;
					EnableButton(buttonOK, wsName.Length > 0);
					break;

				case WorkspaceOperationType.Copy:

					string candidateName = string.Format(candidateForCopy, wsName);

					workspaceNameInputPane.TextString = candidateName;
					EnableButton(buttonOK, candidateName.Length > 0);
					break;

				default:
					
					workspaceNameInputPane.TextString = string.Empty;
					EnableButton(buttonOK, false);
					break;
			}

			SetMessage(opeType);
            ShowDialog();
		}

		private void buttonOkClick(object sender, EventArgs e) {
			if(ClickedOk!=null) {
				ClickedOk(this,e);
			}
		}

		private void buttonCancelClick(object sender, EventArgs e) {
			if(ClickedCancel!=null) {
				ClickedCancel(this,e);
			}
		}

		private void textLengthToZero(object sender, EventArgs e) {

			EnableButton(buttonOK, false);
		}

		private void textLengthFromZero(object sender, EventArgs e) {
			EnableButton(buttonOK, true);
		}

		private void OnVisibleChanged(object sender, EventArgs e) {
		}

		private void EnableButton(ButtonBase bt, bool val) {
			enableButton(bt, val);
		}

		private void EnableButtonOperation(ButtonBase bt, bool val) {
			bt.Enabled = val;
		}

		private delegate void EnableButtonMethod(ButtonBase bt, bool val);

		// MT safe
		private void EnableButtonInvoke(ButtonBase bt, bool val) {
            EnableButtonMethod mt = new EnableButtonMethod(EnableButtonOperation);
            Invoke(mt, new object[2]{bt,val});
		}
		
        private void SetMessage(WorkspaceOperationType ty) {
			settingMessage(ty);
		}
        
        private void SetMessageOperation(WorkspaceOperationType ty) {
            switch (ty) {
                case WorkspaceOperationType.Rename:
                    this.labelPrompt.Text = descriptionRename;
                    this.Text = captionRename;
                    break;

                case WorkspaceOperationType.Copy:
                    this.labelPrompt.Text = descriptionCopy;
                    this.Text = captionCopy;

                    break;
                default:
                    this.labelPrompt.Text = descriptionCreate;
                    this.Text = captionCreate;

                    break;
            }                
        }

        private delegate void OperationTypeMethod(WorkspaceOperationType ty);

        private void SetMessageOperationInvoke(WorkspaceOperationType ty) {
            OperationTypeMethod mt = new OperationTypeMethod(SetMessageOperation);
            Invoke(mt, new object[1] { ty });
        }


		private EnableButtonMethod enableButton;
        private OperationTypeMethod settingMessage;

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);

			enableButton = new EnableButtonMethod(EnableButtonInvoke);
            settingMessage = new OperationTypeMethod(SetMessageOperationInvoke);
		}
		protected override void OnHandleDestroyed(EventArgs e) {
			base.OnHandleDestroyed(e);

			enableButton = new EnableButtonMethod(EnableButtonOperation);
            settingMessage = new OperationTypeMethod(SetMessageOperation);
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// 
			// buttonOk
			// 
            ButtonTraits applyButtonTraits = new ButtonTraits();
            applyButtonTraits.ApplyTo(buttonOK);
            applyButtonTraits.ApplyTo(buttonCancel);

            // 
            // labelPrompt
            // 
            FieldLabelTraits addlabel = new FieldLabelTraits();
            addlabel.ApplyTo(labelPrompt);
		}

        protected override void Dispose(bool disposing) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();

				}

				workspaceNameInputPane.Dispose();

			}
			
			base.Dispose( disposing );
			
		}

		private void InitializeMessageString() {
			this.buttonOK.Text = ProfileMessageCatalog.GetString("Ok");
			this.buttonCancel.Text = ProfileMessageCatalog.GetString("Cancel");
			this.descriptionRename = ProfileMessageCatalog.GetString("WorkspaceEnterNamePromptForRename");
			this.captionRename = ProfileMessageCatalog.GetString("WorkspaceNameInputDialogTitleForRename");
			this.descriptionCopy = ProfileMessageCatalog.GetString("WorkspaceEnterNamePromptForCopy");
			this.captionCopy = ProfileMessageCatalog.GetString("WorkspaceNameInputDialogTitleForCopy");
			this.descriptionCreate = ProfileMessageCatalog.GetString("WorkspaceEnterNamePrompt");
			this.captionCreate = ProfileMessageCatalog.GetString("WorkspaceNameInputDialogTitle");
			this.candidateForCopy = ProfileMessageCatalog.GetString("WorkspaceCandidateNameForCopy");
		}
		#region Windows Form Designer generated code
        //The following procedure is required by the Windows Form Designer.
        //It can be modified using the Windows Form Designer.  
        //Do not edit it using the code editor.
		private void InitializeComponent() {

			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelPrompt = new System.Windows.Forms.Label();
			this.workspaceNameInputPane = new Agilent.BELDEREX.Profile.WorkspaceNameInputPane();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonOK.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonOK.Location = new System.Drawing.Point(248, 88);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(88, 32);
			this.buttonOK.TabIndex = 30;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOkClick);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.buttonCancel.Location = new System.Drawing.Point(344, 88);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(88, 32);
			this.buttonCancel.TabIndex = 40;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancelClick);
			// 
			// labelPrompt
			// 
			this.labelPrompt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelPrompt.Location = new System.Drawing.Point(8, 8);
			this.labelPrompt.Name = "labelPrompt";
			this.labelPrompt.Size = new System.Drawing.Size(448, 32);
			this.labelPrompt.TabIndex = 10;
			this.labelPrompt.Text = "message";
			// 
			// workspaceNameInputPane
			// 
			this.workspaceNameInputPane.Location = new System.Drawing.Point(8, 32);
			this.workspaceNameInputPane.Name = "workspaceNameInputPane";
			this.workspaceNameInputPane.Size = new System.Drawing.Size(416, 56);
			this.workspaceNameInputPane.TabIndex = 20;
			this.workspaceNameInputPane.TextString = "";
			// 
			// WorkspaceNameInputDialog
			// 
            this.ClientSize = new System.Drawing.Size(464, 134);            
			this.ControlBox = false;
            this.Controls.Add(this.labelPrompt);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.workspaceNameInputPane);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkspaceNameInputDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "message";
			this.VisibleChanged += new EventHandler(this.OnVisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
