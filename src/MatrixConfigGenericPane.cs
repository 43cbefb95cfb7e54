namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Agilent.BELDEREX.GuiModels;
    using Agilent.BELDEREX.GuiModels.Composition;

    /// <summary>
    /// This control contains generic information of the switching matrix.
    /// Matrix type, slot number and so on.
    /// </summary>
    public class MatrixConfigGenericPane : TitledParamEditPane, IMatrixConfigGenericPane
    {
        private System.Windows.Forms.Label label_MatrixType;
        private System.Windows.Forms.Label label_GPIBAddress;
        private System.Windows.Forms.TextBox textBox_MatrixType;
        private System.Windows.Forms.Button button_GPIBAddress;
        private Agilent.BELDEREX.GuiModels.TextBoxNumericField textBox_GPIBAddress;
        private System.Windows.Forms.Button button_SelfTest;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Establishes an instance of this object with default initial condition.
        /// </summary>
        public MatrixConfigGenericPane()
        {
            // InitializeComponent must run first because the properties and handlers below use the
            // controls it creates.
            InitializeComponent();
            // Fallback is a dummy event handler.
            this.ButtonGPIBAddress_Click += Fallback;
            // With a no-op handler attached, the events are never null unless a subscriber removes
            // it, so the null checks in the click handlers are a second guard.
            this.ButtonSelfTest_Click += Fallback;
        }

        /// <summary>
        /// Releases the resources used by this control.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged
        /// resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only the base class disposal runs in
            // practice; the null check keeps this from throwing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Initializes the UI and the content of this control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_MatrixType = new System.Windows.Forms.Label();
            this.label_GPIBAddress = new System.Windows.Forms.Label();
            this.textBox_MatrixType = new System.Windows.Forms.TextBox();
            this.button_GPIBAddress = new System.Windows.Forms.Button();
            this.textBox_GPIBAddress = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.button_SelfTest = new System.Windows.Forms.Button();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Name = "label_Caption";
            this.label_Caption.Size = new System.Drawing.Size(688, 24);
            this.label_Caption.TabIndex = 0;
            this.label_Caption.Text = "General Information";
            this.label_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.button_SelfTest);
            this.basepanel.Controls.Add(this.textBox_GPIBAddress);
            this.basepanel.Controls.Add(this.button_GPIBAddress);
            this.basepanel.Controls.Add(this.textBox_MatrixType);
            this.basepanel.Controls.Add(this.label_GPIBAddress);
            this.basepanel.Controls.Add(this.label_MatrixType);
            this.basepanel.Location = new System.Drawing.Point(0, 24);
            this.basepanel.Name = "basepanel";
            this.basepanel.Size = new System.Drawing.Size(688, 86);
            this.basepanel.TabIndex = 1;
            // 
            // label_MatrixType
            // 
            this.label_MatrixType.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_MatrixType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_MatrixType.Location = new System.Drawing.Point(56, 16);
            this.label_MatrixType.Name = "label_MatrixType";
            this.label_MatrixType.Size = new System.Drawing.Size(168, 24);
            this.label_MatrixType.TabIndex = 0;
            this.label_MatrixType.Text = "Switching Matrix Type:";
            this.label_MatrixType.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label_GPIBAddress
            // 
            this.label_GPIBAddress.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_GPIBAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_GPIBAddress.Location = new System.Drawing.Point(104, 48);
            this.label_GPIBAddress.Name = "label_GPIBAddress";
            this.label_GPIBAddress.Size = new System.Drawing.Size(120, 24);
            this.label_GPIBAddress.TabIndex = 2;
            this.label_GPIBAddress.Text = "GPIB Address:";
            this.label_GPIBAddress.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBox_MatrixType
            // 
            this.textBox_MatrixType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.textBox_MatrixType.Location = new System.Drawing.Point(232, 16);
            this.textBox_MatrixType.Name = "textBox_MatrixType";
            this.textBox_MatrixType.ReadOnly = true;
            this.textBox_MatrixType.Size = new System.Drawing.Size(304, 22);
            this.textBox_MatrixType.TabIndex = 1;
            this.textBox_MatrixType.Text = "No Switching Matrix";
            // 
            // button_GPIBAddress
            // 
            this.button_GPIBAddress.BackColor = System.Drawing.SystemColors.Control;
            this.button_GPIBAddress.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_GPIBAddress.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_GPIBAddress.Location = new System.Drawing.Point(344, 48);
            this.button_GPIBAddress.Name = "button_GPIBAddress";
            this.button_GPIBAddress.TabIndex = 4;
            this.button_GPIBAddress.Text = "Poll";
            this.button_GPIBAddress.Click += new System.EventHandler(this.button_GPIBAddress_Click);
            // 
            // textBox_GPIBAddress
            // 
            this.textBox_GPIBAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_GPIBAddress.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.textBox_GPIBAddress.Location = new System.Drawing.Point(232, 48);
            this.textBox_GPIBAddress.Name = "textBox_GPIBAddress";
            this.textBox_GPIBAddress.ReadOnly = false;
            this.textBox_GPIBAddress.Size = new System.Drawing.Size(88, 24);
            this.textBox_GPIBAddress.TabIndex = 3;
            // 
            // button_SelfTest
            // 
            this.button_SelfTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SelfTest.BackColor = System.Drawing.SystemColors.Control;
            this.button_SelfTest.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.button_SelfTest.Location = new System.Drawing.Point(600, 24);
            this.button_SelfTest.Name = "button_SelfTest";
            this.button_SelfTest.Size = new System.Drawing.Size(72, 48);
            this.button_SelfTest.TabIndex = 5;
            this.button_SelfTest.Text = "Start    Self Test";
            this.button_SelfTest.Click += new System.EventHandler(this.button_SelfTest_Click);
            // 
            // MatrixConfigGenericPane
            // 
            this.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.Name = "MatrixConfigGenericPane";
            this.Size = new System.Drawing.Size(688, 112);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Properties
        #region IParamEditorUIManipulator

        /// <summary>
        /// Gets the stable coordinator of a numeric text box.
        /// Gives accesses to the editing, validating, and formatting functions 
        /// of the embedded numeric text box.
        /// </summary>
        public INumericTextFieldCoordinator GPIBAddressCoordinator
        {
            get
            {
                // Validation and formatting of the address go through this coordinator, so callers
                // should use it rather than the raw text when they need checked input.
                return this.textBox_GPIBAddress.Coordinator;
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the text contents of the labelled display text box
        /// which contains the text that represents the type of the switching matrix.
        /// </summary>
        public string MatrixTypeText
        {
            get
            {
                return this.textBox_MatrixType.Text;
            }
            set
            {
                this.textBox_MatrixType.Text = value;
            }

        }

        /// <summary>
        /// Gets or sets the text contents of the labelled display text box
        /// which contains the text that represents the GPIB slot number
        /// of the switching matrix.
        /// </summary>
        public int GPIBAddress
        {
            get
            {
                // An empty field, as on a new pane or after the user clears it, reads as 0.
                // Convert.ToInt32 throws FormatException for other text that is not a whole
                // number, such as a value with letters, and OverflowException for values beyond
                // the Int32 range.
                return this.textBox_GPIBAddress.Text.Length == 0 ? 0 : Convert.ToInt32(this.textBox_GPIBAddress.Text);
            }
            set
            {
                // The value is written as plain decimal text with no range check, so any integer,
                // including a negative one, is shown as given.
                this.textBox_GPIBAddress.Text = Convert.ToString(value);
            }
        }
        #endregion


        #region IMatrixConfigGenericPane インターフェイスのメンバ
        /// <summary>
        /// This explicit implementation reaches the control's own Enabled, so disabling the pane
        /// through the interface also disables the poll and self-test buttons and the address box.
        /// </summary>
        bool IMatrixConfigGenericPane.Enabled
        {
            set
            {
                this.Enabled = value;
            }
            get
            {
                return this.Enabled;
            }
        }
        #endregion

        #region Events

        #region ButtonGPIBAddress_Click Event
        /// <summary>
        /// Occurs right after the button clicking event triggered when the <see cref="button_GPIBAddress"/> is clicked.
        /// </summary>
        public event EventHandler ButtonGPIBAddress_Click;

        /// <summary>
        /// Represents the buttonGPIBAddress_Click event handler.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void button_GPIBAddress_Click(object sender, EventArgs e)
        {
            // The sender passed on is the inner button, not this pane, so subscribers that compare
            // sender with the pane will not match.
            if (this.ButtonGPIBAddress_Click != null)
            {
                this.ButtonGPIBAddress_Click(sender, e);
            }
        }
        #endregion

        #region ButtonSelfTest_Click Event
        /// <summary>
        /// Occurs right after the button clicking event triggered when the <see cref="button_SelfTest"/> is clicked.
        /// </summary>
        public event EventHandler ButtonSelfTest_Click;

        /// <summary>
        /// Represents the ButtonSelfTest_Click event handler.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        private void button_SelfTest_Click(object sender, EventArgs e)
        {
            // Like the poll button, this forwards the inner button as sender.
            if (this.ButtonSelfTest_Click != null)
            {
                this.ButtonSelfTest_Click(sender, e);
            }
        }
        #endregion

        #region fallbackEventHandler
        /// <summary>
        /// Represents the fallback event handler for the associate events.
        /// </summary>
        /// <param name="sender">The object sending this event.</param>
        /// <param name="e">Arguments of this event. Plain <see cref="EventArgs"/>.</param>
        /// <remarks>
        /// Do nothing method.
        /// </remarks>
        private static void Fallback(object sender, EventArgs e)
        {
        }
        #endregion
        #endregion
    }
}
