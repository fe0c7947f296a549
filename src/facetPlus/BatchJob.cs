/*
 * Runs one bulk job against the cameras as soon as the dialog appears. The caller picks the job
 * with InitJob, supplies its data with User_Params, User_Add_Multi_Params or Firm_Upgrade_Params,
 * and only then shows the form, because the workers read those fields when they run.
 * BatchJob_Shown dispatches to one worker, which walks FaceMainForm's per-channel handles on the
 * UI thread and pumps messages through SetState so the label and bar repaint. A worker returns
 * false as soon as any device or CSV row has failed, and that result becomes DialogResult; an
 * exception is shown in a message box and also gives Abort.
 */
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

        /// <summary>
        /// Source of the per-channel handles, connection flags, settings index and database
        /// connection that every worker uses.
        /// </summary>
        private FaceMainForm m_FaceMainForm;
        private EXEC_JOB m_job;
        /// <summary>
        /// 失敗した端末の最後のエラーコード。
        /// </summary>
        public uint lastError;

        /// <summary>
        /// Single-person fields filled by User_Params and read by UserAddOne and UserModify;
        /// UserDelete uses only m_code.
        /// </summary>
        private string m_code;
        private string m_name;
        private EM_DOOR_PERSON_TYPE m_type;
        private EM_SEX_TYPE m_sex;
        private DateTime m_birth;
        private string m_imgName;
        private string m_imgPath;
        /// <summary>
        /// Read only by UserAddMulti, which also resolves the photo file names in the CSV against
        /// this file's folder.
        /// </summary>
        private string m_csvFile;
        private string m_firmFile;

        public BatchJob(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;
            InitializeComponent();
        }

        /// <summary>
        /// The title becomes the form caption, which the workers also pass as the caption of their
        /// message boxes.
        /// </summary>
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
            // Paint the dialog once before the blocking work starts, since the job runs on the UI
            // thread inside the Shown handler.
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
            catch (Exception ex)
            {
                // 処理中の例外は失敗として閉じる
                MessageBox.Show(this, ex.Message, Text);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            // On a dialog opened with ShowDialog, setting DialogResult closes it, so the caller
            // gets OK or Abort here.
            DialogResult = ok ? DialogResult.OK : DialogResult.Abort;
        }

        /// <summary>
        /// 進捗の表示。
        /// </summary>
        private void SetState(string text, int value, int max)
        {
            labelState.Text = text;
            // Maximum is kept at 1 or more, so a zero max, as FirmUpgrade passes before its first
            // progress callback, still gives a usable bar.
            progressBar1.Maximum = Math.Max(1, max);
            // The value is capped at Maximum; for example value 5 with max 0 becomes Maximum 1 and
            // Value 1.
            progressBar1.Value = Math.Min(value, progressBar1.Maximum);
            // DoEvents lets the label and bar repaint while the worker holds the UI thread; it
            // also runs other queued messages, such as recognition updates posted by
            // FaceMainForm.OnUi.
            Application.DoEvents();
        }

        private bool UserAddOne()
        {
            int done = 0, failed = 0;
            for (int ch = 0; ch < m_FaceMainForm.m_netHandle.Length; ch++)
            {
                // Cameras that are not logged in are skipped and count neither as done nor as
                // failed.
                if (!m_FaceMainForm.m_devConnected[ch]) continue;
                SetState((ch + 1) + " " + Properties.Settings.Default.CameraName[ch] + " に登録中...", ch, m_FaceMainForm.m_netHandle.Length);
                // A FormAddPerson is built per channel only to run AddPerson against that camera's
                // handle; it is not shown here.
                FormAddPerson form = new FormAddPerson(m_FaceMainForm, ch, 1, m_FaceMainForm.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_SINGLE);
                // lastError is overwritten on each failure, so it holds the code of the last
                // camera that failed.
                if (form.AddPerson(null, m_code, m_name, m_type, m_sex, m_birth, "", m_imgPath, m_imgName)) done++; else { failed++; lastError = form.lastError; }
            }
            // True only if at least one camera took the person and none refused; with no camera
            // connected the result is false.
            return done > 0 && failed == 0;
        }

        private bool UserAddMulti()
        {
            // The CSV is read as Shift_JIS, and the header line's column names locate each field,
            // so the columns may come in any order.
            string[] lines = System.IO.File.ReadAllLines(m_csvFile, System.Text.Encoding.GetEncoding("shift_jis"));
            string[] header = lines[0].Split(',');
            // Array.IndexOf gives -1 for a missing column name, which the check below turns into
            // an error message.
            int colId = Array.IndexOf(header, "個人ID"), colType = Array.IndexOf(header, "登録者タイプ"), colName = Array.IndexOf(header, "名前"),
                colSex = Array.IndexOf(header, "性別"), colBirth = Array.IndexOf(header, "生年月日"), colPhoto = Array.IndexOf(header, "顔写真1");
            if (colId < 0 || colType < 0 || colName < 0 || colSex < 0 || colBirth < 0 || colPhoto < 0)
            {
                MessageBox.Show(this, "CSVファイルからユーザ情報を読み込めません。", Text);
                return false;
            }
            // 登録はログイン中の各カメラに行い、進捗は一括登録モードの追加画面に出す
            System.Collections.Generic.List<FormAddPerson> forms = new System.Collections.Generic.List<FormAddPerson>();
            // One form per connected channel, in multi-add mode; every row is registered through
            // each of them.
            for (int ch = 0; ch < m_FaceMainForm.m_netHandle.Length; ch++)
            {
                if (m_FaceMainForm.m_devConnected[ch])
                {
                    forms.Add(new FormAddPerson(m_FaceMainForm, ch, 1, m_FaceMainForm.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_MULTI));
                }
            }
            // With no camera connected the job ends as failed without a message.
            if (forms.Count == 0) return false;
            // Only the first channel's form is shown and carries the per-row progress; the others
            // just perform AddPerson.
            FormAddPerson view = forms[0];
            view.Show(this);

            // 1 行目は項目名
            string[] rows = Array.FindAll(lines, l => l.Trim() != "");
            int total = rows.Length - 1, processed = 0, failed = 0;
            for (int r = 1; r <= total; r++)
            {
                if (view.IsDisposed) break;   // 進捗画面のキャンセルで中止
                string[] items = rows[r].Split(',');
                DateTime birth;
                int type;
                // A row with fewer fields than the header, or a birth date that does not parse,
                // counts as failed without reaching any camera.
                if (items.Length < header.Length || !DateTime.TryParse(items[colBirth], out birth))
                {
                    failed++;
                    continue;
                }
                string id = items[colId];
                string name = items[colName];
                // A type field that is not an integer falls back to NORMAL; an integer is cast to
                // the enum as it stands.
                EM_DOOR_PERSON_TYPE personType = int.TryParse(items[colType], out type) ? (EM_DOOR_PERSON_TYPE)type : EM_DOOR_PERSON_TYPE.NORMAL;
                // Only the exact text male gives MALE; anything else, blank included, gives
                // FEMALE.
                EM_SEX_TYPE sex = items[colSex] == "male" ? EM_SEX_TYPE.MALE : EM_SEX_TYPE.FEMALE;
                // Photo file names are relative to the folder the CSV file is in.
                string imgPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(m_csvFile), items[colPhoto]);

                try
                {
                    // The photo path is passed only if the file exists, otherwise null, and the
                    // row is still attempted without a photo.
                    view.setProgress(total, processed, failed, id, personType, name, sex, birth, System.IO.File.Exists(imgPath) ? imgPath : null);
                }
                catch (ArgumentException)
                {
                    failed++;   // 顔写真が画像でない
                    continue;
                }
                // The bar shows rows finished, successful or not, out of total.
                SetState(id + " " + name, processed + failed, total);
                // ok is combined after the call, so AddPerson still runs on every camera after one
                // fails; a row counts as processed only when all cameras take it.
                bool ok = true;
                foreach (FormAddPerson form in forms)
                {
                    ok = form.AddPerson(null, id, name, personType, sex, birth, "", imgPath, items[colPhoto]) && ok;
                }
                if (ok) processed++; else failed++;
            }
            // Close the progress view unless the user has already closed it, which is also what
            // stops the loop early.
            if (!view.IsDisposed) view.Close();
            MessageBox.Show(this, m_csvFile + " から " + processed + " / " + total + " 人登録しました。(登録失敗: " + failed + ")", Text);
            // Success means no failed row, so a CSV with only a header gives total 0 and returns
            // true.
            return failed == 0;
        }

        private bool UserModify()
        {
            int done = 0, failed = 0;
            for (int ch = 0; ch < m_FaceMainForm.m_netHandle.Length; ch++)
            {
                if (!m_FaceMainForm.m_devConnected[ch]) continue;
                SetState((ch + 1) + " " + Properties.Settings.Default.CameraName[ch] + " を修正中...", ch, m_FaceMainForm.m_netHandle.Length);
                FormAddPerson form = new FormAddPerson(m_FaceMainForm, ch, 1, m_FaceMainForm.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_SINGLE);
                // このカメラに登録されていない人は飛ばす
                STU_FACE_INFO_FIND_RESULT_OUT_PARAM found = form.GetPersonID(m_code);
                // A camera without this person is skipped and counts neither as done nor as
                // failed.
                if (found.nPersonFaceInfoArrSize <= 0) continue;
                // The group name of the first matching record is passed back to ModPerson along
                // with the new details.
                bool ok = form.ModPerson(m_code, m_name, m_type, m_sex, m_birth, found.stPersonFaceInfoArr[0].stPersonInfo.szGroupName);
                // 書き出した写真を顔として登録し直す
                if (ok && System.IO.File.Exists(m_imgPath))
                {
                    // The photo goes through a separate HTTP client for this channel, prepared by
                    // TryDigest with its address, HTTP port and credentials from settings; a
                    // non-numeric HTTP port throws, and BatchJob_Shown reports it as a failure.
                    sdk.cs.http.MyHttpClient client = new sdk.cs.http.MyHttpClient(ch);
                    client.TryDigest(Properties.Settings.Default.IPaddr[ch], int.Parse(Properties.Settings.Default.httpPort[ch]),
                        Properties.Settings.Default.User[ch], Properties.Settings.Default.Passwd[ch], FaceRecogMgr.SDK.Test.getNewSessionID());
                    dynamic ret = client.SendReq_FaceInfoUpdate_AddFace(m_code, m_name, m_sex == EM_SEX_TYPE.MALE ? "male" : "female", m_birth, m_imgName, m_imgPath, 1);
                    // ok stays true only when a reply came back and its result field is true.
                    ok = ret != null && ret["result"] == true;
                }
                if (ok) done++; else failed++;
            }
            // True only if at least one camera held the person and every such camera was updated.
            return done > 0 && failed == 0;
        }

        private bool UserDelete()
        {
            int failed = 0;
            for (int ch = 0; ch < m_FaceMainForm.m_netHandle.Length; ch++)
            {
                if (!m_FaceMainForm.m_devConnected[ch]) continue;
                SetState((ch + 1) + " " + Properties.Settings.Default.CameraName[ch] + " から削除中...", ch, m_FaceMainForm.m_netHandle.Length);
                FormAddPerson form = new FormAddPerson(m_FaceMainForm, ch, 1, m_FaceMainForm.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_SINGLE);
                STU_FACE_INFO_FIND_RESULT_OUT_PARAM found = form.GetPersonID(m_code);
                // A camera without this person is skipped, and is not counted as a failure.
                if (found.nPersonFaceInfoArrSize <= 0) continue;
                // 顔を消してから人を消す
                sdk.cs.http.MyHttpClient client = new sdk.cs.http.MyHttpClient(ch);
                client.TryDigest(Properties.Settings.Default.IPaddr[ch], int.Parse(Properties.Settings.Default.httpPort[ch]),
                    Properties.Settings.Default.User[ch], Properties.Settings.Default.Passwd[ch], FaceRecogMgr.SDK.Test.getNewSessionID());
                // The face is deleted by the device's numeric person ID from the first match, and
                // the person is then removed by code.
                client.SendReq_FaceInfoUpdate_deletePerson(found.stPersonFaceInfoArr[0].stPersonInfo.nPersonID, 1);
                client.SendReq_PersonManager_removePerson(m_code);
                // Success is judged by searching again: the person must be gone from this camera.
                // The HTTP replies themselves are not examined.
                if (form.GetPersonID(m_code).nPersonFaceInfoArrSize > 0) failed++;
            }
            // Unlike add and modify, this also returns true when no camera held the person or none
            // is connected.
            return failed == 0;
        }

        private bool LogRemoveForce()
        {
            // ソフトのログ(DETECTION)を消し、ログイン中の各カメラの認識記録を消す。ログインしていないカメラは消さない。
            int max = m_FaceMainForm.m_netHandle.Length;
            bool ok = true;
            // Progress has max + 1 steps: step 0 for the local table, step ch + 1 for each camera.
            SetState("ソフトのログを消去中", 0, max + 1);
            using (System.Data.SQLite.SQLiteCommand cmd = m_FaceMainForm.m_Sql.m_SqlConn.CreateCommand())
            {
                // Every DETECTION row is deleted first, and a camera that fails afterwards does
                // not restore them.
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
                // A JSON request with method accessRecord.removeAll, null params and a fresh
                // packet ID, sent over the handle's own channel.
                string req = "{\"method\":\"accessRecord.removeAll\",\"params\":null,\"id\":" + sdk.cs.http.Global.GetPacketID() + "}";
                // A camera fails if the send fails, the reply is empty, or its result is not true;
                // the reply is parsed only after the first two checks have passed.
                if (!m_FaceMainForm.m_netHandle[ch].Net_SendAndRevceive(req, out reply, 4096) || string.IsNullOrEmpty(reply)
                    || !(bool)Codeplex.Data.DynamicJson.Parse(reply)["result"])
                {
                    ok = false;
                }
            }
            // Fill the bar at the end even when some camera failed.
            SetState("ログを消去しました", max + 1, max + 1);
            return ok;
        }

        private bool FirmUpgrade()
        {
            // ログイン中のカメラに順にファームウェアを送る。進捗は SDK のスレッドから届き、-1 で完了、-2 で失敗。
            int sent = 0, failed = 0;
            for (int ch = 0; ch < m_FaceMainForm.m_netHandle.Length; ch++)
            {
                var handle = m_FaceMainForm.m_netHandle[ch];
                // Upgrade is tried on any handle with a login ID, checked through LoginID rather
                // than the m_devConnected flag.
                if (handle.LoginID == 0)
                {
                    continue;
                }
                // total and pos are captured by the callback and written from the library's
                // thread; the loop below polls them.
                int total = 0, pos = 0;
                fLoadPosCallBack callBack = (upgradeHandle, totalSize, sendSize, user) =>
                {
                    total = totalSize;
                    pos = sendSize;
                };
                // A result of 0 means the upgrade did not start: the loop is skipped and the
                // camera counts as failed.
                uint upgrade = NetClient.Net_StartUpgrade(handle.LoginID, m_firmFile, callBack, IntPtr.Zero);
                // Poll every 100 ms until the callback reports a negative position; SetState pumps
                // messages meanwhile so the dialog keeps repainting.
                while (upgrade != 0 && pos >= 0)
                {
                    SetState("カメラ" + (ch + 1) + " (" + handle.IP + ") にファームウェアを転送しています", pos, total);
                    System.Threading.Thread.Sleep(100);
                }
                // Stop is called in every case, also when the start handle is 0.
                NetClient.Net_StopUpgrade(upgrade);
                // Keeps the delegate reachable until after the stop, so the garbage collector
                // cannot collect it while native code may still call it.
                GC.KeepAlive(callBack);
                // sent counts every attempted camera, failed or not.
                sent++;
                // Only a final position of -1 counts as success; -2, or a start result of 0, is a
                // failure.
                if (upgrade == 0 || pos != -1)
                {
                    failed++;
                    continue;
                }
                // アップグレード後のバージョンを読み直す
                m_FaceMainForm.m_ssi[ch] = handle.config_sysCfg();
            }
            SetState(failed == 0 ? "アップグレードが完了しました" : "アップグレードに失敗したカメラがあります", 1, 1);
            // With no logged-in handle nothing is sent, and the result is false.
            return sent > 0 && failed == 0;
        }
    }
}
