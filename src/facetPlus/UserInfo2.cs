/*
 * Shows one camera channel as a tile. The title is numbered from the channel, and pictures,
 * temperature, mask, gate, name and time go to the inner UserInfo control. The stored ID and
 * groups make up the bottom line. InitView should run before setTitle and before any click, since
 * both read m_ch. A click on the tile or any of its child controls asks FaceMainForm for that
 * channel's dashboard, and the title colour shows idle, recognised or alert.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FaceRecogMgr;
using sdk.cs.netmanager;

namespace facetPlus
{
    /// <summary>
    /// 複数カメラ画面のタイル 1 枚。カメラ名、最新の認識結果(UserInfo で表示)、ID とグループを出す。
    /// クリックでそのカメラのダッシュボードを開く。
    /// </summary>
    public partial class UserInfo2 : UserControl
    {
        private FaceMainForm m_FaceMainForm;
        private int m_ch;
        /// <summary>
        /// Both start empty so that SetUserID and SetGroup can each rebuild the bottom line from
        /// the other's last value.
        /// </summary>
        private string m_id = "";
        private string m_group = "";

        private Color BACKCOLOR_IDLE = Color.DimGray;
        private Color BACKCOLOR_OK = Color.SkyBlue;
        private Color BACKCOLOR_NG = Color.Red;

        public UserInfo2(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;
            InitializeComponent();
            // Runs after InitializeComponent so the child controls already exist and get the
            // handler too.
            AddClick(this);
        }

        /// <summary>
        /// 中の部品のどこをクリックしてもダッシュボードを開く。
        /// </summary>
        private void AddClick(Control ctrl)
        {
            ctrl.Click += (sender, e) => m_FaceMainForm.ShowControl(FaceMainForm.ControlItems.DASHBOARD, m_ch);
            foreach (Control child in ctrl.Controls)
            {
                AddClick(child);
            }
        }

        public void InitView(int ch)
        {
            m_ch = ch;
            setAlert(false);
        }

        public void setTitle(string title)
        {
            // m_ch is zero-based, so channel 0 with title "Gate" reads "1 Gate".
            labelTitle.Text = (m_ch + 1).ToString() + " " + title;
        }

        public void SetLogoImageIfIdle(string imgPath, bool idle)
        {
            userInfo.SetLogoImageIfIdle(imgPath, idle);
            userInfo.SetUserImage(null);
            SetUserID("");
            SetGroup("", "", "");
        }

        public void SetImage(string file)
        {
            userInfo.SetImage(file, false);
        }

        /// <summary>
        /// show が false なら体温を出さない。
        /// </summary>
        public void SetTempreture(double temp, bool show)
        {
            userInfo.SetTempreture(show ? temp : 0);
        }

        public void SetImageMask(NetHandle.WEAR_STATUS mask)
        {
            userInfo.SetImageMask(mask);
        }

        public void SetImageGate(int gate)
        {
            userInfo.SetImageGate(gate);
        }

        public void SetImageNameAndGender(string name, EM_SEX_TYPE sexType)
        {
            userInfo.SetImageNameAndGender(name, sexType);
        }

        /// <summary>
        /// 自動採番の ID(AUTOCODE_)は表示しない。
        /// </summary>
        public void SetUserID(string id)
        {
            // An ID that contains AUTOCODE_ anywhere, not only at the start, is blanked.
            m_id = id.IndexOf("AUTOCODE_") >= 0 ? "" : id;
            // For example, ID "123" with groups "A B" gives "ID:123  A B", and an empty ID shows
            // only the groups.
            labelInfo.Text = (m_id == "" ? "" : "ID:" + m_id + "  ") + m_group;
        }

        public void SetGroup(string group1, string group2, string group3)
        {
            // Trim strips only the ends, so ("A", "", "C") gives "A  C" and three empty groups
            // give "".
            m_group = string.Join(" ", new string[] { group1, group2, group3 }).Trim();
            SetUserID(m_id);
        }

        public void SetDateAndTime(string dateTime)
        {
            userInfo.SetDateAndTime(dateTime);
        }

        /// <summary>
        /// 認識中かどうかをカメラ名の色で示す。
        /// </summary>
        public void setAlert(bool st)
        {
            labelTitle.BackColor = st ? BACKCOLOR_OK : BACKCOLOR_IDLE;
        }

        /// <summary>
        /// 認識中の表示。ダッシュボード設定で選んだ異常(顔=未登録、体温、マスク)か通行不可なら赤にする。
        /// </summary>
        public void setAlert(bool st, NetHandle.TEMP_ALARM faceMode, NetHandle.DOOR_ACCESS gateCtrl, NetHandle.WEAR_STATUS maskStyle, int pass)
        {
            // A refusal (pass 0) always alerts; each other check counts only when its dashboard
            // setting is on.
            bool alert = pass == 0
                || (Properties.Settings.Default.dspAlert_Face && gateCtrl == NetHandle.DOOR_ACCESS.FailStranger)
                || (Properties.Settings.Default.dspAlert_Temp && faceMode == NetHandle.TEMP_ALARM.Alarm)
                || (Properties.Settings.Default.dspAlert_Mask && maskStyle == NetHandle.WEAR_STATUS.TakeOff);
            // Idle takes priority: with st false the title stays grey whatever the other arguments
            // say.
            labelTitle.BackColor = !st ? BACKCOLOR_IDLE : alert ? BACKCOLOR_NG : BACKCOLOR_OK;
        }
    }
}
