/*
 * Drives the user registration screen end to end against simulated terminals: adding, editing and
 * deleting people, and exporting and importing the person and group CSVs. The constructor gives
 * each test an empty regist folder, waits until every channel is connected and then shows the
 * registration screen. The screen's handlers are private, so Click invokes them by reflection with
 * a null sender and Field reads their controls. Answer runs a handler while a WinForms timer
 * answers the modal windows it opens. Results are checked in the screen's user grid through Row,
 * which reloads the list each time, and on the terminals themselves through OnTerminal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace facetPlus.Tests
{
    /// <summary>
    /// The user registration screen with every camera logged in: each job through the screen's handlers.
    /// </summary>
    public class RegistTests : ProgramTestBase
    {
        /// <summary>
        /// Private instance members, for the handler calls in Click and the field writes in Add and
        /// Answer.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        private readonly UserCtrl_Regist regist;
        /// <summary>
        /// Exports, photos and CSVs go here; because the folder is recreated for each test, lookups
        /// such as the Single() over exported CSVs see only this test's files.
        /// </summary>
        private readonly string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "regist");

        public RegistTests()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
            // Created empty so that file and folder dialogs answered with this path find it.
            Directory.CreateDirectory(folder);
            regist = form.m_ctrlRegist;
            form.Show();
            // Every channel must be logged in, because the tests look people up on channels other
            // than the one they were added through.
            Assert.True(Wait(() => form.m_devConnected.All(c => c)));
            form.ShowControl(FaceMainForm.ControlItems.REGIST);
        }

        [Fact]
        public void AddedPersonWithoutIdGetsAnAutoCodeAndShowsWithItsPhoto()
        {
            // The code is left empty, which the asserts below expect to produce a generated ID
            // starting with AUTOCODE_.
            FormAddPerson dlg = Add("", "自動 太郎", LibraryTests.Jpeg(Path.Combine(folder, "auto.jpg")));
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Assert.StartsWith("AUTOCODE_", dlg.m_RegId);
            // Added through channel 0's handle but looked up on channel 3, so this shows the
            // person reached another terminal.
            Assert.Equal("自動 太郎", OnTerminal(3, dlg.m_RegId));
            DataGridViewRow row = Row(dlg.m_RegId);
            Assert.Equal("自動 太郎", row.Cells["UListName"].Value);
            Select(row);
            // Selecting the row loads the person's photo into the picture box; the 64x64 size is
            // what the test expects from the JPEG written by LibraryTests.Jpeg.
            Assert.Equal(new System.Drawing.Size(64, 64), Field<PictureBox>(regist, "pictureBox1").Image.Size);
        }

        [Fact]
        public void AddedPersonKeepsItsGroupAndAFailedAddIsReported()
        {
            // With group 51 as the only master group, index 1 of the group combo in Fill is the
            // group asserted below.
            Group51();
            string photo = LibraryTests.Jpeg(Path.Combine(folder, "R5013.jpg"));
            // addNew_Click opens the add dialog modally; Answer's timer hands it to Fill, which
            // presses its OK.
            Answer(null, () => Click(regist, "addNew_Click"), dlg => Fill(dlg, "", "自動 花子", photo));
            // The row is found by name because its ID is generated.
            DataGridViewRow row = Field<DataGridView>(regist, "dgvUsers").Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["UListName"].Value == "自動 花子");
            Assert.StartsWith("AUTOCODE_", (string)row.Cells["ID"].Value);
            Assert.Equal("営業部", row.Cells["DEP_NAME1"].Value);

            // the same code again: the terminals refuse it, and the user is told
            List<string> said = Answer(null, () => Click(regist, "addNew_Click"), dlg => Fill(dlg, (string)row.Cells["ID"].Value, "二重 登録", photo));
            // Exactly one message box appears: the refusal text with the terminal's error
            // appended.
            Assert.Equal(new[] { "登録できませんでした。Error=同じIDのユーザが登録済みです" }, said);
        }

        [Fact]
        public void PngPhotoLeavesTheJpegOfTheSameNameAlone()
        {
            // A PNG photo named after the person's ID, so the JPEG beside it has the same base
            // name.
            string png = Path.Combine(folder, "R5012.png");
            using (System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(64, 64))
            {
                bmp.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            // the user's JPEG beside it, named as the program names that place (on Windows: the same folder)
            string jpeg = LibraryTests.Jpeg(Path.GetDirectoryName(png) + "\\R5012.jpg");
            // The JPEG's bytes are kept so the test can prove the add does not overwrite it.
            byte[] mine = File.ReadAllBytes(jpeg);
            Assert.Equal(DialogResult.OK, Add("R5012", "変換 写真", png).DialogResult);
            Assert.Equal("変換 写真", OnTerminal(3, "R5012"));
            Assert.Equal(mine, File.ReadAllBytes(jpeg));
            // On non-Windows systems the backslash name makes a file outside the regist folder, so
            // the constructor's folder cleanup would not remove it.
            File.Delete(jpeg);
        }

        [Fact]
        public void AddWithABrokenPhotoLeavesNoPersonBehind()
        {
            string photo = Path.Combine(folder, "broken.jpg");
            // A text file with a .jpg extension: the name passes, but the content is not an image.
            File.WriteAllText(photo, "not a picture");
            // Abort is expected, and then neither terminal 0 nor the grid may hold R5002, so a
            // failed add leaves nothing half-registered.
            Assert.Equal(DialogResult.Abort, Add("R5002", "壊れ 写真", photo).DialogResult);
            Assert.Null(OnTerminal(0, "R5002"));
            Assert.Null(Row("R5002"));
        }

        [Fact]
        public void ChangedNameAndBirthdayShowAfterOk()
        {
            Add("R5003", "変更 前", LibraryTests.Jpeg(Path.Combine(folder, "R5003.jpg")));
            Select(Row("R5003"));
            Field<TextBox>(regist, "textBoxName").Text = "変更 後";
            Field<DateTimePicker>(regist, "dateTimePickerBirth").Value = new DateTime(1985, 4, 5);
            // modify_Click applies the edited name and birthday to the selected row's person.
            Click(regist, "modify_Click");
            DataGridViewRow row = Row("R5003");
            Assert.Equal("変更 後", row.Cells["UListName"].Value);
            // The grid shows the birthday as yyyy-MM-dd.
            Assert.Equal("1985-04-05", row.Cells["Birthday"].Value);
            Assert.Equal("変更 後", OnTerminal(2, "R5003"));
        }

        [Fact]
        public void ChangeRightAfterAnAddReachesTheTerminals()
        {
            string photo = LibraryTests.Jpeg(Path.Combine(folder, "R5007.jpg"));
            // Unlike Add, this goes through the real addNew_Click and setFaceImage, as a user
            // would.
            Answer(null, () => Click(regist, "addNew_Click"), dlg =>
            {
                Field<TextBox>(dlg, "textBox_code").Text = "R5007";
                Field<TextBox>(dlg, "textBox_name").Text = "追加 直後";
                dlg.setFaceImage(photo);
                Click(dlg, "button_ok_Click");
            });
            DataGridView grid = Field<DataGridView>(regist, "dgvUsers");
            // The add leaves the new person selected, and modify_Click then works on that
            // selection.
            string id = (string)grid.SelectedRows[0].Cells["ID"].Value;
            Field<TextBox>(regist, "textBoxName").Text = "追加 変更";
            Click(regist, "modify_Click");
            Assert.Equal("追加 変更", OnTerminal(1, id));
            // After the modify, exactly one row must still be selected.
            Assert.Single(grid.SelectedRows);
        }

        [Fact]
        public void BlankPictureOfACameraThatCannotSearchStaysUsable()
        {
            Add("R5014", "検索 不可", LibraryTests.Jpeg(Path.Combine(folder, "R5014.jpg")));
            DataGridViewRow row = Row("R5014");
            // The saved LoginID is put back below; zeroing it makes channel 0 look logged out to
            // the screen while its handle stays open.
            uint login = form.m_netHandle[0].LoginID;
            form.m_netHandle[0].LoginID = 0;
            // the row chosen twice (the blank picture shown, then replaced), then the list exported with blank photos
            Select(row);
            Select(row);
            Answer(folder, () => Click(regist, "saveToCSV_Click"));
            form.m_netHandle[0].LoginID = login;
            // The shared blank image has been shown, replaced and used in the export; it must
            // still read as the 1-pixel-wide image.
            Assert.Equal(1, form.imageBlank.Width);
        }

        [Fact]
        public void DeleteOnACameraWithoutUsersDoesNothing()
        {
            // camera 1 emptied of what earlier tests registered
            sdk.cs.http.MyHttpClient cli = new sdk.cs.http.MyHttpClient(0);
            // A separate HTTP digest session with a new session ID, so people can be removed from
            // the terminal behind the form's back.
            cli.TryDigest("127.0.0.1", 80, "admin", "admin", FaceRecogMgr.SDK.Test.getNewSessionID());
            // The grid is filled first, so the loop sees every ID the screen lists.
            regist.ShowPersons();
            foreach (DataGridViewRow r in Field<DataGridView>(regist, "dgvUsers").Rows)
            {
                cli.SendReq_PersonManager_removePerson((string)r.Cells["ID"].Value);
            }
            regist.ShowPersons();
            // Pressed through the real Button; with no rows, the delete must open no message box
            // at all.
            Assert.Empty(Answer(null, () => Field<Button>(regist, "delOne").PerformClick()));
        }

        [Fact]
        public void DeleteThatFailsKeepsTheGroups()
        {
            Group51();
            Add("R5015", "削除 失敗", LibraryTests.Jpeg(Path.Combine(folder, "R5015.jpg")));
            Select(Row("R5015"));
            // Group index 1 followed by modify puts the person in group 51 before the delete is
            // tried.
            Field<ComboBox>(regist, "DEPcomboBox1").SelectedIndex = 1;
            Click(regist, "modify_Click");
            Select(Row("R5015"));
            // camera 1 refuses the deletion
            Properties.Settings.Default.Passwd[0] = "wrong";
            // The confirmation is answered OK, but the delete then fails on camera 1; the person's
            // group must stay as it was.
            Answer(null, () => Click(regist, "delOne_Click"));
            Properties.Settings.Default.Passwd[0] = "admin";
            Assert.Equal("営業部", Row("R5015").Cells["DEP_NAME1"].Value);
        }

        [Fact]
        public void DeleteAsksThenRemovesThePerson()
        {
            Add("R5004", "削除 対象", LibraryTests.Jpeg(Path.Combine(folder, "R5004.jpg")));
            Select(Row("R5004"));
            // Answer records the confirmation text and answers it OK, so the deletion goes ahead.
            List<string> asked = Answer(null, () => Click(regist, "delOne_Click"));
            Assert.Equal(new[] { "「削除 対象」さんを削除しますか？" }, asked);
            Assert.Null(Row("R5004"));
            Assert.Null(OnTerminal(3, "R5004"));
        }

        [Fact]
        public void ExportedListIsRegisteredAgainFromItsFolder()
        {
            // The photo is named photo.jpg, but the export writes it as R5005.jpg, named after the
            // ID.
            Add("R5005", "一括 登録", LibraryTests.Jpeg(Path.Combine(folder, "photo.jpg")));
            Answer(folder, () => Click(regist, "saveToCSV_Click"));
            // Single() holds only because the folder is recreated for every test.
            string csv = Directory.GetFiles(folder, "PersonelInformation_*.csv").Single();
            // The export is Shift_JIS; only its leading columns are checked.
            Assert.Contains(File.ReadAllLines(csv, System.Text.Encoding.GetEncoding("shift_jis")), l => l.StartsWith("R5005,,1,一括 登録,male,"));
            Assert.True(File.Exists(Path.Combine(folder, "R5005.jpg")));

            // The batch job removes R5005, so the CSV import below has to register it again.
            BatchJob del = new BatchJob(form);
            del.InitJob(BatchJob.EXEC_JOB.USER_DELETE, "ユーザの一括削除");
            // Only the ID is given; the other parameters are empty or Unknown.
            del.User_Params("R5005", "", sdk.cs.netmanager.EM_DOOR_PERSON_TYPE.Unknown, sdk.cs.netmanager.EM_SEX_TYPE.Unknown, new DateTime(), "", "");
            Assert.Equal(DialogResult.OK, del.ShowDialog());
            Assert.Null(Row("R5005"));

            // a row whose photo is not a picture, before the good one: counted as failed, the job goes on
            string[] lines = File.ReadAllLines(csv, System.Text.Encoding.GetEncoding("shift_jis"));
            string good = lines.Single(l => l.StartsWith("R5005,"));
            // Header, then the bad copy R5008, then the good row, so the failure comes first and
            // the job must carry on past it.
            File.WriteAllLines(csv, new[] { lines[0], good.Replace("R5005", "R5008"), good }, System.Text.Encoding.GetEncoding("shift_jis"));
            File.WriteAllText(Path.Combine(folder, "R5008.jpg"), "not a picture");
            List<string> said = Answer(folder, () => Click(regist, "regUserByCSV_Click"));
            // One of the two rows is registered and one is reported as failed.
            Assert.Equal(csv + " から 1 / 2 人登録しました。(登録失敗: 1)", said.Single());
            Assert.Null(OnTerminal(1, "R5008"));
            Assert.Equal("一括 登録", Row("R5005").Cells["UListName"].Value);
            Assert.Equal("一括 登録", OnTerminal(1, "R5005"));
        }

        [Fact]
        public void GroupCsvImportSkipsTheBadRowAndTheGroupIsExported()
        {
            Add("R5006", "グループ 員", LibraryTests.Jpeg(Path.Combine(folder, "R5006.jpg")));
            Group51();
            // DEPMaster is keyed by the group code as a string.
            Assert.Equal("営業部", ((DEPMasterVo)form.DEPMaster["51"]).name);

            string import = Path.Combine(folder, "groups.csv");
            // Two rows for the same ID: the first names an existing group, the second a group that
            // does not exist.
            File.WriteAllLines(import, new[] { "ID,グループ1,グループ2,グループ3", "R5006,営業部,,", "R5006,無い部,," }, System.Text.Encoding.GetEncoding("shift_jis"));
            List<string> said = Answer(import, () => Click(regist, "AddGroupByCSV_Click"));
            Assert.Equal(import + " から 1 / 2 人登録しました。", said[0]);
            // The second message reports the bad row by its line number in the file.
            Assert.StartsWith("2行目、ID R5006にて存在しないグループ名", said[1]);
            Assert.Equal("営業部", Row("R5006").Cells["DEP_NAME1"].Value);
            // each row under its result (the file named as the program names it)
            string result = Path.GetDirectoryName(import) + "\\groups_Result.csv";
            Assert.Equal(new[] { "Result,ID,グループ1,グループ2,グループ3", "OK,R5006,営業部,,", "NG,R5006,無い部,," }, File.ReadAllLines(result, System.Text.Encoding.GetEncoding("shift_jis")));
            // Deleted because on non-Windows systems it lands outside the regist folder.
            File.Delete(result);

            said = Answer(folder, () => Click(regist, "GroupCSVOutButton_Click"));
            // The message is the saved path followed by a fixed suffix; stripping the suffix gives
            // the export's path.
            string export = said.Single().Replace("に保存しました。", "");
            Assert.Equal(folder, Path.GetDirectoryName(export));
            Assert.Contains("R5006,グループ 員,営業部,,", File.ReadAllLines(export, System.Text.Encoding.GetEncoding("shift_jis")));
        }

        [Fact]
        public void GroupCsvWithAnotherHeaderIsRefused()
        {
            string import = Path.Combine(folder, "wrong.csv");
            // A header other than the expected ID and group columns is refused with a single
            // message.
            File.WriteAllText(import, "ユーザID,氏名,グループ①\n", System.Text.Encoding.GetEncoding("shift_jis"));
            Assert.Equal(new[] { "CSVファイルからユーザ情報を読み込めません。" }, Answer(import, () => Click(regist, "AddGroupByCSV_Click")));
        }

        private static void Click(object o, string handler)
        {
            // The handlers get a null sender and EventArgs.Empty, so only handlers that ignore
            // their sender can be driven this way; any exception arrives wrapped in
            // TargetInvocationException.
            o.GetType().GetMethod(handler, Private).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Runs click while a timer answers what it opens: a folder or file dialog gets path, a message box OK,
        /// the add dialog is filled by add. Returns the message box texts.
        /// </summary>
        private static List<string> Answer(string path, Action click, Action<FormAddPerson> add = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread, so it keeps running inside the modal loops
            // that click opens.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // each window is answered once: a dialog still closing must not get a second click
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(answered.Add).ToList())
                {
                    // Dialog windows carry their common-dialog object in a private owner field;
                    // that object tells a folder dialog from a file dialog.
                    FieldInfo owner = f.GetType().GetField("owner", Private);
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        // The text is kept, and the box is closed with OK at the end of the loop.
                        texts.Add(Field<string>(f, "msgbox_text"));
                    }
                    else if (owner != null && owner.GetValue(f) is FolderBrowserDialog)
                    {
                        ((FolderBrowserDialog)owner.GetValue(f)).SelectedPath = path;
                    }
                    else if (f is FormAddPerson && add != null)
                    {
                        // The callback presses the dialog's own OK, so no DialogResult is set
                        // here.
                        add((FormAddPerson)f);
                        continue;
                    }
                    else if (owner != null)
                    {
                        // A file dialog gets the path typed into its name box and its open or save
                        // button pressed, which closes it.
                        Field<ComboBox>(owner.GetValue(f), "fileNameComboBox").Text = path;
                        Field<Button>(owner.GetValue(f), "openSaveButton").PerformClick();
                        continue;
                    }
                    else
                    {
                        // Windows that are not handled are not marked as answered, so every later
                        // tick looks at them again.
                        answered.Remove(f);
                        continue;
                    }
                    // Reached only for message boxes and folder dialogs.
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            // This blocks while the handler's modal windows are open; the timer answers them
            // meanwhile.
            click();
            timer.Stop();
            return texts;
        }

        /// <summary>
        /// The add dialog's OK with code, name and photo, then the list shown again as after 新規; returns the dialog.
        /// </summary>
        private FormAddPerson Add(string code, string name, string photo)
        {
            // The dialog is built on channel 0 in single-add mode and never shown; its OK handler
            // does the work.
            FormAddPerson dlg = new FormAddPerson(form, 0, 1, form.m_netHandle[0], FormAddPerson.ADD_MODE.ADD_SINGLE);
            Field<TextBox>(dlg, "textBox_code").Text = code;
            Field<TextBox>(dlg, "textBox_name").Text = name;
            // as the photo picker leaves them (without the preview, which a broken file would not give)
            dlg.GetType().GetField("m_imgPath", Private).SetValue(dlg, photo);
            dlg.GetType().GetField("m_imgName", Private).SetValue(dlg, Path.GetFileName(photo));
            // The handler sets the dialog's DialogResult, which the tests read to tell success
            // (OK) from failure (Abort).
            Click(dlg, "button_ok_Click");
            // Reloaded so the grid reflects the add.
            regist.ShowPersons();
            return dlg;
        }

        /// <summary>
        /// The add dialog filled as a user fills it, with the first group, then its OK.
        /// </summary>
        private static void Fill(FormAddPerson dlg, string code, string name, string photo)
        {
            Field<TextBox>(dlg, "textBox_code").Text = code;
            Field<TextBox>(dlg, "textBox_name").Text = name;
            // setFaceImage loads the photo as the picker would, including its preview.
            dlg.setFaceImage(photo);
            Field<ComboBox>(dlg, "DEPcomboBox1").SelectedIndex = 1;
            Click(dlg, "button_ok_Click");
        }

        /// <summary>
        /// The group master holds group 51 営業部 only.
        /// </summary>
        private void Group51()
        {
            // The master file is deleted first, so group 51 is the only group once OK saves.
            File.Delete(DEPAddForm.MasterFile);
            DEPAddForm dep = new DEPAddForm();
            Field<DataGridView>(dep, "dgvDEP").Rows.Add("51", "営業部", "東京");
            Click(dep, "buttonOK_Click");
        }

        private DataGridViewRow Row(string id)
        {
            // The list is reloaded from the terminals on every call; null means no row has the ID.
            regist.ShowPersons();
            return Field<DataGridView>(regist, "dgvUsers").Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Cells["ID"].Value == id);
        }

        /// <summary>
        /// The name the terminal of camera ch holds for id, null when it has no such person.
        /// </summary>
        private string OnTerminal(int ch, string id)
        {
            // The dialog is only a vehicle for GetPersonID on channel ch's handle.
            FormAddPerson probe = new FormAddPerson(form, ch, 1, form.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_SINGLE);
            sdk.cs.netmanager.STU_FACE_INFO_FIND_RESULT_OUT_PARAM found = probe.GetPersonID(id);
            // Only the first match's name is returned.
            return found.nPersonFaceInfoArrSize > 0 ? found.stPersonFaceInfoArr[0].stPersonInfo.szName : null;
        }

        private void Select(DataGridViewRow row)
        {
            // Cleared first so this row is the only one selected.
            row.DataGridView.ClearSelection();
            row.Selected = true;
        }
    }
}
