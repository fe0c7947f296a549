namespace facetPlus
{
    public partial class UserCtrl_Settings
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_Basic = new System.Windows.Forms.TabPage();
            this.CamSetting = new System.Windows.Forms.DataGridView();
            this.ch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Login = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IPAdrs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CamPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HTTPPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.User = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.passwd = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_UpdateBasic = new System.Windows.Forms.Button();
            this.tabPage_Dashboard = new System.Windows.Forms.TabPage();
            this.btn_SaveDashboard = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dspOnAlert_Mask = new System.Windows.Forms.CheckBox();
            this.dspOnAlert_Temp = new System.Windows.Forms.CheckBox();
            this.dspOnAlert_Face = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dspOnRecog_Group = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Gate = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Mask = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Temp = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_UserName = new System.Windows.Forms.CheckBox();
            this.dspOnRecog_Date = new System.Windows.Forms.CheckBox();
            this.tabPage_UpFirm = new System.Windows.Forms.TabPage();
            this.devSys = new System.Windows.Forms.GroupBox();
            this.label_time = new System.Windows.Forms.Label();
            this.label_TimeZone = new System.Windows.Forms.Label();
            this.doUpgrade = new System.Windows.Forms.Button();
            this.textParamSet = new System.Windows.Forms.TextBox();
            this.textFirmPath = new System.Windows.Forms.TextBox();
            this.textParamGet = new System.Windows.Forms.TextBox();
            this.label_upgradeState = new System.Windows.Forms.Label();
            this.getConfigParam = new System.Windows.Forms.Button();
            this.progressBar_upGrade = new System.Windows.Forms.ProgressBar();
            this.setConfigParam = new System.Windows.Forms.Button();
            this.FactoryReset = new System.Windows.Forms.Button();
            this.SyncPcTime = new System.Windows.Forms.Button();
            this.lblVerInfo = new System.Windows.Forms.Label();
            this.upFirmSel = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tabPage_Fever = new System.Windows.Forms.TabPage();
            this.btn_AbnormalTempTrial = new System.Windows.Forms.Button();
            this.setTemp2 = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.temp_NormLow = new System.Windows.Forms.NumericUpDown();
            this.temp_NormHigh = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tempCompensation = new System.Windows.Forms.NumericUpDown();
            this.btn_NormalTempTrial = new System.Windows.Forms.Button();
            this.text_AbNormSpeak = new System.Windows.Forms.TextBox();
            this.setTemp1 = new System.Windows.Forms.GroupBox();
            this.use_TempDetect = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.radio_RecogOnly = new System.Windows.Forms.RadioButton();
            this.radio_DenyAbNorm = new System.Windows.Forms.RadioButton();
            this.chk_useAbNormSpeak = new System.Windows.Forms.CheckBox();
            this.btn_UpdateBodyTempWithOthers = new System.Windows.Forms.Button();
            this.cb_TempCamSelect = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.text_NormalSpeak = new System.Windows.Forms.TextBox();
            this.setTemp3 = new System.Windows.Forms.GroupBox();
            this.text_AbNormDisp = new System.Windows.Forms.TextBox();
            this.chk_AbNormDisp = new System.Windows.Forms.CheckBox();
            this.text_NormalDisp = new System.Windows.Forms.TextBox();
            this.chk_useNormalDisp = new System.Windows.Forms.CheckBox();
            this.chk_useNormalSpeak = new System.Windows.Forms.CheckBox();
            this.btn_UpdateBodyTemp = new System.Windows.Forms.Button();
            this.tabPage_Disp = new System.Windows.Forms.TabPage();
            this.setDisplay = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.buttonLogoUpdateMulti = new System.Windows.Forms.Button();
            this.btnLogoUpdate = new System.Windows.Forms.Button();
            this.btnLogoReset = new System.Windows.Forms.Button();
            this.imgLogo = new System.Windows.Forms.PictureBox();
            this.afterLogo = new System.Windows.Forms.PictureBox();
            this.label_afterLogo = new System.Windows.Forms.Label();
            this.cb_DispSel = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPage_AudioGuide = new System.Windows.Forms.TabPage();
            this.chkSpeech = new System.Windows.Forms.CheckBox();
            this.dgv_SpeechMsgList = new System.Windows.Forms.DataGridView();
            this.name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.guide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.def = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.use = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btn_RestoreAudioGuide = new System.Windows.Forms.Button();
            this.btn_UpdateAudioGuide = new System.Windows.Forms.Button();
            this.changeLicenseTab = new System.Windows.Forms.TabPage();
            this.license_groupBox = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_licenseOK = new System.Windows.Forms.Button();
            this.input_licenseBox5 = new System.Windows.Forms.TextBox();
            this.input_licenseBox4 = new System.Windows.Forms.TextBox();
            this.input_licenseBox3 = new System.Windows.Forms.TextBox();
            this.input_licenseBox2 = new System.Windows.Forms.TextBox();
            this.input_licenseBox1 = new System.Windows.Forms.TextBox();
            this.settingMailTab = new System.Windows.Forms.TabPage();
            this.DEPCheckBox = new System.Windows.Forms.CheckBox();
            this.testSendMailButton = new System.Windows.Forms.Button();
            this.admissionCheckBox = new System.Windows.Forms.CheckBox();
            this.saveMailSetting = new System.Windows.Forms.Button();
            this.smtpSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.DEPcomment = new System.Windows.Forms.Label();
            this.fromAddressLabel = new System.Windows.Forms.Label();
            this.fromAddressTextBox = new System.Windows.Forms.TextBox();
            this.mailPortLabel = new System.Windows.Forms.Label();
            this.mailSmtpLabel = new System.Windows.Forms.Label();
            this.mailPassLabel = new System.Windows.Forms.Label();
            this.portTextBox = new System.Windows.Forms.TextBox();
            this.smtpTextBox = new System.Windows.Forms.TextBox();
            this.mailUserLabel = new System.Windows.Forms.Label();
            this.passTextBox = new System.Windows.Forms.TextBox();
            this.userTextBox = new System.Windows.Forms.TextBox();
            this.maskCheckBox = new System.Windows.Forms.CheckBox();
            this.tempCheckBox = new System.Windows.Forms.CheckBox();
            this.mailCheckBox = new System.Windows.Forms.CheckBox();
            this.toAddressSettingGroupBox = new System.Windows.Forms.GroupBox();
            this.resetText = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.template = new System.Windows.Forms.TextBox();
            this.mailTitle = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.toAddressLabel = new System.Windows.Forms.Label();
            this.toAddressTextBox = new System.Windows.Forms.TextBox();
            this.tabPage_login = new System.Windows.Forms.TabPage();
            this.grpBox_loginPwd = new System.Windows.Forms.GroupBox();
            this.Btn_loginSetting = new System.Windows.Forms.Button();
            this.txt_ReLoginPw = new System.Windows.Forms.TextBox();
            this.txt_newLogPw = new System.Windows.Forms.TextBox();
            this.label_PwdReWrite = new System.Windows.Forms.Label();
            this.label_newPwd = new System.Windows.Forms.Label();
            this.txt_nowPw = new System.Windows.Forms.TextBox();
            this.label__nowPwd = new System.Windows.Forms.Label();
            this.tabPage_attendanceCSV = new System.Windows.Forms.TabPage();
            this.grpbox_attendence = new System.Windows.Forms.GroupBox();
            this.ErrorMsg = new System.Windows.Forms.Label();
            this.ErrorMsgTerminal = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.btn_outputNow = new System.Windows.Forms.Button();
            this.btn_UpdateCSVExportTimer = new System.Windows.Forms.Button();
            this.btn_selectDirectry = new System.Windows.Forms.Button();
            this.txt_outputFolder = new System.Windows.Forms.TextBox();
            this.txt_exCode = new System.Windows.Forms.TextBox();
            this.txt_workClass = new System.Windows.Forms.TextBox();
            this.rdobtn_ytd = new System.Windows.Forms.RadioButton();
            this.rdobtn_today = new System.Windows.Forms.RadioButton();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label_AttendDirectry = new System.Windows.Forms.Label();
            this.label_AttendExec = new System.Windows.Forms.Label();
            this.label_AttendClass = new System.Windows.Forms.Label();
            this.label_AttendDate = new System.Windows.Forms.Label();
            this.label_AttendIssueTime = new System.Windows.Forms.Label();
            this.label_manegeWorkAttendance = new System.Windows.Forms.Label();
            this.tabPage_print = new System.Windows.Forms.TabPage();
            this.grpBox_printEdit = new System.Windows.Forms.GroupBox();
            this.chkBox_printGateClose = new System.Windows.Forms.CheckBox();
            this.chkBox_printGateOpen = new System.Windows.Forms.CheckBox();
            this.chkBox_printGateAll = new System.Windows.Forms.CheckBox();
            this.label_printTime = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.txt_PrintMsgNotAdmission = new System.Windows.Forms.TextBox();
            this.txt_PrintMsgAdmission = new System.Windows.Forms.TextBox();
            this.btn_PrintSetting = new System.Windows.Forms.Button();
            this.rdobtn_PrintFalse = new System.Windows.Forms.RadioButton();
            this.label_printSelectPaper = new System.Windows.Forms.Label();
            this.rdobtn_PrintTrue = new System.Windows.Forms.RadioButton();
            this.label_printBasic = new System.Windows.Forms.Label();
            this.btn_selectPrintFile = new System.Windows.Forms.Button();
            this.label_change = new System.Windows.Forms.Label();
            this.txt_printFilePath = new System.Windows.Forms.TextBox();
            this.tabPage_warningLight = new System.Windows.Forms.TabPage();
            this.btn_settingLightAlert = new System.Windows.Forms.Button();
            this.grpBox_lightAlert = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label38 = new System.Windows.Forms.Label();
            this.txt_alertOrder = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txt_voiceBlackList = new System.Windows.Forms.TextBox();
            this.chkBox_voiceBlackList = new System.Windows.Forms.CheckBox();
            this.txt_buzzerBlackList = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerBlackList = new System.Windows.Forms.CheckBox();
            this.txt_voiceFever = new System.Windows.Forms.TextBox();
            this.chkBox_voiceFever = new System.Windows.Forms.CheckBox();
            this.txt_buzzerFever = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerFever = new System.Windows.Forms.CheckBox();
            this.txt_voiceNoMask = new System.Windows.Forms.TextBox();
            this.chkBox_voiceNoMask = new System.Windows.Forms.CheckBox();
            this.txt_buzzerNoMask = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerNoMask = new System.Windows.Forms.CheckBox();
            this.txt_voiceStranger = new System.Windows.Forms.TextBox();
            this.chkBox_voiceStranger = new System.Windows.Forms.CheckBox();
            this.txt_buzzerStranger = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerStranger = new System.Windows.Forms.CheckBox();
            this.txt_voiceGateClose = new System.Windows.Forms.TextBox();
            this.chkBox_voiceGateClose = new System.Windows.Forms.CheckBox();
            this.txt_buzzerGateClose = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerGateClose = new System.Windows.Forms.CheckBox();
            this.txt_voiceGateOpen = new System.Windows.Forms.TextBox();
            this.chkBox_voiceGateOpen = new System.Windows.Forms.CheckBox();
            this.txt_buzzerGateOpen = new System.Windows.Forms.TextBox();
            this.chkBox_buzzerGateOpen = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.label_testResult = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.btn_connectLight = new System.Windows.Forms.Button();
            this.label28 = new System.Windows.Forms.Label();
            this.txt_lightIPAddrr = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.chkBox_light = new System.Windows.Forms.CheckBox();
            this.tabPage_logExport = new System.Windows.Forms.TabPage();
            this.grpBox_logConditions = new System.Windows.Forms.GroupBox();
            this.label_datetime = new System.Windows.Forms.Label();
            this.radioBtn_todayLog = new System.Windows.Forms.RadioButton();
            this.radioBtn_yesterdayLog = new System.Windows.Forms.RadioButton();
            this.label_getLogDate = new System.Windows.Forms.Label();
            this.label_outputTime = new System.Windows.Forms.Label();
            this.chkBox_addPhoto = new System.Windows.Forms.CheckBox();
            this.btn_settingOutputLog = new System.Windows.Forms.Button();
            this.btn_settingDirectry = new System.Windows.Forms.Button();
            this.txt_logExportDirectry = new System.Windows.Forms.TextBox();
            this.label_exportLogDirectry = new System.Windows.Forms.Label();
            this.dateTimePicker_outputTime = new System.Windows.Forms.DateTimePicker();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage_Basic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CamSetting)).BeginInit();
            this.tabPage_Dashboard.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage_UpFirm.SuspendLayout();
            this.devSys.SuspendLayout();
            this.tabPage_Fever.SuspendLayout();
            this.setTemp2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCompensation)).BeginInit();
            this.setTemp1.SuspendLayout();
            this.setTemp3.SuspendLayout();
            this.tabPage_Disp.SuspendLayout();
            this.setDisplay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterLogo)).BeginInit();
            this.tabPage_AudioGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SpeechMsgList)).BeginInit();
            this.changeLicenseTab.SuspendLayout();
            this.license_groupBox.SuspendLayout();
            this.settingMailTab.SuspendLayout();
            this.smtpSettingGroupBox.SuspendLayout();
            this.toAddressSettingGroupBox.SuspendLayout();
            this.tabPage_login.SuspendLayout();
            this.grpBox_loginPwd.SuspendLayout();
            this.tabPage_attendanceCSV.SuspendLayout();
            this.grpbox_attendence.SuspendLayout();
            this.tabPage_print.SuspendLayout();
            this.grpBox_printEdit.SuspendLayout();
            this.tabPage_warningLight.SuspendLayout();
            this.grpBox_lightAlert.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.tabPage_logExport.SuspendLayout();
            this.grpBox_logConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage_Basic);
            this.tabControl1.Controls.Add(this.tabPage_Dashboard);
            this.tabControl1.Controls.Add(this.tabPage_UpFirm);
            this.tabControl1.Controls.Add(this.tabPage_Fever);
            this.tabControl1.Controls.Add(this.tabPage_Disp);
            this.tabControl1.Controls.Add(this.tabPage_AudioGuide);
            this.tabControl1.Controls.Add(this.changeLicenseTab);
            this.tabControl1.Controls.Add(this.settingMailTab);
            this.tabControl1.Controls.Add(this.tabPage_login);
            this.tabControl1.Controls.Add(this.tabPage_attendanceCSV);
            this.tabControl1.Controls.Add(this.tabPage_print);
            this.tabControl1.Controls.Add(this.tabPage_warningLight);
            this.tabControl1.Controls.Add(this.tabPage_logExport);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1015, 722);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage_Basic
            // 
            this.tabPage_Basic.Controls.Add(this.CamSetting);
            this.tabPage_Basic.Controls.Add(this.btn_UpdateBasic);
            this.tabPage_Basic.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Basic.Name = "tabPage_Basic";
            this.tabPage_Basic.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Basic.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_Basic.TabIndex = 0;
            this.tabPage_Basic.Text = "基本";
            this.tabPage_Basic.UseVisualStyleBackColor = true;
            // 
            // CamSetting
            // 
            this.CamSetting.AllowUserToAddRows = false;
            this.CamSetting.AllowUserToDeleteRows = false;
            this.CamSetting.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.CamSetting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.CamSetting.ColumnHeadersHeight = 29;
            this.CamSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.CamSetting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ch,
            this.CamName,
            this.Login,
            this.IPAdrs,
            this.CamPort,
            this.HTTPPort,
            this.User,
            this.passwd});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.CamSetting.DefaultCellStyle = dataGridViewCellStyle2;
            this.CamSetting.EnableHeadersVisualStyles = false;
            this.CamSetting.Location = new System.Drawing.Point(6, 18);
            this.CamSetting.Name = "CamSetting";
            this.CamSetting.RowHeadersVisible = false;
            this.CamSetting.RowHeadersWidth = 51;
            this.CamSetting.RowTemplate.Height = 30;
            this.CamSetting.Size = new System.Drawing.Size(821, 588);
            this.CamSetting.TabIndex = 7;
            this.CamSetting.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CamSetting_CellContentClick);
            // 
            // ch
            // 
            this.ch.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ch.HeaderText = "カメラNo";
            this.ch.MinimumWidth = 42;
            this.ch.Name = "ch";
            this.ch.ReadOnly = true;
            this.ch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CamName
            // 
            this.CamName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CamName.HeaderText = "カメラ名";
            this.CamName.MinimumWidth = 6;
            this.CamName.Name = "CamName";
            this.CamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Login
            // 
            this.Login.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Login.HeaderText = "ログイン";
            this.Login.MinimumWidth = 6;
            this.Login.Name = "Login";
            this.Login.ReadOnly = true;
            this.Login.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // IPAdrs
            // 
            this.IPAdrs.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IPAdrs.HeaderText = "IPアドレス";
            this.IPAdrs.MinimumWidth = 6;
            this.IPAdrs.Name = "IPAdrs";
            this.IPAdrs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CamPort
            // 
            this.CamPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CamPort.HeaderText = "カメラポート";
            this.CamPort.MinimumWidth = 6;
            this.CamPort.Name = "CamPort";
            this.CamPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // HTTPPort
            // 
            this.HTTPPort.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HTTPPort.HeaderText = "HTTPポート";
            this.HTTPPort.MinimumWidth = 6;
            this.HTTPPort.Name = "HTTPPort";
            this.HTTPPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // User
            // 
            this.User.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.User.HeaderText = "ユーザ";
            this.User.MinimumWidth = 6;
            this.User.Name = "User";
            this.User.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // passwd
            // 
            this.passwd.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.passwd.HeaderText = "パスワード";
            this.passwd.MinimumWidth = 6;
            this.passwd.Name = "passwd";
            this.passwd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btn_UpdateBasic
            // 
            this.btn_UpdateBasic.Location = new System.Drawing.Point(752, 612);
            this.btn_UpdateBasic.Name = "btn_UpdateBasic";
            this.btn_UpdateBasic.Size = new System.Drawing.Size(75, 27);
            this.btn_UpdateBasic.TabIndex = 0;
            this.btn_UpdateBasic.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_UpdateBasic, "設定を保存してログインします。");
            this.btn_UpdateBasic.UseVisualStyleBackColor = true;
            this.btn_UpdateBasic.Click += new System.EventHandler(this.btn_UpdateBasic_Click);
            // 
            // tabPage_Dashboard
            // 
            this.tabPage_Dashboard.Controls.Add(this.btn_SaveDashboard);
            this.tabPage_Dashboard.Controls.Add(this.groupBox4);
            this.tabPage_Dashboard.Controls.Add(this.groupBox1);
            this.tabPage_Dashboard.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Dashboard.Name = "tabPage_Dashboard";
            this.tabPage_Dashboard.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_Dashboard.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_Dashboard.TabIndex = 5;
            this.tabPage_Dashboard.Text = "ダッシュボード";
            this.tabPage_Dashboard.UseVisualStyleBackColor = true;
            // 
            // btn_SaveDashboard
            // 
            this.btn_SaveDashboard.Location = new System.Drawing.Point(60, 252);
            this.btn_SaveDashboard.Name = "btn_SaveDashboard";
            this.btn_SaveDashboard.Size = new System.Drawing.Size(75, 27);
            this.btn_SaveDashboard.TabIndex = 11;
            this.btn_SaveDashboard.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_SaveDashboard, "設定を保存します。");
            this.btn_SaveDashboard.UseVisualStyleBackColor = true;
            this.btn_SaveDashboard.Click += new System.EventHandler(this.btn_SaveDashboard_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dspOnAlert_Mask);
            this.groupBox4.Controls.Add(this.dspOnAlert_Temp);
            this.groupBox4.Controls.Add(this.dspOnAlert_Face);
            this.groupBox4.Location = new System.Drawing.Point(6, 161);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(129, 85);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "アラート表示";
            // 
            // dspOnAlert_Mask
            // 
            this.dspOnAlert_Mask.AutoSize = true;
            this.dspOnAlert_Mask.Location = new System.Drawing.Point(6, 62);
            this.dspOnAlert_Mask.Name = "dspOnAlert_Mask";
            this.dspOnAlert_Mask.Size = new System.Drawing.Size(98, 16);
            this.dspOnAlert_Mask.TabIndex = 2;
            this.dspOnAlert_Mask.Text = "マスク非装着時";
            this.dspOnAlert_Mask.UseVisualStyleBackColor = true;
            // 
            // dspOnAlert_Temp
            // 
            this.dspOnAlert_Temp.AutoSize = true;
            this.dspOnAlert_Temp.Location = new System.Drawing.Point(6, 40);
            this.dspOnAlert_Temp.Name = "dspOnAlert_Temp";
            this.dspOnAlert_Temp.Size = new System.Drawing.Size(84, 16);
            this.dspOnAlert_Temp.TabIndex = 1;
            this.dspOnAlert_Temp.Text = "温度異常時";
            this.dspOnAlert_Temp.UseVisualStyleBackColor = true;
            // 
            // dspOnAlert_Face
            // 
            this.dspOnAlert_Face.AutoSize = true;
            this.dspOnAlert_Face.Location = new System.Drawing.Point(6, 18);
            this.dspOnAlert_Face.Name = "dspOnAlert_Face";
            this.dspOnAlert_Face.Size = new System.Drawing.Size(96, 16);
            this.dspOnAlert_Face.TabIndex = 0;
            this.dspOnAlert_Face.Text = "顔認証失敗時";
            this.dspOnAlert_Face.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dspOnRecog_Group);
            this.groupBox1.Controls.Add(this.dspOnRecog_Gate);
            this.groupBox1.Controls.Add(this.dspOnRecog_Mask);
            this.groupBox1.Controls.Add(this.dspOnRecog_Temp);
            this.groupBox1.Controls.Add(this.dspOnRecog_UserName);
            this.groupBox1.Controls.Add(this.dspOnRecog_Date);
            this.groupBox1.Location = new System.Drawing.Point(6, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(129, 149);
            this.groupBox1.TabIndex = 9;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "認証時表示";
            // 
            // dspOnRecog_Group
            // 
            this.dspOnRecog_Group.AutoSize = true;
            this.dspOnRecog_Group.Location = new System.Drawing.Point(6, 127);
            this.dspOnRecog_Group.Name = "dspOnRecog_Group";
            this.dspOnRecog_Group.Size = new System.Drawing.Size(74, 16);
            this.dspOnRecog_Group.TabIndex = 6;
            this.dspOnRecog_Group.Text = "グループ名";
            this.dspOnRecog_Group.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Gate
            // 
            this.dspOnRecog_Gate.AutoSize = true;
            this.dspOnRecog_Gate.Location = new System.Drawing.Point(6, 105);
            this.dspOnRecog_Gate.Name = "dspOnRecog_Gate";
            this.dspOnRecog_Gate.Size = new System.Drawing.Size(52, 16);
            this.dspOnRecog_Gate.TabIndex = 4;
            this.dspOnRecog_Gate.Text = "ゲート";
            this.dspOnRecog_Gate.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Mask
            // 
            this.dspOnRecog_Mask.AutoSize = true;
            this.dspOnRecog_Mask.Location = new System.Drawing.Point(6, 83);
            this.dspOnRecog_Mask.Name = "dspOnRecog_Mask";
            this.dspOnRecog_Mask.Size = new System.Drawing.Size(74, 16);
            this.dspOnRecog_Mask.TabIndex = 3;
            this.dspOnRecog_Mask.Text = "マスク有無";
            this.dspOnRecog_Mask.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Temp
            // 
            this.dspOnRecog_Temp.AutoSize = true;
            this.dspOnRecog_Temp.Location = new System.Drawing.Point(6, 62);
            this.dspOnRecog_Temp.Name = "dspOnRecog_Temp";
            this.dspOnRecog_Temp.Size = new System.Drawing.Size(48, 16);
            this.dspOnRecog_Temp.TabIndex = 2;
            this.dspOnRecog_Temp.Text = "温度";
            this.dspOnRecog_Temp.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_UserName
            // 
            this.dspOnRecog_UserName.AutoSize = true;
            this.dspOnRecog_UserName.Location = new System.Drawing.Point(6, 40);
            this.dspOnRecog_UserName.Name = "dspOnRecog_UserName";
            this.dspOnRecog_UserName.Size = new System.Drawing.Size(66, 16);
            this.dspOnRecog_UserName.TabIndex = 1;
            this.dspOnRecog_UserName.Text = "ユーザ名";
            this.dspOnRecog_UserName.UseVisualStyleBackColor = true;
            // 
            // dspOnRecog_Date
            // 
            this.dspOnRecog_Date.AutoSize = true;
            this.dspOnRecog_Date.Location = new System.Drawing.Point(6, 18);
            this.dspOnRecog_Date.Name = "dspOnRecog_Date";
            this.dspOnRecog_Date.Size = new System.Drawing.Size(48, 16);
            this.dspOnRecog_Date.TabIndex = 0;
            this.dspOnRecog_Date.Text = "日時";
            this.dspOnRecog_Date.UseVisualStyleBackColor = true;
            // 
            // tabPage_UpFirm
            // 
            this.tabPage_UpFirm.AllowDrop = true;
            this.tabPage_UpFirm.Controls.Add(this.devSys);
            this.tabPage_UpFirm.Controls.Add(this.lblVerInfo);
            this.tabPage_UpFirm.Controls.Add(this.upFirmSel);
            this.tabPage_UpFirm.Controls.Add(this.label5);
            this.tabPage_UpFirm.Location = new System.Drawing.Point(4, 22);
            this.tabPage_UpFirm.Name = "tabPage_UpFirm";
            this.tabPage_UpFirm.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_UpFirm.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_UpFirm.TabIndex = 1;
            this.tabPage_UpFirm.Text = "デバイス・システム管理";
            this.tabPage_UpFirm.UseVisualStyleBackColor = true;
            this.tabPage_UpFirm.DragDrop += new System.Windows.Forms.DragEventHandler(this.tabPage_UpFirm_DragDrop);
            this.tabPage_UpFirm.DragEnter += new System.Windows.Forms.DragEventHandler(this.tabPage_UpFirm_DragEnter);
            // 
            // devSys
            // 
            this.devSys.Controls.Add(this.label_time);
            this.devSys.Controls.Add(this.label_TimeZone);
            this.devSys.Controls.Add(this.doUpgrade);
            this.devSys.Controls.Add(this.textParamSet);
            this.devSys.Controls.Add(this.textFirmPath);
            this.devSys.Controls.Add(this.textParamGet);
            this.devSys.Controls.Add(this.label_upgradeState);
            this.devSys.Controls.Add(this.getConfigParam);
            this.devSys.Controls.Add(this.progressBar_upGrade);
            this.devSys.Controls.Add(this.setConfigParam);
            this.devSys.Controls.Add(this.FactoryReset);
            this.devSys.Controls.Add(this.SyncPcTime);
            this.devSys.Location = new System.Drawing.Point(8, 32);
            this.devSys.Name = "devSys";
            this.devSys.Size = new System.Drawing.Size(638, 334);
            this.devSys.TabIndex = 20;
            this.devSys.TabStop = false;
            // 
            // label_time
            // 
            this.label_time.AutoSize = true;
            this.label_time.Location = new System.Drawing.Point(248, 165);
            this.label_time.Name = "label_time";
            this.label_time.Size = new System.Drawing.Size(109, 12);
            this.label_time.TabIndex = 21;
            this.label_time.Text = "2020/08/09 16:58:00";
            // 
            // label_TimeZone
            // 
            this.label_TimeZone.AutoSize = true;
            this.label_TimeZone.Location = new System.Drawing.Point(171, 165);
            this.label_TimeZone.Name = "label_TimeZone";
            this.label_TimeZone.Size = new System.Drawing.Size(61, 12);
            this.label_TimeZone.TabIndex = 20;
            this.label_TimeZone.Text = "GMT+09:00";
            // 
            // doUpgrade
            // 
            this.doUpgrade.Location = new System.Drawing.Point(6, 18);
            this.doUpgrade.Name = "doUpgrade";
            this.doUpgrade.Size = new System.Drawing.Size(137, 26);
            this.doUpgrade.TabIndex = 1;
            this.doUpgrade.Text = "ファームウェアアップグレード";
            this.doUpgrade.UseVisualStyleBackColor = true;
            this.doUpgrade.Click += new System.EventHandler(this.doUpgrade_Click);
            // 
            // textParamSet
            // 
            this.textParamSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textParamSet.Location = new System.Drawing.Point(168, 232);
            this.textParamSet.Name = "textParamSet";
            this.textParamSet.Size = new System.Drawing.Size(456, 19);
            this.textParamSet.TabIndex = 19;
            this.toolTip1.SetToolTip(this.textParamSet, "書き込むファームウェアを指定もしくはドラグドロップしてください。");
            // 
            // textFirmPath
            // 
            this.textFirmPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textFirmPath.Location = new System.Drawing.Point(168, 22);
            this.textFirmPath.Name = "textFirmPath";
            this.textFirmPath.Size = new System.Drawing.Size(456, 19);
            this.textFirmPath.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textFirmPath, "書き込むファームウェアを指定もしくはドラグドロップしてください。");
            // 
            // textParamGet
            // 
            this.textParamGet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textParamGet.Location = new System.Drawing.Point(168, 302);
            this.textParamGet.Name = "textParamGet";
            this.textParamGet.Size = new System.Drawing.Size(456, 19);
            this.textParamGet.TabIndex = 18;
            this.toolTip1.SetToolTip(this.textParamGet, "書き込むファームウェアを指定もしくはドラグドロップしてください。");
            // 
            // label_upgradeState
            // 
            this.label_upgradeState.AutoSize = true;
            this.label_upgradeState.Location = new System.Drawing.Point(171, 54);
            this.label_upgradeState.Name = "label_upgradeState";
            this.label_upgradeState.Size = new System.Drawing.Size(112, 12);
            this.label_upgradeState.TabIndex = 2;
            this.label_upgradeState.Text = "アップグレードステータス";
            // 
            // getConfigParam
            // 
            this.getConfigParam.Location = new System.Drawing.Point(6, 298);
            this.getConfigParam.Name = "getConfigParam";
            this.getConfigParam.Size = new System.Drawing.Size(137, 26);
            this.getConfigParam.TabIndex = 17;
            this.getConfigParam.Text = "設定パラメータを読み出す";
            this.getConfigParam.UseVisualStyleBackColor = true;
            this.getConfigParam.Click += new System.EventHandler(this.getConfigParam_Click);
            // 
            // progressBar_upGrade
            // 
            this.progressBar_upGrade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar_upGrade.Location = new System.Drawing.Point(168, 41);
            this.progressBar_upGrade.Name = "progressBar_upGrade";
            this.progressBar_upGrade.Size = new System.Drawing.Size(456, 6);
            this.progressBar_upGrade.TabIndex = 3;
            // 
            // setConfigParam
            // 
            this.setConfigParam.Location = new System.Drawing.Point(6, 228);
            this.setConfigParam.Name = "setConfigParam";
            this.setConfigParam.Size = new System.Drawing.Size(137, 26);
            this.setConfigParam.TabIndex = 4;
            this.setConfigParam.Text = "設定パラメータを取り込む";
            this.setConfigParam.UseVisualStyleBackColor = true;
            this.setConfigParam.Click += new System.EventHandler(this.setConfigParam_Click);
            // 
            // FactoryReset
            // 
            this.FactoryReset.Location = new System.Drawing.Point(6, 88);
            this.FactoryReset.Name = "FactoryReset";
            this.FactoryReset.Size = new System.Drawing.Size(137, 26);
            this.FactoryReset.TabIndex = 2;
            this.FactoryReset.Text = "工場出荷設定に戻す";
            this.FactoryReset.UseVisualStyleBackColor = true;
            this.FactoryReset.Click += new System.EventHandler(this.FactoryReset_Click);
            // 
            // SyncPcTime
            // 
            this.SyncPcTime.Location = new System.Drawing.Point(6, 158);
            this.SyncPcTime.Name = "SyncPcTime";
            this.SyncPcTime.Size = new System.Drawing.Size(137, 26);
            this.SyncPcTime.TabIndex = 3;
            this.SyncPcTime.Text = "PC時刻と同期する";
            this.SyncPcTime.UseVisualStyleBackColor = true;
            this.SyncPcTime.Click += new System.EventHandler(this.SyncPcTime_Click);
            // 
            // lblVerInfo
            // 
            this.lblVerInfo.AutoSize = true;
            this.lblVerInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVerInfo.Location = new System.Drawing.Point(259, 9);
            this.lblVerInfo.Name = "lblVerInfo";
            this.lblVerInfo.Size = new System.Drawing.Size(50, 12);
            this.lblVerInfo.TabIndex = 16;
            this.lblVerInfo.Text = "Version: ";
            // 
            // upFirmSel
            // 
            this.upFirmSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.upFirmSel.FormattingEnabled = true;
            this.upFirmSel.Location = new System.Drawing.Point(105, 6);
            this.upFirmSel.Name = "upFirmSel";
            this.upFirmSel.Size = new System.Drawing.Size(145, 20);
            this.upFirmSel.TabIndex = 0;
            this.upFirmSel.DropDown += new System.EventHandler(this.upFirmSel_DropDown);
            this.upFirmSel.SelectedIndexChanged += new System.EventHandler(this.upFirmSel_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 12);
            this.label5.TabIndex = 14;
            this.label5.Text = "カメラ選択";
            // 
            // tabPage_Fever
            // 
            this.tabPage_Fever.Controls.Add(this.btn_AbnormalTempTrial);
            this.tabPage_Fever.Controls.Add(this.setTemp2);
            this.tabPage_Fever.Controls.Add(this.btn_NormalTempTrial);
            this.tabPage_Fever.Controls.Add(this.text_AbNormSpeak);
            this.tabPage_Fever.Controls.Add(this.setTemp1);
            this.tabPage_Fever.Controls.Add(this.chk_useAbNormSpeak);
            this.tabPage_Fever.Controls.Add(this.btn_UpdateBodyTempWithOthers);
            this.tabPage_Fever.Controls.Add(this.cb_TempCamSelect);
            this.tabPage_Fever.Controls.Add(this.label1);
            this.tabPage_Fever.Controls.Add(this.text_NormalSpeak);
            this.tabPage_Fever.Controls.Add(this.setTemp3);
            this.tabPage_Fever.Controls.Add(this.chk_useNormalSpeak);
            this.tabPage_Fever.Controls.Add(this.btn_UpdateBodyTemp);
            this.tabPage_Fever.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Fever.Name = "tabPage_Fever";
            this.tabPage_Fever.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_Fever.TabIndex = 2;
            this.tabPage_Fever.Text = "温度測定";
            this.tabPage_Fever.UseVisualStyleBackColor = true;
            // 
            // btn_AbnormalTempTrial
            // 
            this.btn_AbnormalTempTrial.Location = new System.Drawing.Point(564, 481);
            this.btn_AbnormalTempTrial.Name = "btn_AbnormalTempTrial";
            this.btn_AbnormalTempTrial.Size = new System.Drawing.Size(44, 27);
            this.btn_AbnormalTempTrial.TabIndex = 9;
            this.btn_AbnormalTempTrial.Text = "試聴";
            this.toolTip1.SetToolTip(this.btn_AbnormalTempTrial, "異常時の音声ガイドを試聴します。");
            this.btn_AbnormalTempTrial.UseVisualStyleBackColor = true;
            this.btn_AbnormalTempTrial.Visible = false;
            this.btn_AbnormalTempTrial.Click += new System.EventHandler(this.btn_AbnormalTempTrial_Click);
            // 
            // setTemp2
            // 
            this.setTemp2.Controls.Add(this.label12);
            this.setTemp2.Controls.Add(this.label7);
            this.setTemp2.Controls.Add(this.label10);
            this.setTemp2.Controls.Add(this.temp_NormLow);
            this.setTemp2.Controls.Add(this.temp_NormHigh);
            this.setTemp2.Controls.Add(this.label8);
            this.setTemp2.Controls.Add(this.label9);
            this.setTemp2.Controls.Add(this.tempCompensation);
            this.setTemp2.Location = new System.Drawing.Point(6, 116);
            this.setTemp2.Name = "setTemp2";
            this.setTemp2.Size = new System.Drawing.Size(612, 79);
            this.setTemp2.TabIndex = 29;
            this.setTemp2.TabStop = false;
            this.setTemp2.Text = "温度に関する設定";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(178, 47);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 12);
            this.label12.TabIndex = 26;
            this.label12.Text = "(-5.0～5.0)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(8, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(99, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "測定基準値の設定";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(258, 24);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 25;
            this.label10.Text = "(10.0～42.0)";
            // 
            // temp_NormLow
            // 
            this.temp_NormLow.DecimalPlaces = 1;
            this.temp_NormLow.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.temp_NormLow.Location = new System.Drawing.Point(117, 22);
            this.temp_NormLow.Maximum = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.temp_NormLow.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.temp_NormLow.Name = "temp_NormLow";
            this.temp_NormLow.Size = new System.Drawing.Size(55, 19);
            this.temp_NormLow.TabIndex = 0;
            this.temp_NormLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.temp_NormLow.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.temp_NormLow.ValueChanged += new System.EventHandler(this.temp_NormLow_ValueChanged);
            // 
            // temp_NormHigh
            // 
            this.temp_NormHigh.DecimalPlaces = 1;
            this.temp_NormHigh.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.temp_NormHigh.Location = new System.Drawing.Point(197, 22);
            this.temp_NormHigh.Maximum = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.temp_NormHigh.Minimum = new decimal(new int[] {
            34,
            0,
            0,
            0});
            this.temp_NormHigh.Name = "temp_NormHigh";
            this.temp_NormHigh.Size = new System.Drawing.Size(55, 19);
            this.temp_NormHigh.TabIndex = 1;
            this.temp_NormHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.temp_NormHigh.Value = new decimal(new int[] {
            42,
            0,
            0,
            0});
            this.temp_NormHigh.ValueChanged += new System.EventHandler(this.temp_NormHigh_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(178, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "～";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(8, 47);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "計測誤差の補正";
            // 
            // tempCompensation
            // 
            this.tempCompensation.DecimalPlaces = 1;
            this.tempCompensation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.tempCompensation.Location = new System.Drawing.Point(117, 45);
            this.tempCompensation.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.tempCompensation.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            -2147483648});
            this.tempCompensation.Name = "tempCompensation";
            this.tempCompensation.Size = new System.Drawing.Size(55, 19);
            this.tempCompensation.TabIndex = 2;
            this.tempCompensation.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // btn_NormalTempTrial
            // 
            this.btn_NormalTempTrial.Location = new System.Drawing.Point(241, 481);
            this.btn_NormalTempTrial.Name = "btn_NormalTempTrial";
            this.btn_NormalTempTrial.Size = new System.Drawing.Size(44, 27);
            this.btn_NormalTempTrial.TabIndex = 4;
            this.btn_NormalTempTrial.Text = "試聴";
            this.toolTip1.SetToolTip(this.btn_NormalTempTrial, "正常時の音声ガイドを試聴します。");
            this.btn_NormalTempTrial.UseVisualStyleBackColor = true;
            this.btn_NormalTempTrial.Visible = false;
            this.btn_NormalTempTrial.Click += new System.EventHandler(this.btn_NormalTempTrial_Click);
            // 
            // text_AbNormSpeak
            // 
            this.text_AbNormSpeak.Location = new System.Drawing.Point(437, 456);
            this.text_AbNormSpeak.Name = "text_AbNormSpeak";
            this.text_AbNormSpeak.Size = new System.Drawing.Size(171, 19);
            this.text_AbNormSpeak.TabIndex = 8;
            this.text_AbNormSpeak.Text = "abnormal temperature";
            this.text_AbNormSpeak.Visible = false;
            this.text_AbNormSpeak.TextChanged += new System.EventHandler(this.text_AbNormSpeak_TextChanged);
            // 
            // setTemp1
            // 
            this.setTemp1.Controls.Add(this.use_TempDetect);
            this.setTemp1.Controls.Add(this.label4);
            this.setTemp1.Controls.Add(this.radio_RecogOnly);
            this.setTemp1.Controls.Add(this.radio_DenyAbNorm);
            this.setTemp1.Location = new System.Drawing.Point(6, 35);
            this.setTemp1.Name = "setTemp1";
            this.setTemp1.Size = new System.Drawing.Size(612, 75);
            this.setTemp1.TabIndex = 28;
            this.setTemp1.TabStop = false;
            this.setTemp1.Text = "検知設定";
            // 
            // use_TempDetect
            // 
            this.use_TempDetect.AutoSize = true;
            this.use_TempDetect.Checked = true;
            this.use_TempDetect.CheckState = System.Windows.Forms.CheckState.Checked;
            this.use_TempDetect.Location = new System.Drawing.Point(10, 24);
            this.use_TempDetect.Name = "use_TempDetect";
            this.use_TempDetect.Size = new System.Drawing.Size(140, 16);
            this.use_TempDetect.TabIndex = 0;
            this.use_TempDetect.Text = "発熱の検知・測定を行う";
            this.use_TempDetect.UseVisualStyleBackColor = true;
            this.use_TempDetect.CheckedChanged += new System.EventHandler(this.use_TempDetect_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(8, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 12);
            this.label4.TabIndex = 24;
            this.label4.Text = "測定後の動作";
            // 
            // radio_RecogOnly
            // 
            this.radio_RecogOnly.AutoSize = true;
            this.radio_RecogOnly.Location = new System.Drawing.Point(101, 47);
            this.radio_RecogOnly.Name = "radio_RecogOnly";
            this.radio_RecogOnly.Size = new System.Drawing.Size(68, 16);
            this.radio_RecogOnly.TabIndex = 1;
            this.radio_RecogOnly.Text = "記録のみ";
            this.radio_RecogOnly.UseVisualStyleBackColor = true;
            this.radio_RecogOnly.CheckedChanged += new System.EventHandler(this.radio_RecogOnly_CheckedChanged);
            // 
            // radio_DenyAbNorm
            // 
            this.radio_DenyAbNorm.AutoSize = true;
            this.radio_DenyAbNorm.Checked = true;
            this.radio_DenyAbNorm.Location = new System.Drawing.Point(180, 47);
            this.radio_DenyAbNorm.Name = "radio_DenyAbNorm";
            this.radio_DenyAbNorm.Size = new System.Drawing.Size(136, 16);
            this.radio_DenyAbNorm.TabIndex = 2;
            this.radio_DenyAbNorm.TabStop = true;
            this.radio_DenyAbNorm.Text = "発熱異常があれば警告";
            this.radio_DenyAbNorm.UseVisualStyleBackColor = true;
            this.radio_DenyAbNorm.CheckedChanged += new System.EventHandler(this.radio_DenyAbNorm_CheckedChanged);
            // 
            // chk_useAbNormSpeak
            // 
            this.chk_useAbNormSpeak.AutoSize = true;
            this.chk_useAbNormSpeak.Location = new System.Drawing.Point(310, 459);
            this.chk_useAbNormSpeak.Name = "chk_useAbNormSpeak";
            this.chk_useAbNormSpeak.Size = new System.Drawing.Size(118, 16);
            this.chk_useAbNormSpeak.TabIndex = 7;
            this.chk_useAbNormSpeak.Text = "発熱異常時の音声";
            this.chk_useAbNormSpeak.UseVisualStyleBackColor = true;
            this.chk_useAbNormSpeak.Visible = false;
            this.chk_useAbNormSpeak.CheckedChanged += new System.EventHandler(this.chk_useAbNormSpeak_CheckedChanged);
            // 
            // btn_UpdateBodyTempWithOthers
            // 
            this.btn_UpdateBodyTempWithOthers.Location = new System.Drawing.Point(436, 263);
            this.btn_UpdateBodyTempWithOthers.Name = "btn_UpdateBodyTempWithOthers";
            this.btn_UpdateBodyTempWithOthers.Size = new System.Drawing.Size(182, 27);
            this.btn_UpdateBodyTempWithOthers.TabIndex = 2;
            this.btn_UpdateBodyTempWithOthers.Text = "他のカメラも含めて変更する";
            this.toolTip1.SetToolTip(this.btn_UpdateBodyTempWithOthers, "設定を一括で変更します。");
            this.btn_UpdateBodyTempWithOthers.UseVisualStyleBackColor = true;
            this.btn_UpdateBodyTempWithOthers.Click += new System.EventHandler(this.btn_UpdateBodyTempWithOthers_Click);
            // 
            // cb_TempCamSelect
            // 
            this.cb_TempCamSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_TempCamSelect.FormattingEnabled = true;
            this.cb_TempCamSelect.Location = new System.Drawing.Point(105, 6);
            this.cb_TempCamSelect.Name = "cb_TempCamSelect";
            this.cb_TempCamSelect.Size = new System.Drawing.Size(145, 20);
            this.cb_TempCamSelect.TabIndex = 0;
            this.cb_TempCamSelect.DropDown += new System.EventHandler(this.cb_TempCamSelect_DropDown);
            this.cb_TempCamSelect.SelectedIndexChanged += new System.EventHandler(this.cb_TempCamSelect_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "カメラ選択";
            // 
            // text_NormalSpeak
            // 
            this.text_NormalSpeak.Location = new System.Drawing.Point(113, 456);
            this.text_NormalSpeak.Name = "text_NormalSpeak";
            this.text_NormalSpeak.Size = new System.Drawing.Size(171, 19);
            this.text_NormalSpeak.TabIndex = 3;
            this.text_NormalSpeak.Text = "normal temperature";
            this.text_NormalSpeak.Visible = false;
            this.text_NormalSpeak.TextChanged += new System.EventHandler(this.text_NormalSpeak_TextChanged);
            // 
            // setTemp3
            // 
            this.setTemp3.Controls.Add(this.text_AbNormDisp);
            this.setTemp3.Controls.Add(this.chk_AbNormDisp);
            this.setTemp3.Controls.Add(this.text_NormalDisp);
            this.setTemp3.Controls.Add(this.chk_useNormalDisp);
            this.setTemp3.Location = new System.Drawing.Point(6, 201);
            this.setTemp3.Name = "setTemp3";
            this.setTemp3.Size = new System.Drawing.Size(612, 57);
            this.setTemp3.TabIndex = 9;
            this.setTemp3.TabStop = false;
            this.setTemp3.Text = "表示・音声設定";
            // 
            // text_AbNormDisp
            // 
            this.text_AbNormDisp.Location = new System.Drawing.Point(434, 22);
            this.text_AbNormDisp.Name = "text_AbNormDisp";
            this.text_AbNormDisp.Size = new System.Drawing.Size(171, 19);
            this.text_AbNormDisp.TabIndex = 6;
            this.text_AbNormDisp.Text = "%C発熱異常です";
            this.text_AbNormDisp.TextChanged += new System.EventHandler(this.text_AbNormDisp_TextChanged);
            // 
            // chk_AbNormDisp
            // 
            this.chk_AbNormDisp.AutoSize = true;
            this.chk_AbNormDisp.Checked = true;
            this.chk_AbNormDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_AbNormDisp.Location = new System.Drawing.Point(307, 24);
            this.chk_AbNormDisp.Name = "chk_AbNormDisp";
            this.chk_AbNormDisp.Size = new System.Drawing.Size(118, 16);
            this.chk_AbNormDisp.TabIndex = 5;
            this.chk_AbNormDisp.Text = "発熱異常時の表示";
            this.chk_AbNormDisp.UseVisualStyleBackColor = true;
            this.chk_AbNormDisp.CheckedChanged += new System.EventHandler(this.chk_AbNormDisp_CheckedChanged);
            // 
            // text_NormalDisp
            // 
            this.text_NormalDisp.Location = new System.Drawing.Point(110, 22);
            this.text_NormalDisp.Name = "text_NormalDisp";
            this.text_NormalDisp.Size = new System.Drawing.Size(171, 19);
            this.text_NormalDisp.TabIndex = 1;
            this.text_NormalDisp.Text = "%C異常ありません";
            this.text_NormalDisp.TextChanged += new System.EventHandler(this.text_NormalDisp_TextChanged);
            // 
            // chk_useNormalDisp
            // 
            this.chk_useNormalDisp.AutoSize = true;
            this.chk_useNormalDisp.Checked = true;
            this.chk_useNormalDisp.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chk_useNormalDisp.Location = new System.Drawing.Point(10, 24);
            this.chk_useNormalDisp.Name = "chk_useNormalDisp";
            this.chk_useNormalDisp.Size = new System.Drawing.Size(94, 16);
            this.chk_useNormalDisp.TabIndex = 0;
            this.chk_useNormalDisp.Text = "正常時の表示";
            this.chk_useNormalDisp.UseVisualStyleBackColor = true;
            this.chk_useNormalDisp.CheckedChanged += new System.EventHandler(this.chk_useNormalDisp_CheckedChanged);
            // 
            // chk_useNormalSpeak
            // 
            this.chk_useNormalSpeak.AutoSize = true;
            this.chk_useNormalSpeak.Location = new System.Drawing.Point(13, 459);
            this.chk_useNormalSpeak.Name = "chk_useNormalSpeak";
            this.chk_useNormalSpeak.Size = new System.Drawing.Size(94, 16);
            this.chk_useNormalSpeak.TabIndex = 2;
            this.chk_useNormalSpeak.Text = "正常時の音声";
            this.chk_useNormalSpeak.UseVisualStyleBackColor = true;
            this.chk_useNormalSpeak.Visible = false;
            this.chk_useNormalSpeak.CheckedChanged += new System.EventHandler(this.chk_useNormalSpeak_CheckedChanged);
            // 
            // btn_UpdateBodyTemp
            // 
            this.btn_UpdateBodyTemp.Location = new System.Drawing.Point(355, 263);
            this.btn_UpdateBodyTemp.Name = "btn_UpdateBodyTemp";
            this.btn_UpdateBodyTemp.Size = new System.Drawing.Size(75, 27);
            this.btn_UpdateBodyTemp.TabIndex = 1;
            this.btn_UpdateBodyTemp.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_UpdateBodyTemp, "設定を保存します。");
            this.btn_UpdateBodyTemp.UseVisualStyleBackColor = true;
            this.btn_UpdateBodyTemp.Click += new System.EventHandler(this.btn_UpdateBodyTemp_Click);
            // 
            // tabPage_Disp
            // 
            this.tabPage_Disp.Controls.Add(this.setDisplay);
            this.tabPage_Disp.Controls.Add(this.cb_DispSel);
            this.tabPage_Disp.Controls.Add(this.label6);
            this.tabPage_Disp.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Disp.Name = "tabPage_Disp";
            this.tabPage_Disp.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_Disp.TabIndex = 3;
            this.tabPage_Disp.Text = "ディスプレイ";
            this.tabPage_Disp.UseVisualStyleBackColor = true;
            // 
            // setDisplay
            // 
            this.setDisplay.Controls.Add(this.label11);
            this.setDisplay.Controls.Add(this.buttonLogoUpdateMulti);
            this.setDisplay.Controls.Add(this.btnLogoUpdate);
            this.setDisplay.Controls.Add(this.btnLogoReset);
            this.setDisplay.Controls.Add(this.imgLogo);
            this.setDisplay.Controls.Add(this.afterLogo);
            this.setDisplay.Controls.Add(this.label_afterLogo);
            this.setDisplay.Location = new System.Drawing.Point(8, 32);
            this.setDisplay.Name = "setDisplay";
            this.setDisplay.Size = new System.Drawing.Size(519, 201);
            this.setDisplay.TabIndex = 17;
            this.setDisplay.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 12);
            this.label11.TabIndex = 6;
            this.label11.Text = "現在のロゴ：";
            // 
            // buttonLogoUpdateMulti
            // 
            this.buttonLogoUpdateMulti.Location = new System.Drawing.Point(89, 166);
            this.buttonLogoUpdateMulti.Name = "buttonLogoUpdateMulti";
            this.buttonLogoUpdateMulti.Size = new System.Drawing.Size(182, 27);
            this.buttonLogoUpdateMulti.TabIndex = 1;
            this.buttonLogoUpdateMulti.Text = "他のカメラも含めて変更する";
            this.toolTip1.SetToolTip(this.buttonLogoUpdateMulti, "ロゴを一括で変更します。");
            this.buttonLogoUpdateMulti.UseVisualStyleBackColor = true;
            this.buttonLogoUpdateMulti.Click += new System.EventHandler(this.buttonLogoUpdateMulti_Click);
            // 
            // btnLogoUpdate
            // 
            this.btnLogoUpdate.Location = new System.Drawing.Point(8, 166);
            this.btnLogoUpdate.Name = "btnLogoUpdate";
            this.btnLogoUpdate.Size = new System.Drawing.Size(75, 27);
            this.btnLogoUpdate.TabIndex = 0;
            this.btnLogoUpdate.Text = "ロゴの変更";
            this.toolTip1.SetToolTip(this.btnLogoUpdate, "ロゴを変更します。");
            this.btnLogoUpdate.UseVisualStyleBackColor = true;
            this.btnLogoUpdate.Click += new System.EventHandler(this.btnLogoUpdate_Click);
            // 
            // btnLogoReset
            // 
            this.btnLogoReset.Location = new System.Drawing.Point(277, 166);
            this.btnLogoReset.Name = "btnLogoReset";
            this.btnLogoReset.Size = new System.Drawing.Size(75, 27);
            this.btnLogoReset.TabIndex = 2;
            this.btnLogoReset.Text = "リセット";
            this.toolTip1.SetToolTip(this.btnLogoReset, "ロゴをデフォルトに戻します。");
            this.btnLogoReset.UseVisualStyleBackColor = true;
            this.btnLogoReset.Click += new System.EventHandler(this.btnLogoReset_Click);
            // 
            // imgLogo
            // 
            this.imgLogo.BackColor = System.Drawing.Color.Black;
            this.imgLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.imgLogo.Location = new System.Drawing.Point(105, 15);
            this.imgLogo.Name = "imgLogo";
            this.imgLogo.Size = new System.Drawing.Size(145, 145);
            this.imgLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.imgLogo.TabIndex = 5;
            this.imgLogo.TabStop = false;
            // 
            // afterLogo
            // 
            this.afterLogo.BackColor = System.Drawing.Color.Black;
            this.afterLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.afterLogo.Location = new System.Drawing.Point(355, 15);
            this.afterLogo.Name = "afterLogo";
            this.afterLogo.Size = new System.Drawing.Size(145, 145);
            this.afterLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.afterLogo.TabIndex = 8;
            this.afterLogo.TabStop = false;
            // 
            // label_afterLogo
            // 
            this.label_afterLogo.AutoSize = true;
            this.label_afterLogo.Location = new System.Drawing.Point(290, 15);
            this.label_afterLogo.Name = "label_afterLogo";
            this.label_afterLogo.Size = new System.Drawing.Size(59, 12);
            this.label_afterLogo.TabIndex = 7;
            this.label_afterLogo.Text = "変更予定：";
            // 
            // cb_DispSel
            // 
            this.cb_DispSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_DispSel.FormattingEnabled = true;
            this.cb_DispSel.Location = new System.Drawing.Point(105, 6);
            this.cb_DispSel.Name = "cb_DispSel";
            this.cb_DispSel.Size = new System.Drawing.Size(145, 20);
            this.cb_DispSel.TabIndex = 3;
            this.cb_DispSel.DropDown += new System.EventHandler(this.cb_DispSel_DropDown);
            this.cb_DispSel.SelectedIndexChanged += new System.EventHandler(this.cb_DispSel_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(6, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "カメラ選択";
            // 
            // tabPage_AudioGuide
            // 
            this.tabPage_AudioGuide.Controls.Add(this.chkSpeech);
            this.tabPage_AudioGuide.Controls.Add(this.dgv_SpeechMsgList);
            this.tabPage_AudioGuide.Controls.Add(this.btn_RestoreAudioGuide);
            this.tabPage_AudioGuide.Controls.Add(this.btn_UpdateAudioGuide);
            this.tabPage_AudioGuide.Location = new System.Drawing.Point(4, 22);
            this.tabPage_AudioGuide.Name = "tabPage_AudioGuide";
            this.tabPage_AudioGuide.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_AudioGuide.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_AudioGuide.TabIndex = 4;
            this.tabPage_AudioGuide.Text = "音声ガイド";
            this.tabPage_AudioGuide.UseVisualStyleBackColor = true;
            // 
            // chkSpeech
            // 
            this.chkSpeech.AutoSize = true;
            this.chkSpeech.Location = new System.Drawing.Point(6, 6);
            this.chkSpeech.Name = "chkSpeech";
            this.chkSpeech.Size = new System.Drawing.Size(76, 16);
            this.chkSpeech.TabIndex = 11;
            this.chkSpeech.Text = "音声ガイド";
            this.chkSpeech.UseVisualStyleBackColor = true;
            this.chkSpeech.CheckedChanged += new System.EventHandler(this.chkSpeech_CheckedChanged);
            // 
            // dgv_SpeechMsgList
            // 
            this.dgv_SpeechMsgList.AllowUserToAddRows = false;
            this.dgv_SpeechMsgList.AllowUserToDeleteRows = false;
            this.dgv_SpeechMsgList.AllowUserToResizeRows = false;
            this.dgv_SpeechMsgList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv_SpeechMsgList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgv_SpeechMsgList.ColumnHeadersHeight = 29;
            this.dgv_SpeechMsgList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv_SpeechMsgList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.name,
            this.guide,
            this.def,
            this.value,
            this.use});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv_SpeechMsgList.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgv_SpeechMsgList.EnableHeadersVisualStyles = false;
            this.dgv_SpeechMsgList.Location = new System.Drawing.Point(6, 28);
            this.dgv_SpeechMsgList.Name = "dgv_SpeechMsgList";
            this.dgv_SpeechMsgList.RowHeadersVisible = false;
            this.dgv_SpeechMsgList.RowHeadersWidth = 51;
            this.dgv_SpeechMsgList.RowTemplate.Height = 30;
            this.dgv_SpeechMsgList.Size = new System.Drawing.Size(982, 286);
            this.dgv_SpeechMsgList.TabIndex = 0;
            // 
            // name
            // 
            this.name.HeaderText = "name";
            this.name.MinimumWidth = 6;
            this.name.Name = "name";
            this.name.Visible = false;
            this.name.Width = 125;
            // 
            // guide
            // 
            this.guide.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.guide.HeaderText = "目的";
            this.guide.MinimumWidth = 6;
            this.guide.Name = "guide";
            this.guide.ReadOnly = true;
            this.guide.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.guide.Width = 47;
            // 
            // def
            // 
            this.def.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.def.HeaderText = "既定値";
            this.def.MinimumWidth = 6;
            this.def.Name = "def";
            this.def.ReadOnly = true;
            this.def.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // value
            // 
            this.value.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.value.HeaderText = "メッセージ";
            this.value.MinimumWidth = 6;
            this.value.Name = "value";
            this.value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // use
            // 
            this.use.HeaderText = "使用";
            this.use.MinimumWidth = 6;
            this.use.Name = "use";
            this.use.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.use.Width = 50;
            // 
            // btn_RestoreAudioGuide
            // 
            this.btn_RestoreAudioGuide.Location = new System.Drawing.Point(778, 320);
            this.btn_RestoreAudioGuide.Name = "btn_RestoreAudioGuide";
            this.btn_RestoreAudioGuide.Size = new System.Drawing.Size(102, 27);
            this.btn_RestoreAudioGuide.TabIndex = 2;
            this.btn_RestoreAudioGuide.Text = "デフォルトに戻す";
            this.toolTip1.SetToolTip(this.btn_RestoreAudioGuide, "設定を既定値で上書きします。");
            this.btn_RestoreAudioGuide.UseVisualStyleBackColor = true;
            this.btn_RestoreAudioGuide.Click += new System.EventHandler(this.btn_RestoreAudioGuide_Click);
            // 
            // btn_UpdateAudioGuide
            // 
            this.btn_UpdateAudioGuide.Location = new System.Drawing.Point(886, 320);
            this.btn_UpdateAudioGuide.Name = "btn_UpdateAudioGuide";
            this.btn_UpdateAudioGuide.Size = new System.Drawing.Size(102, 27);
            this.btn_UpdateAudioGuide.TabIndex = 1;
            this.btn_UpdateAudioGuide.Text = "変更する";
            this.toolTip1.SetToolTip(this.btn_UpdateAudioGuide, "設定を保存します。");
            this.btn_UpdateAudioGuide.UseVisualStyleBackColor = true;
            this.btn_UpdateAudioGuide.Click += new System.EventHandler(this.btn_UpdateAudioGuide_Click);
            // 
            // changeLicenseTab
            // 
            this.changeLicenseTab.Controls.Add(this.license_groupBox);
            this.changeLicenseTab.Location = new System.Drawing.Point(4, 22);
            this.changeLicenseTab.Margin = new System.Windows.Forms.Padding(2);
            this.changeLicenseTab.Name = "changeLicenseTab";
            this.changeLicenseTab.Padding = new System.Windows.Forms.Padding(2);
            this.changeLicenseTab.Size = new System.Drawing.Size(1007, 696);
            this.changeLicenseTab.TabIndex = 6;
            this.changeLicenseTab.Text = "ライセンス";
            this.changeLicenseTab.UseVisualStyleBackColor = true;
            // 
            // license_groupBox
            // 
            this.license_groupBox.Controls.Add(this.label14);
            this.license_groupBox.Controls.Add(this.label13);
            this.license_groupBox.Controls.Add(this.label3);
            this.license_groupBox.Controls.Add(this.label2);
            this.license_groupBox.Controls.Add(this.btn_licenseOK);
            this.license_groupBox.Controls.Add(this.input_licenseBox5);
            this.license_groupBox.Controls.Add(this.input_licenseBox4);
            this.license_groupBox.Controls.Add(this.input_licenseBox3);
            this.license_groupBox.Controls.Add(this.input_licenseBox2);
            this.license_groupBox.Controls.Add(this.input_licenseBox1);
            this.license_groupBox.Location = new System.Drawing.Point(6, 6);
            this.license_groupBox.Margin = new System.Windows.Forms.Padding(2);
            this.license_groupBox.Name = "license_groupBox";
            this.license_groupBox.Padding = new System.Windows.Forms.Padding(2);
            this.license_groupBox.Size = new System.Drawing.Size(308, 100);
            this.license_groupBox.TabIndex = 0;
            this.license_groupBox.TabStop = false;
            this.license_groupBox.Text = "ライセンスキー変更";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(229, 36);
            this.label14.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 13;
            this.label14.Text = "-";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(175, 36);
            this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 12;
            this.label13.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(121, 36);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(67, 36);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "-";
            // 
            // btn_licenseOK
            // 
            this.btn_licenseOK.Location = new System.Drawing.Point(205, 64);
            this.btn_licenseOK.Name = "btn_licenseOK";
            this.btn_licenseOK.Size = new System.Drawing.Size(75, 23);
            this.btn_licenseOK.TabIndex = 9;
            this.btn_licenseOK.Text = "変更する";
            this.btn_licenseOK.UseVisualStyleBackColor = true;
            this.btn_licenseOK.Click += new System.EventHandler(this.btn_licenseOK_Click);
            // 
            // input_licenseBox5
            // 
            this.input_licenseBox5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox5.Location = new System.Drawing.Point(243, 34);
            this.input_licenseBox5.Margin = new System.Windows.Forms.Padding(2);
            this.input_licenseBox5.MaxLength = 4;
            this.input_licenseBox5.Name = "input_licenseBox5";
            this.input_licenseBox5.Size = new System.Drawing.Size(38, 19);
            this.input_licenseBox5.TabIndex = 8;
            this.input_licenseBox5.TextChanged += new System.EventHandler(this.input_licenseBox5_TextChanged);
            // 
            // input_licenseBox4
            // 
            this.input_licenseBox4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox4.Location = new System.Drawing.Point(189, 34);
            this.input_licenseBox4.Margin = new System.Windows.Forms.Padding(2);
            this.input_licenseBox4.MaxLength = 4;
            this.input_licenseBox4.Name = "input_licenseBox4";
            this.input_licenseBox4.Size = new System.Drawing.Size(38, 19);
            this.input_licenseBox4.TabIndex = 7;
            this.input_licenseBox4.TextChanged += new System.EventHandler(this.input_licenseBox4_TextChanged);
            // 
            // input_licenseBox3
            // 
            this.input_licenseBox3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox3.Location = new System.Drawing.Point(135, 34);
            this.input_licenseBox3.Margin = new System.Windows.Forms.Padding(2);
            this.input_licenseBox3.MaxLength = 4;
            this.input_licenseBox3.Name = "input_licenseBox3";
            this.input_licenseBox3.Size = new System.Drawing.Size(38, 19);
            this.input_licenseBox3.TabIndex = 6;
            this.input_licenseBox3.TextChanged += new System.EventHandler(this.input_licenseBox3_TextChanged);
            // 
            // input_licenseBox2
            // 
            this.input_licenseBox2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox2.Location = new System.Drawing.Point(81, 34);
            this.input_licenseBox2.Margin = new System.Windows.Forms.Padding(2);
            this.input_licenseBox2.MaxLength = 4;
            this.input_licenseBox2.Name = "input_licenseBox2";
            this.input_licenseBox2.Size = new System.Drawing.Size(38, 19);
            this.input_licenseBox2.TabIndex = 5;
            this.input_licenseBox2.TextChanged += new System.EventHandler(this.input_licenseBox2_TextChanged);
            // 
            // input_licenseBox1
            // 
            this.input_licenseBox1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.input_licenseBox1.Location = new System.Drawing.Point(26, 34);
            this.input_licenseBox1.MaxLength = 4;
            this.input_licenseBox1.Name = "input_licenseBox1";
            this.input_licenseBox1.Size = new System.Drawing.Size(38, 19);
            this.input_licenseBox1.TabIndex = 4;
            this.input_licenseBox1.TextChanged += new System.EventHandler(this.input_licenseBox1_TextChanged);
            // 
            // settingMailTab
            // 
            this.settingMailTab.Controls.Add(this.DEPCheckBox);
            this.settingMailTab.Controls.Add(this.testSendMailButton);
            this.settingMailTab.Controls.Add(this.admissionCheckBox);
            this.settingMailTab.Controls.Add(this.saveMailSetting);
            this.settingMailTab.Controls.Add(this.smtpSettingGroupBox);
            this.settingMailTab.Controls.Add(this.maskCheckBox);
            this.settingMailTab.Controls.Add(this.tempCheckBox);
            this.settingMailTab.Controls.Add(this.mailCheckBox);
            this.settingMailTab.Controls.Add(this.toAddressSettingGroupBox);
            this.settingMailTab.Location = new System.Drawing.Point(4, 22);
            this.settingMailTab.Margin = new System.Windows.Forms.Padding(2);
            this.settingMailTab.Name = "settingMailTab";
            this.settingMailTab.Padding = new System.Windows.Forms.Padding(2);
            this.settingMailTab.Size = new System.Drawing.Size(1007, 696);
            this.settingMailTab.TabIndex = 7;
            this.settingMailTab.Text = "アラートメール";
            this.settingMailTab.UseVisualStyleBackColor = true;
            // 
            // DEPCheckBox
            // 
            this.DEPCheckBox.AutoSize = true;
            this.DEPCheckBox.Location = new System.Drawing.Point(47, 510);
            this.DEPCheckBox.Name = "DEPCheckBox";
            this.DEPCheckBox.Size = new System.Drawing.Size(105, 16);
            this.DEPCheckBox.TabIndex = 23;
            this.DEPCheckBox.Text = "グループ制御する";
            this.DEPCheckBox.UseVisualStyleBackColor = true;
            // 
            // testSendMailButton
            // 
            this.testSendMailButton.Location = new System.Drawing.Point(96, 565);
            this.testSendMailButton.Margin = new System.Windows.Forms.Padding(2);
            this.testSendMailButton.Name = "testSendMailButton";
            this.testSendMailButton.Size = new System.Drawing.Size(131, 21);
            this.testSendMailButton.TabIndex = 22;
            this.testSendMailButton.Text = "テスト送信";
            this.testSendMailButton.UseVisualStyleBackColor = true;
            this.testSendMailButton.Click += new System.EventHandler(this.testSendMailButton_Click);
            // 
            // admissionCheckBox
            // 
            this.admissionCheckBox.AutoSize = true;
            this.admissionCheckBox.Location = new System.Drawing.Point(47, 484);
            this.admissionCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.admissionCheckBox.Name = "admissionCheckBox";
            this.admissionCheckBox.Size = new System.Drawing.Size(195, 16);
            this.admissionCheckBox.TabIndex = 21;
            this.admissionCheckBox.Text = "入場を許可しない場合メールを送信";
            this.admissionCheckBox.UseVisualStyleBackColor = true;
            this.admissionCheckBox.CheckedChanged += new System.EventHandler(this.admissionCheckBox_CheckedChanged);
            // 
            // saveMailSetting
            // 
            this.saveMailSetting.Location = new System.Drawing.Point(96, 532);
            this.saveMailSetting.Name = "saveMailSetting";
            this.saveMailSetting.Size = new System.Drawing.Size(131, 21);
            this.saveMailSetting.TabIndex = 21;
            this.saveMailSetting.Text = "変更する";
            this.saveMailSetting.UseVisualStyleBackColor = true;
            this.saveMailSetting.Click += new System.EventHandler(this.saveMailSetting_Click);
            // 
            // smtpSettingGroupBox
            // 
            this.smtpSettingGroupBox.Controls.Add(this.DEPcomment);
            this.smtpSettingGroupBox.Controls.Add(this.fromAddressLabel);
            this.smtpSettingGroupBox.Controls.Add(this.fromAddressTextBox);
            this.smtpSettingGroupBox.Controls.Add(this.mailPortLabel);
            this.smtpSettingGroupBox.Controls.Add(this.mailSmtpLabel);
            this.smtpSettingGroupBox.Controls.Add(this.mailPassLabel);
            this.smtpSettingGroupBox.Controls.Add(this.portTextBox);
            this.smtpSettingGroupBox.Controls.Add(this.smtpTextBox);
            this.smtpSettingGroupBox.Controls.Add(this.mailUserLabel);
            this.smtpSettingGroupBox.Controls.Add(this.passTextBox);
            this.smtpSettingGroupBox.Controls.Add(this.userTextBox);
            this.smtpSettingGroupBox.Location = new System.Drawing.Point(6, 207);
            this.smtpSettingGroupBox.Name = "smtpSettingGroupBox";
            this.smtpSettingGroupBox.Size = new System.Drawing.Size(340, 185);
            this.smtpSettingGroupBox.TabIndex = 3;
            this.smtpSettingGroupBox.TabStop = false;
            this.smtpSettingGroupBox.Text = "SMTPサーバー";
            // 
            // DEPcomment
            // 
            this.DEPcomment.AutoSize = true;
            this.DEPcomment.Location = new System.Drawing.Point(102, 154);
            this.DEPcomment.Name = "DEPcomment";
            this.DEPcomment.Size = new System.Drawing.Size(227, 24);
            this.DEPcomment.TabIndex = 18;
            this.DEPcomment.Text = "※グループ制御を有効にしている場合は、\r\nテスト送信先のメールアドレスとして機能します。";
            // 
            // fromAddressLabel
            // 
            this.fromAddressLabel.AutoSize = true;
            this.fromAddressLabel.Location = new System.Drawing.Point(5, 128);
            this.fromAddressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.fromAddressLabel.Name = "fromAddressLabel";
            this.fromAddressLabel.Size = new System.Drawing.Size(105, 12);
            this.fromAddressLabel.TabIndex = 11;
            this.fromAddressLabel.Text = "送信元メールアドレス";
            // 
            // fromAddressTextBox
            // 
            this.fromAddressTextBox.Location = new System.Drawing.Point(116, 126);
            this.fromAddressTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.fromAddressTextBox.Name = "fromAddressTextBox";
            this.fromAddressTextBox.Size = new System.Drawing.Size(213, 19);
            this.fromAddressTextBox.TabIndex = 17;
            // 
            // mailPortLabel
            // 
            this.mailPortLabel.AutoSize = true;
            this.mailPortLabel.Location = new System.Drawing.Point(5, 45);
            this.mailPortLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mailPortLabel.Name = "mailPortLabel";
            this.mailPortLabel.Size = new System.Drawing.Size(63, 12);
            this.mailPortLabel.TabIndex = 15;
            this.mailPortLabel.Text = "SMTPポート";
            // 
            // mailSmtpLabel
            // 
            this.mailSmtpLabel.AutoSize = true;
            this.mailSmtpLabel.Location = new System.Drawing.Point(5, 21);
            this.mailSmtpLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mailSmtpLabel.Name = "mailSmtpLabel";
            this.mailSmtpLabel.Size = new System.Drawing.Size(75, 12);
            this.mailSmtpLabel.TabIndex = 14;
            this.mailSmtpLabel.Text = "SMTPサーバー";
            // 
            // mailPassLabel
            // 
            this.mailPassLabel.AutoSize = true;
            this.mailPassLabel.Location = new System.Drawing.Point(5, 98);
            this.mailPassLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mailPassLabel.Name = "mailPassLabel";
            this.mailPassLabel.Size = new System.Drawing.Size(52, 12);
            this.mailPassLabel.TabIndex = 13;
            this.mailPassLabel.Text = "パスワード";
            // 
            // portTextBox
            // 
            this.portTextBox.Location = new System.Drawing.Point(116, 43);
            this.portTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.portTextBox.Name = "portTextBox";
            this.portTextBox.Size = new System.Drawing.Size(213, 19);
            this.portTextBox.TabIndex = 14;
            this.portTextBox.TextChanged += new System.EventHandler(this.portTextBox_TextChanged);
            // 
            // smtpTextBox
            // 
            this.smtpTextBox.Location = new System.Drawing.Point(116, 19);
            this.smtpTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.smtpTextBox.Name = "smtpTextBox";
            this.smtpTextBox.Size = new System.Drawing.Size(213, 19);
            this.smtpTextBox.TabIndex = 13;
            // 
            // mailUserLabel
            // 
            this.mailUserLabel.AutoSize = true;
            this.mailUserLabel.Location = new System.Drawing.Point(5, 72);
            this.mailUserLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.mailUserLabel.Name = "mailUserLabel";
            this.mailUserLabel.Size = new System.Drawing.Size(75, 12);
            this.mailUserLabel.TabIndex = 12;
            this.mailUserLabel.Text = "SMTPユーザー";
            // 
            // passTextBox
            // 
            this.passTextBox.Location = new System.Drawing.Point(116, 96);
            this.passTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.passTextBox.Name = "passTextBox";
            this.passTextBox.PasswordChar = '*';
            this.passTextBox.Size = new System.Drawing.Size(213, 19);
            this.passTextBox.TabIndex = 16;
            // 
            // userTextBox
            // 
            this.userTextBox.Location = new System.Drawing.Point(116, 70);
            this.userTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.userTextBox.Name = "userTextBox";
            this.userTextBox.Size = new System.Drawing.Size(213, 19);
            this.userTextBox.TabIndex = 15;
            // 
            // maskCheckBox
            // 
            this.maskCheckBox.AutoSize = true;
            this.maskCheckBox.Location = new System.Drawing.Point(47, 456);
            this.maskCheckBox.Name = "maskCheckBox";
            this.maskCheckBox.Size = new System.Drawing.Size(206, 16);
            this.maskCheckBox.TabIndex = 20;
            this.maskCheckBox.Text = "マスク未装着を検知したらメールを送信";
            this.maskCheckBox.UseVisualStyleBackColor = true;
            this.maskCheckBox.CheckedChanged += new System.EventHandler(this.maskCheckBox_CheckedChanged);
            // 
            // tempCheckBox
            // 
            this.tempCheckBox.AutoSize = true;
            this.tempCheckBox.Location = new System.Drawing.Point(47, 429);
            this.tempCheckBox.Name = "tempCheckBox";
            this.tempCheckBox.Size = new System.Drawing.Size(180, 16);
            this.tempCheckBox.TabIndex = 19;
            this.tempCheckBox.Text = "熱異常を検知したらメールを送信";
            this.tempCheckBox.UseVisualStyleBackColor = true;
            this.tempCheckBox.CheckedChanged += new System.EventHandler(this.tempCheckBox_CheckedChanged);
            // 
            // mailCheckBox
            // 
            this.mailCheckBox.AutoSize = true;
            this.mailCheckBox.Checked = true;
            this.mailCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mailCheckBox.Location = new System.Drawing.Point(47, 402);
            this.mailCheckBox.Name = "mailCheckBox";
            this.mailCheckBox.Size = new System.Drawing.Size(144, 16);
            this.mailCheckBox.TabIndex = 18;
            this.mailCheckBox.Text = "アラートメール機能を利用";
            this.mailCheckBox.UseVisualStyleBackColor = true;
            this.mailCheckBox.CheckedChanged += new System.EventHandler(this.mailCheckBox_CheckedChanged);
            // 
            // toAddressSettingGroupBox
            // 
            this.toAddressSettingGroupBox.Controls.Add(this.resetText);
            this.toAddressSettingGroupBox.Controls.Add(this.label16);
            this.toAddressSettingGroupBox.Controls.Add(this.template);
            this.toAddressSettingGroupBox.Controls.Add(this.mailTitle);
            this.toAddressSettingGroupBox.Controls.Add(this.label15);
            this.toAddressSettingGroupBox.Controls.Add(this.toAddressLabel);
            this.toAddressSettingGroupBox.Controls.Add(this.toAddressTextBox);
            this.toAddressSettingGroupBox.Location = new System.Drawing.Point(6, 6);
            this.toAddressSettingGroupBox.Name = "toAddressSettingGroupBox";
            this.toAddressSettingGroupBox.Size = new System.Drawing.Size(340, 195);
            this.toAddressSettingGroupBox.TabIndex = 1;
            this.toAddressSettingGroupBox.TabStop = false;
            this.toAddressSettingGroupBox.Text = "アラート受信アドレス設定";
            // 
            // resetText
            // 
            this.resetText.Location = new System.Drawing.Point(199, 163);
            this.resetText.Margin = new System.Windows.Forms.Padding(2);
            this.resetText.Name = "resetText";
            this.resetText.Size = new System.Drawing.Size(128, 21);
            this.resetText.TabIndex = 24;
            this.resetText.Text = "本文をデフォルトに戻す";
            this.resetText.UseVisualStyleBackColor = true;
            this.resetText.Click += new System.EventHandler(this.resetText_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(5, 68);
            this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(87, 12);
            this.label16.TabIndex = 14;
            this.label16.Text = "メールテンプレート";
            // 
            // template
            // 
            this.template.Location = new System.Drawing.Point(116, 66);
            this.template.Margin = new System.Windows.Forms.Padding(2);
            this.template.Multiline = true;
            this.template.Name = "template";
            this.template.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.template.Size = new System.Drawing.Size(213, 93);
            this.template.TabIndex = 12;
            // 
            // mailTitle
            // 
            this.mailTitle.Location = new System.Drawing.Point(116, 45);
            this.mailTitle.Margin = new System.Windows.Forms.Padding(2);
            this.mailTitle.Name = "mailTitle";
            this.mailTitle.Size = new System.Drawing.Size(213, 19);
            this.mailTitle.TabIndex = 11;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 47);
            this.label15.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 12);
            this.label15.TabIndex = 11;
            this.label15.Text = "メールタイトル";
            // 
            // toAddressLabel
            // 
            this.toAddressLabel.AutoSize = true;
            this.toAddressLabel.Location = new System.Drawing.Point(5, 22);
            this.toAddressLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.toAddressLabel.Name = "toAddressLabel";
            this.toAddressLabel.Size = new System.Drawing.Size(105, 12);
            this.toAddressLabel.TabIndex = 10;
            this.toAddressLabel.Text = "送信先メールアドレス";
            // 
            // toAddressTextBox
            // 
            this.toAddressTextBox.Location = new System.Drawing.Point(116, 20);
            this.toAddressTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.toAddressTextBox.Name = "toAddressTextBox";
            this.toAddressTextBox.Size = new System.Drawing.Size(213, 19);
            this.toAddressTextBox.TabIndex = 10;
            // 
            // tabPage_login
            // 
            this.tabPage_login.Controls.Add(this.grpBox_loginPwd);
            this.tabPage_login.Location = new System.Drawing.Point(4, 22);
            this.tabPage_login.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPage_login.Name = "tabPage_login";
            this.tabPage_login.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPage_login.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_login.TabIndex = 6;
            this.tabPage_login.Text = "ログイン";
            this.tabPage_login.UseVisualStyleBackColor = true;
            // 
            // grpBox_loginPwd
            // 
            this.grpBox_loginPwd.Controls.Add(this.Btn_loginSetting);
            this.grpBox_loginPwd.Controls.Add(this.txt_ReLoginPw);
            this.grpBox_loginPwd.Controls.Add(this.txt_newLogPw);
            this.grpBox_loginPwd.Controls.Add(this.label_PwdReWrite);
            this.grpBox_loginPwd.Controls.Add(this.label_newPwd);
            this.grpBox_loginPwd.Controls.Add(this.txt_nowPw);
            this.grpBox_loginPwd.Controls.Add(this.label__nowPwd);
            this.grpBox_loginPwd.Location = new System.Drawing.Point(5, 4);
            this.grpBox_loginPwd.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.grpBox_loginPwd.Name = "grpBox_loginPwd";
            this.grpBox_loginPwd.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.grpBox_loginPwd.Size = new System.Drawing.Size(340, 225);
            this.grpBox_loginPwd.TabIndex = 2;
            this.grpBox_loginPwd.TabStop = false;
            this.grpBox_loginPwd.Text = "ログインパスワード設定";
            // 
            // Btn_loginSetting
            // 
            this.Btn_loginSetting.Location = new System.Drawing.Point(136, 187);
            this.Btn_loginSetting.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.Btn_loginSetting.Name = "Btn_loginSetting";
            this.Btn_loginSetting.Size = new System.Drawing.Size(67, 19);
            this.Btn_loginSetting.TabIndex = 4;
            this.Btn_loginSetting.Text = "変更する";
            this.Btn_loginSetting.UseVisualStyleBackColor = true;
            this.Btn_loginSetting.Click += new System.EventHandler(this.Btn_loginSetting_Click);
            // 
            // txt_ReLoginPw
            // 
            this.txt_ReLoginPw.Location = new System.Drawing.Point(26, 139);
            this.txt_ReLoginPw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_ReLoginPw.Name = "txt_ReLoginPw";
            this.txt_ReLoginPw.PasswordChar = '●';
            this.txt_ReLoginPw.Size = new System.Drawing.Size(289, 19);
            this.txt_ReLoginPw.TabIndex = 3;
            // 
            // txt_newLogPw
            // 
            this.txt_newLogPw.Location = new System.Drawing.Point(25, 86);
            this.txt_newLogPw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_newLogPw.Name = "txt_newLogPw";
            this.txt_newLogPw.PasswordChar = '●';
            this.txt_newLogPw.Size = new System.Drawing.Size(289, 19);
            this.txt_newLogPw.TabIndex = 2;
            // 
            // label_PwdReWrite
            // 
            this.label_PwdReWrite.AutoSize = true;
            this.label_PwdReWrite.Location = new System.Drawing.Point(23, 128);
            this.label_PwdReWrite.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_PwdReWrite.Name = "label_PwdReWrite";
            this.label_PwdReWrite.Size = new System.Drawing.Size(119, 12);
            this.label_PwdReWrite.TabIndex = 3;
            this.label_PwdReWrite.Text = "新しいパスワード再入力";
            // 
            // label_newPwd
            // 
            this.label_newPwd.AutoSize = true;
            this.label_newPwd.Location = new System.Drawing.Point(23, 75);
            this.label_newPwd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_newPwd.Name = "label_newPwd";
            this.label_newPwd.Size = new System.Drawing.Size(83, 12);
            this.label_newPwd.TabIndex = 2;
            this.label_newPwd.Text = "新しいパスワード";
            // 
            // txt_nowPw
            // 
            this.txt_nowPw.Location = new System.Drawing.Point(25, 41);
            this.txt_nowPw.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_nowPw.Name = "txt_nowPw";
            this.txt_nowPw.Size = new System.Drawing.Size(290, 19);
            this.txt_nowPw.TabIndex = 1;
            // 
            // label__nowPwd
            // 
            this.label__nowPwd.AutoSize = true;
            this.label__nowPwd.Location = new System.Drawing.Point(23, 30);
            this.label__nowPwd.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label__nowPwd.Name = "label__nowPwd";
            this.label__nowPwd.Size = new System.Drawing.Size(86, 12);
            this.label__nowPwd.TabIndex = 0;
            this.label__nowPwd.Text = "現在のパスワード";
            // 
            // tabPage_attendanceCSV
            // 
            this.tabPage_attendanceCSV.Controls.Add(this.grpbox_attendence);
            this.tabPage_attendanceCSV.Location = new System.Drawing.Point(4, 22);
            this.tabPage_attendanceCSV.Name = "tabPage_attendanceCSV";
            this.tabPage_attendanceCSV.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_attendanceCSV.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_attendanceCSV.TabIndex = 7;
            this.tabPage_attendanceCSV.Text = "勤怠CSV";
            this.tabPage_attendanceCSV.UseVisualStyleBackColor = true;
            // 
            // grpbox_attendence
            // 
            this.grpbox_attendence.Controls.Add(this.ErrorMsg);
            this.grpbox_attendence.Controls.Add(this.ErrorMsgTerminal);
            this.grpbox_attendence.Controls.Add(this.label22);
            this.grpbox_attendence.Controls.Add(this.label21);
            this.grpbox_attendence.Controls.Add(this.btn_outputNow);
            this.grpbox_attendence.Controls.Add(this.btn_UpdateCSVExportTimer);
            this.grpbox_attendence.Controls.Add(this.btn_selectDirectry);
            this.grpbox_attendence.Controls.Add(this.txt_outputFolder);
            this.grpbox_attendence.Controls.Add(this.txt_exCode);
            this.grpbox_attendence.Controls.Add(this.txt_workClass);
            this.grpbox_attendence.Controls.Add(this.rdobtn_ytd);
            this.grpbox_attendence.Controls.Add(this.rdobtn_today);
            this.grpbox_attendence.Controls.Add(this.dateTimePicker1);
            this.grpbox_attendence.Controls.Add(this.label_AttendDirectry);
            this.grpbox_attendence.Controls.Add(this.label_AttendExec);
            this.grpbox_attendence.Controls.Add(this.label_AttendClass);
            this.grpbox_attendence.Controls.Add(this.label_AttendDate);
            this.grpbox_attendence.Controls.Add(this.label_AttendIssueTime);
            this.grpbox_attendence.Controls.Add(this.label_manegeWorkAttendance);
            this.grpbox_attendence.Location = new System.Drawing.Point(5, 5);
            this.grpbox_attendence.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.grpbox_attendence.Name = "grpbox_attendence";
            this.grpbox_attendence.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.grpbox_attendence.Size = new System.Drawing.Size(281, 380);
            this.grpbox_attendence.TabIndex = 1;
            this.grpbox_attendence.TabStop = false;
            this.grpbox_attendence.Text = "勤怠連携CSV";
            // 
            // ErrorMsg
            // 
            this.ErrorMsg.AutoSize = true;
            this.ErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsg.Location = new System.Drawing.Point(27, 305);
            this.ErrorMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ErrorMsg.Name = "ErrorMsg";
            this.ErrorMsg.Size = new System.Drawing.Size(0, 12);
            this.ErrorMsg.TabIndex = 22;
            // 
            // ErrorMsgTerminal
            // 
            this.ErrorMsgTerminal.AutoSize = true;
            this.ErrorMsgTerminal.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsgTerminal.Location = new System.Drawing.Point(89, 227);
            this.ErrorMsgTerminal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ErrorMsgTerminal.Name = "ErrorMsgTerminal";
            this.ErrorMsgTerminal.Size = new System.Drawing.Size(0, 12);
            this.ErrorMsgTerminal.TabIndex = 21;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(118, 223);
            this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(53, 12);
            this.label22.TabIndex = 19;
            this.label22.Text = "※00～99";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(118, 165);
            this.label21.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(53, 12);
            this.label21.TabIndex = 18;
            this.label21.Text = "※00～99";
            // 
            // btn_outputNow
            // 
            this.btn_outputNow.Location = new System.Drawing.Point(174, 341);
            this.btn_outputNow.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btn_outputNow.Name = "btn_outputNow";
            this.btn_outputNow.Size = new System.Drawing.Size(86, 19);
            this.btn_outputNow.TabIndex = 8;
            this.btn_outputNow.Text = "今すぐ出力";
            this.btn_outputNow.UseVisualStyleBackColor = true;
            this.btn_outputNow.Click += new System.EventHandler(this.btn_outputNow_Click);
            // 
            // btn_UpdateCSVExportTimer
            // 
            this.btn_UpdateCSVExportTimer.Location = new System.Drawing.Point(28, 341);
            this.btn_UpdateCSVExportTimer.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btn_UpdateCSVExportTimer.Name = "btn_UpdateCSVExportTimer";
            this.btn_UpdateCSVExportTimer.Size = new System.Drawing.Size(96, 19);
            this.btn_UpdateCSVExportTimer.TabIndex = 7;
            this.btn_UpdateCSVExportTimer.Text = "変更する";
            this.btn_UpdateCSVExportTimer.UseVisualStyleBackColor = true;
            this.btn_UpdateCSVExportTimer.Click += new System.EventHandler(this.btn_UpdateCSVExportTimer_Click);
            // 
            // btn_selectDirectry
            // 
            this.btn_selectDirectry.Location = new System.Drawing.Point(190, 285);
            this.btn_selectDirectry.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btn_selectDirectry.Name = "btn_selectDirectry";
            this.btn_selectDirectry.Size = new System.Drawing.Size(76, 22);
            this.btn_selectDirectry.TabIndex = 6;
            this.btn_selectDirectry.Text = "出力先変更";
            this.btn_selectDirectry.UseVisualStyleBackColor = true;
            this.btn_selectDirectry.Click += new System.EventHandler(this.btn_selectDirectry_Click);
            // 
            // txt_outputFolder
            // 
            this.txt_outputFolder.Location = new System.Drawing.Point(22, 266);
            this.txt_outputFolder.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_outputFolder.Name = "txt_outputFolder";
            this.txt_outputFolder.ReadOnly = true;
            this.txt_outputFolder.Size = new System.Drawing.Size(246, 19);
            this.txt_outputFolder.TabIndex = 13;
            // 
            // txt_exCode
            // 
            this.txt_exCode.Location = new System.Drawing.Point(119, 200);
            this.txt_exCode.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_exCode.Name = "txt_exCode";
            this.txt_exCode.Size = new System.Drawing.Size(26, 19);
            this.txt_exCode.TabIndex = 5;
            this.txt_exCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_exCode_KeyPress);
            // 
            // txt_workClass
            // 
            this.txt_workClass.Location = new System.Drawing.Point(119, 143);
            this.txt_workClass.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_workClass.Name = "txt_workClass";
            this.txt_workClass.Size = new System.Drawing.Size(26, 19);
            this.txt_workClass.TabIndex = 4;
            this.txt_workClass.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_workClass_KeyPress);
            // 
            // rdobtn_ytd
            // 
            this.rdobtn_ytd.AutoSize = true;
            this.rdobtn_ytd.Location = new System.Drawing.Point(119, 113);
            this.rdobtn_ytd.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.rdobtn_ytd.Name = "rdobtn_ytd";
            this.rdobtn_ytd.Size = new System.Drawing.Size(81, 16);
            this.rdobtn_ytd.TabIndex = 3;
            this.rdobtn_ytd.TabStop = true;
            this.rdobtn_ytd.Text = "昨日の勤怠";
            this.rdobtn_ytd.UseVisualStyleBackColor = true;
            // 
            // rdobtn_today
            // 
            this.rdobtn_today.AutoSize = true;
            this.rdobtn_today.Location = new System.Drawing.Point(119, 95);
            this.rdobtn_today.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.rdobtn_today.Name = "rdobtn_today";
            this.rdobtn_today.Size = new System.Drawing.Size(81, 16);
            this.rdobtn_today.TabIndex = 2;
            this.rdobtn_today.TabStop = true;
            this.rdobtn_today.Text = "本日の勤怠";
            this.rdobtn_today.UseVisualStyleBackColor = true;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Font = new System.Drawing.Font("MS UI Gothic", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new System.Drawing.Point(119, 43);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new System.Drawing.Size(71, 21);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // label_AttendDirectry
            // 
            this.label_AttendDirectry.AutoSize = true;
            this.label_AttendDirectry.Location = new System.Drawing.Point(21, 248);
            this.label_AttendDirectry.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendDirectry.Name = "label_AttendDirectry";
            this.label_AttendDirectry.Size = new System.Drawing.Size(79, 12);
            this.label_AttendDirectry.TabIndex = 6;
            this.label_AttendDirectry.Text = "出力先　　　　：";
            // 
            // label_AttendExec
            // 
            this.label_AttendExec.AutoSize = true;
            this.label_AttendExec.Location = new System.Drawing.Point(20, 202);
            this.label_AttendExec.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendExec.Name = "label_AttendExec";
            this.label_AttendExec.Size = new System.Drawing.Size(86, 12);
            this.label_AttendExec.TabIndex = 4;
            this.label_AttendExec.Text = "例外コード　　　：";
            // 
            // label_AttendClass
            // 
            this.label_AttendClass.AutoSize = true;
            this.label_AttendClass.Location = new System.Drawing.Point(21, 146);
            this.label_AttendClass.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendClass.Name = "label_AttendClass";
            this.label_AttendClass.Size = new System.Drawing.Size(83, 12);
            this.label_AttendClass.TabIndex = 3;
            this.label_AttendClass.Text = "勤務区分　　　：";
            // 
            // label_AttendDate
            // 
            this.label_AttendDate.AutoSize = true;
            this.label_AttendDate.Location = new System.Drawing.Point(20, 97);
            this.label_AttendDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendDate.Name = "label_AttendDate";
            this.label_AttendDate.Size = new System.Drawing.Size(87, 12);
            this.label_AttendDate.TabIndex = 2;
            this.label_AttendDate.Text = "情報取得日　　：";
            // 
            // label_AttendIssueTime
            // 
            this.label_AttendIssueTime.AutoSize = true;
            this.label_AttendIssueTime.Location = new System.Drawing.Point(21, 50);
            this.label_AttendIssueTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_AttendIssueTime.Name = "label_AttendIssueTime";
            this.label_AttendIssueTime.Size = new System.Drawing.Size(83, 12);
            this.label_AttendIssueTime.TabIndex = 1;
            this.label_AttendIssueTime.Text = "発行時間　　　：";
            // 
            // label_manegeWorkAttendance
            // 
            this.label_manegeWorkAttendance.AutoSize = true;
            this.label_manegeWorkAttendance.Location = new System.Drawing.Point(15, 26);
            this.label_manegeWorkAttendance.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_manegeWorkAttendance.Name = "label_manegeWorkAttendance";
            this.label_manegeWorkAttendance.Size = new System.Drawing.Size(195, 12);
            this.label_manegeWorkAttendance.TabIndex = 0;
            this.label_manegeWorkAttendance.Text = "勤怠管理情報をCSV形式で発行します";
            // 
            // tabPage_print
            // 
            this.tabPage_print.Controls.Add(this.grpBox_printEdit);
            this.tabPage_print.Location = new System.Drawing.Point(4, 22);
            this.tabPage_print.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPage_print.Name = "tabPage_print";
            this.tabPage_print.Padding = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.tabPage_print.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_print.TabIndex = 8;
            this.tabPage_print.Text = "プリント";
            this.tabPage_print.UseVisualStyleBackColor = true;
            // 
            // grpBox_printEdit
            // 
            this.grpBox_printEdit.Controls.Add(this.chkBox_printGateClose);
            this.grpBox_printEdit.Controls.Add(this.chkBox_printGateOpen);
            this.grpBox_printEdit.Controls.Add(this.chkBox_printGateAll);
            this.grpBox_printEdit.Controls.Add(this.label_printTime);
            this.grpBox_printEdit.Controls.Add(this.label24);
            this.grpBox_printEdit.Controls.Add(this.label25);
            this.grpBox_printEdit.Controls.Add(this.label26);
            this.grpBox_printEdit.Controls.Add(this.txt_PrintMsgNotAdmission);
            this.grpBox_printEdit.Controls.Add(this.txt_PrintMsgAdmission);
            this.grpBox_printEdit.Controls.Add(this.btn_PrintSetting);
            this.grpBox_printEdit.Controls.Add(this.rdobtn_PrintFalse);
            this.grpBox_printEdit.Controls.Add(this.label_printSelectPaper);
            this.grpBox_printEdit.Controls.Add(this.rdobtn_PrintTrue);
            this.grpBox_printEdit.Controls.Add(this.label_printBasic);
            this.grpBox_printEdit.Controls.Add(this.btn_selectPrintFile);
            this.grpBox_printEdit.Controls.Add(this.label_change);
            this.grpBox_printEdit.Controls.Add(this.txt_printFilePath);
            this.grpBox_printEdit.Location = new System.Drawing.Point(5, 5);
            this.grpBox_printEdit.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.grpBox_printEdit.Name = "grpBox_printEdit";
            this.grpBox_printEdit.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.grpBox_printEdit.Size = new System.Drawing.Size(526, 343);
            this.grpBox_printEdit.TabIndex = 2;
            this.grpBox_printEdit.TabStop = false;
            this.grpBox_printEdit.Text = "プリント設定";
            // 
            // chkBox_printGateClose
            // 
            this.chkBox_printGateClose.AutoSize = true;
            this.chkBox_printGateClose.Location = new System.Drawing.Point(198, 86);
            this.chkBox_printGateClose.Name = "chkBox_printGateClose";
            this.chkBox_printGateClose.Size = new System.Drawing.Size(72, 16);
            this.chkBox_printGateClose.TabIndex = 27;
            this.chkBox_printGateClose.Text = "入場不可";
            this.chkBox_printGateClose.UseVisualStyleBackColor = true;
            this.chkBox_printGateClose.CheckedChanged += new System.EventHandler(this.chkBox_printGateClose_CheckedChanged);
            // 
            // chkBox_printGateOpen
            // 
            this.chkBox_printGateOpen.AutoSize = true;
            this.chkBox_printGateOpen.Location = new System.Drawing.Point(112, 86);
            this.chkBox_printGateOpen.Name = "chkBox_printGateOpen";
            this.chkBox_printGateOpen.Size = new System.Drawing.Size(60, 16);
            this.chkBox_printGateOpen.TabIndex = 26;
            this.chkBox_printGateOpen.Text = "入場可";
            this.chkBox_printGateOpen.UseVisualStyleBackColor = true;
            this.chkBox_printGateOpen.CheckedChanged += new System.EventHandler(this.chkBox_printGateOpen_CheckedChanged);
            // 
            // chkBox_printGateAll
            // 
            this.chkBox_printGateAll.AutoSize = true;
            this.chkBox_printGateAll.Location = new System.Drawing.Point(26, 86);
            this.chkBox_printGateAll.Name = "chkBox_printGateAll";
            this.chkBox_printGateAll.Size = new System.Drawing.Size(53, 16);
            this.chkBox_printGateAll.TabIndex = 25;
            this.chkBox_printGateAll.Text = "すべて";
            this.chkBox_printGateAll.UseVisualStyleBackColor = true;
            this.chkBox_printGateAll.CheckedChanged += new System.EventHandler(this.chkBox_printGateAll_CheckedChanged);
            // 
            // label_printTime
            // 
            this.label_printTime.AutoSize = true;
            this.label_printTime.Location = new System.Drawing.Point(13, 71);
            this.label_printTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_printTime.Name = "label_printTime";
            this.label_printTime.Size = new System.Drawing.Size(96, 12);
            this.label_printTime.TabIndex = 21;
            this.label_printTime.Text = "・発行するタイミング";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(14, 125);
            this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(92, 12);
            this.label24.TabIndex = 20;
            this.label24.Text = "・発行時メッセージ";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(36, 175);
            this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(53, 12);
            this.label25.TabIndex = 19;
            this.label25.Text = "入場不可";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(36, 142);
            this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 12);
            this.label26.TabIndex = 18;
            this.label26.Text = "入場可";
            // 
            // txt_PrintMsgNotAdmission
            // 
            this.txt_PrintMsgNotAdmission.Location = new System.Drawing.Point(107, 172);
            this.txt_PrintMsgNotAdmission.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_PrintMsgNotAdmission.Name = "txt_PrintMsgNotAdmission";
            this.txt_PrintMsgNotAdmission.Size = new System.Drawing.Size(305, 19);
            this.txt_PrintMsgNotAdmission.TabIndex = 17;
            // 
            // txt_PrintMsgAdmission
            // 
            this.txt_PrintMsgAdmission.Location = new System.Drawing.Point(107, 140);
            this.txt_PrintMsgAdmission.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.txt_PrintMsgAdmission.Name = "txt_PrintMsgAdmission";
            this.txt_PrintMsgAdmission.Size = new System.Drawing.Size(305, 19);
            this.txt_PrintMsgAdmission.TabIndex = 16;
            // 
            // btn_PrintSetting
            // 
            this.btn_PrintSetting.Location = new System.Drawing.Point(163, 292);
            this.btn_PrintSetting.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.btn_PrintSetting.Name = "btn_PrintSetting";
            this.btn_PrintSetting.Size = new System.Drawing.Size(140, 25);
            this.btn_PrintSetting.TabIndex = 4;
            this.btn_PrintSetting.Text = "変更する";
            this.btn_PrintSetting.UseVisualStyleBackColor = true;
            this.btn_PrintSetting.Click += new System.EventHandler(this.btn_PrintSetting_Click);
            // 
            // rdobtn_PrintFalse
            // 
            this.rdobtn_PrintFalse.AutoSize = true;
            this.rdobtn_PrintFalse.Location = new System.Drawing.Point(119, 40);
            this.rdobtn_PrintFalse.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.rdobtn_PrintFalse.Name = "rdobtn_PrintFalse";
            this.rdobtn_PrintFalse.Size = new System.Drawing.Size(45, 16);
            this.rdobtn_PrintFalse.TabIndex = 1;
            this.rdobtn_PrintFalse.TabStop = true;
            this.rdobtn_PrintFalse.Text = "OFF";
            this.rdobtn_PrintFalse.UseVisualStyleBackColor = true;
            this.rdobtn_PrintFalse.CheckedChanged += new System.EventHandler(this.rdobtn_PrintFalse_CheckedChanged);
            // 
            // label_printSelectPaper
            // 
            this.label_printSelectPaper.AutoSize = true;
            this.label_printSelectPaper.Location = new System.Drawing.Point(15, 224);
            this.label_printSelectPaper.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_printSelectPaper.Name = "label_printSelectPaper";
            this.label_printSelectPaper.Size = new System.Drawing.Size(209, 12);
            this.label_printSelectPaper.TabIndex = 8;
            this.label_printSelectPaper.Text = "・用紙に合ったレイアウトを選択してください。";
            // 
            // rdobtn_PrintTrue
            // 
            this.rdobtn_PrintTrue.AutoSize = true;
            this.rdobtn_PrintTrue.Location = new System.Drawing.Point(26, 40);
            this.rdobtn_PrintTrue.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.rdobtn_PrintTrue.Name = "rdobtn_PrintTrue";
            this.rdobtn_PrintTrue.Size = new System.Drawing.Size(39, 16);
            this.rdobtn_PrintTrue.TabIndex = 0;
            this.rdobtn_PrintTrue.TabStop = true;
            this.rdobtn_PrintTrue.Text = "ON";
            this.rdobtn_PrintTrue.UseVisualStyleBackColor = true;
            this.rdobtn_PrintTrue.CheckedChanged += new System.EventHandler(this.rdobtn_PrintTrue_CheckedChanged);
            // 
            // label_printBasic
            // 
            this.label_printBasic.AutoSize = true;
            this.label_printBasic.Location = new System.Drawing.Point(37, 236);
            this.label_printBasic.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_printBasic.Name = "label_printBasic";
            this.label_printBasic.Size = new System.Drawing.Size(282, 12);
            this.label_printBasic.TabIndex = 7;
            this.label_printBasic.Text = "基本レイアウト：日時・氏名・ID・温度・マスク有無・端末No.";
            // 
            // btn_selectPrintFile
            // 
            this.btn_selectPrintFile.Location = new System.Drawing.Point(426, 254);
            this.btn_selectPrintFile.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.btn_selectPrintFile.Name = "btn_selectPrintFile";
            this.btn_selectPrintFile.Size = new System.Drawing.Size(87, 19);
            this.btn_selectPrintFile.TabIndex = 3;
            this.btn_selectPrintFile.Text = "変更する";
            this.btn_selectPrintFile.UseVisualStyleBackColor = true;
            this.btn_selectPrintFile.Click += new System.EventHandler(this.btn_selectPrintFile_Click);
            // 
            // label_change
            // 
            this.label_change.AutoSize = true;
            this.label_change.Location = new System.Drawing.Point(13, 23);
            this.label_change.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_change.Name = "label_change";
            this.label_change.Size = new System.Drawing.Size(76, 12);
            this.label_change.TabIndex = 5;
            this.label_change.Text = "・発行切り替え";
            // 
            // txt_printFilePath
            // 
            this.txt_printFilePath.Location = new System.Drawing.Point(28, 254);
            this.txt_printFilePath.Margin = new System.Windows.Forms.Padding(2, 1, 2, 1);
            this.txt_printFilePath.Name = "txt_printFilePath";
            this.txt_printFilePath.ReadOnly = true;
            this.txt_printFilePath.Size = new System.Drawing.Size(394, 19);
            this.txt_printFilePath.TabIndex = 2;
            // 
            // tabPage_warningLight
            // 
            this.tabPage_warningLight.Controls.Add(this.btn_settingLightAlert);
            this.tabPage_warningLight.Controls.Add(this.grpBox_lightAlert);
            this.tabPage_warningLight.Controls.Add(this.groupBox9);
            this.tabPage_warningLight.Location = new System.Drawing.Point(4, 22);
            this.tabPage_warningLight.Name = "tabPage_warningLight";
            this.tabPage_warningLight.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_warningLight.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_warningLight.TabIndex = 9;
            this.tabPage_warningLight.Text = "警告灯";
            this.tabPage_warningLight.UseVisualStyleBackColor = true;
            // 
            // btn_settingLightAlert
            // 
            this.btn_settingLightAlert.Location = new System.Drawing.Point(423, 385);
            this.btn_settingLightAlert.Margin = new System.Windows.Forms.Padding(2);
            this.btn_settingLightAlert.Name = "btn_settingLightAlert";
            this.btn_settingLightAlert.Size = new System.Drawing.Size(120, 22);
            this.btn_settingLightAlert.TabIndex = 30;
            this.btn_settingLightAlert.Text = "変更する";
            this.btn_settingLightAlert.UseVisualStyleBackColor = true;
            this.btn_settingLightAlert.Click += new System.EventHandler(this.btn_settingLightAlert_Click);
            // 
            // grpBox_lightAlert
            // 
            this.grpBox_lightAlert.Controls.Add(this.groupBox11);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceBlackList);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceBlackList);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerBlackList);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerBlackList);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceFever);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceFever);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerFever);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerFever);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceNoMask);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceNoMask);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerNoMask);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerNoMask);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceStranger);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceStranger);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerStranger);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerStranger);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceGateClose);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceGateClose);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerGateClose);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerGateClose);
            this.grpBox_lightAlert.Controls.Add(this.txt_voiceGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_voiceGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.txt_buzzerGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.chkBox_buzzerGateOpen);
            this.grpBox_lightAlert.Controls.Add(this.label34);
            this.grpBox_lightAlert.Controls.Add(this.label33);
            this.grpBox_lightAlert.Controls.Add(this.label32);
            this.grpBox_lightAlert.Controls.Add(this.label31);
            this.grpBox_lightAlert.Controls.Add(this.label30);
            this.grpBox_lightAlert.Controls.Add(this.label29);
            this.grpBox_lightAlert.Location = new System.Drawing.Point(5, 113);
            this.grpBox_lightAlert.Margin = new System.Windows.Forms.Padding(2);
            this.grpBox_lightAlert.Name = "grpBox_lightAlert";
            this.grpBox_lightAlert.Padding = new System.Windows.Forms.Padding(2);
            this.grpBox_lightAlert.Size = new System.Drawing.Size(538, 268);
            this.grpBox_lightAlert.TabIndex = 29;
            this.grpBox_lightAlert.TabStop = false;
            this.grpBox_lightAlert.Text = "発報条件設定";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.label38);
            this.groupBox11.Controls.Add(this.txt_alertOrder);
            this.groupBox11.Controls.Add(this.label37);
            this.groupBox11.Location = new System.Drawing.Point(15, 201);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox11.Size = new System.Drawing.Size(506, 52);
            this.groupBox11.TabIndex = 26;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "詳細設定";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(88, 26);
            this.label38.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(86, 12);
            this.label38.TabIndex = 27;
            this.label38.Text = "※半角数字のみ";
            // 
            // txt_alertOrder
            // 
            this.txt_alertOrder.Location = new System.Drawing.Point(9, 24);
            this.txt_alertOrder.Margin = new System.Windows.Forms.Padding(2);
            this.txt_alertOrder.MaxLength = 6;
            this.txt_alertOrder.Name = "txt_alertOrder";
            this.txt_alertOrder.Size = new System.Drawing.Size(76, 19);
            this.txt_alertOrder.TabIndex = 26;
            this.txt_alertOrder.Text = "612345";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(4, 12);
            this.label37.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(411, 12);
            this.label37.TabIndex = 0;
            this.label37.Text = "複数の発報条件を設定する場合は、優先順位を指定してください　（入力例：612345）";
            // 
            // txt_voiceBlackList
            // 
            this.txt_voiceBlackList.Location = new System.Drawing.Point(430, 167);
            this.txt_voiceBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceBlackList.Name = "txt_voiceBlackList";
            this.txt_voiceBlackList.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceBlackList.TabIndex = 25;
            this.txt_voiceBlackList.Text = "x1xxxxx0";
            // 
            // chkBox_voiceBlackList
            // 
            this.chkBox_voiceBlackList.AutoSize = true;
            this.chkBox_voiceBlackList.Location = new System.Drawing.Point(354, 169);
            this.chkBox_voiceBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceBlackList.Name = "chkBox_voiceBlackList";
            this.chkBox_voiceBlackList.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceBlackList.TabIndex = 24;
            this.chkBox_voiceBlackList.Text = "音声再生";
            this.chkBox_voiceBlackList.UseVisualStyleBackColor = true;
            this.chkBox_voiceBlackList.CheckedChanged += new System.EventHandler(this.chkBox_voiceBlackList_CheckedChanged);
            // 
            // txt_buzzerBlackList
            // 
            this.txt_buzzerBlackList.Location = new System.Drawing.Point(233, 168);
            this.txt_buzzerBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerBlackList.Name = "txt_buzzerBlackList";
            this.txt_buzzerBlackList.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerBlackList.TabIndex = 23;
            this.txt_buzzerBlackList.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerBlackList
            // 
            this.chkBox_buzzerBlackList.AutoSize = true;
            this.chkBox_buzzerBlackList.Location = new System.Drawing.Point(134, 170);
            this.chkBox_buzzerBlackList.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerBlackList.Name = "chkBox_buzzerBlackList";
            this.chkBox_buzzerBlackList.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerBlackList.TabIndex = 22;
            this.chkBox_buzzerBlackList.Text = "表示灯・ブザー";
            this.chkBox_buzzerBlackList.UseVisualStyleBackColor = true;
            this.chkBox_buzzerBlackList.CheckedChanged += new System.EventHandler(this.chkBox_buzzerBlackList_CheckedChanged);
            // 
            // txt_voiceFever
            // 
            this.txt_voiceFever.Location = new System.Drawing.Point(430, 136);
            this.txt_voiceFever.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceFever.Name = "txt_voiceFever";
            this.txt_voiceFever.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceFever.TabIndex = 21;
            this.txt_voiceFever.Text = "x1xxxxx0";
            // 
            // chkBox_voiceFever
            // 
            this.chkBox_voiceFever.AutoSize = true;
            this.chkBox_voiceFever.Location = new System.Drawing.Point(354, 137);
            this.chkBox_voiceFever.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceFever.Name = "chkBox_voiceFever";
            this.chkBox_voiceFever.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceFever.TabIndex = 20;
            this.chkBox_voiceFever.Text = "音声再生";
            this.chkBox_voiceFever.UseVisualStyleBackColor = true;
            this.chkBox_voiceFever.CheckedChanged += new System.EventHandler(this.chkBox_voiceFever_CheckedChanged);
            // 
            // txt_buzzerFever
            // 
            this.txt_buzzerFever.Location = new System.Drawing.Point(233, 136);
            this.txt_buzzerFever.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerFever.Name = "txt_buzzerFever";
            this.txt_buzzerFever.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerFever.TabIndex = 23;
            this.txt_buzzerFever.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerFever
            // 
            this.chkBox_buzzerFever.AutoSize = true;
            this.chkBox_buzzerFever.Location = new System.Drawing.Point(134, 138);
            this.chkBox_buzzerFever.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerFever.Name = "chkBox_buzzerFever";
            this.chkBox_buzzerFever.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerFever.TabIndex = 19;
            this.chkBox_buzzerFever.Text = "表示灯・ブザー";
            this.chkBox_buzzerFever.UseVisualStyleBackColor = true;
            this.chkBox_buzzerFever.CheckedChanged += new System.EventHandler(this.chkBox_buzzerFever_CheckedChanged);
            // 
            // txt_voiceNoMask
            // 
            this.txt_voiceNoMask.Location = new System.Drawing.Point(430, 106);
            this.txt_voiceNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceNoMask.Name = "txt_voiceNoMask";
            this.txt_voiceNoMask.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceNoMask.TabIndex = 18;
            this.txt_voiceNoMask.Text = "x1xxxxx0";
            // 
            // chkBox_voiceNoMask
            // 
            this.chkBox_voiceNoMask.AutoSize = true;
            this.chkBox_voiceNoMask.Location = new System.Drawing.Point(354, 108);
            this.chkBox_voiceNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceNoMask.Name = "chkBox_voiceNoMask";
            this.chkBox_voiceNoMask.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceNoMask.TabIndex = 17;
            this.chkBox_voiceNoMask.Text = "音声再生";
            this.chkBox_voiceNoMask.UseVisualStyleBackColor = true;
            this.chkBox_voiceNoMask.CheckedChanged += new System.EventHandler(this.chkBox_voiceNoMask_CheckedChanged);
            // 
            // txt_buzzerNoMask
            // 
            this.txt_buzzerNoMask.Location = new System.Drawing.Point(233, 107);
            this.txt_buzzerNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerNoMask.Name = "txt_buzzerNoMask";
            this.txt_buzzerNoMask.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerNoMask.TabIndex = 16;
            this.txt_buzzerNoMask.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerNoMask
            // 
            this.chkBox_buzzerNoMask.AutoSize = true;
            this.chkBox_buzzerNoMask.Location = new System.Drawing.Point(134, 109);
            this.chkBox_buzzerNoMask.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerNoMask.Name = "chkBox_buzzerNoMask";
            this.chkBox_buzzerNoMask.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerNoMask.TabIndex = 15;
            this.chkBox_buzzerNoMask.Text = "表示灯・ブザー";
            this.chkBox_buzzerNoMask.UseVisualStyleBackColor = true;
            this.chkBox_buzzerNoMask.CheckedChanged += new System.EventHandler(this.chkBox_buzzerNoMask_CheckedChanged);
            // 
            // txt_voiceStranger
            // 
            this.txt_voiceStranger.Location = new System.Drawing.Point(430, 77);
            this.txt_voiceStranger.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceStranger.Name = "txt_voiceStranger";
            this.txt_voiceStranger.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceStranger.TabIndex = 14;
            this.txt_voiceStranger.Text = "x1xxxxx0";
            // 
            // chkBox_voiceStranger
            // 
            this.chkBox_voiceStranger.AutoSize = true;
            this.chkBox_voiceStranger.Location = new System.Drawing.Point(354, 79);
            this.chkBox_voiceStranger.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceStranger.Name = "chkBox_voiceStranger";
            this.chkBox_voiceStranger.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceStranger.TabIndex = 13;
            this.chkBox_voiceStranger.Text = "音声再生";
            this.chkBox_voiceStranger.UseVisualStyleBackColor = true;
            this.chkBox_voiceStranger.CheckedChanged += new System.EventHandler(this.chkBox_voiceStranger_CheckedChanged);
            // 
            // txt_buzzerStranger
            // 
            this.txt_buzzerStranger.Location = new System.Drawing.Point(233, 78);
            this.txt_buzzerStranger.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerStranger.Name = "txt_buzzerStranger";
            this.txt_buzzerStranger.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerStranger.TabIndex = 12;
            this.txt_buzzerStranger.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerStranger
            // 
            this.chkBox_buzzerStranger.AutoSize = true;
            this.chkBox_buzzerStranger.Location = new System.Drawing.Point(134, 80);
            this.chkBox_buzzerStranger.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerStranger.Name = "chkBox_buzzerStranger";
            this.chkBox_buzzerStranger.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerStranger.TabIndex = 11;
            this.chkBox_buzzerStranger.Text = "表示灯・ブザー";
            this.chkBox_buzzerStranger.UseVisualStyleBackColor = true;
            this.chkBox_buzzerStranger.CheckedChanged += new System.EventHandler(this.chkBox_buzzerStranger_CheckedChanged);
            // 
            // txt_voiceGateClose
            // 
            this.txt_voiceGateClose.Location = new System.Drawing.Point(430, 48);
            this.txt_voiceGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceGateClose.Name = "txt_voiceGateClose";
            this.txt_voiceGateClose.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceGateClose.TabIndex = 10;
            this.txt_voiceGateClose.Text = "x1xxxxx0";
            // 
            // chkBox_voiceGateClose
            // 
            this.chkBox_voiceGateClose.AutoSize = true;
            this.chkBox_voiceGateClose.Location = new System.Drawing.Point(354, 49);
            this.chkBox_voiceGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceGateClose.Name = "chkBox_voiceGateClose";
            this.chkBox_voiceGateClose.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceGateClose.TabIndex = 9;
            this.chkBox_voiceGateClose.Text = "音声再生";
            this.chkBox_voiceGateClose.UseVisualStyleBackColor = true;
            this.chkBox_voiceGateClose.CheckedChanged += new System.EventHandler(this.chkBox_voiceGateClose_CheckedChanged);
            // 
            // txt_buzzerGateClose
            // 
            this.txt_buzzerGateClose.Location = new System.Drawing.Point(233, 48);
            this.txt_buzzerGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerGateClose.Name = "txt_buzzerGateClose";
            this.txt_buzzerGateClose.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerGateClose.TabIndex = 8;
            this.txt_buzzerGateClose.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerGateClose
            // 
            this.chkBox_buzzerGateClose.AutoSize = true;
            this.chkBox_buzzerGateClose.Location = new System.Drawing.Point(134, 50);
            this.chkBox_buzzerGateClose.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerGateClose.Name = "chkBox_buzzerGateClose";
            this.chkBox_buzzerGateClose.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerGateClose.TabIndex = 7;
            this.chkBox_buzzerGateClose.Text = "表示灯・ブザー";
            this.chkBox_buzzerGateClose.UseVisualStyleBackColor = true;
            this.chkBox_buzzerGateClose.CheckedChanged += new System.EventHandler(this.chkBox_buzzerGateClose_CheckedChanged);
            // 
            // txt_voiceGateOpen
            // 
            this.txt_voiceGateOpen.Location = new System.Drawing.Point(430, 18);
            this.txt_voiceGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.txt_voiceGateOpen.Name = "txt_voiceGateOpen";
            this.txt_voiceGateOpen.Size = new System.Drawing.Size(66, 19);
            this.txt_voiceGateOpen.TabIndex = 6;
            this.txt_voiceGateOpen.Text = "x1xxxxx0";
            // 
            // chkBox_voiceGateOpen
            // 
            this.chkBox_voiceGateOpen.AutoSize = true;
            this.chkBox_voiceGateOpen.Location = new System.Drawing.Point(354, 20);
            this.chkBox_voiceGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_voiceGateOpen.Name = "chkBox_voiceGateOpen";
            this.chkBox_voiceGateOpen.Size = new System.Drawing.Size(72, 16);
            this.chkBox_voiceGateOpen.TabIndex = 5;
            this.chkBox_voiceGateOpen.Text = "音声再生";
            this.chkBox_voiceGateOpen.UseVisualStyleBackColor = true;
            this.chkBox_voiceGateOpen.CheckedChanged += new System.EventHandler(this.chkBox_voiceGateOpen_CheckedChanged);
            // 
            // txt_buzzerGateOpen
            // 
            this.txt_buzzerGateOpen.Location = new System.Drawing.Point(233, 20);
            this.txt_buzzerGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.txt_buzzerGateOpen.Name = "txt_buzzerGateOpen";
            this.txt_buzzerGateOpen.Size = new System.Drawing.Size(66, 19);
            this.txt_buzzerGateOpen.TabIndex = 4;
            this.txt_buzzerGateOpen.Text = "x1xxxxx0";
            // 
            // chkBox_buzzerGateOpen
            // 
            this.chkBox_buzzerGateOpen.AutoSize = true;
            this.chkBox_buzzerGateOpen.Location = new System.Drawing.Point(134, 21);
            this.chkBox_buzzerGateOpen.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_buzzerGateOpen.Name = "chkBox_buzzerGateOpen";
            this.chkBox_buzzerGateOpen.Size = new System.Drawing.Size(95, 16);
            this.chkBox_buzzerGateOpen.TabIndex = 3;
            this.chkBox_buzzerGateOpen.Text = "表示灯・ブザー";
            this.chkBox_buzzerGateOpen.UseVisualStyleBackColor = true;
            this.chkBox_buzzerGateOpen.CheckedChanged += new System.EventHandler(this.chkBox_buzzerGateOpen_CheckedChanged);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(13, 170);
            this.label34.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(83, 12);
            this.label34.TabIndex = 5;
            this.label34.Text = "６ ： ブラックリスト";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(13, 139);
            this.label33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(63, 12);
            this.label33.TabIndex = 4;
            this.label33.Text = "５ ： 発熱者";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(13, 110);
            this.label32.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(89, 12);
            this.label32.TabIndex = 3;
            this.label32.Text = "４ ： マスク未着用";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(13, 81);
            this.label31.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(75, 12);
            this.label31.TabIndex = 2;
            this.label31.Text = "３ ： 未登録者";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(13, 51);
            this.label30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(63, 12);
            this.label30.TabIndex = 1;
            this.label30.Text = "２ ： 入場×";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(13, 23);
            this.label29.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(63, 12);
            this.label29.TabIndex = 0;
            this.label29.Text = "１ ： 入場〇";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.label_testResult);
            this.groupBox9.Controls.Add(this.label35);
            this.groupBox9.Controls.Add(this.btn_connectLight);
            this.groupBox9.Controls.Add(this.label28);
            this.groupBox9.Controls.Add(this.txt_lightIPAddrr);
            this.groupBox9.Controls.Add(this.label27);
            this.groupBox9.Controls.Add(this.chkBox_light);
            this.groupBox9.Location = new System.Drawing.Point(5, 5);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox9.Size = new System.Drawing.Size(538, 103);
            this.groupBox9.TabIndex = 28;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "基本設定";
            // 
            // label_testResult
            // 
            this.label_testResult.AutoSize = true;
            this.label_testResult.Location = new System.Drawing.Point(326, 74);
            this.label_testResult.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_testResult.Name = "label_testResult";
            this.label_testResult.Size = new System.Drawing.Size(17, 12);
            this.label_testResult.TabIndex = 6;
            this.label_testResult.Text = "--";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(253, 74);
            this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(69, 12);
            this.label35.TabIndex = 5;
            this.label35.Text = "テスト結果　：";
            // 
            // btn_connectLight
            // 
            this.btn_connectLight.Location = new System.Drawing.Point(134, 69);
            this.btn_connectLight.Margin = new System.Windows.Forms.Padding(2);
            this.btn_connectLight.Name = "btn_connectLight";
            this.btn_connectLight.Size = new System.Drawing.Size(95, 22);
            this.btn_connectLight.TabIndex = 2;
            this.btn_connectLight.Text = "実行";
            this.btn_connectLight.UseVisualStyleBackColor = true;
            this.btn_connectLight.Click += new System.EventHandler(this.btn_connectLight_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 74);
            this.label28.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(55, 12);
            this.label28.TabIndex = 3;
            this.label28.Text = "接続テスト";
            // 
            // txt_lightIPAddrr
            // 
            this.txt_lightIPAddrr.Location = new System.Drawing.Point(134, 42);
            this.txt_lightIPAddrr.Margin = new System.Windows.Forms.Padding(2);
            this.txt_lightIPAddrr.Name = "txt_lightIPAddrr";
            this.txt_lightIPAddrr.Size = new System.Drawing.Size(95, 19);
            this.txt_lightIPAddrr.TabIndex = 1;
            this.txt_lightIPAddrr.Text = "192.168.1.10";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 44);
            this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(111, 12);
            this.label27.TabIndex = 1;
            this.label27.Text = "警告灯接続IPアドレス";
            // 
            // chkBox_light
            // 
            this.chkBox_light.AutoSize = true;
            this.chkBox_light.Location = new System.Drawing.Point(12, 14);
            this.chkBox_light.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_light.Name = "chkBox_light";
            this.chkBox_light.Size = new System.Drawing.Size(112, 16);
            this.chkBox_light.TabIndex = 0;
            this.chkBox_light.Text = "警告灯を連動する";
            this.chkBox_light.UseVisualStyleBackColor = true;
            this.chkBox_light.CheckedChanged += new System.EventHandler(this.chkBox_light_CheckedChanged);
            // 
            // tabPage_logExport
            // 
            this.tabPage_logExport.Controls.Add(this.grpBox_logConditions);
            this.tabPage_logExport.Location = new System.Drawing.Point(4, 22);
            this.tabPage_logExport.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage_logExport.Name = "tabPage_logExport";
            this.tabPage_logExport.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage_logExport.Size = new System.Drawing.Size(1007, 696);
            this.tabPage_logExport.TabIndex = 10;
            this.tabPage_logExport.Text = "ログ出力";
            this.tabPage_logExport.UseVisualStyleBackColor = true;
            // 
            // grpBox_logConditions
            // 
            this.grpBox_logConditions.Controls.Add(this.label_datetime);
            this.grpBox_logConditions.Controls.Add(this.radioBtn_todayLog);
            this.grpBox_logConditions.Controls.Add(this.radioBtn_yesterdayLog);
            this.grpBox_logConditions.Controls.Add(this.label_getLogDate);
            this.grpBox_logConditions.Controls.Add(this.label_outputTime);
            this.grpBox_logConditions.Controls.Add(this.chkBox_addPhoto);
            this.grpBox_logConditions.Controls.Add(this.btn_settingOutputLog);
            this.grpBox_logConditions.Controls.Add(this.btn_settingDirectry);
            this.grpBox_logConditions.Controls.Add(this.txt_logExportDirectry);
            this.grpBox_logConditions.Controls.Add(this.label_exportLogDirectry);
            this.grpBox_logConditions.Controls.Add(this.dateTimePicker_outputTime);
            this.grpBox_logConditions.Location = new System.Drawing.Point(4, 4);
            this.grpBox_logConditions.Margin = new System.Windows.Forms.Padding(2);
            this.grpBox_logConditions.Name = "grpBox_logConditions";
            this.grpBox_logConditions.Padding = new System.Windows.Forms.Padding(2);
            this.grpBox_logConditions.Size = new System.Drawing.Size(540, 182);
            this.grpBox_logConditions.TabIndex = 1;
            this.grpBox_logConditions.TabStop = false;
            this.grpBox_logConditions.Text = "出力条件";
            // 
            // label_datetime
            // 
            this.label_datetime.AutoSize = true;
            this.label_datetime.Location = new System.Drawing.Point(10, 62);
            this.label_datetime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_datetime.Name = "label_datetime";
            this.label_datetime.Size = new System.Drawing.Size(85, 12);
            this.label_datetime.TabIndex = 23;
            this.label_datetime.Text = "(00:00 ～ 23:59)";
            // 
            // radioBtn_todayLog
            // 
            this.radioBtn_todayLog.AutoSize = true;
            this.radioBtn_todayLog.Location = new System.Drawing.Point(106, 50);
            this.radioBtn_todayLog.Margin = new System.Windows.Forms.Padding(2);
            this.radioBtn_todayLog.Name = "radioBtn_todayLog";
            this.radioBtn_todayLog.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_todayLog.TabIndex = 22;
            this.radioBtn_todayLog.TabStop = true;
            this.radioBtn_todayLog.Text = "本日";
            this.radioBtn_todayLog.UseVisualStyleBackColor = true;
            this.radioBtn_todayLog.CheckedChanged += new System.EventHandler(this.radioBtn_todayLog_CheckedChanged);
            // 
            // radioBtn_yesterdayLog
            // 
            this.radioBtn_yesterdayLog.AutoSize = true;
            this.radioBtn_yesterdayLog.Location = new System.Drawing.Point(173, 50);
            this.radioBtn_yesterdayLog.Margin = new System.Windows.Forms.Padding(2);
            this.radioBtn_yesterdayLog.Name = "radioBtn_yesterdayLog";
            this.radioBtn_yesterdayLog.Size = new System.Drawing.Size(47, 16);
            this.radioBtn_yesterdayLog.TabIndex = 21;
            this.radioBtn_yesterdayLog.TabStop = true;
            this.radioBtn_yesterdayLog.Text = "昨日";
            this.radioBtn_yesterdayLog.UseVisualStyleBackColor = true;
            this.radioBtn_yesterdayLog.CheckedChanged += new System.EventHandler(this.radioBtn_yesterdayLog_CheckedChanged);
            // 
            // label_getLogDate
            // 
            this.label_getLogDate.AutoSize = true;
            this.label_getLogDate.Location = new System.Drawing.Point(10, 50);
            this.label_getLogDate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_getLogDate.Name = "label_getLogDate";
            this.label_getLogDate.Size = new System.Drawing.Size(65, 12);
            this.label_getLogDate.TabIndex = 20;
            this.label_getLogDate.Text = "情報取得日";
            // 
            // label_outputTime
            // 
            this.label_outputTime.AutoSize = true;
            this.label_outputTime.Location = new System.Drawing.Point(10, 24);
            this.label_outputTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_outputTime.Name = "label_outputTime";
            this.label_outputTime.Size = new System.Drawing.Size(53, 12);
            this.label_outputTime.TabIndex = 19;
            this.label_outputTime.Text = "発行時刻";
            // 
            // chkBox_addPhoto
            // 
            this.chkBox_addPhoto.AutoSize = true;
            this.chkBox_addPhoto.Location = new System.Drawing.Point(12, 88);
            this.chkBox_addPhoto.Margin = new System.Windows.Forms.Padding(2);
            this.chkBox_addPhoto.Name = "chkBox_addPhoto";
            this.chkBox_addPhoto.Size = new System.Drawing.Size(79, 16);
            this.chkBox_addPhoto.TabIndex = 17;
            this.chkBox_addPhoto.Text = "画像を含む";
            this.chkBox_addPhoto.UseVisualStyleBackColor = true;
            // 
            // btn_settingOutputLog
            // 
            this.btn_settingOutputLog.Location = new System.Drawing.Point(201, 146);
            this.btn_settingOutputLog.Margin = new System.Windows.Forms.Padding(2);
            this.btn_settingOutputLog.Name = "btn_settingOutputLog";
            this.btn_settingOutputLog.Size = new System.Drawing.Size(111, 24);
            this.btn_settingOutputLog.TabIndex = 18;
            this.btn_settingOutputLog.Text = "変更する";
            this.btn_settingOutputLog.UseVisualStyleBackColor = true;
            this.btn_settingOutputLog.Click += new System.EventHandler(this.btn_settingOutputLog_Click);
            // 
            // btn_settingDirectry
            // 
            this.btn_settingDirectry.Location = new System.Drawing.Point(447, 112);
            this.btn_settingDirectry.Margin = new System.Windows.Forms.Padding(2);
            this.btn_settingDirectry.Name = "btn_settingDirectry";
            this.btn_settingDirectry.Size = new System.Drawing.Size(83, 20);
            this.btn_settingDirectry.TabIndex = 16;
            this.btn_settingDirectry.Text = "変更する";
            this.btn_settingDirectry.UseVisualStyleBackColor = true;
            this.btn_settingDirectry.Click += new System.EventHandler(this.btn_settingDirectry_Click);
            // 
            // txt_logExportDirectry
            // 
            this.txt_logExportDirectry.Location = new System.Drawing.Point(106, 113);
            this.txt_logExportDirectry.Margin = new System.Windows.Forms.Padding(2);
            this.txt_logExportDirectry.Name = "txt_logExportDirectry";
            this.txt_logExportDirectry.Size = new System.Drawing.Size(337, 19);
            this.txt_logExportDirectry.TabIndex = 15;
            // 
            // label_exportLogDirectry
            // 
            this.label_exportLogDirectry.AutoSize = true;
            this.label_exportLogDirectry.Location = new System.Drawing.Point(10, 116);
            this.label_exportLogDirectry.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_exportLogDirectry.Name = "label_exportLogDirectry";
            this.label_exportLogDirectry.Size = new System.Drawing.Size(41, 12);
            this.label_exportLogDirectry.TabIndex = 16;
            this.label_exportLogDirectry.Text = "出力先";
            // 
            // dateTimePicker_outputTime
            // 
            this.dateTimePicker_outputTime.CustomFormat = "HH:mm";
            this.dateTimePicker_outputTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker_outputTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker_outputTime.Location = new System.Drawing.Point(106, 19);
            this.dateTimePicker_outputTime.Margin = new System.Windows.Forms.Padding(1);
            this.dateTimePicker_outputTime.Name = "dateTimePicker_outputTime";
            this.dateTimePicker_outputTime.ShowUpDown = true;
            this.dateTimePicker_outputTime.Size = new System.Drawing.Size(69, 19);
            this.dateTimePicker_outputTime.TabIndex = 4;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // UserCtrl_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.tabControl1);
            this.Name = "UserCtrl_Settings";
            this.Size = new System.Drawing.Size(1015, 722);
            this.Load += new System.EventHandler(this.UserCtrl_Settings_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_Basic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CamSetting)).EndInit();
            this.tabPage_Dashboard.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage_UpFirm.ResumeLayout(false);
            this.tabPage_UpFirm.PerformLayout();
            this.devSys.ResumeLayout(false);
            this.devSys.PerformLayout();
            this.tabPage_Fever.ResumeLayout(false);
            this.tabPage_Fever.PerformLayout();
            this.setTemp2.ResumeLayout(false);
            this.setTemp2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormLow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.temp_NormHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempCompensation)).EndInit();
            this.setTemp1.ResumeLayout(false);
            this.setTemp1.PerformLayout();
            this.setTemp3.ResumeLayout(false);
            this.setTemp3.PerformLayout();
            this.tabPage_Disp.ResumeLayout(false);
            this.tabPage_Disp.PerformLayout();
            this.setDisplay.ResumeLayout(false);
            this.setDisplay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.afterLogo)).EndInit();
            this.tabPage_AudioGuide.ResumeLayout(false);
            this.tabPage_AudioGuide.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_SpeechMsgList)).EndInit();
            this.changeLicenseTab.ResumeLayout(false);
            this.license_groupBox.ResumeLayout(false);
            this.license_groupBox.PerformLayout();
            this.settingMailTab.ResumeLayout(false);
            this.settingMailTab.PerformLayout();
            this.smtpSettingGroupBox.ResumeLayout(false);
            this.smtpSettingGroupBox.PerformLayout();
            this.toAddressSettingGroupBox.ResumeLayout(false);
            this.toAddressSettingGroupBox.PerformLayout();
            this.tabPage_login.ResumeLayout(false);
            this.grpBox_loginPwd.ResumeLayout(false);
            this.grpBox_loginPwd.PerformLayout();
            this.tabPage_attendanceCSV.ResumeLayout(false);
            this.grpbox_attendence.ResumeLayout(false);
            this.grpbox_attendence.PerformLayout();
            this.tabPage_print.ResumeLayout(false);
            this.grpBox_printEdit.ResumeLayout(false);
            this.grpBox_printEdit.PerformLayout();
            this.tabPage_warningLight.ResumeLayout(false);
            this.grpBox_lightAlert.ResumeLayout(false);
            this.grpBox_lightAlert.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.tabPage_logExport.ResumeLayout(false);
            this.grpBox_logConditions.ResumeLayout(false);
            this.grpBox_logConditions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage_Basic;
        private System.Windows.Forms.DataGridView CamSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn ch;
        private System.Windows.Forms.DataGridViewTextBoxColumn CamName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Login;
        private System.Windows.Forms.DataGridViewTextBoxColumn IPAdrs;
        private System.Windows.Forms.DataGridViewTextBoxColumn CamPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn HTTPPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn User;
        private System.Windows.Forms.DataGridViewTextBoxColumn passwd;
        private System.Windows.Forms.Button btn_UpdateBasic;
        private System.Windows.Forms.TabPage tabPage_Dashboard;
        private System.Windows.Forms.Button btn_SaveDashboard;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox dspOnAlert_Mask;
        private System.Windows.Forms.CheckBox dspOnAlert_Temp;
        private System.Windows.Forms.CheckBox dspOnAlert_Face;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox dspOnRecog_Group;
        private System.Windows.Forms.CheckBox dspOnRecog_Gate;
        private System.Windows.Forms.CheckBox dspOnRecog_Mask;
        private System.Windows.Forms.CheckBox dspOnRecog_Temp;
        private System.Windows.Forms.CheckBox dspOnRecog_UserName;
        private System.Windows.Forms.CheckBox dspOnRecog_Date;
        private System.Windows.Forms.TabPage tabPage_UpFirm;
        private System.Windows.Forms.GroupBox devSys;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_TimeZone;
        private System.Windows.Forms.Button doUpgrade;
        private System.Windows.Forms.TextBox textParamSet;
        private System.Windows.Forms.TextBox textFirmPath;
        private System.Windows.Forms.TextBox textParamGet;
        private System.Windows.Forms.Label label_upgradeState;
        private System.Windows.Forms.Button getConfigParam;
        private System.Windows.Forms.ProgressBar progressBar_upGrade;
        private System.Windows.Forms.Button setConfigParam;
        private System.Windows.Forms.Button FactoryReset;
        private System.Windows.Forms.Button SyncPcTime;
        private System.Windows.Forms.Label lblVerInfo;
        private System.Windows.Forms.ComboBox upFirmSel;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage_Fever;
        private System.Windows.Forms.Button btn_AbnormalTempTrial;
        private System.Windows.Forms.GroupBox setTemp2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown temp_NormLow;
        private System.Windows.Forms.NumericUpDown temp_NormHigh;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown tempCompensation;
        private System.Windows.Forms.Button btn_NormalTempTrial;
        private System.Windows.Forms.TextBox text_AbNormSpeak;
        private System.Windows.Forms.GroupBox setTemp1;
        private System.Windows.Forms.CheckBox use_TempDetect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton radio_RecogOnly;
        private System.Windows.Forms.RadioButton radio_DenyAbNorm;
        private System.Windows.Forms.CheckBox chk_useAbNormSpeak;
        private System.Windows.Forms.Button btn_UpdateBodyTempWithOthers;
        private System.Windows.Forms.ComboBox cb_TempCamSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox text_NormalSpeak;
        private System.Windows.Forms.GroupBox setTemp3;
        private System.Windows.Forms.TextBox text_AbNormDisp;
        private System.Windows.Forms.CheckBox chk_AbNormDisp;
        private System.Windows.Forms.TextBox text_NormalDisp;
        private System.Windows.Forms.CheckBox chk_useNormalDisp;
        private System.Windows.Forms.CheckBox chk_useNormalSpeak;
        private System.Windows.Forms.Button btn_UpdateBodyTemp;
        private System.Windows.Forms.TabPage tabPage_Disp;
        private System.Windows.Forms.GroupBox setDisplay;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonLogoUpdateMulti;
        private System.Windows.Forms.Button btnLogoUpdate;
        private System.Windows.Forms.Button btnLogoReset;
        private System.Windows.Forms.PictureBox imgLogo;
        private System.Windows.Forms.PictureBox afterLogo;
        private System.Windows.Forms.Label label_afterLogo;
        private System.Windows.Forms.ComboBox cb_DispSel;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage_AudioGuide;
        private System.Windows.Forms.CheckBox chkSpeech;
        private System.Windows.Forms.DataGridView dgv_SpeechMsgList;
        private System.Windows.Forms.DataGridViewTextBoxColumn name;
        private System.Windows.Forms.DataGridViewTextBoxColumn guide;
        private System.Windows.Forms.DataGridViewTextBoxColumn def;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewCheckBoxColumn use;
        private System.Windows.Forms.Button btn_RestoreAudioGuide;
        private System.Windows.Forms.Button btn_UpdateAudioGuide;
        private System.Windows.Forms.TabPage changeLicenseTab;
        private System.Windows.Forms.GroupBox license_groupBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btn_licenseOK;
        private System.Windows.Forms.TextBox input_licenseBox5;
        private System.Windows.Forms.TextBox input_licenseBox4;
        private System.Windows.Forms.TextBox input_licenseBox3;
        private System.Windows.Forms.TextBox input_licenseBox2;
        private System.Windows.Forms.TextBox input_licenseBox1;
        private System.Windows.Forms.TabPage settingMailTab;
        private System.Windows.Forms.CheckBox DEPCheckBox;
        private System.Windows.Forms.Button testSendMailButton;
        private System.Windows.Forms.CheckBox admissionCheckBox;
        private System.Windows.Forms.Button saveMailSetting;
        private System.Windows.Forms.GroupBox smtpSettingGroupBox;
        private System.Windows.Forms.Label DEPcomment;
        private System.Windows.Forms.Label fromAddressLabel;
        private System.Windows.Forms.TextBox fromAddressTextBox;
        private System.Windows.Forms.Label mailPortLabel;
        private System.Windows.Forms.Label mailSmtpLabel;
        private System.Windows.Forms.Label mailPassLabel;
        private System.Windows.Forms.TextBox portTextBox;
        private System.Windows.Forms.TextBox smtpTextBox;
        private System.Windows.Forms.Label mailUserLabel;
        private System.Windows.Forms.TextBox passTextBox;
        private System.Windows.Forms.TextBox userTextBox;
        private System.Windows.Forms.CheckBox maskCheckBox;
        private System.Windows.Forms.CheckBox tempCheckBox;
        private System.Windows.Forms.CheckBox mailCheckBox;
        private System.Windows.Forms.GroupBox toAddressSettingGroupBox;
        private System.Windows.Forms.Button resetText;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox template;
        private System.Windows.Forms.TextBox mailTitle;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label toAddressLabel;
        private System.Windows.Forms.TextBox toAddressTextBox;
        private System.Windows.Forms.TabPage tabPage_login;
        private System.Windows.Forms.GroupBox grpBox_loginPwd;
        private System.Windows.Forms.Button Btn_loginSetting;
        private System.Windows.Forms.TextBox txt_ReLoginPw;
        private System.Windows.Forms.TextBox txt_newLogPw;
        private System.Windows.Forms.Label label_PwdReWrite;
        private System.Windows.Forms.Label label_newPwd;
        private System.Windows.Forms.TextBox txt_nowPw;
        private System.Windows.Forms.Label label__nowPwd;
        private System.Windows.Forms.TabPage tabPage_attendanceCSV;
        private System.Windows.Forms.GroupBox grpbox_attendence;
        private System.Windows.Forms.Label ErrorMsg;
        private System.Windows.Forms.Label ErrorMsgTerminal;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btn_outputNow;
        private System.Windows.Forms.Button btn_UpdateCSVExportTimer;
        private System.Windows.Forms.Button btn_selectDirectry;
        private System.Windows.Forms.TextBox txt_outputFolder;
        private System.Windows.Forms.TextBox txt_exCode;
        private System.Windows.Forms.TextBox txt_workClass;
        private System.Windows.Forms.RadioButton rdobtn_ytd;
        private System.Windows.Forms.RadioButton rdobtn_today;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Label label_AttendDirectry;
        private System.Windows.Forms.Label label_AttendExec;
        private System.Windows.Forms.Label label_AttendClass;
        private System.Windows.Forms.Label label_AttendDate;
        private System.Windows.Forms.Label label_AttendIssueTime;
        private System.Windows.Forms.Label label_manegeWorkAttendance;
        private System.Windows.Forms.TabPage tabPage_print;
        private System.Windows.Forms.GroupBox grpBox_printEdit;
        private System.Windows.Forms.CheckBox chkBox_printGateClose;
        private System.Windows.Forms.CheckBox chkBox_printGateOpen;
        private System.Windows.Forms.CheckBox chkBox_printGateAll;
        private System.Windows.Forms.Label label_printTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox txt_PrintMsgNotAdmission;
        private System.Windows.Forms.TextBox txt_PrintMsgAdmission;
        private System.Windows.Forms.Button btn_PrintSetting;
        private System.Windows.Forms.RadioButton rdobtn_PrintFalse;
        private System.Windows.Forms.Label label_printSelectPaper;
        private System.Windows.Forms.RadioButton rdobtn_PrintTrue;
        private System.Windows.Forms.Label label_printBasic;
        private System.Windows.Forms.Button btn_selectPrintFile;
        private System.Windows.Forms.Label label_change;
        private System.Windows.Forms.TextBox txt_printFilePath;
        private System.Windows.Forms.TabPage tabPage_warningLight;
        private System.Windows.Forms.Button btn_settingLightAlert;
        private System.Windows.Forms.GroupBox grpBox_lightAlert;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox txt_alertOrder;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txt_voiceBlackList;
        private System.Windows.Forms.CheckBox chkBox_voiceBlackList;
        private System.Windows.Forms.TextBox txt_buzzerBlackList;
        private System.Windows.Forms.CheckBox chkBox_buzzerBlackList;
        private System.Windows.Forms.TextBox txt_voiceFever;
        private System.Windows.Forms.CheckBox chkBox_voiceFever;
        private System.Windows.Forms.TextBox txt_buzzerFever;
        private System.Windows.Forms.CheckBox chkBox_buzzerFever;
        private System.Windows.Forms.TextBox txt_voiceNoMask;
        private System.Windows.Forms.CheckBox chkBox_voiceNoMask;
        private System.Windows.Forms.TextBox txt_buzzerNoMask;
        private System.Windows.Forms.CheckBox chkBox_buzzerNoMask;
        private System.Windows.Forms.TextBox txt_voiceStranger;
        private System.Windows.Forms.CheckBox chkBox_voiceStranger;
        private System.Windows.Forms.TextBox txt_buzzerStranger;
        private System.Windows.Forms.CheckBox chkBox_buzzerStranger;
        private System.Windows.Forms.TextBox txt_voiceGateClose;
        private System.Windows.Forms.CheckBox chkBox_voiceGateClose;
        private System.Windows.Forms.TextBox txt_buzzerGateClose;
        private System.Windows.Forms.CheckBox chkBox_buzzerGateClose;
        private System.Windows.Forms.TextBox txt_voiceGateOpen;
        private System.Windows.Forms.CheckBox chkBox_voiceGateOpen;
        private System.Windows.Forms.TextBox txt_buzzerGateOpen;
        private System.Windows.Forms.CheckBox chkBox_buzzerGateOpen;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label_testResult;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btn_connectLight;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox txt_lightIPAddrr;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox chkBox_light;
        private System.Windows.Forms.TabPage tabPage_logExport;
        private System.Windows.Forms.GroupBox grpBox_logConditions;
        private System.Windows.Forms.Label label_datetime;
        private System.Windows.Forms.RadioButton radioBtn_todayLog;
        private System.Windows.Forms.RadioButton radioBtn_yesterdayLog;
        private System.Windows.Forms.Label label_getLogDate;
        private System.Windows.Forms.Label label_outputTime;
        private System.Windows.Forms.CheckBox chkBox_addPhoto;
        private System.Windows.Forms.Button btn_settingOutputLog;
        private System.Windows.Forms.Button btn_settingDirectry;
        private System.Windows.Forms.TextBox txt_logExportDirectry;
        private System.Windows.Forms.Label label_exportLogDirectry;
        private System.Windows.Forms.DateTimePicker dateTimePicker_outputTime;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon notifyIcon1;

    }
}
