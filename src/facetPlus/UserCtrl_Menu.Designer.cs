namespace facetPlus
{
    partial class UserCtrl_Menu
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_Version;
        private System.Windows.Forms.Button button_Exit;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserCtrl_Menu));
            this.label_Version = new System.Windows.Forms.Label();
            this.button_Exit = new System.Windows.Forms.Button();
            this.buttonSetting = new System.Windows.Forms.Button();
            this.buttonDashBoard = new System.Windows.Forms.Button();
            this.buttonLog = new System.Windows.Forms.Button();
            this.buttonRegist = new System.Windows.Forms.Button();
            this.buttonSingle = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Version
            // 
            this.label_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_Version.ForeColor = System.Drawing.SystemColors.Control;
            this.label_Version.Location = new System.Drawing.Point(3, 680);
            this.label_Version.Name = "label_Version";
            this.label_Version.Size = new System.Drawing.Size(127, 25);
            this.label_Version.TabIndex = 11;
            this.label_Version.Text = "facetPlus";
            this.label_Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_Exit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.button_Exit.BackColor = System.Drawing.SystemColors.WindowText;
            this.button_Exit.BackgroundImage = (System.Drawing.Image)resources.GetObject("button_Exit.BackgroundImage");
            this.button_Exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.button_Exit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Exit.ForeColor = System.Drawing.SystemColors.Window;
            this.button_Exit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.button_Exit.Location = new System.Drawing.Point(46, 621);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(42, 42);
            this.button_Exit.TabIndex = 9;
            this.button_Exit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.button_Exit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_Exit.UseVisualStyleBackColor = false;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // buttonSetting
            // 
            this.buttonSetting.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSetting.BackColor = System.Drawing.SystemColors.WindowText;
            this.buttonSetting.BackgroundImage = (System.Drawing.Image)resources.GetObject("buttonSetting.BackgroundImage");
            this.buttonSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSetting.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonSetting.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSetting.Location = new System.Drawing.Point(24, 330);
            this.buttonSetting.Name = "buttonSetting";
            this.buttonSetting.Size = new System.Drawing.Size(80, 104);
            this.buttonSetting.TabIndex = 14;
            this.buttonSetting.Text = "端末設定";
            this.buttonSetting.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSetting.UseVisualStyleBackColor = false;
            this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
            // 
            // buttonDashBoard
            // 
            this.buttonDashBoard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonDashBoard.BackColor = System.Drawing.SystemColors.WindowText;
            this.buttonDashBoard.BackgroundImage = (System.Drawing.Image)resources.GetObject("buttonDashBoard.BackgroundImage");
            this.buttonDashBoard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonDashBoard.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonDashBoard.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonDashBoard.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonDashBoard.Location = new System.Drawing.Point(24, 0);
            this.buttonDashBoard.Name = "buttonDashBoard";
            this.buttonDashBoard.Size = new System.Drawing.Size(80, 104);
            this.buttonDashBoard.TabIndex = 10;
            this.buttonDashBoard.Text = "ダッシュボード";
            this.buttonDashBoard.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonDashBoard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonDashBoard.UseVisualStyleBackColor = false;
            this.buttonDashBoard.Click += new System.EventHandler(this.buttonDashBoard_Click);
            // 
            // buttonLog
            // 
            this.buttonLog.BackColor = System.Drawing.SystemColors.WindowText;
            this.buttonLog.BackgroundImage = (System.Drawing.Image)resources.GetObject("buttonLog.BackgroundImage");
            this.buttonLog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonLog.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonLog.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonLog.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonLog.Location = new System.Drawing.Point(24, 110);
            this.buttonLog.Name = "buttonLog";
            this.buttonLog.Size = new System.Drawing.Size(80, 104);
            this.buttonLog.TabIndex = 12;
            this.buttonLog.Text = "ログ一覧";
            this.buttonLog.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonLog.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonLog.UseVisualStyleBackColor = false;
            this.buttonLog.Click += new System.EventHandler(this.buttonLog_Click);
            // 
            // buttonRegist
            // 
            this.buttonRegist.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonRegist.BackColor = System.Drawing.SystemColors.WindowText;
            this.buttonRegist.BackgroundImage = (System.Drawing.Image)resources.GetObject("buttonRegist.BackgroundImage");
            this.buttonRegist.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonRegist.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRegist.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonRegist.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonRegist.Location = new System.Drawing.Point(24, 220);
            this.buttonRegist.Name = "buttonRegist";
            this.buttonRegist.Size = new System.Drawing.Size(80, 104);
            this.buttonRegist.TabIndex = 13;
            this.buttonRegist.Text = "ユーザ登録\\n管理";
            this.buttonRegist.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRegist.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonRegist.UseVisualStyleBackColor = false;
            this.buttonRegist.Click += new System.EventHandler(this.buttonRegist_Click);
            // 
            // buttonSingle
            // 
            this.buttonSingle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonSingle.BackColor = System.Drawing.SystemColors.WindowText;
            this.buttonSingle.BackgroundImage = (System.Drawing.Image)resources.GetObject("buttonSingle.BackgroundImage");
            this.buttonSingle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonSingle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonSingle.ForeColor = System.Drawing.SystemColors.Window;
            this.buttonSingle.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonSingle.Location = new System.Drawing.Point(24, 440);
            this.buttonSingle.Name = "buttonSingle";
            this.buttonSingle.Size = new System.Drawing.Size(80, 104);
            this.buttonSingle.TabIndex = 15;
            this.buttonSingle.Text = "シングル";
            this.buttonSingle.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonSingle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonSingle.UseVisualStyleBackColor = false;
            this.buttonSingle.Visible = false;
            this.buttonSingle.Click += new System.EventHandler(this.buttonSingle_Click);
            // 
            // UserCtrl_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.buttonSingle);
            this.Controls.Add(this.label_Version);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.buttonSetting);
            this.Controls.Add(this.buttonDashBoard);
            this.Controls.Add(this.buttonLog);
            this.Controls.Add(this.buttonRegist);
            this.Name = "UserCtrl_Menu";
            this.Size = new System.Drawing.Size(133, 714);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button buttonSetting;
        private System.Windows.Forms.Button buttonDashBoard;
        private System.Windows.Forms.Button buttonLog;
        private System.Windows.Forms.Button buttonRegist;
        private System.Windows.Forms.Button buttonSingle;
    }
}
