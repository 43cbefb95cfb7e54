/*
 * Windows Forms user control implementing IMainFrameInfoCoordinatorUI: four read-only text boxes
 * are exposed as string properties, and a descriptor combo box is exposed through its Coordinator
 * as LineFreq. Construction builds the controls, then replaces the caption and most label texts
 * with strings from ProfileMessageCatalog. Style traits are applied later, when the control loads.
 * Every string setter maps null to an empty string, so a controller can pass values straight
 * through.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Agilent.BELDEREX.GuiModels;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// MainFrameInfo GUI を定義したユーザコントロールクラス
    /// </summary>
    public class MainFrameInfoPane
        : UserControl, IMainFrameInfoCoordinatorUI
    {
        #region IMainFrameInfoCoordinatorUI member

        /// <summary>
        /// Identification フィールドに書き込む文字列プロパティ
        /// </summary>
        public string Identification
        {
            get
            {
                return textBoxID.Text;
            }
            set
            {
                // A null value becomes "", so a later read returns an empty string rather than
                // null.
                textBoxID.Text = (value != null) ? value : string.Empty;
            }
        }

        /// <summary>
        /// HostRevision フィールドに書き込む文字列プロパティ
        /// </summary>
        public string HostRevision
        {
            get
            {
                return textBoxHostRev.Text;
            }
            set
            {
                textBoxHostRev.Text = (value != null) ? value : string.Empty;
            }
        }

        /// <summary>
        /// SMURevision フィールドに書き込む文字列プロパティ
        /// </summary>
        public string SMURevision
        {
            get
            {
                return textBoxSMURev.Text;
            }
            set
            {
                textBoxSMURev.Text = (value != null) ? value : string.Empty;
            }
        }

        /// <summary>
        /// LicensingID フィールドに書き込む文字列プロパティ
        /// </summary>
        public string LicensingID
        {
            get
            {
                return textBoxLicensingId.Text;
            }

            set
            {
                textBoxLicensingId.Text = (value != null) ? value : string.Empty;
            }
        }

        /// <summary>
        /// IDescriptorFieldCoordinator LineFreq field's Coordinator プロパティ
        /// </summary>
        public IDescriptorFieldCoordinator LineFreq
        {
            get
            {
                // Returns the combo box's own coordinator, so a proxy or messenger assigned
                // through this property drives that combo box directly.
                return comboBoxDescriptorFieldLineFreq.Coordinator;
            }
        }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainFrameInfoPane()
        {
            // Must run after InitializeComponent, since the labels and banner it writes to are
            // created there.
            InitializeComponent();

            // Set preference of message string
            InitializeMessageString();
        }

        /// <summary>
        /// Overrides OnLoad method of the Control class to set traits for each control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Traits are applied at load time rather than in the constructor; the LineFreq combo
            // box is not passed to any trait set here.
            base.OnLoad(e);

            // The panel gets field-set traits and the banner gets banner traits, each from a fresh
            // traits object.
            new FieldSetTraits().ApplyTo(panelMainFrameInfo);

            new BannerTraits().ApplyTo(bannerMainFrameInfo);
            FieldLabelTraits fieldLabelTraits = new FieldLabelTraits();
            // Setting traits for LabelFields
            fieldLabelTraits.ApplyTo(labelID);
            fieldLabelTraits.ApplyTo(labelHostRev);
            fieldLabelTraits.ApplyTo(labelSMURev);
            fieldLabelTraits.ApplyTo(labelLineFreq);
            fieldLabelTraits.ApplyTo(labelLicensingId);

            // Setting traits for TextFields
            TextFieldTraits textFieldTraits = new TextFieldTraits();
            // Only the four text boxes get text-field traits; all of them are read-only, so line
            // frequency is the one user-editable value.
            textFieldTraits.ApplyTo(textBoxID);
            textFieldTraits.ApplyTo(textBoxHostRev);
            textFieldTraits.ApplyTo(textBoxSMURev);
            textFieldTraits.ApplyTo(textBoxLicensingId);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true for disposing process from Dispose() method, 
        /// or false for diposing from the finalizer</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose call, not from the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region private methods

        /// <summary>
        /// labelLicensingId is not set here, so it keeps the text assigned in InitializeComponent.
        /// </summary>
        private void InitializeMessageString()
        {
            // Set preference of message string
            bannerMainFrameInfo.Text = ProfileMessageCatalog.GetString("MainFrameInfoCaption");
            labelLineFreq.Text = ProfileMessageCatalog.GetString("MainFrameInfoLineFrequency");
            labelSMURev.Text = ProfileMessageCatalog.GetString("MainFrameInfoRomRevision");
            labelHostRev.Text = ProfileMessageCatalog.GetString("MainFrameInfoApplicationSoftwareRevision");
            labelID.Text = ProfileMessageCatalog.GetString("MainFrameInfoModel");
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Lays out a 24-pixel banner at (8, 8) above a 688 by 112 panel at (8, 32). Inside the
        /// panel, label and field pairs form two columns, with labels at x 8 and 360 and fields at
        /// x 192 and 544, on rows at y 8, 41 and 76. The licensing ID pair is the only one in the
        /// third row. SuspendLayout and ResumeLayout(false) group these changes into a single
        /// layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMainFrameInfo = new System.Windows.Forms.Panel();
            this.labelLicensingId = new System.Windows.Forms.Label();
            this.textBoxLicensingId = new System.Windows.Forms.TextBox();
            this.labelLineFreq = new System.Windows.Forms.Label();
            this.labelSMURev = new System.Windows.Forms.Label();
            this.labelHostRev = new System.Windows.Forms.Label();
            this.labelID = new System.Windows.Forms.Label();
            this.comboBoxDescriptorFieldLineFreq = new Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField();
            this.textBoxSMURev = new System.Windows.Forms.TextBox();
            this.textBoxHostRev = new System.Windows.Forms.TextBox();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.bannerMainFrameInfo = new System.Windows.Forms.Label();
            this.panelMainFrameInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMainFrameInfo
            // 
            this.panelMainFrameInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelMainFrameInfo.Controls.Add(this.labelLicensingId);
            this.panelMainFrameInfo.Controls.Add(this.textBoxLicensingId);
            this.panelMainFrameInfo.Controls.Add(this.labelLineFreq);
            this.panelMainFrameInfo.Controls.Add(this.labelSMURev);
            this.panelMainFrameInfo.Controls.Add(this.labelHostRev);
            this.panelMainFrameInfo.Controls.Add(this.labelID);
            this.panelMainFrameInfo.Controls.Add(this.comboBoxDescriptorFieldLineFreq);
            this.panelMainFrameInfo.Controls.Add(this.textBoxSMURev);
            this.panelMainFrameInfo.Controls.Add(this.textBoxHostRev);
            this.panelMainFrameInfo.Controls.Add(this.textBoxID);
            this.panelMainFrameInfo.Location = new System.Drawing.Point(8, 32);
            this.panelMainFrameInfo.Name = "panelMainFrameInfo";
            this.panelMainFrameInfo.Size = new System.Drawing.Size(688, 112);
            this.panelMainFrameInfo.TabIndex = 24;
            // 
            // labelLicensingId
            // 
            this.labelLicensingId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLicensingId.Location = new System.Drawing.Point(360, 76);
            this.labelLicensingId.Name = "labelLicensingId";
            this.labelLicensingId.Size = new System.Drawing.Size(178, 26);
            this.labelLicensingId.TabIndex = 16;
            this.labelLicensingId.Text = "Host ID:";
            this.labelLicensingId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxLicensingId
            // 
            this.textBoxLicensingId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxLicensingId.Location = new System.Drawing.Point(544, 76);
            this.textBoxLicensingId.Name = "textBoxLicensingId";
            this.textBoxLicensingId.ReadOnly = true;
            this.textBoxLicensingId.Size = new System.Drawing.Size(120, 26);
            this.textBoxLicensingId.TabIndex = 17;
            this.textBoxLicensingId.Text = "";
            // 
            // labelLineFreq
            // 
            this.labelLineFreq.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLineFreq.Location = new System.Drawing.Point(360, 8);
            this.labelLineFreq.Name = "labelLineFreq";
            this.labelLineFreq.Size = new System.Drawing.Size(178, 26);
            this.labelLineFreq.TabIndex = 14;
            this.labelLineFreq.Text = "frequency:";
            this.labelLineFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelSMURev
            // 
            this.labelSMURev.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSMURev.Location = new System.Drawing.Point(360, 41);
            this.labelSMURev.Name = "labelSMURev";
            this.labelSMURev.Size = new System.Drawing.Size(178, 26);
            this.labelSMURev.TabIndex = 10;
            this.labelSMURev.Text = "ROM:";
            this.labelSMURev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelHostRev
            // 
            this.labelHostRev.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelHostRev.Location = new System.Drawing.Point(8, 41);
            this.labelHostRev.Name = "labelHostRev";
            this.labelHostRev.Size = new System.Drawing.Size(178, 26);
            this.labelHostRev.TabIndex = 9;
            this.labelHostRev.Text = "software:";
            this.labelHostRev.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelID
            // 
            this.labelID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelID.Location = new System.Drawing.Point(8, 8);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(178, 26);
            this.labelID.TabIndex = 8;
            this.labelID.Text = "identification:";
            this.labelID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxDescriptorFieldLineFreq
            // 
            this.comboBoxDescriptorFieldLineFreq.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxDescriptorFieldLineFreq.Location = new System.Drawing.Point(544, 8);
            this.comboBoxDescriptorFieldLineFreq.Name = "comboBoxDescriptorFieldLineFreq";
            this.comboBoxDescriptorFieldLineFreq.SelectionOnly = false;
            this.comboBoxDescriptorFieldLineFreq.Size = new System.Drawing.Size(120, 26);
            this.comboBoxDescriptorFieldLineFreq.TabIndex = 15;
            // 
            // textBoxSMURev
            // 
            this.textBoxSMURev.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxSMURev.Location = new System.Drawing.Point(544, 41);
            this.textBoxSMURev.Name = "textBoxSMURev";
            this.textBoxSMURev.ReadOnly = true;
            this.textBoxSMURev.Size = new System.Drawing.Size(120, 26);
            this.textBoxSMURev.TabIndex = 13;
            this.textBoxSMURev.Text = "";
            // 
            // textBoxHostRev
            // 
            this.textBoxHostRev.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxHostRev.Location = new System.Drawing.Point(192, 41);
            this.textBoxHostRev.Name = "textBoxHostRev";
            this.textBoxHostRev.ReadOnly = true;
            this.textBoxHostRev.Size = new System.Drawing.Size(120, 26);
            this.textBoxHostRev.TabIndex = 12;
            this.textBoxHostRev.Text = "";
            // 
            // textBoxID
            // 
            this.textBoxID.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBoxID.Location = new System.Drawing.Point(192, 8);
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.ReadOnly = true;
            this.textBoxID.Size = new System.Drawing.Size(120, 26);
            this.textBoxID.TabIndex = 11;
            this.textBoxID.Text = "";
            // 
            // bannerMainFrameInfo
            // 
            this.bannerMainFrameInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(190)));
            this.bannerMainFrameInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bannerMainFrameInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bannerMainFrameInfo.Location = new System.Drawing.Point(8, 8);
            this.bannerMainFrameInfo.Name = "bannerMainFrameInfo";
            this.bannerMainFrameInfo.Size = new System.Drawing.Size(688, 24);
            this.bannerMainFrameInfo.TabIndex = 23;
            this.bannerMainFrameInfo.Text = "MainFrameInfo";
            this.bannerMainFrameInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MainFrameInfoPane
            // 
            this.Controls.Add(this.panelMainFrameInfo);
            this.Controls.Add(this.bannerMainFrameInfo);
            this.Name = "MainFrameInfoPane";
            this.Size = new System.Drawing.Size(720, 144);
            this.panelMainFrameInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region private fields

        private System.Windows.Forms.Panel panelMainFrameInfo;
        /// <summary>
        /// Source of the LineFreq coordinator; its SelectionOnly is set to false in
        /// InitializeComponent.
        /// </summary>
        private Agilent.BELDEREX.GuiModels.ComboBoxDescriptorField comboBoxDescriptorFieldLineFreq;
        private System.Windows.Forms.TextBox textBoxSMURev;
        private System.Windows.Forms.TextBox textBoxHostRev;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.Label bannerMainFrameInfo;
        private System.Windows.Forms.Label labelLineFreq;
        private System.Windows.Forms.Label labelSMURev;
        private System.Windows.Forms.Label labelHostRev;
        private System.Windows.Forms.Label labelID;

        /// <summary>
        /// Holds the licensing ID row, the only label and text pair whose label text is not
        /// localized.
        /// </summary>
        private System.Windows.Forms.Label labelLicensingId;
        private System.Windows.Forms.TextBox textBoxLicensingId;
        private System.ComponentModel.Container components;

        #endregion // private fields
    }
}
