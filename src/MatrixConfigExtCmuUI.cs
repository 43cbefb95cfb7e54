/*
 * A WinForms edit pane for choosing one of four compensation modes: none, a DUT/cable selection, a
 * user data file, or an E5250A data file with three cable lengths. The radio buttons have
 * AutoCheck turned off, so each click, and each focus entry into a mode's controls, goes through a
 * *_Selected setter that checks one button and clears the other three. Enable flags are kept in
 * fields apart from the controls, and the B2200A/B2201A group box stays enabled while either of
 * its two parts is enabled. File names come from one shared open-file dialog, are trimmed, stored
 * and then announced through events, while field values are reached through the controls'
 * coordinators.
 */
namespace Agilent.BELDEREX.Profile
{
    using System;
    using System.Windows.Forms;
    using Agilent.BELDEREX.GuiModels;
    using Agilent.BELDEREX.GuiModels.Composition;
    using Agilent.BELDEREX.InterOpModels;
    using Agilent.BELDEREX.DataModels;
	using Agilent.BELDEREX.Nls;
	
    public class MatrixConfigExtCmuUI : TitledParamEditPane
    {
        #region [### MEMBER VARIABLES ###]
        
        //############################
        //###### MEMBER VARIABLES ######
        //##########################
        private System.Windows.Forms.GroupBox groupBox_B220xA_;
        private System.Windows.Forms.RadioButton radioButton_Null_;
        private System.Windows.Forms.RadioButton radioButton_Select_;
        private ComboBoxStringField comboBox_DUT_;
        private ComboBoxStringField comboBox_Cable_;
        private System.Windows.Forms.RadioButton radioButton_User_;
        private System.Windows.Forms.Button button_User_;
        private System.Windows.Forms.GroupBox groupBox_E5250A_;
        private System.Windows.Forms.RadioButton radioButton_E5250A_;
        private TextBoxStringField textBox_E5250A;
        private System.Windows.Forms.Button button_E5250A_;
        private System.Windows.Forms.Label label_DUT_;
        private System.Windows.Forms.Label label_Cable_;
        private System.Windows.Forms.Label label_Length_;
        private System.Windows.Forms.Label label_Triaxial_;
        private System.Windows.Forms.Label label_UserTriaxial_;
        private System.Windows.Forms.Label label_UserCoaxial_;
        private System.Windows.Forms.Label label_Meters1_;
        private System.Windows.Forms.Label label_Meters2_;
        private System.Windows.Forms.Label label_Meters3_;
        private TextBoxNumericField textBox_Triaxial;
        private TextBoxNumericField textBox_UserTriaxial;
        private TextBoxNumericField textBox_UserCoaxial;
        private System.Windows.Forms.Button button_Clear_;
        private System.Windows.Forms.OpenFileDialog openFileDialog_User;
        private System.ComponentModel.IContainer components; 
        
        /// <summary>
        /// These hold the last requested enable state, because a child control's own Enabled also
        /// reads false whenever its group box is disabled.
        /// </summary>
        private bool select_Enabled;
        private bool user_Enabled;
        private bool e5250A_Enabled;
        /// <summary>
        /// Trimmed file names, never null: the constructor sets them to String.Empty and the
        /// setters below map null to String.Empty.
        /// </summary>
        private string userFileName;
        private string e5250AFileName;
	
		#endregion
		/// <summary>
		/// Read-only display box for the user file; clicking it or tabbing into it selects the
		/// user-file mode.
		/// </summary>
		private TextBoxStringField textBox_User;
		#region [### EVENTS ###]
		
        //##########################
        //###### EVENTS ######
        //##########################
        public event EventHandler UserFileNameChanged;
        public event EventHandler E5250AFileNameChanged;
        public event EventHandler SelectEnabledChanged;
		#endregion


		#region [### CONSTRUCTOR AND INITIALIZATION ###]

