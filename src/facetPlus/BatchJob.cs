using System;
using System.Windows.Forms;
using sdk.cs.netmanager;

namespace facetPlus
{
    /// <summary>
    /// 端末への一括処理の進捗画面。表示されると InitJob で指定した処理をログイン中の各カメラに行い、
    /// 成功したら DialogResult.OK で閉じる。
    /// </summary>
    public partial class BatchJob : Form
    {
        public enum EXEC_JOB
        {
            USER_ADD_ONE = 0,
            USER_ADD_MULTI,
            USER_MODIFY,
            USER_DELETE,
            LOG_REMOVE_FORCE,
            FIRM_UPGRADE
        }

        private FaceMainForm m_FaceMainForm;
        private EXEC_JOB m_job;

        private string m_code;
        private string m_name;
        private EM_DOOR_PERSON_TYPE m_type;
        private EM_SEX_TYPE m_sex;
        private DateTime m_birth;
        private string m_imgName;
        private string m_imgPath;
        private string m_csvFile;
        private string m_firmFile;

        public BatchJob(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;
            InitializeComponent();
        }

        public void InitJob(EXEC_JOB job, string title)
        {
            m_job = job;
            Text = title;
        }

        public void User_Params(string code, string name, EM_DOOR_PERSON_TYPE type, EM_SEX_TYPE sex, DateTime birth, string imgName, string imgPath)
        {
            m_code = code;
            m_name = name;
            m_type = type;
            m_sex = sex;
            m_birth = birth;
            m_imgName = imgName;
            m_imgPath = imgPath;
        }

        public void User_Add_Multi_Params(string csvFile)
        {
            m_csvFile = csvFile;
        }

        public void Firm_Upgrade_Params(string firmFile)
        {
            m_firmFile = firmFile;
        }

        /// <summary>
        /// 表示されたら処理を行い、結果で閉じる(成功 OK、失敗 Abort)。
        /// </summary>
        private void BatchJob_Shown(object sender, EventArgs e)
        {
            Refresh();
            bool ok = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                switch (m_job)
                {
                    case EXEC_JOB.USER_ADD_ONE: ok = UserAddOne(); break;
                    case EXEC_JOB.USER_ADD_MULTI: ok = UserAddMulti(); break;
                    case EXEC_JOB.USER_MODIFY: ok = UserModify(); break;
                    case EXEC_JOB.USER_DELETE: ok = UserDelete(); break;
                    case EXEC_JOB.LOG_REMOVE_FORCE: ok = LogRemoveForce(); break;
                    case EXEC_JOB.FIRM_UPGRADE: ok = FirmUpgrade(); break;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            DialogResult = ok ? DialogResult.OK : DialogResult.Abort;
        }

        /// <summary>
        /// 進捗の表示。
        /// </summary>
        private void SetState(string text, int value, int max)
        {
            labelState.Text = text;
            progressBar1.Maximum = Math.Max(1, max);
            progressBar1.Value = Math.Min(value, progressBar1.Maximum);
            Application.DoEvents();
        }

        private bool UserAddOne()
        {
            return false;
        }

        private bool UserAddMulti()
        {
            return false;
        }

        private bool UserModify()
        {
            return false;
        }

        private bool UserDelete()
        {
            return false;
        }

        private bool LogRemoveForce()
        {
            // ソフトのログ(DETECTION)を消し、ログイン中の各カメラの認識記録を消す。ログインしていないカメラは消さない。
            int max = m_FaceMainForm.m_netHandle.Length;
            bool ok = true;
            SetState("ソフトのログを消去中", 0, max + 1);
            using (System.Data.SQLite.SQLiteCommand cmd = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = "delete from DETECTION";
                cmd.ExecuteNonQuery();
            }
            for (int ch = 0; ch < max; ch++)
            {
                if (!m_FaceMainForm.m_devConnected[ch])
                {
                    continue;
                }
                SetState(facetPlus.Properties.Settings.Default.CameraName[ch] + " のログを消去中", ch + 1, max + 1);
                string reply;
                string req = "{\"method\":\"accessRecord.removeAll\",\"params\":null,\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";
                if (!m_FaceMainForm.m_netHandle[ch].Net_SendAndRevceive(req, out reply, 4096) || string.IsNullOrEmpty(reply)
                    || !(bool)Codeplex.Data.DynamicJson.Parse(reply)["result"])
                {
                    ok = false;
                }
            }
            SetState("ログを消去しました", max + 1, max + 1);
            return ok;
        }

        private bool FirmUpgrade()
        {
            return false;
        }
    }
}
