/*
 * Hosts the menu and five screens and joins cameras, database and alerts together. The constructor
 * opens the database, creates the picture folders, builds one NetHandle per configured camera
 * around a single shared PARAMS and wires two of its callbacks; Shown then logs into each camera
 * on a background thread. Recognition events arrive on library threads, are moved to the UI thread
 * by OnUi, written to DETECTION, shown on the tiles, dashboard and log, and finally passed to
 * Alert for speech, mail, warning light and printing. The per-channel arrays all get MaxCam
 * entries and share the channel index.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Speech.Synthesis;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using FaceRecogMgr;
using facetPlus.Properties;
using sdk.cs.netmanager;
using sdk.cs.playmanager;

namespace facetPlus
{
    /// <summary>
    /// メイン画面。左のメニューと 5 つの画面を持ち、端末への接続、認識結果の記録と画面への反映をまとめる。
    /// </summary>
    public partial class FaceMainForm : Form
    {
        /// <summary>
        /// Values 0 to 4 index the array Screens returns, so their order must match it; EXIT has no
        /// screen and ShowControl handles it first.
        /// </summary>
        public enum ControlItems
        {
            MULTICAM = 0,
            DASHBOARD,
            LOG,
            REGIST,
            SETTING,
            EXIT
        }

        /// <summary>
        /// 端末 1 台分の設定の控え。
        /// </summary>
        public class DevCfg
        {
            /// <summary>
            /// Read by TempAlarm; it stays null until Init_DeviceConfig runs after a successful
            /// login.
            /// </summary>
            public NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT door_cfg_temperature_detect;
        }

        public string m_AppTitle = Settings.Default.AppTitle;
        public string m_logo = "image\\logo.png";
        public string m_icon = "image\\facetPlus.ico";
        public string m_corp = "";
        /// <summary>
        /// 1 のときログ一覧に印刷を出す。
        /// </summary>
        public int m_funcSW = 1;
        public string mark_OK = "〇";
        public string mark_NG = "×";
        public string mark_UNKNOWN = "－";
        public Image imageBlank = new Bitmap(1, 1);

        /// <summary>
        /// One database connection used by every method here and by BatchJob.
        /// </summary>
        public SqlMgr m_Sql = new SqlMgr();
        public NetHandle[] m_netHandle;
        /// <summary>
        /// Written by the login thread, the retry thread and DisConnect on library threads, and
        /// read on the UI thread.
        /// </summary>
        public bool[] m_devConnected;
        public DevCfg[] m_DevCfg;
        /// <summary>
        /// m_ssi[ch] stays null for a camera that has never logged in, which ShowConnected,
        /// Recognized and serialNo2ch check for.
        /// </summary>
        public NetHandle.fr_STU_SYS_INFO[] m_ssi;
        /// <summary>
        /// 基本設定の変更後にログインできた端末の IP アドレス。
        /// </summary>
        public List<string> succesedIps = new List<string>();
        /// <summary>
        /// speechOnDemand locks on this object so that one message is spoken at a time.
        /// </summary>
        public SpeechSynthesizer m_synth = new SpeechSynthesizer();
        /// <summary>
        /// Copied from settings once when the form is built.
        /// </summary>
        public bool useSpeech = Settings.Default.useSpeech;

        public UserCtrl_Menu m_ctrlMenu;
        public UserCtrl_MultiCam m_ctrlMultiCam;
        public UserCtrl_DashBoard m_ctrlDashBoard;
        public UserCtrl_Log m_ctrlLog;
        public UserCtrl_Regist m_ctrlRegist;
        public UserCtrl_Settings m_ctrlSettings;

        /// <summary>
        /// The one PARAMS instance handed to every NetHandle.
        /// </summary>
        private PARAMS m_params = new PARAMS();
        /// <summary>
        /// Per channel, the earliest time checkNetHandle may retry; the default DateTime.MinValue
        /// allows a retry at once.
        /// </summary>
        private DateTime[] m_nextRetry;
        /// <summary>
        /// Time of the last recognition per channel; MinValue marks a tile that is already back to
        /// idle.
        /// </summary>
        private DateTime[] m_lastRecognized;

        private OrderedDictionary depMaster = new OrderedDictionary();
        /// <summary>
        /// Write time of the file when depMaster was loaded; the first DEPMaster read loads, since
        /// this starts at its default value.
        /// </summary>
        private DateTime depMasterTime;

        /// <summary>
        /// グループマスタ(番号 → DEPMasterVo)。グループ作成画面が保存するファイルから読み、ファイルが変わったら読み直す。
        /// </summary>
        public OrderedDictionary DEPMaster
        {
            get
            {
                // Compared for any difference, so a file replaced by one with an older time is
                // reloaded as well.
                DateTime time = File.GetLastWriteTime(DEPAddForm.MasterFile);
                if (time != depMasterTime)
                {
                    depMaster = DEPAddForm.LoadMaster();
                    depMasterTime = time;
                }
                return depMaster;
            }
        }

        public FaceMainForm()
        {
            InitializeComponent();
            Text = m_AppTitle;
            if (File.Exists(m_icon))
            {
                Icon = new Icon(m_icon);
            }

            // DataPath and DataSource are joined without a separator, so DataPath must end with
            // one.
            m_Sql.SqlConnection("Data Source=" + Settings.Default.DataPath + Settings.Default.DataSource);
            m_Sql.createTable();

            // 画像は作業フォルダ下に保存する
            m_params.realLoadPicDir = "Picture\\Real";
            m_params.offlineLoadPicDir = "Picture\\Offline";
            m_params.cloudRealLoadPicDir = "Picture\\Cloud";
            m_params.idCardRealloadDir = "Picture\\IDCard";
            foreach (string dir in new string[] { m_params.realLoadPicDir, m_params.offlineLoadPicDir, m_params.cloudRealLoadPicDir, m_params.idCardRealloadDir })
            {
                // Folders that already exist are left as they are.
                Directory.CreateDirectory(dir);
            }
            // These two callbacks are set on the shared PARAMS before the handles that receive it
            // are created below.
            m_params.sl_ShowRealLoadFaceImageCb = ShowRealLoadFaceImage;
            m_params.sl_fDisConnectCb = DisConnect;

            // Settings lists indexed by channel, such as IPaddr, Port, User and CameraName, need
            // at least MaxCam entries.
            int maxCam = Settings.Default.MaxCam;
            m_netHandle = new NetHandle[maxCam];
            m_devConnected = new bool[maxCam];
            m_DevCfg = new DevCfg[maxCam];
            m_ssi = new NetHandle.fr_STU_SYS_INFO[maxCam];
            m_nextRetry = new DateTime[maxCam];
            m_lastRecognized = new DateTime[maxCam];
            for (int ch = 0; ch < maxCam; ch++)
            {
                // Each handle gets this form, the shared PARAMS and its channel number.
                m_netHandle[ch] = new NetHandle(this, m_params, ch);
                m_DevCfg[ch] = new DevCfg();
            }

            m_ctrlMenu = new UserCtrl_Menu(this);
            m_ctrlMenu.Dock = DockStyle.Fill;
            panelMenu.Controls.Add(m_ctrlMenu);

            m_ctrlMultiCam = new UserCtrl_MultiCam(this);
            m_ctrlDashBoard = new UserCtrl_DashBoard(this);
            m_ctrlLog = new UserCtrl_Log(this);
            m_ctrlRegist = new UserCtrl_Regist(this);
            m_ctrlSettings = new UserCtrl_Settings(this);
            // Every screen is added hidden and filling the panel; ShowControl makes exactly one of
            // them visible.
            foreach (Control ctrl in Screens())
            {
                ctrl.Visible = false;
                ctrl.Dock = DockStyle.Fill;
                panelMain.Controls.Add(ctrl);
            }
            // Runs after all screens are added, so their buttons are recolored too.
            UseControlColor(panelMain);
            // Start on the camera list.
            ShowControl(ControlItems.MULTICAM);
        }

        /// <summary>
        /// Mono draws a button that takes the visual-style back color in its parent's color, black on
        /// these screens, so the caption could not be read; such buttons get the control color.
        /// </summary>
        private static void UseControlColor(Control parent)
        {
            // Recurses into every child, so buttons nested in panels and user controls are reached
            // as well.
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is Button && ((Button)ctrl).UseVisualStyleBackColor)
                {
                    ctrl.BackColor = SystemColors.Control;
                }
                UseControlColor(ctrl);
            }
        }

        private Control[] Screens()
        {
            // Order matches ControlItems 0 to 4; a new array is built on each call.
            return new Control[] { m_ctrlMultiCam, m_ctrlDashBoard, m_ctrlLog, m_ctrlRegist, m_ctrlSettings };
        }

        /// <summary>
        /// 表示されたら設定に残し(Program の作業スレッドが動き出す)、全カメラにログインする。
        /// </summary>
        private void FaceMainForm_Shown(object sender, EventArgs e)
        {
            Settings.Default.showDisplay = true;
            Settings.Default.Save();
            // Logins run one after another on a background thread so the window stays responsive;
            // each Login posts its result to the screen through OnUi.
            Thread login = new Thread(() =>
            {
                for (int ch = 0; ch < m_netHandle.Length; ch++)
                {
                    Login(ch);
                }
            });
            // A background thread does not keep the process alive once the form has closed.
            login.IsBackground = true;
            login.Start();
        }

        /// <summary>
        /// 閉じたら端末からログアウトする(終了処理中のファイナライザには残さない)。
        /// </summary>
        private void FaceMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Settings.Default.showDisplay = false;
            Settings.Default.Save();
            foreach (NetHandle handle in m_netHandle)
            {
                // Every handle is logged out, including those that never connected.
                handle.Logout();
                GC.SuppressFinalize(handle);
            }
        }

        /// <summary>
        /// 画面を 1 つだけ表示して初期化する。ch はダッシュボードのカメラ(-1 は今のまま)。
        /// </summary>
        public void ShowControl(ControlItems item, int ch = -1)
        {
            if (item == ControlItems.EXIT)
            {
                Close();
                return;
            }
            if (item == ControlItems.DASHBOARD)
            {
                // The dashboard is set up before it becomes visible, with the requested camera or,
                // for -1, the one it already shows.
                m_ctrlDashBoard.InitView(ch >= 0 ? ch : m_ctrlDashBoard.m_activeCamNo);
            }
            // The enum value is the index into Screens; EXIT was handled above, so the index is
            // within 0 to 4.
            Control target = Screens()[(int)item];
            foreach (Control ctrl in Screens())
            {
                if (ctrl != target)
                {
                    ctrl.Visible = false;
                }
            }
            target.Visible = true;
            switch (item)
            {
                case ControlItems.MULTICAM: m_ctrlMultiCam.InitView(); break;
                // The on-screen log list gets false; outputLog builds a separate list with true
                // for background output.
                case ControlItems.LOG: m_ctrlLog.InitView(false); break;
                case ControlItems.REGIST: m_ctrlRegist.InitView(); break;
                case ControlItems.SETTING: m_ctrlSettings.InitView(); break;
            }
            // The menu highlights the screen just shown.
            m_ctrlMenu.menuSelected = item;
        }

        /// <summary>
        /// 一覧に並べるカメラの数。設定台数と行×列の小さい方(最大 24)。
        /// </summary>
        public int finalizeMaxCams(int maxCam, int cols, int rows)
        {
            // Example: 30 cameras on 5 columns by 4 rows gives 20; 30 cameras on 6 by 5 gives 24
            // because of the cap.
            return Math.Min(24, Math.Min(maxCam, cols * rows));
        }

        /// <summary>
        /// 画面の処理は UI スレッドで行う。ウィンドウができる前はその場で行う。
        /// </summary>
        private void OnUi(Action action)
        {
            // Before the window handle exists BeginInvoke cannot be used, so the action runs at
            // once on the calling thread, as it also does on the UI thread. BeginInvoke does not
            // wait, so the caller carries on before the screen is updated.
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        #region 接続

        /// <summary>
        /// カメラ ch にログインし、システム情報と体温設定を読み、認識画像の受信を始める。
        /// </summary>
        public bool Login(int ch)
        {
            NetHandle handle = m_netHandle[ch];
            int port;
            // A port that does not parse leaves 0, which is passed on as it is.
            int.TryParse(Settings.Default.Port[ch], out port);
            bool ok = handle.Login(Settings.Default.IPaddr[ch], port, Settings.Default.User[ch], Settings.Default.Passwd[ch]);
            if (ok)
            {
                m_ssi[ch] = handle.config_sysCfg();
                Init_DeviceConfig(ch);
                // The camera counts as connected only if image reception also starts.
                ok = handle.StartRealLoad();
                // The IP is recorded once login worked, whatever StartRealLoad returns.
                succesedIps.Add(handle.IP);
            }
            m_devConnected[ch] = ok;
            // The screen update is posted to the UI thread, since Login runs on the login and
            // retry threads.
            OnUi(() => ShowConnected(ch));
            return ok;
        }

        /// <summary>
        /// 接続状態を画面に出す。接続できたら CAMMAP にカメラ番号とシリアル番号を残す。
        /// </summary>
        private void ShowConnected(int ch)
        {
            // The CAMMAP row is written only when the camera is connected and its system info was
            // read.
            if (m_devConnected[ch] && m_ssi[ch] != null)
            {
                using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
                {
                    // Records the serial number and camera name currently on channel ch, replacing
                    // any earlier row for it.
                    cmd.CommandText = "insert or replace into CAMMAP(CH, SERIALNO, CAMNAME) values(@ch, @serialNo, @camName)";
                    cmd.Parameters.AddWithValue("@ch", ch);
                    cmd.Parameters.AddWithValue("@serialNo", m_ssi[ch].stuDeviceInfo.szSerialNumber);
                    cmd.Parameters.AddWithValue("@camName", Settings.Default.CameraName[ch]);
                    cmd.ExecuteNonQuery();
                }
            }
            string image = m_devConnected[ch] ? m_logo : "image\\setting_off.png";
            // The tile shows the logo when connected and the setting_off image otherwise.
            m_ctrlMultiCam.SetLogoImageIfIdle(ch, image, true);
            // The dashboard is updated only when it is showing the camera that dropped.
            if (!m_devConnected[ch] && m_ctrlDashBoard.m_activeCamNo == ch)
            {
                m_ctrlDashBoard.SetLogoImageDisconnected(image);
            }
        }

        /// <summary>
        /// 端末の体温測定設定を読み直す。
        /// </summary>
        public void Init_DeviceConfig(int ch)
        {
            m_DevCfg[ch].door_cfg_temperature_detect = m_netHandle[ch].config_GetDoorTemperatureDetect();
        }

        /// <summary>
        /// 画面から接続し直すカメラは、しばらく自動の再ログインをしない。
        /// </summary>
        public void resetLoginRetry(int ch)
        {
            // Example: after a reset, checkNetHandle leaves the channel alone for the next 30
            // seconds.
            m_nextRetry[ch] = DateTime.Now.AddSeconds(30);
        }

        /// <summary>
        /// つながっていないカメラにログインし直す(Program の再ログインスレッドから呼ばれる)。
        /// </summary>
        public void checkNetHandle()
        {
            for (int ch = 0; ch < m_netHandle.Length; ch++)
            {
                // Login runs on the caller's thread and blocks it until the camera answers or
                // fails.
                if (!m_devConnected[ch] && DateTime.Now >= m_nextRetry[ch])
                {
                    Login(ch);
                }
            }
        }

        /// <summary>
        /// 端末との接続が切れた(SDK のスレッドから)。ログアウトして切断を表示し、再ログインを待つ。
        /// </summary>
        private void DisConnect(string ip, int port)
        {
            // Matching is by IP only, so every connected channel with that IP is logged out.
            for (int ch = 0; ch < m_netHandle.Length; ch++)
            {
                if (m_devConnected[ch] && m_netHandle[ch].IP == ip)
                {
                    // The for-loop variable is shared by all closures, so the posted call needs
                    // its own copy of the channel.
                    int cam = ch;
                    m_devConnected[cam] = false;
                    // List.Remove drops only the first matching entry.
                    succesedIps.Remove(ip);
                    m_netHandle[cam].Logout();
                    OnUi(() => ShowConnected(cam));
                }
            }
        }

        /// <summary>
        /// シリアル番号のカメラ番号。null なら最初につながっているカメラ。見つからなければ -1。
        /// </summary>
        public int serialNo2ch(string serialNo)
        {
            for (int ch = 0; ch < m_netHandle.Length; ch++)
            {
                // Example: with null, channels 0 and 1 disconnected and channel 2 connected give
                // 2; with a serial number, only channels whose system info was read can match.
                if (serialNo == null ? m_devConnected[ch]
                    : m_ssi[ch] != null && m_ssi[ch].stuDeviceInfo.szSerialNumber == serialNo)
                {
                    return ch;
                }
            }
            return -1;
        }

        #endregion

        #region 認識

        /// <summary>
        /// 認識画像の通知(NetHandle の画像表示スレッドから)。記録と画面への反映は UI スレッドで行う。
        /// </summary>
        private void ShowRealLoadFaceImage(int ch, EM_EVENT_SP_TYPE type, string file, RL_PARAMS rlp)
        {
            // Only the cutout recognition structure is used, whatever the event type; it is taken
            // out of rlp before the call is posted.
            STU_EVENT_FACE_RECOGNIZE_CUTOUT ev = rlp.faceRecognizeCutout;
            OnUi(() => Recognized(ch, file, ev));
        }

        /// <summary>
        /// 認識 1 件を DETECTION に記録し、一覧のタイル、表示中のダッシュボードとログに出す。
        /// </summary>
        private void Recognized(int ch, string file, STU_EVENT_FACE_RECOGNIZE_CUTOUT ev)
        {
            // The event's time fields become a local DateTime; an out-of-range field such as month
            // 0 makes the constructor throw.
            DateTime entry = new DateTime((int)ev.stuTime.year, (int)ev.stuTime.month, (int)ev.stuTime.day,
                (int)ev.stuTime.hour, (int)ev.stuTime.minute, (int)ev.stuTime.second, (int)ev.stuTime.millisecond);
            NetHandle.DOOR_ACCESS gateCtrl;
            string detail;
            // Each known error code sets the access result and its display text; any other code
            // gives Unknown and an empty detail.
            switch ((EM_ACCESS_ERROR_CODE)ev.nErrorCode)
            {
                case EM_ACCESS_ERROR_CODE.SUCCESS: gateCtrl = NetHandle.DOOR_ACCESS.Pass; detail = "通行許可"; break;
                case EM_ACCESS_ERROR_CODE.STRANGER: gateCtrl = NetHandle.DOOR_ACCESS.FailStranger; detail = "未登録者"; break;
                case EM_ACCESS_ERROR_CODE.BLACKLIST: gateCtrl = NetHandle.DOOR_ACCESS.FailBlackList; detail = "ブラックリスト"; break;
                case EM_ACCESS_ERROR_CODE.FEVER: gateCtrl = NetHandle.DOOR_ACCESS.FailFever; detail = "温度異常"; break;
                case EM_ACCESS_ERROR_CODE.NO_MASK: gateCtrl = NetHandle.DOOR_ACCESS.FailNoMask; detail = "マスクを確認できませんでした"; break;
                default: gateCtrl = NetHandle.DOOR_ACCESS.Unknown; detail = ""; break;
            }
            // Rounded to one decimal, e.g. 36.84 is stored and shown as 36.8.
            double temp = Math.Round(ev.fTemperature, 1);
            NetHandle.TEMP_ALARM faceMode = TempAlarm(ch, temp);
            NetHandle.WEAR_STATUS mask = (NetHandle.WEAR_STATUS)ev.nMaskStatus;
            string serialNo = m_ssi[ch] == null ? "" : m_ssi[ch].stuDeviceInfo.szSerialNumber;
            // Two decimals, e.g. 87.456 gives 87.46; the same text is stored in SCORE.
            string score = ev.dbSearchScore.ToString("F2");
            string id = ev.szUserID ?? "";
            string name = ev.szUserName ?? "";

            using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
            {
                // insert or ignore skips a row the table's constraints reject, with no error;
                // ACCESSTYPE is always 1, CARDTYPE 0, CUSTOMID empty, and PASSVALUE repeats the
                // pass value.
                cmd.CommandText = "insert or ignore into DETECTION(ENTRY,SERIALNO,ID,NAME,ACCESSTYPE,PASS,BODYTEMP,MASKDETECT,RECORDID,FACEFILE,DETAIL,CARDTYPE,SEARCHSCORE,SEARCHTHRESHOLD,PASSVALUE,CARDID,CUSTOMID,SCORE)"
                    + " values(@ENTRY,@SERIALNO,@ID,@NAME,1,@PASS,@BODYTEMP,@MASKDETECT,@RECORDID,@FACEFILE,@DETAIL,0,@SEARCHSCORE,@SEARCHTHRESHOLD,@PASS,@CARDID,'',@SCORE)";
                // A fixed-width time text with milliseconds, so rows written this way sort by time
                // as text.
                cmd.Parameters.AddWithValue("@ENTRY", entry.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                cmd.Parameters.AddWithValue("@SERIALNO", serialNo);
                cmd.Parameters.AddWithValue("@ID", id);
                cmd.Parameters.AddWithValue("@NAME", name);
                cmd.Parameters.AddWithValue("@PASS", ev.nPass);
                cmd.Parameters.AddWithValue("@BODYTEMP", temp);
                cmd.Parameters.AddWithValue("@MASKDETECT", ev.nMaskStatus);
                cmd.Parameters.AddWithValue("@RECORDID", ev.nRecNo);
                cmd.Parameters.AddWithValue("@FACEFILE", file);
                cmd.Parameters.AddWithValue("@DETAIL", detail);
                cmd.Parameters.AddWithValue("@SEARCHSCORE", ev.dbSearchScore);
                cmd.Parameters.AddWithValue("@SEARCHTHRESHOLD", ev.dbSearchThreshold);
                cmd.Parameters.AddWithValue("@CARDID", ev.szCardNo ?? "");
                cmd.Parameters.AddWithValue("@SCORE", score);
                cmd.ExecuteNonQuery();
            }

            // Registered faces are fetched only for recognized IDs; strangers get no picture.
            Image userImg = id == "" ? null : GetUserImage(ch, id);
            // Three group names, filled with empty text where the user has no group.
            string[] deps = new string[3];
            GetGroup(id, deps);
            string dispName = name == "" ? "未登録" : name;
            m_ctrlMultiCam.RecognizeOne(ch, file, ev.nPass, gateCtrl, faceMode, temp, mask, entry, id, dispName, ev.emSex, detail, userImg, deps[0], deps[1], deps[2]);
            // Marks the tile as active for timer_msg, which returns it to idle after 10 seconds
            // without a recognition.
            m_lastRecognized[ch] = DateTime.Now;
            // The dashboard receives the row only while it is visible and showing this camera.
            if (m_ctrlDashBoard.Visible && m_ctrlDashBoard.m_activeCamNo == ch)
            {
                // The score is cut to five characters, e.g. 100.00 becomes 100.0; the camera
                // number is shown from 1.
                m_ctrlDashBoard.AddDataRow(ev.nPass, gateCtrl, faceMode, temp, mask, entry, id, name, ev.emSex, (int)ev.nRecNo, file, "", score.Length > 5 ? score.Substring(0, 5) : score, serialNo, ch + 1, Settings.Default.CameraName[ch]);
                m_ctrlDashBoard.RecognizeOne(ch, file, ev.nPass, gateCtrl, faceMode, temp, mask, entry, id, dispName, ev.emSex, detail, userImg);
            }
            if (m_ctrlLog.Visible)
            {
                // The visible log list rebinds so that the new row appears.
                m_ctrlLog.resetBindings();
            }
            // Alerts run last, after the record is stored and displayed.
            Alert(ch, ev, gateCtrl, faceMode, temp, mask, entry, id, name, deps, serialNo);
        }

        /// <summary>
        /// 体温の判定。端末の設定範囲内なら正常、上限を超えたら異常、測定なし(30 未満)や検温しない設定は不明。
        /// </summary>
        private NetHandle.TEMP_ALARM TempAlarm(int ch, double temp)
        {
            NetHandle.fr_STU_DOOR_CFG_TEMPERATURE_DETECT cfg = m_DevCfg[ch].door_cfg_temperature_detect;
            // Example: with detection enabled and a range of 35.0 to 37.5, a reading of 29.9 is
            // Unknown.
            if (cfg == null || !cfg.bEnable || temp < 30)
            {
                return NetHandle.TEMP_ALARM.Unknown;
            }
            if (cfg.fNormalMinimum <= temp && temp <= cfg.fNormalMaximum)
            {
                return NetHandle.TEMP_ALARM.Normal;
            }
            // Continuing the example, 37.8 gives Alarm, but 34.2, below the minimum, gives Unknown
            // rather than an alarm.
            return cfg.fNormalMaximum < temp ? NetHandle.TEMP_ALARM.Alarm : NetHandle.TEMP_ALARM.Unknown;
        }

        /// <summary>
        /// 定期処理(Program の作業スレッドから 3 秒ごと)。しばらく認識のないタイルを待機の表示に戻す。
        /// </summary>
        public void timer_msg()
        {
            OnUi(() =>
            {
                for (int ch = 0; ch < m_lastRecognized.Length; ch++)
                {
                    // Example: a tile last active 12 seconds ago is set idle, and resetting to
                    // MinValue keeps SetActive from being called again on later ticks.
                    if (m_lastRecognized[ch] != DateTime.MinValue && DateTime.Now - m_lastRecognized[ch] > TimeSpan.FromSeconds(10))
                    {
                        m_lastRecognized[ch] = DateTime.MinValue;
                        m_ctrlMultiCam.SetActive(ch, false);
                    }
                }
            });
        }

        /// <summary>
        /// 保存した切り出し画像。読めなければ null。
        /// </summary>
        public Bitmap GetCutImage(string faceFile)
        {
            if (string.IsNullOrEmpty(faceFile) || !File.Exists(faceFile))
            {
                return null;
            }
            // new Bitmap copies the picture, so the stream and file can be closed; an image from
            // FromStream needs its stream kept open.
            using (FileStream fs = new FileStream(faceFile, FileMode.Open, FileAccess.Read))
            {
                return new Bitmap(Image.FromStream(fs));
            }
        }

        /// <summary>
        /// 端末に残る記録番号 recordId の切り出し画像。取れなければ null。
        /// </summary>
        public Bitmap GetCutImage(int ch, uint recordId)
        {
            // GetTempFileName creates an empty file for the device image to be written into.
            string file = Path.GetTempFileName();
            try
            {
                if (!new CDoorPersonOperate(m_netHandle[ch]).GetDoorPersonCutImage(0, recordId, file))
                {
                    return null;
                }
                // Because GetCutImage copies the bitmap, the temporary file can be deleted in
                // finally even when the picture was read.
                return GetCutImage(file);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// 端末に登録された顔写真(ユーザ登録画面と同じ顔検索で取得)。
        /// </summary>
        public Image GetUserImage(int ch, string id)
        {
            return m_ctrlRegist.GetFaceImage(ch, id, null);
        }

        /// <summary>
        /// ユーザの所属グループの番号 3 つ(ないところは "")。
        /// </summary>
        private string[] GroupNos(string id)
        {
            string[] nos = { "", "", "" };
            using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
            {
                // Only the first row found is used; with no row the three numbers stay empty.
                cmd.CommandText = "select DEP_NAME1, DEP_NAME2, DEP_NAME3 from USER_DEP where USER_ID = @id";
                cmd.Parameters.AddWithValue("@id", id);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            // A database NULL turns into empty text through ToString.
                            nos[i] = reader[i].ToString();
                        }
                    }
                }
            }
            return nos;
        }

        /// <summary>
        /// ユーザの所属グループ名を orgDeps[0..2] に入れる。
        /// </summary>
        public void GetGroup(string id, string[] orgDeps)
        {
            string[] nos = GroupNos(id);
            for (int i = 0; i < 3; i++)
            {
                // orgDeps must hold at least three elements; a number not in the master gives an
                // empty name.
                orgDeps[i] = DEPMaster.Contains(nos[i]) ? ((DEPMasterVo)DEPMaster[nos[i]]).name : "";
            }
        }

        #endregion

        #region ライブ映像

        /// <summary>
        /// ダッシュボードにライブ映像を流す。映像の大きさが分かったら画面に合わせる。
        /// </summary>
        public void startRealPlay(int ch)
        {
            NetHandle handle = m_netHandle[ch];
            // The handle plays into the dashboard's video window.
            handle.PlayHwnd = m_ctrlDashBoard.GetRealPlayHandle();
            // The play port is filled through ref and kept on the handle for stopRealPlay.
            if (!handle.StartRealPlay(handle.PlayHwnd, ref handle.playPort_realplay, EM_REALPLAY_STREAM_TYPE.MAIN))
            {
                return;
            }
            Thread wait = new Thread(() =>
            {
                int width = 0, height = 0;
                // Polls up to 50 times at 100 ms, about five seconds, until the picture size is
                // known; the fit below runs either way.
                for (int i = 0; i < 50 && !PlayClient.PlayMS_GetPictureSize(handle.playPort_realplay, ref width, ref height); i++)
                {
                    Thread.Sleep(100);
                }
                OnUi(() =>
                {
                    // The user may have left the dashboard or changed camera while waiting, so the
                    // fit is done only if this channel is still shown.
                    if (m_ctrlDashBoard.Visible && m_ctrlDashBoard.m_activeCamNo == ch)
                    {
                        m_ctrlDashBoard.fitRealPlayBox();
                    }
                });
            });
            wait.IsBackground = true;
            wait.Start();
        }

        public void stopRealPlay(int ch)
        {
            m_netHandle[ch].StopRealPlay(m_netHandle[ch].playPort_realplay);
            // A port of 0 marks that nothing is playing.
            m_netHandle[ch].playPort_realplay = 0;
        }

        /// <summary>
        /// 映像がまだ出ていないときは、画面を止めないよう別スレッドで止める。
        /// </summary>
        public void stopRealPlayByThread(int ch)
        {
            // The stop runs on a background thread, and the caller does not wait for it.
            Thread stop = new Thread(() => stopRealPlay(ch));
            stop.IsBackground = true;
            stop.Start();
        }

        #endregion

        #region ユーザ・ログ・音声

        /// <summary>
        /// カメラ ch に登録されている人を USER テーブルに写す。
        /// </summary>
        public void downloadUsers(int ch)
        {
            if (!m_devConnected[ch])
            {
                return;
            }
            NetHandle handle = m_netHandle[ch];
            uint findInstance = 0;
            if (!handle.PreFindFaceInfo(ref findInstance))
            {
                return;
            }
            List<STU_PERSON_INFO> people = new List<STU_PERSON_INFO>();
            IntPtr ptr = IntPtr.Zero;
            try
            {
                // 条件なしで全員を検索し、64 人ずつ受け取る
                STU_FACE_INFO_FIND_IN_PARAM inParam = new STU_FACE_INFO_FIND_IN_PARAM();
                STU_FACE_INFO_FIND_OUT_PARAM outParam = new STU_FACE_INFO_FIND_OUT_PARAM();
                inParam.nFindInstance = findInstance;
                // Search parameters for the whole face list; the same find instance is used for
                // count, pages and close.
                inParam.nGroupID = 1;
                uint total = 0;
                if (!handle.StartFindFaceInfo(ref inParam, ref outParam) || !handle.GetPersonCount(findInstance, ref total))
                {
                    return;
                }
                // One unmanaged buffer holds each page of results; it is reused for every page and
                // freed in finally.
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM)));
                for (uint offset = 0; offset < total; offset += 64)
                {
                    STU_FACE_INFO_FIND_RESULT_IN_PARAM resultIn = new STU_FACE_INFO_FIND_RESULT_IN_PARAM();
                    resultIn.nFindInstance = findInstance;
                    // Example: 150 people are read as pages at offsets 0, 64 and 128 with counts
                    // 64, 64 and 22.
                    resultIn.nOffset = (ushort)offset;
                    resultIn.nCount = (ushort)Math.Min(64, total - offset);
                    // The buffer is cleared with an empty structure before each page, so no
                    // entries from the previous page remain.
                    System.Runtime.InteropServices.Marshal.StructureToPtr(new STU_FACE_INFO_FIND_RESULT_OUT_PARAM(), ptr, false);
                    if (!handle.GetFaceInfoFindResult(ref resultIn, ptr))
                    {
                        // Any failure returns before the table is touched, so a partial download
                        // never replaces this camera's users.
                        return;
                    }
                    STU_FACE_INFO_FIND_RESULT_OUT_PARAM result = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                    if (result.nError != 0)
                    {
                        return;
                    }
                    for (int i = 0; i < result.nPersonFaceInfoArrSize; i++)
                    {
                        people.Add(result.stPersonFaceInfoArr[i].stPersonInfo);
                    }
                }
            }
            finally
            {
                // The search is closed and the buffer freed on every exit path, also after an
                // early return.
                handle.CloseFindFaceInfo(ref findInstance);
                if (ptr != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }

            // このカメラの行を入れ替える
            string serialNo = m_ssi[ch].stuDeviceInfo.szSerialNumber;
            // Delete and inserts commit together; if an insert throws, the transaction is disposed
            // without commit and the old rows stay.
            using (SQLiteTransaction transaction = m_Sql.m_SqlConn.BeginTransaction())
            using (SQLiteCommand cmd = m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = "delete from USER where SERIALNO = @SERIALNO";
                cmd.Parameters.AddWithValue("@SERIALNO", serialNo);
                cmd.ExecuteNonQuery();
                // The same command is reused for every insert, with its parameters cleared each
                // time.
                cmd.CommandText = "insert or replace into USER(SERIALNO,ID,NAME,SEX,BIRTHDAY,GROUPNAME,TYPE) values(@SERIALNO,@ID,@NAME,@SEX,@BIRTHDAY,@GROUPNAME,@TYPE)";
                foreach (STU_PERSON_INFO person in people)
                {
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("@SERIALNO", serialNo);
                    cmd.Parameters.AddWithValue("@ID", person.szID);
                    cmd.Parameters.AddWithValue("@NAME", person.szName);
                    // Sex is stored as male, female, or empty for any other value.
                    cmd.Parameters.AddWithValue("@SEX", person.emSexType == EM_SEX_TYPE.MALE ? "male" : person.emSexType == EM_SEX_TYPE.FEMALE ? "female" : "");
                    cmd.Parameters.AddWithValue("@BIRTHDAY", person.szBirthday);
                    cmd.Parameters.AddWithValue("@GROUPNAME", person.szGroupName);
                    cmd.Parameters.AddWithValue("@TYPE", (int)person.emType);
                    cmd.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }

        /// <summary>
        /// ログを自動出力した日(1 日 1 回)。
        /// </summary>
        private DateTime m_logOutputDay;

        /// <summary>
        /// 設定した時刻にログと勤怠 CSV を書き出す(Program の作業スレッドから 3 秒ごと)。
        /// </summary>
        public void outputLog()
        {
            // ログ出力: 毎日 log_outputHour:log_outputMin に、今日または昨日(log_outputDate)のログを log_exportDirectry に書き出す。
            // 出力先が空なら出力しない。画面のログ一覧はそのままに、バックグラウンド用のログ一覧で期間だけ絞って出す。
            {
                DateTime now = DateTime.Now;
                string folder = Settings.Default.log_exportDirectry;
                // Called every 3 seconds, this matches several times within the set minute;
                // m_logOutputDay lets only the first of them through each day.
                if (!string.IsNullOrEmpty(folder) && now.Hour == Settings.Default.log_outputHour && now.Minute == Settings.Default.log_outputMin
                    && m_logOutputDay != now.Date)
                {
                    // The day is marked before posting, so a later tick in the same minute does
                    // not post a second export.
                    m_logOutputDay = now.Date;
                    OnUi(() =>
                    {
                        // log_background is raised only while the throwaway log list is built and
                        // written, and finally resets it even if the export throws.
                        Settings.Default.log_background = true;
                        try
                        {
                            using (UserCtrl_Log log = new UserCtrl_Log(this))
                            {
                                // The unparented log control gets the form's binding context.
                                log.BindingContext = BindingContext;
                                log.InitView(true);
                                log.csvOutput(folder, false);
                            }
                        }
                        finally
                        {
                            Settings.Default.log_background = false;
                        }
                    });
                }
            }
            // 勤怠CSV: 出力先が設定されていれば、発行時刻の分に一度だけ UI スレッドで書き出す
            if (Settings.Default.ExcAttend_path != "" && DateTime.Now.Hour == Settings.Default.ExcAttend_hour && DateTime.Now.Minute == Settings.Default.ExcAttend_min
                && DateTime.Now - m_ctrlSettings.m_attendExported > TimeSpan.FromMinutes(1))
            {
                // The time is stored before posting; the one-minute check above then blocks
                // repeats from later ticks in the same minute.
                m_ctrlSettings.m_attendExported = DateTime.Now;
                OnUi(() => m_ctrlSettings.exportCsv());
            }
        }

        /// <summary>
        /// 音声ガイド。speechUse が false か文が空なら何もしない。英数字だけの文は en-US、それ以外は ja-JP の声で話す。
        /// async なら別スレッドで話す(画面を止めない)。
        /// </summary>
        public void speechOnDemand(bool speechUse, bool async, string text)
        {
            if (!speechUse || string.IsNullOrEmpty(text))
            {
                return;
            }
            ThreadStart speak = () =>
            {
                // The lock serialises voice selection and Speak across threads, so overlapping
                // calls speak one after another.
                lock (m_synth)
                {
                    // Any character other than letters, digits, hyphen, space, underscore, comma,
                    // period or percent selects ja-JP; e.g. Temp 36.5% is spoken with en-US.
                    string culture = Regex.IsMatch(text, "[^a-zA-Z0-9- _,.%]") ? "ja-JP" : "en-US";
                    m_synth.SelectVoiceByHints(VoiceGender.Female, VoiceAge.Adult, 0, new CultureInfo(culture, false));
                    // Speak blocks until the text has been spoken, holding the lock meanwhile.
                    m_synth.Speak(text);
                }
            };
            if (async)
            {
                Thread thread = new Thread(speak);
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                speak();
            }
        }

        #endregion

        #region アラート

        /// <summary>
        /// 警告灯の発報条件(番号 1～6 の順: 入場〇、入場×、未登録者、マスク未着用、発熱者、ブラックリスト)。
        /// </summary>
        private static readonly string[] LIGHT_KINDS = { "GateOpen", "GateClose", "Stranger", "NoMask", "Fever", "BlackList" };

        /// <summary>
        /// 認識 1 件のアラート(設定で有効なもの): 音声ガイド、アラートメール、警告灯、入場ラベルの印刷。
        /// </summary>
        private void Alert(int ch, STU_EVENT_FACE_RECOGNIZE_CUTOUT ev, NetHandle.DOOR_ACCESS gateCtrl, NetHandle.TEMP_ALARM faceMode, double temp,
            NetHandle.WEAR_STATUS mask, DateTime entry, string id, string name, string[] deps, string serialNo)
        {
            bool fever = faceMode == NetHandle.TEMP_ALARM.Alarm;
            bool noMask = mask == NetHandle.WEAR_STATUS.TakeOff;
            bool stranger = gateCtrl == NetHandle.DOOR_ACCESS.FailStranger;
            // A pass value of 0 counts as refused entry.
            bool refused = ev.nPass == 0;

            // 音声ガイド: %C は体温に置き換える(設定画面の試し読みと同じ)
            string message = UserCtrl_Settings.SpeechMessage(fever ? "fever" : noMask ? "nomask" : stranger ? "stranger" : refused ? "refuse" : "pass");
            // One message is spoken per event, chosen in the order fever, no mask, stranger,
            // refused, else pass; a null message skips speech.
            speechOnDemand(useSpeech, true, message == null ? null : UserCtrl_Settings.SpeakText(message, temp.ToString("F1")));

            // アラートメール: グループ制御ならユーザのグループの住所に、しなければ送信先アドレスに送る
            if (Settings.Default.mailCheckBox && ((Settings.Default.tempCheckBox && fever) || (Settings.Default.maskCheckBox && noMask) || (Settings.Default.admissionCheckBox && refused)))
            {
                // Recipients are collected without repeats, so two groups sharing an address get
                // one mail.
                List<string> toList = new List<string>();
                if (!Settings.Default.depCheckBox)
                {
                    toList.Add(Settings.Default.toAddress);
                }
                else
                {
                    foreach (string no in GroupNos(id))
                    {
                        // A group number not in the master, or one with an empty address, adds no
                        // recipient.
                        string address = DEPMaster.Contains(no) ? ((DEPMasterVo)DEPMaster[no]).address : "";
                        if (address != "" && !toList.Contains(address))
                        {
                            toList.Add(address);
                        }
                    }
                }
                // 送信は画面のスレッドを使わない
                foreach (string to in toList)
                {
                    // One task per recipient, so a slow server does not hold up the screen; each
                    // lambda gets its own recipient.
                    Task.Run(() => new mail_Setting().sendMail(null, fever, noMask, refused, entry.ToString("yyyy/MM/dd HH:mm:ss"), temp.ToString("F1"), serialNo, name, id,
                        deps[0], deps[1], deps[2], ev.emSex, "", Settings.Default.fromAddress, to, Settings.Default.mailUser, Settings.Default.mailPass,
                        Settings.Default.mailSmtp, Settings.Default.mailPort)).ContinueWith(t => Console.WriteLine("####sendMail " + t.Result));
                }
            }

            // 警告灯: 当てはまる発報条件のうち、優先順位の先のものの指令を送る
            if (Settings.Default.light_use)
            {
                // Index order matches LIGHT_KINDS, so element i answers whether condition i + 1
                // holds; GateOpen is simply not refused.
                bool[] applies = { !refused, refused, stranger, noMask, fever, gateCtrl == NetHandle.DOOR_ACCESS.FailBlackList };
                string url = LightUrl(applies);
                if (url != null)
                {
                    // The URL is sent on a task, and whatever text comes back, body or error, is
                    // only written to the console.
                    Task.Run(() => new LightAlertHttpClient().htmlGet(url)).ContinueWith(t => Console.WriteLine("####light " + url + " " + t.Result));
                }
            }

            // 入場ラベルの印刷(印刷できなくても他のアラートは止めない)
            if (Settings.Default.print_exec && (Settings.Default.print_All || (Settings.Default.print_GateOpen && !refused) || (Settings.Default.print_GateClose && refused)))
            {
                try
                {
                    // The channel is printed from 1, and the last argument tells whether entry was
                    // allowed.
                    new PrintStecker().print(entry.ToString("yyyy/MM/dd HH:mm:ss"), id, name, temp, mask.ToString(), (ch + 1).ToString(), !refused);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("####PrintStecker " + ex.Message);
                }
            }
        }

        /// <summary>
        /// 警告灯への指令の URL。当てはまり、表示灯・ブザーか音声再生を選んだ条件のうち、優先順位(lightAlert_order、
        /// 空なら番号順)で先のもの。送るものがなければ null。
        /// </summary>
        private string LightUrl(bool[] applies)
        {
            // Example: an order of 531 checks Fever first, then Stranger, then GateOpen.
            string order = Settings.Default.lightAlert_order == "" ? "123456" : Settings.Default.lightAlert_order;
            foreach (char c in order)
            {
                // Characters outside 1 to 6 are skipped; digit 1 maps to index 0.
                int i = c - '1';
                if (i < 0 || i >= LIGHT_KINDS.Length || !applies[i])
                {
                    continue;
                }
                List<string> prms = new List<string>();
                // Setting names are built from the condition name, e.g. light_buzzerFever and
                // lightCmd_buzzerFever.
                if ((bool)Settings.Default["light_buzzer" + LIGHT_KINDS[i]])
                {
                    prms.Add("acop=" + Settings.Default["lightCmd_buzzer" + LIGHT_KINDS[i]]);
                }
                if ((bool)Settings.Default["light_voice" + LIGHT_KINDS[i]])
                {
                    prms.Add("spop=" + Settings.Default["lightCmd_voice" + LIGHT_KINDS[i]]);
                }
                // A condition with neither buzzer nor voice selected is passed over, and the next
                // condition that holds is tried.
                if (prms.Count > 0)
                {
                    return "http://" + Settings.Default.light_IPAddr + "/api/control?" + string.Join("&", prms);
                }
            }
            return null;
        }

        #endregion
    }
}
