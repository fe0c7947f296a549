using FaceRecogMgr;
using static FaceRecogMgr.NetHandle;
using FaceRecogMgr.SDK;
using facetPlus.Properties;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace facetPlus
{
    public partial class UserCtrl_Settings : UserControl
    {
        private FaceMainForm m_FaceMainForm;
        /// <summary>
        /// 名前が空のカメラに付ける名前(カメラ1、カメラ2、…)。
        /// </summary>
        private string[] m_camNameDef;

        // メールのひな形に入れる値
        private string temp;
        private string measured_value;
        private string mask;
        private string date;
        private string time;
        private string serial;
        private string mailId;
        private string mailName;
        private string sexType;
        private string remarks;

        private bool setYesterday;
        private bool setToday;
        private bool attendSetting;
        private string getPrintDirectry;
        private string lastLogoPath;

        public UserCtrl_Settings(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;
            InitializeComponent();
            m_camNameDef = new string[Settings.Default.MaxCam];
            for (int i = 0; i < m_camNameDef.Length; i++)
            {
                m_camNameDef[i] = "カメラ" + (i + 1).ToString();
            }
        }

        /// <summary>
        /// Fills the camera grid and all other settings tabs from saved settings.
        /// </summary>
        private void UserCtrl_Settings_Load(object sender, EventArgs e)
        {
            CamSetting.Rows.Clear();
            string _login = "-";
            int MaxCam = Settings.Default.MaxCam;
            int CamUse = MaxCam;

            // The grid height is the header plus every row and divider, so all cameras show
            // without a scrollbar. The update button is then placed 20 pixels below the grid.
            int height = CamSetting.ColumnHeadersHeight + 2;

            for (int i = 0; i < CamUse; i++)
            {
                string ipAddr = Settings.Default.IPaddr[i];
                if (i < MaxCam)
                {
                    _login = m_FaceMainForm.m_netHandle[i].LoginID > 0U ? "OK" : "Waiting...";
                }
                else
                {
                    _login = "-";
                }
                string cameraUser = Settings.Default.User[i];
                string cameraPassword = Settings.Default.Passwd[i];
                string cameraPort = Settings.Default.Port[i];
                string cameraHttpPort = Settings.Default.httpPort[i];
                string strCMR = Settings.Default.CameraName[i];

                CamSetting.Rows.Add(new object[]
                { 
                    i + 1, strCMR, _login, ipAddr, cameraPort, cameraHttpPort, cameraUser, cameraPassword
                });
                height += CamSetting.Rows[i].Height;
                height += CamSetting.Rows[i].DividerHeight;
            }
            CamSetting.Height = height;
            btn_UpdateBasic.Location = new Point(btn_UpdateBasic.Location.X, CamSetting.Location.Y + CamSetting.Height + 20);

            // 入退管理
            chkSpeech.Checked = m_FaceMainForm.useSpeech;
            fromAddressTextBox.Text = Settings.Default.fromAddress;
            toAddressTextBox.Text = Settings.Default.toAddress;
            userTextBox.Text = Settings.Default.mailUser;
            passTextBox.Text = Settings.Default.mailPass;
            smtpTextBox.Text = Settings.Default.mailSmtp;
            portTextBox.Text = Settings.Default.mailPort;
            tempCheckBox.Checked = Settings.Default.tempCheckBox;
            maskCheckBox.Checked = Settings.Default.maskCheckBox;
            mailCheckBox.Checked = Settings.Default.mailCheckBox;
            DEPCheckBox.Checked = Settings.Default.depCheckBox;
            admissionCheckBox.Checked = Settings.Default.admissionCheckBox;
            temp = Settings.Default.temp;
            measured_value = Settings.Default.measured_value;
            mask = Settings.Default.mask;
            date = Settings.Default.date;
            time = Settings.Default.time;
            serial = Settings.Default.serial;
            mailId = Settings.Default.mailId;
            mailName = Settings.Default.mailName;
            sexType = Settings.Default.sexType;
            remarks = Settings.Default.remarks;
            // An empty saved title or template falls back to the built-in default text.
            if (string.IsNullOrEmpty(Settings.Default.mailTitle))
            {
                mailTitle.Text = "[facet] 異常が検知されました。";
            }
            else
            {
                mailTitle.Text = Settings.Default.mailTitle;
            }
            if (string.IsNullOrEmpty(Settings.Default.mailTemplate))
            {
                template.Text = "異常が検知されました。\r\n\r\n入場　　　　　：[入場可否]\r\n発熱　　　　　：[発熱有無]\r\n測定値　　　　：[測定値]\r\nマスク　　　　：[マスク]\r\n年月日　　　　：[年月日]\r\n時刻　　　　　：[時刻]\r\nシリアル番号　：[シリアル番号]\r\nID　　　　　　：[ID]\r\n氏名　　　　　　：[グループ①]\r\nグループ①　　　　　　：[グループ②]\r\nグループ②　　　　　　：[グループ③]\r\nグループ③　　　　　：[氏名]\r\n備考　　　　　：[備考]";
            }
            else
            {
                template.Text = Settings.Default.mailTemplate;
            }
            tabpageVisible();
            setYesterday = Settings.Default.rdobtn_ytd;
            setToday = Settings.Default.rdobtn_today;
            setWorkAttendance();
            //print
            if (Settings.Default.print_exec)
            {
                rdobtn_PrintTrue.Checked = true;
            }
            else
            {
                rdobtn_PrintFalse.Checked = true;
            }
            txt_PrintMsgAdmission.Text = Settings.Default.printAdmission;
            txt_PrintMsgNotAdmission.Text = Settings.Default.printNotAdmission;
            // Doubled backslashes in the saved print path are reduced to single ones before
            // display.
            getPrintDirectry = Settings.Default.print_directry.Replace(@"\\", @"\");
            this.txt_printFilePath.Text = getPrintDirectry;

            chkBox_printGateAll.Checked = Settings.Default.print_All;
            chkBox_printGateOpen.Checked = Settings.Default.print_GateOpen;
            chkBox_printGateClose.Checked = Settings.Default.print_GateClose;
            DateTime getNowTime = DateTime.Today;
            int getOutputHour = Settings.Default.log_outputHour;
            int getOutputMin = Settings.Default.log_outputMin;

            // ログ設定
            dateTimePicker_outputTime.Value = new DateTime(getNowTime.Year, getNowTime.Month, getNowTime.Day, getOutputHour, getOutputMin, getNowTime.Minute);
            this.txt_logExportDirectry.Text = Settings.Default.log_exportDirectry;
            int getOutputDate = Settings.Default.log_outputDate;
            // 0 selects today's log and 1 yesterday's. Any other value leaves both radio buttons
            // as they were.
            if (getOutputDate == 0)
            {
                this.radioBtn_todayLog.Checked = true;
            }
            else if (getOutputDate == 1)
            {
                this.radioBtn_yesterdayLog.Checked = true;
            }
            this.chkBox_addPhoto.Checked = Settings.Default.log_outputPhoto;
        }

        /// <summary>
        /// Both arrays are sized 64, so MaxCam must not exceed 64. cbIndexAry maps a picker
        /// position to a channel number.
        /// </summary>
        int[] cbIndexAry = new int[64];
        bool[] devConnected = new bool[64];

        /// <summary>
        /// Rebuilds the three camera pickers only when some channel's connection state differs from
        /// the snapshot in devConnected. It returns the firmware picker's index, or the first
        /// connected entry after a rebuild (-1 if none).
        /// </summary>
        private int InitView_SelUpdate()
        {
            int MaxCam = Settings.Default.MaxCam;
            bool statusChange = false;
            for (int ch = 0; ch < MaxCam; ch++)
            {
                if (devConnected[ch] != m_FaceMainForm.m_devConnected[ch])
                {
                    statusChange = true;
                    break;
                }
            }
            // With no change, the current selections are kept. The controls are disabled only when
            // no camera was ever listed.
            if (!statusChange)
            {
                if (this.upFirmSel.Items.Count == 0)
                {
                    devSys.Enabled = false;
                    setDisplay.Enabled = false;
                    setTemp1.Enabled = false;
                    setTemp2.Enabled = false;
                    setTemp3.Enabled = false;
                    btn_UpdateBodyTemp.Enabled = false;
                    btn_UpdateBodyTempWithOthers.Enabled = false;
                }
                return upFirmSel.SelectedIndex;
            }

            // Earlier selections are taken before the lists are cleared, so a user's choice
            // survives a rebuild when its index is still valid.
            int selectCam_temp = cb_TempCamSelect.SelectedIndex;
            int selectCam_disp = cb_DispSel.SelectedIndex;
            int selectCam_firm = upFirmSel.SelectedIndex;

            this.cb_TempCamSelect.Items.Clear();
            this.cb_DispSel.Items.Clear();
            this.upFirmSel.Items.Clear();
            int connectedCmr = -1;
            int cmrCount = 0;
            for (int ch = 0; ch < MaxCam; ch++)
            {
                this.devConnected[ch] = m_FaceMainForm.m_devConnected[ch];
                if (m_FaceMainForm.m_devConnected[ch])
                {
                    string tgt = (ch + 1).ToString() + " " + Settings.Default.CameraName[ch];
                    this.cb_TempCamSelect.Items.Add(tgt);
                    this.cb_DispSel.Items.Add(tgt);
                    this.upFirmSel.Items.Add(tgt);
                    // The picker position is cmrCount and the channel is ch. They differ whenever
                    // a lower channel is offline.
                    this.cbIndexAry[cmrCount] = ch;
                    if ((connectedCmr < 0) && m_FaceMainForm.m_devConnected[ch])
                    {
                        connectedCmr = cmrCount;
                    }
                    cmrCount++;
                }
            }
            devSys.Enabled = upFirmSel.Items.Count > 0;
            setDisplay.Enabled = upFirmSel.Items.Count > 0;
            setTemp1.Enabled = upFirmSel.Items.Count > 0;
            setTemp2.Enabled = upFirmSel.Items.Count > 0;
            setTemp3.Enabled = upFirmSel.Items.Count > 0;
            btn_UpdateBodyTemp.Enabled = upFirmSel.Items.Count > 0;
            btn_UpdateBodyTempWithOthers.Enabled = upFirmSel.Items.Count > 0;

            // Only a previously empty picker falls back to the first connected camera.
            if (selectCam_disp < 0)
            {
                selectCam_disp = connectedCmr;
            }
            cb_DispSel.SelectedIndex = selectCam_disp;

            if (selectCam_temp < 0)
            {
                selectCam_temp = connectedCmr;
            }
            cb_TempCamSelect.SelectedIndex = selectCam_temp;
            if (selectCam_firm < 0)
            {
                selectCam_firm = connectedCmr;
            }
            upFirmSel.SelectedIndex = selectCam_firm;
            return connectedCmr;
        }

        public void InitView()
        {
            int ch = m_FaceMainForm.serialNo2ch(null);
            InitView_TempDetect(ch);
            InitView_Logo(ch);
            InitView_Dashboard();
            InitView_SelUpdate();
        }

        private void InitView_Dashboard()
        {
            dspOnAlert_Face.Checked = Settings.Default.dspAlert_Face;
            dspOnAlert_Mask.Checked = Settings.Default.dspAlert_Mask;
            dspOnAlert_Temp.Checked = Settings.Default.dspAlert_Temp;
            dspOnRecog_Date.Checked = Settings.Default.dspRecog_Date;
            dspOnRecog_Gate.Checked = Settings.Default.dspRecog_Gate;
            dspOnRecog_Mask.Checked = Settings.Default.dspRecog_Mask;
            dspOnRecog_Temp.Checked = Settings.Default.dspRecog_Temp;
            dspOnRecog_UserName.Checked = Settings.Default.dspRecog_UserName;
            dspOnRecog_Group.Checked = Settings.Default.dspRecog_Group;
        }

        private void InitView_Logo(int ch)
        {
            label_afterLogo.Visible = false;
            afterLogo.Visible = false;
            if (ch < 0)
            {
                return;
            }
            Read_Logo(ch);
        }

        /// <summary>
        /// Loads the device temperature config for one channel into the form. It returns false and
        /// leaves the controls untouched when there is no channel, the channel is offline, or no
        /// config was read.
        /// </summary>
        private bool InitView_TempDetect(int ch)
        {
            if (ch < 0)
            {
                return false;
            }
            if (!m_FaceMainForm.m_devConnected[ch])
            {
                return false;
            }
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                m_FaceMainForm.Init_DeviceConfig(ch);
            }
            finally
            {
                Cursor.Current = current;
            }
            fr_STU_DOOR_CFG_TEMPERATURE_DETECT config = m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect;
            if (config == null)
            {
                return false;
            }
            use_TempDetect.Checked = config.bEnable;
            if (config.nDetectMode == 0)
            {
                radio_RecogOnly.Checked = true;
            }
            else
            {
                radio_DenyAbNorm.Checked = true;
            }
            // Limits are clamped into 10.0–42.0, the range shown to the user, before they are
            // assigned to the up-down controls. The clamp also changes the cached config object.
            this.label10.Text = "(" + 10.0.ToString("F1") + "～" + 42.0.ToString("F1") + ")";
            if (config.fNormalMaximum > 42.0)
            {
                config.fNormalMaximum = 42f;
            }
            temp_NormHigh.Value = (decimal)config.fNormalMaximum;
            if (config.fNormalMinimum < 10.0)
            {
                config.fNormalMinimum = 10f;
            }
            temp_NormLow.Value = (decimal)config.fNormalMinimum;
            tempCompensation.Value = (decimal)config.fCorrection;

            // Each checkbox and its text box are set together, so the text is editable only while
            // its tip is enabled.
            chk_useNormalDisp.Checked = text_NormalDisp.Enabled = config.stNormalTips.bShowEnable;
            this.text_NormalDisp.Text = config.stNormalTips.szShowTips;
            chk_useNormalSpeak.Checked = text_NormalSpeak.Enabled = config.stNormalTips.bVoiceEnable;
            this.text_NormalSpeak.Text = config.stNormalTips.szVoiceTips;

            chk_AbNormDisp.Checked = text_AbNormDisp.Enabled = config.stAbnormalTips.bShowEnable;
            this.text_AbNormDisp.Text = config.stAbnormalTips.szShowTips;
            chk_useAbNormSpeak.Checked = text_AbNormSpeak.Enabled = config.stAbnormalTips.bVoiceEnable;
            this.text_AbNormSpeak.Text = config.stAbnormalTips.szVoiceTips;

            // Filling the controls above fires their change handlers, which enable the send
            // button. It is turned off last so that loading alone does not count as an edit.
            btn_UpdateBodyTemp.Enabled = false;
            return true;
        }

        /// <summary>
        /// Saves the camera grid and logs in again only for cameras whose connection data changed.
        /// </summary>
        private void btn_UpdateBasic_Click(object sender, EventArgs e)
        {
            string[] tmpIpAddr = new string[Settings.Default.MaxCam];
            string[] tmpUserAddr = new string[Settings.Default.MaxCam];
            string[] tmpPassAddr = new string[Settings.Default.MaxCam];
            string[] tmpPortAddr = new string[Settings.Default.MaxCam];
            string[] tmpHttpPortAddr = new string[Settings.Default.MaxCam];

            m_FaceMainForm.succesedIps.Clear();

            int MaxCam = Settings.Default.MaxCam;
            // Blank names are filled with defaults before the duplicate check, so two blank rows
            // are compared as their default names.
            for (int i = 0; i < MaxCam; i++)
            {
                if (CamSetting["CamName", i].Value.ToString() == "")
                {
                    CamSetting["CamName", i].Value = m_camNameDef[i];
                }
            }
            //重複チェック
            for (int i = 0; i < MaxCam - 1; i++)
            {
                for (int j = i + 1; j < MaxCam; j++)
                {
                    if (CamSetting["CamName", i].Value.ToString() == CamSetting["CamName", j].Value.ToString())
                    {
                        MessageBox.Show("カメラNo " + (i + 1).ToString() + " と\r\nカメラNo " + (j + 1).ToString() + " が重複しています。\r\nどちらかの名前を変更してください。", "基本設定");
                        return;
                    }
                    //IPアドレス重複チェック
                    if (CamSetting["IPAdrs", i].Value.ToString() == CamSetting["IPAdrs", j].Value.ToString())
                    {
                        MessageBox.Show("カメラNo " + (i + 1).ToString() + "のIPアドレス "
                            + CamSetting["IPAdrs", i].Value.ToString() + " と\r\nカメラNo " + (j + 1).ToString() + "のIPアドレス " + CamSetting["IPAdrs", i].Value.ToString() + "が重複しています。\r\nどちらかのIPアドレスを変更してください。", "基本設定");
                        return;
                    }
                }
            }

            // The old connection values are copied before being overwritten. The login loop
            // compares them with the new values to decide whether a re-login is needed.
            for (int ch = 0; ch < Settings.Default.MaxCam; ch++)
            {
                tmpIpAddr[ch] = Settings.Default.IPaddr[ch];
                tmpUserAddr[ch] = Settings.Default.User[ch];
                tmpPassAddr[ch] = Settings.Default.Passwd[ch];
                tmpPortAddr[ch] = Settings.Default.Port[ch];
                tmpHttpPortAddr[ch] = Settings.Default.httpPort[ch];
            }

            int CamUse = Settings.Default.MaxCam;
            for (int ch = 0; ch < CamUse; ch++)
            {
                Settings.Default.IPaddr[ch] = CamSetting["IPAdrs", ch].Value.ToString();
                string setCmrName = Settings.Default.CameraName[ch];
                string nowCmrName = CamSetting["CamName", ch].Value.ToString();
                // The camera name in CAMMAP (keyed by CH) is updated only on a rename. Each rename
                // is its own transaction, and a failure rolls back only that row.
                if (setCmrName != nowCmrName)
                {
                    Settings.Default.CameraName[ch] = CamSetting["CamName", ch].Value.ToString();
                    SQLiteCommand myCommand = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand();
                    try
                    {
                        myCommand.Transaction = m_FaceMainForm.m_Sql.m_SqlConn.BeginTransaction();
                        myCommand.CommandText = "update CAMMAP set CAMNAME=@serialNo where CH=@ch";
                        myCommand.Parameters.AddWithValue("@serialNo", Settings.Default.CameraName[ch]);
                        myCommand.Parameters.AddWithValue("@ch", ch);
                        myCommand.ExecuteNonQuery();
                        myCommand.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        myCommand.Transaction.Rollback();
                        MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    }
                }
                Settings.Default.User[ch] = CamSetting["User", ch].Value.ToString();
                Settings.Default.Passwd[ch] = CamSetting["passwd", ch].Value.ToString();
                Settings.Default.Port[ch] = CamSetting["CamPort", ch].Value.ToString();
                Settings.Default.httpPort[ch] = CamSetting["HTTPPort", ch].Value.ToString();

                CamSetting["Login", ch].Value = "-";
            }
            CamSetting.Refresh();
            Settings.Default.Save();

            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                for (int ch = 0; ch < Settings.Default.MaxCam; ch++)
                {
                    m_FaceMainForm.resetLoginRetry(ch);
                    if (ch >= CamUse)
                    {
                        // 機材が減った場合は、現在ログイン中の機材があったら正常な機材名でログアウトしておく
                        if (m_FaceMainForm.m_netHandle[ch].LoginID > 0U)
                        {
                            m_FaceMainForm.m_netHandle[ch].Logout();
                        }
                        continue;
                    }
                    // The session is kept when the camera is logged in and all five connection
                    // fields are unchanged.
                    if (m_FaceMainForm.m_netHandle[ch].LoginID > 0U
                        && tmpIpAddr[ch] == Settings.Default.IPaddr[ch]
                        && tmpUserAddr[ch] == Settings.Default.User[ch]
                        && tmpPassAddr[ch] == Settings.Default.Passwd[ch]
                        && tmpPortAddr[ch] == Settings.Default.Port[ch]
                        && tmpHttpPortAddr[ch] == Settings.Default.httpPort[ch])
                    {
                        CamSetting["Login", ch].Value = "OK";
                        CamSetting.Refresh();
                        continue;
                    }
                    // An existing session is closed before logging in with the new data.
                    if (m_FaceMainForm.m_netHandle[ch].LoginID > 0U)
                    {
                        m_FaceMainForm.m_netHandle[ch].Logout();
                    }
                    if (m_FaceMainForm.Login(ch))
                    {
                        CamSetting["Login", ch].Value = "OK";
                        CamSetting.Refresh();
                    }
                    else
                    {
                        CamSetting["Login", ch].Value = "Waiting...";
                        CamSetting.Refresh();
                    }
                }
            }
            finally
            {
                Cursor.Current = current;
            }
        }
        /// <summary>
        /// Returning when the value already matches prevents a save when the box is set to the
        /// current value, as on load.
        /// </summary>
        private void chkSpeech_CheckedChanged(object sender, EventArgs e)
        {
            if (m_FaceMainForm.useSpeech == chkSpeech.Checked)
            {
                return;
            }
            if (chkSpeech.Checked)
            {
                // #67
                m_FaceMainForm.speechOnDemand(Settings.Default.speech_use, true, "");
            }
            m_FaceMainForm.useSpeech = chkSpeech.Checked;
            Settings.Default.useSpeech = chkSpeech.Checked;
            Settings.Default.Save();
        }

        private void doUpgrade_Click(object sender, EventArgs e)
        {
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            // The default button is No, so pressing Enter does not start the restart-causing
            // upgrade.
            if (MessageBox.Show("ファームウェアアップグレードは再起動が発生します。\r\n本当によろしいですか? ", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            OpenFileDialog desktopBrowseDialog = new OpenFileDialog();
            desktopBrowseDialog.FileName = textFirmPath.Text;
            desktopBrowseDialog.Filter = "ファームウェア(*.FMW)|*.FMW|すべてのファイル(*.*)|*.*";
            // FilterIndex is 1-based, so 2 opens the dialog on all files.
            desktopBrowseDialog.FilterIndex = 2;
            desktopBrowseDialog.Title = "転送するファームウェアを選択してください";
            desktopBrowseDialog.RestoreDirectory = false;
            desktopBrowseDialog.CheckFileExists = true;
            desktopBrowseDialog.CheckPathExists = true;
            if (desktopBrowseDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            textFirmPath.Text = desktopBrowseDialog.FileName;
            //#85 HV_TEST
            BatchJob BatchJob1 = new BatchJob(m_FaceMainForm);
            BatchJob1.InitJob(BatchJob.EXEC_JOB.FIRM_UPGRADE, "ファームウェアの一括アップグレード");
            BatchJob1.Firm_Upgrade_Params(desktopBrowseDialog.FileName);
            BatchJob1.ShowDialog();
        }

        private void tabPage2_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void tabPage2_DragDrop(object sender, DragEventArgs e)
        {
            // Only the first dropped file is used.
            string[] array = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            textFirmPath.Text = array[0];
        }

        private void use_TempDetect_CheckedChanged(object sender, EventArgs e)
        {
            if (use_TempDetect.Checked)
            {
                setTemp3.Enabled = true;
            }
            else
            {
                setTemp3.Enabled = false;
            }
            btn_UpdateBodyTemp.Enabled = true;
        }

        /// <summary>
        /// Speaks a sample prompt so the user can hear it before sending it to the device.
        /// </summary>
        private void try_speak(string msg)
        {
            string speakText = msg;
            
            // The text counts as alphabetic only if every character is an ASCII letter, a digit,
            // or one of space - _ , . %. An empty string also counts as alphabetic.
            bool isAlfabe = !Regex.IsMatch(msg, "[^a-zA-Z0-9- _,.%]");

            // "%C" marks where the measured temperature goes. Text before the marker is dropped
            // and a fixed 36.5 is spoken in its place. For example, "Check %C thanks" is spoken as
            // "36.5 degree  thanks".
            int pos = msg.IndexOf("%C");
            if (pos >= 0)
            {
                speakText = "36.5" + (isAlfabe ? " degree " : "度C") + msg.Substring(pos + 2);
            }
            // Alphabetic text switches to an en-US voice for this one call, then back to ja-JP, so
            // other speech keeps the Japanese voice. Speak is synchronous, so the switch back
            // happens only after playback ends.
            if (isAlfabe)
            {
                m_FaceMainForm.m_synth.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult, 0, new CultureInfo("en-US", false));
                m_FaceMainForm.m_synth.Speak(speakText);
                m_FaceMainForm.m_synth.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult, 0, new CultureInfo("ja-JP", false));
            }
            else
            {
                m_FaceMainForm.m_synth.Speak(speakText);
            }
        }
        
        private void btn_NormalTempTrial_Click(object sender, EventArgs e)
        {
            try_speak(text_NormalSpeak.Text);
        }
        private void btn_AbnormalTempTrial_Click(object sender, EventArgs e)
        {
            try_speak(text_AbNormSpeak.Text);
        }

        /// <summary>
        /// Sends the on-screen temperature rules to the camera picked in cb_TempCamSelect. It goes
        /// through cbIndexAry because combo positions count only connected cameras, not channels.
        /// </summary>
        private void btn_UpdateBodyTemp_Click(object sender, EventArgs e)
        {
            // A channel that dropped offline after the list was built is ignored here rather than
            // sent.
            if ((this.cb_TempCamSelect.SelectedIndex < 0) || (this.cbIndexAry[this.cb_TempCamSelect.SelectedIndex] < 0))
            {
                return;
            }
            int ch = this.cbIndexAry[this.cb_TempCamSelect.SelectedIndex];
            if (!m_FaceMainForm.m_devConnected[ch])
            {
                return;
            }
            // The form values are written into the shared m_DevCfg entry first, so the cached
            // config matches what was sent to the device.
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.bEnable = this.use_TempDetect.Checked;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.fNormalMaximum = (float)this.temp_NormHigh.Value;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.fNormalMinimum = (float)this.temp_NormLow.Value;
            // Detect mode 0 means recognition only; any other radio state is stored as 1, the same
            // split InitView_TempDetect reads back.
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.nDetectMode = this.radio_RecogOnly.Checked ? 0 : 1;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.fCorrection = (float)this.tempCompensation.Value;

            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stNormalTips.bShowEnable = this.chk_useNormalDisp.Checked;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stNormalTips.bVoiceEnable = this.chk_useNormalSpeak.Checked;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stNormalTips.szShowTips = this.text_NormalDisp.Text;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stNormalTips.szVoiceTips = this.text_NormalSpeak.Text;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stAbnormalTips.bShowEnable = this.chk_AbNormDisp.Checked;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stAbnormalTips.bVoiceEnable = this.chk_useAbNormSpeak.Checked;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stAbnormalTips.szShowTips = this.text_AbNormDisp.Text;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.stAbnormalTips.szVoiceTips = this.text_AbNormSpeak.Text;

            string ip = Settings.Default.IPaddr[ch];
            string login = Settings.Default.User[ch];
            string passWord = Settings.Default.Passwd[ch];
            // Convert.ToInt32 throws FormatException if the stored port text is not numeric, so
            // nothing is sent in that case.
            int port = Convert.ToInt32(Settings.Default.Port[ch]);
            int httpPort = Convert.ToInt32(Settings.Default.httpPort[ch]);
            Test test = new Test(ch, m_FaceMainForm.m_netHandle[ch], ip, port, httpPort, login, passWord);
            test.setTempDetectConfig(m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect);
        }

        /// <summary>
        /// The two handlers keep low ≤ high by pulling the other bound along. The second handler
        /// then sees equal values and changes nothing more.
        /// </summary>
        private void temp_NormLow_ValueChanged(object sender, EventArgs e)
        {
            if (temp_NormLow.Value > temp_NormHigh.Value)
            {
                temp_NormHigh.Value = temp_NormLow.Value;
            }
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void temp_NormHigh_ValueChanged(object sender, EventArgs e)
        {
            if (temp_NormLow.Value > temp_NormHigh.Value)
            {
                temp_NormLow.Value = temp_NormHigh.Value;
            }
            btn_UpdateBodyTemp.Enabled = true;
        }

        private void chk_useNormalDisp_CheckedChanged(object sender, EventArgs e)
        {
            text_NormalDisp.Enabled = chk_useNormalDisp.Checked;
            btn_UpdateBodyTemp.Enabled = true;
        }

        private void chk_useNormalSpeak_CheckedChanged(object sender, EventArgs e)
        {
            text_NormalSpeak.Enabled = chk_useNormalSpeak.Checked;
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void chk_AbNormDisp_CheckedChanged(object sender, EventArgs e)
        {
            text_AbNormDisp.Enabled = chk_AbNormDisp.Checked;
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void chk_useAbNormSpeak_CheckedChanged(object sender, EventArgs e)
        {
            text_AbNormSpeak.Enabled = chk_useAbNormSpeak.Checked;
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void radio_RecogOnly_CheckedChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }

        private void radio_DenyAbNorm_CheckedChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }

        private void text_NormalDisp_TextChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void text_NormalSpeak_TextChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void text_AbNormDisp_TextChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }
        private void text_AbNormSpeak_TextChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }

        /// <summary>
        /// Fetches the device logo into a file and shows it. GetLogo takes the path by ref and may
        /// return a different one, which is the path opened and stored in lastLogoPath.
        /// </summary>
        private void Read_Logo(int ch)
        {
            Image image = null;
            CDoorPersonOperate m_Person = new CDoorPersonOperate(m_FaceMainForm.m_netHandle[ch]);
            Bitmap newBitmap = null;
            string pFileName = "image\\logo.png";
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            bool result = false;
            try
            {
                result = m_Person.GetLogo(ref pFileName);
            }
            finally
            {
                Cursor.Current = current;
            }
            if (result)
            {
                FileStream fileStream = new FileStream(pFileName, FileMode.Open, FileAccess.Read);
                image = Image.FromStream(fileStream);
                fileStream.Close();
                lastLogoPath = pFileName;
                // The picture box gets a copied Bitmap rather than the image read from the stream.
                newBitmap = new Bitmap(image);
                imgLogo.Image = newBitmap;
                imgLogo.Visible = true;
            }
        }

        private void btn_UpdateBodyTempWithOthers_Click(object sender, EventArgs e)
        {
        }

        private void cb_TempCamSelect_DropDown(object sender, EventArgs e)
        {
        }

        private void cb_TempCamSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void buttonLogoUpdateMulti_Click(object sender, EventArgs e)
        {
        }

        private void btnLogoUpdate_Click(object sender, EventArgs e)
        {
        }

        private void btnLogoReset_Click(object sender, EventArgs e)
        {
        }

        private void cb_DispSel_DropDown(object sender, EventArgs e)
        {
        }

        private void cb_DispSel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btn_RestoreAudioGuide_Click(object sender, EventArgs e)
        {
        }

        private void btn_UpdateAudioGuide_Click(object sender, EventArgs e)
        {
        }

        private void input_licenseBox5_TextChanged(object sender, EventArgs e)
        {
        }

        private void input_licenseBox4_TextChanged(object sender, EventArgs e)
        {
        }

        private void input_licenseBox3_TextChanged(object sender, EventArgs e)
        {
        }

        private void input_licenseBox2_TextChanged(object sender, EventArgs e)
        {
        }

        private void input_licenseBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void Btn_loginSetting_Click(object sender, EventArgs e)
        {
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void btn_SaveDashboard_Click(object sender, EventArgs e)
        {
        }

        private void getConfigParam_Click(object sender, EventArgs e)
        {
        }

        private void setConfigParam_Click(object sender, EventArgs e)
        {
        }

        private void FactoryReset_Click(object sender, EventArgs e)
        {
        }

        private void SyncPcTime_Click(object sender, EventArgs e)
        {
        }

        private void upFirmSel_DropDown(object sender, EventArgs e)
        {
        }

        private void upFirmSel_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
        }

        private void tabpageVisible()
        {
        }

        public void exportCsv()
        {
        }
    }
}
