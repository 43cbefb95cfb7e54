/*
 * Shows one diagnosis item and its instructions in a modal dialog, runs a registered diagnosis
 * delegate when Start is clicked, and turns the dialog result into a pass, fail or abort response.
 * SetDiagMethod must be called before Prompt, because Prompt throws if no delegate is registered.
 * The delegate and the automatic flag are shared by SetDiagMethod and the Start click handler. In
 * automatic mode, Start closes the dialog after the delegate runs. Otherwise, Start enables Pass
 * and Fail so the user can judge the result.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels.Applications;
using Agilent.BELDEREX.GuiModels;

using Agilent.BELDEREX.Nls;

namespace Agilent.BELDEREX.Profile
{
    public class AgN1258ASelectorDiagPrompterForm : AutoForm, IMainFrameDiagPrompterUI
    {
        /// <summary>
        /// The delegate to be called when "start" button is clicked.
        /// </summary>
        MethodInvoker diagMethod;
        /// <summary>
        /// Flag for automatic examination.
        /// </summary>
        bool automatic;

        public AgN1258ASelectorDiagPrompterForm()
        {
            // InitializeComponent must run first, because InitializeMessageString writes into
            // controls that only exist after it has run.
            InitializeComponent();

            // Catalog strings replace the placeholder texts the designer set, such as "pass" and
            // "start".
            InitializeMessageString();

            diagMethod = null;
            automatic = false;
        }

        /// <summary>
        /// Registers the given delegate as the one to be called when "start" button is clicked.
        /// </summary>
        /// <param name="diagMethod">The delegate to be called when "start" button is clicked.</param>
        /// <param name="automatic">Notice whether or not its examination is automatic.</param>
        public void SetDiagMethod(MethodInvoker diagMethod, bool automatic)
        {
            this.diagMethod = diagMethod;
            this.automatic = automatic;

            // Start shows only when a delegate exists. In automatic mode Pass and Fail are hidden,
            // so a prompt can then end only by Start closing the dialog or by the window being
            // closed.
            buttonStart.Visible = (this.diagMethod != null);
            buttonPass.Visible = !automatic;
            buttonFail.Visible = !automatic;
        }

        /// <summary>
        /// Prompts the test item and the operation to do, then returns the response from a user.
        /// </summary>
        /// <param name="item">The test item to be shown.</param>
        /// <param name="instruction">The instruction to be shown.</param>
        /// <returns>The response from a user.</returns>
        public MainFrameDiagResponse Prompt(string item, string instruction)
        {
            // A missing delegate also raises ArgumentNullException, even though it is not an
            // argument of this call.
            if (item == null || instruction == null || diagMethod == null)
            {
                throw new ArgumentNullException();
            }

            labelItem.Text = item;
            labelInstruction.Text = instruction;

            // Every prompt resets the buttons so that only Start is usable, and Pass or Fail
            // cannot be chosen before the diagnosis has run.
            buttonStart.Enabled = true;
            buttonPass.Enabled = false;
            buttonFail.Enabled = false;

            // ShowDialog blocks until the form closes. Pass carries Yes and maps to Passed, Fail
            // carries No and maps to Failed, and any other result, such as Cancel from closing the
            // window, maps to Aborted.
            switch (this.ShowDialog())
            {
                case DialogResult.Yes: return MainFrameDiagResponse.Passed;
                case DialogResult.No: return MainFrameDiagResponse.Failed;
                default: return MainFrameDiagResponse.Aborted;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Shared styles are applied after base.OnLoad: one set for the three buttons, one for
            // the two text labels and one for the three panels.
            ButtonTraits buttonTraits = new ButtonTraits();
            buttonTraits.ApplyTo(buttonPass);
            buttonTraits.ApplyTo(buttonFail);
            buttonTraits.ApplyTo(buttonStart);

            FieldLabelTraits fieldLabelTraits = new FieldLabelTraits();
            fieldLabelTraits.ApplyTo(labelItem);
            fieldLabelTraits.ApplyTo(labelInstruction);

            FieldSetTraits fieldsetTraits = new FieldSetTraits();
            fieldsetTraits.ApplyTo(panelItem);
            fieldsetTraits.ApplyTo(panelInstruction);
            fieldsetTraits.ApplyTo(panelResponses);
        }

        private void buttonStart_Click(object sender, EventArgs e)
        {
            // The null guard keeps a click safe even though Prompt already refuses to open without
            // a delegate.
            if (diagMethod != null)
            {
                diagMethod();
            }

            // Close ends the ShowDialog call that Prompt is waiting on. In manual mode the dialog
            // stays open until Pass or Fail is clicked.
            if (automatic)
            {
                Close();
            }
            else
            {
                buttonPass.Enabled = true;
                buttonFail.Enabled = true;
            }
        }

        #region internationalization

        /// <summary>
        /// Each visible caption is looked up by key in ProfileMessageCatalog, and the form title
        /// uses the same catalog.
        /// </summary>
        private void InitializeMessageString()
        {
            buttonPass.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestPass");
            buttonFail.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestFail");
            buttonStart.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestStart");

            groupBoxItem.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestItemCaption");
            groupBoxInstruction.Text = ProfileMessageCatalog.GetString("MainFrameDiagTestInstructionsCaption");

            Text = ProfileMessageCatalog.GetString("MainFrameDiagTitle");
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Button buttonPass;
        private System.Windows.Forms.Button buttonFail;
        private System.Windows.Forms.Panel panelResponses;
        private System.Windows.Forms.Panel panelItem;
        private System.Windows.Forms.Panel panelInstruction;
        private System.Windows.Forms.GroupBox groupBoxItem;
        private System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.GroupBox groupBoxInstruction;
        private System.Windows.Forms.Label labelInstruction;
        private System.Windows.Forms.Button buttonStart;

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

        /// <summary>
        /// Pass and Fail get DialogResult Yes and No here, so clicking either ends ShowDialog in
        /// Prompt with no handler. Start has no DialogResult and is wired to buttonStart_Click
        /// instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonPass = new System.Windows.Forms.Button();
            this.buttonFail = new System.Windows.Forms.Button();
            this.panelResponses = new System.Windows.Forms.Panel();
            this.buttonStart = new System.Windows.Forms.Button();
            this.panelItem = new System.Windows.Forms.Panel();
            this.groupBoxItem = new System.Windows.Forms.GroupBox();
            this.labelItem = new System.Windows.Forms.Label();
            this.panelInstruction = new System.Windows.Forms.Panel();
            this.groupBoxInstruction = new System.Windows.Forms.GroupBox();
            this.labelInstruction = new System.Windows.Forms.Label();
            this.panelResponses.SuspendLayout();
            this.panelItem.SuspendLayout();
            this.groupBoxItem.SuspendLayout();
            this.panelInstruction.SuspendLayout();
            this.groupBoxInstruction.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPass
            // 
            this.buttonPass.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.buttonPass.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPass.Location = new System.Drawing.Point(208, 7);
            this.buttonPass.Name = "buttonPass";
            this.buttonPass.Size = new System.Drawing.Size(112, 30);
            this.buttonPass.TabIndex = 1;
            this.buttonPass.Text = "pass";
            // 
            // buttonFail
            // 
            this.buttonFail.DialogResult = System.Windows.Forms.DialogResult.No;
            this.buttonFail.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonFail.Location = new System.Drawing.Point(328, 7);
            this.buttonFail.Name = "buttonFail";
            this.buttonFail.Size = new System.Drawing.Size(112, 30);
            this.buttonFail.TabIndex = 2;
            this.buttonFail.Text = "fail";
            // 
            // panelResponses
            // 
            this.panelResponses.Controls.Add(this.buttonStart);
            this.panelResponses.Controls.Add(this.buttonPass);
            this.panelResponses.Controls.Add(this.buttonFail);
            this.panelResponses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelResponses.Location = new System.Drawing.Point(0, 209);
            this.panelResponses.Name = "panelResponses";
            this.panelResponses.Size = new System.Drawing.Size(448, 44);
            this.panelResponses.TabIndex = 3;
            // 
            // buttonStart
            // 
            this.buttonStart.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonStart.Location = new System.Drawing.Point(8, 7);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(112, 30);
            this.buttonStart.TabIndex = 0;
            this.buttonStart.Text = "start";
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // panelItem
            // 
            this.panelItem.Controls.Add(this.groupBoxItem);
            this.panelItem.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelItem.Location = new System.Drawing.Point(0, 0);
            this.panelItem.Name = "panelItem";
            this.panelItem.Size = new System.Drawing.Size(448, 51);
            this.panelItem.TabIndex = 4;
            // 
            // groupBoxItem
            // 
            this.groupBoxItem.Controls.Add(this.labelItem);
            this.groupBoxItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxItem.Location = new System.Drawing.Point(0, 0);
            this.groupBoxItem.Name = "groupBoxItem";
            this.groupBoxItem.Size = new System.Drawing.Size(448, 51);
            this.groupBoxItem.TabIndex = 0;
            this.groupBoxItem.TabStop = false;
            this.groupBoxItem.Text = "Diagnosis Item";
            // 
            // labelItem
            // 
            this.labelItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelItem.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem.Location = new System.Drawing.Point(3, 22);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(442, 26);
            this.labelItem.TabIndex = 0;
            // 
            // panelInstruction
            // 
            this.panelInstruction.Controls.Add(this.groupBoxInstruction);
            this.panelInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInstruction.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.panelInstruction.Location = new System.Drawing.Point(0, 51);
            this.panelInstruction.Name = "panelInstruction";
            this.panelInstruction.Size = new System.Drawing.Size(448, 158);
            this.panelInstruction.TabIndex = 5;
            // 
            // groupBoxInstruction
            // 
            this.groupBoxInstruction.Controls.Add(this.labelInstruction);
            this.groupBoxInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInstruction.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxInstruction.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInstruction.Name = "groupBoxInstruction";
            this.groupBoxInstruction.Size = new System.Drawing.Size(448, 158);
            this.groupBoxInstruction.TabIndex = 0;
            this.groupBoxInstruction.TabStop = false;
            this.groupBoxInstruction.Text = "Instructions";
            // 
            // labelInstruction
            // 
            this.labelInstruction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelInstruction.Location = new System.Drawing.Point(3, 22);
            this.labelInstruction.Name = "labelInstruction";
            this.labelInstruction.Size = new System.Drawing.Size(442, 133);
            this.labelInstruction.TabIndex = 1;
            this.labelInstruction.Text = "Instruction, here.";
            // 
            // AgN1258ASelectorDiagPrompterForm
            // 
            this.AcceptButton = this.buttonPass;
            this.ClientSize = new System.Drawing.Size(448, 253);
            this.Controls.Add(this.panelInstruction);
            this.Controls.Add(this.panelItem);
            this.Controls.Add(this.panelResponses);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AgN1258ASelectorDiagPrompterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "message";
            this.panelResponses.ResumeLayout(false);
            this.panelItem.ResumeLayout(false);
            this.groupBoxItem.ResumeLayout(false);
            this.panelInstruction.ResumeLayout(false);
            this.groupBoxInstruction.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
