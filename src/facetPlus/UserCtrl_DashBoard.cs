/*
 * A dashboard for one camera channel that shows live video, the latest recognition result and a
 * grid of past detections filtered by the dates picked on a calendar. Grid rows come either one at
 * a time through AddDataRow or in bulk from GetLog, which queries the SQLite DETECTION table and
 * replays each result row through AddDataRow. Each row keeps its typed values in cell Tags.
 * Clicking a row, or reloading the grid, reads those Tags back through selectEvent or
 * selectEventWithCh and fills the right-hand detail panel through the Set* helpers, whose
 * visibility follows application settings. Playback is started and stopped through the owning
 * FaceMainForm when the control's visibility changes. fitRealPlayBox letterboxes the video and
 * sets m_realPlayStarted, and grid clicks and calendar reloads wait for that flag.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using sdk.cs.netmanager;
using sdk.cs.playmanager;
using System.Data.SQLite;
using System.Net.Http.Headers;
using System.Globalization;

namespace facetPlus
{
    /// <summary>
    /// Everything outside the screen comes from the owning FaceMainForm: the SQLite connection,
    /// per-channel device configuration, connection flags, mark strings and image loaders. The
    /// control opens no connection of its own.
    /// </summary>
    public class UserCtrl_DashBoard : UserControl
    {
        /// <summary>
        /// Set once in the constructor. Every query, device lookup and image fetch below goes
        /// through this reference.
        /// </summary>
        private FaceMainForm m_FaceMainForm = null;
        public int m_activeCamNo = 0;
        /// <summary>
        /// Created in code rather than in InitializeComponent and docked into panelDetected by the
        /// constructor. It shows the captured face image, or the logo when idle.
        /// </summary>
        private UserInfo userInfo1;


        /// <summary>
        /// Colours for the three status picture boxes: black when blank, red for NG and sky blue
        /// for OK. panel4 behind the gate mark uses its own pink and AliceBlue instead.
        /// </summary>
        private Color BACKCOLOR_DEF = Color.Black;
        private Color BACKCOLOR_NG = Color.Red;
        private Color BACKCOLOR_OK = Color.SkyBlue;

        private Color FORECOLOR_DEF = Color.White;

        /// <summary>
        /// Only fitRealPlayBox sets this to true, after the video size is known and the picture box
        /// has been laid out. VisibleChanged resets it to false before starting playback. While it
        /// is false, grid clicks and calendar changes are ignored, and hiding the control picks
        /// stopRealPlayByThread when the play port is open.
        /// </summary>
        public bool m_realPlayStarted = false;

        private const int ADD_LOG_NUMBER = 10;

        /// <summary>
        /// Timestamps for the click debounce in dgvGateReal_CellClick. A lastTime of MinValue means
        /// no click has been handled yet.
        /// </summary>
        private DateTime lastTime = DateTime.MinValue;
        private DateTime nowTime = DateTime.MinValue;

        /// <summary>
        /// The owner must be set before InitializeComponent, and InitializeComponent must run
        /// before anything else, because every control field stays null until it builds them. The
        /// remaining steps put the detail panel into its empty state and format the grid.
        /// </summary>
        public UserCtrl_DashBoard(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;

            InitializeComponent();

            userInfo1 = new UserInfo();

            // Once docked with Fill, userInfo1 resizes with panelDetected in the middle column of
            // the layout.
            panelDetected.Controls.Add(this.userInfo1);

            userInfo1.Dock = DockStyle.Fill;

            // The logo fills the video panel and is shown, and the video box stays hidden, until
            // SetIdle_OFF swaps them after fitRealPlayBox runs.
            pictureBoxLogo.Dock = DockStyle.Fill;
            pictureBoxLogo.Visible = true;

            pictureBoxThroughImage.Visible = false;

            // SetLogoImageIfIdle only forwards to userInfo1, so these two calls hand userInfo1 the
            // same logo twice with idle set to true.
            userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
            SetLogoImageIfIdle("image\\logo.png", true);

            // Empty state: unknown marks become 1×1 bitmaps on black, a temperature of 0 is below
            // the 30 threshold so its label is empty, and gate -1 falls into the blank case.
            SetUserImage("image\\logo.png");
            SetImageFaceMark(FaceRecogMgr.NetHandle.TEMP_ALARM.Unknown);
            SetTempreture(0);
            SetImageMask(FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown);
            SetImageGate(-1);
            SetDateAndTime("");
            SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);

            // These hidden columns still carry the record id and face file name that row selection
            // reads back to fetch the cut-out face image.
            dgvGateReal.Columns["RecordID"].Visible = false;
            dgvGateReal.Columns["FaceFILE"].Visible = false;

            dgvGateReal.EnableHeadersVisualStyles = false;
            dgvGateReal.ColumnHeadersDefaultCellStyle.BackColor = Color.LightCyan;
            // These run after the Set* calls above, so the time, name and sex labels end up
            // showing "-" instead of the empty text those calls wrote.
            label_Time.Text = "-";
            label_Name.Text = "-";
            label_Sex.Text = "-";

            // Clears the designer's sample values for temperature and mask so they are not shown
            // before any result arrives.
            label_temp.Text = "";
            label_wearMask.Text = "";

            // The network SDK's last error is read as text only for logging. Any nonzero value
            // prints a line, and one specific code gets its own timeout-labelled message. Nothing
            // else depends on the result.
            var errorCode = NetClient.Net_LastError().ToString();
            if (!errorCode.Equals("0"))
            {
                if (!errorCode.Equals("3959424161"))
                {
                    Console.WriteLine("####UserCtrl_DashBoard 初期化の時errorCodeは　" + errorCode);
                }
                else
                {
                    Console.WriteLine("####UserCtrl_DashBoard 初期化の時errorCodeは　-- timeout " + errorCode);
                }
            }
            // The Tick handler also stops the timer, so each Start yields at most one Tick.
            timer1.Stop();
        }

        /// <summary>
        /// Has the same parameter list as AddDataRow, so AddDataRow can be held and called through
        /// this delegate type.
        /// </summary>
        public delegate void AddDataRowCB(int pass, FaceRecogMgr.NetHandle.DOOR_ACCESS gateCtrl, FaceRecogMgr.NetHandle.TEMP_ALARM faceMode, double temp, FaceRecogMgr.NetHandle.WEAR_STATUS maskStyle, DateTime dateTime, string id, string name, EM_SEX_TYPE sexType, int recordId, string faceFile, string cmnt, string score, string serialNo, int camNo, string camName);
        /// <summary>
        /// Adds one detection as the new top row of the grid. The Tag of each cell keeps the raw
        /// typed value that selectEvent and selectEventWithCh later cast back: Gate holds an int,
        /// faceMode a TEMP_ALARM, Temp2 a double, Mask a WEAR_STATUS, ID the unmodified id string
        /// and Gender an EM_SEX_TYPE. Changing any of these types breaks those casts.
        /// </summary>
        public void AddDataRow(int gate, FaceRecogMgr.NetHandle.DOOR_ACCESS gateCtrl, FaceRecogMgr.NetHandle.TEMP_ALARM faceMode, double temp, FaceRecogMgr.NetHandle.WEAR_STATUS maskStyle, DateTime dateTime, string id, string name, EM_SEX_TYPE sexType, int recordId, string faceFile, string cmnt, string score, string serialNo, int camNo, string camName)
        {
            // camNo is one-based and m_activeCamNo is zero-based. With m_activeCamNo 0, only camNo
            // 1 is accepted. GetLog supplies CAMMAP.CH + 1, which fits this check.
            if (camNo != m_activeCamNo + 1)
            {
                return;
            }

            // A null comment becomes empty so the gate reason below can be appended to it.
            if (cmnt == null)
            {
                cmnt = "";
            }

            // Inserting at index 0 keeps the newest row on top, so rowIndex is always 0
            // afterwards. GetLog walks its newest-first results backwards, so the last row
            // inserted, and the one left on top, is the newest.
            dgvGateReal.Rows.Insert(0, 1);
            int rowIndex = 0;
            bool isAlertChanged = false;

            // Appends a Japanese reason for the gate decision to the comment. BlackList,
            // Authenticate, Stranger and NoMask also set isAlertChanged, which turns the comment
            // cell pink. FailFever appends its text without that flag; the temperature cells are
            // coloured separately through faceMode. An unlisted value appends its enum name in
            // brackets.
            switch (gateCtrl)
            {
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.Pass: break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailOffHour: cmnt = cmnt + "[時間外]"; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailNoAuthority: cmnt = cmnt + "[権限無し]"; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailOutOfTerm: cmnt = cmnt + "[期間外]"; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailBlackList: cmnt = cmnt + "ブラックリスト"; isAlertChanged = true; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailAuthenticate: cmnt = cmnt + "認証方式エラー"; isAlertChanged = true; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.PassAlways: cmnt = cmnt + "[常時開放]"; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailAlways: cmnt = cmnt + "[常時閉鎖]"; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailStranger: cmnt = cmnt + "未登録"; isAlertChanged = true; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailFever: cmnt = cmnt + "温度異常"; break;
                case FaceRecogMgr.NetHandle.DOOR_ACCESS.FailNoMask: cmnt = cmnt + "マスクを確認できませんでした"; isAlertChanged = true; break;
                default: cmnt = cmnt + "[不明(" + gateCtrl.ToString() + ")]"; break;
            }

            // gate 1 shows the OK mark, 0 shows the NG mark on pink, and any other value, such as
            // -1, shows the unknown mark.
            switch (gate)
            {
                case 1: dgvGateReal["Gate", rowIndex].Value = m_FaceMainForm.mark_OK; break;
                case 0: dgvGateReal["Gate", rowIndex].Value = m_FaceMainForm.mark_NG; dgvGateReal["Gate", rowIndex].Style.BackColor = System.Drawing.Color.Pink; break;
                default: dgvGateReal["Gate", rowIndex].Value = m_FaceMainForm.mark_UNKNOWN; break;
            }
            // The raw int is kept because SetImageGate switches on 1, 0 and other values, not on
            // the mark text.
            dgvGateReal["Gate", rowIndex].Tag = gate;

            // Normal shows the OK mark, Alarm shows the NG mark on pink, and anything else shows
            // the unknown mark.
            switch (faceMode)
            {
                case FaceRecogMgr.NetHandle.TEMP_ALARM.Normal:
                    dgvGateReal["faceMode", rowIndex].Value = m_FaceMainForm.mark_OK;
                    break;
                case FaceRecogMgr.NetHandle.TEMP_ALARM.Alarm:
                    dgvGateReal["faceMode", rowIndex].Value = m_FaceMainForm.mark_NG;
                    dgvGateReal["faceMode", rowIndex].Style.BackColor = System.Drawing.Color.Pink;
                    break;
                default:
                    dgvGateReal["faceMode", rowIndex].Value = m_FaceMainForm.mark_UNKNOWN;
                    break;
            }
            dgvGateReal["faceMode", rowIndex].Tag = faceMode;

            // Readings below 30 count as no measurement and leave the cell empty. For example,
            // 29.9 shows nothing and 36.24 shows "36.2℃". The Tag keeps the raw double even when
            // the text is empty, because selection casts it with (double).
            dgvGateReal["Temp2", rowIndex].Value = (temp < 30) ? "" : temp.ToString("F1") + "℃";
            dgvGateReal["Temp2", rowIndex].Tag = temp;
            // 発熱検知NG時、測定値を赤色にする
            if (faceMode == FaceRecogMgr.NetHandle.TEMP_ALARM.Alarm)
            {
                dgvGateReal["Temp2", rowIndex].Style.BackColor = System.Drawing.Color.Pink;
            }

            // Wear shows OK, TakeOff shows NG on pink, and any other status shows the unknown
            // mark.
            switch (maskStyle)
            {
                case FaceRecogMgr.NetHandle.WEAR_STATUS.Wear:
                    dgvGateReal["Mask", rowIndex].Value = m_FaceMainForm.mark_OK;
                    break;
                case FaceRecogMgr.NetHandle.WEAR_STATUS.TakeOff:
                    dgvGateReal["Mask", rowIndex].Value = m_FaceMainForm.mark_NG;
                    dgvGateReal["Mask", rowIndex].Style.BackColor = System.Drawing.Color.Pink;
                    break;
                default:
                    dgvGateReal["Mask", rowIndex].Value = m_FaceMainForm.mark_UNKNOWN;
                    break;
            }
            dgvGateReal["Mask", rowIndex].Tag = maskStyle;

            // Day and Time are separate text columns. Selection joins them with one space to
            // rebuild the "yyyy/MM/dd HH:mm:ss" text for the detail label.
            dgvGateReal["Day", rowIndex].Value = dateTime.ToString("yyyy/MM/dd");
            dgvGateReal["Time", rowIndex].Value = dateTime.ToString("HH:mm:ss");
            // Only the date part is bolded on the calendar, so several detections on one day bold
            // one day.
            DateTime date = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day);
            monthCalendar1.AddBoldedDate(date);

            // The Tag keeps the full id for the group lookup and the registered-user image. The
            // shown id is blanked whenever it contains "AUTOCODE_" anywhere. The local id variable
            // is blanked too, so addDataRowDEP receives an empty string for such rows.
            dgvGateReal["ID", rowIndex].Tag = id;
            if (id.IndexOf("AUTOCODE_") >= 0)
            {
                id = "";
            }
            dgvGateReal["ID", rowIndex].Value = id;
            dgvGateReal["ColumnName", rowIndex].Value = name;

            // Only MALE and FEMALE get text. Any other value leaves the cell empty, while the Tag
            // still keeps the enum.
            string sex = "";
            switch (sexType)
            {
                case EM_SEX_TYPE.MALE: sex = "男"; break;
                case EM_SEX_TYPE.FEMALE: sex = "女"; break;
            }
            dgvGateReal["Gender", rowIndex].Value = sex;
            dgvGateReal["Gender", rowIndex].Tag = sexType;

            // RecordID and FaceFILE go into hidden columns. Selection fetches the cut-out image by
            // record id when it is positive, and by file name otherwise.
            dgvGateReal["RecordID", rowIndex].Value = recordId;
            dgvGateReal["FaceFILE", rowIndex].Value = faceFile;
            dgvGateReal["comment", rowIndex].Value = cmnt;
            if (isAlertChanged)
            {
                dgvGateReal["comment", rowIndex].Style.BackColor = System.Drawing.Color.Pink;
            }
            dgvGateReal["SCORE", rowIndex].Value = score;

            dgvGateReal["SERIALNO", rowIndex].Value = serialNo;

            dgvGateReal["CamNo", rowIndex].Value = camNo;
            // A null camera name is looked up in CAMMAP by the zero-based channel camNo - 1. If no
            // row matches, the name is empty. GetLog always passes a string, so this query runs
            // only for callers that pass null.
            if (camName == null)
            {
                var command = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand();
                command.CommandText = "select CAMNAME from CAMMAP where CH=@ch";
                command.Parameters.AddWithValue("@ch", camNo - 1);
                SQLiteDataReader reader2 = command.ExecuteReader();
                if (reader2.Read())
                {
                    camName = reader2["CAMNAME"].ToString();
                }
                else
                {
                    camName = "";
                }
                reader2.Close();
            }
            dgvGateReal["CamName", rowIndex].Value = camName;

            // The designer sets MultiSelect to false, so selecting the new top row replaces the
            // previous selection.
            dgvGateReal.Rows[rowIndex].Selected = true;

            // The group columns are filled last, on the row just inserted at index 0.
            addDataRowDEP(rowIndex, serialNo, id, name, dateTime);
        }

        /// <summary>
        /// Builds a replacement Font with the same family and style at sz points. Label fonts
        /// cannot be resized in place.
        /// </summary>
        private void setFontSize(ref Label ctl, float sz)
        {
            ctl.Font = new Font(ctl.Font.FontFamily, sz, ctl.Font.Style);
        }

        // 画面初期化
        public void InitView(int ch)
        {
            // Switches the dashboard to channel ch. m_DevCfg is indexed with the same zero-based
            // value. A null temperature-detect config hides the range label. Otherwise the label
            // shows the bounds to one decimal; a minimum of 35 and a maximum of 37.5 read
            // "適正値：35.0℃～37.5℃".
            m_activeCamNo = ch;
            FaceRecogMgr.NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT current_tempsetting = m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect;
            if (current_tempsetting == null)
            {
                label_tempRange.Visible = false;
            }
            else
            {
                label_tempRange.Visible = true;
                label_tempRange.Text = string.Format("適正値：{0:F1}℃～{1:F1}℃", current_tempsetting.fNormalMinimum, current_tempsetting.fNormalMaximum);
            }

            // 画面の大きさを取得
            Rectangle rect = Screen.FromControl(this).Bounds;
            // Width of the monitor that holds this control. A width of 1600 or less, such as 1366
            // or 1600, uses the smaller font set; 1920 uses the larger one. Only font sizes
            // change, because the layout panels are sized in percentages.
            if (rect.Width <= 1600)
            {
                setFontSize(ref this.lbl_LiveDateTime, 18);
                setFontSize(ref this.label1, 18);
                setFontSize(ref this.label2, 24);
                setFontSize(ref this.label3, 16);
                setFontSize(ref this.label_temp, 16);
                setFontSize(ref this.label_tempRange, 9);
                setFontSize(ref this.label6, 16);
                setFontSize(ref this.label_wearMask, 16);
                setFontSize(ref this.label_MaskDef, 9);
                setFontSize(ref this.label4, 12);
                setFontSize(ref this.label5, 12);
                setFontSize(ref this.label7, 12);
                setFontSize(ref this.label_Sex, 12);
                setFontSize(ref this.label_Name, 12);
                setFontSize(ref this.label_Time, 12);
                setFontSize(ref this.label_group1, 10);
                setFontSize(ref this.label_group2, 10);
                setFontSize(ref this.label_group3, 10);
                setFontSize(ref this.label_groupNAME1, 10);
                setFontSize(ref this.label_groupNAME2, 10);
                setFontSize(ref this.label_groupNAME3, 10);
            }
            else
            {
                setFontSize(ref this.lbl_LiveDateTime, 24);
                setFontSize(ref this.label1, 24);
                setFontSize(ref this.label2, 32);
                setFontSize(ref this.label3, 24);
                setFontSize(ref this.label_temp, 24);
                setFontSize(ref this.label_tempRange, 14);
                setFontSize(ref this.label6, 24);
                setFontSize(ref this.label_wearMask, 24);
                setFontSize(ref this.label_MaskDef, 14);
                setFontSize(ref this.label4, 18);
                setFontSize(ref this.label5, 18);
                setFontSize(ref this.label7, 18);
                setFontSize(ref this.label_Sex, 18);
                setFontSize(ref this.label_Name, 18);
                setFontSize(ref this.label_Time, 18);
                setFontSize(ref this.label_group1, 18);
                setFontSize(ref this.label_group2, 18);
                setFontSize(ref this.label_group3, 18);
                setFontSize(ref this.label_groupNAME1, 18);
                setFontSize(ref this.label_groupNAME2, 18);
                setFontSize(ref this.label_groupNAME3, 18);
            }

            // グリッドに値がなければデフォルト値の設定
            if (dgvGateReal.Rows.Count <= 0)
            {
                // The detail panel is reset only when the grid is empty, so switching channels
                // while rows are present leaves the panel showing its previous content.
                userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
                SetLogoImageIfIdle("image\\logo.png", true);

                SetUserImage("image\\logo.png");
                SetImageFaceMark(FaceRecogMgr.NetHandle.TEMP_ALARM.Unknown);
                SetTempreture(0);
                SetImageMask(FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown);
                SetImageGate(-1);
                SetDateAndTime("");
                SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);
            }
        }

        /// <summary>
        /// Stops itself first, so one Start produces one log line at most, then logs the SDK's last
        /// error if it is nonzero.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            var errorCode = NetClient.Net_LastError().ToString();
            if (!errorCode.Equals("0"))
            {
                Console.WriteLine("####UserCtrl_DashBoard errorCodeは " + errorCode);
            }
        }

        private void UserCtrl_DashBoard_Load(object sender, EventArgs e)
        {

        }

        // 認証情報の画面への反映
        public void RecognizeOne(int ch, string file, int pass, FaceRecogMgr.NetHandle.DOOR_ACCESS gateCtrl, FaceRecogMgr.NetHandle.TEMP_ALARM faceMode, double temp, FaceRecogMgr.NetHandle.WEAR_STATUS maskStyle, DateTime dateTime, string id, string name, EM_SEX_TYPE sexType, string cmnt, Image useImg)
        {
            // Unlike AddDataRow, ch is compared with the zero-based m_activeCamNo directly. Events
            // for other channels are dropped.
            if (ch != m_activeCamNo)
            {
                return;
            }

            // Fills the detail panel straight from the event without touching the grid, so the
            // grid and panel can differ until a row is added or clicked. file goes to userInfo1
            // and useImg to the registered-user picture box.
            userInfo1.SetImage(file);
            SetImageFaceMark(faceMode);
            SetTempreture(temp);
            SetImageMask(maskStyle);
            SetImageGate(pass);
            SetImageNameAndGender(name, sexType);
            SetUserImage(useImg);
            SetDateAndTime(dateTime.ToString("yyyy/MM/dd HH:mm:ss"));
            // Group labels are looked up from the id through FaceMainForm.GetGroup.
            SetGroup(id);
        }

        /// <summary>
        /// Returns the Win32 handle of the live-video picture box. Reading Handle creates the
        /// control's window if it does not exist yet.
        /// </summary>
        public IntPtr GetRealPlayHandle()
        {
            return pictureBoxThroughImage.Handle;
        }

        /// <summary>
        /// Each resize recomputes the letterbox so the video keeps its aspect ratio inside panel3.
        /// </summary>
        private void UserCtrl_DashBoard_Resize(object sender, EventArgs e)
        {
            fitRealPlayBox();
        }

        /// <summary>
        /// Sizes pictureBoxThroughImage to the largest box with the video's aspect ratio that fits
        /// panel3, then centres it. On success it marks playback as started and shows the video
        /// instead of the logo.
        /// </summary>
        public void fitRealPlayBox()
        {
            // With no network handles the picture box simply fills the panel and m_realPlayStarted
            // stays unchanged.
            if (this.m_FaceMainForm.m_netHandle == null)
            {
                pictureBoxThroughImage.Location = new Point(0, 0);
                pictureBoxThroughImage.Size = new Size(panel3.Width, panel3.Height);
                return;
            }

            var capvideoWidth = 0;
            var capvideoHeight = 0;

            // Reads the decoded picture size of the active channel's play port. The following
            // guard decides from the heights alone whether to continue. A zero height means no
            // frame size is known yet, and the method returns without setting m_realPlayStarted.
            var ret = PlayClient.PlayMS_GetPictureSize(m_FaceMainForm.m_netHandle[m_activeCamNo].playPort_realplay, ref capvideoWidth, ref capvideoHeight);
            if (capvideoHeight <= 0 || panel3.Height <= 0)
            {
                return;
            }
            int controlWidth = panel3.Width;
            int controlHeight = panel3.Height;

            // If the panel is wider than the video, height is fixed and width shrinks; otherwise
            // width is fixed and height shrinks. Panel 627×614 with 1920×1080 video: 1.02 is not
            // greater than 1.78, so height = 627*1080/1920 = 352. Portrait 480×640 video: 1.02 >
            // 0.75, so width = 614*480/640 = 460 after integer division.
            if ((controlWidth / (double)controlHeight) > ((double)capvideoWidth / capvideoHeight))
            {
                controlWidth = controlHeight * capvideoWidth / capvideoHeight;
                pictureBoxThroughImage.Width = controlWidth;
                pictureBoxThroughImage.Height = controlHeight;
            }
            else
            {
                controlHeight = controlWidth * capvideoHeight / capvideoWidth;
                pictureBoxThroughImage.Height = controlHeight;
                pictureBoxThroughImage.Width = controlWidth;
            }
            // Centres the box. In the 1920×1080 example above, the top-left corner is (0,
            // (614-352)/2) = (0, 131).
            pictureBoxThroughImage.Location = new Point((panel3.Width - controlWidth) / 2, (panel3.Height - controlHeight) / 2);

            // From this point grid clicks and calendar reloads are accepted, and the logo gives
            // way to the video.
            m_realPlayStarted = true;
            SetIdle_OFF();
        }

        /// <summary>
        /// Rebuilds the grid from the database for the active channel and the calendar's selected
        /// range, then re-marks the calendar. Every result row goes through AddDataRow, so the
        /// display rules live in one place.
        /// </summary>
        private void GetLog()
        {
            DataTable dataTable1 = new DataTable();
            // Without a database the grid is left as it is and the calendar is not re-marked.
            if (m_FaceMainForm.m_Sql == null)
            {
                return;
            }
            // The grid is cleared before querying, so it holds only the selected range afterwards,
            // or nothing if the query throws.
            dgvGateReal.Rows.Clear();

            // USER is joined on both ID and SERIALNO, and CAMMAP on SERIALNO. CH + 1 gives the
            // one-based camera number that AddDataRow expects. The substr calls assume ENTRY is
            // laid out as "yyyy/MM/dd HH:mm:ss": characters 1–10 hold the date and 12–19 the time.
            // DISTINCT drops duplicate rows the joins might produce.
            string query = @"select distinct "
                             + @"DETECTION.PASS as PASS,"
                             + @"DETECTION.BODYTEMP as BODYTEMP,"
                             + @"DETECTION.MASKDETECT as MASKDETECT,"
                             + @"DETECTION.ENTRY as ENTRY,"
                             + @"USER.BIRTHDAY,"
                             + @"USER.GROUPNAME,"
                             + @"USER.TYPE,"
                             + @"substr(ENTRY,1,10) as DATE,"
                             + @"substr(ENTRY,12,8) as TIME,"
                             + @"(CAMMAP.CH + 1) as CH,"
                             + @"CAMMAP.CAMNAME,"
                             + @"DETECTION.SERIALNO,"
                             + @"DETECTION.ID as ID,"
                             + @"DETECTION.NAME as NAME,"
                             + @"USER.SEX,"
                             + @"DETECTION.DETAIL as DETAIL,"
                             + @"DETECTION.SCORE as SCORE,"
                             + @"DETECTION.RECORDID,"
                             + @"DETECTION.FaceFile "
                             + @"from DETECTION "
                             + @"left outer join USER on DETECTION.ID=USER.ID and DETECTION.SERIALNO = USER.SERIALNO "
                             + @"left outer join CAMMAP on DETECTION.SERIALNO = CAMMAP.SERIALNO "
                             + @"where CAMMAP.CH=@ch"
                             + @" and ENTRY >= @start"
                             + @" and ENTRY <= @end"
                             + @" ORDER BY entry DESC";
            try
            {
                var command = new SQLiteCommand(query, m_FaceMainForm.m_Sql.m_SqlConn);
                // @ch is the zero-based channel and is compared with CAMMAP.CH before the +1 in
                // the select list.
                command.Parameters.AddWithValue("@ch", m_activeCamNo);
                // ENTRY is compared as text, so the bounds only work if ENTRY uses the same
                // zero-padded layout. When one day is selected, Start and End are the same date
                // and the bounds cover it from 00:00:00 to 23:59:59.
                command.Parameters.AddWithValue("@start", monthCalendar1.SelectionRange.Start.ToString("yyyy/MM/dd 00:00:00"));
                command.Parameters.AddWithValue("@end", monthCalendar1.SelectionRange.End.ToString("yyyy/MM/dd 23:59:59"));
                var dataAdapter = new SQLiteDataAdapter();
                dataAdapter.SelectCommand = command;

                // An invariant locale keeps the table's string comparisons independent of the
                // machine's culture.
                dataTable1.Locale = System.Globalization.CultureInfo.InvariantCulture;
                dataAdapter.Fill(dataTable1);

                if (dataTable1.Rows.Count > 0)
                {
                    // The query returns newest first. Walking backwards inserts the oldest row
                    // first, and each AddDataRow pushes earlier rows down, so the newest row ends
                    // on top.
                    for (int i = dataTable1.Rows.Count - 1; i >= 0; i--)
                    {
                        DataRow row = dataTable1.Rows[i];
                        // Defaults for each row. If ENTRY is empty, the date stays at the fixed
                        // fallback, and the gate stays Unknown unless PASS or DETAIL says
                        // otherwise.
                        FaceRecogMgr.NetHandle.DOOR_ACCESS gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.Unknown;
                        FaceRecogMgr.NetHandle.TEMP_ALARM faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Normal;
                        double temp = 0;
                        FaceRecogMgr.NetHandle.WEAR_STATUS maskStyle = FaceRecogMgr.NetHandle.WEAR_STATUS.TakeOff;
                        DateTime dateTime = DateTime.Parse("2000/1/1 00:00:00");
                        string chText;
                        string name = "";
                        EM_SEX_TYPE sexType = EM_SEX_TYPE.UNKNOWN;
                        int pass = 0;

                        // PASS "1" sets the gate to Pass. The parsed int is also passed on as the
                        // Gate column value. A value that fails to parse leaves pass at 0.
                        if (!string.IsNullOrEmpty(row["PASS"].ToString()))
                        {
                            Int32.TryParse(row["PASS"].ToString(), out pass);
                            if (pass == 1)
                            {
                                gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.Pass;
                            }
                        }

                        // DETAIL may be stored in English or in Japanese, and both spellings map
                        // to the same gate value. A match overrides the gate taken from PASS.
                        // Unmatched text leaves it unchanged. The temperature case also sets
                        // Alarm, but the threshold check below sets faceMode again.
                        if (!string.IsNullOrEmpty(row["DETAIL"].ToString()))
                        {
                            switch (row["DETAIL"].ToString())
                            {
                                case "Access Success":
                                case "通行許可":
                                    gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.Pass;
                                    break;
                                case "Blacklist":
                                case "ブラックリスト":
                                    gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.FailBlackList;
                                    break;
                                case "Abnormal Body Temperature":
                                case "温度異常":
                                    gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.FailFever;
                                    faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Alarm;
                                    break;
                                case "Not Registered":
                                case "未登録者":
                                    gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.FailStranger;
                                    break;
                                case "Not Wearing Mask":
                                case "マスクを確認できませんでした":
                                    gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.FailNoMask;
                                    break;
                                case "Fail Authenticate Method":
                                case "認証方式エラー":
                                    gate = FaceRecogMgr.NetHandle.DOOR_ACCESS.FailAuthenticate;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // MASKDETECT "1" means worn and "2" means not worn. Anything else,
                        // including empty, becomes Unknown and shows the unknown mark.
                        switch (row["MASKDETECT"].ToString())
                        {
                            case "1":
                                maskStyle = FaceRecogMgr.NetHandle.WEAR_STATUS.Wear;
                                break;
                            case "2":
                                maskStyle = FaceRecogMgr.NetHandle.WEAR_STATUS.TakeOff;
                                break;
                            default:
                                maskStyle = FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown;
                                break;
                        }

                        // Empty BODYTEMP keeps temp at 0, and text that fails to parse is also
                        // forced to 0. Either way it falls below the 30 threshold and shows as
                        // blank.
                        if (!string.IsNullOrEmpty(row["BODYTEMP"].ToString()) && !Double.TryParse(row["BODYTEMP"].ToString(), out temp))
                        {
                            temp = 0;
                        }

                        // The WHERE clause requires a CAMMAP.CH value, so CH is not empty here,
                        // and the threshold check below decides faceMode for every row. int.Parse
                        // throws on text that is not a number, and that would end the whole load
                        // through the catch below.
                        chText = row["CH"].ToString();
                        if (!string.IsNullOrEmpty(chText))
                        {
                            int no = int.Parse(chText) - 1;
                            // The check applies only if that channel has temperature detection
                            // configured and enabled, and the reading is at least 30. With bounds
                            // 35.0 to 37.5: 36.2 gives Normal, 38.1 gives Alarm, 34.0 gives
                            // Unknown, and 29.5 skips the check and gives Unknown.
                            if (m_FaceMainForm.m_DevCfg[no].door_cfg_temperature_detect != null &&
                                m_FaceMainForm.m_DevCfg[no].door_cfg_temperature_detect.bEnable &&
                                temp >= 30)
                            {
                                if (m_FaceMainForm.m_DevCfg[no].door_cfg_temperature_detect.fNormalMinimum <= temp &&
                                    temp <= m_FaceMainForm.m_DevCfg[no].door_cfg_temperature_detect.fNormalMaximum)
                                {
                                    faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Normal;
                                }
                                else if (m_FaceMainForm.m_DevCfg[no].door_cfg_temperature_detect.fNormalMaximum < temp)
                                {
                                    faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Alarm;
                                }
                                else
                                {
                                    faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Unknown;
                                }
                            }
                            else
                            {
                                faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Unknown;
                            }
                        }

                        // DateTime.TryParse sets its out value to MinValue when it fails. So the
                        // fallback date survives only when ENTRY is empty.
                        if (!string.IsNullOrEmpty(row["ENTRY"].ToString()))
                        {
                            DateTime.TryParse(row["ENTRY"].ToString(), out dateTime);
                        }

                        string id = "";
                        if (!string.IsNullOrEmpty(row["ID"].ToString()))
                        {
                            id = row["ID"].ToString();
                        }

                        if (!string.IsNullOrEmpty(row["NAME"].ToString()))
                        {
                            name = row["NAME"].ToString();
                        }

                        // SEX comes from USER. Rows without a matching USER give an empty value,
                        // which becomes UNKNOWN. The comparison ignores case.
                        switch (row["Sex"].ToString().ToLower())
                        {
                            case "male":
                                sexType = EM_SEX_TYPE.MALE;
                                break;
                            case "female":
                                sexType = EM_SEX_TYPE.FEMALE;
                                break;
                            default:
                                sexType = EM_SEX_TYPE.UNKNOWN;
                                break;
                        }

                        // Both an empty value and text that fails to parse leave recordId at -1.
                        // Selection then loads the face image by file name instead.
                        Int32 recordId = -1;
                        if (!string.IsNullOrEmpty(row["RecordID"].ToString())
                            && !Int32.TryParse(row["RecordID"].ToString(), out recordId))
                        {
                            recordId = -1;
                        }

                        string FaceFile = row["FACEFILE"].ToString();
                        string serialNo = row["SERIALNO"].ToString();
                        string camNoText = row["CH"].ToString();
                        int camNo = -1;
                        if (!string.IsNullOrEmpty(camNoText))
                        {
                            camNo = int.Parse(camNoText);
                        }
                        string camName = row["CamName"].ToString();
                        string score = row["SCORE"].ToString();
                        // Scores are cut to five characters for display. "0.87654" stays as it is
                        // and "0.876543" becomes "0.876".
                        if (score.Length > 5)
                        {
                            score = score.Substring(0, 5);
                        }

                        // An empty comment is passed, so the comment column shows only the gate
                        // reason that AddDataRow appends.
                        AddDataRow(pass, gate, faceMode, temp, maskStyle, dateTime, id, name, sexType, recordId, FaceFile, "", score, serialNo, camNo, camName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure stops the loop. Rows added before it stay in the grid, and the SDK's
                // last error is logged together with the stack trace.
                var errorCode = NetClient.Net_LastError().ToString();
                Console.WriteLine("####catch GetLog" + NetClient.Net_LastError().ToString());
                Console.WriteLine("####catch GetLog ex.StackTrace" + ex.StackTrace);
                errorCode = NetClient.Net_LastError().ToString();
                if (!errorCode.Equals("0"))
                {
                    if (errorCode.Equals("3959424161"))
                    {
                        Console.WriteLine("####catch GetLogの時errorCodeは　-- timeout " + errorCode);
                    }
                    else
                    {
                        Console.WriteLine("####UserCtrl_DashBoard 初期化の時errorCodeは　" + errorCode);
                    }
                }
            }
            // Runs after both a successful load and a caught failure, so the calendar is re-marked
            // either way.
            SetCalMarkBolded();
        }

        //カレンダーの状態
        public delegate void SetCalMarkBoldedCB();

        /// <summary>
        /// Refreshes the detail panel for the clicked row, but only once video playback is fitted.
        /// Clicks that come too quickly after the previous one are ignored.
        /// </summary>
        private void dgvGateReal_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Until fitRealPlayBox has run, clicks do nothing.
            if (!m_realPlayStarted)
            {
                return;
            }

            DataGridView gridView = (DataGridView)sender;
            if (gridView == null || gridView.Rows.Count <= 0)
            {
                return;
            }

            Console.WriteLine("####lastTime = " + lastTime.ToString());
            Console.WriteLine("####DateTime.MinValue.Ticks = " + DateTime.MinValue.Ticks);
            // lastTime moves to every click's time, whether or not that click was handled. Clicks
            // at 0, 300 and 900 ms: the first is handled, the second is 300 ms after it and is
            // ignored, and the third is 600 ms after the second and is handled.
            if (lastTime.Ticks > DateTime.MinValue.Ticks)
            {
                nowTime = new DateTime();
                Console.WriteLine("####nowTime = " + nowTime.ToString());

                nowTime = DateTime.Now;
                TimeSpan timeSpan = new TimeSpan(nowTime.Ticks - lastTime.Ticks);
                if (Math.Ceiling(timeSpan.TotalMilliseconds) > 500)
                {
                    selectEvent(gridView, e.RowIndex);
                }
            }
            else
            {
                nowTime = DateTime.Now;
                selectEvent(gridView, e.RowIndex);
            }
            lastTime = nowTime;

            Console.WriteLine("####lastTime = " + lastTime.ToString());
        }

        /// <summary>
        /// The method used to refresh the detail panel on the right.
        /// </summary>
        /// <param name="dataGridView">A data grid view</param>
        /// <param name="rowIndex">Selected row index</param>
        /// <param name="activeCamNo">Active camera number</param>
        private void selectEventWithCh(DataGridView dataGridView, int rowIndex, int activeCamNo)
        {
            // Both images start as the owner's blank image. The userInfo1 image is cleared first,
            // so a row from another channel or an error leaves it empty.
            Image faceImage = m_FaceMainForm.imageBlank;
            Image cutImage = m_FaceMainForm.imageBlank;
            userInfo1.SetImage((string)null);
            try
            {
                // An empty grid returns right after the clear. The other detail labels keep what
                // they showed before.
                if (dataGridView.Rows.Count <= 0)
                {
                    return;
                }

                // A negative index does nothing beyond the clear above. The callers shown here
                // pass 0, the newest row.
                if (rowIndex >= 0)
                {
                    DataGridViewRow row = dataGridView.Rows[rowIndex];

                    int camNo;
                    // The row's serial number maps to a channel through the owner. A row from a
                    // channel other than activeCamNo returns early and leaves the rest of the
                    // panel as it was. A row without a serial gets camNo -1.
                    if (row.Cells["SERIALNO"].Value != null)
                    {
                        string serialNo = row.Cells["SERIALNO"].Value.ToString();
                        camNo = m_FaceMainForm.serialNo2ch(serialNo);
                        if (camNo != activeCamNo)
                        {
                            return;
                        }
                    }
                    else
                    {
                        camNo = -1;
                    }

                    // A positive record id with a known channel fetches the cut-out image by
                    // channel and record. With no channel the image is null. A record id of 0 or
                    // less, or text that fails to parse, loads the image by FaceFile name instead.
                    int recordId = -1;
                    string recordIdText = row.Cells["RecordID"].Value.ToString();
                    if (string.IsNullOrEmpty(recordIdText) || !int.TryParse(recordIdText, out recordId))
                    {
                        recordId = -1;
                    }
                    if (recordId > 0)
                    {
                        if (camNo >= 0)
                        {
                            cutImage = m_FaceMainForm.GetCutImage(camNo, (uint)recordId);
                        }
                        else
                        {
                            cutImage = null;
                        }
                    }
                    else
                    {
                        string FaceFile = row.Cells["FaceFILE"].Value.ToString();
                        cutImage = m_FaceMainForm.GetCutImage(FaceFile);
                    }

                    // Once the image is handed to userInfo1, the local reference is dropped.
                    userInfo1.SetImage(cutImage, false);
                    cutImage = null;

                    // The casts expect exactly the types AddDataRow stored in the Tags. A mismatch
                    // throws, and the catch below leaves the panel partly updated.
                    SetImageFaceMark((FaceRecogMgr.NetHandle.TEMP_ALARM)(row.Cells["faceMode"].Tag));
                    SetTempreture((double)(row.Cells["Temp2"].Tag));
                    SetImageMask((FaceRecogMgr.NetHandle.WEAR_STATUS)(row.Cells["Mask"].Tag));
                    SetImageGate((int)(row.Cells["Gate"].Tag));
                    SetImageNameAndGender(row.Cells["ColumnName"].Value.ToString(), (EM_SEX_TYPE)(row.Cells["Gender"].Tag));

                    // The registered-user image is fetched only when both the channel and the raw
                    // id in the Tag are present. Otherwise the picture box is cleared with null.
                    if (camNo >= 0 && !string.IsNullOrEmpty(row.Cells["ID"].Tag.ToString()))
                    {
                        faceImage = m_FaceMainForm.GetUserImage(camNo, row.Cells["ID"].Tag.ToString());
                    }
                    else
                    {
                        faceImage = null;
                    }
                    SetUserImage(faceImage);

                    // Rebuilds the "yyyy/MM/dd HH:mm:ss" text from the separate Day and Time
                    // columns.
                    string time = row.Cells["Day"].Value.ToString() + " " + row.Cells["Time"].Value.ToString();
                    SetDateAndTime(time);

                    // Group labels come from the raw id in the Tag, not from the shown id, which
                    // is blank for AUTOCODE_ ids.
                    SetGroup(row.Cells["ID"].Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and the SDK's last error. One specific code gets its own
                // timeout-labelled message.
                Console.WriteLine("####catch selectEventWithCh " + ex);
                string errorCode = NetClient.Net_LastError().ToString();
                Console.WriteLine("####catch selectEvent 捕捉到的异常errorCode " + errorCode);
                if (!errorCode.Equals("0"))
                {
                    if (errorCode.Equals("3959424161"))
                    {
                        Console.WriteLine("####UserCtrl_DashBoard 初期化の時errorCodeは　-- timeout " + errorCode);
                    }
                    else
                    {
                        Console.WriteLine("####UserCtrl_DashBoard 初期化の時errorCodeは　" + errorCode);
                    }
                }
            }
        }

        /// <summary>
        /// The method used to refresh the detail panel on the right.
        /// It is triggered by a cell click on the grid
        /// </summary>
        /// <param name="dataGridView">A data grid view</param>
        /// <param name="rowIndex">Selected row index</param>
        private void selectEvent(DataGridView dataGridView, int rowIndex)
        {
            try
            {
                // Does the same work as selectEventWithCh, with two differences: it does not skip
                // rows from other channels, and it does not clear userInfo1's image first.
                if (dataGridView.Rows.Count <= 0)
                {
                    return;
                }

                if (rowIndex >= 0)
                {
                    DataGridViewRow row = dataGridView.Rows[rowIndex];

                    int camNo;
                    // A row without a serial gets camNo -1, which later skips both the
                    // record-based cut-out image and the registered-user image.
                    if (row.Cells["SERIALNO"].Value != null)
                    {
                        string serialNo = row.Cells["SERIALNO"].Value.ToString();
                        camNo = m_FaceMainForm.serialNo2ch(serialNo);
                    }
                    else
                    {
                        camNo = -1;
                    }

                    Image faceImage = m_FaceMainForm.imageBlank;
                    Image cutImage = m_FaceMainForm.imageBlank;
                    int recordId = -1;
                    string recordIdText = row.Cells["RecordID"].Value.ToString();
                    // Text that fails to parse keeps the blank image. A parsed id above 0 is
                    // fetched by channel and record. A parsed id of 0 or less is loaded by
                    // FaceFile name.
                    if (string.IsNullOrEmpty(recordIdText) || !int.TryParse(recordIdText, out recordId))
                    {
                        recordId = -1;
                    }
                    else if (recordId > 0)
                    {
                        if (camNo >= 0)
                        {
                            cutImage = m_FaceMainForm.GetCutImage(camNo, (uint)recordId);
                        }
                        else
                        {
                            cutImage = null;
                        }
                    }
                    else
                    {
                        string FaceFile = row.Cells["FaceFILE"].Value.ToString();
                        cutImage = m_FaceMainForm.GetCutImage(FaceFile);
                    }

                    userInfo1.SetImage(cutImage, false);

                    // Same Tag casts as in selectEventWithCh, so the same type rules apply.
                    SetImageFaceMark((FaceRecogMgr.NetHandle.TEMP_ALARM)(row.Cells["faceMode"].Tag));
                    SetTempreture((double)(row.Cells["Temp2"].Tag));
                    SetImageMask((FaceRecogMgr.NetHandle.WEAR_STATUS)(row.Cells["Mask"].Tag));
                    SetImageGate((int)(row.Cells["Gate"].Tag));
                    SetImageNameAndGender(row.Cells["ColumnName"].Value.ToString(), (EM_SEX_TYPE)(row.Cells["Gender"].Tag));

                    if (camNo >= 0 && !string.IsNullOrEmpty(row.Cells["ID"].Tag.ToString()))
                    {
                        faceImage = m_FaceMainForm.GetUserImage(camNo, row.Cells["ID"].Tag.ToString());
                    }
                    else
                    {
                        faceImage = null;
                    }
                    SetUserImage(faceImage);

                    string dateTime = row.Cells["Day"].Value.ToString() + " " + row.Cells["Time"].Value.ToString();
                    SetDateAndTime(dateTime);

                    SetGroup(row.Cells["ID"].Tag.ToString());
                }
            }
            catch (Exception ex)
            {
                // Logs the exception and, if it is nonzero, the SDK's last error.
                Console.WriteLine("####catch selectEvent " + ex);
                var errorCode = NetClient.Net_LastError().ToString();
                if (!errorCode.Equals("0"))
                {
                    if (errorCode.Equals("3959424161"))
                    {
                        Console.WriteLine("####catch selectEventの時errorCodeは　-- timeout " + errorCode);
                    }
                    else
                    {
                        Console.WriteLine("####catch selectEventの時errorCodeは　" + errorCode);
                    }
                }
            }
        }

        private void dgvGateReal_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Setting Cancel marks a grid data error as handled, so the grid does not raise it any
            // further.
            e.Cancel = true;
        }

        /// <summary>
        /// カレンダーで、日付を変更したのに伴い、グリッドに表示されデータを変更する。
        /// </summary>
        private void monthCalendar1_DateChanged(object sender, DateRangeEventArgs e)
        {
            // Acts only after video playback is fitted. It reloads the grid for the new range,
            // then shows the newest row, or resets the detail panel if the range has no rows.
            if (m_realPlayStarted)
            {
                Console.WriteLine("#####monthCalendar1_DateChanged############画像が流れ始めるフラグ " + m_realPlayStarted.ToString());
                GetLog();
                if (dgvGateReal.Rows.Count > 0)
                {
                    // Index 0 is the newest row in the new range. Rows from other channels leave
                    // the panel cleared.
                    selectEventWithCh(dgvGateReal, 0, m_activeCamNo);
                }
                else
                {


                    // Same empty state that the constructor sets up.
                    userInfo1.SetLogoImageIfIdle("image\\logo.png", true);
                    SetLogoImageIfIdle("image\\logo.png", true);

                    SetUserImage("image\\logo.png");
                    SetImageFaceMark(FaceRecogMgr.NetHandle.TEMP_ALARM.Unknown);
                    SetTempreture(0);
                    SetImageMask(FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown);
                    SetImageGate(-1);
                    SetDateAndTime("");
                    SetImageNameAndGender("", EM_SEX_TYPE.UNKNOWN);
                }
            }
        }

        /// <summary>
        /// カレンダーで、データが存在している日付を太字にする。
        /// </summary>
        public void SetCalMarkBolded()
        {
            // Clears every bold date, then bolds one day for every ENTRY in DETECTION. This covers
            // all cameras, not just the active channel. Each call reads the whole table, so its
            // cost grows with the number of detections.
            monthCalendar1.RemoveAllBoldedDates();

            SQLiteCommand command = new SQLiteCommand(@"select ENTRY from DETECTION", m_FaceMainForm.m_Sql.m_SqlConn);
            var adp = new SQLiteDataAdapter();
            adp.SelectCommand = command;

            DataTable dataTable1 = new DataTable();

            adp.Fill(dataTable1);

            for (int i = 0; i < dataTable1.Rows.Count; i++)
            {
                var dataRow = dataTable1.Rows[i];

                DateTime tryDate;
                // Entries that fail to parse are skipped. Any time of day in the value does not
                // change which day is bolded.
                if (DateTime.TryParse(dataRow["ENTRY"].ToString(), out tryDate))
                {
                    monthCalendar1.AddBoldedDate(tryDate);
                }
            }
            // Repaints the calendar so the new bold dates appear.
            monthCalendar1.UpdateBoldedDates();
        }

        /// <summary>
        /// Forwards to the detail view. The default idle of false differs from the true that every
        /// call in this control passes.
        /// </summary>
        public void SetLogoImageIfIdle(string imgPath, bool idle = false)
        {
            userInfo1.SetLogoImageIfIdle(imgPath, idle);
        }

        /// <summary>
        /// Shows the disconnected image in the video panel instead of live video, as a centred
        /// square.
        /// </summary>
        public void SetLogoImageDisconnected(string imagePath)
        {
            pictureBoxLogo.Visible = true;
            pictureBoxThroughImage.Visible = false;

            Image disconnectImg;
            try
            {
                // The file is copied into a new Bitmap inside the using blocks. Image.FromStream
                // needs its stream to stay open, and the copy lets the stream and the file close
                // right away.
                using (FileStream fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                using (Image fileImage = Image.FromStream(fs))
                {
                    disconnectImg = new Bitmap(fileImage);
                }
            }
            catch (Exception e)
            {
                // If the given path cannot be read, a fixed fallback image is loaded. This load is
                // outside any try, so if it fails the exception leaves the method.
                disconnectImg = new Bitmap(@"image\setting_off.png");
                Console.WriteLine("####catch SetLogImageDisconnected" + NetClient.Net_LastError().ToString());
                Console.WriteLine("####catch SetLogImageDisconnected ex.StackTrace" + e.StackTrace);
                var errorCode = NetClient.Net_LastError().ToString();
                if (!errorCode.Equals("0"))
                {
                    if (errorCode.Equals("3959424161"))
                    {
                        Console.WriteLine("#####catch SetLogImageDisconnected 捕捉到的异常errorCode　-- timeout " + errorCode);
                    }
                    else
                    {
                        Console.WriteLine("#####catch SetLogImageDisconnected 捕捉到的异常errorCode　" + errorCode);
                    }
                }
            }

            pictureBoxLogo.Image = disconnectImg;
            pictureBoxLogo.SizeMode = PictureBoxSizeMode.CenterImage;
            // Makes the box square by using its shorter side. A 300×200 box becomes 200×200, and a
            // 200×300 box also becomes 200×200.
            if (pictureBoxLogo.Width > pictureBoxLogo.Height)
            {
                pictureBoxLogo.Width = pictureBoxLogo.Height;
            }
            else
            {
                pictureBoxLogo.Size = new Size(pictureBoxLogo.Width, pictureBoxLogo.Width);
            }
            // Centres the square in panel3. A 200×200 box in a 627×614 panel sits at ((627-200)/2,
            // (614-200)/2) = (213, 207).
            pictureBoxLogo.Location = new Point((panel3.Width - pictureBoxLogo.Width) / 2, (panel3.Height - pictureBoxLogo.Height) / 2);
        }

        /// <summary>
        /// Shows the logo and hides the live-video box. VisibleChanged calls it before requesting
        /// playback.
        /// </summary>
        public void SetIdle_ON()
        {
            pictureBoxThroughImage.Visible = false;
            pictureBoxLogo.Visible = true;
        }

        /// <summary>
        /// Shows the live-video box and hides the logo. fitRealPlayBox calls it once the video is
        /// fitted.
        /// </summary>
        public void SetIdle_OFF()
        {
            pictureBoxThroughImage.Visible = true;
            pictureBoxLogo.Visible = false;
        }

        /// <summary>
        /// Shows a circle for 1, a cross for 0, or a blank 1×1 bitmap on black for anything else.
        /// When the gate setting is off, every value is forced to blank and the box is hidden.
        /// </summary>
        private void SetImageGate(int gate)
        {
            if (!Properties.Settings.Default.dspRecog_Gate)
            {
                gate = -1;
            }
            // The previous image is disposed only after the new one is assigned, so the box never
            // shows a disposed image.
            Image oldGate = pictureBox_GateOK.Image;
            switch (gate)
            {
                case 0:
                    pictureBox_GateOK.Image = new Bitmap(@"Image\cross.png");
                    pictureBox_GateOK.BackColor = BACKCOLOR_NG;
                    panel4.BackColor = Color.Pink;
                    break;
                case -1:
                default:
                    pictureBox_GateOK.Image = new Bitmap(1, 1);
                    pictureBox_GateOK.BackColor = BACKCOLOR_DEF;
                    panel4.BackColor = BACKCOLOR_DEF;
                    break;
                case 1:
                    pictureBox_GateOK.Image = new Bitmap(@"Image\circle.png");
                    pictureBox_GateOK.BackColor = BACKCOLOR_OK;
                    panel4.BackColor = Color.AliceBlue;
                    break;
            }
            oldGate?.Dispose();
            pictureBox_GateOK.Visible = Properties.Settings.Default.dspRecog_Gate;
        }


        /// <summary>
        /// Readings below 30 show as empty, so 0 is used to clear the label. 36.24 shows "36.2℃".
        /// The label's visibility follows the temperature display setting.
        /// </summary>
        private void SetTempreture(double temp)
        {
            if (temp < 30)
            {
                label_temp.Text = "";
            }
            else
            {
                label_temp.Text = temp.ToString("F1") + "℃";
            }
            label_temp.Visible = Properties.Settings.Default.dspRecog_Temp;
        }

        /// <summary>
        /// When the mask alert setting is off, the status is forced to Unknown, which means a blank
        /// image and empty text. Visibility follows a separate setting, the mask display one.
        /// </summary>
        private void SetImageMask(FaceRecogMgr.NetHandle.WEAR_STATUS maskStyle)
        {
            if (!Properties.Settings.Default.dspAlert_Mask)
            {
                maskStyle = FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown;
            }

            Image oldMask = pictureBox_MaskOK.Image;
            switch (maskStyle)
            {
                case FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown:
                    pictureBox_MaskOK.Image = new Bitmap(1, 1);
                    pictureBox_MaskOK.BackColor = BACKCOLOR_DEF;
                    label_wearMask.Text = "";
                    break;
                case FaceRecogMgr.NetHandle.WEAR_STATUS.TakeOff:
                    pictureBox_MaskOK.Image = new Bitmap(@"Image\cross.png");
                    pictureBox_MaskOK.BackColor = BACKCOLOR_NG;
                    label_wearMask.Text = "未着用";
                    break;
                case FaceRecogMgr.NetHandle.WEAR_STATUS.Wear:
                    pictureBox_MaskOK.Image = new Bitmap(@"Image\circle.png");
                    pictureBox_MaskOK.BackColor = BACKCOLOR_OK;
                    label_wearMask.Text = "着用";
                    break;
            }
            // A status outside the three cases leaves the current image in place. This check stops
            // that still-shown image from being disposed.
            if (oldMask != pictureBox_MaskOK.Image)
            {
                oldMask?.Dispose();
            }
            pictureBox_MaskOK.Visible = Properties.Settings.Default.dspRecog_Mask;
            label_wearMask.Visible = Properties.Settings.Default.dspRecog_Mask;
        }

        /// <summary>
        /// Only MALE and FEMALE get text. The name and sex labels, and their captions, share the
        /// user-name display setting.
        /// </summary>
        private void SetImageNameAndGender(string name, EM_SEX_TYPE sexType)
        {
            switch (sexType)
            {
                case EM_SEX_TYPE.MALE:
                    label_Sex.Text = "男";
                    break;
                case EM_SEX_TYPE.FEMALE:
                    label_Sex.Text = "女";
                    break;
                default:
                    label_Sex.Text = "";
                    break;
            }
            // The chained assignment sets the caption and the value label in one line.
            label5.Visible = label_Name.Visible = Properties.Settings.Default.dspRecog_UserName;
            label7.Visible = label_Sex.Visible = Properties.Settings.Default.dspRecog_UserName;
            label_Name.Text = name;
        }

        /// <summary>
        /// When the temperature display setting is off, the mark is forced to Unknown, which is
        /// blank on black. The box's own visibility is not changed here.
        /// </summary>
        private void SetImageFaceMark(FaceRecogMgr.NetHandle.TEMP_ALARM faceMode)
        {
            if (!Properties.Settings.Default.dspRecog_Temp)
            {
                faceMode = FaceRecogMgr.NetHandle.TEMP_ALARM.Unknown;
            }
            Image oldMark = pictureBox_TempOK.Image;
            switch (faceMode)
            {
                case FaceRecogMgr.NetHandle.TEMP_ALARM.Normal:
                    pictureBox_TempOK.Image = new Bitmap(@"Image\circle.png");
                    pictureBox_TempOK.BackColor = BACKCOLOR_OK;
                    break;
                case FaceRecogMgr.NetHandle.TEMP_ALARM.Alarm:
                    pictureBox_TempOK.Image = new Bitmap(@"Image\cross.png");
                    pictureBox_TempOK.BackColor = BACKCOLOR_NG;
                    break;
                default:
                    pictureBox_TempOK.Image = new Bitmap(1, 1);
                    pictureBox_TempOK.BackColor = BACKCOLOR_DEF;
                    break;
            }
            // Disposed after the replacement is assigned, as in SetImageGate.
            oldMark?.Dispose();
        }

        /// <summary>
        /// Shows a caller-supplied image, or clears the box with null. The box's visibility follows
        /// the user-name display setting.
        /// </summary>
        private void SetUserImage(Image img)
        {
            try
            {
                pictureBox_UserFace.Image = img;
            }
            catch (Exception)
            {
                Console.WriteLine("####catch SetUserImage" + NetClient.Net_LastError().ToString());
                var errorCode = NetClient.Net_LastError().ToString();
                if (!errorCode.Equals("0"))
                {
                    if (errorCode.Equals("3959424161"))
                    {
                        Console.WriteLine("####catch SetUserImage 捕捉到的异常errorCodeは　-- timeout " + errorCode);
                    }
                    else
                    {
                        Console.WriteLine("####catch SetUserImage 捕捉到的异常errorCodeは　" + errorCode);
                    }
                }
            }
            pictureBox_UserFace.Visible = Properties.Settings.Default.dspRecog_UserName;
        }

        /// <summary>
        /// Loads an image file into an independent Bitmap, as in SetLogoImageDisconnected, so the
        /// file is not held open. If loading fails, the box is cleared and its visibility is left
        /// as it was.
        /// </summary>
        private void SetUserImage(string faceImg)
        {
            Image faceImage = null;
            try
            {
                using (FileStream fs = new FileStream(faceImg, FileMode.Open, FileAccess.Read))
                using (Image fileImage = Image.FromStream(fs))
                {
                    faceImage = new Bitmap(fileImage);
                }
                pictureBox_UserFace.Image = faceImage;
                pictureBox_UserFace.Visible = Properties.Settings.Default.dspRecog_UserName;
            }
            catch (Exception)
            {
                pictureBox_UserFace.Image = null;
                Console.WriteLine("####catch SetUserImage" + NetClient.Net_LastError().ToString());
                var errorCode = NetClient.Net_LastError().ToString();
                if (!errorCode.Equals("0"))
                {
                    if (errorCode.Equals("3959424161"))
                    {
                        Console.WriteLine("####catch SetUserImage errorCodeは　-- timeout " + errorCode);
                    }
                    else
                    {
                        Console.WriteLine("####catch SetUserImage errorCodeは　" + errorCode);
                    }
                }
            }
        }

        /// <summary>
        /// Visibility of the time label and its caption follows the date display setting. An empty
        /// string clears the label.
        /// </summary>
        private void SetDateAndTime(string date)
        {
            label_Time.Visible = Properties.Settings.Default.dspRecog_Date;
            label4.Visible = Properties.Settings.Default.dspRecog_Date;
            label_Time.Text = date;
        }

        /// <summary>
        /// Asks the owner to show the multi-camera view. -1 is passed as the channel argument.
        /// </summary>
        private void button_Resume_Click(object sender, EventArgs e)
        {
            m_FaceMainForm.ShowControl(FaceMainForm.ControlItems.MULTICAM, -1);
        }

        /// <summary>
        /// On show, the grid is reloaded and the newest row is put in the detail panel. If the
        /// active channel's device is connected, the flag is reset, the logo is shown and playback
        /// is requested; the video appears only after fitRealPlayBox runs. On hide, playback of a
        /// connected channel is stopped.
        /// </summary>
        private void UserCtrl_DashBoard_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                GetLog();
                selectEventWithCh(dgvGateReal, 0, m_activeCamNo);


                // Playback is requested only for a non-negative channel whose device the owner
                // reports as connected. Otherwise the logo state is left as it is.
                if (m_activeCamNo >= 0 && m_FaceMainForm.m_devConnected[m_activeCamNo])
                {
                    // Reset before the request, so grid clicks and calendar reloads wait until
                    // fitRealPlayBox confirms the new stream.
                    m_realPlayStarted = false;
                    SetIdle_ON();
                    Console.WriteLine("#################画像が流れ始めるフラグUserCtrl_DashBoard_VisibleChanged 1: " + m_realPlayStarted.ToString());

                    Console.WriteLine("#################画像が流れ始めるrequest");
                    m_FaceMainForm.startRealPlay(m_activeCamNo);

                    Console.WriteLine("#################画像が流れ始めるフラグUserCtrl_DashBoard_VisibleChanged 2: " + m_realPlayStarted.ToString());
                }
            }
            else
            {
                if (m_FaceMainForm.m_devConnected[m_activeCamNo])
                {
                    // A play port that is open while the video has not yet been fitted is stopped
                    // through stopRealPlayByThread. Every other connected case uses stopRealPlay.
                    if ((m_FaceMainForm.m_netHandle[m_activeCamNo].playPort_realplay != 0) && (m_realPlayStarted == false))
                    {
                        m_FaceMainForm.stopRealPlayByThread(m_activeCamNo);
                    }
                    else
                    {
                        m_FaceMainForm.stopRealPlay(m_activeCamNo);
                    }
                }
            }
       }

        /// <summary>
        /// Fills the three group columns of a grid row when the group display setting is on.
        /// USER_DEP gives up to three department keys for the user id, and each key is turned into
        /// a name through the owner's DEPMaster dictionary.
        /// </summary>
        public void addDataRowDEP(int rowIndex, string serialNo, string id, string name, DateTime dateTime)
        {
            if (Properties.Settings.Default.dspRecog_Group)
            {
                // 表示するときは、マスターからP_IDが逆引きする。
                Func<OrderedDictionary, string, string> FuncSerch = (dic, val) =>
                {
                    // A null key, or a key missing from the master, gives an empty name rather
                    // than an error.
                    if (val != null && dic.Contains(val))
                    {
                        return ((DEPMasterVo)dic[val]).name;
                    }
                    return "";
                };
                // These stay null if USER_DEP has no row for the user or the query throws. The
                // group cells then show nothing.
                string GroupName1 = null;
                string GroupName2 = null;
                string GroupName3 = null;
                var command = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand();
                try
                {
                    command.CommandText = "select * from USER_DEP where USER_ID = @userId";
                    command.Parameters.AddWithValue("@userId", id);
                    SQLiteDataReader reader2 = command.ExecuteReader();
                    // Only the first matching USER_DEP row is used.
                    if (reader2.HasRows && reader2.Read())
                    {
                        GroupName1 = FuncSerch(this.m_FaceMainForm.DEPMaster, reader2["DEP_NAME1"].ToString());
                        GroupName2 = FuncSerch(this.m_FaceMainForm.DEPMaster, reader2["DEP_NAME2"].ToString());
                        GroupName3 = FuncSerch(this.m_FaceMainForm.DEPMaster, reader2["DEP_NAME3"].ToString());
                    }
                    reader2.Close();
                }
                catch (Exception)
                {
                    // Logs the SDK's last error with the same messages SetUserImage uses. The row
                    // keeps whatever group names were set before the failure.
                    Console.WriteLine("####catch SetUserImage" + NetClient.Net_LastError().ToString());
                    var errorCode = NetClient.Net_LastError().ToString();
                    if (!errorCode.Equals("0"))
                    {
                        if (errorCode.Equals("3959424161"))
                        {
                            Console.WriteLine("####catch SetUserImage errorCodeは　-- timeout " + errorCode);
                        }
                        else
                        {
                            Console.WriteLine("####catch SetUserImage errorCodeは　" + errorCode);
                        }
                    }
                }
                // rowIndex is always 0 when AddDataRow calls this, so the newly inserted row
                // receives the names.
                dgvGateReal["DEP1", rowIndex].Value = GroupName1;
                dgvGateReal["DEP2", rowIndex].Value = GroupName2;
                dgvGateReal["DEP3", rowIndex].Value = GroupName3;

            }
        }

        /// <summary>
        /// FaceMainForm.GetGroup fills a three-slot array in place, and each slot goes to one group
        /// label in order.
        /// </summary>
        private void SetGroup(string id)
        {
            var orgDeps = new string[3];
            m_FaceMainForm.GetGroup(id, orgDeps);

            label_group1.Text = orgDeps[0];
            label_group2.Text = orgDeps[1];
            label_group3.Text = orgDeps[2];
        }

        /// <summary>
        /// Releases the components container, which holds timer1. Controls are released by the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The outer table has a 50-pixel header row, then rows of 60% and 40%,
        /// and columns of 34%, 33% and 33%. The top row holds the back button and a title. The
        /// middle row holds the video panel, panelDetected and the result panel. The bottom row
        /// spans the log grid and a two-month calendar. The grid columns are created in the order
        /// the rest of the code addresses by name. The grid's CellClick, the calendar's
        /// DateChanged, timer1's Tick and the control's Load, VisibleChanged and Resize handlers
        /// are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
            this.label_tempRange = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_temp = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBoxLogo = new System.Windows.Forms.PictureBox();
            this.pictureBoxThroughImage = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button_Resume = new System.Windows.Forms.Button();
            this.lbl_LiveDateTime = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.dgvGateReal = new System.Windows.Forms.DataGridView();
            this.Gate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.faceMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Temp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mask = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Day = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CamNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SERIALNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Gender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.comment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RecordID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaceFILE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SCORE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pictureBox_TempOK = new System.Windows.Forms.PictureBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox_GateOK = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel12 = new System.Windows.Forms.TableLayoutPanel();
            this.pictureBox_UserFace = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel13 = new System.Windows.Forms.TableLayoutPanel();
            this.label_groupNAME3 = new System.Windows.Forms.Label();
            this.label_group3 = new System.Windows.Forms.Label();
            this.label_groupNAME2 = new System.Windows.Forms.Label();
            this.label_group2 = new System.Windows.Forms.Label();
            this.label_groupNAME1 = new System.Windows.Forms.Label();
            this.label_group1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_Sex = new System.Windows.Forms.Label();
            this.label_Name = new System.Windows.Forms.Label();
            this.label_Time = new System.Windows.Forms.Label();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel11 = new System.Windows.Forms.TableLayoutPanel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel15 = new System.Windows.Forms.TableLayoutPanel();
            this.label_MaskDef = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label_wearMask = new System.Windows.Forms.Label();
            this.pictureBox_MaskOK = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
            this.panelDetected = new System.Windows.Forms.Panel();
            this.tableLayoutPanel14.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThroughImage)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateReal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TempOK)).BeginInit();
            this.panel6.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GateOK)).BeginInit();
            this.tableLayoutPanel12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UserFace)).BeginInit();
            this.tableLayoutPanel13.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel11.SuspendLayout();
            this.panel7.SuspendLayout();
            this.tableLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MaskOK)).BeginInit();
            this.tableLayoutPanel10.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel14
            // 
            this.tableLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel14.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel14.ColumnCount = 1;
            this.tableLayoutPanel14.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel14.Controls.Add(this.label_tempRange, 0, 2);
            this.tableLayoutPanel14.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel14.Controls.Add(this.label_temp, 0, 1);
            this.tableLayoutPanel14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel14.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel14.Name = "tableLayoutPanel14";
            this.tableLayoutPanel14.RowCount = 3;
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel14.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel14.Size = new System.Drawing.Size(224, 151);
            this.tableLayoutPanel14.TabIndex = 0;
            // 
            // label_tempRange
            // 
            this.label_tempRange.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_tempRange.BackColor = System.Drawing.Color.Transparent;
            this.label_tempRange.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label_tempRange.ForeColor = System.Drawing.Color.White;
            this.label_tempRange.Location = new System.Drawing.Point(0, 114);
            this.label_tempRange.Margin = new System.Windows.Forms.Padding(0);
            this.label_tempRange.Name = "label_tempRange";
            this.label_tempRange.Size = new System.Drawing.Size(224, 37);
            this.label_tempRange.TabIndex = 8;
            this.label_tempRange.Text = "適正値：34.5℃～37.5℃";
            this.label_tempRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 57);
            this.label3.TabIndex = 4;
            this.label3.Text = "測定結果";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_temp
            // 
            this.label_temp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_temp.BackColor = System.Drawing.Color.Transparent;
            this.label_temp.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.label_temp.ForeColor = System.Drawing.Color.White;
            this.label_temp.Location = new System.Drawing.Point(3, 57);
            this.label_temp.Name = "label_temp";
            this.label_temp.Size = new System.Drawing.Size(218, 57);
            this.label_temp.TabIndex = 5;
            this.label_temp.Text = "35.4℃";
            this.label_temp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.pictureBoxLogo);
            this.panel3.Controls.Add(this.pictureBoxThroughImage);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.panel3.Location = new System.Drawing.Point(3, 50);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(627, 614);
            this.panel3.TabIndex = 4;
            // 
            // pictureBoxLogo
            // 
            this.pictureBoxLogo.Location = new System.Drawing.Point(31, 88);
            this.pictureBoxLogo.Name = "pictureBoxLogo";
            this.pictureBoxLogo.Size = new System.Drawing.Size(109, 118);
            this.pictureBoxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxLogo.TabIndex = 1;
            this.pictureBoxLogo.TabStop = false;
            // 
            // pictureBoxThroughImage
            // 
            this.pictureBoxThroughImage.Location = new System.Drawing.Point(40, 121);
            this.pictureBoxThroughImage.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.pictureBoxThroughImage.Name = "pictureBoxThroughImage";
            this.pictureBoxThroughImage.Size = new System.Drawing.Size(150, 155);
            this.pictureBoxThroughImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxThroughImage.TabIndex = 0;
            this.pictureBoxThroughImage.TabStop = false;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.tableLayoutPanel4.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(636, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(1225, 50);
            this.label1.TabIndex = 1;
            this.label1.Text = "認証結果";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button_Resume);
            this.panel1.Controls.Add(this.lbl_LiveDateTime);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 50);
            this.panel1.TabIndex = 2;
            // 
            // button_Resume
            // 
            this.button_Resume.Font = new System.Drawing.Font("MS UI Gothic", 18F);
            this.button_Resume.Location = new System.Drawing.Point(0, 0);
            this.button_Resume.Name = "button_Resume";
            this.button_Resume.Size = new System.Drawing.Size(96, 50);
            this.button_Resume.TabIndex = 2;
            this.button_Resume.Text = "戻る";
            this.button_Resume.UseVisualStyleBackColor = true;
            this.button_Resume.Click += new System.EventHandler(this.button_Resume_Click);
            // 
            // lbl_LiveDateTime
            // 
            this.lbl_LiveDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_LiveDateTime.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lbl_LiveDateTime.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold);
            this.lbl_LiveDateTime.ForeColor = System.Drawing.Color.White;
            this.lbl_LiveDateTime.Location = new System.Drawing.Point(96, 0);
            this.lbl_LiveDateTime.Name = "lbl_LiveDateTime";
            this.lbl_LiveDateTime.Size = new System.Drawing.Size(534, 50);
            this.lbl_LiveDateTime.TabIndex = 0;
            this.lbl_LiveDateTime.Text = "LIVE";
            this.lbl_LiveDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel4.SetColumnSpan(this.tableLayoutPanel5, 3);
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.monthCalendar1, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.dgvGateReal, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 664);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(1864, 410);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.monthCalendar1.BackColor = System.Drawing.Color.Black;
            this.monthCalendar1.CalendarDimensions = new System.Drawing.Size(1, 2);
            this.monthCalendar1.ForeColor = System.Drawing.Color.White;
            this.monthCalendar1.Location = new System.Drawing.Point(1656, 9);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.TitleForeColor = System.Drawing.Color.Black;
            this.monthCalendar1.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateChanged);
            // 
            // dgvGateReal
            // 
            this.dgvGateReal.AllowUserToAddRows = false;
            this.dgvGateReal.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvGateReal.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGateReal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGateReal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGateReal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Gate,
            this.faceMode,
            this.Temp2,
            this.Mask,
            this.Day,
            this.Time,
            this.CamNo,
            this.CamName,
            this.SERIALNO,
            this.ID,
            this.ColumnName,
            this.Gender,
            this.DEP1,
            this.DEP2,
            this.DEP3,
            this.comment,
            this.RecordID,
            this.FaceFILE,
            this.SCORE});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGateReal.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGateReal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGateReal.EnableHeadersVisualStyles = false;
            this.dgvGateReal.Location = new System.Drawing.Point(0, 3);
            this.dgvGateReal.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.dgvGateReal.MultiSelect = false;
            this.dgvGateReal.Name = "dgvGateReal";
            this.dgvGateReal.ReadOnly = true;
            this.dgvGateReal.RowHeadersVisible = false;
            this.dgvGateReal.RowHeadersWidth = 51;
            this.dgvGateReal.RowTemplate.Height = 21;
            this.dgvGateReal.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGateReal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGateReal.Size = new System.Drawing.Size(1647, 407);
            this.dgvGateReal.TabIndex = 1;
            this.dgvGateReal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGateReal_CellClick);
            // 
            // Gate
            // 
            this.Gate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Gate.HeaderText = "入場";
            this.Gate.MinimumWidth = 80;
            this.Gate.Name = "Gate";
            this.Gate.ReadOnly = true;
            this.Gate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Gate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Gate.Width = 80;
            // 
            // faceMode
            // 
            this.faceMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.faceMode.HeaderText = "発熱";
            this.faceMode.MinimumWidth = 80;
            this.faceMode.Name = "faceMode";
            this.faceMode.ReadOnly = true;
            this.faceMode.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.faceMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.faceMode.Width = 80;
            // 
            // Temp2
            // 
            this.Temp2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Temp2.HeaderText = "測定値";
            this.Temp2.MinimumWidth = 120;
            this.Temp2.Name = "Temp2";
            this.Temp2.ReadOnly = true;
            this.Temp2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Temp2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Temp2.Width = 120;
            // 
            // Mask
            // 
            this.Mask.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Mask.HeaderText = "マスク";
            this.Mask.MinimumWidth = 80;
            this.Mask.Name = "Mask";
            this.Mask.ReadOnly = true;
            this.Mask.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Mask.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Mask.Width = 80;
            // 
            // Day
            // 
            this.Day.HeaderText = "年月日";
            this.Day.MinimumWidth = 100;
            this.Day.Name = "Day";
            this.Day.ReadOnly = true;
            this.Day.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Day.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Day.Width = 125;
            // 
            // Time
            // 
            this.Time.HeaderText = "時刻";
            this.Time.MinimumWidth = 100;
            this.Time.Name = "Time";
            this.Time.ReadOnly = true;
            this.Time.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Time.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Time.Width = 125;
            // 
            // CamNo
            // 
            this.CamNo.HeaderText = "カメラ番号";
            this.CamNo.MinimumWidth = 6;
            this.CamNo.Name = "CamNo";
            this.CamNo.ReadOnly = true;
            this.CamNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CamNo.Width = 125;
            // 
            // CamName
            // 
            this.CamName.HeaderText = "カメラ名";
            this.CamName.MinimumWidth = 6;
            this.CamName.Name = "CamName";
            this.CamName.ReadOnly = true;
            this.CamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CamName.Width = 125;
            // 
            // SERIALNO
            // 
            this.SERIALNO.HeaderText = "SERIALNO";
            this.SERIALNO.MinimumWidth = 6;
            this.SERIALNO.Name = "SERIALNO";
            this.SERIALNO.ReadOnly = true;
            this.SERIALNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SERIALNO.Visible = false;
            this.SERIALNO.Width = 125;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.MinimumWidth = 100;
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ID.Width = 125;
            // 
            // ColumnName
            // 
            this.ColumnName.HeaderText = "氏名";
            this.ColumnName.MinimumWidth = 200;
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            this.ColumnName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColumnName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColumnName.Width = 200;
            // 
            // Gender
            // 
            this.Gender.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Gender.HeaderText = "性別";
            this.Gender.MinimumWidth = 80;
            this.Gender.Name = "Gender";
            this.Gender.ReadOnly = true;
            this.Gender.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Gender.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Gender.Width = 80;
            // 
            // DEP1
            // 
            this.DEP1.HeaderText = "グループ①";
            this.DEP1.Name = "DEP1";
            this.DEP1.ReadOnly = true;
            this.DEP1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DEP2
            // 
            this.DEP2.HeaderText = "グループ②";
            this.DEP2.Name = "DEP2";
            this.DEP2.ReadOnly = true;
            this.DEP2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DEP3
            // 
            this.DEP3.HeaderText = "グループ③";
            this.DEP3.Name = "DEP3";
            this.DEP3.ReadOnly = true;
            this.DEP3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // comment
            // 
            this.comment.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.comment.DefaultCellStyle = dataGridViewCellStyle4;
            this.comment.FillWeight = 200F;
            this.comment.HeaderText = "備考";
            this.comment.MinimumWidth = 200;
            this.comment.Name = "comment";
            this.comment.ReadOnly = true;
            this.comment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.comment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RecordID
            // 
            this.RecordID.HeaderText = "RecordID";
            this.RecordID.MinimumWidth = 6;
            this.RecordID.Name = "RecordID";
            this.RecordID.ReadOnly = true;
            this.RecordID.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.RecordID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RecordID.Visible = false;
            this.RecordID.Width = 200;
            // 
            // FaceFILE
            // 
            this.FaceFILE.HeaderText = "FaceFile";
            this.FaceFILE.MinimumWidth = 6;
            this.FaceFILE.Name = "FaceFILE";
            this.FaceFILE.ReadOnly = true;
            this.FaceFILE.Visible = false;
            this.FaceFILE.Width = 125;
            // 
            // SCORE
            // 
            this.SCORE.HeaderText = "SCORE";
            this.SCORE.MinimumWidth = 6;
            this.SCORE.Name = "SCORE";
            this.SCORE.ReadOnly = true;
            this.SCORE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SCORE.Width = 125;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pictureBox_TempOK
            // 
            this.pictureBox_TempOK.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_TempOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_TempOK.Location = new System.Drawing.Point(226, 1);
            this.pictureBox_TempOK.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_TempOK.Name = "pictureBox_TempOK";
            this.pictureBox_TempOK.Size = new System.Drawing.Size(75, 151);
            this.pictureBox_TempOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_TempOK.TabIndex = 1;
            this.pictureBox_TempOK.TabStop = false;
            // 
            // panel6
            // 
            this.panel6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.Controls.Add(this.tableLayoutPanel14);
            this.panel6.Location = new System.Drawing.Point(1, 1);
            this.panel6.Margin = new System.Windows.Forms.Padding(0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(224, 151);
            this.panel6.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.panel3, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label1, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.panelDetected, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(1864, 1074);
            this.tableLayoutPanel4.TabIndex = 3;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel7.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.panel4, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel12, 0, 4);
            this.tableLayoutPanel7.Controls.Add(this.tableLayoutPanel8, 0, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(1251, 50);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 5;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 4F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(610, 614);
            this.tableLayoutPanel7.TabIndex = 5;
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.BackColor = System.Drawing.Color.LightSkyBlue;
            this.panel4.Controls.Add(this.panel8);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(610, 184);
            this.panel4.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel8.Controls.Add(this.tableLayoutPanel9);
            this.panel8.Location = new System.Drawing.Point(66, 26);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(483, 135);
            this.panel8.TabIndex = 3;
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel9.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel9.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel9.Controls.Add(this.pictureBox_GateOK, 1, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(483, 135);
            this.tableLayoutPanel9.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 24F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(1, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.label2.Size = new System.Drawing.Size(336, 133);
            this.label2.TabIndex = 3;
            this.label2.Text = "入場";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_GateOK
            // 
            this.pictureBox_GateOK.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_GateOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_GateOK.ErrorImage = null;
            this.pictureBox_GateOK.Location = new System.Drawing.Point(339, 1);
            this.pictureBox_GateOK.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.pictureBox_GateOK.Name = "pictureBox_GateOK";
            this.pictureBox_GateOK.Size = new System.Drawing.Size(143, 133);
            this.pictureBox_GateOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_GateOK.TabIndex = 0;
            this.pictureBox_GateOK.TabStop = false;
            // 
            // tableLayoutPanel12
            // 
            this.tableLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel12.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel12.ColumnCount = 2;
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel12.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel12.Controls.Add(this.pictureBox_UserFace, 1, 0);
            this.tableLayoutPanel12.Controls.Add(this.tableLayoutPanel13, 0, 0);
            this.tableLayoutPanel12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel12.Location = new System.Drawing.Point(0, 385);
            this.tableLayoutPanel12.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel12.Name = "tableLayoutPanel12";
            this.tableLayoutPanel12.RowCount = 1;
            this.tableLayoutPanel12.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel12.Size = new System.Drawing.Size(610, 229);
            this.tableLayoutPanel12.TabIndex = 1;
            // 
            // pictureBox_UserFace
            // 
            this.pictureBox_UserFace.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_UserFace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox_UserFace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_UserFace.Location = new System.Drawing.Point(399, 3);
            this.pictureBox_UserFace.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
            this.pictureBox_UserFace.Name = "pictureBox_UserFace";
            this.pictureBox_UserFace.Size = new System.Drawing.Size(211, 226);
            this.pictureBox_UserFace.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_UserFace.TabIndex = 3;
            this.pictureBox_UserFace.TabStop = false;
            // 
            // tableLayoutPanel13
            // 
            this.tableLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel13.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel13.ColumnCount = 2;
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel13.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel13.Controls.Add(this.label_groupNAME3, 0, 5);
            this.tableLayoutPanel13.Controls.Add(this.label_group3, 0, 5);
            this.tableLayoutPanel13.Controls.Add(this.label_groupNAME2, 0, 4);
            this.tableLayoutPanel13.Controls.Add(this.label_group2, 0, 4);
            this.tableLayoutPanel13.Controls.Add(this.label_groupNAME1, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.label_group1, 0, 3);
            this.tableLayoutPanel13.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel13.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel13.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel13.Controls.Add(this.label_Sex, 1, 2);
            this.tableLayoutPanel13.Controls.Add(this.label_Name, 1, 1);
            this.tableLayoutPanel13.Controls.Add(this.label_Time, 1, 0);
            this.tableLayoutPanel13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel13.Location = new System.Drawing.Point(0, 3);
            this.tableLayoutPanel13.Margin = new System.Windows.Forms.Padding(0, 3, 3, 0);
            this.tableLayoutPanel13.Name = "tableLayoutPanel13";
            this.tableLayoutPanel13.RowCount = 6;
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.75042F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.75042F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.75042F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.58292F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.58292F));
            this.tableLayoutPanel13.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.58292F));
            this.tableLayoutPanel13.Size = new System.Drawing.Size(393, 226);
            this.tableLayoutPanel13.TabIndex = 4;
            // 
            // label_groupNAME3
            // 
            this.label_groupNAME3.BackColor = System.Drawing.Color.Transparent;
            this.label_groupNAME3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_groupNAME3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_groupNAME3.ForeColor = System.Drawing.Color.White;
            this.label_groupNAME3.Location = new System.Drawing.Point(4, 186);
            this.label_groupNAME3.Name = "label_groupNAME3";
            this.label_groupNAME3.Size = new System.Drawing.Size(124, 39);
            this.label_groupNAME3.TabIndex = 15;
            this.label_groupNAME3.Text = "グループ③";
            this.label_groupNAME3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_group3
            // 
            this.label_group3.BackColor = System.Drawing.Color.Transparent;
            this.label_group3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_group3.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_group3.ForeColor = System.Drawing.Color.White;
            this.label_group3.Location = new System.Drawing.Point(135, 186);
            this.label_group3.Name = "label_group3";
            this.label_group3.Size = new System.Drawing.Size(254, 39);
            this.label_group3.TabIndex = 14;
            this.label_group3.Text = "-";
            this.label_group3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_groupNAME2
            // 
            this.label_groupNAME2.BackColor = System.Drawing.Color.Transparent;
            this.label_groupNAME2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_groupNAME2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_groupNAME2.ForeColor = System.Drawing.Color.White;
            this.label_groupNAME2.Location = new System.Drawing.Point(4, 149);
            this.label_groupNAME2.Name = "label_groupNAME2";
            this.label_groupNAME2.Size = new System.Drawing.Size(124, 36);
            this.label_groupNAME2.TabIndex = 13;
            this.label_groupNAME2.Text = "グループ②";
            this.label_groupNAME2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_group2
            // 
            this.label_group2.BackColor = System.Drawing.Color.Transparent;
            this.label_group2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_group2.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_group2.ForeColor = System.Drawing.Color.White;
            this.label_group2.Location = new System.Drawing.Point(135, 149);
            this.label_group2.Name = "label_group2";
            this.label_group2.Size = new System.Drawing.Size(254, 36);
            this.label_group2.TabIndex = 12;
            this.label_group2.Text = "-";
            this.label_group2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_groupNAME1
            // 
            this.label_groupNAME1.BackColor = System.Drawing.Color.Transparent;
            this.label_groupNAME1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_groupNAME1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_groupNAME1.ForeColor = System.Drawing.Color.White;
            this.label_groupNAME1.Location = new System.Drawing.Point(4, 112);
            this.label_groupNAME1.Name = "label_groupNAME1";
            this.label_groupNAME1.Size = new System.Drawing.Size(124, 36);
            this.label_groupNAME1.TabIndex = 11;
            this.label_groupNAME1.Text = "グループ①";
            this.label_groupNAME1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_group1
            // 
            this.label_group1.BackColor = System.Drawing.Color.Transparent;
            this.label_group1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_group1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_group1.ForeColor = System.Drawing.Color.White;
            this.label_group1.Location = new System.Drawing.Point(135, 112);
            this.label_group1.Name = "label_group1";
            this.label_group1.Size = new System.Drawing.Size(254, 36);
            this.label_group1.TabIndex = 10;
            this.label_group1.Text = "-";
            this.label_group1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(4, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 36);
            this.label7.TabIndex = 7;
            this.label7.Text = "性別";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(4, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 36);
            this.label5.TabIndex = 6;
            this.label5.Text = "氏名";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(4, 1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 36);
            this.label4.TabIndex = 5;
            this.label4.Text = "認証時刻";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Sex
            // 
            this.label_Sex.BackColor = System.Drawing.Color.Transparent;
            this.label_Sex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Sex.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_Sex.ForeColor = System.Drawing.Color.White;
            this.label_Sex.Location = new System.Drawing.Point(135, 75);
            this.label_Sex.Name = "label_Sex";
            this.label_Sex.Size = new System.Drawing.Size(254, 36);
            this.label_Sex.TabIndex = 9;
            this.label_Sex.Text = "-";
            this.label_Sex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Name
            // 
            this.label_Name.BackColor = System.Drawing.Color.Transparent;
            this.label_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Name.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_Name.ForeColor = System.Drawing.Color.White;
            this.label_Name.Location = new System.Drawing.Point(135, 38);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(254, 36);
            this.label_Name.TabIndex = 9;
            this.label_Name.Text = "-";
            this.label_Name.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Time
            // 
            this.label_Time.BackColor = System.Drawing.Color.Transparent;
            this.label_Time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Time.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold);
            this.label_Time.ForeColor = System.Drawing.Color.White;
            this.label_Time.Location = new System.Drawing.Point(135, 1);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(254, 36);
            this.label_Time.TabIndex = 8;
            this.label_Time.Text = "2020/07/27 18:48:00";
            this.label_Time.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel8.ColumnCount = 2;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel11, 1, 0);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel10, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(0, 208);
            this.tableLayoutPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 1;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(610, 153);
            this.tableLayoutPanel8.TabIndex = 0;
            // 
            // tableLayoutPanel11
            // 
            this.tableLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel11.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel11.ColumnCount = 2;
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel11.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel11.Controls.Add(this.panel7, 0, 0);
            this.tableLayoutPanel11.Controls.Add(this.pictureBox_MaskOK, 1, 0);
            this.tableLayoutPanel11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel11.Location = new System.Drawing.Point(308, 0);
            this.tableLayoutPanel11.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tableLayoutPanel11.Name = "tableLayoutPanel11";
            this.tableLayoutPanel11.RowCount = 1;
            this.tableLayoutPanel11.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel11.Size = new System.Drawing.Size(302, 153);
            this.tableLayoutPanel11.TabIndex = 2;
            // 
            // panel7
            // 
            this.panel7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.tableLayoutPanel15);
            this.panel7.Location = new System.Drawing.Point(1, 1);
            this.panel7.Margin = new System.Windows.Forms.Padding(0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(224, 151);
            this.panel7.TabIndex = 2;
            // 
            // tableLayoutPanel15
            // 
            this.tableLayoutPanel15.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel15.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel15.ColumnCount = 1;
            this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel15.Controls.Add(this.label_MaskDef, 0, 2);
            this.tableLayoutPanel15.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel15.Controls.Add(this.label_wearMask, 0, 1);
            this.tableLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel15.Name = "tableLayoutPanel15";
            this.tableLayoutPanel15.RowCount = 3;
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24F));
            this.tableLayoutPanel15.Size = new System.Drawing.Size(224, 151);
            this.tableLayoutPanel15.TabIndex = 1;
            // 
            // label_MaskDef
            // 
            this.label_MaskDef.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_MaskDef.BackColor = System.Drawing.Color.Transparent;
            this.label_MaskDef.Font = new System.Drawing.Font("MS UI Gothic", 10F);
            this.label_MaskDef.ForeColor = System.Drawing.Color.White;
            this.label_MaskDef.Location = new System.Drawing.Point(0, 114);
            this.label_MaskDef.Margin = new System.Windows.Forms.Padding(0);
            this.label_MaskDef.Name = "label_MaskDef";
            this.label_MaskDef.Size = new System.Drawing.Size(224, 37);
            this.label_MaskDef.TabIndex = 9;
            this.label_MaskDef.Text = "マスク非着用時警告";
            this.label_MaskDef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(218, 57);
            this.label6.TabIndex = 6;
            this.label6.Text = "マスク";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_wearMask
            // 
            this.label_wearMask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_wearMask.BackColor = System.Drawing.Color.Transparent;
            this.label_wearMask.Font = new System.Drawing.Font("MS UI Gothic", 18F, System.Drawing.FontStyle.Bold);
            this.label_wearMask.ForeColor = System.Drawing.Color.White;
            this.label_wearMask.Location = new System.Drawing.Point(3, 57);
            this.label_wearMask.Name = "label_wearMask";
            this.label_wearMask.Size = new System.Drawing.Size(218, 57);
            this.label_wearMask.TabIndex = 7;
            this.label_wearMask.Text = "未着用";
            this.label_wearMask.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox_MaskOK
            // 
            this.pictureBox_MaskOK.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_MaskOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox_MaskOK.Location = new System.Drawing.Point(226, 1);
            this.pictureBox_MaskOK.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox_MaskOK.Name = "pictureBox_MaskOK";
            this.pictureBox_MaskOK.Size = new System.Drawing.Size(75, 151);
            this.pictureBox_MaskOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_MaskOK.TabIndex = 1;
            this.pictureBox_MaskOK.TabStop = false;
            // 
            // tableLayoutPanel10
            // 
            this.tableLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel10.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel10.ColumnCount = 2;
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel10.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel10.Controls.Add(this.pictureBox_TempOK, 1, 0);
            this.tableLayoutPanel10.Controls.Add(this.panel6, 0, 0);
            this.tableLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel10.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel10.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.tableLayoutPanel10.Name = "tableLayoutPanel10";
            this.tableLayoutPanel10.RowCount = 1;
            this.tableLayoutPanel10.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel10.Size = new System.Drawing.Size(302, 153);
            this.tableLayoutPanel10.TabIndex = 1;
            // 
            // panelDetected
            // 
            this.panelDetected.BackColor = System.Drawing.Color.Transparent;
            this.panelDetected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDetected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetected.Location = new System.Drawing.Point(636, 50);
            this.panelDetected.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panelDetected.Name = "panelDetected";
            this.panelDetected.Size = new System.Drawing.Size(609, 614);
            this.panelDetected.TabIndex = 3;
            // 
            // UserCtrl_DashBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel4);
            this.DoubleBuffered = true;
            this.Name = "UserCtrl_DashBoard";
            this.Size = new System.Drawing.Size(1864, 1074);
            this.Load += new System.EventHandler(this.UserCtrl_DashBoard_Load);
            this.VisibleChanged += new System.EventHandler(this.UserCtrl_DashBoard_VisibleChanged);
            this.Resize += new System.EventHandler(this.UserCtrl_DashBoard_Resize);
            this.tableLayoutPanel14.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxThroughImage)).EndInit();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateReal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_TempOK)).EndInit();
            this.panel6.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.tableLayoutPanel9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_GateOK)).EndInit();
            this.tableLayoutPanel12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_UserFace)).EndInit();
            this.tableLayoutPanel13.ResumeLayout(false);
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel11.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.tableLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_MaskOK)).EndInit();
            this.tableLayoutPanel10.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container for components such as timer1, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
        /// <summary>
        /// Shows the channel's normal temperature range, or is hidden by InitView when that channel
        /// has no temperature config.
        /// </summary>
        private System.Windows.Forms.Label label_tempRange;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Measured temperature text written by SetTempreture.
        /// </summary>
        private System.Windows.Forms.Label label_temp;
        /// <summary>
        /// Video area. Its size is the reference for fitRealPlayBox and for centring the
        /// disconnected image.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Logo or disconnected image, shown while live video is not displayed.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxLogo;
        /// <summary>
        /// Target of live video. Its handle is returned by GetRealPlayHandle, and its size is set
        /// by fitRealPlayBox.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBoxThroughImage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        /// <summary>
        /// Background behind the gate result. Its colour follows SetImageGate: pink for 0,
        /// AliceBlue for 1, black otherwise.
        /// </summary>
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Gate result mark.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_GateOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        /// <summary>
        /// Registered-user image set by both SetUserImage overloads.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_UserFace;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private System.Windows.Forms.Label label_groupNAME3;
        private System.Windows.Forms.Label label_group3;
        private System.Windows.Forms.Label label_groupNAME2;
        private System.Windows.Forms.Label label_group2;
        private System.Windows.Forms.Label label_groupNAME1;
        /// <summary>
        /// The group labels hold the names from SetGroup. The groupNAME labels hold fixed captions
        /// and only get resized by InitView.
        /// </summary>
        private System.Windows.Forms.Label label_group1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label_Sex;
        private System.Windows.Forms.Label label_Name;
        /// <summary>
        /// Recognition time text. Its visibility follows the date display setting.
        /// </summary>
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel15;
        private System.Windows.Forms.Label label_MaskDef;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label_wearMask;
        /// <summary>
        /// Mask result mark.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_MaskOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        /// <summary>
        /// Temperature result mark.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox_TempOK;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button_Resume;
        private System.Windows.Forms.Label lbl_LiveDateTime;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        /// <summary>
        /// Two-month calendar. Its selected range filters GetLog, and bold dates mark days that
        /// have detections.
        /// </summary>
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        /// <summary>
        /// Log grid for the active channel, newest row first. Its cell Tags carry typed values for
        /// the detail panel.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvGateReal;
        /// <summary>
        /// Host for userInfo1, which is added in the constructor.
        /// </summary>
        private System.Windows.Forms.Panel panelDetected;
        /// <summary>
        /// Stopped in the constructor and in its own Tick.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// The shown value is a mark string. The Tag holds the gate int read back by selection.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Gate;
        /// <summary>
        /// The shown value is a mark string. The Tag holds the TEMP_ALARM value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn faceMode;
        /// <summary>
        /// The shown value is the formatted temperature. The Tag holds the raw double.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Temp2;
        /// <summary>
        /// The shown value is a mark string. The Tag holds the WEAR_STATUS value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Mask;
        private System.Windows.Forms.DataGridViewTextBoxColumn Day;
        private System.Windows.Forms.DataGridViewTextBoxColumn Time;
        /// <summary>
        /// One-based camera number, matching CAMMAP.CH + 1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CamNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn CamName;
        /// <summary>
        /// Hidden. Its value maps back to a channel through serialNo2ch when a row is selected.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SERIALNO;
        /// <summary>
        /// The shown value is blank for AUTOCODE_ ids. The Tag holds the raw id used for images and
        /// groups.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        /// <summary>
        /// The shown value is a Japanese gender character. The Tag holds the EM_SEX_TYPE value.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Gender;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEP1;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEP2;
        private System.Windows.Forms.DataGridViewTextBoxColumn DEP3;
        /// <summary>
        /// Gate reason text. It turns pink for the alert cases in AddDataRow.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn comment;
        /// <summary>
        /// Hidden record id. A positive value selects the cut-out image by record.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn RecordID;
        /// <summary>
        /// Hidden face file name, used when the record id is not positive.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn FaceFILE;
        /// <summary>
        /// Match score, cut to five characters by GetLog.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn SCORE;
    }
}
