/*
 * Holds the settings screen: it loads stored application settings into its tabs, and it writes
 * edits back to Settings.Default, to the cameras through the main form's network handles, or to
 * the SQLite database. The firmware, temperature and display tabs share one mapping, cbIndexAry,
 * from a combo-box position to a camera channel. InitView_SelUpdate rebuilds that mapping only
 * when some camera's connection flag differs from the devConnected snapshot. Temperature-detection
 * edits enable btn_UpdateBodyTemp, and sendTempDetect then pushes the control values into the
 * cached device config and on to the camera. The Basic tab saves names, addresses and credentials,
 * renames cameras in CAMMAP, and logs in again only the cameras whose connection settings changed,
 * while timer1 keeps the Login column current.
 */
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
        /// <summary>
        /// Owning main form. It supplies the camera network handles, connection flags, cached
        /// device configs, SQL connection and speech synthesizer that almost every handler here
        /// reads or changes.
        /// </summary>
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

        /// <summary>
        /// Copied from the saved radio-button settings in Load just before setWorkAttendance runs.
        /// </summary>
        private bool setYesterday;
        private bool setToday;
        private bool attendSetting;
        /// <summary>
        /// Saved print folder with doubled backslashes collapsed to single ones. It is also shown
        /// in txt_printFilePath.
        /// </summary>
        private string getPrintDirectry;
        /// <summary>
        /// Set by Read_Logo to the path that GetLogo reported after a successful read.
        /// </summary>
        private string lastLogoPath;

        /// <summary>
        /// 保存したメールタイトルが空のときのタイトル。
        /// </summary>
        public const string DefaultMailTitle = "[facet] 異常が検知されました。";
        /// <summary>
        /// 保存したメールテンプレートが空のときの本文。[ ] の項目は送信時に値に置き換わる。
        /// </summary>
        public const string DefaultMailTemplate = "異常が検知されました。\r\n\r\n入場　　　　　：[入場可否]\r\n発熱　　　　　：[発熱有無]\r\n測定値　　　　：[測定値]\r\nマスク　　　　：[マスク]\r\n年月日　　　　：[年月日]\r\n時刻　　　　　：[時刻]\r\nシリアル番号　：[シリアル番号]\r\nID　　　　　　：[ID]\r\n氏名　　　　　　：[氏名]\r\nグループ①　　　　　　：[グループ①]\r\nグループ②　　　　　　：[グループ②]\r\nグループ③　　　　　：[グループ③]\r\n備考　　　　　：[備考]";
        /// <summary>
        /// 勤怠CSVを最後に自動で書き出した時刻。発行時刻の分に二度書き出さないために持つ。
        /// </summary>
        public DateTime m_attendExported;

        /// <summary>
        /// m_FaceMainForm is stored before InitializeComponent. Each default name has a 1-based
        /// number, so MaxCam 4 gives カメラ1 to カメラ4. btn_UpdateBasic_Click uses these names to fill
        /// blank name cells by channel.
        /// </summary>
        public UserCtrl_Settings(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;
            InitializeComponent();
            // The array has MaxCam entries, so it covers every row that Load puts in the grid.
            m_camNameDef = new string[Settings.Default.MaxCam];
            for (int i = 0; i < m_camNameDef.Length; i++)
            {
                m_camNameDef[i] = "カメラ" + (i + 1).ToString();
            }
        }

        /// <summary>
        /// Rebuilds the camera grid from Settings.Default and sizes it to its rows. It then copies
        /// the saved mail, guide, light, print and log settings into their tabs. It reads only
        /// stored settings and the current login state, and it does not contact any camera.
        /// </summary>
        private void UserCtrl_Settings_Load(object sender, EventArgs e)
        {
            CamSetting.Rows.Clear();
            string _login = "-";
            int MaxCam = Settings.Default.MaxCam;
            // CamUse equals MaxCam here, so the loop adds exactly one row per configured camera.
            int CamUse = MaxCam;

            // The height starts at the header plus 2 pixels, and each row then adds its height and
            // divider. Headers of 25 and three rows of 22 with no divider give 27 + 66 = 93.
            int height = CamSetting.ColumnHeadersHeight + 2;

            for (int i = 0; i < CamUse; i++)
            {
                string ipAddr = Settings.Default.IPaddr[i];
                if (i < MaxCam)
                {
                    // A non-zero LoginID on the channel's handle counts as logged in.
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

                // The cell order must match the grid's column order: number, name, login state,
                // IP, port, HTTP port, user and password.
                CamSetting.Rows.Add(new object[]
                { 
                    i + 1, strCMR, _login, ipAddr, cameraPort, cameraHttpPort, cameraUser, cameraPassword
                });
                height += CamSetting.Rows[i].Height;
                height += CamSetting.Rows[i].DividerHeight;
            }
            CamSetting.Height = height;
            // Keeps the update button 20 pixels below the resized grid, so it moves as cameras are
            // added.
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
            // An empty or null saved title falls back to DefaultMailTitle. The template below does
            // the same with DefaultMailTemplate.
            if (string.IsNullOrEmpty(Settings.Default.mailTitle))
            {
                mailTitle.Text = DefaultMailTitle;
            }
            else
            {
                mailTitle.Text = Settings.Default.mailTitle;
            }
            if (string.IsNullOrEmpty(Settings.Default.mailTemplate))
            {
                template.Text = DefaultMailTemplate;
            }
            else
            {
                template.Text = Settings.Default.mailTemplate;
            }
            // Fills the speech-guide and warning-light tabs, which nothing else in Load touches.
            fillGuideAndLightTabs();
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
            // A stored value with doubled separators, such as C:\\out\\print, becomes
            // C:\out\print.
            getPrintDirectry = Settings.Default.print_directry.Replace(@"\\", @"\");
            this.txt_printFilePath.Text = getPrintDirectry;

            chkBox_printGateAll.Checked = Settings.Default.print_All;
            chkBox_printGateOpen.Checked = Settings.Default.print_GateOpen;
            chkBox_printGateClose.Checked = Settings.Default.print_GateClose;
            DateTime getNowTime = DateTime.Today;
            int getOutputHour = Settings.Default.log_outputHour;
            // The picker below is set to today at the saved hour and minute. Its seconds argument
            // is getNowTime.Minute, which is always 0 because DateTime.Today is midnight. A saved
            // hour outside 0 to 23 or a minute outside 0 to 59 makes the DateTime constructor
            // throw.
            int getOutputMin = Settings.Default.log_outputMin;

            // ログ設定
            dateTimePicker_outputTime.Value = new DateTime(getNowTime.Year, getNowTime.Month, getNowTime.Day, getOutputHour, getOutputMin, getNowTime.Minute);
            this.txt_logExportDirectry.Text = Settings.Default.log_exportDirectry;
            int getOutputDate = Settings.Default.log_outputDate;
            // 0 selects today's log and 1 selects yesterday's. Any other value leaves both radio
            // buttons as the designer set them.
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
        /// Maps a position in the three camera combo boxes to a channel number. InitView_SelUpdate
        /// writes positions 0 to cmrCount-1, and later entries keep whatever they held before.
        /// Every handler reads it through a SelectedIndex, so it must be rebuilt together with the
        /// lists.
        /// </summary>
        int[] cbIndexAry = new int[64];
        /// <summary>
        /// Connection flags as they were at the last list rebuild. Comparing them with
        /// m_FaceMainForm.m_devConnected decides whether the lists need rebuilding. They start all
        /// false, so the first call rebuilds only if a camera is already connected.
        /// </summary>
        bool[] devConnected = new bool[64];

        /// <summary>
        /// Returns a list position, not a channel. When no flag changed it returns upFirmSel's
        /// current index. After a rebuild it returns the position of the first connected camera, or
        /// -1 when none is connected.
        /// </summary>
        private int InitView_SelUpdate()
        {
            int MaxCam = Settings.Default.MaxCam;
            bool statusChange = false;
            // Stops at the first channel whose flag differs. One change is enough to rebuild all
            // three lists.
            for (int ch = 0; ch < MaxCam; ch++)
            {
                if (devConnected[ch] != m_FaceMainForm.m_devConnected[ch])
                {
                    statusChange = true;
                    break;
                }
            }
            // With unchanged flags the lists and selections are kept as they are. An empty list
            // turns off every control that needs a camera.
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

            // The old positions are kept so that they can be restored after Clear resets each
            // index to -1.
            int selectCam_temp = cb_TempCamSelect.SelectedIndex;
            int selectCam_disp = cb_DispSel.SelectedIndex;
            int selectCam_firm = upFirmSel.SelectedIndex;

            this.cb_TempCamSelect.Items.Clear();
            this.cb_DispSel.Items.Clear();
            this.upFirmSel.Items.Clear();
            int connectedCmr = -1;
            int cmrCount = 0;
            // With MaxCam 4 and channels 0 and 2 connected, the items are "1 name" and "3 name",
            // cbIndexAry[0] is 0, cbIndexAry[1] is 2, cmrCount is 2 and connectedCmr is 0.
            for (int ch = 0; ch < MaxCam; ch++)
            {
                this.devConnected[ch] = m_FaceMainForm.m_devConnected[ch];
                if (m_FaceMainForm.m_devConnected[ch])
                {
                    string tgt = (ch + 1).ToString() + " " + Settings.Default.CameraName[ch];
                    this.cb_TempCamSelect.Items.Add(tgt);
                    this.cb_DispSel.Items.Add(tgt);
                    this.upFirmSel.Items.Add(tgt);
                    this.cbIndexAry[cmrCount] = ch;
                    // Inside this branch the flag is already true, so connectedCmr becomes 0
                    // whenever any camera is connected.
                    if ((connectedCmr < 0) && m_FaceMainForm.m_devConnected[ch])
                    {
                        connectedCmr = cmrCount;
                    }
                    cmrCount++;
                }
            }
            // All seven controls are enabled only when at least one camera is listed.
            devSys.Enabled = upFirmSel.Items.Count > 0;
            setDisplay.Enabled = upFirmSel.Items.Count > 0;
            setTemp1.Enabled = upFirmSel.Items.Count > 0;
            setTemp2.Enabled = upFirmSel.Items.Count > 0;
            setTemp3.Enabled = upFirmSel.Items.Count > 0;
            btn_UpdateBodyTemp.Enabled = upFirmSel.Items.Count > 0;
            btn_UpdateBodyTempWithOthers.Enabled = upFirmSel.Items.Count > 0;

            // A previously empty picker, or one whose index is past the rebuilt list, falls back to
            // the first connected camera.
            if (selectCam_disp < 0 || selectCam_disp >= cmrCount)
            {
                selectCam_disp = connectedCmr;
            }
            // Positions are restored, not channels. If channels 0 and 2 were listed and channel 1
            // then connects, the old position 1 now selects channel 1. Setting a non-negative
            // index after Clear raises SelectedIndexChanged, which reloads that camera's data.
            cb_DispSel.SelectedIndex = selectCam_disp;

            if (selectCam_temp < 0 || selectCam_temp >= cmrCount)
            {
                selectCam_temp = connectedCmr;
            }
            cb_TempCamSelect.SelectedIndex = selectCam_temp;
            if (selectCam_firm < 0 || selectCam_firm >= cmrCount)
            {
                selectCam_firm = connectedCmr;
            }
            upFirmSel.SelectedIndex = selectCam_firm;
            return connectedCmr;
        }

        /// <summary>
        /// Loads the temperature and logo views for the channel that serialNo2ch returns for null,
        /// and a negative channel skips both reads. It then fills the dashboard checkboxes and the
        /// camera lists, and starts timer1 to refresh the login column.
        /// </summary>
        public void InitView()
        {
            int ch = m_FaceMainForm.serialNo2ch(null);
            InitView_TempDetect(ch);
            InitView_Logo(ch);
            InitView_Dashboard();
            InitView_SelUpdate();
            timer1.Start();
        }

        /// <summary>
        /// Shows the saved dashboard switches. btn_SaveDashboard_Click writes the same nine
        /// settings back.
        /// </summary>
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

        /// <summary>
        /// Always hides the preview of a pending logo first, so a cancelled or finished change
        /// leaves only the camera's current logo shown.
        /// </summary>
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
        /// Returns false without touching the controls when ch is negative, the camera is
        /// disconnected or it has no temperature config. Otherwise it reloads the device config
        /// under a wait cursor, fills the controls and returns true.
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
                // The finally block restores the cursor even if the device read throws.
                m_FaceMainForm.Init_DeviceConfig(ch);
            }
            finally
            {
                Cursor.Current = current;
            }
            // This is the shared cached object in m_DevCfg, so the clamps below change the cache
            // as well as the screen.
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
            // The label shows the allowed range, formatted with one decimal in the current
            // culture.
            this.label10.Text = "(" + 10.0.ToString("F1") + "～" + 42.0.ToString("F1") + ")";
            // A stored maximum above 42 is lowered to 42, so 45.3 shows as 42.0. A minimum below
            // 10 is raised to 10 in the same way.
            if (config.fNormalMaximum > 42.0)
            {
                config.fNormalMaximum = 42f;
            }
            // High is set before Low. The ValueChanged handlers keep Low at or below High, so
            // setting one may also move the other.
            temp_NormHigh.Value = (decimal)config.fNormalMaximum;
            if (config.fNormalMinimum < 10.0)
            {
                config.fNormalMinimum = 10f;
            }
            temp_NormLow.Value = (decimal)config.fNormalMinimum;
            // The correction value is passed through without clamping.
            tempCompensation.Value = (decimal)config.fCorrection;

            // The chained assignment sets the checkbox and also enables or disables the matching
            // text box.
            chk_useNormalDisp.Checked = text_NormalDisp.Enabled = config.stNormalTips.bShowEnable;
            this.text_NormalDisp.Text = config.stNormalTips.szShowTips;
            chk_useNormalSpeak.Checked = text_NormalSpeak.Enabled = config.stNormalTips.bVoiceEnable;
            this.text_NormalSpeak.Text = config.stNormalTips.szVoiceTips;

            chk_AbNormDisp.Checked = text_AbNormDisp.Enabled = config.stAbnormalTips.bShowEnable;
            this.text_AbNormDisp.Text = config.stAbnormalTips.szShowTips;
            chk_useAbNormSpeak.Checked = text_AbNormSpeak.Enabled = config.stAbnormalTips.bVoiceEnable;
            this.text_AbNormSpeak.Text = config.stAbnormalTips.szVoiceTips;

            // Filling the controls fired their change handlers, which enabled the update button.
            // It is turned off again here, so it stays enabled only after a user edit.
            btn_UpdateBodyTemp.Enabled = false;
            return true;
        }

        /// <summary>
        /// Saves the grid only after every name and IP is unique, then logs in again only the
        /// cameras whose connection settings changed. Blank names are filled from m_camNameDef
        /// before the checks, so a blank cell cannot clash with another blank one.
        /// </summary>
        private void btn_UpdateBasic_Click(object sender, EventArgs e)
        {
            string[] oldIpAddr = new string[Settings.Default.MaxCam];
            string[] oldUser = new string[Settings.Default.MaxCam];
            string[] oldPasswd = new string[Settings.Default.MaxCam];
            string[] oldPort = new string[Settings.Default.MaxCam];
            string[] oldHttpPort = new string[Settings.Default.MaxCam];

            m_FaceMainForm.succesedIps.Clear();

            int MaxCam = Settings.Default.MaxCam;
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
                // Each pair i<j is compared once, so MaxCam 3 checks (0,1), (0,2) and (1,2).
                // Comparison is exact text equality. The first duplicate name or IP shows a
                // message and returns before any setting is written.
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

            // The previous connection values are snapshotted before they are overwritten, so that
            // the login loop can tell which cameras changed.
            for (int ch = 0; ch < Settings.Default.MaxCam; ch++)
            {
                oldIpAddr[ch] = Settings.Default.IPaddr[ch];
                oldUser[ch] = Settings.Default.User[ch];
                oldPasswd[ch] = Settings.Default.Passwd[ch];
                oldPort[ch] = Settings.Default.Port[ch];
                oldHttpPort[ch] = Settings.Default.httpPort[ch];
            }

            int CamUse = Settings.Default.MaxCam;
            for (int ch = 0; ch < CamUse; ch++)
            {
                // The string collections in Settings.Default are modified in place, one entry per
                // channel.
                Settings.Default.IPaddr[ch] = CamSetting["IPAdrs", ch].Value.ToString();
                string setCmrName = Settings.Default.CameraName[ch];
                string nowCmrName = CamSetting["CamName", ch].Value.ToString();
                // The camera name in CAMMAP (keyed by CH) is updated only on a rename. Each rename
                // is its own transaction, and a failure rolls back only that row.
                if (setCmrName != nowCmrName)
                {
                    // The new name stays in Settings.Default even if the database update below
                    // fails.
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
                        // Transaction is still null if BeginTransaction itself threw, so there is
                        // nothing to roll back in that case.
                        if (myCommand.Transaction != null)
                        {
                            myCommand.Transaction.Rollback();
                        }
                        // A failed rename only shows the error. The loop goes on with the
                        // remaining cameras.
                        MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    }
                    finally
                    {
                        if (myCommand.Transaction != null)
                        {
                            myCommand.Transaction.Dispose();
                        }
                        myCommand.Dispose();
                    }
                }
                Settings.Default.User[ch] = CamSetting["User", ch].Value.ToString();
                Settings.Default.Passwd[ch] = CamSetting["passwd", ch].Value.ToString();
                Settings.Default.Port[ch] = CamSetting["CamPort", ch].Value.ToString();
                Settings.Default.httpPort[ch] = CamSetting["HTTPPort", ch].Value.ToString();

                // The status shows "-" until the login loop below decides on "OK" or "Waiting..."
                // for this row.
                CamSetting["Login", ch].Value = "-";
            }
            CamSetting.Refresh();
            // Settings are persisted before any login attempt, so a failed login still keeps the
            // new values.
            Settings.Default.Save();

            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Every channel gets resetLoginRetry, whether or not its settings changed.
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
                    // A camera that is logged in and has identical IP, user, password, port and
                    // HTTP port keeps its session. Changing only the password on one camera logs
                    // out and reconnects just that camera.
                    if (m_FaceMainForm.m_netHandle[ch].LoginID > 0U
                        && oldIpAddr[ch] == Settings.Default.IPaddr[ch]
                        && oldUser[ch] == Settings.Default.User[ch]
                        && oldPasswd[ch] == Settings.Default.Passwd[ch]
                        && oldPort[ch] == Settings.Default.Port[ch]
                        && oldHttpPort[ch] == Settings.Default.httpPort[ch])
                    {
                        CamSetting["Login", ch].Value = "OK";
                        CamSetting.Refresh();
                        continue;
                    }
                    // Any existing session is closed before Login, so an old session is not left
                    // open beside the new one.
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
        /// Returns early when the checkbox already matches useSpeech, as when Load sets it to the
        /// saved value. Only turning speech on calls speechOnDemand. Both directions update the
        /// flag and save the setting.
        /// </summary>
        private void chkSpeech_CheckedChanged(object sender, EventArgs e)
        {
            if (m_FaceMainForm.useSpeech == chkSpeech.Checked)
            {
                return;
            }
            if (chkSpeech.Checked)
            {
                m_FaceMainForm.speechOnDemand(Settings.Default.speech_use, true, "");
            }
            m_FaceMainForm.useSpeech = chkSpeech.Checked;
            Settings.Default.useSpeech = chkSpeech.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// Needs a selected camera and a Yes on a confirmation whose default button is No. It then
        /// asks for a firmware file and runs the job in a BatchJob dialog. The OK or not-OK result
        /// of that dialog picks the status text, and the selected camera's version and time are
        /// read again afterwards.
        /// </summary>
        private void doUpgrade_Click(object sender, EventArgs e)
        {
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            if (MessageBox.Show("ファームウェアアップグレードは再起動が発生します。\r\n本当によろしいですか? ", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            OpenFileDialog desktopBrowseDialog = new OpenFileDialog();
            desktopBrowseDialog.FileName = textFirmPath.Text;
            desktopBrowseDialog.Filter = "ファームウェア(*.FMW)|*.FMW|すべてのファイル(*.*)|*.*";
            // Index 2 is "all files", so the dialog first lists every file and not only .FMW
            // files.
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
            BatchJob BatchJob1 = new BatchJob(m_FaceMainForm);
            BatchJob1.InitJob(BatchJob.EXEC_JOB.FIRM_UPGRADE, "ファームウェアの一括アップグレード");
            BatchJob1.Firm_Upgrade_Params(desktopBrowseDialog.FileName);
            // ShowDialog is modal, so the label is set only after the job dialog closes.
            label_upgradeState.Text = BatchJob1.ShowDialog() == DialogResult.OK ? "アップグレードが完了しました" : "アップグレードに失敗しました";
            upFirmSel_SelectedIndexChanged(sender, e);
        }

        /// <summary>
        /// Only file drops are accepted, shown as a copy. Any other data shows the no-drop cursor.
        /// </summary>
        private void tabPage_UpFirm_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }

        private void tabPage_UpFirm_DragDrop(object sender, DragEventArgs e)
        {
            string[] array = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Only the first dropped path is used. Extra files are ignored.
            textFirmPath.Text = array[0];
        }

        /// <summary>
        /// Temperature detection being on decides whether setTemp3 can be used. Either change marks
        /// the settings as not yet sent.
        /// </summary>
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
        /// Speaks msg as SpeakText renders it with a sample temperature. The voice is chosen by the
        /// same character test that SpeakText uses, so the spoken unit and the voice match. Speak
        /// blocks until the speech ends.
        /// </summary>
        private void try_speak(string msg)
        {
            // A fixed 36.5 is spoken in place of the measured temperature.
            string speakText = SpeakText(msg, "36.5");
            
            // The test is true when msg has no character outside the class of ASCII letters,
            // digits and a few marks. An empty message also passes.
            bool isAlfabe = !Regex.IsMatch(msg, "[^a-zA-Z0-9- _,.%]");

            if (isAlfabe)
            {
                // The English adult female voice is used only for this utterance. The Japanese
                // voice is selected again afterwards, so later speech is not left in English.
                m_FaceMainForm.m_synth.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult, 0, new CultureInfo("en-US", false));
                m_FaceMainForm.m_synth.Speak(speakText);
                m_FaceMainForm.m_synth.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult, 0, new CultureInfo("ja-JP", false));
            }
            else
            {
                m_FaceMainForm.m_synth.Speak(speakText);
            }
        }
        
        /// <summary>
        /// "%C" marks where the measured temperature goes. Text before the marker is dropped and temp
        /// is spoken in its place. For example, "Check %C thanks" is spoken as "36.5 degree  thanks".
        /// </summary>
        public static string SpeakText(string msg, string temp)
        {
            // Only the first "%C" counts. Any later "%C" stays in the remaining text.
            int pos = msg.IndexOf("%C");
            if (pos < 0)
            {
                return msg;
            }
            bool isAlfabe = !Regex.IsMatch(msg, "[^a-zA-Z0-9- _,.%]");
            // A message such as "体温%Cです" fails the ASCII test and becomes "36.5度Cです".
            return temp + (isAlfabe ? " degree " : "度C") + msg.Substring(pos + 2);
        }

        /// <summary>
        /// Plays the normal-temperature voice text as typed, before it is sent to any camera.
        /// </summary>
        private void btn_NormalTempTrial_Click(object sender, EventArgs e)
        {
            try_speak(text_NormalSpeak.Text);
        }
        private void btn_AbnormalTempTrial_Click(object sender, EventArgs e)
        {
            try_speak(text_AbNormSpeak.Text);
        }

        /// <summary>
        /// Sends only to the camera selected in the temperature tab, and does nothing when nothing
        /// is selected or that camera is disconnected.
        /// </summary>
        private void btn_UpdateBodyTemp_Click(object sender, EventArgs e)
        {
            if ((this.cb_TempCamSelect.SelectedIndex < 0) || (this.cbIndexAry[this.cb_TempCamSelect.SelectedIndex] < 0))
            {
                return;
            }
            int ch = this.cbIndexAry[this.cb_TempCamSelect.SelectedIndex];
            if (!m_FaceMainForm.m_devConnected[ch])
            {
                return;
            }
            sendTempDetect(ch);
        }

        /// <summary>
        /// 画面の体温測定設定をカメラ ch に送る。
        /// </summary>
        private void sendTempDetect(int ch)
        {
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.bEnable = this.use_TempDetect.Checked;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.fNormalMaximum = (float)this.temp_NormHigh.Value;
            m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.fNormalMinimum = (float)this.temp_NormLow.Value;
            // Mode 0 means the recognition-only radio button and 1 the other one, which matches
            // how InitView_TempDetect reads the mode back.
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

            // Connection values come from saved settings and not from the grid, so unsaved grid
            // edits are not used. A non-numeric saved port makes Convert.ToInt32 throw
            // FormatException.
            string ip = Settings.Default.IPaddr[ch];
            string login = Settings.Default.User[ch];
            string passWord = Settings.Default.Passwd[ch];
            int port = Convert.ToInt32(Settings.Default.Port[ch]);
            int httpPort = Convert.ToInt32(Settings.Default.httpPort[ch]);
            Test test = new Test(ch, m_FaceMainForm.m_netHandle[ch], ip, port, httpPort, login, passWord);
            test.setTempDetectConfig(m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect);
        }

        /// <summary>
        /// Keeps Low at or below High by raising High. With High at 37.5, raising Low to 37.6 sets
        /// High to 37.6. High's handler then finds the two equal and changes nothing more.
        /// </summary>
        private void temp_NormLow_ValueChanged(object sender, EventArgs e)
        {
            if (temp_NormLow.Value > temp_NormHigh.Value)
            {
                temp_NormHigh.Value = temp_NormLow.Value;
            }
            btn_UpdateBodyTemp.Enabled = true;
        }
        /// <summary>
        /// The mirror case lowers Low when High drops below it.
        /// </summary>
        private void temp_NormHigh_ValueChanged(object sender, EventArgs e)
        {
            if (temp_NormLow.Value > temp_NormHigh.Value)
            {
                temp_NormLow.Value = temp_NormHigh.Value;
            }
            btn_UpdateBodyTemp.Enabled = true;
        }

        /// <summary>
        /// Each tip text box can be edited only while its checkbox is on. Every tip change marks
        /// the settings as not yet sent.
        /// </summary>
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
        /// <summary>
        /// Changing either mode radio button only marks the settings as changed. sendTempDetect
        /// reads the mode when sending.
        /// </summary>
        private void radio_RecogOnly_CheckedChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }

        private void radio_DenyAbNorm_CheckedChanged(object sender, EventArgs e)
        {
            btn_UpdateBodyTemp.Enabled = true;
        }

        /// <summary>
        /// Any edit to one of the four tip texts marks the settings as changed.
        /// </summary>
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
        /// Asks the camera for its logo, using "image\\logo.png" under the current directory as the
        /// starting path. GetLogo may change that path through ref. On failure imgLogo keeps
        /// whatever it showed before, which may be another camera's logo.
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
                using (FileStream fileStream = new FileStream(pFileName, FileMode.Open, FileAccess.Read))
                using (image = Image.FromStream(fileStream))
                {
                    // The picture box gets a copied Bitmap rather than the image read from the
                    // stream, copied while the stream is still open.
                    newBitmap = new Bitmap(image);
                }
                // Copying lets both the stream and the decoded image be disposed here, so the
                // downloaded file is closed before the next read writes it again.
                lastLogoPath = pFileName;
                Image oldLogo = imgLogo.Image;
                imgLogo.Image = newBitmap;
                // The old image is disposed only after the picture box points at the new one, so
                // the box never paints a disposed image.
                oldLogo?.Dispose();
                imgLogo.Visible = true;
            }
        }

        /// <summary>
        /// 画面の体温測定設定を、つながっているすべてのカメラに送る。
        /// </summary>
        private void btn_UpdateBodyTempWithOthers_Click(object sender, EventArgs e)
        {
            // Every connected camera receives the same control values. Each call first overwrites
            // that channel's own cached config.
            for (int ch = 0; ch < Settings.Default.MaxCam; ch++)
            {
                if (m_FaceMainForm.m_devConnected[ch])
                {
                    sendTempDetect(ch);
                }
            }
        }

        /// <summary>
        /// 一覧を開くとき、接続状態が変わっていればカメラの一覧を作り直す(3 つの選択で共通)。
        /// </summary>
        private void cb_TempCamSelect_DropDown(object sender, EventArgs e)
        {
            // Runs on every drop-down open, but only rebuilds when a connection flag changed.
            InitView_SelUpdate();
        }

        /// <summary>
        /// Loads the newly chosen camera's temperature settings into the controls, and a
        /// disconnected camera leaves them unchanged.
        /// </summary>
        private void cb_TempCamSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_TempCamSelect.SelectedIndex < 0)
            {
                return;
            }
            InitView_TempDetect(cbIndexAry[cb_TempCamSelect.SelectedIndex]);
        }

        /// <summary>
        /// Applies the chosen image to the selected camera and to every connected camera.
        /// </summary>
        private void buttonLogoUpdateMulti_Click(object sender, EventArgs e)
        {
            string file = selectLogo();
            if (file != null)
            {
                SendLogo(file, true);
            }
        }

        /// <summary>
        /// Applies the chosen image to the selected camera only.
        /// </summary>
        private void btnLogoUpdate_Click(object sender, EventArgs e)
        {
            string file = selectLogo();
            if (file != null)
            {
                SendLogo(file, false);
            }
        }

        /// <summary>
        /// ロゴにする画像を選ばせ、変更予定として見せて確かめる。やめたときは null。
        /// </summary>
        private string selectLogo()
        {
            // Without a selected camera there is nothing to update, so no dialog is shown.
            if (cb_DispSel.SelectedIndex < 0)
            {
                return null;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "画像ファイル(*.png;*.jpg;*.bmp)|*.png;*.jpg;*.jpeg;*.bmp|すべてのファイル(*.*)|*.*";
            dialog.Title = "ロゴにする画像を選択してください";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return null;
            }
            using (FileStream fileStream = new FileStream(dialog.FileName, FileMode.Open, FileAccess.Read))
            {
                // The image is copied so that the stream can close and the chosen file is not kept
                // locked.
                afterLogo.Image = new Bitmap(Image.FromStream(fileStream));
            }
            label_afterLogo.Visible = true;
            afterLogo.Visible = true;
            if (MessageBox.Show("ロゴを変更します。よろしいですか？", "ロゴの変更", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                // On cancel, InitView_Logo hides the preview and reads the camera's current logo
                // again.
                InitView_Logo(cbIndexAry[cb_DispSel.SelectedIndex]);
                return null;
            }
            return dialog.FileName;
        }

        /// <summary>
        /// 画像 file を選択中のカメラ(all なら、つながっているすべてのカメラ)のロゴにし、選択中のカメラのロゴを読み直す。
        /// </summary>
        private void SendLogo(string file, bool all)
        {
            // The callers go through selectLogo, which has already checked that cb_DispSel has a
            // selection.
            int sel = cbIndexAry[cb_DispSel.SelectedIndex];
            bool ok = true;
            for (int ch = 0; ch < Settings.Default.MaxCam; ch++)
            {
                // The selected camera is always sent to. With all set, each connected camera is
                // sent to as well.
                if (ch == sel || (all && m_FaceMainForm.m_devConnected[ch]))
                {
                    // &= keeps the loop going after a failure. If the second of three cameras
                    // fails, the other two still get the logo and one message is shown.
                    ok &= sdk.cs.netmanager.NetClient.Net_SetLogo(m_FaceMainForm.m_netHandle[ch].LoginID, file);
                }
            }
            InitView_Logo(sel);
            if (!ok)
            {
                MessageBox.Show("ロゴを変更できませんでした。", Settings.Default.AppTitle);
            }
        }

        /// <summary>
        /// 選択中のカメラのロゴを端末の元のロゴに戻す。
        /// </summary>
        private void btnLogoReset_Click(object sender, EventArgs e)
        {
            if (cb_DispSel.SelectedIndex < 0)
            {
                return;
            }
            // The reset result is not checked. The logo read afterwards shows whatever the camera
            // now holds.
            int ch = cbIndexAry[cb_DispSel.SelectedIndex];
            sdk.cs.netmanager.NetClient.Net_ResetLogo(m_FaceMainForm.m_netHandle[ch].LoginID);
            InitView_Logo(ch);
        }

        /// <summary>
        /// Brings the logo-tab camera list up to date before it opens.
        /// </summary>
        private void cb_DispSel_DropDown(object sender, EventArgs e)
        {
            InitView_SelUpdate();
        }

        /// <summary>
        /// Shows the newly selected camera's logo and hides any pending preview.
        /// </summary>
        private void cb_DispSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_DispSel.SelectedIndex < 0)
            {
                return;
            }
            InitView_Logo(cbIndexAry[cb_DispSel.SelectedIndex]);
        }

        /// <summary>
        /// すべての音声ガイドを既定の文言に戻して保存する。
        /// </summary>
        private void btn_RestoreAudioGuide_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell that is being edited, so that it cannot overwrite the
            // restored values when editing ends.
            dgv_SpeechMsgList.EndEdit();
            foreach (DataGridViewRow row in dgv_SpeechMsgList.Rows)
            {
                // Each row takes its default text from the "def" column and is switched on.
                row.Cells["value"].Value = row.Cells["def"].Value;
                row.Cells["use"].Value = true;
            }
            SaveSpeaking();
        }

        private void btn_UpdateAudioGuide_Click(object sender, EventArgs e)
        {
            // Commits the cell being edited, so the last change is included in the save.
            dgv_SpeechMsgList.EndEdit();
            SaveSpeaking();
        }

        /// <summary>
        /// ライセンスキーの欄が 4 文字で埋まったら次の欄(最後の欄なら変更ボタン)へ移る。
        /// </summary>
        private static void FocusWhenFull(TextBox box, Control next)
        {
            // Only a box filled to MaxLength moves the focus. The boxes chain from 1 to 5 and then
            // to btn_licenseOK, so typing a full key goes straight to the button.
            if (box.TextLength == box.MaxLength)
            {
                next.Focus();
            }
        }

        private void input_licenseBox5_TextChanged(object sender, EventArgs e)
        {
            FocusWhenFull(input_licenseBox5, btn_licenseOK);
        }

        private void input_licenseBox4_TextChanged(object sender, EventArgs e)
        {
            FocusWhenFull(input_licenseBox4, input_licenseBox5);
        }

        private void input_licenseBox3_TextChanged(object sender, EventArgs e)
        {
            FocusWhenFull(input_licenseBox3, input_licenseBox4);
        }

        private void input_licenseBox2_TextChanged(object sender, EventArgs e)
        {
            FocusWhenFull(input_licenseBox2, input_licenseBox3);
        }

        private void input_licenseBox1_TextChanged(object sender, EventArgs e)
        {
            FocusWhenFull(input_licenseBox1, input_licenseBox2);
        }

        /// <summary>
        /// 現在のパスワードが合い、新しいパスワードが 2 回同じに入力されたときだけログインパスワードを変える。
        /// 新しいパスワードが空ならログイン画面を出さなくなる。
        /// </summary>
        private void Btn_loginSetting_Click(object sender, EventArgs e)
        {
            // The current password must match the stored value exactly, and an empty stored value
            // matches an empty box.
            if (txt_nowPw.Text != GetRegistry.regValue())
            {
                MessageBox.Show("現在のパスワードが違います。", Settings.Default.AppTitle);
                return;
            }
            if (txt_newLogPw.Text != txt_ReLoginPw.Text)
            {
                MessageBox.Show("新しいパスワードが再入力と一致しません。", Settings.Default.AppTitle);
                return;
            }
            // The two new-password boxes are compared before anything is written. On success all
            // three boxes are cleared so that no password stays on screen.
            GetRegistry.setValue(txt_newLogPw.Text);
            txt_nowPw.Clear();
            txt_newLogPw.Clear();
            txt_ReLoginPw.Clear();
            MessageBox.Show("ログインパスワードを変更しました。", Settings.Default.AppTitle);
        }

        /// <summary>
        /// 設定画面を表示している間、基本タブのログイン欄を各カメラのログイン状態に合わせる。
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stops itself once the control is hidden, and InitView starts it again.
            if (!Visible)
            {
                timer1.Stop();
                return;
            }
            UpdateLoginColumn();
        }

        /// <summary>
        /// Stops at whichever is shorter, the grid rows or the handle array. A cell is written only
        /// when its text changes, which avoids needless grid updates.
        /// </summary>
        private void UpdateLoginColumn()
        {
            for (int i = 0; i < CamSetting.Rows.Count && i < m_FaceMainForm.m_netHandle.Length; i++)
            {
                string login = m_FaceMainForm.m_netHandle[i].LoginID > 0U ? "OK" : "Waiting...";
                if (!login.Equals(CamSetting["Login", i].Value))
                {
                    CamSetting["Login", i].Value = login;
                }
            }
        }

        /// <summary>
        /// Switching to the Basic tab refreshes the login column at once instead of waiting for the
        /// next tick.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tabPage_Basic)
            {
                UpdateLoginColumn();
            }
        }

        /// <summary>
        /// Persists the nine dashboard switches shown by InitView_Dashboard.
        /// </summary>
        private void btn_SaveDashboard_Click(object sender, EventArgs e)
        {
            Settings.Default.dspAlert_Face = dspOnAlert_Face.Checked;
            Settings.Default.dspAlert_Mask = dspOnAlert_Mask.Checked;
            Settings.Default.dspAlert_Temp = dspOnAlert_Temp.Checked;
            Settings.Default.dspRecog_Date = dspOnRecog_Date.Checked;
            Settings.Default.dspRecog_Gate = dspOnRecog_Gate.Checked;
            Settings.Default.dspRecog_Mask = dspOnRecog_Mask.Checked;
            Settings.Default.dspRecog_Temp = dspOnRecog_Temp.Checked;
            Settings.Default.dspRecog_UserName = dspOnRecog_UserName.Checked;
            Settings.Default.dspRecog_Group = dspOnRecog_Group.Checked;
            Settings.Default.Save();
        }

        /// <summary>
        /// 選択中のカメラの設定一式をファイルに書き出す。
        /// </summary>
        private void getConfigParam_Click(object sender, EventArgs e)
        {
            // This tab's actions act on the camera selected in upFirmSel, and they do nothing
            // without one.
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            // The dialog starts from the last path used, and the chosen path is remembered in
            // textParamGet.
            dialog.FileName = textParamGet.Text;
            dialog.Filter = "設定ファイル(*.cfg)|*.cfg|すべてのファイル(*.*)|*.*";
            dialog.Title = "設定パラメータの保存先を選択してください";
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            textParamGet.Text = dialog.FileName;
            configFile(true, dialog.FileName);
        }

        /// <summary>
        /// 書き出した設定ファイルを選択中のカメラに取り込む。
        /// </summary>
        private void setConfigParam_Click(object sender, EventArgs e)
        {
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = textParamSet.Text;
            dialog.Filter = "設定ファイル(*.cfg)|*.cfg|すべてのファイル(*.*)|*.*";
            dialog.Title = "取り込む設定パラメータを選択してください";
            // CheckFileExists makes the dialog accept only an existing file to import.
            dialog.CheckFileExists = true;
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            textParamSet.Text = dialog.FileName;
            configFile(false, dialog.FileName);
        }

        /// <summary>
        /// 選択中のカメラの設定を file に書き出す(export が false なら file から取り込む)。
        /// </summary>
        private void configFile(bool export, string file)
        {
            // The camera is the one selected in upFirmSel when the dialog closes.
            int ch = cbIndexAry[upFirmSel.SelectedIndex];
            bool ok;
            Cursor current = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The export or import call runs on the UI thread under a wait cursor, and the
                // finally block restores the cursor even if it throws.
                ok = export ? m_FaceMainForm.m_netHandle[ch].ExportConfigFile(file) : m_FaceMainForm.m_netHandle[ch].ImportConfigFile(file);
            }
            finally
            {
                Cursor.Current = current;
            }
            // An export changes nothing on the camera, so only the result is reported.
            if (export)
            {
                MessageBox.Show(ok ? "設定パラメータを読み出しました。" : "設定パラメータを読み出せませんでした。", Settings.Default.AppTitle);
                return;
            }
            // 取り込んだ設定で体温の判定をする
            m_FaceMainForm.Init_DeviceConfig(ch);
            // Init_DeviceConfig runs before the message, even when the import failed.
            MessageBox.Show(ok ? "設定パラメータを取り込みました。" : "設定パラメータを取り込めませんでした。", Settings.Default.AppTitle);
        }

        /// <summary>
        /// 確かめてから、選択中のカメラを工場出荷設定に戻す。
        /// </summary>
        private void FactoryReset_Click(object sender, EventArgs e)
        {
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            // The default button is No, so pressing Enter does not reset the camera.
            if (MessageBox.Show("工場出荷設定に戻すと、カメラの設定はすべて初期値になります。\r\n本当によろしいですか? ", "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            int ch = cbIndexAry[upFirmSel.SelectedIndex];
            string reply;
            // Sends a JSON request with method magicBox.resetSystem and a fresh packet ID, reading
            // up to 1024 bytes of reply. && parses the reply only when the send succeeded, and the
            // reset counts as done only if "result" is true.
            bool ok = m_FaceMainForm.m_netHandle[ch].Net_SendAndRevceive("{\"method\":\"magicBox.resetSystem\",\"params\":null,\"id\":" + sdk.cs.http.Global.GetPacketID() + "}", out reply, 1024)
                && (bool)Codeplex.Data.DynamicJson.Parse(reply)["result"];
            // The cached config and the version and time labels are refreshed whatever the
            // outcome.
            m_FaceMainForm.Init_DeviceConfig(ch);
            upFirmSel_SelectedIndexChanged(sender, e);
            MessageBox.Show(ok ? "工場出荷設定に戻しました。" : "工場出荷設定に戻せませんでした。", Settings.Default.AppTitle);
        }

        /// <summary>
        /// 選択中のカメラの時計を PC の時刻に合わせる(タイムゾーンはカメラのまま)。
        /// </summary>
        private void SyncPcTime_Click(object sender, EventArgs e)
        {
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            // Sends the PC's local time together with the time-zone text last read from the
            // camera, so the camera's zone is sent back unchanged.
            if (!newTest(cbIndexAry[upFirmSel.SelectedIndex]).SetDeviceTime(DateTime.Now, label_TimeZone.Text))
            {
                MessageBox.Show("カメラの時刻を設定できませんでした。", Settings.Default.AppTitle);
            }
            // The displayed camera time is read again, so the new value shows even after a
            // failure.
            upFirmSel_SelectedIndexChanged(sender, e);
        }

        private void upFirmSel_DropDown(object sender, EventArgs e)
        {
            // Brings the camera list up to date before it opens.
            InitView_SelUpdate();
        }

        /// <summary>
        /// 選択したカメラのファームウェアのバージョンと時計を出す。
        /// </summary>
        private void upFirmSel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (upFirmSel.SelectedIndex < 0)
            {
                return;
            }
            int ch = cbIndexAry[upFirmSel.SelectedIndex];
            fr_STU_SYS_INFO info = m_FaceMainForm.m_netHandle[ch].config_sysCfg();
            // A missing system-info reply leaves only "Version: ".
            lblVerInfo.Text = "Version: " + (info == null ? "" : info.stuDeviceInfo.szSoftwareVersion);
            string tmz;
            // GetDeviceTime returns the time text and passes the zone text out through tmz, which
            // SyncPcTime_Click sends back later.
            label_time.Text = newTest(ch).GetDeviceTime(out tmz);
            label_TimeZone.Text = tmz;
        }

        /// <summary>
        /// カメラ ch の接続設定で端末の JSON 呼び出しを作る。
        /// </summary>
        private Test newTest(int ch)
        {
            // Uses the saved connection settings for ch. A non-numeric saved port or HTTP port
            // throws FormatException.
            return new Test(ch, m_FaceMainForm.m_netHandle[ch], Settings.Default.IPaddr[ch], Convert.ToInt32(Settings.Default.Port[ch]),
                Convert.ToInt32(Settings.Default.httpPort[ch]), Settings.Default.User[ch], Settings.Default.Passwd[ch]);
        }

        /// <summary>
        /// カメラを扱うタブを開いたら、カメラの一覧を合わせ、選択中のカメラの内容を読み直す。
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The lists are brought up to date before the selection handlers run, so that those
            // handlers map positions with the current cbIndexAry.
            if (e.TabPage == tabPage_UpFirm || e.TabPage == tabPage_Fever || e.TabPage == tabPage_Disp)
            {
                InitView_SelUpdate();
            }
            // Only the handler for the opened tab runs, and each returns early when its list has
            // no selection.
            if (e.TabPage == tabPage_UpFirm)
            {
                upFirmSel_SelectedIndexChanged(sender, e);
            }
            else if (e.TabPage == tabPage_Fever)
            {
                cb_TempCamSelect_SelectedIndexChanged(sender, e);
            }
            else if (e.TabPage == tabPage_Disp)
            {
                cb_DispSel_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// 読み込みで埋まらないタブ(音声ガイド、警告灯)に保存した内容を出す。
        /// 警告灯のコマンドと優先順位は、一度保存されるまで画面の既定値のまま。
        /// </summary>
        private void fillGuideAndLightTabs()
        {
            FillSpeaking();

            // The enable switches are always loaded. The command texts and the alert order below
            // are loaded only when a light IP address has been saved.
            chkBox_light.Checked = Settings.Default.light_use;
            chkBox_buzzerGateOpen.Checked = Settings.Default.light_buzzerGateOpen;
            chkBox_buzzerGateClose.Checked = Settings.Default.light_buzzerGateClose;
            chkBox_buzzerStranger.Checked = Settings.Default.light_buzzerStranger;
            chkBox_buzzerNoMask.Checked = Settings.Default.light_buzzerNoMask;
            chkBox_buzzerFever.Checked = Settings.Default.light_buzzerFever;
            chkBox_buzzerBlackList.Checked = Settings.Default.light_buzzerBlackList;
            chkBox_voiceGateOpen.Checked = Settings.Default.light_voiceGateOpen;
            chkBox_voiceGateClose.Checked = Settings.Default.light_voiceGateClose;
            chkBox_voiceStranger.Checked = Settings.Default.light_voiceStranger;
            chkBox_voiceNoMask.Checked = Settings.Default.light_voiceNoMask;
            chkBox_voiceFever.Checked = Settings.Default.light_voiceFever;
            chkBox_voiceBlackList.Checked = Settings.Default.light_voiceBlackList;
            if (Settings.Default.light_IPAddr != "")
            {
                txt_lightIPAddrr.Text = Settings.Default.light_IPAddr;
                txt_buzzerGateOpen.Text = Settings.Default.lightCmd_buzzerGateOpen;
                txt_buzzerGateClose.Text = Settings.Default.lightCmd_buzzerGateClose;
                txt_buzzerStranger.Text = Settings.Default.lightCmd_buzzerStranger;
                txt_buzzerNoMask.Text = Settings.Default.lightCmd_buzzerNoMask;
                txt_buzzerFever.Text = Settings.Default.lightCmd_buzzerFever;
                txt_buzzerBlackList.Text = Settings.Default.lightCmd_buzzerBlackList;
                txt_voiceGateOpen.Text = Settings.Default.lightCmd_voiceGateOpen;
                txt_voiceGateClose.Text = Settings.Default.lightCmd_voiceGateClose;
                txt_voiceStranger.Text = Settings.Default.lightCmd_voiceStranger;
                txt_voiceNoMask.Text = Settings.Default.lightCmd_voiceNoMask;
                txt_voiceFever.Text = Settings.Default.lightCmd_voiceFever;
                txt_voiceBlackList.Text = Settings.Default.lightCmd_voiceBlackList;
                txt_alertOrder.Text = Settings.Default.lightAlert_order;
            }
        }

        /// <summary>
        /// 保存した勤怠連携の設定で、本日か昨日の認識(ID のある人)を勤怠連携CSV として出力先に書き出す。
        /// 1 行は ID、氏名、年月日、時刻、勤務区分、例外コード。
        /// </summary>
        public void exportCsv()
        {
            // The day comes from the saved rdobtn_ytd setting, not from setYesterday. True means
            // the day before today, false means today.
            DateTime day = Settings.Default.rdobtn_ytd ? DateTime.Today.AddDays(-1) : DateTime.Today;
            // The file is overwritten on each export, not appended to.
            string filePath = Path.Combine(Settings.Default.ExcAttend_path, Settings.Default.ExcAttend_fileName);
            using (StreamWriter file = new StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("shift_jis")))
            using (SQLiteCommand cmd = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand())
            {
                file.Write("ID,氏名,年月日,時刻,勤務区分,例外コード\r\n");
                // ENTRY must start with "yyyy/MM/dd", because its first 10 characters are compared
                // with the day. ID <> '' drops empty IDs, and NULL IDs also drop out because the
                // comparison is not true for NULL. Ordering by the text gives time order for this
                // fixed-width format.
                cmd.CommandText = "select ENTRY, ID, NAME from DETECTION where substr(ENTRY, 1, 10) = @day and ID <> '' order by ENTRY";
                cmd.Parameters.AddWithValue("@day", day.ToString("yyyy/MM/dd"));
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // For an ENTRY of the form "yyyy/MM/dd HH:mm:ss", characters 0 to 9 are
                        // the date and 11 to 18 the time. An ENTRY shorter than 19 characters
                        // makes Substring throw.
                        string entry = reader["ENTRY"].ToString();
                        // Every row gets the same saved work class and exception code, and each
                        // line ends with CR LF like the header.
                        file.Write(reader["ID"] + "," + reader["NAME"] + "," + entry.Substring(0, 10) + "," + entry.Substring(11, 8) + ","
                            + Settings.Default.ExcAttend_workClass + "," + Settings.Default.ExcAttend_exception + "\r\n");
                    }
                }
            }
        }
    }
}
