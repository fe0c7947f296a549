/*
 * A dialog that registers people on a face-recognition device: in single mode the user fills in an
 * ID code, name, type, sex, birth date, face photo and up to three groups, and OK hands them to a
 * BatchJob; in multi mode the fields are read-only and setProgress shows each person a batch is
 * working on. AddPerson and ModPerson talk to the device over HTTP with their own
 * digest-authenticated client, while GetPersonID and CheckNameSuffix use the SDK handle given to
 * the constructor. Group assignments are written afterwards through the main form's registration
 * controller. The constructor opens one find instance that lives until Dispose or the finalizer
 * closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.IO;
using sdk.cs.netmanager;
using FaceRecogMgr;
using System.Data.SQLite;


namespace facetPlus
{
    public partial class FormAddPerson : Form
    {
        private FaceMainForm m_FaceMainForm;
        private FaceRecogMgr.NetHandle m_netHandle;
        /// <summary>
        /// Find instance opened in the constructor and shared by every CheckNameSuffix call;
        /// GetPersonID opens and closes its own instead.
        /// </summary>
        private uint m_faceInfoFindInstance;
        private uint m_groupID;
        /// <summary>
        /// Path and file name of the chosen face photo; null in both means no photo, and
        /// button_ok_Click refuses to register without one.
        /// </summary>
        private String m_imgPath;
        private String m_imgName;
        public String m_devSerialNo;   // 2024-3-28 CADプロジェクト用
        /// <summary>
        /// Device error code of the last failed AddPerson, ModPerson or batch job; 0 when the
        /// failure carried no code or nothing failed.
        /// </summary>
        public uint lastError;
        /// <summary>
        /// Name, ID and sex of the person just registered, set by a successful AddPerson and at the
        /// end of button_ok_Click.
        /// </summary>
        public String m_RegName;
        public String m_RegId;
        public EM_SEX_TYPE m_Regsex;

        public enum ADD_MODE
        {
            ADD_SINGLE = 0,
            ADD_MULTI
        }
        /// <summary>
        /// Chosen by the caller; FormAddPerson_Load reads it to switch the form between editable
        /// single entry and read-only batch progress.
        /// </summary>
        ADD_MODE addMode;

        int m_ch;
        /// <summary>
        /// Group master taken from the main form; its values are DEPMasterVo entries whose names
        /// fill the three group boxes.
        /// </summary>
        OrderedDictionary depMaster; // 2024-10-08

        public FormAddPerson(FaceMainForm faceMain, int ch, uint groupID, NetHandle handle, ADD_MODE mode)
        {
            InitializeComponent();

            // 2024-10-08 add BEGIN
            DEPcomboBox1.Items.Clear();
            DEPcomboBox2.Items.Clear();
            DEPcomboBox3.Items.Clear();
            depMaster = faceMain.DEPMaster;
            // Each pass adds one name and then removes the first empty string, so no blank name
            // stays in the lists and the Insert below leaves a single blank first entry;
            // FormAddPerson_Load later clears these lists and refills them with the DEPMasterVo
            // objects themselves.
            foreach (DEPMasterVo vo in depMaster.Values)
            {
                DEPcomboBox1.Items.Add(vo.name);
                DEPcomboBox2.Items.Add(vo.name);
                DEPcomboBox3.Items.Add(vo.name);
                DEPcomboBox1.Items.Remove("");
                DEPcomboBox2.Items.Remove("");
                DEPcomboBox3.Items.Remove("");
            }
            DEPcomboBox1.Items.Insert(0, "");
            DEPcomboBox2.Items.Insert(0, "");
            DEPcomboBox3.Items.Insert(0, "");
            // 2024-10-08 add END

            addMode = mode; // add 2024-10-05
            m_ch = ch;
            m_FaceMainForm = faceMain;
            m_groupID = groupID;
            m_netHandle = handle;
            // Index 0 of each list is the first designer item, so the form starts at male and at
            // the ordinary person type.
            comboBox_sex.SelectedIndex = 0;   // default sex, male
            comboBox_type.SelectedIndex = 0; // default name type "normal"

            // This instance is shared by every CheckNameSuffix call and is closed when the form is
            // disposed, or by the finalizer below when it never is.
            m_netHandle.PreFindFaceInfo(ref m_faceInfoFindInstance);

            // 2024-12-23 BEGIN フォームのアイコン変更
            if (!string.IsNullOrEmpty(m_FaceMainForm.m_icon)
               && File.Exists(m_FaceMainForm.m_icon))
            {
                // The main form's icon path is used only when it is set and the file exists;
                // otherwise the icon from the resources stays.
                this.Icon = new Icon(m_FaceMainForm.m_icon);
            }
            // 2024-12-23 END
        }
        /// <summary>
        /// This runs only for a form that was never disposed (Dispose closes the instance and
        /// suppresses it), when the garbage collector finalizes the form.
        /// </summary>
        ~FormAddPerson()
        {
            // Uses the same instance field Dispose closes; a form that was disposed never reaches
            // this.
            m_netHandle.CloseFindFaceInfo(ref m_faceInfoFindInstance);
        }

        // 2024-10-08
        public void setPersonDEPInfo(List<SQLiteParameter> param)
        {
            Refresh();
        }


        // 顔証登録APPから転用
        public bool AddPerson(sdk.cs.http.MyHttpClient _client, String code, String name,
                              EM_DOOR_PERSON_TYPE type, EM_SEX_TYPE _sex, DateTime birth,
                               String groupName, String imgPath, String imgName)
        {
            // Set only once the photo has been converted, so the finally block deletes just the
            // temporary JPEG and never the caller's file.
            bool convertJpg = false;
            lastError = 0;

            sdk.cs.http.MyHttpClient client;
            // With no client given, one is built from the settings lists indexed by this form's
            // channel and logged in with digest authentication before any request.
            if (_client == null)
            {

                String ipaddr = facetPlus.Properties.Settings.Default.IPaddr[m_ch].ToString();
                int port = int.Parse(facetPlus.Properties.Settings.Default.Port[m_ch].ToString());
                int httpPort = int.Parse(facetPlus.Properties.Settings.Default.httpPort[m_ch].ToString());
                String loginName = facetPlus.Properties.Settings.Default.User[m_ch].ToString();
                String password = facetPlus.Properties.Settings.Default.Passwd[m_ch].ToString();

                client = new sdk.cs.http.MyHttpClient(m_ch);
                client.TryDigest(ipaddr, httpPort, loginName, password, FaceRecogMgr.SDK.Test.getNewSessionID());
            }
            else
            {
                client = _client;
            }

            if (code == null || code == "")
            {
                // An empty code is replaced by "AUTOCODE_", the local time down to milliseconds
                // and a fixed suffix, so the person always gets an ID.
                code = "AUTOCODE_" + (DateTime.Now.ToString("yyyyMMddHHmmss_fff"))+ "12345";
            }
            String sex = (_sex == EM_SEX_TYPE.MALE) ? "male" : "female";
            String converted = null;

            try
            {
                // The device is sent JPEG files; any other extension is first decoded and saved as
                // JPEG, and the name sent keeps its base name with ".jpg", so "face.png" goes out
                // as "face.jpg".
                if (System.IO.Path.GetExtension(imgPath).ToLower() != ".jpg")
                {
                    try
                    {
                        using (Bitmap bmp = new Bitmap(imgPath))
                        {
                            // JPEGで保存
                            // The copy is a new file in the temporary folder, so no file of the
                            // user's is replaced; the finally block deletes it afterwards.
                            converted = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");

                            bmp.Save(converted, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }

                        imgPath = converted;
                        imgName = Path.GetFileNameWithoutExtension(imgName) + ".jpg";
                        convertJpg = true;
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be read as an image leaves both values null, so the
                        // check below returns false with lastError still 0.
                        imgPath = null;
                        imgName = null;
                    }
                }

                if (imgPath == null || imgName == null) return false;


                // ユーザを新規作成する

                dynamic insertResult = client.SendReq_PersonManager_InsertPerson(code, name, (int)type, sex, birth, groupName);
                // Registration is two requests: the person record first, then the face; a null
                // reply or a false "result" stops after the first, and only a false result records
                // the device error code.
                if (insertResult == null)
                {
                    // エラー処理
                    return false;
                }
                if (insertResult["result"] == false)
                {
                    lastError = (uint)insertResult["error"]["code"];

                    return false;
                }

                int _registQuality = 1;
                dynamic addFaceResult = client.SendReq_FaceInfoUpdate_AddFace(code, name, sex, birth, imgName, imgPath, _registQuality);

                if (addFaceResult == null)
                {
                    // エラー処理
                    return false;
                }

                // When the face cannot be added, the person record already created is looked up by
                // code and its entry deleted and the person removed, so no person without a face
                // remains; the error code of the failed face request is kept in lastError.
                if (addFaceResult["result"] == false)
                {
                    lastError = (uint)addFaceResult["error"]["code"];

                    STU_FACE_INFO_FIND_RESULT_OUT_PARAM get_result = GetPersonID(code);
                    int totalCnt = get_result.nPersonFaceInfoArrSize;
                    if (totalCnt > 0)
                    {
                        client.SendReq_FaceInfoUpdate_deletePerson(get_result.stPersonFaceInfoArr[0].stPersonInfo.nPersonID, 1);
                        NetClient.Net_LastError();

                        client.SendReq_PersonManager_removePerson(code);
                    }
                    return false;
                }

                // Only a fully registered person, record and face, reaches these fields.
                m_RegName = name;
                m_Regsex = _sex;
                m_RegId = code;
                return true;
            }
            finally
            {
                if (convertJpg)
                {
                    if (!String.IsNullOrEmpty(converted) && File.Exists(converted)) File.Delete(converted);
                }
            }
        }

        /// <summary>
        /// Looks up a person by ID code with a find instance of its own, returning a result whose
        /// nPersonFaceInfoArrSize is 0 when any step fails, nothing matches or an exception occurs.
        /// </summary>
        public STU_FACE_INFO_FIND_RESULT_OUT_PARAM GetPersonID(string id)
        {
            uint faceFindInstance = 0;
            STU_FACE_INFO_FIND_RESULT_OUT_PARAM outparam = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();
            outparam.nPersonFaceInfoArrSize = 0;

            IntPtr ptr = IntPtr.Zero;
            try
            {
                if (!m_netHandle.PreFindFaceInfo(ref faceFindInstance)) return outparam;

                STU_FACE_INFO_FIND_IN_PARAM inparam = new STU_FACE_INFO_FIND_IN_PARAM();
                STU_FACE_INFO_FIND_OUT_PARAM findOutParam = new STU_FACE_INFO_FIND_OUT_PARAM();

                inparam.nFindInstance = faceFindInstance;
                inparam.nGroupID = 1;
                inparam.condition = new STU_FACE_INFO_FIND_CONDITION();
                inparam.condition.szID = id;
                inparam.condition.bEnable = true;
                // The person-ID filter is given its all-ones value and the sex filter ALL, so the
                // ID code is the only condition.
                inparam.condition.nPersonID = 0xffffffff;  // フィルタをかけない固定値

                // 2023-12-18 add BEGIN
                inparam.condition.emSexType = EM_SEX_TYPE.ALL;
                // 2023-12-18 add END

                if (!m_netHandle.StartFindFaceInfo(ref inparam, ref findOutParam)) return outparam;

                UInt32 totalCnt = 0;
                // The count of matches sets how many results are asked for, starting at offset 0,
                // in a single request.
                if (!m_netHandle.GetPersonCount(faceFindInstance, ref totalCnt)) return outparam;
                if (totalCnt <= 0) return outparam;

                STU_FACE_INFO_FIND_RESULT_IN_PARAM result_in_param = new STU_FACE_INFO_FIND_RESULT_IN_PARAM();
                STU_FACE_INFO_FIND_RESULT_OUT_PARAM result_out_param = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();
                result_in_param.nFindInstance = faceFindInstance;
                result_in_param.nCount = (UInt16)totalCnt;

                result_in_param.nOffset = 0;
                result_in_param.bEncSend = false;

                int cb2 = System.Runtime.InteropServices.Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                if (ptr != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);

                // The SDK writes the result into unmanaged memory of the out structure's size; it
                // is marshalled back below and freed in the finally block.
                ptr = System.Runtime.InteropServices.Marshal.AllocHGlobal(cb2);
                System.Runtime.InteropServices.Marshal.StructureToPtr(result_out_param, ptr, true);


                if (!m_netHandle.GetFaceInfoFindResult(ref result_in_param, ptr))
                {
                    return outparam;
                }
                result_out_param = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)System.Runtime.InteropServices.Marshal.PtrToStructure(ptr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                // A person without a face counts too, so a half-made person can be removed.
                if (result_out_param.nError != 0
                    || result_out_param.nPersonFaceInfoArrSize <= 0)
                {
                    return outparam;
                }

                outparam = result_out_param;

            }
            catch (Exception ex)
            {
                // Exceptions are shown to the user and the empty result is returned.
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                // The instance and the buffer are released on every path, including the early
                // returns above.
                m_netHandle.CloseFindFaceInfo(ref faceFindInstance);
                faceFindInstance = 0;
                if (ptr != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(ptr);
            }
            return outparam;
        }

        /// <summary>
        /// Updates an existing person's record, without the photo, through a new
        /// digest-authenticated client for this form's channel; true only when the update request
        /// returns 0.
        /// </summary>
        public bool ModPerson(String code, String name,
                              EM_DOOR_PERSON_TYPE type, EM_SEX_TYPE _sex, DateTime birth,
                               String groupName)
        {
            lastError = 0;

            String ipaddr = facetPlus.Properties.Settings.Default.IPaddr[m_ch].ToString();
            int port = int.Parse(facetPlus.Properties.Settings.Default.Port[m_ch].ToString());
            int httpPort = int.Parse(facetPlus.Properties.Settings.Default.httpPort[m_ch].ToString());
            String loginName = facetPlus.Properties.Settings.Default.User[m_ch].ToString();
            String password = facetPlus.Properties.Settings.Default.Passwd[m_ch].ToString();

            //Digest認証
            sdk.cs.http.MyHttpClient client = new sdk.cs.http.MyHttpClient(m_ch);
            client.TryDigest(ipaddr, httpPort, loginName, password, FaceRecogMgr.SDK.Test.getNewSessionID());

            String sex = (_sex == EM_SEX_TYPE.MALE) ? "male" : "female";

            if (client.SendReq_PersonManager_UpdatePerson(code, name, (int)type, sex, birth, groupName) != 0)
            {
                return false;
            }
            return true;

        }

        // 2024-10-08 
        public void addPersonDEP()
        {
            List<SQLiteParameter> param = new List<SQLiteParameter>();

            // The device serial number keys the group rows; it is empty when the system
            // configuration cannot be read.
            NetHandle.fr_STU_SYS_INFO stu_info = m_netHandle.config_sysCfg();
            if (stu_info != null)
            {
                m_devSerialNo = stu_info.stuDeviceInfo.szSerialNumber;
            }
            else
            {
                m_devSerialNo = "";
            }
            String DEPCode1 = m_FaceMainForm.m_ctrlRegist.getSelectedDEPNo(DEPcomboBox1);
            String DEPCode2 = m_FaceMainForm.m_ctrlRegist.getSelectedDEPNo(DEPcomboBox2);
            String DEPCode3 = m_FaceMainForm.m_ctrlRegist.getSelectedDEPNo(DEPcomboBox3);
            //2024.10.23 add 一つ目の配属先を空白の場合、二つ目と三つ目も空白（登録しない）
            if (DEPcomboBox1.Text == "" || (DEPcomboBox2.Text == "" && DEPcomboBox3.Text != ""))
            {
                DEPCode1 = "";
                DEPCode2 = "";
                DEPCode3 = "";
            }
            param.Add(new SQLiteParameter("@SERIALNO", m_devSerialNo));
            param.Add(new SQLiteParameter("@USER_ID", textBox_code.Text));
            param.Add(new SQLiteParameter("@DEP_NAME1", DEPCode1));
            param.Add(new SQLiteParameter("@DEP_NAME2", DEPCode2));
            param.Add(new SQLiteParameter("@DEP_NAME3", DEPCode3));
            // The rows are written under the ID code in textBox_code, which button_ok_Click has
            // filled with the generated code when it was empty.
            m_FaceMainForm.m_ctrlRegist.registUserDEP(textBox_code.Text, param);
        }

        private void button_ok_Click(object sender, EventArgs e)
        {

            bool convertJpg = false;
            // Both fields come from the photo buttons or setFaceImage; nothing is sent without
            // them.
            if (m_imgPath == null || m_imgName == null)
            {
                MessageBox.Show(String.Format("顔の画像を指定してください。", Text));
                return;
            }


            String code = textBox_code.Text;
            String name = textBox_name.Text;
            EM_DOOR_PERSON_TYPE type = EM_DOOR_PERSON_TYPE.NORMAL;
            // Index 0 is the ordinary type and 1 the blacklist; any other index, such as no
            // selection, falls back to ordinary.
            switch (comboBox_type.SelectedIndex)
            {
                case 0:
                    type = EM_DOOR_PERSON_TYPE.NORMAL;
                    break;
                case 1:
                    type = EM_DOOR_PERSON_TYPE.BLACK_LIST;
                    break;
                default:
                    type = EM_DOOR_PERSON_TYPE.NORMAL;
                    break;
            }
            EM_SEX_TYPE sex = (comboBox_sex.SelectedIndex == 0) ? EM_SEX_TYPE.MALE : EM_SEX_TYPE.FEMALE;
            DateTime birth = dateTimePicker_birth.Value;
            String imgPath = m_imgPath;
            String imgName = m_imgName;

            if (String.IsNullOrEmpty(code))
            {
                code = "AUTOCODE_" + (DateTime.Now.ToString("yyyyMMddHHmmss_fff")) + "12345";
                // addPersonDEP stores the groups under the code in this box.
                textBox_code.Text = code;
            }

            String converted = null;

            try
            {
                // Conversion follows the same rules as in AddPerson; the temporary JPEG must exist
                // while the job dialog runs, so it is deleted only after ShowDialog returns.
                if (Path.GetExtension(imgPath).ToLower() != ".jpg")
                {
                    try
                    {
                        using (Bitmap bmp = new Bitmap(imgPath))
                        {
                            // JPEGで保存 (a new file in the temporary folder, as in AddPerson)
                            converted = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".jpg");

                            bmp.Save(converted, System.Drawing.Imaging.ImageFormat.Jpeg);
                        }

                        imgPath = converted;
                        imgName = Path.GetFileNameWithoutExtension(imgName) + ".jpg";
                        convertJpg = true;
                    }
                    catch (Exception ex)
                    {
                        imgPath = null;
                        imgName = null;
                        // No job starts without a photo it can send; the form stays open.
                        MessageBox.Show("顔の画像をJPEGに変換できません。\r\n" + ex.Message, Text);
                        return;
                    }
                }

                // The job dialog does the device registration of this single user; its result
                // decides whether groups are written and what this form returns.
                BatchJob job = new BatchJob(m_FaceMainForm);
                job.InitJob(BatchJob.EXEC_JOB.USER_ADD_ONE, "ユーザの一括追加");

                job.User_Params(code,
                               name,
                               type,
                               sex,
                               birth,
                               imgName,
                               imgPath);

                if (job.ShowDialog() == DialogResult.OK)
                {
                    // The group rows are written only for a person the job registered.
                    addPersonDEP();
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    // A failed or cancelled job passes its error code to this form's caller
                    // through lastError and ends the form with Abort.
                    lastError = job.lastError;
                    this.DialogResult = DialogResult.Abort;
                }

            }
            finally
            {
                if (convertJpg)
                {
                    if (!String.IsNullOrEmpty(converted) && File.Exists(converted)) File.Delete(converted);
                }
            }
            // These fields are set and the form closed on success and failure alike; only the
            // early returns above leave the form open.
            m_RegName = name;
            m_Regsex = sex;
            m_RegId = code;
            Close();
        }

        /// <summary>
        /// Asks the device whether a name is already in use, through the find instance opened in
        /// the constructor; a suffix of 0 keeps the name and returns false, while suffix 2 for
        /// "Name" gives "Name2" and returns true.
        /// </summary>
        public bool CheckNameSuffix(String name, ref String newName)
        {
            STU_PERSON_NAME_CHECK_IN_PARAM inParam = new STU_PERSON_NAME_CHECK_IN_PARAM();
            inParam.nFindInstance = m_faceInfoFindInstance;
            inParam.szName = name;

            STU_PERSON_NAME_CHECK_OUT_PARAM outParam = new STU_PERSON_NAME_CHECK_OUT_PARAM();

            m_netHandle.CheckPersonNameSuffix(ref inParam, ref outParam);

            if (outParam.nSuffix == 0)
            {
                newName = name;
                return false;
            }
            else
            {
                newName = name + outParam.nSuffix.ToString();
            }
            return true;
        }

        private void button_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        // 「画像ファイルを選択」ボタン -------------------------------------
        private void button_AddFaceImg_Click(object sender, EventArgs e)
        {
            //ファイル選択ダイアログを表示する
            OpenFileDialog ofdlg = new OpenFileDialog();
            ofdlg.Title = "顔画像を追加";
            // Only .jpg files can be picked here; other formats can still arrive through
            // setFaceImage, which takes any path, and are converted when sent.
            ofdlg.Filter = "(画像ファイル(*.jpg) | *.jpg";
            ofdlg.InitialDirectory = "C:";

            if (ofdlg.ShowDialog() == DialogResult.OK)
            {
                //OKボタンがクリックされたとき
                m_imgPath = ofdlg.FileName;
                m_imgName = Path.GetFileName(ofdlg.FileName);

                // The file is copied into memory and closed right away: this avoids the file lock
                // Image.FromFile keeps until the image is disposed, and the image keeps the
                // memory stream it reads from for as long as it lives.
                pictureBox_img.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(m_imgPath)));
            }
        }

        // 「画像ファイルのクリア」ボタン -------------------------------------
        private void button_ClearFaceImg_Click(object sender, EventArgs e)
        {
            // Clearing both fields makes button_ok_Click ask for a photo again.
            m_imgPath = null;
            m_imgName = null;

            pictureBox_img.Image = null;
            pictureBox_img.Invalidate();
        }

        /// <summary>
        /// Shows the person a batch is processing: the counter and bar count processed plus failed
        /// against total, so 7 processed and 3 failed of 40 reads "10 / 40", and the step is total
        /// / 20 with a minimum of 1 (40 gives 2, 10 gives 1).
        /// </summary>
        public void setProgress(int total, int processed, int failed, String id, EM_DOOR_PERSON_TYPE type, String name, EM_SEX_TYPE sex, DateTime birth, String imgPath)
        {
            if (imgPath != null)
            {
                // A null path clears the picture; a path is read into memory the same way as in
                // button_AddFaceImg_Click, so the file is not locked.
                pictureBox_img.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(imgPath)));
            }
            else
            {
                pictureBox_img.Image = null;
            }
            labelFailed.Text = "登録失敗: " + failed.ToString();
            labelProcessed.Text = (processed + failed).ToString() + " / " + total.ToString();
            progressBar1.Minimum = 0;
            progressBar1.Maximum = total;
            // processed + failed has to lie between 0 and total, as the progress bar accepts no
            // value outside its range.
            progressBar1.Value = processed + failed;
            progressBar1.Step = (total / 20) <= 0 ? 1 : (total / 20);

            textBox_code.Text = id;
            textBox_name.Text = name;
            dateTimePicker_birth.Value = birth;
            comboBox_sex.SelectedIndex = (sex == EM_SEX_TYPE.MALE) ? 0 : 1;
            // Type and sex map to the combo indexes the other way round from button_ok_Click,
            // unknown types showing as ordinary.
            switch (type)
            {
                case EM_DOOR_PERSON_TYPE.NORMAL:
                    comboBox_type.SelectedIndex = 0;
                    break;
                case EM_DOOR_PERSON_TYPE.BLACK_LIST:
                    comboBox_type.SelectedIndex = 1;
                    break;
                default:
                    comboBox_type.SelectedIndex = 0;
                    break;
            }
            Refresh();
        }


        /// <summary>
        /// Sets the photo from outside the dialog, with the same path and name fields and in-memory
        /// loading as the add button.
        /// </summary>
        public void setFaceImage(string file)
        {

            m_imgPath = file;
            m_imgName = Path.GetFileName(file);

            pictureBox_img.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(m_imgPath)));
        }

        // 2024-10-19 
        public void combo_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Marking the wheel event handled keeps the wheel from changing a group box's
            // selection while scrolling over it.
            var handledArgs = e as HandledMouseEventArgs;
            handledArgs.Handled = true;
        }

        private void FormAddPerson_Load(object sender, EventArgs e)
        {
            // Each group box is rebuilt with DEPMasterVo items: one blank entry with empty number
            // and name first, then every master entry whose name is not empty, which is why the
            // selection can be turned into a group number on OK.
            Action<OrderedDictionary, ComboBox> crateDepCombo = (master, combo) =>
            {
                combo.Items.Clear();
                DEPMasterVo vo = new DEPMasterVo();
                vo.no = "";
                vo.name = "";
                combo.Items.Add(vo);
                foreach (DEPMasterVo tmpVo in master.Values)
                {
                    if (tmpVo.name != "") combo.Items.Add(tmpVo);
                }
                combo.MouseWheel += combo_MouseWheel;
            };
            crateDepCombo(m_FaceMainForm.DEPMaster, DEPcomboBox1);
            crateDepCombo(m_FaceMainForm.DEPMaster, DEPcomboBox2);
            crateDepCombo(m_FaceMainForm.DEPMaster, DEPcomboBox3);

            // Single mode keeps every field editable with the OK button; batch mode shows the
            // progress controls, makes the fields read-only and hides the photo buttons, since
            // setProgress fills them.
            if (addMode == ADD_MODE.ADD_SINGLE) // 単体の追加の時
            {
                this.button_ok.Visible = true;
                this.labelFailed.Visible = false;
                this.labelProcessed.Visible = false;
                this.progressBar1.Visible = false;
                this.Text = "ユーザを追加する";
                this.textBox_code.ReadOnly = false;
                this.textBox_name.ReadOnly = false;
                this.dateTimePicker_birth.Enabled = true;
                this.comboBox_sex.Enabled = true;
                this.comboBox_type.Enabled = true;
                this.button_AddFaceImg.Enabled = true;
                this.button_ClearFaceImg.Enabled = true;
            }
            else   // 複数登録の時の選択
            {
                this.button_ok.Visible = false;
                this.labelFailed.Visible = true;
                this.labelProcessed.Visible = true;
                this.progressBar1.Visible = true;
                this.Text = "一括登録";
                this.textBox_code.ReadOnly = true;
                this.textBox_name.ReadOnly = true;
                this.dateTimePicker_birth.Enabled = false;
                this.comboBox_sex.Enabled = false;
                this.comboBox_type.Enabled = false;
                this.button_AddFaceImg.Visible = false;
                this.button_ClearFaceImg.Visible = false;
            }

        }
    }
}
