namespace facetPlus
{
    partial class UserCtrl_Regist
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.regUserByCSV = new System.Windows.Forms.Button();
            this.saveToCSV = new System.Windows.Forms.Button();
            this.refreshPersonList = new System.Windows.Forms.Button();
            this.addNew = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.delOne = new System.Windows.Forms.Button();
            this.modify = new System.Windows.Forms.Button();
            this.textBoxID = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.comboBoxGender = new System.Windows.Forms.ComboBox();
            this.dateTimePickerBirth = new System.Windows.Forms.DateTimePicker();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dgvUsers = new System.Windows.Forms.DataGridView();
            this.SERIALNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UListName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Birthday = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP_NAME1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP_NAME2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP_NAME3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.AddGroupByCSV = new System.Windows.Forms.Button();
            this.GroupCSVOutButton = new System.Windows.Forms.Button();
            this.DEPAddButton = new System.Windows.Forms.Button();
            this.label_state = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel4 = new System.Windows.Forms.Panel();
            this.DEPcomboBox3 = new System.Windows.Forms.ComboBox();
            this.DEPcomboBox2 = new System.Windows.Forms.ComboBox();
            this.DEPcomboBox1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_Index = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.upUserSel = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // regUserByCSV
            // 
            this.regUserByCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.regUserByCSV.Location = new System.Drawing.Point(636, 613);
            this.regUserByCSV.Name = "regUserByCSV";
            this.regUserByCSV.Size = new System.Drawing.Size(110, 33);
            this.regUserByCSV.TabIndex = 7;
            this.regUserByCSV.Text = "CSVから一括登録";
            this.regUserByCSV.UseVisualStyleBackColor = true;
            this.regUserByCSV.Click += new System.EventHandler(this.regUserByCSV_Click);
            // 
            // saveToCSV
            // 
            this.saveToCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveToCSV.Location = new System.Drawing.Point(531, 613);
            this.saveToCSV.Name = "saveToCSV";
            this.saveToCSV.Size = new System.Drawing.Size(99, 33);
            this.saveToCSV.TabIndex = 6;
            this.saveToCSV.Text = "一覧をCSV出力";
            this.saveToCSV.UseVisualStyleBackColor = true;
            this.saveToCSV.Click += new System.EventHandler(this.saveToCSV_Click);
            // 
            // refreshPersonList
            // 
            this.refreshPersonList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.refreshPersonList.BackColor = System.Drawing.Color.Transparent;
            this.refreshPersonList.Location = new System.Drawing.Point(718, 433);
            this.refreshPersonList.Name = "refreshPersonList";
            this.refreshPersonList.Size = new System.Drawing.Size(74, 31);
            this.refreshPersonList.TabIndex = 1;
            this.refreshPersonList.Text = "再表示";
            this.refreshPersonList.UseVisualStyleBackColor = false;
            this.refreshPersonList.Visible = false;
            this.refreshPersonList.Click += new System.EventHandler(this.refreshPersonList_Click);
            // 
            // addNew
            // 
            this.addNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addNew.Location = new System.Drawing.Point(752, 613);
            this.addNew.Name = "addNew";
            this.addNew.Size = new System.Drawing.Size(63, 33);
            this.addNew.TabIndex = 4;
            this.addNew.Text = "新規";
            this.addNew.UseVisualStyleBackColor = true;
            this.addNew.Click += new System.EventHandler(this.addNew_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(3, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(389, 35);
            this.label1.TabIndex = 1;
            this.label1.Text = "ユーザ編集";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Location = new System.Drawing.Point(51, 329);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "番号";
            // 
            // delOne
            // 
            this.delOne.Location = new System.Drawing.Point(220, 622);
            this.delOne.Name = "delOne";
            this.delOne.Size = new System.Drawing.Size(110, 33);
            this.delOne.TabIndex = 6;
            this.delOne.Text = "削除";
            this.delOne.UseVisualStyleBackColor = true;
            this.delOne.Click += new System.EventHandler(this.delOne_Click);
            // 
            // modify
            // 
            this.modify.Location = new System.Drawing.Point(54, 622);
            this.modify.Name = "modify";
            this.modify.Size = new System.Drawing.Size(110, 33);
            this.modify.TabIndex = 5;
            this.modify.Text = "修正";
            this.modify.UseVisualStyleBackColor = true;
            this.modify.Click += new System.EventHandler(this.modify_Click);
            // 
            // textBoxID
            // 
            this.textBoxID.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxID.Location = new System.Drawing.Point(130, 351);
            this.textBoxID.Name = "textBoxID";
            this.textBoxID.ReadOnly = true;
            this.textBoxID.Size = new System.Drawing.Size(200, 23);
            this.textBoxID.TabIndex = 6;
            this.textBoxID.TabStop = false;
            // 
            // textBoxName
            // 
            this.textBoxName.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxName.Location = new System.Drawing.Point(130, 389);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(200, 23);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // comboBoxGender
            // 
            this.comboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGender.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboBoxGender.FormattingEnabled = true;
            this.comboBoxGender.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBoxGender.Location = new System.Drawing.Point(130, 427);
            this.comboBoxGender.Name = "comboBoxGender";
            this.comboBoxGender.Size = new System.Drawing.Size(200, 24);
            this.comboBoxGender.TabIndex = 1;
            this.comboBoxGender.SelectedIndexChanged += new System.EventHandler(this.comboBoxGender_SelectedIndexChanged);
            // 
            // dateTimePickerBirth
            // 
            this.dateTimePickerBirth.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePickerBirth.Location = new System.Drawing.Point(130, 461);
            this.dateTimePickerBirth.Name = "dateTimePickerBirth";
            this.dateTimePickerBirth.Size = new System.Drawing.Size(200, 23);
            this.dateTimePickerBirth.TabIndex = 2;
            this.dateTimePickerBirth.ValueChanged += new System.EventHandler(this.dateTimePickerBirth_ValueChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Location = new System.Drawing.Point(6, 45);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(382, 272);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(51, 466);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 16);
            this.label5.TabIndex = 0;
            this.label5.Text = "生年月日";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(51, 430);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "性別";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(51, 392);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "名前";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(51, 354);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(24, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "ID";
            // 
            // dgvUsers
            // 
            this.dgvUsers.AllowUserToAddRows = false;
            this.dgvUsers.AllowUserToDeleteRows = false;
            this.dgvUsers.AllowUserToResizeRows = false;
            this.dgvUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvUsers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUsers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SERIALNO,
            this.Index,
            this.ID,
            this.UListName,
            this.Gender,
            this.Birthday,
            this.DEP_NAME1,
            this.DEP_NAME2,
            this.DEP_NAME3});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvUsers.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUsers.EnableHeadersVisualStyles = false;
            this.dgvUsers.Location = new System.Drawing.Point(0, 0);
            this.dgvUsers.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dgvUsers.MultiSelect = false;
            this.dgvUsers.Name = "dgvUsers";
            this.dgvUsers.ReadOnly = true;
            this.dgvUsers.RowHeadersVisible = false;
            this.dgvUsers.RowTemplate.Height = 30;
            this.dgvUsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUsers.Size = new System.Drawing.Size(818, 604);
            this.dgvUsers.TabIndex = 2;
            this.dgvUsers.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvUsers_CellFormatting);
            this.dgvUsers.SelectionChanged += new System.EventHandler(this.dgvUsers_SelectionChanged);
            this.dgvUsers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvUsers_KeyDown);
            // 
            // SERIALNO
            // 
            this.SERIALNO.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.SERIALNO.HeaderText = "SerialNo";
            this.SERIALNO.Name = "SERIALNO";
            this.SERIALNO.ReadOnly = true;
            this.SERIALNO.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SERIALNO.Visible = false;
            // 
            // Index
            // 
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Index.DefaultCellStyle = dataGridViewCellStyle3;
            this.Index.HeaderText = "番号";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Index.Width = 67;
            // 
            // ID
            // 
            this.ID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.ID.DefaultCellStyle = dataGridViewCellStyle4;
            this.ID.HeaderText = "ID";
            this.ID.MinimumWidth = 100;
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // UListName
            // 
            this.UListName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.UListName.DefaultCellStyle = dataGridViewCellStyle5;
            this.UListName.HeaderText = "名前";
            this.UListName.MinimumWidth = 250;
            this.UListName.Name = "UListName";
            this.UListName.ReadOnly = true;
            this.UListName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Gender
            // 
            this.Gender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Gender.DefaultCellStyle = dataGridViewCellStyle6;
            this.Gender.HeaderText = "性別";
            this.Gender.MinimumWidth = 60;
            this.Gender.Name = "Gender";
            this.Gender.ReadOnly = true;
            this.Gender.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Gender.Width = 67;
            // 
            // Birthday
            // 
            this.Birthday.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Birthday.DefaultCellStyle = dataGridViewCellStyle7;
            this.Birthday.HeaderText = "生年月日";
            this.Birthday.MinimumWidth = 120;
            this.Birthday.Name = "Birthday";
            this.Birthday.ReadOnly = true;
            this.Birthday.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // DEP_NAME1
            // 
            this.DEP_NAME1.HeaderText = "グループ①";
            this.DEP_NAME1.MinimumWidth = 170;
            this.DEP_NAME1.Name = "DEP_NAME1";
            this.DEP_NAME1.ReadOnly = true;
            this.DEP_NAME1.Width = 170;
            // 
            // DEP_NAME2
            // 
            this.DEP_NAME2.HeaderText = "グループ②";
            this.DEP_NAME2.MinimumWidth = 170;
            this.DEP_NAME2.Name = "DEP_NAME2";
            this.DEP_NAME2.ReadOnly = true;
            this.DEP_NAME2.Width = 170;
            // 
            // DEP_NAME3
            // 
            this.DEP_NAME3.HeaderText = "グループ③";
            this.DEP_NAME3.MinimumWidth = 170;
            this.DEP_NAME3.Name = "DEP_NAME3";
            this.DEP_NAME3.ReadOnly = true;
            this.DEP_NAME3.Width = 170;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanel3.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel4, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1224, 714);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.AddGroupByCSV);
            this.panel5.Controls.Add(this.GroupCSVOutButton);
            this.panel5.Controls.Add(this.DEPAddButton);
            this.panel5.Controls.Add(this.label_state);
            this.panel5.Controls.Add(this.progressBar1);
            this.panel5.Controls.Add(this.regUserByCSV);
            this.panel5.Controls.Add(this.refreshPersonList);
            this.panel5.Controls.Add(this.dgvUsers);
            this.panel5.Controls.Add(this.saveToCSV);
            this.panel5.Controls.Add(this.addNew);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 53);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(818, 658);
            this.panel5.TabIndex = 4;
            // 
            // AddGroupByCSV
            // 
            this.AddGroupByCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.AddGroupByCSV.Location = new System.Drawing.Point(216, 613);
            this.AddGroupByCSV.Name = "AddGroupByCSV";
            this.AddGroupByCSV.Size = new System.Drawing.Size(97, 33);
            this.AddGroupByCSV.TabIndex = 27;
            this.AddGroupByCSV.Text = "グループCSVから一括登録";
            this.AddGroupByCSV.UseVisualStyleBackColor = true;
            this.AddGroupByCSV.Click += new System.EventHandler(this.AddGroupByCSV_Click);
            // 
            // GroupCSVOutButton
            // 
            this.GroupCSVOutButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.GroupCSVOutButton.Location = new System.Drawing.Point(319, 613);
            this.GroupCSVOutButton.Name = "GroupCSVOutButton";
            this.GroupCSVOutButton.Size = new System.Drawing.Size(91, 33);
            this.GroupCSVOutButton.TabIndex = 26;
            this.GroupCSVOutButton.Text = "グループCSVの出力";
            this.GroupCSVOutButton.UseVisualStyleBackColor = true;
            this.GroupCSVOutButton.Click += new System.EventHandler(this.GroupCSVOutButton_Click);
            // 
            // DEPAddButton
            // 
            this.DEPAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DEPAddButton.Location = new System.Drawing.Point(416, 613);
            this.DEPAddButton.Name = "DEPAddButton";
            this.DEPAddButton.Size = new System.Drawing.Size(109, 33);
            this.DEPAddButton.TabIndex = 25;
            this.DEPAddButton.Text = "グループ作成・編集";
            this.DEPAddButton.UseVisualStyleBackColor = true;
            this.DEPAddButton.Click += new System.EventHandler(this.DEPAddButton_Click);
            // 
            // label_state
            // 
            this.label_state.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_state.AutoSize = true;
            this.label_state.BackColor = System.Drawing.Color.Transparent;
            this.label_state.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.label_state.ForeColor = System.Drawing.Color.White;
            this.label_state.Location = new System.Drawing.Point(176, 623);
            this.label_state.Name = "label_state";
            this.label_state.Size = new System.Drawing.Size(23, 12);
            this.label_state.TabIndex = 19;
            this.label_state.Text = "1/1";
            this.label_state.Visible = false;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(3, 622);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(167, 13);
            this.progressBar1.TabIndex = 18;
            this.progressBar1.Visible = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.White;
            this.panel4.Controls.Add(this.DEPcomboBox3);
            this.panel4.Controls.Add(this.DEPcomboBox2);
            this.panel4.Controls.Add(this.DEPcomboBox1);
            this.panel4.Controls.Add(this.label6);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label_Index);
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Controls.Add(this.label7);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.delOne);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.dateTimePickerBirth);
            this.panel4.Controls.Add(this.modify);
            this.panel4.Controls.Add(this.comboBoxGender);
            this.panel4.Controls.Add(this.textBoxID);
            this.panel4.Controls.Add(this.textBoxName);
            this.panel4.Location = new System.Drawing.Point(827, 53);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(394, 658);
            this.panel4.TabIndex = 3;
            // 
            // DEPcomboBox3
            // 
            this.DEPcomboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DEPcomboBox3.FormattingEnabled = true;
            this.DEPcomboBox3.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox3.Location = new System.Drawing.Point(130, 573);
            this.DEPcomboBox3.Name = "DEPcomboBox3";
            this.DEPcomboBox3.Size = new System.Drawing.Size(200, 24);
            this.DEPcomboBox3.TabIndex = 35;
            // 
            // DEPcomboBox2
            // 
            this.DEPcomboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DEPcomboBox2.FormattingEnabled = true;
            this.DEPcomboBox2.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox2.Location = new System.Drawing.Point(130, 533);
            this.DEPcomboBox2.Name = "DEPcomboBox2";
            this.DEPcomboBox2.Size = new System.Drawing.Size(200, 24);
            this.DEPcomboBox2.TabIndex = 34;
            // 
            // DEPcomboBox1
            // 
            this.DEPcomboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DEPcomboBox1.FormattingEnabled = true;
            this.DEPcomboBox1.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox1.Location = new System.Drawing.Point(130, 495);
            this.DEPcomboBox1.Name = "DEPcomboBox1";
            this.DEPcomboBox1.Size = new System.Drawing.Size(200, 24);
            this.DEPcomboBox1.TabIndex = 33;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label6.Location = new System.Drawing.Point(51, 576);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 16);
            this.label6.TabIndex = 32;
            this.label6.Text = "グループ③";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label8.Location = new System.Drawing.Point(51, 536);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 16);
            this.label8.TabIndex = 31;
            this.label8.Text = "グループ②";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label10.Location = new System.Drawing.Point(51, 498);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(79, 16);
            this.label10.TabIndex = 30;
            this.label10.Text = "グループ①";
            // 
            // label_Index
            // 
            this.label_Index.AutoSize = true;
            this.label_Index.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_Index.Location = new System.Drawing.Point(130, 329);
            this.label_Index.Name = "label_Index";
            this.label_Index.Size = new System.Drawing.Size(0, 16);
            this.label_Index.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.upUserSel);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(818, 44);
            this.panel1.TabIndex = 5;
            // 
            // upUserSel
            // 
            this.upUserSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upUserSel.FormattingEnabled = true;
            this.upUserSel.Location = new System.Drawing.Point(83, 14);
            this.upUserSel.Name = "upUserSel";
            this.upUserSel.Size = new System.Drawing.Size(145, 20);
            this.upUserSel.TabIndex = 15;
            this.upUserSel.DropDown += new System.EventHandler(this.upUserSel_DropDown);
            this.upUserSel.SelectedIndexChanged += new System.EventHandler(this.upUserSel_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(9, 17);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "カメラ選択";
            // 
            // UserCtrl_Regist
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "UserCtrl_Regist";
            this.Size = new System.Drawing.Size(1224, 714);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUsers)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvUsers;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.ComboBox comboBoxGender;
        private System.Windows.Forms.DateTimePicker dateTimePickerBirth;
        private System.Windows.Forms.TextBox textBoxID;
        private System.Windows.Forms.Button delOne;
        private System.Windows.Forms.Button addNew;
        private System.Windows.Forms.Button modify;
        private System.Windows.Forms.Button refreshPersonList;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button saveToCSV;
        private System.Windows.Forms.Button regUserByCSV;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label_Index;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox upUserSel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label_state;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ComboBox DEPcomboBox3;
        private System.Windows.Forms.ComboBox DEPcomboBox2;
        private System.Windows.Forms.ComboBox DEPcomboBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button AddGroupByCSV;
        private System.Windows.Forms.Button GroupCSVOutButton;
        private System.Windows.Forms.Button DEPAddButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIALNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn Index;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn UListName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Gender;
        private System.Windows.Forms.DataGridViewTextBoxColumn Birthday;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEP_NAME1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEP_NAME2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEP_NAME3;
    }
}
