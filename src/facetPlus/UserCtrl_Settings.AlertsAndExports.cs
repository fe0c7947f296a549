/*
 * Handles the events of a settings screen for attendance CSV export, label printing, license
 * entry, mail notification, a networked signal light and scheduled log export. Most save handlers
 * read control values, validate them, copy them into Settings.Default and call Save, often
 * followed by Reload. settingCsv sets the shared attendSetting flag, and btn_outputNow_Click
 * checks that flag before it calls exportCsv. Many CheckedChanged handlers set other checkboxes,
 * so one change can run several handlers in turn. testSendMailButton_Click writes sample values
 * into members that saveMailSetting_Click later stores.
 */
using System;
using System.Windows.Forms;
using sdk.cs.netmanager;
using facetPlus.Properties;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;

namespace facetPlus
{
    public partial class UserCtrl_Settings : UserControl
    {
        // 勤怠連携CSV時刻設定
        private void settingCsv()
        {
            // Only the hour and minute are kept, as two-digit strings and then as ints: a picker
            // value of 07:05 gives "07" and "05", then 7 and 5. The date and seconds are dropped.
            string hour = dateTimePicker1.Value.ToString("HH");
            string min = dateTimePicker1.Value.ToString("mm");
            int iHour = Convert.ToInt32(hour);
            int iMin = Convert.ToInt32(min);
            bool rdo_ytd = rdobtn_ytd.Checked;
            bool rdo_today = rdobtn_today.Checked;
            // PadLeft pads to at least two characters: "5" becomes "05", "123" stays "123", and an
            // empty box becomes "00". An empty code therefore parses as 0 and passes the numeric
            // check below.
            string workClass = txt_workClass.Text.PadLeft(2, '0');
            string exCode = txt_exCode.Text.PadLeft(2, '0');
            string outputFolder = txt_outputFolder.Text;
            // The parsed numbers are not used. Only whether parsing succeeded matters, and the
            // padded strings are what get stored.
            bool isNumWorkClass = int.TryParse(workClass, out int num1);
            bool isNumExCode = int.TryParse(exCode, out int num2);
            // The padded text is written back to the boxes whether or not validation then
            // succeeds.
            txt_workClass.Text = workClass;
            txt_exCode.Text = exCode;
            // The flag is cleared before any check, so every failure path leaves it false.
            // btn_outputNow_Click reads it to decide whether to export.
            attendSetting = false;
            // Code and folder errors appear inline in ErrorMsg. A folder that is filled in but
            // does not exist gets a message box instead.
            if (isNumWorkClass && isNumExCode && !string.IsNullOrEmpty(outputFolder))
            {
                if (Directory.Exists(outputFolder))
                {
                    // The seven values are written only when every check passes, so a stored
                    // configuration is never left partly updated. Reload then reads the saved
                    // values back into Settings.Default.
                    Settings.Default.ExcAttend_hour = iHour;
                    Settings.Default.ExcAttend_min = iMin;
                    Settings.Default.rdobtn_ytd = rdo_ytd;
                    Settings.Default.rdobtn_today = rdo_today;
                    Settings.Default.ExcAttend_workClass = workClass;
                    Settings.Default.ExcAttend_exception = exCode;
                    Settings.Default.ExcAttend_path = outputFolder;
                    Settings.Default.Save();
                    Settings.Default.Reload();
                    attendSetting = true;
                    ErrorMsg.ResetText();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("ファイルの出力先が見つかりません", Settings.Default.AppTitle);
                }
            }
            else
            {
                // When the folder is empty, the folder message is shown even if the codes are also
                // invalid. The numeric message appears only once a folder is entered.
                if (outputFolder == "")
                {
                    ErrorMsg.Text = "ファイルの出力先を選択してください";
                }
                else
                {
                    ErrorMsg.Text = "全項目半角数字で入力してください。";
                }
            }
        }

