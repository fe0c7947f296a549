/*
 * Exercises each tab of the settings screen against four simulated terminals, whose addresses are
 * set in Settings before the window opens and logs in. A WinForms timer started in the constructor
 * answers every message box with the current answer value and records its text in shown, so tests
 * assert on the exact sequence of messages. Private controls and handlers are reached by
 * reflection through Ctl, Call and Click. Helpers stand in for outside services: FreePort picks a
 * loopback port, SmtpSink takes one mail, and Detection writes recognition rows into the program's
 * database for the attendance export.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FaceRecogMgr.SDK;
using facetPlus.Properties;
using sdk.cs.netmanager;
using Xunit;

namespace facetPlus.Tests
{
    /// <summary>
    /// The settings screen's tabs, on terminals 127.0.7.1..4 of their own. Message boxes are
    /// answered by a timer that keeps their texts.
    /// </summary>
    public class SettingsTests : ProgramTestBase, IDisposable
    {
        /// <summary>
        /// The settings control, assigned only after the screen has been shown.
        /// </summary>
        private readonly UserCtrl_Settings s;
        private readonly List<string> shown = new List<string>();
        /// <summary>
        /// The result every message box gets; the factory reset test switches it to No and then
        /// Yes.
        /// </summary>
        private DialogResult answer = DialogResult.OK;
        /// <summary>
        /// A WinForms timer, so its ticks run on the UI thread even during a handler's modal
        /// message box.
        /// </summary>
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 100 };

        public SettingsTests()
        {
            for (int i = 0; i < 4; i++)
            {
                Settings.Default.IPaddr[i] = "127.0.7." + (i + 1);
            }
            answerer.Tick += (o, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    // A box that has already been answered but is still closing keeps its
                    // DialogResult, so it is neither recorded nor answered twice.
                    if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                    {
                        shown.Add(Field<string>(f, "msgbox_text"));
                        // Setting DialogResult closes the modal box and returns control to the
                        // handler.
                        f.DialogResult = answer;
                    }
                }
            };
            answerer.Start();
            form.Show();
            Assert.True(Wait(() => form.m_devConnected.All(c => c)));
            form.ShowControl(FaceMainForm.ControlItems.SETTING);
            s = form.m_ctrlSettings;
        }

        /// <summary>
        /// Stops answering message boxes; the base class closes the window, which logs the cameras out.
        /// </summary>
        public new void Dispose()
        {
            // The timer is stopped before the window closes.
            answerer.Dispose();
            base.Dispose();
        }

        private T Ctl<T>(string name)
        {
            return Field<T>(s, name);
        }

        private void Call(string method, params object[] args)
        {
            // Invoke unpacks args as the method's parameters.
            typeof(UserCtrl_Settings).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, args);
        }

        private void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        internal static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the port
            // can be handed to another listener.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void DashboardChoicesAreSaved()
        {
            Ctl<CheckBox>("dspOnAlert_Mask").Checked = false;
            Ctl<CheckBox>("dspOnRecog_Group").Checked = false;
            Click("btn_SaveDashboard_Click");
            // Reload reads the saved values back, so the asserts check what was stored rather than
            // the in-memory copy.
            Settings.Default.Reload();
            Assert.False(Settings.Default.dspAlert_Mask);
            Assert.False(Settings.Default.dspRecog_Group);
            // A choice that was not touched keeps its default.
            Assert.True(Settings.Default.dspRecog_Temp);
        }

        [Fact]
        public void CameraClockIsShownAndSetToThePcTime()
        {
            Test test = new Test(1, form.m_netHandle[1], "127.0.7.2", 37777, 80, "admin", "admin");
            Assert.True(test.SetDeviceTime(new DateTime(2020, 8, 9, 16, 58, 0), "Asia/Tokyo"));
            // Choosing index 1 loads camera 1's clock, time zone and version into the labels.
            Ctl<ComboBox>("upFirmSel").SelectedIndex = 1;
            Assert.StartsWith("2020-08-09 16:58", Ctl<Label>("label_time").Text);
            Assert.Equal("Asia/Tokyo", Ctl<Label>("label_TimeZone").Text);
            Assert.StartsWith("Version: V", Ctl<Label>("lblVerInfo").Text);
            Click("SyncPcTime_Click");
            // Only the date is compared, so a few seconds' difference from the PC clock does not
            // matter.
            Assert.StartsWith(DateTime.Now.ToString("yyyy-MM-dd"), Ctl<Label>("label_time").Text);
            Assert.Empty(shown);
        }

        [Fact]
        public void SettingsAreExportedAndImportedBack()
        {
            string file = Path.GetTempFileName();
            Ctl<ComboBox>("upFirmSel").SelectedIndex = 0;
            // configFile(true, file) exports the selected camera's settings; configFile(false,
            // file) imports them.
            Call("configFile", true, file);
            Assert.Contains("TempDetectConfig", File.ReadAllText(file));
            Ctl<ComboBox>("cb_TempCamSelect").SelectedIndex = 0;
            Ctl<NumericUpDown>("temp_NormHigh").Value = 40;
            Click("btn_UpdateBodyTemp_Click");
            // The new upper limit is read back from terminal 0 itself.
            Assert.Equal(40f, form.m_netHandle[0].config_GetDoorTemperatureDetect().fNormalMaximum);
            Call("configFile", false, file);
            // Importing the earlier export replaces the 40 in the form's copy of channel 0's
            // config.
            Assert.NotEqual(40f, form.m_DevCfg[0].door_cfg_temperature_detect.fNormalMaximum);
            // JSON without the expected settings must make the import fail.
            File.WriteAllText(file, "{\"Other\":1}");
            Call("configFile", false, file);
            Assert.Equal(new[] { "設定パラメータを読み出しました。", "設定パラメータを取り込みました。", "設定パラメータを取り込めませんでした。" }, shown);
        }

        [Fact]
        public void FactoryResetAsksThenResetsTheCamera()
        {
            // Both pickers point at channel 2, so the raised limit and the reset hit the same
            // camera.
            Ctl<ComboBox>("upFirmSel").SelectedIndex = 2;
            Ctl<ComboBox>("cb_TempCamSelect").SelectedIndex = 2;
            Ctl<NumericUpDown>("temp_NormHigh").Value = 41;
            Click("btn_UpdateBodyTemp_Click");
            // With No, the reset is skipped and the terminal keeps 41.
            answer = DialogResult.No;
            Click("FactoryReset_Click");
            Assert.Equal(41f, form.m_netHandle[2].config_GetDoorTemperatureDetect().fNormalMaximum);
            answer = DialogResult.Yes;
            Click("FactoryReset_Click");
            // After Yes, the form's copy of the config holds 37.5 again.
            Assert.Equal(37.5f, form.m_DevCfg[2].door_cfg_temperature_detect.fNormalMaximum);
            Assert.Equal("工場出荷設定に戻しました。", shown.Last());
        }

        [Fact]
        public void FirmwareGoesToEveryCameraWhichReportsTheNewVersion()
        {
            // The file name carries the version; the test expects every terminal to report that
            // version after the upgrade.
            string file = Path.Combine(Path.GetTempPath(), "V2.000.0000007.0.R.FMW");
            File.WriteAllBytes(file, new byte[4096]);
            BatchJob job = new BatchJob(form);
            job.InitJob(BatchJob.EXEC_JOB.FIRM_UPGRADE, "ファームウェアの一括アップグレード");
            job.Firm_Upgrade_Params(file);
            Assert.Equal(DialogResult.OK, job.ShowDialog());
            // m_ssi holds each channel's device information.
            Assert.All(form.m_ssi, ssi => Assert.Equal("V2.000.0000007.0.R", ssi.stuDeviceInfo.szSoftwareVersion));
            Ctl<ComboBox>("upFirmSel").SelectedIndex = 3;
            Assert.Equal("Version: V2.000.0000007.0.R", Ctl<Label>("lblVerInfo").Text);
        }

        [Fact]
        public void TemperaturePickerLoadsACameraAndOthersGetTheSameValues()
        {
            Ctl<ComboBox>("cb_TempCamSelect").SelectedIndex = 1;
            // Picking channel 1 loads its stored limit into the numeric box.
            Assert.Equal((decimal)form.m_DevCfg[1].door_cfg_temperature_detect.fNormalMaximum, Ctl<NumericUpDown>("temp_NormHigh").Value);
            Ctl<NumericUpDown>("temp_NormHigh").Value = 38.2m;
            Click("btn_UpdateBodyTempWithOthers_Click");
            for (int ch = 0; ch < 4; ch++)
            {
                // The value is read back from every terminal, not from the form's copy.
                Assert.Equal(38.2f, form.m_netHandle[ch].config_GetDoorTemperatureDetect().fNormalMaximum);
            }
            // 37.5 is written back to all four terminals.
            Ctl<NumericUpDown>("temp_NormHigh").Value = 37.5m;
            Click("btn_UpdateBodyTempWithOthers_Click");
        }

        [Fact]
        public void LogoIsChangedOnEveryCameraAndResetOnOne()
        {
            // The temp file is only used as a base for a unique name; the JPEG is written to the
            // path with .jpg added.
            string jpeg = LibraryTests.Jpeg(Path.GetTempFileName() + ".jpg");
            Ctl<ComboBox>("cb_DispSel").SelectedIndex = 0;
            // With true, the logo goes to every camera, so display 3 must show the same
            // 64-pixel-wide logo.
            Call("SendLogo", jpeg, true);
            Assert.Equal(64, Ctl<PictureBox>("imgLogo").Image.Width);
            Ctl<ComboBox>("cb_DispSel").SelectedIndex = 3;
            Assert.Equal(64, Ctl<PictureBox>("imgLogo").Image.Width);
            Click("btnLogoReset_Click");
            // Resetting the selected display brings back the 320-pixel-wide default logo.
            Assert.Equal(320, Ctl<PictureBox>("imgLogo").Image.Width);
            Assert.Empty(shown);
        }

        [Fact]
        public void VoiceGuideIsSavedAndRestored()
        {
            DataGridView list = Ctl<DataGridView>("dgv_SpeechMsgList");
            // Five voice messages are expected.
            Assert.Equal(5, list.Rows.Count);
            DataGridViewRow fever = list.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["name"].Value == "fever");
            // The %C placeholder is stored as written.
            fever.Cells["value"].Value = "%C 熱があります";
            list.Rows[0].Cells["use"].Value = false;
            Click("btn_UpdateAudioGuide_Click");
            Assert.Equal("%C 熱があります", UserCtrl_Settings.SpeechMessage("fever"));
            // Row 0 was unchecked, and with its use flag off, SpeechMessage gives null for pass.
            Assert.Null(UserCtrl_Settings.SpeechMessage("pass"));
            Click("btn_RestoreAudioGuide_Click");
            // Restore brings back the default texts and turns row 0 on again.
            Assert.Equal("%C発熱異常です", UserCtrl_Settings.SpeechMessage("fever"));
            Assert.Equal("認証しました。どうぞお通りください", UserCtrl_Settings.SpeechMessage("pass"));
        }

        [Fact]
        public void FullLicenseBoxMovesOnAndEveryKeyIsRefused()
        {
            // The form is activated so focus changes take effect.
            form.Activate();
            Ctl<TabControl>("tabControl1").SelectedTab = Ctl<TabPage>("changeLicenseTab");
            Ctl<TextBox>("input_licenseBox1").Focus();
            // Four characters fill box 1, and focus must move on to box 2.
            Ctl<TextBox>("input_licenseBox1").Text = "ABCD";
            Assert.True(Ctl<TextBox>("input_licenseBox2").Focused);
            Click("btn_licenseOK_Click");
            // The confirmation is answered OK, and the key is then refused.
            Assert.Equal(new[] { "ライセンスキーを変更します。よろしいですか？", "認証失敗" }, shown);
        }

        /// <summary>
        /// A one-mail SMTP sink on 127.0.0.1: keeps what the client sends after DATA.
        /// </summary>
        internal static int SmtpSink(StringBuilder data)
        {
            // Port 0 gives a free loopback port, which is returned to the caller.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream);
                    StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" };
                    // The greeting comes first, before any client command.
                    writer.WriteLine("220 sink");
                    bool inData = false;
                    // Reads commands until QUIT or until the client closes the stream.
                    for (string line = reader.ReadLine(); line != null && !line.StartsWith("QUIT"); line = reader.ReadLine())
                    {
                        // Inside DATA every line but the lone "." is kept with CRLF; the "." ends
                        // the data and gets 250 below.
                        if (inData && line != ".")
                        {
                            lock (data) data.Append(line + "\r\n");
                            continue;
                        }
                        // DATA gets 354 and starts data mode; every other command gets 250.
                        writer.WriteLine(line.StartsWith("DATA") ? "354 go on" : "250 ok");
                        inData = line.StartsWith("DATA");
                    }
                    writer.WriteLine("221 bye");
                }
                // Stopped after the first client, so the sink takes a single mail.
                listener.Stop();
            }) { IsBackground = true }.Start();
            // The port is read right after Start, so it is known before the thread accepts.
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public void TestMailIsSentWithTheTemplateFilled()
        {
            StringBuilder data = new StringBuilder();
            Ctl<TextBox>("fromAddressTextBox").Text = "facet@example.com";
            // The To address is left empty first, so the send is refused by the form's check.
            Ctl<TextBox>("toAddressTextBox").Text = "";
            Ctl<TextBox>("userTextBox").Text = "user";
            Ctl<TextBox>("passTextBox").Text = "pass";
            Ctl<TextBox>("smtpTextBox").Text = "127.0.0.1";
            Ctl<TextBox>("portTextBox").Text = SmtpSink(data).ToString();
            Click("testSendMailButton_Click");
            Assert.Equal(new[] { "未入力の項目があります。" }, shown);
            Ctl<TextBox>("toAddressTextBox").Text = "admin@example.com";
            Click("testSendMailButton_Click");
            // The second message arrives asynchronously, so it is polled for.
            Assert.True(Wait(() => shown.Count == 2));
            Assert.Equal("テスト成功", shown[1]);
            string mail;
            lock (data) mail = data.ToString();
            // The body starts after the first blank line; the test expects it base64-encoded UTF-8
            // and decodes it.
            string body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n")).Replace("\r\n", "")));
            // The mail template filled with sample recognition values.
            Assert.Contains("入場　　　　　：不可\r\n発熱　　　　　：有\r\n測定値　　　　：38.70\r\nマスク　　　　：未着用", body);
            Assert.Contains("ID　　　　　　：test\r\n氏名　　　　　　：テスト\r\nグループ①　　　　　　：株式会社テスト", body);
        }

        [Fact]
        public void LoginPasswordChangesOnlyWithTheCurrentOne()
        {
            // The finally block puts the stored password back to empty whatever happens.
            try
            {
                Ctl<TextBox>("txt_nowPw").Text = "wrong";
                Ctl<TextBox>("txt_newLogPw").Text = "pw7";
                Ctl<TextBox>("txt_ReLoginPw").Text = "pw7";
                Click("Btn_loginSetting_Click");
                // A wrong current password leaves the stored value empty.
                Assert.Equal("", GetRegistry.regValue());
                // An empty current password matches the empty stored one, so the failure here
                // comes from the mismatched re-entry.
                Ctl<TextBox>("txt_nowPw").Text = "";
                Ctl<TextBox>("txt_ReLoginPw").Text = "pw8";
                Click("Btn_loginSetting_Click");
                Assert.Equal("", GetRegistry.regValue());
                Ctl<TextBox>("txt_ReLoginPw").Text = "pw7";
                Click("Btn_loginSetting_Click");
                Assert.Equal("pw7", GetRegistry.regValue());
                Assert.Equal(new[] { "現在のパスワードが違います。", "新しいパスワードが再入力と一致しません。", "ログインパスワードを変更しました。" }, shown);
            }
            finally
            {
                GetRegistry.setValue("");
            }
        }

        private void Detection(DateTime entry, string id, string name)
        {
            // Writes a minimal DETECTION row, with ENTRY in the yyyy/MM/dd HH:mm:ss.fff text
            // format.
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = "insert into DETECTION(ENTRY,SERIALNO,ID,NAME,RECORDID) values(@entry,'SIM',@id,@name,1)";
                cmd.Parameters.AddWithValue("@entry", entry.ToString("yyyy/MM/dd HH:mm:ss.fff"));
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@name", name);
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void AttendanceCsvHoldsTheChosenDaysRecognitions()
        {
            string dir = Path.Combine(Path.GetTempPath(), "attend7_" + Guid.NewGuid().ToString("N"));
            // Today at 08:30 with an ID, today at 09:00 without one, and yesterday: only the first
            // is expected in the CSV.
            Detection(DateTime.Today.AddHours(8.5), "K701", "勤怠太郎");
            Detection(DateTime.Today.AddHours(9), "", "");
            Detection(DateTime.Today.AddDays(-1).AddHours(8), "K702", "勤怠花子");
            // The folder does not exist yet, so the first export is refused.
            Ctl<TextBox>("txt_outputFolder").Text = dir;
            Ctl<TextBox>("txt_workClass").Text = "1";
            // The asserts expect 1 and 2 written zero-padded as 01 and 02.
            Ctl<TextBox>("txt_exCode").Text = "2";
            Ctl<RadioButton>("rdobtn_today").Checked = true;
            Click("btn_outputNow_Click");
            Assert.Equal(new[] { "ファイルの出力先が見つかりません" }, shown);
            Directory.CreateDirectory(dir);
            Click("btn_outputNow_Click");
            string[] lines = File.ReadAllLines(Path.Combine(dir, "勤怠連携.csv"), Encoding.GetEncoding("shift_jis"));
            Assert.Equal(new[] { "ID,氏名,年月日,時刻,勤務区分,例外コード", "K701,勤怠太郎," + DateTime.Today.ToString("yyyy/MM/dd") + ",08:30:00,01,02" }, lines);
            // a folder that is gone is refused again after a good save, with nothing reported written
            Ctl<TextBox>("txt_outputFolder").Text = dir + "_gone";
            Click("btn_outputNow_Click");
            Assert.Equal("ファイルの出力先が見つかりません", shown.Last());
        }

        [Fact]
        public void AttendanceCsvIsWrittenOnceAtItsTime()
        {
            string dir = Path.Combine(Path.GetTempPath(), "attend7_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "勤怠連携.csv");
            // Near the end of a minute it waits until the next one, so the hour and minute set
            // below still match when outputLog runs.
            if (DateTime.Now.Second > 55)
            {
                Thread.Sleep(6000);
            }
            Settings.Default.ExcAttend_path = dir;
            Settings.Default.ExcAttend_hour = DateTime.Now.Hour;
            Settings.Default.ExcAttend_min = DateTime.Now.Minute;
            // With the scheduled time set to now, outputLog writes the file.
            form.outputLog();
            Assert.True(Wait(() => File.Exists(file)));
            File.Delete(file);
            // A second call in the same minute must not write it again.
            form.outputLog();
            Application.DoEvents();
            Assert.False(File.Exists(file));
        }

        [Fact]
        public void WarningLightTestAnswersOk()
        {
            int port = FreePort();
            // The warning light program runs on a background thread, given the port as its
            // argument.
            new Thread(() => WarningLight.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            Ctl<TabControl>("tabControl1").SelectedTab = Ctl<TabPage>("tabPage_warningLight");
            Ctl<TextBox>("txt_lightIPAddrr").Text = "";
            Click("btn_connectLight_Click");
            // An empty address is refused before any connection is tried.
            Assert.Equal(new[] { "IPアドレスが入力されていません" }, shown);
            // The address takes the form host:port.
            Ctl<TextBox>("txt_lightIPAddrr").Text = "127.0.0.1:" + port;
            Click("btn_connectLight_Click");
            Assert.True(Wait(() => Ctl<Label>("label_testResult").Text == "OK"));
        }

        [Fact]
        public void CameraPickerFallsBackToTheFirstCameraWhenItsCameraDrops()
        {
            Ctl<ComboBox>("cb_TempCamSelect").SelectedIndex = 3;
            SimTerminal.Get("127.0.7.2").SetOnline(false);
            try
            {
                Assert.True(Wait(() => !form.m_devConnected[1]));
                Call("cb_TempCamSelect_DropDown", null, EventArgs.Empty);
                // With channel 1 offline, the list holds three cameras, and the selection falls
                // back to index 0.
                Assert.Equal(3, Ctl<ComboBox>("cb_TempCamSelect").Items.Count);
                Assert.Equal(0, Ctl<ComboBox>("cb_TempCamSelect").SelectedIndex);
            }
            finally
            {
                // Brought back online so the base Dispose can log every camera out.
                SimTerminal.Get("127.0.7.2").SetOnline(true);
            }
        }

        [Fact]
        public void DroppedCameraShowsWaitingInTheBasicGrid()
        {
            DataGridView grid = Ctl<DataGridView>("CamSetting");
            // The Login column for channel 1 must read OK before the terminal is dropped.
            Assert.True(Wait(() => "OK".Equals(grid["Login", 1].Value)));
            SimTerminal.Get("127.0.7.2").SetOnline(false);
            try
            {
                Assert.True(Wait(() => "Waiting...".Equals(grid["Login", 1].Value)));
            }
            finally
            {
                SimTerminal.Get("127.0.7.2").SetOnline(true);
            }
        }
    }
}
