namespace facetPlus
{
    partial class FormAddPerson
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // the find instance the constructor opened
                m_netHandle.CloseFindFaceInfo(ref m_faceInfoFindInstance);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddPerson));
            this.button_ClearFaceImg = new System.Windows.Forms.Button();
            this.button_AddFaceImg = new System.Windows.Forms.Button();
            this.pictureBox_img = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.dateTimePicker_birth = new System.Windows.Forms.DateTimePicker();
            this.comboBox_sex = new System.Windows.Forms.ComboBox();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.textBox_name = new System.Windows.Forms.TextBox();
            this.textBox_code = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_name = new System.Windows.Forms.Label();
            this.label_code = new System.Windows.Forms.Label();
            this.button_cancel = new System.Windows.Forms.Button();
            this.button_ok = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelProcessed = new System.Windows.Forms.Label();
            this.labelFailed = new System.Windows.Forms.Label();
            this.DEPcomboBox3 = new System.Windows.Forms.ComboBox();
            this.label_dep3 = new System.Windows.Forms.Label();
            this.DEPcomboBox2 = new System.Windows.Forms.ComboBox();
            this.dep_label2 = new System.Windows.Forms.Label();
            this.DEPcomboBox1 = new System.Windows.Forms.ComboBox();
            this.dep_label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_img)).BeginInit();
            this.SuspendLayout();
            // 
            // button_ClearFaceImg
            // 
            this.button_ClearFaceImg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ClearFaceImg.Location = new System.Drawing.Point(358, 201);
            this.button_ClearFaceImg.Name = "button_ClearFaceImg";
            this.button_ClearFaceImg.Size = new System.Drawing.Size(45, 23);
            this.button_ClearFaceImg.TabIndex = 7;
            this.button_ClearFaceImg.Text = "-";
            this.button_ClearFaceImg.UseVisualStyleBackColor = true;
            this.button_ClearFaceImg.Click += new System.EventHandler(this.button_ClearFaceImg_Click);
            // 
            // button_AddFaceImg
            // 
            this.button_AddFaceImg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_AddFaceImg.Location = new System.Drawing.Point(271, 201);
            this.button_AddFaceImg.Name = "button_AddFaceImg";
            this.button_AddFaceImg.Size = new System.Drawing.Size(45, 23);
            this.button_AddFaceImg.TabIndex = 6;
            this.button_AddFaceImg.Text = "+";
            this.button_AddFaceImg.UseVisualStyleBackColor = true;
            this.button_AddFaceImg.Click += new System.EventHandler(this.button_AddFaceImg_Click);
            // 
            // pictureBox_img
            // 
            this.pictureBox_img.BackColor = System.Drawing.Color.Black;
            this.pictureBox_img.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBox_img.Location = new System.Drawing.Point(271, 43);
            this.pictureBox_img.Name = "pictureBox_img";
            this.pictureBox_img.Size = new System.Drawing.Size(132, 140);
            this.pictureBox_img.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_img.TabIndex = 33;
            this.pictureBox_img.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(312, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 12);
            this.label5.TabIndex = 32;
            this.label5.Text = "顔の写真";
            // 
            // dateTimePicker_birth
            // 
            this.dateTimePicker_birth.Location = new System.Drawing.Point(101, 168);
            this.dateTimePicker_birth.Name = "dateTimePicker_birth";
            this.dateTimePicker_birth.Size = new System.Drawing.Size(138, 19);
            this.dateTimePicker_birth.TabIndex = 4;
            // 
            // comboBox_sex
            // 
            this.comboBox_sex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_sex.FormattingEnabled = true;
            this.comboBox_sex.Items.AddRange(new object[] {
            "男",
            "女"});
            this.comboBox_sex.Location = new System.Drawing.Point(101, 130);
            this.comboBox_sex.Name = "comboBox_sex";
            this.comboBox_sex.Size = new System.Drawing.Size(138, 20);
            this.comboBox_sex.TabIndex = 3;
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.FormattingEnabled = true;
            this.comboBox_type.Items.AddRange(new object[] {
            "一般",
            "ブラックリスト"});
            this.comboBox_type.Location = new System.Drawing.Point(101, 54);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(138, 20);
            this.comboBox_type.TabIndex = 1;
            // 
            // textBox_name
            // 
            this.textBox_name.Location = new System.Drawing.Point(101, 92);
            this.textBox_name.Name = "textBox_name";
            this.textBox_name.Size = new System.Drawing.Size(138, 19);
            this.textBox_name.TabIndex = 2;
            // 
            // textBox_code
            // 
            this.textBox_code.Location = new System.Drawing.Point(101, 16);
            this.textBox_code.Name = "textBox_code";
            this.textBox_code.Size = new System.Drawing.Size(138, 19);
            this.textBox_code.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(14, 171);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 24;
            this.label3.Text = "生年月日：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(14, 133);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 23;
            this.label2.Text = "性別：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(14, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "分類：";
            // 
            // label_name
            // 
            this.label_name.AutoSize = true;
            this.label_name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_name.Location = new System.Drawing.Point(14, 95);
            this.label_name.Name = "label_name";
            this.label_name.Size = new System.Drawing.Size(35, 12);
            this.label_name.TabIndex = 21;
            this.label_name.Text = "氏名：";
            // 
            // label_code
            // 
            this.label_code.AutoSize = true;
            this.label_code.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_code.Location = new System.Drawing.Point(14, 19);
            this.label_code.Name = "label_code";
            this.label_code.Size = new System.Drawing.Size(49, 12);
            this.label_code.TabIndex = 20;
            this.label_code.Text = "IDコード：";
            // 
            // button_cancel
            // 
            this.button_cancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_cancel.Location = new System.Drawing.Point(347, 342);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new System.Drawing.Size(75, 23);
            this.button_cancel.TabIndex = 9;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.UseVisualStyleBackColor = true;
            this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
            // 
            // button_ok
            // 
            this.button_ok.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ok.Location = new System.Drawing.Point(241, 342);
            this.button_ok.Name = "button_ok";
            this.button_ok.Size = new System.Drawing.Size(75, 23);
            this.button_ok.TabIndex = 8;
            this.button_ok.Text = "登録";
            this.button_ok.UseVisualStyleBackColor = true;
            this.button_ok.Click += new System.EventHandler(this.button_ok_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(18, 342);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(154, 21);
            this.progressBar1.TabIndex = 34;
            // 
            // labelProcessed
            // 
            this.labelProcessed.BackColor = System.Drawing.Color.Transparent;
            this.labelProcessed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelProcessed.Location = new System.Drawing.Point(37, 328);
            this.labelProcessed.Name = "labelProcessed";
            this.labelProcessed.Size = new System.Drawing.Size(120, 11);
            this.labelProcessed.TabIndex = 35;
            this.labelProcessed.Text = "12 / 100";
            this.labelProcessed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFailed
            // 
            this.labelFailed.AutoSize = true;
            this.labelFailed.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelFailed.Location = new System.Drawing.Point(178, 347);
            this.labelFailed.Name = "labelFailed";
            this.labelFailed.Size = new System.Drawing.Size(71, 12);
            this.labelFailed.TabIndex = 36;
            this.labelFailed.Text = "登録失敗：12";
            // 
            // DEPcomboBox3
            // 
            this.DEPcomboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox3.FormattingEnabled = true;
            this.DEPcomboBox3.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox3.Location = new System.Drawing.Point(101, 275);
            this.DEPcomboBox3.Name = "DEPcomboBox3";
            this.DEPcomboBox3.Size = new System.Drawing.Size(138, 20);
            this.DEPcomboBox3.TabIndex = 47;
            // 
            // label_dep3
            // 
            this.label_dep3.AutoSize = true;
            this.label_dep3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_dep3.Location = new System.Drawing.Point(14, 278);
            this.label_dep3.Name = "label_dep3";
            this.label_dep3.Size = new System.Drawing.Size(61, 12);
            this.label_dep3.TabIndex = 48;
            this.label_dep3.Text = "グループ③：";
            // 
            // DEPcomboBox2
            // 
            this.DEPcomboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox2.FormattingEnabled = true;
            this.DEPcomboBox2.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox2.Location = new System.Drawing.Point(101, 240);
            this.DEPcomboBox2.Name = "DEPcomboBox2";
            this.DEPcomboBox2.Size = new System.Drawing.Size(138, 20);
            this.DEPcomboBox2.TabIndex = 45;
            // 
            // dep_label2
            // 
            this.dep_label2.AutoSize = true;
            this.dep_label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dep_label2.Location = new System.Drawing.Point(14, 243);
            this.dep_label2.Name = "dep_label2";
            this.dep_label2.Size = new System.Drawing.Size(61, 12);
            this.dep_label2.TabIndex = 46;
            this.dep_label2.Text = "グループ②：";
            // 
            // DEPcomboBox1
            // 
            this.DEPcomboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEPcomboBox1.FormattingEnabled = true;
            this.DEPcomboBox1.Items.AddRange(new object[] {
            "男",
            "女"});
            this.DEPcomboBox1.Location = new System.Drawing.Point(101, 204);
            this.DEPcomboBox1.Name = "DEPcomboBox1";
            this.DEPcomboBox1.Size = new System.Drawing.Size(138, 20);
            this.DEPcomboBox1.TabIndex = 43;
            // 
            // dep_label1
            // 
            this.dep_label1.AutoSize = true;
            this.dep_label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dep_label1.Location = new System.Drawing.Point(14, 207);
            this.dep_label1.Name = "dep_label1";
            this.dep_label1.Size = new System.Drawing.Size(61, 12);
            this.dep_label1.TabIndex = 44;
            this.dep_label1.Text = "グループ①：";
            // 
            // FormAddPerson
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(439, 392);
            this.Controls.Add(this.DEPcomboBox3);
            this.Controls.Add(this.label_dep3);
            this.Controls.Add(this.DEPcomboBox2);
            this.Controls.Add(this.dep_label2);
            this.Controls.Add(this.DEPcomboBox1);
            this.Controls.Add(this.dep_label1);
            this.Controls.Add(this.labelFailed);
            this.Controls.Add(this.labelProcessed);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button_ClearFaceImg);
            this.Controls.Add(this.button_AddFaceImg);
            this.Controls.Add(this.pictureBox_img);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTimePicker_birth);
            this.Controls.Add(this.comboBox_sex);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.textBox_name);
            this.Controls.Add(this.textBox_code);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.label_code);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_ok);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAddPerson";
            this.Text = "人を追加する";
            this.Load += new System.EventHandler(this.FormAddPerson_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_img)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button button_ClearFaceImg;
        private System.Windows.Forms.Button button_AddFaceImg;
        private System.Windows.Forms.PictureBox pictureBox_img;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateTimePicker_birth;
        private System.Windows.Forms.ComboBox comboBox_sex;
        private System.Windows.Forms.ComboBox comboBox_type;
        private System.Windows.Forms.TextBox textBox_name;
        private System.Windows.Forms.TextBox textBox_code;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_code;
        private System.Windows.Forms.Button button_cancel;
        private System.Windows.Forms.Button button_ok;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelProcessed;
        private System.Windows.Forms.Label labelFailed;
        private System.Windows.Forms.ComboBox DEPcomboBox3;
        private System.Windows.Forms.Label label_dep3;
        private System.Windows.Forms.ComboBox DEPcomboBox2;
        private System.Windows.Forms.Label dep_label2;
        private System.Windows.Forms.ComboBox DEPcomboBox1;
        private System.Windows.Forms.Label dep_label1;
    }
}