        // 勤怠連携 設定送信
        private void btn_UpdateCSVExportTimer_Click(object sender, EventArgs e)
        {
            // Validates and saves only. Nothing is exported here, and the result shows up in
            // ErrorMsg or a message box.
            settingCsv();
        }
        // 勤怠連携
        private void setWorkAttendance()
        {
            // Copies the saved attendance settings into the controls, which is the reverse of
            // settingCsv.
            DateTime dateDt = DateTime.Now;

            int timeHour = Settings.Default.ExcAttend_hour;
            int timeMin = Settings.Default.ExcAttend_min;

            // The picker needs a full DateTime, so today's date is combined with the saved hour
            // and minute. Only the time part matters, because settingCsv reads just HH and mm. A
            // stored hour outside 0–23 or minute outside 0–59 makes this constructor throw
            // ArgumentOutOfRangeException.
            dateTimePicker1.Value = new DateTime(dateDt.Year, dateDt.Month, dateDt.Day, timeHour, timeMin, 0);
            // The radio states come from setYesterday and setToday, not from Settings.Default
            // directly.
            rdobtn_ytd.Checked = setYesterday;
            rdobtn_today.Checked = setToday;
            txt_workClass.Text = Settings.Default.ExcAttend_workClass;
            txt_exCode.Text = Settings.Default.ExcAttend_exception;
            txt_outputFolder.Text = Settings.Default.ExcAttend_path;
        }
        /// <summary>
        /// Shared KeyPress filter. Setting Handled to true drops the key, so only ASCII 0–9 and
        /// backspace reach the box. Text pasted from the context menu does not raise KeyPress,
        /// which is why settingCsv still checks the values.
        /// </summary>
        private void txtBox_OnlyNum(object sender, KeyPressEventArgs e)
        {
            //数字とBackSpace以外の時は、イベントをキャンセルする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The work-class, exception-code and alert-order boxes all use the same digit filter.
        /// </summary>
        private void txt_workClass_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtBox_OnlyNum(sender, e);
        }
        private void txt_exCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtBox_OnlyNum(sender, e);
        }
        // 勤怠連携 今すぐ発行ボタン
        private void btn_outputNow_Click(object sender, EventArgs e)
        {
            // Saving first means the export always runs with freshly validated and stored values.
            // attendSetting is true only if that save succeeded.
            settingCsv();
            if (attendSetting == true)
            {
                exportCsv();
                // The path in the message is the folder text that settingCsv has just stored.
                System.Windows.Forms.MessageBox.Show("勤怠連携CSVを" + txt_outputFolder.Text + "に発行しました", Settings.Default.AppTitle);
            }
        }
        // 勤怠連携 参照ボタン
        private void btn_selectDirectry_Click(object sender, EventArgs e)
        {
            selectFolder();
        }
        /// <summary>
        /// OpenFileDialog is used as a folder picker. CheckFileExists is false, so the user can
        /// accept the placeholder file name in whatever folder is open. GetDirectoryName then
        /// removes that name, so C:\Out\&lt;name&gt; gives C:\Out.
        /// </summary>
        private void selectFolder()
        {
            using (OpenFileDialog folder = new OpenFileDialog())
            {
                folder.Title = "フォルダを選択してください";
                folder.FileName = "フォルダ選択";
                folder.InitialDirectory = @"C:";
                folder.Filter = "Folder|.txt";
                folder.CheckFileExists = false;
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = Path.GetDirectoryName(folder.FileName);
                    txt_outputFolder.Text = folderPath;
                }
            }
        }
        // 印刷機能
        private void rdobtn_PrintTrue_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void rdobtn_PrintFalse_CheckedChanged(object sender, EventArgs e)
        {
        }
        // 宛名印刷データ参照ボタン
        private void btn_selectPrintFile_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog printDirectry = new OpenFileDialog())
            {
                //既定のファイル名
                string defaultFileName = "";
                // If a print file was chosen before, the dialog opens in that file's folder.
                string pritingFileName = getPrintDirectry;
                printDirectry.Title = "編集するファイルを選択してください";
                printDirectry.FileName = defaultFileName;
                printDirectry.Filter = ".lbxファイル|*.lbx";
                printDirectry.CheckFileExists = false;
                if (!string.IsNullOrEmpty(pritingFileName))
                {
                    // The folder is everything before the last backslash: C:\labels\a.lbx gives
                    // C:\labels.
                    int indexNo = pritingFileName.LastIndexOf("\\");
                    string folder = pritingFileName.Substring(0, indexNo);
                    printDirectry.InitialDirectory = folder;
                }

                if (printDirectry.ShowDialog() == DialogResult.OK)
                {
                    // The selected path is split into folder and name and then joined again. For
                    // example, C:\labels\a.lbx becomes "C:\labels" + "\" + "a.lbx".
                    string folderPath = Path.GetDirectoryName(printDirectry.FileName);
                    string fileName = Path.GetFileName(printDirectry.FileName);
                    string printPath = folderPath + @"\" + fileName;

                    txt_printFilePath.Text = printPath;
                }
            }
        }
        // 設定を送信するボタン
        private void btn_PrintSetting_Click(object sender, EventArgs e)
        {
            // print_exec follows the PrintTrue radio. Any other state is stored as false.
            if (rdobtn_PrintTrue.Checked)
            {
                Settings.Default.print_exec = true;
            }
            else
            {
                Settings.Default.print_exec = false;
            }
            // The print fields are saved exactly as entered, with no validation. An empty file
            // path is stored as empty.
            Settings.Default.printAdmission = txt_PrintMsgAdmission.Text;
            Settings.Default.printNotAdmission = txt_PrintMsgNotAdmission.Text;
            Settings.Default.print_directry = txt_printFilePath.Text;
            Settings.Default.print_All = chkBox_printGateAll.Checked;
            Settings.Default.print_GateOpen = chkBox_printGateOpen.Checked;
            Settings.Default.print_GateClose = chkBox_printGateClose.Checked;
            Settings.Default.Save();
            Settings.Default.Reload();
        }
        private void btn_licenseOK_Click(object sender, EventArgs e)
        {
            input_licenseBox1.ImeMode = ImeMode.Disable;
            string box1 = input_licenseBox1.Text;
            string box2 = input_licenseBox2.Text;
            string box3 = input_licenseBox3.Text;
            string box4 = input_licenseBox4.Text;
            string box5 = input_licenseBox5.Text;
            // The key is the five boxes joined and uppercased, so letters may be typed in either
            // case. For example, "ab12" + "cd34" + … gives "AB12CD34…".
            string licenseKey = (box1 + box2 + box3 + box4 + box5).ToUpper();
            // Button2 (Cancel) is the default, so pressing Enter does not change the license.
            DialogResult chk_licenseUpdate = System.Windows.Forms.MessageBox.Show("ライセンスキーを変更します。よろしいですか？", "ライセンスの更新",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            if (chk_licenseUpdate == DialogResult.Cancel) { }
            else if (chk_licenseUpdate == DialogResult.OK)
            {
                License license = new License();
                license.checkLicense(licenseKey);
                // A checkLicense result of 1 or more counts as accepted. Zero or a negative result
                // shows the failure message and keeps the app running.
                if (license.checkLicense(licenseKey) >= 1)
                {
                    System.Windows.Forms.MessageBox.Show("認証されました。終了しますので、もう一度起動してください。");
                    //アプリケーションを終了
                    Settings.Default.appExit = true;
                    // appExit is set in memory just above, and there is no Save call here.
                    // Application.Exit then closes the application's windows once the message box
                    // has been dismissed.
                    Application.Exit();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("認証失敗");
                }
            }
        }
        /// <summary>
        /// Clears the five key boxes without touching any stored setting.
        /// </summary>
        private void btn_licenseCancel_Click(object sender, EventArgs e)
        {
            input_licenseBox1.Clear();
            input_licenseBox2.Clear();
            input_licenseBox3.Clear();
            input_licenseBox4.Clear();
            input_licenseBox5.Clear();
        }
        /// <summary>
        /// Removes every non-digit character, whether it was typed or pasted. Assigning Text raises
        /// TextChanged again, but the cleaned text no longer matches, so it runs only once more.
        /// For example, "25a" shows the message and becomes "25".
        /// </summary>
        private void portTextBox_TextChanged(object sender, EventArgs e)
        {
            String nonDigit = "[^0-9]";

            if (Regex.IsMatch(portTextBox.Text, nonDigit))
            {
                System.Windows.Forms.MessageBox.Show("半角数字以外は入力できません。");
                string str = Regex.Replace(portTextBox.Text, nonDigit, "");
                portTextBox.Text = str;
            }
        }
        private void saveMailSetting_Click(object sender, EventArgs e)
        {
            DialogResult chk_mailUpdate = System.Windows.Forms.MessageBox.Show("メール設定を変更します。よろしいですか？", "メール設定の更新",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
            // Cancel (also the default button) leaves without saving anything.
            if (chk_mailUpdate == DialogResult.Cancel) { return; }

            // The six connection fields are required only when mail is enabled. With mail off,
            // whatever partial values are present are still saved.
            if (mailCheckBox.Checked == true)
            {
                if(fromAddressTextBox.Text == "" || toAddressTextBox.Text == "" || userTextBox.Text == ""
                    || passTextBox.Text == "" || smtpTextBox.Text == "" || portTextBox.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("未入力の項目があります。");
                    return;
                }
            }
            // Unlike the other save handlers, this one calls only Save, with no Reload afterwards.
            Settings.Default.fromAddress = fromAddressTextBox.Text;
            Settings.Default.toAddress = toAddressTextBox.Text;
            Settings.Default.mailUser = userTextBox.Text;
            Settings.Default.mailPass = passTextBox.Text;
            Settings.Default.mailSmtp = smtpTextBox.Text;
            Settings.Default.mailPort = portTextBox.Text;
            Settings.Default.tempCheckBox = tempCheckBox.Checked;
            Settings.Default.maskCheckBox = maskCheckBox.Checked;
            Settings.Default.mailCheckBox = mailCheckBox.Checked;
            Settings.Default.admissionCheckBox = admissionCheckBox.Checked;
            Settings.Default.depCheckBox = DEPCheckBox.Checked;
            Settings.Default.mailTitle = mailTitle.Text;
            Settings.Default.mailTemplate = template.Text;
            // These members are stored as they currently stand. testSendMailButton_Click
            // overwrites temp, serial and remarks, so saving after a test send stores those sample
            // values.
            Settings.Default.temp = temp;
            Settings.Default.measured_value = measured_value;
            Settings.Default.mask = mask;
            Settings.Default.date = date;
            Settings.Default.time = time;
            Settings.Default.serial = serial;
            Settings.Default.sexType = sexType;
            Settings.Default.remarks = remarks;

            Settings.Default.Save();
        }

        /// <summary>
        /// The connection and template fields become editable only while mail is on.
        /// </summary>
        private void mailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            fromAddressTextBox.Enabled = mailCheckBox.Checked;
            toAddressTextBox.Enabled = mailCheckBox.Checked;
            userTextBox.Enabled = mailCheckBox.Checked;
            passTextBox.Enabled = mailCheckBox.Checked;
            smtpTextBox.Enabled = mailCheckBox.Checked;
            portTextBox.Enabled = mailCheckBox.Checked;
            template.Enabled = mailCheckBox.Checked;
            mailTitle.Enabled = mailCheckBox.Checked;

            // Turning mail on with no category selected checks all three categories. Each change
            // runs its own handler, which sees mail already on and does nothing more. depCheckBox
            // is not touched here or when mail is turned off.
            if (mailCheckBox.Checked && !tempCheckBox.Checked && !maskCheckBox.Checked && !admissionCheckBox.Checked)
            {
                tempCheckBox.Checked = mailCheckBox.Checked;
                maskCheckBox.Checked = mailCheckBox.Checked;
                admissionCheckBox.Checked = mailCheckBox.Checked;
            }
            // Turning mail off clears all three categories. While another category is still
            // checked, the category handler leaves mail alone. After the last one clears, mail is
            // already off, so nothing cascades.
            if (!mailCheckBox.Checked)
            {
                tempCheckBox.Checked = mailCheckBox.Checked;
                maskCheckBox.Checked = mailCheckBox.Checked;
                admissionCheckBox.Checked = mailCheckBox.Checked;
            }
        }

        /// <summary>
        /// Sends a test mail using the connection values currently in the boxes, not the saved
        /// settings. The awaited send keeps the UI responsive.
        /// </summary>
        private async void testSendMailButton_Click(object sender, EventArgs e)
        {
            string from = fromAddressTextBox.Text;
            string to = toAddressTextBox.Text;
            string loginName = userTextBox.Text;
            string loginPassword = passTextBox.Text;
            string smtpServer = smtpTextBox.Text;
            string port = portTextBox.Text;

            // These are class members, not locals, so the sample values remain after the test.
            temp = "38.70";
            serial = "--";
            mailId = "test";
            mailName = "テスト";
            EM_SEX_TYPE maleFemale = EM_SEX_TYPE.INVALID;
            remarks = "メール送信テスト";

            mail_Setting mail_Setting = new mail_Setting();

            // All six connection fields must be non-empty before a send is attempted.
            if (from != "" && to != "" && loginName != "" && loginPassword != "" && smtpServer != "" && port != "")
            {
                // モジュールを起動して結果を判定
                string judge = await mail_Setting.sendMail(notifyIcon1,
                    true,
                    true,
                    true,
                    "",
                    temp,
                    serial,
                    mailName,
                    mailId,
                    "株式会社テスト",
                    "テスト部",
                    "テスト課",
                    maleFemale,
                    remarks,
                    from,
                    to,
                    loginName,
                    loginPassword,
                    smtpServer,
                    port);

                // Only this exact result string counts as success. Any other returned text is
                // shown as is.
                if (judge == "テスト成功")
                {
                    System.Windows.Forms.MessageBox.Show("テスト成功");
                } else
                {
                    System.Windows.Forms.MessageBox.Show(judge);
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("未入力の項目があります。");
            }
        }

        /// <summary>
        /// The temp, mask and admission handlers follow one rule: checking any of them turns mail
        /// on, and clearing the last one turns mail off. For example, with everything off, checking
        /// mask sets mail to true. The mail handler then sees mask checked, so it does not check
        /// the other two, and it enables the mail fields.
        /// </summary>
        private void tempCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (tempCheckBox.Checked == true && mailCheckBox.Checked == false)
            {
                mailCheckBox.Checked = true;
            }

            if(tempCheckBox.Checked == false && maskCheckBox.Checked == false && admissionCheckBox.Checked == false)
            {
                mailCheckBox.Checked = false;
            }
        }

        private void maskCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (maskCheckBox.Checked == true && mailCheckBox.Checked == false)
            {
                mailCheckBox.Checked = true;
            }
            if (tempCheckBox.Checked == false && maskCheckBox.Checked == false && admissionCheckBox.Checked == false)
            {
                mailCheckBox.Checked = false;
            }
        }

        private void admissionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (admissionCheckBox.Checked == true && mailCheckBox.Checked == false)
            {
                mailCheckBox.Checked = true;
            }

            if (tempCheckBox.Checked == false && maskCheckBox.Checked == false && admissionCheckBox.Checked == false)
            {
                mailCheckBox.Checked = false;
            }
        }

        /// <summary>
        /// Turning the light on enables the IP box, the test button and the alert group. It also
        /// makes each command box read-only when its checkbox is unchecked. Boxes whose checkbox is
        /// checked keep their current state; the per-event handlers below are what make them
        /// editable. Turning the light off disables the group and leaves the boxes' ReadOnly as it
        /// is.
        /// </summary>
        private void chkBox_light_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_light.Checked)
            {
                txt_lightIPAddrr.ReadOnly = false;
                btn_connectLight.Enabled = true;
                grpBox_lightAlert.Enabled = true;
                // 各発報基準チェック
                if (chkBox_buzzerGateOpen.Checked == false)
                {
                    txt_buzzerGateOpen.ReadOnly = true;
                }
                if (chkBox_buzzerGateClose.Checked == false)
                {
                    txt_buzzerGateClose.ReadOnly = true;
                }
                if (chkBox_buzzerStranger.Checked == false)
                {
                    txt_buzzerStranger.ReadOnly = true;
                }
                if (chkBox_buzzerNoMask.Checked == false)
                {
                    txt_buzzerNoMask.ReadOnly = true;
                }
                if (chkBox_buzzerFever.Checked == false)
                {
                    txt_buzzerFever.ReadOnly = true;
                }
                if (chkBox_buzzerBlackList.Checked == false)
                {
                    txt_buzzerBlackList.ReadOnly = true;
                }
                if (chkBox_voiceGateOpen.Checked == false)
                {
                    txt_voiceGateOpen.ReadOnly = true;
                }
                if (chkBox_voiceGateClose.Checked == false)
                {
                    txt_voiceGateClose.ReadOnly = true;
                }
                if (chkBox_voiceStranger.Checked == false)
                {
                    txt_voiceStranger.ReadOnly = true;
                }
                if (chkBox_voiceNoMask.Checked == false)
                {
                    txt_voiceNoMask.ReadOnly = true;
                }
                if (chkBox_voiceFever.Checked == false)
                {
                    txt_voiceFever.ReadOnly = true;
                }
                if (chkBox_voiceBlackList.Checked == false)
                {
                    txt_voiceBlackList.ReadOnly = true;
                }
            }
            else
            {
                txt_lightIPAddrr.ReadOnly = true;
                btn_connectLight.Enabled = false;
                grpBox_lightAlert.Enabled = false;
            }
        }

        /// <summary>
        /// This pattern repeats for all twelve per-event handlers (buzzer and voice for six
        /// events): a command box is editable only while its checkbox is checked.
        /// </summary>
        private void chkBox_buzzerGateOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_buzzerGateOpen.Checked)
            {
                txt_buzzerGateOpen.ReadOnly = false;
            }
            else
            {
                txt_buzzerGateOpen.ReadOnly = true ;
            }
        }

        private void chkBox_buzzerGateClose_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_buzzerGateClose.Checked)
            {
                txt_buzzerGateClose.ReadOnly = false;
            }
            else
            {
                txt_buzzerGateClose.ReadOnly = true;
            }
        }

        private void chkBox_buzzerStranger_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_buzzerStranger.Checked)
            {
                txt_buzzerStranger.ReadOnly = false;
            }
            else
            {
                txt_buzzerStranger.ReadOnly = true;
            }
        }

        private void chkBox_buzzerNoMask_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_buzzerNoMask.Checked)
            {
                txt_buzzerNoMask.ReadOnly = false;
            }
            else
            {
                txt_buzzerNoMask.ReadOnly = true;
            }
        }

        private void chkBox_buzzerFever_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_buzzerFever.Checked)
            {
                txt_buzzerFever.ReadOnly = false;
            }
            else
            {
                txt_buzzerFever.ReadOnly = true;
            }
        }

        private void chkBox_buzzerBlackList_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_buzzerBlackList.Checked)
            {
                txt_buzzerBlackList.ReadOnly = false;
            }
            else
            {
                txt_buzzerBlackList.ReadOnly = true;
            }
        }

        private void chkBox_voiceGateOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_voiceGateOpen.Checked)
            {
                txt_voiceGateOpen.ReadOnly = false;
            }
            else
            {
                txt_voiceGateOpen.ReadOnly = true;
            }
        }

        private void chkBox_voiceGateClose_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_voiceGateClose.Checked)
            {
                txt_voiceGateClose.ReadOnly = false;
            }
            else
            {
                txt_voiceGateClose.ReadOnly = true;
            }
        }

        private void chkBox_voiceStranger_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_voiceStranger.Checked)
            {
                txt_voiceStranger.ReadOnly = false;
            }
            else
            {
                txt_voiceStranger.ReadOnly = true;
            }
        }

        private void chkBox_voiceNoMask_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_voiceNoMask.Checked)
            {
                txt_voiceNoMask.ReadOnly = false;
            }
            else
            {
                txt_voiceNoMask.ReadOnly = true;
            }
        }

        private void chkBox_voiceFever_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_voiceFever.Checked)
            {
                txt_voiceFever.ReadOnly = false;
            }
            else
            {
                txt_voiceFever.ReadOnly = true;
            }
        }

        private void chkBox_voiceBlackList_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_voiceBlackList.Checked)
            {
                txt_voiceBlackList.ReadOnly = false;
            }
            else
            {
                txt_voiceBlackList.ReadOnly = true;
            }
        }

        /// <summary>
        /// Validates the light alert settings against the number of selected triggers, then saves
        /// every light setting in one step. Any failed rule shows a message and returns before
        /// anything is saved.
        /// </summary>
        private void btn_settingLightAlert_Click(object sender, EventArgs e)
        {
            bool bolLightStandBy = chkBox_light.Checked;
            bool bobBuzzerGateOpen = chkBox_buzzerGateOpen.Checked;
            bool bobBuzzerGateClose = chkBox_buzzerGateClose.Checked;
            bool bobBuzzerStranger = chkBox_buzzerStranger.Checked;
            bool bobBuzzerNoMask = chkBox_buzzerNoMask.Checked;
            bool bobBuzzerFever = chkBox_buzzerFever.Checked;
            bool bobBuzzerBlackList = chkBox_buzzerBlackList.Checked;
            bool bolVoiceGateOpen = chkBox_voiceGateOpen.Checked;
            bool bolVoiceGateClose = chkBox_voiceGateClose.Checked;
            bool bolVoiceStranger = chkBox_voiceStranger.Checked;
            bool bolVoiceNoMask = chkBox_voiceNoMask.Checked;
            bool bolVoiceFever = chkBox_voiceFever.Checked;
            bool bolVoiceBlackList = chkBox_voiceBlackList.Checked;
            // Counts the twelve buzzer and voice checkboxes, so triggerCount ranges from 0 to 12.
            int triggerCount = 0;
            if (bobBuzzerGateOpen) { triggerCount++; }
            if (bobBuzzerGateClose) { triggerCount++; }
            if (bobBuzzerStranger) { triggerCount++; }
            if (bobBuzzerNoMask) { triggerCount++; }
            if (bobBuzzerFever) { triggerCount++; }
            if (bobBuzzerBlackList) { triggerCount++; }
            if (bolVoiceGateOpen) { triggerCount++; }
            if (bolVoiceGateClose) { triggerCount++; }
            if (bolVoiceStranger) { triggerCount++; }
            if (bolVoiceNoMask) { triggerCount++; }
            if (bolVoiceFever) { triggerCount++; }
            if (bolVoiceBlackList) { triggerCount++; }
            string text_AlertOrder = txt_alertOrder.Text;
            bool samePairOnly = false;
            // Exactly two triggers that are the buzzer and voice of the same event need no
            // priority order. For example, buzzer fever plus voice fever needs none, and filling
            // in an order is then rejected. Buzzer fever plus voice mask does need an order.
            if (bolLightStandBy && triggerCount == 2)
            {
                if((bobBuzzerGateOpen && bolVoiceGateOpen) ||
                    (bobBuzzerGateClose && bolVoiceGateClose) ||
                    (bobBuzzerStranger && bolVoiceStranger) ||
                    (bobBuzzerNoMask && bolVoiceNoMask) ||
                    (bobBuzzerFever && bolVoiceFever) ||
                    (bobBuzzerBlackList && bolVoiceBlackList))
                {
                    if (!string.IsNullOrWhiteSpace(text_AlertOrder))
                    {
                        System.Windows.Forms.MessageBox.Show("優先順位を指定する必要はありません");
                        return;
                    }
                    samePairOnly = true;
                }
            }
            // With the light on and more than one trigger (other than the same-event pair), the
            // order must be one or more digits from 0 to 6. Length and repeated digits are not
            // checked. When the light is off, this check is skipped and the text is stored as
            // entered.
            if(bolLightStandBy && triggerCount > 1 && !samePairOnly)
            {
                if (string.IsNullOrWhiteSpace(text_AlertOrder))
                {
                    System.Windows.Forms.MessageBox.Show("優先順位を正しく入力してください");
                    return;
                }
                else
                {
                    if (Regex.IsMatch(text_AlertOrder, @"^[0-6]+$")){
                        Settings.Default.lightAlert_order = text_AlertOrder;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("優先順位を正しく入力してください");
                        return;
                    }
                }
            }
            // A single trigger must not have an order. This check ignores chkBox_light, so it also
            // applies when the light is off.
            if(triggerCount == 1 && !string.IsNullOrWhiteSpace(text_AlertOrder))
            {
                System.Windows.Forms.MessageBox.Show("優先順位を指定する必要はありません");
                return;
            }
            // With the light on, at least one trigger is required. With the light off and no
            // triggers, the settings are still saved.
            if(bolLightStandBy && triggerCount == 0)
            {
                System.Windows.Forms.MessageBox.Show("発報条件を選択してください");
                return;
            }
            // All checks have passed at this point. The flags, the twelve command strings and the
            // order text are saved together.
            Settings.Default.light_use = bolLightStandBy;
            Settings.Default.light_IPAddr = txt_lightIPAddrr.Text;
            Settings.Default.light_buzzerGateOpen = bobBuzzerGateOpen;
            Settings.Default.light_buzzerGateClose = bobBuzzerGateClose;
            Settings.Default.light_buzzerStranger = bobBuzzerStranger;
            Settings.Default.light_buzzerNoMask = bobBuzzerNoMask;
            Settings.Default.light_buzzerFever = bobBuzzerFever;
            Settings.Default.light_buzzerBlackList = bobBuzzerBlackList;
            Settings.Default.light_voiceGateOpen = bolVoiceGateOpen;
            Settings.Default.light_voiceGateClose = bolVoiceGateClose;
            Settings.Default.light_voiceStranger = bolVoiceStranger;
            Settings.Default.light_voiceNoMask = bolVoiceNoMask;
            Settings.Default.light_voiceFever = bolVoiceFever;
            Settings.Default.light_voiceBlackList = bolVoiceBlackList;
            Settings.Default.lightCmd_buzzerGateOpen = txt_buzzerGateOpen.Text;
            Settings.Default.lightCmd_buzzerGateClose = txt_buzzerGateClose.Text;
            Settings.Default.lightCmd_buzzerStranger = txt_buzzerStranger.Text;
            Settings.Default.lightCmd_buzzerNoMask = txt_buzzerNoMask.Text;
            Settings.Default.lightCmd_buzzerFever = txt_buzzerFever.Text;
            Settings.Default.lightCmd_buzzerBlackList = txt_buzzerBlackList.Text;
            Settings.Default.lightCmd_voiceGateOpen = txt_voiceGateOpen.Text;
            Settings.Default.lightCmd_voiceGateClose = txt_voiceGateClose.Text;
            Settings.Default.lightCmd_voiceStranger = txt_voiceStranger.Text;
            Settings.Default.lightCmd_voiceNoMask = txt_voiceNoMask.Text;
            Settings.Default.lightCmd_voiceFever = txt_voiceFever.Text;
            Settings.Default.lightCmd_voiceBlackList = txt_voiceBlackList.Text;
            Settings.Default.lightAlert_order = text_AlertOrder;
            Settings.Default.Save();
            Settings.Default.Reload();
            System.Windows.Forms.MessageBox.Show("保存しました");

        }

        /// <summary>
        /// Tests the light by sending a fixed control request to the entered IP address and shows
        /// OK or NG in label_testResult.
        /// </summary>
        private async void btn_connectLight_Click(object sender, EventArgs e)
        {
            string light_IPAddr = txt_lightIPAddrr.Text;
            // The status label is set before the empty-IP check, so it keeps the in-progress text
            // when the IP is blank.
            label_testResult.Text = "接続中";
            string url = null;
            if (light_IPAddr == "")
            {
                System.Windows.Forms.MessageBox.Show("IPアドレスが入力されていません");
                return;
            }
            else
            {
                string strLightWaitControl = "22201xx0";
                string strLightAlertControl = "100100";
                url = "http://" + light_IPAddr + "/api/control?" + "acop=" + strLightWaitControl + "&" + "spop=" + strLightAlertControl;
            }
            FaceRecogMgr.LightAlertHttpClient LightAlertHttpClient = new FaceRecogMgr.LightAlertHttpClient();
            string result = await LightAlertHttpClient.htmlGet(url);
            // Only the exact response "Success." counts as OK. Any other response shows NG.
            if (result == "Success.")
            {
                label_testResult.Text = "OK";
            }
            else
            {
                label_testResult.Text = "NG";
            }
        }

        /// <summary>
        /// The alert-order box uses the same digit-only key filter. The 0–6 range is enforced only
        /// when saving.
        /// </summary>
        private void txt_alertOrder_KeyPress(object sender, KeyPressEventArgs e)
        {
            txtBox_OnlyNum(sender, e);
        }

        //ログ外部出力用
        private void btn_settingDirectry_Click(object sender, EventArgs e)
        {
            // Picks a folder in the same way as selectFolder: the placeholder file name is removed
            // with GetDirectoryName.
            using (OpenFileDialog folder = new OpenFileDialog())
            {
                folder.Title = "フォルダを選択してください";
                folder.FileName = "フォルダ選択";
                folder.InitialDirectory = @"C:";
                folder.Filter = "Folder|";
                folder.CheckFileExists = false;
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    string folderPath = Path.GetDirectoryName(folder.FileName);
                    txt_logExportDirectry.Text = folderPath;
                }
            }
        }

        /// <summary>
        /// The two log-date radios clear each other. Clearing one runs its own handler, which does
        /// nothing because that radio is now unchecked.
        /// </summary>
        private void radioBtn_todayLog_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_todayLog.Checked)
            {
                radioBtn_yesterdayLog.Checked = false;
            }
        }

        private void radioBtn_yesterdayLog_CheckedChanged(object sender, EventArgs e)
        {
            if (radioBtn_yesterdayLog.Checked)
            {
                radioBtn_todayLog.Checked = false;
            }
        }

        private void btn_settingOutputLog_Click(object sender, EventArgs e)
        {
            string hour = dateTimePicker_outputTime.Value.ToString("HH");
            string min = dateTimePicker_outputTime.Value.ToString("mm");
            int iHour = Convert.ToInt32(hour);
            int iMin = Convert.ToInt32(min);
            // beforeDay is 1 for yesterday. It is 0 when today is selected or when neither radio
            // is checked.
            int beforeDay = 0;

            if (radioBtn_yesterdayLog.Checked)
            {
                beforeDay = 1;
            }

            // An empty path is accepted and stored as empty. Any other path must already exist.
            if(System.IO.Directory.Exists(txt_logExportDirectry.Text) || txt_logExportDirectry.Text == "")
            {
                Settings.Default.log_outputHour = iHour;
                Settings.Default.log_outputMin = iMin;
                Settings.Default.log_outputDate = beforeDay;
                Settings.Default.log_outputPhoto = chkBox_addPhoto.Checked;
                Settings.Default.log_exportDirectry = txt_logExportDirectry.Text;
                Settings.Default.Save();
                Settings.Default.Reload();
                System.Windows.Forms.MessageBox.Show("保存しました");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("出力先が見つかりません");
            }
        }

        private void resetText_Click(object sender, EventArgs e)
        {
            // Restores the last saved template and discards any unsaved edits in the box.
            template.Text = Settings.Default.mailTemplate;
        }

        /// <summary>
        /// The three print-gate checkboxes act as exclusive choices: checking one clears the other
        /// two. The handlers run by those clears do nothing, and all three may end up unchecked.
        /// </summary>
        private void chkBox_printGateAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_printGateAll.Checked)
            {
                chkBox_printGateOpen.Checked = false;
                chkBox_printGateClose.Checked = false;
            }
        }

        private void chkBox_printGateOpen_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_printGateOpen.Checked)
            {
                chkBox_printGateAll.Checked = false;
                chkBox_printGateClose.Checked = false;
            }
        }

        private void chkBox_printGateClose_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBox_printGateClose.Checked)
            {
                chkBox_printGateAll.Checked = false;
                chkBox_printGateOpen.Checked = false;
            }
        }

        private void CamSetting_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container when it is present and disposing is true, then lets
        /// the base control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
