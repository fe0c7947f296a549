/*
 * Lists the users stored in the local SQLite database for one connected camera, shows the selected
 * user's details and registered face image fetched from the device, and edits, deletes, imports
 * and exports users and their three group assignments. InitView and upUserSel_SelectedIndexChanged
 * both call the main form's downloadUsers for the channel, then fill the grid from a USER/USER_DEP
 * left join filtered by the device serial number. Selecting a row fills the edit panel through
 * dgvUsers_SelectionChanged. Device-side edits and deletions go through BatchJob dialogs, while
 * group assignments are written directly to USER_DEP by registUserDEP and deleteDEP. The shown
 * channel lives in m_ch, and cbIndexAry maps camera combo positions to channels, rebuilt by
 * InitView_CamSel whenever the main form's connection flags differ from the last copy.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Globalization;
using sdk.cs.netmanager;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace facetPlus
{
    public partial class UserCtrl_Regist : UserControl
    {
        const int MAX_RECV_BUFFER = 4194304;
        /// <summary>
        /// Search handles from the device SDK, one slot per channel. A value of 0 means no search
        /// is open. GetFaceImage opens a slot with PreFindFaceInfo and resets it to 0 in its
        /// finally block, and the finalizer closes any slot still non-zero.
        /// </summary>
        private uint[] m_findInstance = new uint[24];
        /// <summary>
        /// Main form that supplies the per-channel network handles, device info (m_ssi), connection
        /// flags, the shared SQL connection, the group master and the blank image used by
        /// GetFaceImage.
        /// </summary>
        private FaceMainForm m_FaceMainForm;
        /// <summary>
        /// Person record of the first search result from the most recent GetFaceImage call that got
        /// that far. It is overwritten on each such call.
        /// </summary>
        private STU_PERSON_INFO m_curPersonInfo;
        /// <summary>
        /// Channel whose users are shown. upUserSel_SelectedIndexChanged and
        /// GroupCSVOutButton_Click set it. InitView and ShowPersons fall back to it, and
        /// registUserDEP takes its serial number from this channel.
        /// </summary>
        private int m_ch;
        private BindingSource bindsrc = new BindingSource();
        /// <summary>
        /// Snapshot of the group master taken at the start of InitView. It maps a stored group
        /// number to a DEPMasterVo, whose name is what the grid shows.
        /// </summary>
        private OrderedDictionary depMaster;
        /// <summary>
        /// Connection flags as they were at the last rebuild of the camera combo. InitView_CamSel
        /// compares them with the main form's current flags to decide whether the combo must be
        /// rebuilt.
        /// </summary>
        private bool[] devConnected = new bool[24];
        /// <summary>
        /// Maps a position in upUserSel to a channel number, with -1 for unused slots. Only
        /// positions below upUserSel.Items.Count are written by a rebuild, so only those are
        /// meaningful.
        /// </summary>
        private int[] cbIndexAry = new int[] { -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1 };

        public UserCtrl_Regist(FaceMainForm faceMain)
        {
            // Event handlers wired in InitializeComponent read the main form, so it is stored
            // first.
            m_FaceMainForm = faceMain;

            InitializeComponent();

            // Repeats the designer's header styling. With visual styles off, the LightCyan header
            // background is actually drawn.
            dgvUsers.EnableHeadersVisualStyles = false;
            dgvUsers.ColumnHeadersDefaultCellStyle.BackColor = Color.LightCyan;

            // The serial column stays hidden but still carries each row's device serial.
            // dgvUsers_SelectionChanged and modify_Click read it to find the channel.
            dgvUsers.Columns["SERIALNO"].Visible = false;

            // Stays off until a selection or an edit in the panel turns it on.
            modify.Enabled = false;
        }

        /// <summary>
        /// Runs on the finalizer thread. It closes search handles left open on channels below
        /// MaxCam so the SDK instances are released.
        /// </summary>
        ~UserCtrl_Regist()
        {
            for (int i = 0; i < Properties.Settings.Default.MaxCam; i++)
            {
                if (m_findInstance[i] > 0)
                {
                    m_FaceMainForm.m_netHandle[i].CloseFindFaceInfo(ref m_findInstance[i]);
                    // Zeroing the slot marks it closed, so it is never closed twice.
                    m_findInstance[i] = 0;
                }
            }
        }

        /// <summary>
        /// Unmanaged buffer that the SDK fills with the find result. GetFaceImage frees the
        /// previous buffer before allocating a new one, so at most one is alive at a time. The last
        /// buffer stays allocated after the call returns.
        /// </summary>
        private IntPtr outFaceInfoPtr = IntPtr.Zero;


        // ユーザ一覧を表示
        //※ダウンロードのときはダウンロード完了するまでモーダルにする
        public void InitView(int ch = -1)
        {
            //コンボの値を簡素化
            initComboBox();

            // The current cursor is saved so it can be restored once the grid has been filled.
            System.Windows.Forms.Cursor bkup = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // The names shown in this load come from this snapshot, not from later changes to the
            // master.
            depMaster = m_FaceMainForm.DEPMaster;
            // A negative channel means "keep the current one". ShowPersons passes m_ch explicitly,
            // which has the same effect.
            if (ch < 0)
            {
                ch = m_ch;
            }

            // Called before the query, so whatever it stores for the channel is visible to the
            // select below.
            m_FaceMainForm.downloadUsers(ch);

            // Clearing the grid also clears the selection, which raises SelectionChanged with no
            // rows selected.
            dgvUsers.Rows.Clear();

            // The left outer join keeps users without a USER_DEP row. Their group columns come
            // back as DBNull, whose ToString() is "", so those users show blank groups.
            string sqlCommand = "select USER.SERIALNO, USER.ID, USER.NAME, USER.SEX, USER.BIRTHDAY, USER.GROUPNAME, " +
                                "USER_DEP.DEP_NAME1, USER_DEP.DEP_NAME2, USER_DEP.DEP_NAME3 " +
                                "from USER left outer join USER_DEP on USER.ID = USER_DEP.USER_ID";

            // Turns a stored group number into its name. Null, "" or a number missing from the
            // master all give "". For example, "7" with no entry 7 becomes a blank cell.
            Func<OrderedDictionary, string, string> getName = (dic, val) =>
            {
                return val != null ? dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "" : "";
            };

            List<SQLiteParameter> sqlParams = new List<SQLiteParameter>();
            // The serial filter is added only when the channel has device info. Otherwise the
            // users of every device in the database are listed.
            if (ch >= 0 && m_FaceMainForm.m_ssi[ch] != null)
            {
                sqlCommand += " where USER.SERIALNO = @SERIALNO";
                sqlParams.Add(new SQLiteParameter("@SERIALNO", m_FaceMainForm.m_ssi[ch].stuDeviceInfo.szSerialNumber));
            }
            // GetData reports its own errors and then returns an empty table, so a failed query
            // leaves the grid empty.
            DataTable userList = GetData(sqlCommand, sqlParams.ToArray());
            for (int i = 0; i < userList.Rows.Count; i++)
            {
                // Values must follow the designer's column order: SERIALNO, Index, ID, UListName,
                // Gender, Birthday, then the three groups. Index is the row position, not a stored
                // value.
                // The row gets its values before it is added: Mono adds a row first and fills it
                // afterwards, and the selection handler already reads the first row in between.
                DataGridViewRow newRow = (DataGridViewRow)dgvUsers.RowTemplate.Clone();
                newRow.CreateCells(dgvUsers, new object[] {
                    userList.Rows[i]["SERIALNO"].ToString(),
                    i,
                    userList.Rows[i]["ID"].ToString(),
                    userList.Rows[i]["NAME"].ToString(),
                    userList.Rows[i]["SEX"].ToString(),
                    userList.Rows[i]["BIRTHDAY"].ToString(),
                    getName(depMaster, userList.Rows[i]["DEP_NAME1"].ToString()),
                    getName(depMaster, userList.Rows[i]["DEP_NAME2"].ToString()),
                    getName(depMaster, userList.Rows[i]["DEP_NAME3"].ToString()),
                });
                // Adding a row can change the selection and so run dgvUsers_SelectionChanged,
                // which loads the face image for that row from the device.
                dgvUsers.Rows.Add(newRow);
            }

            //ウエイト・カーソルを元に戻す
            System.Windows.Forms.Cursor.Current = bkup;

            // Always true here. InitView_CamSel, called at the end, turns the panel and several
            // buttons off again when no camera is listed.
            var enabled = true;

            dgvUsers.Enabled = enabled;

            dateTimePickerBirth.Enabled = enabled;
            textBoxName.Enabled = enabled;
            comboBoxGender.Enabled = enabled;

            addNew.Enabled = enabled;
            // Enabled even when the grid is empty. modify_Click returns at once when there are no
            // rows.
            modify.Enabled = enabled;
            // Deleting needs a selected row: a camera without users leaves the button off.
            delOne.Enabled = enabled && dgvUsers.SelectedRows.Count > 0;

            regUserByCSV.Enabled = enabled;
            saveToCSV.Enabled = enabled;

            DEPAddButton.Enabled = enabled;
            GroupCSVOutButton.Enabled = enabled;
            AddGroupByCSV.Enabled = enabled;
            
            // Runs last so that its disabling of controls overrides the enabling above.
            InitView_CamSel();
        }

        /// <summary>
        /// Rebuilds the camera combo only when a connection flag has changed since the last
        /// rebuild. Otherwise it just disables the editing controls if no camera has ever been
        /// listed.
        /// </summary>
        private void InitView_CamSel()
        {
            int maxCam = Properties.Settings.Default.MaxCam;

            bool diff = false;
            // 接続石CAM選択ドロップダウン
            for (int i = 0; i < maxCam; i++)
            {
                // Only channels below MaxCam are compared. Higher slots of the 24-entry arrays are
                // ignored.
                if(devConnected[i] != m_FaceMainForm.m_devConnected[i])
                {
                    diff = true;
                    break;
                }
            }

            // Nothing changed. An empty combo means no camera is usable, so the panel and the data
            // buttons are turned off. The current selection is left alone.
            if (!diff)
            {
                if (this.upUserSel.Items.Count == 0)
                {
                    this.panel4.Enabled = false;
                    this.saveToCSV.Enabled = false;
                    this.regUserByCSV.Enabled = false;
                    this.addNew.Enabled = false;

                    this.DEPAddButton.Enabled = false;
                    this.GroupCSVOutButton.Enabled = false;
                    this.AddGroupByCSV.Enabled = false;
                }
                return;
            }

            // Clearing the items resets SelectedIndex to -1.
            this.upUserSel.Items.Clear();
            int show_idx = -1;
            int idx = 0;
            for (int i = 0; i < maxCam; i++)
            {
                devConnected[i] = m_FaceMainForm.m_devConnected[i];
                if (m_FaceMainForm.m_devConnected[i])
                {
                    // Label format: one-based channel number, a space, then the configured camera
                    // name. For example, channel 0 named "Gate" becomes "1 Gate".
                    string s = (i + 1).ToString() + ' ' + Properties.Settings.Default.CameraName[i];
                    this.upUserSel.Items.Add(s);
                    // Only positions 0..idx-1 get a channel. For example, with channels 0 and 2
                    // connected, positions 0 and 1 map to channels 0 and 2.
                    cbIndexAry[idx] = i;
                    if (show_idx < 0 && m_FaceMainForm.m_devConnected[i] )
                    {
                        // Ends as 0 when any camera is connected, otherwise -1.
                        show_idx = idx;
                    }
                    idx++;
                }
            }
            // The index was reset to -1 by the Clear above, so setting 0 here raises
            // upUserSel_SelectedIndexChanged, which reloads the grid for the first connected
            // camera.
            this.upUserSel.SelectedIndex = show_idx;

            // The group buttons are not re-enabled here. Only InitView turns them back on.
            this.panel4.Enabled = this.upUserSel.Items.Count > 0;

            this.saveToCSV.Enabled = this.upUserSel.Items.Count > 0;
            this.regUserByCSV.Enabled = this.upUserSel.Items.Count > 0;
            this.addNew.Enabled = this.upUserSel.Items.Count > 0;
        }

        //select文を発行し、結果をdatatableで返す
        private DataTable GetData(string sqlCommand, params SQLiteParameter[] parameters)
        {
            // Returned even when the query fails, so callers get either an empty table or a partly
            // filled one, never null.
            DataTable datatableResult = new DataTable();

            try
            {
                // Uses the main form's shared connection. registUserDEP and deleteDEP instead open
                // their own connections from the settings.
                SQLiteCommand sql_cmd = new SQLiteCommand(sqlCommand, m_FaceMainForm.m_Sql.m_SqlConn);
                // Callers that pass no parameters give an empty array, which adds nothing.
                sql_cmd.Parameters.AddRange(parameters);

                //アダプター
                SQLiteDataAdapter sqladapter = new SQLiteDataAdapter();

                sqladapter.SelectCommand = sql_cmd;

                // Invariant locale, so the table's string comparisons and sorting do not depend on
                // the machine's culture.
                datatableResult.Locale = System.Globalization.CultureInfo.InvariantCulture;
                sqladapter.Fill(datatableResult);
            }
            catch (Exception exp)
            {
                // The error text and stack trace are shown in a message box, and no exception
                // reaches the caller.
                MessageBox.Show(exp.Message + "\r\n" + exp.StackTrace);
            }
            return datatableResult;
        }

        /// <summary>
        /// Puts the row's group names into the three group combos. The cells hold strings because
        /// the grid was filled from getName. Each combo shows the item whose displayed text matches
        /// the name.
        /// </summary>
        public void dgvUsers_SelectionChangedDEP(DataGridViewRow row)
        {            
            DEPcomboBox1.Text = (string)row.Cells["DEP_NAME1"].Value;
            DEPcomboBox2.Text = (string)row.Cells["DEP_NAME2"].Value;
            DEPcomboBox3.Text = (string)row.Cells["DEP_NAME3"].Value;
        }

        private void dgvUsers_SelectionChanged(object sender, EventArgs e)
        {            
            // With no row selected, neither modify nor delete has a target.
            if (dgvUsers.SelectedRows.Count <= 0)
            {
                modify.Enabled = false;
                delOne.Enabled = false;
                return;
            }
            modify.Enabled = true;
            delOne.Enabled = true;

            DataGridViewRow row = dgvUsers.SelectedRows[0];

            // Same value as the Index column, because rows are added in query order with their
            // position as the index.
            label_Index.Text = row.Index.ToString();

            if (row.Cells["ID"].Value != null)
            {
                string id = row.Cells["ID"].Value.ToString();
                // Any ID containing "AUTOCODE_" is shown as blank, matching how
                // dgvUsers_CellFormatting blanks it in the grid.
                if (id.IndexOf("AUTOCODE_") >= 0)
                {
                    id = "";
                }
                textBoxID.Text = id;
            }
            else
            {
                textBoxID.Text = "";
            }
            if (row.Cells["UListName"].Value != null)
            {
                textBoxName.Text = row.Cells["UListName"].Value.ToString();
            }
            else
            {
                textBoxName.Text = "";
            }
            if (row.Cells["Gender"].Value != null)
            {
                // Compared in lower case, so "Female" selects index 1. Any value other than male
                // or female falls back to index 0.
                string s = row.Cells["Gender"].Value.ToString().ToLower();
                if (s == "male")
                {
                    comboBoxGender.SelectedIndex = 0;
                }
                else if (s == "female")
                {
                    comboBoxGender.SelectedIndex = 1;
                }
                else
                {
                    comboBoxGender.SelectedIndex = 0;
                }
            }
            else
            {
                comboBoxGender.SelectedIndex = 0;
            }
            if (row.Cells["Birthday"].Value != null)
            {
                // The cell holds the BIRTHDAY text exactly as stored, parsed with the current
                // culture.
                dateTimePickerBirth.Value = DateTime.Parse(row.Cells["Birthday"].Value.ToString());
            }
            else
            {
                dateTimePickerBirth.Value = DateTime.Now;
            }
            
            Image faceImage = null;
            if (pictureBox1.Image != null)
            {
                // The old image is disposed before being replaced, so its GDI resources are
                // released.
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }

            // The hidden serial column decides which device to ask for the face image.
            string serialno = row.Cells["SERIALNO"].Value.ToString();
            if (string.IsNullOrEmpty(serialno)) {
                faceImage = null;
            } else {
                // A negative result means the serial belongs to no current channel, so no image is
                // fetched.
                int ch = m_FaceMainForm.serialNo2ch(serialno);
                if (ch >= 0) {
                    // Passing null as the file means nothing is saved and GetFaceImage deletes its
                    // temporary image file.
                    faceImage = GetFaceImage(ch, dgvUsers["ID", row.Index].Value.ToString(), null);
                } else {
                    faceImage = null;
                }
            }
            
            if (faceImage == null)
            {
                // Relative path, resolved against the working directory. Used when there is no
                // serial, no channel or no image.
                faceImage = new Bitmap("image\\noimage.png");
            }

            // The group combos are updated before the image is shown.
            dgvUsers_SelectionChangedDEP(row);

            pictureBox1.Image = faceImage;
        }

        //登録写真出力ダイアログ

        public Image GetFaceImage(int ch, string id, string afile)
        {
            // Opens a search on the channel, looks the person up by ID in group 1, reads the first
            // result's first face token, and has the SDK write that face to a temporary file. The
            // image is loaded into memory from that file. If afile ends in ".jpg", the face is
            // also saved there as JPEG. The search handle is closed in finally. Each SDK call that
            // fails, or returns zero or an error code, ends the method with null.
            Image dispfaceImage = null;

            try
            {
                // Opens a search instance and stores its handle in this channel's slot. Every
                // later call in this method uses that handle.
                if (m_FaceMainForm.m_netHandle[ch].PreFindFaceInfo(ref m_findInstance[ch]))
                {
                    // 顔情報を検索
                    STU_FACE_INFO_FIND_IN_PARAM findInputData = new STU_FACE_INFO_FIND_IN_PARAM();
                    STU_FACE_INFO_FIND_OUT_PARAM findOutputData = new STU_FACE_INFO_FIND_OUT_PARAM();
                    findInputData.nFindInstance = m_findInstance[ch];
                    // The condition searches by ID only, within group 1.
                    findInputData.nGroupID = 1;
                    findInputData.condition = new STU_FACE_INFO_FIND_CONDITION();
                    findInputData.condition.szID = id;
                    findInputData.condition.bEnable = true;
                    findInputData.condition.nPersonID = UInt32.MaxValue;
                    findInputData.condition.emSexType = EM_SEX_TYPE.Unknown;
               

                    if (m_FaceMainForm.m_netHandle[ch].StartFindFaceInfo(ref findInputData, ref findOutputData))
                    {
                        // 検索人数を取得
                        UInt32 person_count  = 0;
                        // Failure to read the count gives null.
                        if (!m_FaceMainForm.m_netHandle[ch].GetPersonCount(m_findInstance[ch], ref person_count)) {
                            return null;
                        }
                        //検索人数がゼロなら画像は無いのでそのままnull
                        if (person_count <= 0)
                        {
                            return null;
                        }

                        // 検索結果を取得

                        int face_count = -1;    // 画像数
                        // A person with no face images has nothing to show, so the method returns
                        // null.
                        if (!m_FaceMainForm.m_netHandle[ch].GetFaceCount(m_findInstance[ch], ref face_count))
                        {
                            return null;
                        }
                        if (face_count <= 0)
                        {
                            return null;
                        }

                        STU_FACE_INFO_FIND_RESULT_IN_PARAM findResultInputData = new STU_FACE_INFO_FIND_RESULT_IN_PARAM();
                        STU_FACE_INFO_FIND_RESULT_OUT_PARAM findResultOutputData = new STU_FACE_INFO_FIND_RESULT_OUT_PARAM();
                        findResultInputData.nFindInstance = m_findInstance[ch];
                        // The request asks for all persons found, but only the first result is
                        // read below.
                        findResultInputData.nCount = (ushort)person_count;
                        findResultInputData.nOffset = 0;
                        findResultInputData.bEncSend = false;
                        int outSize = Marshal.SizeOf(typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));

                        // Frees the buffer from the previous call before allocating a new one, so
                        // repeated selections do not pile up unmanaged memory.
                        if (outFaceInfoPtr != IntPtr.Zero) { Marshal.FreeHGlobal(outFaceInfoPtr); }
                        outFaceInfoPtr = Marshal.AllocHGlobal(outSize);
                        Marshal.StructureToPtr(findResultOutputData, outFaceInfoPtr, true);


                        // The SDK writes into the unmanaged buffer, which is copied back to the
                        // struct on the next line.
                        if (!m_FaceMainForm.m_netHandle[ch].GetFaceInfoFindResult(ref findResultInputData, outFaceInfoPtr))
                        {
                            return null;
                        }
                        findResultOutputData = (STU_FACE_INFO_FIND_RESULT_OUT_PARAM)Marshal.PtrToStructure(outFaceInfoPtr, typeof(STU_FACE_INFO_FIND_RESULT_OUT_PARAM));
                        // Stops when the device reported an error, when no person came back, or
                        // when the first person has no face images.
                        if (findResultOutputData.nError != 0 || findResultOutputData.nPersonFaceInfoArrSize <= 0 || findResultOutputData.stPersonFaceInfoArr[0].nFaceImageCount <= 0)
                        {
                            return null;
                        }
                        m_curPersonInfo = findResultOutputData.stPersonFaceInfoArr[0].stPersonInfo;

                        // 最初の顔情報の顔画像情報を取得
                        STU_FACE_IMAGE_INFO_GET_IN_PARAM faceImageInfoInData = new STU_FACE_IMAGE_INFO_GET_IN_PARAM();
                        faceImageInfoInData.nFindInstance = m_findInstance[ch];
                        // The image-info request is tied to the first result's person ID.
                        faceImageInfoInData.nPersonID = findResultOutputData.stPersonFaceInfoArr[0].stPersonInfo.nPersonID;
                        faceImageInfoInData.bEncSend = false;

                        STU_FACE_IMAGE_INFO_GET_OUT_PARAM faceImageInfoOutData = new STU_FACE_IMAGE_INFO_GET_OUT_PARAM();
                        if (!m_FaceMainForm.m_netHandle[ch].GetFaceImageInfo(ref faceImageInfoInData, ref faceImageInfoOutData))
                        {
                            return null;
                        }
                        if (faceImageInfoOutData.nError != 0 || faceImageInfoOutData.nFaceImageCount <= 0)
                        {
                            return null;
                        }
                        // Only the first face token is used, so persons with several faces show
                        // and export their first one.
                        string token = faceImageInfoOutData.stFaceImageInfoArr[0].szFaceToken;

                        STU_FACE_IMAGE_GET_IN_PARAM faceImageInData = new STU_FACE_IMAGE_GET_IN_PARAM();
                        STU_FACE_IMAGE_GET_OUT_PARAM faceImageOutData = new STU_FACE_IMAGE_GET_OUT_PARAM();
                        faceImageInData.nFindInstance = m_findInstance[ch];
                        faceImageInData.szFaceToken = token;
                        // Relative path for the SDK's output. It is overwritten on each call.
                        faceImageInData.szImageFile = "Image\\temp.png";
                        if (!m_FaceMainForm.m_netHandle[ch].GetFaceImage(ref faceImageInData, ref faceImageOutData))
                        {
                            return null;
                        }
                        // The call can succeed but still report an error code, which also means no
                        // image.
                        if (faceImageOutData.nError != 0)
                        {
                            return null;
                        }
                        // The image reads its stream for as long as it lives, so it gets a copy in
                        // memory and the file is closed (and may be deleted below).
                        dispfaceImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(faceImageOutData.szImageFile)));

                        // Path.GetExtension is case-sensitive here: "a.JPG" gives ".JPG", which
                        // matches no case. A null afile gives null, which matches nothing.
                        string extension = Path.GetExtension(afile);

                        switch (extension)
                        {
                            case ".jpg":
                                // Encodes a copy as JPEG into afile, leaving the returned image
                                // untouched. For example, the CSV export passes
                                // "<folder>\<id>.jpg".
                                Bitmap temp = new Bitmap(dispfaceImage);
                                temp.Save(afile,System.Drawing.Imaging.ImageFormat.Jpeg);
                                temp.Dispose();
                                break;
                            case ".gif":
                                break;
                            case ".tif":
                                break;
                            case ".png":
                                break;
                        }

                        // The temporary file is removed only when no output path was given.
                        // Otherwise it stays until the next call overwrites it.
                        if (string.IsNullOrEmpty(afile))
                            System.IO.File.Delete(faceImageInData.szImageFile);
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Errors such as an unwritable afile folder are shown in a message box rather than
                // thrown.
                MessageBox.Show(exp.Message + "\r\n" + exp.StackTrace);
            }
            finally
            {
                // Runs on every path, including a failed PreFindFaceInfo. Resetting the slot to 0
                // keeps the finalizer from closing it again.
                m_FaceMainForm.m_netHandle[ch].CloseFindFaceInfo(ref m_findInstance[ch]);
                m_findInstance[ch] = 0;
                // This substitution only changes the value returned at the end. Each earlier
                // "return null" inside the try has already fixed its result before the finally
                // runs, so callers still get null on those paths and must handle both null and the
                // blank image. The blank is a copy of the main form's, so the caller owns it and
                // may dispose it like any other image returned.
                if (dispfaceImage == null)
                {
                    dispfaceImage = new Bitmap(m_FaceMainForm.imageBlank);
                }
            }

            return dispfaceImage;
        }

        //DEPの表示用のテキストボックス等からID値とNAMEを取得する為の関数
        public string getSelectedDEPNo(ComboBox c)
        {
            // No selection gives "". The blank item added by initComboBox also gives "", because
            // its number is empty.
            if (c.SelectedItem == null)
            {
                return "";
            }
            else
            {
                // The cast relies on initComboBox having replaced the designer's placeholder items
                // with DEPMasterVo entries.
                return ((DEPMasterVo)c.SelectedItem).no;
            }
        }

        // ユーザー一覧を表示する
        public void ShowPersons()
        {
            // Reloads the current channel through the full InitView path, including the camera
            // combo check.
            InitView(m_ch);
        }

        //add


        private void addNew_Click(object sender, EventArgs e)
        {
            // Adding needs a selected camera, whose channel the dialog registers into.
            if (this.upUserSel.SelectedIndex < 0)
            {
                return;
            }
            int ch = cbIndexAry[this.upUserSel.SelectedIndex];
            if (ch < 0)
            {
                return;
            }

            // The dialog adds one person to this channel through its network handle. The grid is
            // reloaded only if it returns OK.
            FormAddPerson dlg = new FormAddPerson( m_FaceMainForm, ch, 1, m_FaceMainForm.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_SINGLE);
            DialogResult ret = dlg.ShowDialog();
            if (ret == DialogResult.OK)
            {
                ShowPersons();
                
                //追加したユーザを選択状態にする
                if (dgvUsers.Rows.Count > 1)
                {
                    // Mono keeps the old row selected too, so the selection is cleared first.
                    dgvUsers.ClearSelection();
                    dgvUsers.Rows[this.dgvUsers.Rows.Count - 1].Selected = true;
                }

                //現在表示されているのはスクロールしなくても最終行が見えているか
                int i = this.dgvUsers.Rows.Count - 2 - this.dgvUsers.Rows.GetLastRow(DataGridViewElementStates.Displayed);

                // A negative result, such as 50 - 2 - 49 = -1 when the last row is already
                // visible, becomes 0.
                if (i < 0)
                {
                    i = 0;
                }
                // Scrolling is skipped when the grid is empty.
                if (this.dgvUsers.Rows.Count > 0)
                {
                    this.dgvUsers.FirstDisplayedScrollingRowIndex = i;
                }
            }
            else if (ret == DialogResult.Abort)
            {
                // The job failed: the terminal's error is shown, as the log screen's registration does.
                MessageBox.Show("登録できませんでした。Error=" + FaceRecogMgr.NetHandle.GetErrInfo(dlg.lastError), "ユーザ登録");
            }
            // Disposed only after lastError has been read in the Abort branch.
            dlg.Dispose();
        }


        /// <summary>
        /// Sends the selected user's ID with the panel's name, gender and birthday, plus the face
        /// exported to a JPEG file, to a BatchJob as USER_MODIFY. After OK it saves the group
        /// combos to USER_DEP, reloads the grid and reselects the same row position.
        /// </summary>
        private void modify_Click(object sender, EventArgs e)
        {
            // 一括修正
          
                if (dgvUsers.Rows.Count < 1)
                {
                    return;
                }
                // 単独時問題なし
                    if (dgvUsers.SelectedRows.Count < 1)
                    {
                        // Selecting the first row also runs dgvUsers_SelectionChanged, which
                        // overwrites the panel with that row's values.
                        dgvUsers.Rows[0].Selected = true;
                    }
                // 複数時は複数の選択状態解除
                    while (dgvUsers.SelectedRows != null && dgvUsers.SelectedRows.Count > 1)
                    {
                        // The grid is single-select in the designer. This loop still keeps only
                        // the first selected row.
                        dgvUsers.SelectedRows[1].Selected = false;
                    }

                BatchJob dlg = new BatchJob(m_FaceMainForm);
                dlg.InitJob(BatchJob.EXEC_JOB.USER_MODIFY, "ユーザの一括修正");
                DataGridViewRow row = dgvUsers.SelectedRows[0];

                // Index 0 (male) and any unselected state map to Male; only index 1 maps to
                // Female.
                EM_SEX_TYPE gender = comboBoxGender.SelectedIndex == 0 ? EM_SEX_TYPE.Male : EM_SEX_TYPE.Female; //male female
            
                // The face is exported to this fixed path. The folder must exist, or GetFaceImage
                // reports the save error and no file is written.
                string saveDir = @"C:\D-Scope";
                string saveFile = "userFace.jpg";
                string path = saveDir + "\\" + saveFile;

                string serialno = row.Cells["SERIALNO"].Value.ToString();
                int ch = m_FaceMainForm.serialNo2ch(serialno);
                if (ch >= 0) {
                    // Only the JPEG file written to path is used. The image returned is ignored
                    // here.
                    GetFaceImage(ch, dgvUsers["ID", row.Index].Value.ToString(), path);
                }
                // Passes both the bare file name and the full path of the exported face.
                dlg.User_Params(
                row.Cells["ID"].Value.ToString(),
                textBoxName.Text,
                EM_DOOR_PERSON_TYPE.Visit,
                gender,
                dateTimePickerBirth.Value,
                saveFile,
                path);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
             
                // Group changes are saved only when the job returns OK. The combos are read here,
                // so they must still reflect the edited row.
                updatePersonDEP(row);
                // The index is read before the reload, which rebuilds all rows.
                int selected = dgvUsers.SelectedRows[0].Index;
                ShowPersons();
                dgvUsers.ClearSelection();
                // Reselects by position, which is the same user only while the query returns rows
                // in the same order.
                dgvUsers.Rows[selected].Selected = true;
            }

            //画像を出力してるので終わったら消す
            File.Delete(path);
        }

        //選択中のユーザの所属先をコンボの値で更新する
        public void updatePersonDEP(DataGridViewRow row)
        {
            // Group numbers come from the combo selections, with "" for no selection or the blank
            // item.
            string DEPCode1 = getSelectedDEPNo(DEPcomboBox1);
            string DEPCode2 = getSelectedDEPNo(DEPcomboBox2);
            string DEPCode3 = getSelectedDEPNo(DEPcomboBox3);

            List<SQLiteParameter> parameters = new List<SQLiteParameter>();

            //3つのDEPボックスがブランクだったら完全に未所属と判断する
            if (DEPcomboBox1.Text == "" || (DEPcomboBox2.Text == "" && DEPcomboBox3.Text != ""))
            {
                // Group 1 empty, or group 2 empty while group 3 is set, clears all three. For
                // example, ("", B, C) and (A, "", C) both become ("", "", ""), while (A, B, "") is
                // kept.
                DEPCode1 = "";
                DEPCode2 = "";
                DEPCode3 = "";
            }

            // Parameter names match the placeholders in registUserDEP's insert and update
            // statements.
            parameters.Add(new SQLiteParameter("@DEP_NAME1", DEPCode1));
            parameters.Add(new SQLiteParameter("@DEP_NAME2", DEPCode2));
            parameters.Add(new SQLiteParameter("@DEP_NAME3", DEPCode3));

            // registUserDEP stores the serial number of channel m_ch, not of the row's own device.
            registUserDEP(row.Cells["ID"].Value.ToString(), parameters);
        }

        /// <summary>
        /// Opens its own connection to the database file at DataPath + DataSource. The two are
        /// joined without a separator, so DataPath must end with one.
        /// </summary>
        public void deleteDEP(string id )
        {
            //系情報ファイルから設定情報を取得
            string DataSource = Properties.Settings.Default.DataSource;
            string DataPath = Properties.Settings.Default.DataPath;

            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = DataPath + DataSource;

            using (SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString))
            {
                connection.Open();
                using (SQLiteCommand command = connection.CreateCommand())
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {

                    // Removes the group rows for this ID on every device, since there is no serial
                    // filter.
                    string sql = "delete from USER_DEP where " +
                        "USER_ID = @USER_ID";

                    command.CommandText = sql;
                    command.Parameters.Add(new SQLiteParameter("@USER_ID", id));
                    command.ExecuteNonQuery();
                    // Commits the single delete as one transaction.
                    transaction.Commit();
                }
                connection.Close();
            }
        }

        //delete
        private void delOne_Click(object sender, EventArgs e)
        {
            
            // The name in the confirmation comes from the panel's text box, which the user may
            // have edited, not from the grid row.
            string name = textBoxName.Text;

            if (MessageBox.Show("「" + name + "」さんを削除しますか？", "ユーザを削除", MessageBoxButtons.OKCancel) != DialogResult.OK)
            {
                return;
            }
            BatchJob dlg = new BatchJob( m_FaceMainForm);
            dlg.InitJob(BatchJob.EXEC_JOB.USER_DELETE, "ユーザの一括削除");
            // The button is enabled only with a selection, so a selected row exists here.
            DataGridViewRow row = dgvUsers.SelectedRows[0];

            // Scroll position and row index are saved because ShowPersons rebuilds the grid.
            int curP = dgvUsers.FirstDisplayedScrollingRowIndex;
            int curI = row.Index;

            // Deletion is keyed by ID. The other parameters are placeholders.
            dlg.User_Params(
                row.Cells["ID"].Value.ToString(),
                "",
                EM_DOOR_PERSON_TYPE.Unknown,
                EM_SEX_TYPE.Unknown,
                new DateTime(),
                "",
                "");

            string id = row.Cells["ID"].Value.ToString();

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The group row goes only with a person the job deleted.
                deleteDEP(id);
                ShowPersons();

                //表示位置、削除対象が次の行、で選択状態を再現する
                if (curI >= dgvUsers.Rows.Count) curI--;
                if (curI >= 0) { 
                    dgvUsers.ClearSelection();
                    // If the deleted row was last, the index moves back one. For example, with 10
                    // rows, deleting index 9 reselects index 8. Deleting the only row gives -1 and
                    // skips the reselection.
                    dgvUsers.Rows[curI].Selected = true;

                    // Restores the earlier scroll position so the list does not jump.
                    dgvUsers.FirstDisplayedScrollingRowIndex = curP;
                }
            }
        }


        //refreshする
        private void refreshPersonList_Click(object sender, EventArgs e)
        {

            // The grid is reloaded and the same row position reselected. When the list has shrunk
            // below that position, nothing is selected.
            int selected = 0;
            if (dgvUsers.SelectedRows.Count > 0)
            {
                selected = dgvUsers.SelectedRows[0].Index;
            }
            ShowPersons();

            if(selected < dgvUsers.Rows.Count) { 
                dgvUsers.ClearSelection();
                dgvUsers.Rows[selected].Selected = true;
            }
        }

        //name check
        //同じ名前がおらんかチェックする
        public bool CheckNameSuffix(int ch, string name, ref string newName)
        {
            // Uses the channel's current search handle as it is. This method neither opens nor
            // closes it.
            STU_PERSON_NAME_CHECK_IN_PARAM suffixInData = new STU_PERSON_NAME_CHECK_IN_PARAM();
            suffixInData.nFindInstance = m_findInstance[ch];
            suffixInData.szName = name;
            STU_PERSON_NAME_CHECK_OUT_PARAM suffixOutData = new STU_PERSON_NAME_CHECK_OUT_PARAM();

            m_FaceMainForm.m_netHandle[ch].CheckPersonNameSuffix(ref suffixInData, ref suffixOutData);

            // A suffix of 0 keeps the name and returns false. Any other suffix is appended: "Taro"
            // with 2 becomes "Taro2", and with -1 becomes "Taro-1", and true is returned.
            if (suffixOutData.nSuffix == 0)
            {
                //0だったら同姓同名の登録者は存在しない
                newName = name;
                return false;
            }
            else
            {
                //1以上もしくは-1（入力をミスった場合）
                newName = name + suffixOutData.nSuffix.ToString();
                return true;
            }
        }

        //グリッドビュー上の文字列値を変更
        private void dgvUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Changes only what is displayed. Cell values stay as loaded, so the selection handler
            // and CSV code still see raw IDs and gender strings.
            var grid = (DataGridView)sender;
            if (grid.Columns[e.ColumnIndex].Name == "ID")
            {
                // Same rule as the ID text box: IDs containing "AUTOCODE_" display blank.
                if (e.Value.ToString().IndexOf("AUTOCODE_") >= 0)
                {
                    e.Value = "";
                }
            }
            else if (grid.Columns[e.ColumnIndex].Name == "Gender")
            {
                // Compared case-sensitively here, unlike dgvUsers_SelectionChanged. A stored
                // "Male" shows blank in the grid but still selects index 0 in the panel.
                if (e.Value.ToString() == "male")
                {
                    e.Value = "男";
                }
                else if (e.Value.ToString() == "female")
                {
                    e.Value = "女";
                }
                else
                {
                    e.Value = "";
                }
            }
        }


        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // Any edit in the panel re-enables modify. Filling the panel in
            // dgvUsers_SelectionChanged also triggers these handlers.
            modify.Enabled = true;
        }

        private void comboBoxGender_SelectedIndexChanged(object sender, EventArgs e)
        {
            modify.Enabled = true;
        }

        private void dateTimePickerBirth_ValueChanged(object sender, EventArgs e)
        {
            modify.Enabled = true;
        }

        private void textBoxGroup_TextChanged(object sender, EventArgs e)
        {
            modify.Enabled = true;
        }

        //ユーザに対して所属先を登録する処理

        //idに対して所属先テーブルから紐づく情報を書き換えするメソッド
        //引数１：id
        //引数２：update用の引数１列名、２値DEF-CODEを
        public void registUserDEP(string id,List<SQLiteParameter> parameters)
        {
            // The channel comes from m_ch, not from the user's own row. Its serial is stored with
            // the group row.
            int ch = m_ch;
            string serialno;

            serialno = m_FaceMainForm.m_ssi[ch].stuDeviceInfo.szSerialNumber;

            // Set when a USER_DEP row already exists for the ID. It chooses between update and
            // insert.
            bool existsUSERDEP = false;

            //系情報ファイルから設定情報を取得
            string DataSource = Properties.Settings.Default.DataSource;
            string DataPath = Properties.Settings.Default.DataPath;

            // Opens a separate connection from the settings path instead of the main form's shared
            // connection.
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = DataPath + DataSource;

            using (SQLiteConnection connection = new SQLiteConnection(builder.ConnectionString))
            {
                connection.Open();

                //ユーザ所属先テーブルに登録済みか確認する
                using (SQLiteCommand command = connection.CreateCommand())
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    // Looks for an existing group row under any serial number.
                    string sql_name = "select * from USER_DEP where USER_ID = @USER_ID";
                    command.CommandText = sql_name;

                    command.Parameters.Add(new SQLiteParameter("@USER_ID", id));
                    using (SQLiteDataReader reader = command.ExecuteReader())
                    {

                        // One row is enough to switch to an update.
                        while (reader.Read())
                        {
                            existsUSERDEP = true;
                            break;
                        }
                    }
                }

                using (SQLiteCommand command = connection.CreateCommand())
                using (SQLiteTransaction transaction = connection.BeginTransaction())
                {
                    string sql_name;

                    // The update rewrites every row with this USER_ID, including its serial, so
                    // one user keeps its groups under the current channel's serial.
                    if (existsUSERDEP)
                    {
                        //既にユーザ所属先テーブルがあったら更新する処理にする
                        sql_name = @"
								update 
									USER_DEP
								set 
									SERIALNO = @SERIALNO
									, USER_ID = @USER_ID
									, DEP_NAME1 = @DEP_NAME1
									, DEP_NAME2 = @DEP_NAME2
									, DEP_NAME3 = @DEP_NAME3
								where
									USER_ID = @USER_ID
								";
                    }
                    else
                    {
                        //ユーザ所属先テーブルが0件だったら新規登録にする
                        sql_name = @"
								insert into USER_DEP (
									SERIALNO
									, USER_ID
									, DEP_NAME1
									, DEP_NAME2
									, DEP_NAME3
								) values (
									@SERIALNO
									, @USER_ID
									, @DEP_NAME1
									, @DEP_NAME2
									, @DEP_NAME3
								)
							";
                    }

                    command.CommandText = sql_name;

                    // @SERIALNO and @USER_ID are added here. The three @DEP_NAME values come from
                    // the caller's list.
                    command.Parameters.Add(new SQLiteParameter("@SERIALNO", serialno));
                    command.Parameters.Add(new SQLiteParameter("@USER_ID", id));
                    foreach (SQLiteParameter p in parameters)
                        command.Parameters.Add(p);
                    command.ExecuteNonQuery();
                    // Commits the single insert or update.
                    transaction.Commit();
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Writes the selected camera's users to a timestamped Shift_JIS CSV in a chosen folder,
        /// and exports each user's face as "&lt;id&gt;.jpg" next to it. Each row has the same 19
        /// columns as the header line, with most device-only fields left blank or set to fixed
        /// values.
        /// </summary>
        private void saveToCSV_Click(object sender, EventArgs e)
        {
            // カメラの選択状態
            if(this.upUserSel.SelectedIndex < 0)
            {
                MessageBox.Show("カメラを選択してください。", "一覧をCSV出力");
                return;
            }
            // 状態
            int ch = cbIndexAry[this.upUserSel.SelectedIndex];
            // Serial of the selected camera. Only rows from this serial are exported.
            String serialno = null;
            if (ch >= 0)
            {
                serialno = m_FaceMainForm.m_ssi[ch].stuDeviceInfo.szSerialNumber;
            }
            // Channels outside 0..MaxCam-1 are treated as not connected.
            if (ch < 0 || ch >= Properties.Settings.Default.MaxCam)
            {
                MessageBox.Show("カメラが接続されていません。");
                return;
            }
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // ダイアログの説明文を設定
            fbd.Description = "保存先のフォルダを指定してください。";
            // 新しいフォルダを作成するボタンを表示する
            fbd.ShowNewFolderButton = true;

            // ダイアログを表示し、戻り値が [OK] 以外なら終了する
            if (fbd.ShowDialog(this) != DialogResult.OK)
            {
                // 保存場所を指定しないで決定したら終了する
                return;
            }
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Visible = true;
            label_state.Visible = true;
            Cursor.Current = Cursors.WaitCursor;
            // The timestamp has one-second resolution, and the writer does not append, so two
            // exports in the same second write to the same file name.
            string filePath = System.IO.Path.Combine(fbd.SelectedPath, "PersonelInformation_" + DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".csv");
            try
            {
                //************************************************************
                //CSVを書き出す際に必要な処理

                //SQlite上の全表示の処理
                string commandtext = "select * from USER";

                //ユーザーデータテーブル取得
                DataTable userList = GetData(commandtext);

                //CSV保存先のファイルのパス
                StreamWriter writer_csv;

                //CSV保存する際の文字タイプの指定
                writer_csv = new StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("shift_jis"));

                //CSVに書き込む処理

                // １行目は項目名
                writer_csv.Write("個人ID,IDタイプ,登録者タイプ,名前,性別,生年月日,権限グループ名,カード番号,カード番号有効期間,部門,国,県,市,顔写真1,特徴値1,顔写真2,特徴値2,顔写真3,特徴値3" + "\n");

                //２行目から実出力
                progressBar1.Maximum = userList.Rows.Count;
                // Iterates over all users of every device and skips the ones from other serials.
                // The progress maximum therefore counts all users.
                for (int index = 0; index < userList.Rows.Count; index++)
                {
                    if (serialno != userList.Rows[index]["SERIALNO"].ToString()) continue;
                    //データベースの並び順に沿って、空の文字（存在しない項目）を配置して、csvに書き込ませる
                    // ID

                    string id = userList.Rows[index]["ID"].ToString();
                    // Values are written without quoting, so a comma inside a stored value adds a
                    // column.
                    writer_csv.Write(id + ",");

                    // IDタイプ 2021.12.22改訂版では不要になったので空を入れてます
                    writer_csv.Write("" + ",");

                    // 登録者タイプ
                    writer_csv.Write(userList.Rows[index]["TYPE"].ToString() + ",");

                    //名前
                    writer_csv.Write(userList.Rows[index]["NAME"].ToString() + ",");

                    //性別
                    string sex = userList.Rows[index]["SEX"].ToString();
                    writer_csv.Write(sex + ",");

                    //生年月日
                    writer_csv.Write(userList.Rows[index]["BIRTHDAY"].ToString() + ",");

                    //権限グループ名
                    writer_csv.Write("undefined" + ",");

                    //カード番号
                    writer_csv.Write("" + ",");

                    //カード番号有効期間
                    writer_csv.Write("2000/1/1-2037/12/31" + ",");

                        //部門 	国　          県	         市
                        writer_csv.Write("" + ",");
                        writer_csv.Write("" + ",");
                        writer_csv.Write("" + ",");
                        writer_csv.Write("" + ",");

                    //顔写真保存場所
                    string photopath = System.IO.Path.Combine(fbd.SelectedPath, id + ".jpg");
                    // Writes the face as JPEG into the chosen folder. The returned image, or null,
                    // is disposed at once because only the file is needed.
                    GetFaceImage(ch, id, photopath)?.Dispose();
                    // The photo file name is written even when no image could be exported.
                    writer_csv.Write(id + ".jpg" + ",");

                    //特徴値 顔写真コードの三連続コンマ区切り
                    writer_csv.Write("" + ",");
                    writer_csv.Write("" + ",");
                    writer_csv.Write("" + ",");
                    writer_csv.Write("" + ",");
                    //最後にCSVに書き込む
                    writer_csv.Write("\n");

                        // The bar gets the 0-based index and the label the 1-based count. For
                        // example, the last of 5 rows sets the bar to 4 and the label to "5/5".
                        progressBar1.Value = index;
                        label_state.Text = (index+1) + "/" + userList.Rows.Count;
                        label_state.Refresh();
                    }
                //保存終了
                writer_csv.Close();
            } finally
            {
                // Restores the cursor and fills the bar even if writing fails. The success message
                // and hiding the bar happen only when no exception occurred.
                Cursor.Current = Cursors.Default;
                progressBar1.Value = progressBar1.Maximum;
            }
            MessageBox.Show(filePath + "に保存しました。", "ユーザ一覧の保存");
            progressBar1.Visible = false;
            label_state.Visible = false;

        }

        /// <summary>
        /// Checks that the chosen folder has a CSV with at least a header line, then hands the file
        /// path to a BatchJob as USER_ADD_MULTI. The grid is reloaded whatever the job's result.
        /// </summary>
        private void regUserByCSV_Click(object sender, EventArgs e)
        {
            //登録するフォルダを選択
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // ダイアログの説明文を設定
            fbd.Description = "一括登録する画像・CSVのフォルダを指定してください。";
            // 新しいフォルダを作成するボタンを表示しない
            fbd.ShowNewFolderButton = false;

            // ダイアログを表示し、戻り値が [OK] 以外なら終了する
            if (fbd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }

            String csvfilename = null;
            // Only the top folder is searched. With several CSV files, the first entry in the
            // order GetFiles returns is used.
            string[] filesCsv = Directory.GetFiles(fbd.SelectedPath, "*.csv");

            if (filesCsv != null && filesCsv.Length > 0)
            {
                //csvファイルが複数存在してたら１個目のファイル使ってる
                csvfilename = filesCsv[0];
            } else
            {
                MessageBox.Show("CSVファイルがありません。ユーザの画像と一覧表のCSVをひとつのフォルダに配置してください。", "一括登録");
                return;
            }

            StreamReader sr = new StreamReader(csvfilename, System.Text.Encoding.GetEncoding("shift_jis"));

            string currentLine;

            // 項目名の行を調べる
            currentLine = sr.ReadLine();
            // An empty file gives no line and is refused below.
            var values = currentLine?.Split(',');
            if (values == null || values.Length == 0)
            {
                MessageBox.Show("CSVファイルからユーザ情報を読み込めません。", "一括登録");
                sr.Close();
                return;
            }
            // Only the header line is read here. The batch job reads the file itself.
            sr.Close();

            BatchJob dlg = new BatchJob(m_FaceMainForm);
            dlg.InitJob(BatchJob.EXEC_JOB.USER_ADD_MULTI, "ユーザをCSVから一括登録");
            dlg.User_Add_Multi_Params(csvfilename);
            // The dialog's result is not checked, so the reload below runs after both success and
            // cancel.
            dlg.ShowDialog();

            ShowPersons();

        }

        private void dgvUsers_KeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick does nothing while the delete button is disabled, so Delete without a
            // selection deletes nothing.
            if (e.KeyCode == Keys.Delete)
            {
                delOne.PerformClick();
            }
        }

        private void upUserSel_SelectedIndexChanged(object sender, EventArgs e)
        { 
            // -1 occurs while the combo is being rebuilt or has no items.
            if (this.upUserSel.SelectedIndex < 0)
                return;
            // Position to channel through cbIndexAry, which InitView_CamSel filled for the current
            // items.
            int ch = cbIndexAry[this.upUserSel.SelectedIndex];
            if (ch < 0)
                return;
            
            // Clears the panel so nothing from the previous camera's user remains.
            pictureBox1.Image = null;
            label_Index.Text = "";
            textBoxID.Text = "";
            textBoxName.Text = "";
            comboBoxGender.Text = "";
            dateTimePickerBirth.Text = "";
            // The new channel is stored before loading, so later ShowPersons calls and
            // registUserDEP use it.
            m_ch = ch;
            // Same load as InitView, but without the combo refresh, the enabling of controls or
            // the camera check. Group names come from the live master instead of the depMaster
            // snapshot.
            m_FaceMainForm.downloadUsers(ch);

            dgvUsers.Rows.Clear();


            string sqlCommand = "select USER.SERIALNO, USER.ID, USER.NAME, USER.SEX, USER.BIRTHDAY, USER.GROUPNAME, " +
                                "USER_DEP.DEP_NAME1, USER_DEP.DEP_NAME2, USER_DEP.DEP_NAME3 " +
                                "from USER left outer join USER_DEP on USER.ID = USER_DEP.USER_ID";

            Func<OrderedDictionary, string, string> getName = (dic, val) =>
            {
                return val != null ? dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "" : "";
            };

            List<SQLiteParameter> sqlParams = new List<SQLiteParameter>();
            // ch is non-negative here. The filter is still skipped when the channel has no device
            // info.
            if (ch >= 0 && m_FaceMainForm.m_ssi[ch] != null)
            {
                sqlCommand += " where USER.SERIALNO = @SERIALNO";
                sqlParams.Add(new SQLiteParameter("@SERIALNO", m_FaceMainForm.m_ssi[ch].stuDeviceInfo.szSerialNumber));
            }
            DataTable userList = GetData(sqlCommand, sqlParams.ToArray());
            for (int i = 0; i < userList.Rows.Count; i++)
            {
                // The row gets its values before it is added: Mono adds a row first and fills it
                // afterwards, and the selection handler already reads the first row in between.
                DataGridViewRow newRow = (DataGridViewRow)dgvUsers.RowTemplate.Clone();
                newRow.CreateCells(dgvUsers, new object[] {
                    userList.Rows[i]["SERIALNO"].ToString(),
                    i,
                    userList.Rows[i]["ID"].ToString(),
                    userList.Rows[i]["NAME"].ToString(),
                    userList.Rows[i]["SEX"].ToString(),
                    userList.Rows[i]["BIRTHDAY"].ToString(),
                    getName(m_FaceMainForm.DEPMaster, userList.Rows[i]["DEP_NAME1"].ToString()),
                    getName(m_FaceMainForm.DEPMaster, userList.Rows[i]["DEP_NAME2"].ToString()),
                    getName(m_FaceMainForm.DEPMaster, userList.Rows[i]["DEP_NAME3"].ToString()),
                });
                dgvUsers.Rows.Add(newRow);
            }
        }

        private void upUserSel_DropDown(object sender, EventArgs e)
        {

            // Opening the list rebuilds it if connections changed. A rebuild selects the first
            // connected camera, which may switch the shown camera.
            InitView_CamSel();
        }

        // グループをCSVより一括登録
        private void AddGroupByCSV_Click(object sender, EventArgs e)
        {
            // Imports group assignments from a Shift_JIS CSV whose header is exactly
            // "ID,グループ1,グループ2,グループ3". Each row needs a known user ID and group names found in the
            // master. Valid rows are written to USER_DEP, and a copy of the file with an added
            // OK/NG result column is saved beside it as "<name>_Result.csv". Counts and per-row
            // errors are shown at the end.
            List<string> errors = new List<string>();
            OpenFileDialog ofd = new OpenFileDialog();

            // [ファイルの種類] ボックスに表示される選択肢を指定する
            ofd.Filter = ".CSVファイル|*.csv";
            //タイトルを設定する
            ofd.Title = "一括登録する画像・CSVのフォルダを指定してください。";

            // ダイアログを表示する
            if (ofd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            String csvfilename = ofd.FileName;

            // Position of a "Result" header column. The exact header check below allows no such
            // column, so this stays -1 and a result column is always added.
            int objIndex = -1;

            StreamReader sr = new StreamReader(csvfilename, System.Text.Encoding.GetEncoding("shift_jis"));
            // 項目名の行を調べる
            string currentLine = sr.ReadLine();
            var values = currentLine?.Split(',');
            // The header must match character for character, so extra spaces or columns reject the
            // file.
            if (values == null || values.Length == 0 || currentLine != "ID,グループ1,グループ2,グループ3")
            {
                MessageBox.Show("CSVファイルからユーザ情報を読み込めません。", "一括登録");
                sr.Close();
                return;
            }
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = values[i].Trim();
                if (values[i] == "Result")
                {
                    objIndex = i;
                }
            }

            // "groups.csv" gives "groups_Result.csv". A name already ending in "_Result" keeps its
            // name.
            string reg_file = System.IO.Path.GetFileNameWithoutExtension(csvfilename);
            if (reg_file.EndsWith("_Result"))
                reg_file = reg_file + ".csv";
            else
                reg_file = reg_file + "_Result.csv";

            // Results are first written to temp.csv in the same folder, then moved to the result
            // name after all rows are processed.
            StreamWriter sw = new StreamWriter(System.IO.Path.GetDirectoryName(csvfilename) + "\\temp.csv", false, Encoding.GetEncoding("shift_jis"));
            // The header gains a leading "Result" column for the OK/NG flags.
            sw.WriteLine((objIndex < 0 ? "Result," : "") + currentLine);

            Cursor.Current = Cursors.WaitCursor;
            int count = 0;
            int totalCount = 0;

            //システムに登録されているユーザーリストを取得
            List<string> arrayID = new List<string>();
            // Known IDs come from all devices, since the query has no serial filter.
            StringBuilder sqlcmd = new StringBuilder();
            
            sqlcmd.AppendFormat("select ID from USER ");

            DataTable userlist = GetData(sqlcmd.ToString());
            
            for (int i = 0; i < userlist.Rows.Count; i++)
            {
                arrayID.Add(userlist.Rows[i]["ID"].ToString());
            }

            // Reverse lookup from a group name to its number, returning the first master entry
            // with that name. Null or an unknown name gives "".
            Func<OrderedDictionary, string, string> getNo = (dic, val) =>
            {
                if (val == null)
                {
                    return "";
                }
                foreach (DEPMasterVo master in dic.Values)
                {
                    if (master.name.Equals(val))
                    {
                        return master.no;
                    }
                }
                return "";
            };

            try
            {
                // Counts every line after the header, blank lines included. It is only used in the
                // final count message.
                totalCount = File.ReadLines(csvfilename).Count() - 1;
                int lineNo = 0;
                // A file with only a header shows a message and returns. The finally block still
                // closes the streams and reloads, and temp.csv is left holding only the header
                // line.
                if (sr.EndOfStream)
                {
                    MessageBox.Show("CSVファイルの書式が間違っているため、取り込みに失敗しました。");
                    return;
                }
                while (!sr.EndOfStream) {

                    string id = null;
                    bool isValid = true;
                    string[] items = new string[4];

                    string sl = sr.ReadLine();
                    // Plain comma split, with no handling of quoted fields.
                    var line = sl.Split(',');
                    lineNo++;
                    // One row with other than four fields stops the whole import. Rows already
                    // written stay in USER_DEP, the result file is not produced, and no summary is
                    // shown.
                    if (line.Length != 4)
                    {
                        MessageBox.Show("CSVファイルからユーザ情報を読み込めません。", "一括登録");
                        sr.Close();
                        return;
                    }
                    for (int i = 0; i < line.Length; i++)
                    {
                        line[i] = line[i].Trim();
                    }

                    // Columns are handled in header order, so positions 0 to 3 are ID, group 1,
                    // group 2 and group 3.
                    for (int i = 0; i < line.Length; i++)
                    {
                        var no = "";

                        if (i >= values.Length)
                        {
                            break;
                        }
                        switch (values[i])
                        {
                            case "ID":
                                // An empty ID makes the row NG.
                                if (string.IsNullOrEmpty(line[0]))
                                {
                                    errors.Add(lineNo + "行目のIDが指定されていないため、取り込みに失敗しました。\n");
                                    isValid = false;
                                    break;
                                }

                                // The ID must exist in USER. An unknown ID gets the same error
                                // text as an empty one.
                                if (arrayID.Contains(line[0]))
                                {
                                    items[0] = line[i];
                                    id = line[i];
                                    break;
                                }
                                else
                                {
                                    //識別IDはあるけど実際ユーザー登録されていなかったらスキップします
                                    errors.Add(lineNo + "行目のIDが指定されていないため、取り込みに失敗しました。\n");
                                    isValid = false;
                                    break;
                                }
                            case "グループ1":
                                // Group 1 is skipped only when group 2 is empty and group 3 is
                                // set. Otherwise its name is looked up even when empty, so an
                                // empty group 1 makes the row NG unless the master holds an entry
                                // with an empty name.
                                items[1] = "";
                                if (!(string.IsNullOrEmpty(line[2]) && !string.IsNullOrEmpty(line[3])))
                                {
                                    no = getNo(m_FaceMainForm.DEPMaster, line[1]);
                                    if (no == "")
                                    {
                                        errors.Add(lineNo + "行目、ID " + line[0] + "にて存在しないグループ名が指定されているため、取り込みに失敗しました。\n");
                                        isValid = false;
                                        break;
                                    }
                                    items[1] = no;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            case "グループ2":
                                items[2] = "";
                                // Group 2 is resolved only when groups 1 and 2 are both named. For
                                // example, "u1,A,,C" leaves groups 1 to 3 all blank: group 1 is
                                // skipped by the rule above, and groups 2 and 3 each lack a name
                                // before them.
                                if (!string.IsNullOrEmpty(line[1]) && !string.IsNullOrEmpty(line[2]))
                                {
                                    no = getNo(m_FaceMainForm.DEPMaster, line[2]);
                                    if (no == "")
                                    {
                                        errors.Add(lineNo + "行目、ID" + line[0] + "にて存在しないグループ名が指定されているため、取り込みに失敗しました。\n");
                                        isValid = false;
                                        break;
                                    }
                                    items[2] = no;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            case "グループ3":
                                items[3] = "";
                                // Group 3 is resolved only when all three names are present.
                                if (!string.IsNullOrEmpty(line[1]) && !string.IsNullOrEmpty(line[2]) && !string.IsNullOrEmpty(line[3]))
                                {
                                    no = getNo(m_FaceMainForm.DEPMaster, line[3]);
                                    if (no == "")
                                    {
                                        errors.Add(lineNo + "行目、ID" + line[0] + "にて存在しないグループ名が指定されているため、取り込みに失敗しました。\n");
                                        isValid = false;
                                        break;
                                    }
                                    items[3] = no;
                                    break;
                                }
                                else
                                {
                                    break;
                                }
                            default:
                                isValid = false;
                                break;
                        }
                        // The first error ends the row's checks, so each row reports at most one
                        // error.
                        if (!isValid)
                        {
                            break;
                        }
                    }
                    if (isValid)
                    {
                        // Writes the resolved numbers through registUserDEP, under the serial of
                        // channel m_ch.
                        regUserByCSVRegistDEP(id, items, values);
                        count++;
                    }
                    // The row is rebuilt from its trimmed fields, one per header column and joined
                    // by commas, after its result (OK or NG) under the added "Result" column.
                    string strline = objIndex < 0 ? (isValid ? "OK," : "NG,") : "";
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (i < line.Length)
                        {
                            strline += line[i];
                        }
                        if (i < values.Length - 1)
                        {
                            strline += ",";
                        }
                    }
                    // Every row, OK or NG, is copied to the result file.
                    sw.WriteLine(strline);
                }
                sr.Close();
                sw.Close();
                // The old result file is removed first so the move cannot collide with it.
                // File.Delete ignores a missing file.
                File.Delete(System.IO.Path.GetDirectoryName(csvfilename) + "\\" + reg_file);
                File.Move(System.IO.Path.GetDirectoryName(csvfilename) + "\\temp.csv", System.IO.Path.GetDirectoryName(csvfilename) + "\\" + reg_file);
            } finally
            {
                // Closing again after a normal finish is harmless. The grid is reloaded on every
                // exit path, including early returns.
                sr.Close();
                sw.Close();
                ShowPersons();
                
                Cursor.Current = Cursors.Default;
            }
            // count is the number of OK rows, and totalCount is the number of lines after the
            // header.
            MessageBox.Show(csvfilename + " から " + count + " / " + totalCount + " 人登録しました。", "一括登録");
            if (errors.Count != 0)
            {
                MessageBox.Show(string.Join(Environment.NewLine, errors));
            }
        }

        //CSV別アップロード時の準備処理
        public void regUserByCSVRegistDEP(string id, string[] items, string[] columns)
        {
            // Builds the @DEP_NAME parameters from items by header name. For example, items
            // {"u1","3","",""} gives @DEP_NAME1 = "3", @DEP_NAME2 = "" and @DEP_NAME3 = "".
            List<SQLiteParameter> parameters = new List<SQLiteParameter>();
            
            for (int i = 0; i < items.Length; i++)
            {
                // An empty ID in items[0] stops the loop, so no group parameters are built for it.
                if (i >= columns.Length || items[0] == "")
                    break;
                switch (columns[i])
                {
                    case "ID":
                        // The ID column overrides the id argument with the row's own ID.
                        id = items[i];
                        continue;
                    case "グループ1":
                        parameters.Add(new SQLiteParameter("@DEP_NAME1", items[i]));
                        continue;
                    case "グループ2":
                        parameters.Add(new SQLiteParameter("@DEP_NAME2", items[i]));
                        continue;
                    case "グループ3":
                        parameters.Add(new SQLiteParameter("@DEP_NAME3", items[i]));
                        continue;
                }
            }

            // registUserDEP inserts or updates the user's single USER_DEP row.
            registUserDEP(id, parameters);
        }


        //ユーザとグループを取得するSQLコマンドを作るメソッド
        public void buildUserDEPQuery(StringBuilder cmd)
        {
            // Replaces the builder's contents with a join of all users and their groups, with no
            // serial filter.
            cmd.Clear();
            cmd.Append(@"
                    select 
	                     USER.ID
	                    , USER.NAME
	                    , USER_DEP.DEP_NAME1
	                    , USER_DEP.DEP_NAME2
	                    , USER_DEP.DEP_NAME3
                    from 
	                    USER 
	                    left outer join USER_DEP on
                        USER.ID = USER_DEP.USER_ID 
                ");
        }

        /// <summary>
        /// インスタンスが初回に起動した場合などにおけるコンボボックスの値を更新する関数
        /// initViewとの係り・・・「initViewはコンボを除いたデータ表示部分の更新」を行う関数
        /// </summary>
        public void initComboBox(bool restoreSelected = false)
        {
            // Fills one combo with a blank item followed by every master entry with a non-empty
            // name.
            Action<OrderedDictionary, ComboBox> setupCombo = (master, combo) =>
            {
                object selectedObj = null;

                // 選択済みの項目を記録しておきます
                if (restoreSelected)
                {
                    // The selected object is saved only when asked for. InitView passes false, so
                    // a reload clears the combos' selections.
                    selectedObj = combo.SelectedItem;
                }
                combo.Items.Clear();

                // The blank entry lets the user choose no group. getSelectedDEPNo returns "" for
                // it.
                DEPMasterVo blankVo = new DEPMasterVo();

                blankVo.no = "";
                blankVo.name = "";
                blankVo.address = "";

                combo.Items.Add(blankVo);

                foreach (DEPMasterVo vo in master.Values)
                {
                    if (vo.name != "")
                    {
                        combo.Items.Add(vo);
                    }
                }

                // 記録していた項目を復元
                if (selectedObj != null)
                {
                    // The saved object is handed back to SelectedItem, so it is restored only if
                    // the refreshed list contains it.
                    combo.SelectedItem = selectedObj;
                }
                // Wheel events over the combo are handled by combo_MouseWheel, so scrolling the
                // page does not change a group.
                combo.MouseWheel += combo_MouseWheel;
            };

            setupCombo(m_FaceMainForm.DEPMaster, DEPcomboBox1);
            setupCombo(m_FaceMainForm.DEPMaster, DEPcomboBox2);
            setupCombo(m_FaceMainForm.DEPMaster, DEPcomboBox3);
        }

        /// <summary>
        /// WinForms delivers wheel events as HandledMouseEventArgs. Marking them handled stops the
        /// combo from changing its selection.
        /// </summary>
        public void combo_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void GroupCSVOutButton_Click(object sender, EventArgs e)
        {
            // Same number-to-name lookup as InitView: null or unknown gives "".
            Func<OrderedDictionary, string, string> getName = (dic, val) =>
            {
                return val != null ? dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "" : "";
            };

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            // ダイアログの説明文を設定
            fbd.Description = "保存先のフォルダを指定してください。";

            // 新しいフォルダを作成するボタンを表示する
            fbd.ShowNewFolderButton = true;

            // ダイアログを表示し、戻り値が [OK] 以外なら終了する
            if (fbd.ShowDialog(this) != DialogResult.OK)
            {
                // 保存場所を指定しないで決定したら終了する
                return;
            }
            // The bar and label are shown before the camera check. The early returns below leave
            // them visible.
            progressBar1.Value = 0;
            progressBar1.Minimum = 0;
            progressBar1.Visible = true;
            label_state.Visible = true;

            //今指定されてるカメラ取得
            if (this.upUserSel.SelectedIndex < 0)
                return;
            int ch = cbIndexAry[this.upUserSel.SelectedIndex];

            if (ch < 0)
                return;

            // Switches m_ch and downloads this camera's users, but the grid is not reloaded here.
            m_ch = ch;
            m_FaceMainForm.downloadUsers(ch);


            Cursor.Current = Cursors.WaitCursor;
            string filePath = System.IO.Path.Combine(fbd.SelectedPath, "GroupInformation_" + DateTime.Now.ToString("yyyy-MM-dd-HHmmss") + ".csv");
            try
            {
                //************************************************************
                //CSVを書き出す際に必要な処理

                //選択中のカメラのユーザとグループを取得
                StringBuilder commandtext = new StringBuilder("select USER.ID, USER.NAME, USER_DEP.DEP_NAME1, USER_DEP.DEP_NAME2, USER_DEP.DEP_NAME3 " +
                    "from USER left outer join USER_DEP on USER.ID = USER_DEP.USER_ID " +
                    "where USER.SERIALNO = @SERIALNO");

                //ユーザーデータテーブル取得
                DataTable userList = GetData(commandtext.ToString(), new SQLiteParameter("@SERIALNO", m_FaceMainForm.m_ssi[ch].stuDeviceInfo.szSerialNumber));
                //CSV保存先のファイルのパス
                StreamWriter writer_csv;

                //CSV保存する際の文字タイプの指定
                writer_csv = new StreamWriter(filePath, false, System.Text.Encoding.GetEncoding("shift_jis"));

                //CSVに書き込む処理

                // １行目は項目名
                StringBuilder sb = new StringBuilder();
                // Five columns: ID, name and three group names. Rows end without a trailing comma.
                sb.Append("ユーザID,氏名,グループ①,グループ②,グループ③\n");

                writer_csv.Write(sb.ToString());

                //２行目から実出力
                progressBar1.Maximum = userList.Rows.Count;
                for (int index = 0; index < userList.Rows.Count; index++)
                {

                    StringBuilder sbRow = new StringBuilder();

                    // ID

                    string id = userList.Rows[index]["ID"].ToString();
                    sbRow.Append(id + ",");

                    // 氏名とグループ
                    sbRow.Append(userList.Rows[index]["NAME"].ToString() + ",");
                    sbRow.Append(getName(m_FaceMainForm.DEPMaster, userList.Rows[index]["DEP_NAME1"].ToString()) + ",");
                    sbRow.Append(getName(m_FaceMainForm.DEPMaster, userList.Rows[index]["DEP_NAME2"].ToString()) + ",");
                    sbRow.Append(getName(m_FaceMainForm.DEPMaster, userList.Rows[index]["DEP_NAME3"].ToString()));

                    writer_csv.Write(sbRow.ToString());
                    //最後にCSVに書き込む
                    writer_csv.Write("\n");

                    // The bar gets the 0-based index and the label the 1-based count. The finally
                    // block fills the bar to its maximum.
                    progressBar1.Value = index;
                    label_state.Text = (index + 1) + "/" + userList.Rows.Count;
                    label_state.Refresh();
                }
                //保存終了
                writer_csv.Close();
            } finally
            {
                // The cursor is restored and the bar filled even if writing fails. The message and
                // hiding run only on success.
                Cursor.Current = Cursors.Default;
                progressBar1.Value = progressBar1.Maximum;
            }
            MessageBox.Show(filePath + "に保存しました。", "ユーザ一覧の保存");
            progressBar1.Visible = false;
            label_state.Visible = false;

        }

        /// <summary>
        /// グループ作成ボタン押下時の処理
        /// グループ作成フォームの呼び出しを行う。
        /// </summary>
        private void DEPAddButton_Click(object sender, EventArgs e)
        {
            // グループ作成ボタン押下時の処理
            DEPAddForm form = new DEPAddForm();
            // After OK, ShowPersons runs InitView, which rebuilds the group combos from the master
            // without keeping their selections.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                ShowPersons();
            }
        }

        //グループマスタの変更をコンボに反映させる処理
        public void refreshDEPCombos()
        {

            // Rebuilds the combos from the master while keeping each combo's current selection
            // where it still exists.
            initComboBox(true);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's components. The search handles are closed by the
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
