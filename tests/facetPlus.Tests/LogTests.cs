/*
 * Tests the log screen (UserCtrl_Log) of the main form with two cameras logged in. Passes are made
 * on the terminals and awaited as new DETECTION rows. The screen's private handlers are then
 * called by reflection, and its private controls are read and set through Field. Any modal dialog
 * a handler opens is answered by the WinForms timer from OnDialog, which ticks while the modal
 * loop pumps messages. The tests cover the filter conditions and thumbnails, CSV export, printing,
 * erasing, registering from a thumbnail and the scheduled export.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using facetPlus.Properties;
using sdk.cs.http;
using sdk.cs.netmanager;
using Xunit;

namespace facetPlus.Tests
{
    /// <summary>
    /// The log screen over the recognitions that cameras 1 and 2 send to the program.
    /// </summary>
    public class LogTests : ProgramTestBase
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Runs a private UserCtrl_Log method on the form's log control; exceptions arrive wrapped
        /// in TargetInvocationException.
        /// </summary>
        private object Call(string name, params object[] args)
        {
            return typeof(UserCtrl_Log).GetMethod(name, Private).Invoke(form.m_ctrlLog, args);
        }

        private DataGridView Grid
        {
            // The grid is fetched anew on each access, so counts always reflect the latest search.
            get { return Field<DataGridView>(form.m_ctrlLog, "dgvGateLog"); }
        }

        private int Stored()
        {
            // Counts rows on the program's own SQLite connection, which is how the tests detect
            // that a recognition has been stored.
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = "select count(*) from DETECTION";
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>
        /// Shows the main window and waits until cameras 1 and 2 are logged in.
        /// </summary>
        private void Start()
        {
            form.Show();
            Assert.True(Wait(() => form.m_devConnected[0] && form.m_devConnected[1]));
        }

        /// <summary>
        /// A person passes camera ch (0-based); returns once the recognition is stored.
        /// </summary>
        private void Pass(int ch, string id, double temp = 36.5, int mask = 1)
        {
            // Waiting for the count to grow makes each pass finish before the next one starts, so
            // rows arrive in the order of the calls.
            int before = Stored();
            SimTerminal.Get(form.m_netHandle[ch].IP).Pass(id, temp, mask, null);
            Assert.True(Wait(() => Stored() > before));
        }

        /// <summary>
        /// Answers each dialog that opens until the returned timer is disposed.
        /// </summary>
        private System.Windows.Forms.Timer OnDialog(Action<Form> answer)
        {
            // Ticks every 300 ms on the UI thread, including while a modal dialog runs, and
            // answers every visible modal form other than the main one.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += (s, e) =>
            {
                // The list is copied first because answering a dialog can close it and change
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible && f.Modal).ToList())
                {
                    answer(f);
                }
            };
            t.Start();
            return t;
        }

        private static string MessageText(Form f)
        {
            // Only the program's message box has msgbox_text; other forms give null, which callers
            // use to tell them apart.
            FieldInfo text = f.GetType().GetField("msgbox_text", Private);
            return text == null ? null : (string)text.GetValue(f);
        }

        private string Rpc(int ch, string method)
        {
            string reply;
            // Asks the terminal for its access records with an empty condition, using a 64 KB
            // reply buffer.
            form.m_netHandle[ch].Net_SendAndRevceive("{\"method\":\"" + method + "\",\"params\":{\"Condition\":{}},\"id\":1}", out reply, 65536);
            return reply;
        }

        [Fact]
        public void EachConditionNarrowsTheListAndThumbnailsFollowTheSelection()
        {
            Start();
            LibraryTests.Register(form.m_netHandle[0].IP, "L6A", "ログ一郎");
            MyHttpClient cli = new MyHttpClient(0);
            cli.TryDigest(form.m_netHandle[0].IP, 80, "admin", "admin", "s");
            // The insert passes the blacklist person type, so L6B's pass counts as a blacklisted
            // one.
            cli.SendReq_PersonManager_InsertPerson("L6B", "ログ黒", (int)EM_DOOR_PERSON_TYPE.BLACK_LIST, "male", new DateTime(1990, 1, 2), "");
            Pass(0, "L6A");
            Pass(0, "");
            Pass(0, "L6A", 38.5);
            Pass(0, "L6A", 36.4, 2);
            Pass(0, "L6B");
            Pass(1, "");
            // The master file maps department codes to names. USER_DEP below stores the codes 1
            // and 2 for L6A, so the group filters match L6A through the names 営業部 and 営業企画.
            File.WriteAllText(DEPAddForm.MasterFile, "1,営業部,\n2,営業企画,\n3,総務部,\n", Encoding.UTF8);
            // The user rows take camera 1's serial number, so they link to the recognitions that
            // camera stored.
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = "insert into USER(SERIALNO,ID,NAME,SEX) values(@serial,'L6A','ログ一郎','male');"
                    + "insert into USER_DEP(SERIALNO,USER_ID,DEP_NAME1,DEP_NAME2) values(@serial,'L6A','1','2')";
                cmd.Parameters.AddWithValue("@serial", form.m_ssi[0].stuDeviceInfo.szSerialNumber);
                cmd.ExecuteNonQuery();
            }
            try
            {
                form.ShowControl(FaceMainForm.ControlItems.LOG);
                Assert.Equal(6, Grid.Rows.Count);

                string[] boxes = { "checkBoxNoAlarm", "checkBoxTemp", "checkBoxMask", "checkBoxGateLock", "checkBoxNoRegist",
                    "checkBoxBlackList", "checkBoxID", "checkBoxName", "checkBoxGroup1" };
                // Checks only the given box (null clears them all), sets the given text box, runs
                // the search and returns the row count.
                Func<string, string, string, int> rows = (box, textBox, text) =>
                {
                    foreach (string b in boxes)
                    {
                        Field<CheckBox>(form.m_ctrlLog, b).Checked = b == box;
                    }
                    if (textBox != null)
                    {
                        Field<TextBox>(form.m_ctrlLog, textBox).Text = text;
                    }
                    Call("buttonSelect_Click", null, EventArgs.Empty);
                    return Grid.Rows.Count;
                };
                Assert.Equal(2, rows("checkBoxNoAlarm", null, null));
                Assert.Equal(1, rows("checkBoxTemp", null, null));
                Assert.Equal(1, rows("checkBoxMask", null, null));
                Assert.Equal(4, rows("checkBoxGateLock", null, null));
                Assert.Equal(2, rows("checkBoxNoRegist", null, null));
                Assert.Equal(1, rows("checkBoxBlackList", null, null));
                // The three L6A passes (normal, fever and mask) match the ID, and the same three
                // rows match the name and group 1 below.
                Assert.Equal(3, rows("checkBoxID", "textBoxId", "L6A"));
                Assert.Equal(3, rows("checkBoxName", "textBox1", "一郎"));
                Assert.Equal(3, rows("checkBoxGroup1", "textBoxGroup1", "営業"));
                // group 2 matches its own text only, not group 1's groups as well
                Field<CheckBox>(form.m_ctrlLog, "checkBoxGroup2").Checked = true;
                Field<TextBox>(form.m_ctrlLog, "textBoxGroup2").Text = "総務";
                Assert.Equal(0, rows("checkBoxGroup1", "textBoxGroup1", "営業"));
                Field<TextBox>(form.m_ctrlLog, "textBoxGroup2").Text = "営業企";
                Assert.Equal(3, rows("checkBoxGroup1", "textBoxGroup1", "営業"));
                Field<CheckBox>(form.m_ctrlLog, "checkBoxGroup2").Checked = false;
                // Changing the camera reloads the list with the filters still set. Group 1 is
                // still checked with its text, and camera 2's only row has no group, so the list
                // is empty until every box is cleared.
                ComboBox cam = Field<ComboBox>(form.m_ctrlLog, "cb_LogCamSelect");
                cam.SelectedIndex = 2;
                Assert.Equal(0, Grid.Rows.Count);
                Assert.Equal(1, rows(null, null, null));
                Assert.Equal("未登録", Grid["DETAIL", 0].FormattedValue);
                cam.SelectedIndex = 0;
                // With this picker set to yesterday no row matches; set back to today, all six
                // rows return.
                Field<DateTimePicker>(form.m_ctrlLog, "dateTimePicker3").Value = DateTime.Now.AddDays(-1);
                Assert.Equal(0, rows(null, null, null));
                Field<DateTimePicker>(form.m_ctrlLog, "dateTimePicker3").Value = DateTime.Now;
                Assert.Equal(6, rows(null, null, null));

                // Clicking thumbnail 3 selects grid row 3. Its Tag holds that row index, and it is
                // drawn taller than every other thumbnail.
                PictureBox[] pics = Field<PictureBox[]>(form.m_ctrlLog, "cutImagePics");
                Call("pictureBox_Click", pics[3], EventArgs.Empty);
                Assert.Equal(3, Grid.SelectedRows.Cast<DataGridViewRow>().Single().Index);
                Assert.Equal(3, pics[3].Tag);
                Assert.NotNull(pics[3].Image);
                Assert.True(pics.All(p => p == pics[3] || p.Height < pics[3].Height));
            }
            finally
            {
                File.Delete(DEPAddForm.MasterFile);
            }
        }

        [Fact]
        public void CsvExportWritesTheVisibleRowsWithAndWithoutImages()
        {
            Start();
            Pass(0, "");
            Pass(0, "");
            Pass(1, "");
            form.ShowControl(FaceMainForm.ControlItems.LOG);
            // Index 1 limits the list to camera 1, whose two unregistered passes are the rows the
            // export is expected to write.
            Field<ComboBox>(form.m_ctrlLog, "cb_LogCamSelect").SelectedIndex = 1;
            Assert.Equal(2, Grid.Rows.Count);
            Encoding sjis = Encoding.GetEncoding("shift_jis");
            foreach (bool withPic in new[] { true, false })
            {
                string dir = Path.Combine(Path.GetTempPath(), "log6_" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                Field<CheckBox>(form.m_ctrlLog, "withPic").Checked = withPic;
                string message = null;
                // The timer confirms the completion message, and disposing it after csvOutput
                // returns stops it answering later dialogs.
                using (OnDialog(f => { message = MessageText(f); f.DialogResult = DialogResult.OK; }))
                {
                    form.m_ctrlLog.csvOutput(dir, true);
                }
                // Each export writes a new DetectionLog_ folder holding a single CSV, in
                // Shift_JIS.
                string folder = Directory.GetDirectories(dir, "DetectionLog_*").Single();
                string csv = Directory.GetFiles(folder, "*.csv").Single();
                Assert.Equal(csv + "に保存しました。", message);
                string[] lines = File.ReadAllLines(csv, sjis);
                Assert.Equal(3, lines.Length);
                // Three lines means one header plus the two visible rows. The header gains an
                // Image column only when pictures are exported, and then one JPEG is written per
                // row.
                Assert.Equal(withPic, lines[0].EndsWith(",Image"));
                // Every row carries camera 1's serial number followed by ×.
                Assert.True(lines.Skip(1).All(l => l.Contains("," + form.m_ssi[0].stuDeviceInfo.szSerialNumber + ",×,")));
                Assert.Equal(withPic ? 2 : 0, Directory.GetFiles(folder, "*.jpg").Length);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PrintDrawsEveryPageOfTheSheet()
        {
            Start();
            Pass(0, "");
            Pass(1, "");
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                // 49 rows, one more than a page holds: copies of the two recognitions a second apart.
                cmd.CommandText = "insert into DETECTION(ENTRY,SERIALNO,ID,NAME,PASS,BODYTEMP,MASKDETECT,RECORDID,FACEFILE,DETAIL,SCORE)"
                    + " select @entry,SERIALNO,ID,NAME,PASS,BODYTEMP,MASKDETECT,RECORDID,FACEFILE,DETAIL,SCORE from DETECTION order by ENTRY limit 1 offset @n";
                // Adds 47 copies to the two real rows, making 49. Each copy is stamped i seconds
                // back so that ENTRY values differ, and offset i % 2 alternates between the first
                // two rows in entry order.
                for (int i = 1; i < 48; i++)
                {
                    cmd.Parameters.AddWithValue("@entry", DateTime.Now.AddSeconds(-i).ToString("yyyy/MM/dd HH:mm:ss.fff"));
                    cmd.Parameters.AddWithValue("@n", i % 2);
                    cmd.ExecuteNonQuery();
                    // Clearing the parameters lets AddWithValue add the same names again on the
                    // next pass.
                    cmd.Parameters.Clear();
                }
            }
            // An empty list means no dialog other than the print dialog opened. Afterwards the
            // counters show two pages and all 49 rows drawn.
            Assert.Empty(Print());
            Assert.Equal(2, Field<int>(form.m_ctrlLog, "max_pages"));
            Assert.Equal(49, Field<int>(form.m_ctrlLog, "nDone"));
            Assert.Equal(1, Field<int>(form.m_ctrlLog, "_pageNumber"));
        }

        [Fact]
        public void PrintDrawsTheRowsOfACameraNowAtAnotherTerminal()
        {
            Start();
            Pass(1, "");
            Pass(0, "");
            // camera 2 now logs in to another terminal, as ShowConnected records it: its earlier row has no camera number
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                // Maps channel 1 to a serial that no stored row has, so camera 2's earlier row no
                // longer resolves to a camera name.
                cmd.CommandText = "insert or replace into CAMMAP(CH, SERIALNO, CAMNAME) values(1, 'SIM127000000005', 'カメラ2')";
                cmd.ExecuteNonQuery();
            }
            // Both rows are still drawn, including the row whose camera mapping has changed.
            Assert.Empty(Print());
            Assert.Equal(2, Field<int>(form.m_ctrlLog, "nDone"));
        }

        /// <summary>
        /// Prints the log screen's list on the printer the print dialog offers; returns any other dialog's text.
        /// </summary>
        private List<string> Print()
        {
            form.ShowControl(FaceMainForm.ControlItems.LOG);
            // The print group box must be visible on the log screen before the print handler runs.
            Assert.True(Field<GroupBox>(form.m_ctrlLog, "groupBox_Print").Visible);
            List<string> others = new List<string>();
            using (OnDialog(f =>
            {
                if (f.Text == "Print")
                {
                    // Clicking OK in the print dialog sends the print to the printer it offers by
                    // default.
                    f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
                else
                {
                    // Any other dialog is recorded with its title and message and then confirmed,
                    // so the print run is not left waiting.
                    others.Add(f.Text + " " + MessageText(f));
                    f.DialogResult = DialogResult.OK;
                }
            }))
            {
                Call("btnPrint_Click", null, EventArgs.Empty);
            }
            return others;
        }

        [Fact]
        public void EraseEmptiesTheListAndTheTerminalsRecords()
        {
            Start();
            Pass(0, "");
            Pass(1, "");
            form.ShowControl(FaceMainForm.ControlItems.LOG);
            Assert.Equal(2, Grid.Rows.Count);
            string warning = null;
            using (OnDialog(f =>
            {
                // Only the message box is answered, with Yes, which confirms the erase.
                if (MessageText(f) != null)
                {
                    warning = MessageText(f);
                    f.DialogResult = DialogResult.Yes;
                }
            }))
            {
                Call("clr_allLogs_Click", null, EventArgs.Empty);
            }
            // The warning says that every log, in the program and on the cameras, is about to be
            // erased.
            Assert.StartsWith("ソフト・カメラの全てのログが消去されます。", warning);
            Assert.Equal(0, Grid.Rows.Count);
            Assert.Equal(0, Stored());
            // After the erase, a record query on either terminal answers with result false.
            Assert.Contains("\"result\":false", Rpc(0, "accessRecord.find"));
            Assert.Contains("\"result\":false", Rpc(1, "accessRecord.find"));
        }

        /// <summary>
        /// Opens ユーザ登録 on the thumbnail of the first row (an unregistered person) and fills FormAddPerson.
        /// </summary>
        private string RegisterFromThumbnail(string code, string name)
        {
            Pass(0, "");
            form.ShowControl(FaceMainForm.ControlItems.LOG);
            // Row 0 is the unregistered pass just made; its thumbnail's Tag must point to that row
            // before the menu acts on it.
            Assert.Equal(0, Field<PictureBox[]>(form.m_ctrlLog, "cutImagePics")[0].Tag);
            System.ComponentModel.CancelEventArgs opening = new System.ComponentModel.CancelEventArgs();
            // A menu that is allowed to open on an unregistered row must not be cancelled.
            Call("contextMenuStrip1_Opening", null, opening);
            Assert.False(opening.Cancel);
            bool face = false;
            string message = null;
            using (OnDialog(f =>
            {
                if (f is FormAddPerson)
                {
                    // FormAddPerson opens with the thumbnail's face already loaded; the code and
                    // name are filled in and OK is clicked.
                    face = Field<PictureBox>(f, "pictureBox_img").Image != null;
                    Field<TextBox>(f, "textBox_code").Text = code;
                    Field<TextBox>(f, "textBox_name").Text = name;
                    Field<Button>(f, "button_ok").PerformClick();
                }
                else if (MessageText(f) != null)
                {
                    message = MessageText(f);
                    f.DialogResult = DialogResult.OK;
                }
            }))
            {
                // Returns the message box text, or null when registration succeeded without one.
                Call("toolStripMenuItem0_Click", null, EventArgs.Empty);
            }
            Assert.True(face);
            return message;
        }

        [Fact]
        public void RegisteringAnUnknownFaceNamesTheRow()
        {
            Start();
            Assert.Null(RegisterFromThumbnail("L6R", "ログ花子"));
            Assert.Equal("ログ花子", Grid["NAME", 0].Value);
            Pass(0, "L6R");
            // The new pass reaches the grid only after resetBindings refreshes it; as a registered
            // person, the row then shows entry allowed.
            form.m_ctrlLog.resetBindings();
            Assert.Equal("通行許可", Grid["DETAIL", 0].Value);
        }

        [Fact]
        public void RegisteringATakenCodeShowsTheError()
        {
            Start();
            LibraryTests.Register(form.m_netHandle[0].IP, "L6T", "ログ次郎");
            // The terminal refuses a code that is already in use, its error is shown after the
            // program's prefix, and the row's name stays empty.
            Assert.Equal("登録できませんでした。Error=同じIDのユーザが登録済みです", RegisterFromThumbnail("L6T", "ログ三郎"));
            Assert.Equal("", Grid["NAME", 0].Value);
        }

        /// <summary>
        /// One recognition of yesterday (the terminal's clock set back a day) and two of today; then the scheduled
        /// export runs from a worker thread as Program does, at the set minute.
        /// </summary>
        private string[] ScheduledExport(int outputDate, bool photo, string dir)
        {
            Start();
            // Setting the terminal's clock back a day makes the first pass a recognition of
            // yesterday. The clock is then restored for the two passes of today.
            string yesterday = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss");
            string reply;
            form.m_netHandle[0].Net_SendAndRevceive("{\"method\":\"global.setTime\",\"params\":{\"time\":\"" + yesterday + "\"},\"id\":1}", out reply, 4096);
            Pass(0, "");
            form.m_netHandle[0].Net_SendAndRevceive("{\"method\":\"global.setTime\",\"params\":{\"time\":\"" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\"},\"id\":1}", out reply, 4096);
            Pass(0, "");
            Pass(1, "");
            Directory.CreateDirectory(dir);
            Settings.Default.log_exportDirectry = dir;
            Settings.Default.log_outputDate = outputDate;
            Settings.Default.log_outputPhoto = photo;
            // The first run must create the export folder and the second must not, which shows the
            // export runs only once a day.
            for (int i = 0; i < 2; i++)
            {
                // The hour and minute are set again on each run so that both runs fall at their
                // set minute, even if the clock has moved on in between.
                Settings.Default.log_outputHour = DateTime.Now.Hour;
                Settings.Default.log_outputMin = DateTime.Now.Minute;
                new Thread(form.outputLog).Start();
                // Wait is expected to report false on the second run, because no second folder may
                // appear.
                Assert.Equal(i == 0, Wait(() => Directory.GetDirectories(dir).Length > i));
                // The pause gives the first run's thread time to finish before the next run
                // starts.
                Thread.Sleep(1100);
            }
            string folder = Directory.GetDirectories(dir).Single();
            Assert.False(Settings.Default.log_background);
            // With pictures on, today's export holds two images (one per camera) and yesterday's
            // holds one; with pictures off there are none.
            Assert.Equal(photo ? outputDate == 0 ? 2 : 1 : 0, Directory.GetFiles(folder, "*.jpg").Length);
            return File.ReadAllLines(Directory.GetFiles(folder, "*.csv").Single(), Encoding.GetEncoding("shift_jis"));
        }

        [Fact]
        public void ScheduledExportWritesTodaysRowsWithImagesOnceADay()
        {
            string dir = Path.Combine(Path.GetTempPath(), "log6_" + Guid.NewGuid().ToString("N"));
            string[] lines = ScheduledExport(0, true, dir);
            // Header plus today's two rows, one from each camera; yesterday's row is left out.
            Assert.Equal(3, lines.Length);
            Assert.True(lines.Skip(1).All(l => l.Contains("," + DateTime.Now.ToString("yyyy/MM/dd") + ",")));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ScheduledExportOfYesterdayTakesOnlyYesterdaysRows()
        {
            string dir = Path.Combine(Path.GetTempPath(), "log6_" + Guid.NewGuid().ToString("N"));
            string[] lines = ScheduledExport(1, false, dir);
            // Header plus yesterday's single row from camera 1.
            Assert.Equal(2, lines.Length);
            Assert.Contains("," + DateTime.Now.AddDays(-1).ToString("yyyy/MM/dd") + ",", lines[1]);
            Directory.Delete(dir, true);
        }
    }
}