	    //#################################################
	    //###### CONSTRUCTOR AND INITIALIZATION ######
	    //###############################################
        public MatrixConfigExtCmuUI()
        {
            InitializeComponent();

            // Each event starts with a do-nothing handler, so the raise sites below can call the
            // delegates without a null check; outside code can only add or remove its own
            // handlers.
            this.UserFileNameChanged    = new EventHandler(Fallback);
            this.E5250AFileNameChanged  = new EventHandler(Fallback);
            this.SelectEnabledChanged      = new EventHandler(Fallback);

            this.userFileName = this.e5250AFileName = String.Empty;
        } 
		#endregion

		#region [### INITIALIZE COMPONENT ###]


        /// <summary>
        /// Free resources, which are currently used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only the designer container is disposed here; the child controls are released by the
            // base class through the control tree.
            if( disposing )
            {
                if(components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code

        /// <summary>
        /// Places the Null button on the base panel and groups the other modes into two group
        /// boxes; the Enter hooks set up here make focusing a field select its mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.radioButton_Null_ = new System.Windows.Forms.RadioButton();
            this.radioButton_Select_ = new System.Windows.Forms.RadioButton();
            this.radioButton_User_ = new System.Windows.Forms.RadioButton();
            this.label_DUT_ = new System.Windows.Forms.Label();
            this.label_Cable_ = new System.Windows.Forms.Label();
            this.comboBox_DUT_ = new Agilent.BELDEREX.GuiModels.ComboBoxStringField();
            this.comboBox_Cable_ = new Agilent.BELDEREX.GuiModels.ComboBoxStringField();
            this.button_User_ = new System.Windows.Forms.Button();
            this.openFileDialog_User = new System.Windows.Forms.OpenFileDialog();
            this.textBox_User = new Agilent.BELDEREX.GuiModels.TextBoxStringField();
            this.radioButton_E5250A_ = new System.Windows.Forms.RadioButton();
            this.button_E5250A_ = new System.Windows.Forms.Button();
            this.textBox_E5250A = new Agilent.BELDEREX.GuiModels.TextBoxStringField();
            this.label_Triaxial_ = new System.Windows.Forms.Label();
            this.label_UserTriaxial_ = new System.Windows.Forms.Label();
            this.label_UserCoaxial_ = new System.Windows.Forms.Label();
            this.label_Length_ = new System.Windows.Forms.Label();
            this.textBox_Triaxial = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.textBox_UserTriaxial = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.textBox_UserCoaxial = new Agilent.BELDEREX.GuiModels.TextBoxNumericField();
            this.label_Meters1_ = new System.Windows.Forms.Label();
            this.label_Meters2_ = new System.Windows.Forms.Label();
            this.label_Meters3_ = new System.Windows.Forms.Label();
            this.button_Clear_ = new System.Windows.Forms.Button();
            this.groupBox_B220xA_ = new System.Windows.Forms.GroupBox();
            this.groupBox_E5250A_ = new System.Windows.Forms.GroupBox();
            this.basepanel.SuspendLayout();
            this.groupBox_B220xA_.SuspendLayout();
            this.groupBox_E5250A_.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(194)))), ((int)(((byte)(185)))));
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(480, 22);
            this.label_Caption.Text = "CMU Compensation";
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.groupBox_E5250A_);
            this.basepanel.Controls.Add(this.groupBox_B220xA_);
            this.basepanel.Controls.Add(this.radioButton_Null_);
            this.basepanel.Size = new System.Drawing.Size(480, 578);
            // 
            // radioButton_Null_
            // 
            this.radioButton_Null_.AutoCheck = false;
            this.radioButton_Null_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.radioButton_Null_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Null_.Location = new System.Drawing.Point(40, 16);
            this.radioButton_Null_.Name = "radioButton_Null";
            this.radioButton_Null_.Size = new System.Drawing.Size(144, 24);
            this.radioButton_Null_.TabIndex = 0;
            this.radioButton_Null_.TabStop = true;
            this.radioButton_Null_.Text = "No Compensation";
            this.radioButton_Null_.Click += new System.EventHandler(this.radioButton_Null_Click);
            // 
            // radioButton_Select_
            // 
            this.radioButton_Select_.AutoCheck = false;
            this.radioButton_Select_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.radioButton_Select_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_Select_.Location = new System.Drawing.Point(24, 24);
            this.radioButton_Select_.Name = "radioButton_Select";
            this.radioButton_Select_.Size = new System.Drawing.Size(104, 24);
            this.radioButton_Select_.TabIndex = 1;
            this.radioButton_Select_.Text = "Select";
            this.radioButton_Select_.Click += new System.EventHandler(this.radioButton_Select_Click);
            this.radioButton_Select_.EnabledChanged += new System.EventHandler(this.radioButton_Select_EnabledChanged);
            // 
            // radioButton_User_
            // 
            this.radioButton_User_.AutoCheck = false;
            this.radioButton_User_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.radioButton_User_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_User_.Location = new System.Drawing.Point(24, 120);
            this.radioButton_User_.Name = "radioButton_User";
            this.radioButton_User_.Size = new System.Drawing.Size(216, 24);
            this.radioButton_User_.TabIndex = 6;
            this.radioButton_User_.Text = "User Compensation Data File";
            this.radioButton_User_.Click += new System.EventHandler(this.radioButton_User_Click);
            // 
            // label_DUT_
            // 
            this.label_DUT_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_DUT_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_DUT_.Location = new System.Drawing.Point(40, 48);
            this.label_DUT_.Name = "label_DUT";
            this.label_DUT_.Size = new System.Drawing.Size(64, 24);
            this.label_DUT_.TabIndex = 2;
            this.label_DUT_.Text = "DUT I/F:";
            this.label_DUT_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Cable_
            // 
            this.label_Cable_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Cable_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Cable_.Location = new System.Drawing.Point(56, 80);
            this.label_Cable_.Name = "label_Cable";
            this.label_Cable_.Size = new System.Drawing.Size(48, 24);
            this.label_Cable_.TabIndex = 4;
            this.label_Cable_.Text = "Cable:";
            this.label_Cable_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBox_DUT_
            // 
            this.comboBox_DUT_.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_DUT_.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_DUT_.Items = new object[] {};
            this.comboBox_DUT_.Location = new System.Drawing.Point(112, 48);
            this.comboBox_DUT_.Name = "comboBox_DUT";
            this.comboBox_DUT_.SelectionOnly = true;
            this.comboBox_DUT_.Size = new System.Drawing.Size(120, 22);
            this.comboBox_DUT_.TabIndex = 3;
            this.comboBox_DUT_.Enter += new System.EventHandler(this.select_Item_Enter);
            // 
            // comboBox_Cable_
            // 
            this.comboBox_Cable_.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.comboBox_Cable_.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboBox_Cable_.Items = new object[] {};
            this.comboBox_Cable_.Location = new System.Drawing.Point(112, 80);
            this.comboBox_Cable_.Name = "comboBox_Cable";
            this.comboBox_Cable_.SelectionOnly = true;
            this.comboBox_Cable_.Size = new System.Drawing.Size(220, 24);
            this.comboBox_Cable_.TabIndex = 5;
            this.comboBox_Cable_.Enter += new System.EventHandler(this.select_Item_Enter);
            // 
            // button_User_
            // 
            this.button_User_.BackColor = System.Drawing.SystemColors.Control;
            this.button_User_.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_User_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_User_.Location = new System.Drawing.Point(398, 146);
            this.button_User_.Name = "button_User";
            this.button_User_.Size = new System.Drawing.Size(16, 18);
            this.button_User_.TabIndex = 8;
            this.button_User_.Text = "...";
            this.button_User_.UseVisualStyleBackColor = false;
            this.button_User_.Click += new System.EventHandler(this.button_User_Click);
            this.button_User_.Enter += new System.EventHandler(this.user_Item_Enter);
            // 
            // openFileDialog_User
            // 
            this.openFileDialog_User.Filter = "User Compensation Data File (*.data)|*.data|All Files (*.*)|*.*";
            this.openFileDialog_User.RestoreDirectory = true;
            // 
            // textBox_User
            // 
            this.textBox_User.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_User.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_User.Location = new System.Drawing.Point(56, 144);
            this.textBox_User.Name = "textBox_User";
            this.textBox_User.ReadOnly = true;
            this.textBox_User.Size = new System.Drawing.Size(360, 24);
            this.textBox_User.TabIndex = 7;
            this.textBox_User.Enter += new System.EventHandler(this.user_Item_Enter);
            // 
            // radioButton_E5250A_
            // 
            this.radioButton_E5250A_.AutoCheck = false;
            this.radioButton_E5250A_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.radioButton_E5250A_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radioButton_E5250A_.Location = new System.Drawing.Point(24, 24);
            this.radioButton_E5250A_.Name = "radioButton_E5250A";
            this.radioButton_E5250A_.Size = new System.Drawing.Size(288, 24);
            this.radioButton_E5250A_.TabIndex = 9;
            this.radioButton_E5250A_.Text = "User Compensation Data File (E5250A)";
            this.radioButton_E5250A_.Click += new System.EventHandler(this.radioButton_E5250A_Click);
            // 
            // button_E5250A_
            // 
            this.button_E5250A_.BackColor = System.Drawing.SystemColors.Control;
            this.button_E5250A_.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_E5250A_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_E5250A_.Location = new System.Drawing.Point(398, 50);
            this.button_E5250A_.Name = "button_E5250A";
            this.button_E5250A_.Size = new System.Drawing.Size(16, 18);
            this.button_E5250A_.TabIndex = 11;
            this.button_E5250A_.Text = "...";
            this.button_E5250A_.UseVisualStyleBackColor = false;
            this.button_E5250A_.Click += new System.EventHandler(this.button_E5250A_Click);
            this.button_E5250A_.Enter += new System.EventHandler(this.e5250A_Item_Enter);
            // 
            // textBox_E5250A
            // 
            this.textBox_E5250A.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_E5250A.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_E5250A.Location = new System.Drawing.Point(56, 48);
            this.textBox_E5250A.Name = "textBox_E5250A";
            this.textBox_E5250A.ReadOnly = true;
            this.textBox_E5250A.Size = new System.Drawing.Size(360, 24);
            this.textBox_E5250A.TabIndex = 10;
            this.textBox_E5250A.Enter += new System.EventHandler(this.e5250A_Item_Enter);
            // 
            // label_Triaxial_
            // 
            this.label_Triaxial_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Triaxial_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Triaxial_.Location = new System.Drawing.Point(48, 120);
            this.label_Triaxial_.Name = "label_Triaxial";
            this.label_Triaxial_.Size = new System.Drawing.Size(128, 24);
            this.label_Triaxial_.TabIndex = 14;
            this.label_Triaxial_.Text = "Triaxial Cable:";
            this.label_Triaxial_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_UserTriaxial_
            // 
            this.label_UserTriaxial_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_UserTriaxial_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_UserTriaxial_.Location = new System.Drawing.Point(48, 152);
            this.label_UserTriaxial_.Name = "label_UserTriaxial";
            this.label_UserTriaxial_.Size = new System.Drawing.Size(128, 24);
            this.label_UserTriaxial_.TabIndex = 17;
            this.label_UserTriaxial_.Text = "User Triaxial Cable:";
            this.label_UserTriaxial_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_UserCoaxial_
            // 
            this.label_UserCoaxial_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_UserCoaxial_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_UserCoaxial_.Location = new System.Drawing.Point(48, 184);
            this.label_UserCoaxial_.Name = "label_UserCoaxial";
            this.label_UserCoaxial_.Size = new System.Drawing.Size(128, 24);
            this.label_UserCoaxial_.TabIndex = 20;
            this.label_UserCoaxial_.Text = "User Coaxial Cable:";
            this.label_UserCoaxial_.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_Length_
            // 
            this.label_Length_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Length_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Length_.Location = new System.Drawing.Point(184, 104);
            this.label_Length_.Name = "label_Length";
            this.label_Length_.Size = new System.Drawing.Size(56, 16);
            this.label_Length_.TabIndex = 13;
            this.label_Length_.Text = "Length:";
            this.label_Length_.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // textBox_Triaxial
            // 
            this.textBox_Triaxial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_Triaxial.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_Triaxial.Location = new System.Drawing.Point(184, 120);
            this.textBox_Triaxial.Name = "textBox_Triaxial";
            this.textBox_Triaxial.ReadOnly = false;
            this.textBox_Triaxial.Size = new System.Drawing.Size(88, 22);
            this.textBox_Triaxial.TabIndex = 15;
            this.textBox_Triaxial.ToggledNumericKeyPadButton = false;
            this.textBox_Triaxial.Enter += new System.EventHandler(this.e5250A_Item_Enter);
            // 
            // textBox_UserTriaxial
            // 
            this.textBox_UserTriaxial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_UserTriaxial.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_UserTriaxial.Location = new System.Drawing.Point(184, 152);
            this.textBox_UserTriaxial.Name = "textBox_UserTriaxial";
            this.textBox_UserTriaxial.ReadOnly = false;
            this.textBox_UserTriaxial.Size = new System.Drawing.Size(88, 22);
            this.textBox_UserTriaxial.TabIndex = 18;
            this.textBox_UserTriaxial.ToggledNumericKeyPadButton = false;
            this.textBox_UserTriaxial.Enter += new System.EventHandler(this.e5250A_Item_Enter);
            // 
            // textBox_UserCoaxial
            // 
            this.textBox_UserCoaxial.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.textBox_UserCoaxial.Font = new System.Drawing.Font("Tahoma", 9F);
            this.textBox_UserCoaxial.Location = new System.Drawing.Point(184, 184);
            this.textBox_UserCoaxial.Name = "textBox_UserCoaxial";
            this.textBox_UserCoaxial.ReadOnly = false;
            this.textBox_UserCoaxial.Size = new System.Drawing.Size(88, 22);
            this.textBox_UserCoaxial.TabIndex = 21;
            this.textBox_UserCoaxial.ToggledNumericKeyPadButton = false;
            this.textBox_UserCoaxial.Enter += new System.EventHandler(this.e5250A_Item_Enter);
            // 
            // label_Meters1_
            // 
            this.label_Meters1_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Meters1_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Meters1_.Location = new System.Drawing.Point(272, 120);
            this.label_Meters1_.Name = "label_Meters1";
            this.label_Meters1_.Size = new System.Drawing.Size(48, 24);
            this.label_Meters1_.TabIndex = 16;
            this.label_Meters1_.Text = "Meters";
            this.label_Meters1_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Meters2_
            // 
            this.label_Meters2_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Meters2_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Meters2_.Location = new System.Drawing.Point(272, 152);
            this.label_Meters2_.Name = "label_Meters2";
            this.label_Meters2_.Size = new System.Drawing.Size(48, 24);
            this.label_Meters2_.TabIndex = 19;
            this.label_Meters2_.Text = "Meters";
            this.label_Meters2_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Meters3_
            // 
            this.label_Meters3_.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.label_Meters3_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Meters3_.Location = new System.Drawing.Point(272, 184);
            this.label_Meters3_.Name = "label_Meters3";
            this.label_Meters3_.Size = new System.Drawing.Size(48, 24);
            this.label_Meters3_.TabIndex = 22;
            this.label_Meters3_.Text = "Meters";
            this.label_Meters3_.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_Clear_
            // 
            this.button_Clear_.BackColor = System.Drawing.SystemColors.Control;
            this.button_Clear_.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button_Clear_.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Clear_.Location = new System.Drawing.Point(352, 72);
            this.button_Clear_.Name = "button_Clear";
            this.button_Clear_.Size = new System.Drawing.Size(64, 24);
            this.button_Clear_.TabIndex = 12;
            this.button_Clear_.Text = "Clear";
            this.button_Clear_.UseVisualStyleBackColor = false;
            this.button_Clear_.Click += new System.EventHandler(this.button_Clear_Click);
            this.button_Clear_.Enter += new System.EventHandler(this.e5250A_Item_Enter);
            // 
            // groupBox_B220xA_
            // 
            this.groupBox_B220xA_.Controls.Add(this.radioButton_Select_);
            this.groupBox_B220xA_.Controls.Add(this.radioButton_User_);
            this.groupBox_B220xA_.Controls.Add(this.label_DUT_);
            this.groupBox_B220xA_.Controls.Add(this.label_Cable_);
            this.groupBox_B220xA_.Controls.Add(this.comboBox_DUT_);
            this.groupBox_B220xA_.Controls.Add(this.comboBox_Cable_);
            this.groupBox_B220xA_.Controls.Add(this.button_User_);
            this.groupBox_B220xA_.Controls.Add(this.textBox_User);
            this.groupBox_B220xA_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox_B220xA_.Location = new System.Drawing.Point(16, 48);
            this.groupBox_B220xA_.Name = "groupBox_B220xA";
            this.groupBox_B220xA_.Size = new System.Drawing.Size(448, 192);
            this.groupBox_B220xA_.TabIndex = 23;
            this.groupBox_B220xA_.TabStop = false;
            this.groupBox_B220xA_.Text = "B2200A/B2201A";
            // 
            // groupBox_E5250A_
            // 
            this.groupBox_E5250A_.Controls.Add(this.textBox_UserCoaxial);
            this.groupBox_E5250A_.Controls.Add(this.label_Triaxial_);
            this.groupBox_E5250A_.Controls.Add(this.label_UserTriaxial_);
            this.groupBox_E5250A_.Controls.Add(this.label_UserCoaxial_);
            this.groupBox_E5250A_.Controls.Add(this.label_Length_);
            this.groupBox_E5250A_.Controls.Add(this.textBox_Triaxial);
            this.groupBox_E5250A_.Controls.Add(this.label_Meters1_);
            this.groupBox_E5250A_.Controls.Add(this.label_Meters2_);
            this.groupBox_E5250A_.Controls.Add(this.textBox_UserTriaxial);
            this.groupBox_E5250A_.Controls.Add(this.label_Meters3_);
            this.groupBox_E5250A_.Controls.Add(this.button_Clear_);
            this.groupBox_E5250A_.Controls.Add(this.radioButton_E5250A_);
            this.groupBox_E5250A_.Controls.Add(this.button_E5250A_);
            this.groupBox_E5250A_.Controls.Add(this.textBox_E5250A);
            this.groupBox_E5250A_.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.groupBox_E5250A_.Location = new System.Drawing.Point(16, 256);
            this.groupBox_E5250A_.Name = "groupBox_E5250A";
            this.groupBox_E5250A_.Size = new System.Drawing.Size(448, 232);
            this.groupBox_E5250A_.TabIndex = 24;
            this.groupBox_E5250A_.TabStop = false;
            this.groupBox_E5250A_.Text = "E5250A";
            // 
            // MatrixConfigExtCmuUI
            // 
            this.Name = "MatrixConfigExtCmuUI";
            this.Size = new System.Drawing.Size(480, 528);
            this.basepanel.ResumeLayout(false);
            this.groupBox_B220xA_.ResumeLayout(false);
            this.groupBox_E5250A_.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion
		#endregion

		#region [### PROPERTIES ###]


	    //####################
	    //###### PROPERTIES ######
	    //######################
        public bool Null_Selected
        {
            get { return this.radioButton_Null_.Checked; }
            set
            {
                // Callers in this class pass only true, which checks this button and clears
                // Select, User and E5250A.
                this.radioButton_Null_.Checked = value;
                this.radioButton_Select_.Checked = this.radioButton_User_.Checked = this.radioButton_E5250A_.Checked = !value;
            }
        }

        public bool Select_Selected
        {
            get { return this.radioButton_Select_.Checked; }
            set
            {
                this.radioButton_Select_.Checked = value;
                this.radioButton_Null_.Checked = this.radioButton_User_.Checked = this.radioButton_E5250A_.Checked = !value;
            }
        }
        public bool User_Selected
        {
            get { return this.radioButton_User_.Checked; }
            set
            {
                this.radioButton_User_.Checked = value;
                this.radioButton_Null_.Checked = this.radioButton_Select_.Checked = this.radioButton_E5250A_.Checked = !value;
            }
        }

        public bool E5250A_Selected
        {
            get { return this.radioButton_E5250A_.Checked; }
            set
            {
                this.radioButton_E5250A_.Checked = value;
                this.radioButton_Null_.Checked = this.radioButton_Select_.Checked = this.radioButton_User_.Checked = !value;
            }
        }

        public bool Null_Enabled
        {
            get { return this.radioButton_Null_.Enabled; }
            set { this.radioButton_Null_.Enabled = value; }
        }
        
        public bool Select_Enabled
        {
            // Returns the field, not radioButton_Select_.Enabled, so the value still reads true
            // while the whole group box is disabled.
            get { return this.select_Enabled; }
            set 
            {
                // Example: with user_Enabled true, setting this to false greys out only the DUT
                // and cable controls and the Select button, and the group box stays enabled; if
                // both flags are false, the group box is disabled too.
                this.radioButton_Select_.Enabled = this.label_DUT_.Enabled = this.comboBox_DUT_.Enabled = this.label_Cable_.Enabled = this.comboBox_Cable_.Enabled = this.select_Enabled = value;
                this.groupBox_B220xA_.Enabled = value || this.user_Enabled;
            }
        }
        public bool User_Enabled
        {
            get { return this.user_Enabled; }
            set 
            {
                // Mirror of Select_Enabled for the file box, browse button and radio button, using
                // the same OR rule for the shared group box.
                this.textBox_User.Enabled = this.button_User_.Enabled = this.radioButton_User_.Enabled = this.user_Enabled = value;
                this.groupBox_B220xA_.Enabled = value || this.select_Enabled;
            }
        }

        public bool E5250A_Enabled
        {
            get { return this.e5250A_Enabled; }
            // The E5250A section is switched as a whole by its group box, including the length
            // fields and the Clear button.
            set { this.groupBox_E5250A_.Enabled = this.e5250A_Enabled = value; }
        }

        /// <summary>
        /// The combo boxes start with empty item lists, so their choices and values are supplied
        /// through these coordinators.
        /// </summary>
        public IStringSelectionFieldCoordinator DUTCoordinator
        {
            get { return this.comboBox_DUT_.Coordinator; }
        }

        public IStringSelectionFieldCoordinator CableCoordinator
        {
            get { return this.comboBox_Cable_.Coordinator; }
        }

        public IStringTextFieldCoordinator UserFileCoordinator
        {
            get { return this.textBox_User.Coordinator; }
        }

        public IStringTextFieldCoordinator E5250AFileCoordinator
        {
            get { return this.textBox_E5250A.Coordinator; }
        }

        public INumericTextFieldCoordinator TriaxialCoordinator
        {
            get { return this.textBox_Triaxial.Coordinator; }
        }

        public INumericTextFieldCoordinator UserTriaxialCoordinator
        {
            get { return this.textBox_UserTriaxial.Coordinator; }
        }

        public INumericTextFieldCoordinator UserCoaxialCoordinator
        {
            get { return this.textBox_UserCoaxial.Coordinator; }
        }

        /// <summary>
        /// Read-only from outside; it changes only through the browse buttons or Clear, each of
        /// which raises its event afterward.
        /// </summary>
        public string UserFileName
        {
            get { return this.userFileName; }
        }

        public string E5250AFileName
        {
            get { return this.e5250AFileName; }
        }
        
        private void SetUserFileName( string value )
        {
            // Example: "  C:\\cmu\\a.data " is stored as "C:\\cmu\\a.data", and null becomes
            // String.Empty.
            this.userFileName = (value != null ? value.Trim() : String.Empty);
        }

        private void SetE5250AFileName( string value )
        {
            this.e5250AFileName = (value != null ? value.Trim() : String.Empty);
        }
		#endregion

		#region [### EVENT HANDLERS ###]


	    //#######################################
	    //##############  EVENT HANDLERS  #############
	    //#####################################
        private void button_User_Click( object sender, System.EventArgs e )
        {
            // Both browse buttons share this dialog and its "*.data" filter. If the user cancels,
            // the stored name stays as it was and no event is raised.
            if ( this.openFileDialog_User.ShowDialog() == DialogResult.OK )
            {
                SetUserFileName(this.openFileDialog_User.FileName);
                // The read-only text box is not written here; the name is only stored and then
                // announced.
                this.UserFileNameChanged( this, e );
            }
        }

        private void button_E5250A_Click( object sender, System.EventArgs e )
        {
            if ( this.openFileDialog_User.ShowDialog() == DialogResult.OK )
            {
                SetE5250AFileName(this.openFileDialog_User.FileName);
                this.E5250AFileNameChanged( this, e );
            }
        }

        private void button_Clear_Click( object sender, System.EventArgs e )
        {
            // Clearing sets an empty name and raises the event even if the name was already empty;
            // the user file has no matching Clear.
            this.SetE5250AFileName( String.Empty );
            this.E5250AFileNameChanged( this, e );
        }

        /// <summary>
        /// Bound to both combo boxes' Enter, so moving focus into either one switches the mode to
        /// Select.
        /// </summary>
        private void select_Item_Enter( object sender, System.EventArgs e )
        {
            this.Select_Selected = true;
        }

        private void user_Item_Enter( object sender, System.EventArgs e )
        {
            this.User_Selected = true;
        }

        /// <summary>
        /// Also bound to the three length fields and the Clear button, so editing any of them
        /// selects the E5250A mode.
        /// </summary>
        private void e5250A_Item_Enter( object sender, System.EventArgs e )
        {
            this.E5250A_Selected = true;
        }

        /// <summary>
        /// Forwards enable changes of the Select radio button. WinForms can also raise this when
        /// the group box's enabled state changes, for example through User_Enabled.
        /// </summary>
        private void radioButton_Select_EnabledChanged( object sender, System.EventArgs e )
        {
            this.SelectEnabledChanged(this, e);
        }

        /// <summary>
        /// With AutoCheck off, a click does not check the button on its own; this setter checks it
        /// and clears the others.
        /// </summary>
        private void radioButton_Null_Click( object sender, System.EventArgs e )
        {
            this.Null_Selected = true;
        }

        private void radioButton_Select_Click( object sender, System.EventArgs e )
        {
            this.Select_Selected = true;
        }

        private void radioButton_User_Click( object sender, System.EventArgs e )
        {
            this.User_Selected = true;
        }

        private void radioButton_E5250A_Click( object sender, System.EventArgs e )
        {
            this.E5250A_Selected = true;
        }

        /// <summary>
        /// Empty default handler attached by the constructor to all three events.
        /// </summary>
        private static void Fallback(object sender, EventArgs e)
        {
            return;
        }
		#endregion
	}
}
