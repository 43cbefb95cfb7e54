/*
 * A titled pane that lists channel rows and lets the user choose which rows to measure. Each row
 * has a check box column, a Full Range column and four current-range offset columns. Outside code
 * pushes rows in through Refresh, which moves onto the UI thread and rebuilds the list, and reads
 * the user's choice back through GetCheckedIndices and GetSelectedIndices. The checkBoxStatus
 * array mirrors the check marks and is the source of the checked count that enables Select All,
 * Unselect All and Measure. Measure and Abort sit at the same location, and whichever is brought
 * to front is the one the user sees: a confirmed measure shows Abort, and a list rebuild shows
 * Measure again.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Agilent.BELDEREX.Profile
{
    /// <summary>
    /// SMU Zero Cancel GUI ペイン。
    /// </summary>
    public class SmuZeroCancelPane : GuiModels.Composition.TitledParamEditPane, ISmuZeroCancelPane
    {
        /// <summary>
        /// Private delegates behind the four public events; the constructor subscribes the no-op
        /// Fallback to each, so the handlers below can invoke them without a null check even when
        /// no outside handler is attached.
        /// </summary>
        private System.EventHandler measureRequested;
        private System.EventHandler abortRequested;
        private System.EventHandler selectedItemChanged;
        private System.EventHandler fullRangeCheckChanged;

        private System.Windows.Forms.ListView channelsListView;
        private System.Windows.Forms.CheckBox fullRangeCheckBox;
        private System.Windows.Forms.Button selectAllButton;
        private System.Windows.Forms.Button unselectAllButton;
        private System.Windows.Forms.Button measureButton;
        private GuiModels.ComboBoxDescriptorField integTimeComboBox;
        private System.Windows.Forms.Button abortButton;
        private System.Windows.Forms.Label measureLabel;
        private System.Windows.Forms.Label integTimeLabel;
        private System.Windows.Forms.ColumnHeader checkColumn;
        private System.Windows.Forms.ColumnHeader nameColumn;
        private System.Windows.Forms.ColumnHeader fullRangeColumn;
        private System.Windows.Forms.ColumnHeader offset1nAColumn;
        private System.Windows.Forms.ColumnHeader offset100pAColumn;
        private System.Windows.Forms.ColumnHeader offset10pAColumn;
        private System.Windows.Forms.ColumnHeader offset1pAColumn;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// One flag per list row, indexed like channelsListView.Items; UpdateList replaces it with
        /// an array of data.Length and channelsListView_ItemCheck keeps it in step. It starts
        /// empty, so the count helpers return zero before the first Refresh.
        /// </summary>
        private bool[] checkBoxStatus = new bool[0];

        #region コンストラクタ,デストラクタ
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public SmuZeroCancelPane()
        {
            // InitializeComponent must run first because InitializeMessageString writes into the
            // controls it creates.
            InitializeComponent();
            InitializeMessageString();

            // Because Fallback stays in each invocation list and cannot be removed from outside,
            // removing every outside handler still leaves a non-null delegate.
            measureRequested = new EventHandler(Fallback);
            abortRequested = new EventHandler(Fallback);
            selectedItemChanged = new EventHandler(Fallback);
            fullRangeCheckChanged = new EventHandler(Fallback);
        }

        /// <summary>
        /// デストラクタ。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on the disposing path; base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッド。
        /// </summary>
        private void InitializeComponent()
        {
            this.channelsListView = new System.Windows.Forms.ListView();
            this.checkColumn = new System.Windows.Forms.ColumnHeader();
            this.nameColumn = new System.Windows.Forms.ColumnHeader();
            this.fullRangeColumn = new System.Windows.Forms.ColumnHeader();
            this.offset1nAColumn = new System.Windows.Forms.ColumnHeader();
            this.offset100pAColumn = new System.Windows.Forms.ColumnHeader();
            this.offset10pAColumn = new System.Windows.Forms.ColumnHeader();
            this.offset1pAColumn = new System.Windows.Forms.ColumnHeader();
            this.fullRangeCheckBox = new System.Windows.Forms.CheckBox();
            this.selectAllButton = new System.Windows.Forms.Button();
            this.unselectAllButton = new System.Windows.Forms.Button();
            this.measureButton = new System.Windows.Forms.Button();
            this.integTimeLabel = new System.Windows.Forms.Label();
            this.integTimeComboBox = new GuiModels.ComboBoxDescriptorField();
            this.abortButton = new System.Windows.Forms.Button();
            this.measureLabel = new System.Windows.Forms.Label();
            this.basepanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_Caption
            // 
            this.label_Caption.BackColor = System.Drawing.Color.FromArgb(195, 194, 185);
            this.label_Caption.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.label_Caption.Size = new System.Drawing.Size(608, 22);
            this.label_Caption.Text = "SMU Zero Cancel";
            // 
            // basepanel
            // 
            this.basepanel.Controls.Add(this.measureLabel);
            this.basepanel.Controls.Add(this.integTimeComboBox);
            this.basepanel.Controls.Add(this.integTimeLabel);
            this.basepanel.Controls.Add(this.measureButton);
            this.basepanel.Controls.Add(this.unselectAllButton);
            this.basepanel.Controls.Add(this.selectAllButton);
            this.basepanel.Controls.Add(this.fullRangeCheckBox);
            this.basepanel.Controls.Add(this.channelsListView);
            this.basepanel.Controls.Add(this.abortButton);
            this.basepanel.Size = new System.Drawing.Size(608, 322);
            // 
            // channelsListView
            // 
            this.channelsListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.channelsListView.CheckBoxes = true;
            this.channelsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.checkColumn,
            this.nameColumn,
            this.fullRangeColumn,
            this.offset1nAColumn,
            this.offset100pAColumn,
            this.offset10pAColumn,
            this.offset1pAColumn});
            this.channelsListView.Font = new System.Drawing.Font("Tahoma", 12F);
            this.channelsListView.FullRowSelect = true;
            this.channelsListView.GridLines = true;
            this.channelsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.channelsListView.HideSelection = false;
            this.channelsListView.Location = new System.Drawing.Point(8, 8);
            this.channelsListView.MultiSelect = false;
            this.channelsListView.Name = "channelsListView";
            this.channelsListView.Size = new System.Drawing.Size(584, 224);
            this.channelsListView.TabIndex = 24;
            this.channelsListView.UseCompatibleStateImageBehavior = false;
            this.channelsListView.View = System.Windows.Forms.View.Details;
            this.channelsListView.SelectedIndexChanged += new System.EventHandler(this.channelsListView_SelectedIndexChanged);
            this.channelsListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.channelsListView_ItemCheck);
            // 
            // checkColumn
            // 
            this.checkColumn.Text = "";
            this.checkColumn.Width = 24;
            // 
            // nameColumn
            // 
            this.nameColumn.Text = "Name";
            this.nameColumn.Width = 118;
            // 
            // fullRangeColumn
            // 
            this.fullRangeColumn.Text = "Full Range";
            this.fullRangeColumn.Width = 90;
            // 
            // offset1nAColumn
            // 
            this.offset1nAColumn.Text = "1nA";
            this.offset1nAColumn.Width = 87;
            // 
            // offset100pAColumn
            // 
            this.offset100pAColumn.Text = "100pA";
            this.offset100pAColumn.Width = 87;
            // 
            // offset10pAColumn
            // 
            this.offset10pAColumn.Text = "10pA";
            this.offset10pAColumn.Width = 87;
            // 
            // offset1pAColumn
            // 
            this.offset1pAColumn.Text = "1pA";
            this.offset1pAColumn.Width = 87;
            // 
            // fullRangeCheckBox
            // 
            this.fullRangeCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.fullRangeCheckBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fullRangeCheckBox.Enabled = false;
            this.fullRangeCheckBox.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.fullRangeCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fullRangeCheckBox.Location = new System.Drawing.Point(176, 240);
            this.fullRangeCheckBox.Name = "fullRangeCheckBox";
            this.fullRangeCheckBox.Size = new System.Drawing.Size(88, 24);
            this.fullRangeCheckBox.TabIndex = 32;
            this.fullRangeCheckBox.Text = "Full Range";
            this.fullRangeCheckBox.UseVisualStyleBackColor = false;
            this.fullRangeCheckBox.CheckedChanged += new System.EventHandler(this.fullRangeCheckBox_CheckedChanged);
            // 
            // selectAllButton
            // 
            this.selectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.selectAllButton.BackColor = System.Drawing.SystemColors.Control;
            this.selectAllButton.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.selectAllButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.selectAllButton.Location = new System.Drawing.Point(8, 280);
            this.selectAllButton.Name = "selectAllButton";
            this.selectAllButton.Size = new System.Drawing.Size(112, 32);
            this.selectAllButton.TabIndex = 33;
            this.selectAllButton.Text = "Select All";
            this.selectAllButton.UseVisualStyleBackColor = false;
            this.selectAllButton.Click += new System.EventHandler(this.selectAllButton_Click);
            // 
            // unselectAllButton
            // 
            this.unselectAllButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.unselectAllButton.BackColor = System.Drawing.SystemColors.Control;
            this.unselectAllButton.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.unselectAllButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unselectAllButton.Location = new System.Drawing.Point(136, 280);
            this.unselectAllButton.Name = "unselectAllButton";
            this.unselectAllButton.Size = new System.Drawing.Size(112, 32);
            this.unselectAllButton.TabIndex = 34;
            this.unselectAllButton.Text = "Unselect All";
            this.unselectAllButton.UseVisualStyleBackColor = false;
            this.unselectAllButton.Click += new System.EventHandler(this.unselectAllButton_Click);
            // 
            // measureButton
            // 
            this.measureButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.measureButton.BackColor = System.Drawing.SystemColors.Control;
            this.measureButton.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.measureButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.measureButton.Location = new System.Drawing.Point(480, 280);
            this.measureButton.Name = "measureButton";
            this.measureButton.Size = new System.Drawing.Size(120, 32);
            this.measureButton.TabIndex = 301;
            this.measureButton.Text = "Measure...";
            this.measureButton.UseVisualStyleBackColor = false;
            this.measureButton.Click += new System.EventHandler(this.measureButton_Click);
            // 
            // integTimeLabel
            // 
            this.integTimeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integTimeLabel.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.integTimeLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.integTimeLabel.Location = new System.Drawing.Point(312, 240);
            this.integTimeLabel.Name = "integTimeLabel";
            this.integTimeLabel.Size = new System.Drawing.Size(112, 22);
            this.integTimeLabel.TabIndex = 302;
            this.integTimeLabel.Text = "Integration Time:";
            this.integTimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // integTimeComboBox
            // 
            this.integTimeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.integTimeComboBox.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.integTimeComboBox.Enabled = false;
            this.integTimeComboBox.Font = new System.Drawing.Font("Tahoma", 9F);
            this.integTimeComboBox.Items = new object[0];
            this.integTimeComboBox.Location = new System.Drawing.Point(424, 240);
            this.integTimeComboBox.Name = "integTimeComboBox";
            this.integTimeComboBox.SelectedIndex = -1;
            this.integTimeComboBox.SelectionLength = 0;
            this.integTimeComboBox.SelectionOnly = false;
            this.integTimeComboBox.SelectionStart = 0;
            this.integTimeComboBox.Size = new System.Drawing.Size(120, 22);
            this.integTimeComboBox.TabIndex = 303;
            // 
            // abortButton
            // 
            this.abortButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.abortButton.BackColor = System.Drawing.SystemColors.Control;
            this.abortButton.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.abortButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.abortButton.Location = new System.Drawing.Point(480, 280);
            this.abortButton.Name = "abortButton";
            this.abortButton.Size = new System.Drawing.Size(120, 32);
            this.abortButton.TabIndex = 304;
            this.abortButton.Text = "Abort";
            this.abortButton.UseVisualStyleBackColor = false;
            this.abortButton.Click += new System.EventHandler(this.abortButton_Click);
            // 
            // measureLabel
            // 
            this.measureLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.measureLabel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.measureLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.measureLabel.Location = new System.Drawing.Point(256, 285);
            this.measureLabel.Name = "measureLabel";
            this.measureLabel.Size = new System.Drawing.Size(216, 23);
            this.measureLabel.TabIndex = 305;
            this.measureLabel.Text = "Message under progress";
            this.measureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // SmuZeroCancelPane
            // 
            this.Name = "SmuZeroCancelPane";
            this.Size = new System.Drawing.Size(608, 352);
            this.basepanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ペインコントロールの有効/無効化を取得/設定する。
        /// </summary>
        public new bool Enabled
        {
            // Declared with new, so this enables or disables only basepanel and its children,
            // while the caption and the pane itself keep their own state; code calling through a
            // Control reference reaches the base Enabled instead.
            get
            {
                return basepanel.Enabled;
            }
            set
            {
                basepanel.Enabled = value;
            }
        }

        /// <summary>
        /// アイテム選択が変化したときに発生するイベント。
        /// </summary>
        public event EventHandler SelectedItemChanged
        {
            // These accessors forward to the private delegate, so outside handlers are added next
            // to the Fallback subscribed in the constructor.
            add
            {
                selectedItemChanged += value;
            }
            remove
            {
                selectedItemChanged -= value;
            }
        }

        /// <summary>
        /// 測定ボタンが押されたときイベントハンドラを登録/解除する。
        /// </summary>
        public event EventHandler MeasureRequested
        {
            add
            {
                measureRequested += value;
            }
            remove
            {
                measureRequested -= value;
            }
        }

        /// <summary>
        /// 中断ボタンが押されたときイベントハンドラを登録/解除する。
        /// </summary>
        public event EventHandler AbortRequested
        {
            add
            {
                abortRequested += value;
            }
            remove
            {
                abortRequested -= value;
            }
        }

        /// <summary>
        /// Full Range チェックボックスの状態が変わったときイベントハンドラを登録/解除する。
        /// </summary>
        public event EventHandler FullRangeCheckChanged
        {
            add
            {
                fullRangeCheckChanged += value;
            }
            remove
            {
                fullRangeCheckChanged -= value;
            }
        }

        /// <summary>
        /// FullRangeCheck が有効か否かを取得/設定する。
        /// </summary>
        public bool FullRangeEnabled
        {
            get
            {
                return fullRangeCheckBox.Enabled;
            }
            set
            {
                // A true set here can be undone later: UpdateButtonsEnabled turns the box off
                // whenever no row is selected, and measureButton_Click always turns it off.
                fullRangeCheckBox.Enabled = value;
            }
        }

        /// <summary>
        /// FullRangeCheck のチェックを入れるかどうかを取得/設定する。
        /// </summary>
        public bool FullRangeChecked
        {
            get
            {
                return fullRangeCheckBox.Checked;
            }
            set
            {
                // Changing Checked to a different value fires fullRangeCheckBox_CheckedChanged,
                // which raises FullRangeCheckChanged and rewrites the Full Range cell of the
                // selected row.
                fullRangeCheckBox.Checked = value;
            }
        }

        /// <summary>
        /// 積分時間設定コンボボックスの有効状態を取得/設定する。
        /// </summary>
        public bool IntegTimeEnabled
        {
            get
            {
                return integTimeComboBox.Enabled;
            }
            set
            {
                // The label and combo box share one enabled state here, as in UpdateButtonsEnabled
                // and measureButton_Click; the getter reads only the combo box.
                integTimeLabel.Enabled = integTimeComboBox.Enabled = value;
            }
        }

        /// <summary>
        /// 積分時間選択フィールドの DescriptorField コーディネータを取得する。
        /// </summary>
        public GuiModels.IDescriptorFieldCoordinator IntegTimeCoordinator
        {
            get
            {
                return integTimeComboBox.Coordinator;
            }
        }
        #endregion

        /// <summary>
        /// OffsetCancel リストビューをリフレッシュする。
        /// </summary>
        /// <param name="data">リフレッシュ元値</param>
        public void Refresh(OffsetCancelItem[] data)
        {
            // InvokeRequired is true when the call comes from a thread other than the one that
            // owns the control. BeginInvoke then queues UpdateList and returns at once, so the
            // list may not be rebuilt yet when Refresh returns. On the owning thread the update
            // runs before Refresh returns.
            if (InvokeRequired)
            {
                UpdateListMethod method = new UpdateListMethod(UpdateList);
                // The array is wrapped in an object[] so that BeginInvoke passes it as the one
                // argument; passed directly, an OffsetCancelItem[] would be spread into its
                // elements as the params array.
                object[] args = { data };
                BeginInvoke(method, args);
            }
            else
            {
                UpdateList(data);
            }
        }

        /// <summary>
        /// チェックボックスがオンになっているチャネル番号の配列を返す
        /// </summary>
        /// <returns>ペインにて選択されているチャネル番号の配列</returns>
        public int[] GetCheckedIndices()
        {
            // The result is sized by counting first and then filled in ascending order with the
            // positions of set flags. For example, flags {true, false, true} give {0, 2}. The
            // values are row positions, matching the order of the data last passed to Refresh.
            int checkCount = GetCheckedCount();
            int[] indices = new int[checkCount];
            int count = 0;
            for (int counter = 0; counter < checkBoxStatus.Length; counter++)
            {
                if (checkBoxStatus[counter])
                {
                    indices[count] = counter;
                    count++;
                }
            }
            return indices;
        }

        /// <summary>
        /// リストビューで選択されているインデックスを取得する。
        /// </summary>
        /// <returns>選択されているインデックスの配列</returns>
        public int[] GetSelectedIndices()
        {
            // SelectedIndices is copied into a plain array. MultiSelect is false, so the user can
            // select at most one row, and an empty array means no row is selected.
            int selectedCount = channelsListView.SelectedIndices.Count;
            int[] indices = new int[selectedCount];
            for (int counter = 0; counter < selectedCount; counter++)
            {
                indices[counter] = channelsListView.SelectedIndices[counter];
            }
            return indices;
        }

        /// <summary>
        /// フォーム上に表示されているオブジェクトの外観を設定する。
        /// </summary>
        /// <param name="e">呼び出し元イベント引数</param>
        protected override void OnLoad(EventArgs e)
        {
            // After the base load logic, ButtonTraits and ListViewTraits are applied once to the
            // four buttons and the list, after the designer settings from InitializeComponent.
            base.OnLoad(e);

            GuiModels.ButtonTraits buttonTraits = new GuiModels.ButtonTraits();
            buttonTraits.ApplyTo(selectAllButton);
            buttonTraits.ApplyTo(unselectAllButton);
            buttonTraits.ApplyTo(measureButton);
            buttonTraits.ApplyTo(abortButton);

            ListViewTraits listViewTraits = new ListViewTraits();
            listViewTraits.ApplyTo(channelsListView);
        }

        #region ローカルメソッド
        /// <summary>
        /// リストビューを更新する。
        /// </summary>
        /// <param name="data">リストビュー更新用データ</param>
        private void UpdateList(OffsetCancelItem[] data)
        {
            // Repainting is suspended while every row is cleared and re-added, and EndUpdate below
            // resumes it.
            this.channelsListView.BeginUpdate();
            this.channelsListView.Items.Clear();
            // The flag array must exist at the new size before items are added, because the
            // ItemCheck handler indexes it by row. An empty data array leaves an empty list and a
            // zero-length flag array.
            checkBoxStatus = new bool[data.Length];
            if (data.Length > 0)
            {
                ListViewItem[] items = new ListViewItem[data.Length];   // エレメントは配列初期 null
                for (int counter = 0; counter < items.Length; counter++)
                {
                    // The string array becomes the item text plus its sub-items, so the row has as
                    // many cells as Contents has strings.
                    ListViewItem item = new ListViewItem(data[counter].Contents);
                    item.UseItemStyleForSubItems = false;  // サブアイテム毎の個別変更を可能にする
                    // States is read at every cell index, including 0 for the item text, so it
                    // needs at least as many entries as Contents.
                    for (int subIndex = 0; subIndex < item.SubItems.Count; subIndex++)
                    {
                        this.ModifySubItemText(item.SubItems[subIndex], data[counter].States[subIndex]);
                    }
                    // One assignment sets both the visible check mark and the tracking flag from
                    // Applied, so the two start out equal.
                    item.Checked = checkBoxStatus[counter] = data[counter].Applied;
                    items[counter] = item;
                }
                this.channelsListView.Items.AddRange(items);
            }
            this.channelsListView.EndUpdate();
            // Re-enables the list that measureButton_Click disabled, and the next line puts
            // Measure back in front of Abort.
            this.channelsListView.Enabled = true;  
            measureButton.BringToFront();
            measureLabel.Text = string.Empty;
            // Button state is recomputed from the new flags. Because Clear also drops the
            // selection, this always disables the integration time controls and Full Range after a
            // refresh.
            UpdateButtonsEnabled();
        }

        /// <summary>
        /// 項目の状態に応じてリストビューのサブアイテムのテキスト表示を変更する。
        /// </summary>
        /// <param name="subItem">テキスト表示を変更する対象のサブアイテム</param>
        /// <param name="state">状態</param>
        private void ModifySubItemText(ListViewItem.ListViewSubItem subItem, OffsetCancelItem.ValueStates state)
        {
            // Only Error and Questionable change the look: both become italic, Error in red and
            // Questionable in gray. Any other state keeps the list's default style. The new Font
            // reuses the list font's name and point size, so only the style differs.
            if (state == OffsetCancelItem.ValueStates.Error)
            {
                subItem.Font = new Font(this.channelsListView.Font.Name, 
                                        this.channelsListView.Font.SizeInPoints, 
                                        FontStyle.Italic);
                subItem.ForeColor = Color.Red;
            }
            else if (state == OffsetCancelItem.ValueStates.Questionable)
            {
                subItem.Font = new Font(this.channelsListView.Font.Name,
                                        this.channelsListView.Font.SizeInPoints,
                                        FontStyle.Italic);
                subItem.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// ボタンの Enabled 状態を設定する。
        /// </summary>
        private void UpdateButtonsEnabled()
        {
            // Select All is off when every row is checked, which includes an empty list (0 == 0).
            // Unselect All and Measure need at least one checked row. For example, 3 rows with 1
            // checked enable all three buttons.
            selectAllButton.Enabled = !(GetCheckedCount() == channelsListView.Items.Count);
            unselectAllButton.Enabled = (GetCheckedCount() != 0);
            measureButton.Enabled = (GetCheckedCount() != 0);
            // The integration time controls follow the row selection, not the check marks.
            integTimeComboBox.Enabled = integTimeLabel.Enabled = !(channelsListView.SelectedItems.Count == 0);
            // Full Range is only turned off here, never on; turning it on is left to the
            // FullRangeEnabled setter.
            if (this.channelsListView.SelectedItems.Count == 0)
            {
                fullRangeCheckBox.Enabled = false;
            }
        }

        /// <summary>
        /// チェックボックスにチェックがオンになっている項目数を返す
        /// </summary>
        /// <returns>チェックボックスがオンになっている項目数</returns>
        private int GetCheckedCount()
        {
            // Walks the whole flag array on each call; the button updates call it several times in
            // a row.
            int count = 0;
            for (int i = 0; i < checkBoxStatus.Length; i++)
            {
                if (checkBoxStatus[i])
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// メッセージ文字列を初期化する。
        /// </summary>
        private void InitializeMessageString()
        {
            // Catalog strings replace the designer texts, and the designer's placeholder in
            // measureLabel is cleared.
            fullRangeCheckBox.Text = ProfileMessageCatalog.GetString("SmuZeroCancelCbFullRange");
            integTimeLabel.Text = ProfileMessageCatalog.GetString("SmuZeroCancelIntegrationTime");
            measureLabel.Text = string.Empty;
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 確認後、MeasureRequested イベントを発生させる。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void measureButton_Click(object sender, EventArgs e)
        {
            // 測定を実行するときメッセージを表示する。
            System.Windows.Forms.DialogResult result = MessageBox.Show(ProfileMessageCatalog.GetString("SmuZeroCancelInstructionForMeasure"),
                                                                       ProfileMessageCatalog.GetString("SmuZeroCancelInstructionCaption"),
                                                                       MessageBoxButtons.OKCancel,
                                                                       MessageBoxIcon.Question,
                                                                       MessageBoxDefaultButton.Button1);
            // Cancel の場合は、何もせず return する。
            if (result == DialogResult.Cancel)
            {
                return;
            }
            // OK の場合は、実行する。
            this.measureRequested(this, EventArgs.Empty);
            // After the event is raised, the pane switches to its measuring look. The list, Full
            // Range, integration time, Measure, Select All and Unselect All are disabled, Abort is
            // brought over Measure, and the in-progress message is shown. UpdateList, reached
            // through Refresh, restores the normal look. Because measureRequested is raised before
            // these lines, state restored synchronously from inside a handler on this thread is
            // set back by them.
            this.channelsListView.Enabled = false;
            this.fullRangeCheckBox.Enabled = false;
            this.integTimeLabel.Enabled = this.integTimeComboBox.Enabled = false;
            this.measureButton.Enabled = false;
            this.abortButton.BringToFront();
            this.measureLabel.Text = ProfileMessageCatalog.GetString("SmuZeroCancelMessageUnderMeasure");
            this.selectAllButton.Enabled = this.unselectAllButton.Enabled = false;
        }

        /// <summary>
        /// AbortRequested イベントを発生させる。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void abortButton_Click(object sender, EventArgs e)
        {
            // Raises AbortRequested, then puts Measure back in front of Abort with the abort
            // message. Measure stays disabled until UpdateList recomputes the buttons.
            abortRequested(this, EventArgs.Empty);
            measureButton.BringToFront();
            measureLabel.Text = ProfileMessageCatalog.GetString("SmuZeroCancelMessageUnderAbort");
        }

        /// <summary>
        /// CheckBox がオンになったときボタンの Enabled 状態を設定する。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void channelsListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the check state changes, so e.NewValue is read rather than
            // the item's Checked. e.Index is the row position and indexes checkBoxStatus directly.
            // The next three lines repeat the check-driven part of UpdateButtonsEnabled without
            // touching the selection-driven controls.
            checkBoxStatus[e.Index] = (e.NewValue == CheckState.Checked);
            selectAllButton.Enabled = !(GetCheckedCount() == channelsListView.Items.Count);
            unselectAllButton.Enabled = (GetCheckedCount() != 0);
            measureButton.Enabled = (GetCheckedCount() != 0);
        }

        /// <summary>
        /// アイテムが選択されたとき SelectedItemChanged イベントを発生させる。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void channelsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // WinForms can raise SelectedIndexChanged both when the old row is deselected and when
            // the new one is selected, so subscribers may see an empty selection.
            selectedItemChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// selectAllButton をクリックしたとき、リストビューの全アイテムを選択する。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void selectAllButton_Click(object sender, EventArgs e)
        {
            // Each change of Checked goes through channelsListView_ItemCheck, which updates
            // checkBoxStatus and the buttons; this handler touches neither itself.
            foreach (ListViewItem item in channelsListView.Items)
            {
                item.Checked = true;
            }
        }

        /// <summary>
        /// unselectAllButton をクリックしたとき、チェックされたアイテムをクリアする。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void unselectAllButton_Click(object sender, EventArgs e)
        {
            // Only rows that are currently checked are changed, and each uncheck goes through
            // ItemCheck as in Select All.
            foreach (ListViewItem item in channelsListView.CheckedItems)
            {
                item.Checked = false;
            }
        }

        /// <summary>
        /// fullRangeCheckBox のチェック状態が変化したときイベントを呼び出して、
        /// プロパティの値に従った文字列を設定する。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト。</param>
        /// <param name="e">イベント発生時のデータ。</param>
        private void fullRangeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The event is raised first. Then, if a row is selected, its Full Range cell gets the
            // on or off text from OffsetCancelItem. The cell is found through
            // fullRangeColumn.Index, so it follows the column's position. With no selection only
            // the event is raised.
            fullRangeCheckChanged(this, EventArgs.Empty);
            if (this.channelsListView.SelectedIndices.Count > 0)
            {
                ListViewItem listViewItem = this.channelsListView.SelectedItems[0];
                listViewItem.SubItems[fullRangeColumn.Index].Text = fullRangeCheckBox.Checked ? OffsetCancelItem.TextFullRangeOn : OffsetCancelItem.TextFullRangeOff;
            }
        }
        #endregion

        #region デリゲート格納メソッド
        /// <summary>
        /// Invoke 経由で UpdateList メソッドを呼び出すためのデリゲート
        /// </summary>
        /// <param name="items">リストビューに表示する項目セット</param>
        private delegate void UpdateListMethod(OffsetCancelItem[] items);
        #endregion

        /// <summary>
        /// No-op handler that the constructor subscribes to each private delegate.
        /// </summary>
        private static void Fallback(object sender, EventArgs e)
        {
        }
    }
}
