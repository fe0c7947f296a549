/*
 * Shows the detection log from the SQLite database in a grid, narrows it by alarm kind, ID, name,
 * period, group and camera, and exports or prints what remains. setDgvGateLog and resetBindings
 * run one joined query into a DataTable behind bindingSource1. SetDataFilter or SetLogCSVFilter
 * then narrow that table only through the binding source's filter, so the grid, the CSV export and
 * the printout all walk the filtered rows of dgvGateLog. Seven picture boxes beside the grid show
 * face images for a window of rows around the selected one; SetImagePictureBox fills them and
 * stores each slot's row index in its Tag, which clicks, context menus and user registration read
 * back. CellFormatting turns stored codes into marks, Japanese labels and colours, and printing
 * keeps its page position in fields shared between btnPrint_Click and the PrintPage handler.
 */
namespace facetPlus
{
    using sdk.cs.netmanager;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Printing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text;
    using System.Windows.Forms;
    using System.Collections.Specialized;

    /// <summary>
    /// Hosted by FaceMainForm, which it reads for the database connection, device configs, group
    /// master, image lookup and the OK/NG/unknown display marks.
    /// </summary>
    public class UserCtrl_Log : UserControl
    {
        /// <summary>
        /// Owner form passed to the constructor. Every database, device and image call goes through
        /// it, so it must be fully set up before any data method here runs.
        /// </summary>
        private FaceMainForm m_FaceMainForm;
        /// <summary>
        /// The seven picture slots in flow order. The slot number is the index in this array, while
        /// each box's Tag holds the grid row it currently shows.
        /// </summary>
        private PictureBox[] cutImagePics;
        /// <summary>
        /// Slot count. The window logic uses half of it, floor(7 / 2) = 3, as the slot of the
        /// selected row when that row is not near either end of the grid.
        /// </summary>
        private const int MAX_PICTURE_BOX = 7;
        /// <summary>
        /// Designer size of the first box, kept only for its height-to-width ratio in
        /// CalculatePictureBoxSize.
        /// </summary>
        private Size pictureBoxDefaultSize;
        /// <summary>
        /// Size of the one slot that shows the selected row; recomputed from the panel size on load
        /// and on each resize.
        /// </summary>
        private Size pictureBoxLargeSize;
        /// <summary>
        /// Size of each of the other six slots, which share the height left after the large slot.
        /// </summary>
        private Size pictureBoxSmallSize;
        /// <summary>
        /// When true, a DISP_REFR_ALL redraw only resizes the slots and keeps their images. It
        /// starts false, so an ALL refresh reloads every slot.
        /// </summary>
        private bool skip_REFR_ALL;
        /// <summary>
        /// Last scroll step seen by MyScrollEventHandler, held until the EndScroll event decides
        /// how to move the selection, then reset to EndScroll.
        /// </summary>
        private ScrollEventType scrollEventType = ScrollEventType.EndScroll;

        private IContainer components;

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private DataGridView dgvGateLog;
        private Button buttonCsvOutput;
        private Button buttonSelect;
        private TableLayoutPanel tableLayoutPanel2;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private PictureBox pictureBox5;
        private PictureBox pictureBox6;
        private PictureBox pictureBox7;
        private GroupBox groupBox1;
        private CheckBox checkBoxName;
        private CheckBox checkBoxID;
        private CheckBox checkBoxGateLock;
        private CheckBox checkBoxMask;
        private CheckBox checkBoxTemp;
        private CheckBox checkBoxNoRegist;
        private CheckBox checkBoxNoAlarm;
        private TextBox textBox1;
        /// <summary>
        /// Header lines for the printout, built in btnPrint_Click from printPeriodFmt and
        /// printDateFmt before printing starts.
        /// </summary>
        private string printPeriod = "";
        private string printDate = "";
        private CheckBox checkBoxDateTime;
        private Label label3;
        private DateTimePicker dateTimePicker4;
        private DateTimePicker dateTimePicker2;
        private DateTimePicker dateTimePicker3;
        private DateTimePicker dateTimePicker1;
        private TextBox textBoxId;
        private CheckBox checkBoxBlackList;
        /// <summary>
        /// Print fonts indexed by [layout, kind]: kind 0 is the small text for date, name and ID,
        /// kind 1 the larger temperature text, and only row pLayout is used. Created and disposed
        /// for each print job.
        /// </summary>
        private Font[,] printFont = new Font[3, 2];

        private BindingSource bindingSource1;
        private DataGridViewTextBoxColumn PASS;
        private DataGridViewTextBoxColumn FACEMODE;
        private DataGridViewTextBoxColumn BODYTEMP;
        private DataGridViewTextBoxColumn MASKDETECT;
        private DataGridViewTextBoxColumn ENTRY;
        private DataGridViewTextBoxColumn DATE;
        private DataGridViewTextBoxColumn TIME;
        private DataGridViewTextBoxColumn CamNo;
        private DataGridViewTextBoxColumn CamName;
        private DataGridViewTextBoxColumn SERIALNO;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn NAME;
        private DataGridViewTextBoxColumn SEX;
        private DataGridViewTextBoxColumn DEP_NAME1;
        private DataGridViewTextBoxColumn DEP_NAME2;
        private DataGridViewTextBoxColumn DEP_NAME3;
        private DataGridViewTextBoxColumn DETAIL;
        private DataGridViewTextBoxColumn SCORE;
        private DataGridViewTextBoxColumn RECORDID;
        private DataGridViewTextBoxColumn FaceFile;
        private Label stepping;
        private CheckBox withPic;
        private TextBox textBoxGroup3;
        private CheckBox checkBoxGroup3;
        private TextBox textBoxGroup2;
        private CheckBox checkBoxGroup2;
        private TextBox textBoxGroup1;
        private CheckBox checkBoxGroup1;
        private ComboBox cb_LogCamSelect;
        private Label label1;
        private GroupBox groupBox2;
        private Label label2;
        private GroupBox groupBox_Print;
        private ProgressBar progressBar2;
        private Label steppingPrint;
        private Label label4;
        private Button btnPrint;
        private ProgressBar progressBar1;
        private Button clr_allLogs;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem0;
        private ContextMenuStrip contextMenuStrip7;
        private ToolStripMenuItem toolStripMenuItem6;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem toolStripMenuItem1;
        private ContextMenuStrip contextMenuStrip3;
        private ToolStripMenuItem toolStripMenuItem2;
        private ContextMenuStrip contextMenuStrip4;
        private ToolStripMenuItem toolStripMenuItem3;
        private ContextMenuStrip contextMenuStrip5;
        private ToolStripMenuItem toolStripMenuItem4;
        private ContextMenuStrip contextMenuStrip6;
        private ToolStripMenuItem toolStripMenuItem5;

        /// <summary>
        /// Which slots SetImagePictureBox reloads: ALL every slot, FOCUS only the slot of the given
        /// row, OTHERS every slot but that one.
        /// </summary>
        private enum DISP_REFR
        {
            DISP_REFR_ALL,
            DISP_REFR_FOCUS,
            DISP_REFR_OTHERS
        }

        /// <summary>
        /// Builds the view for faceMain. The camera list, device configs and settings are read
        /// here, so faceMain must have them ready before this control is created.
        /// </summary>
        public UserCtrl_Log(FaceMainForm faceMain)
        {
            this.InitializeComponent();

            // DoubleBuffered 属性を取得
            var doubleBufferPropertyInfo = typeof(Control).GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic);
            // DoubleBuffered is protected on Control, so it is set through reflection; this
            // reduces flicker while the seven boxes are resized.
            doubleBufferPropertyInfo.SetValue(flowLayoutPanel1, true, null);			// プロパティを変更

            this.m_FaceMainForm = faceMain;

            // All alarm filters start off, so the first filter built shows every kind of
            // detection.
            checkBoxNoAlarm.Checked = false;
            checkBoxTemp.Checked = false;
            checkBoxMask.Checked = false;
            checkBoxGateLock.Checked = false;

            // Slot order follows pictureBox1 to pictureBox7; SetImagePictureBox, resizePictureBox,
            // the context menus and RegisterUser all index boxes by this order.
            this.cutImagePics = new PictureBox[MAX_PICTURE_BOX];
            this.cutImagePics[0] = pictureBox1;
            this.cutImagePics[1] = pictureBox2;
            this.cutImagePics[2] = pictureBox3;
            this.cutImagePics[3] = pictureBox4;
            this.cutImagePics[4] = pictureBox5;
            this.cutImagePics[5] = pictureBox6;
            this.cutImagePics[6] = pictureBox7;

            // All three sizes start as the designer size; the real large and small sizes come from
            // CalculatePictureBoxSize once the panel has been laid out.
            this.pictureBoxDefaultSize = cutImagePics[0].Size;
            this.pictureBoxLargeSize = cutImagePics[0].Size;
            this.pictureBoxSmallSize = cutImagePics[0].Size;

            // Pickers 1 and 3 supply the dates and pickers 2 and 4 the times of the period. With
            // log_background on, log_outputDate 0 gives today 00:00:00 to 23:59:59 and any other
            // value the whole of yesterday; with it off, the period runs from yesterday 00:00:00
            // to today 23:59:59.
            bool bg = Properties.Settings.Default.log_background;
            int wk_type = Properties.Settings.Default.log_outputDate;
            if (bg)
            {
                if (wk_type == 0)   // 今日
                {
                    this.dateTimePicker1.Value = DateTime.Now;
                    // The filters read only the time of this picker, so this value simply gives
                    // midnight as the start time.
                    this.dateTimePicker2.Value = new DateTime(
                        this.dateTimePicker1.Value.Year,
                        this.dateTimePicker1.Value.Month,
                        this.dateTimePicker1.Value.Day,
                        0,
                        0,
                        0);
                    this.dateTimePicker3.Value = DateTime.Now;
                    this.dateTimePicker4.Value = new DateTime(
                        this.dateTimePicker3.Value.Year,
                        this.dateTimePicker3.Value.Month,
                        this.dateTimePicker3.Value.Day,
                        23,
                        59,
                        59);
                }
                else
                {
                    // Yesterday is taken as now minus 24 hours, so only the date part of the
                    // result matters.
                    this.dateTimePicker1.Value = DateTime.Now - TimeSpan.FromDays(1.0);
                    this.dateTimePicker2.Value = new DateTime(
                        this.dateTimePicker1.Value.Year,
                        this.dateTimePicker1.Value.Month,
                        this.dateTimePicker1.Value.Day,
                        0,
                        0,
                        0);
                    this.dateTimePicker3.Value = DateTime.Now - TimeSpan.FromDays(1.0);
                    this.dateTimePicker4.Value = new DateTime(
                        this.dateTimePicker3.Value.Year,
                        this.dateTimePicker3.Value.Month,
                        this.dateTimePicker3.Value.Day,
                        23,
                        59,
                        59);
                }
            }
            else
            {
                this.dateTimePicker1.Value = DateTime.Now - TimeSpan.FromDays(1.0);
                this.dateTimePicker2.Value = new DateTime(
                    this.dateTimePicker1.Value.Year,
                    this.dateTimePicker1.Value.Month,
                    this.dateTimePicker1.Value.Day,
                    0,
                    0,
                    0);
                this.dateTimePicker3.Value = DateTime.Now;
                this.dateTimePicker4.Value = new DateTime(
                    this.dateTimePicker3.Value.Year,
                    this.dateTimePicker3.Value.Month,
                    this.dateTimePicker3.Value.Day,
                    23,
                    59,
                    59);
            }

            // Binds each designer column to the query alias of the same name, except CamNo, which
            // reads CH (already one-based by the query), and CamName, which reads CAMNAME.
            // FACEMODE gets no binding, so its text comes only from CellFormatting.
            this.dgvGateLog.Columns["PASS"].DataPropertyName = "PASS";
            this.dgvGateLog.Columns["BODYTEMP"].DataPropertyName = "BODYTEMP";
            this.dgvGateLog.Columns["MASKDETECT"].DataPropertyName = "MASKDETECT";
            this.dgvGateLog.Columns["ENTRY"].DataPropertyName = "ENTRY";
            this.dgvGateLog.Columns["DATE"].DataPropertyName = "DATE";
            this.dgvGateLog.Columns["TIME"].DataPropertyName = "TIME";
            this.dgvGateLog.Columns["ID"].DataPropertyName = "ID";
            this.dgvGateLog.Columns["NAME"].DataPropertyName = "NAME";
            this.dgvGateLog.Columns["SEX"].DataPropertyName = "SEX";
            this.dgvGateLog.Columns["DEP_NAME1"].DataPropertyName = "DEP_NAME1";
            this.dgvGateLog.Columns["DEP_NAME2"].DataPropertyName = "DEP_NAME2";
            this.dgvGateLog.Columns["DEP_NAME3"].DataPropertyName = "DEP_NAME3";
            this.dgvGateLog.Columns["DETAIL"].DataPropertyName = "DETAIL";
            this.dgvGateLog.Columns["RECORDID"].DataPropertyName = "RECORDID";
            this.dgvGateLog.Columns["FaceFile"].DataPropertyName = "FaceFile";
            this.dgvGateLog.Columns["SERIALNO"].DataPropertyName = "SERIALNO";
            this.dgvGateLog.Columns["SCORE"].DataPropertyName = "SCORE";
            this.dgvGateLog.Columns["CamNo"].DataPropertyName = "CH";
            this.dgvGateLog.Columns["CamName"].DataPropertyName = "CAMNAME";

            // The print controls appear only when m_funcSW is 1; otherwise printing cannot be
            // started from this view.
            if (this.m_FaceMainForm.m_funcSW == 1)
            {
                groupBox_Print.Visible = true;
            }

            // カメラ名を追加
            int max = Properties.Settings.Default.MaxCam;
            // Item 0 means all cameras and item i is camera channel i - 1, shown as "i name".
            // SetDataFilter relies on this by filtering CH equal to the selected index.
            cb_LogCamSelect.Items.Clear();
            cb_LogCamSelect.Items.Add("全て");
            int ndx = 0;
            for (int i = 0; i < max; ++i)
            {
                cb_LogCamSelect.Items.Add(((i + 1).ToString() + " " + Properties.Settings.Default.CameraName[i]));
            }

            // Changing the index from -1 to 0 raises SelectedIndexChanged, whose handler already
            // loads the log if m_Sql is set.
            cb_LogCamSelect.SelectedIndex = ndx;

            // Sets the caption with real line breaks; the designer text holds the characters
            // backslash-r backslash-n instead.
            clr_allLogs.Text = "【誤操作注意】\r\n全件ログ消去";
        }

        /// <summary>
        /// Repaints the owner form first, then reloads and filters the log. background true applies
        /// only the period filter, as used for unattended CSV output.
        /// </summary>
        public void InitView(bool background)
        {
            this.m_FaceMainForm.Update();

            this.setDgvGateLog(background);
        }

        /// <summary>
        /// Reloads every detection from the database and rebinds the grid, then filters, hides
        /// helper columns, sizes the slots and selects the newest row. csvOutput and printing walk
        /// the grid rows, so this must have run before them.
        /// </summary>
        public void setDgvGateLog(bool backGround)
        {
            // Left joins keep detections with no matching user, camera or group row, whose joined
            // fields come back null. DATE and TIME are cut from ENTRY at characters 1-10 and
            // 12-19, CH is made one-based, SCORE keeps its first five characters, and distinct
            // drops rows repeated by the joins. Newest entries come first.
            string sqlCommand =
                "select distinct " +
                "DETECTION.PASS as PASS," +
                "DETECTION.BODYTEMP as BODYTEMP," +
                "DETECTION.MASKDETECT as MASKDETECT," +
                "DETECTION.ENTRY as ENTRY," +
                "substr(ENTRY,1,10) as DATE, " +
                "substr(ENTRY,12,8) as TIME," +
                "(CAMMAP.CH + 1) as CH," +
                "CAMMAP.CAMNAME," +
                "DETECTION.SERIALNO," +
                "DETECTION.ID as ID," +
                "DETECTION.NAME as NAME," +
                "USER.SEX as SEX," +
                "USER_DEP.DEP_NAME1 as DEP_NAME1," +
                "USER_DEP.DEP_NAME2 as DEP_NAME2," +
                "USER_DEP.DEP_NAME3 as DEP_NAME3," +
                "DETECTION.DETAIL as DETAIL," +
                "substr(DETECTION.SCORE, 1, 5) as SCORE," +
                "DETECTION.RECORDID," +
                "DETECTION.FaceFile from DETECTION " +
                "left outer join USER on DETECTION.ID=USER.ID and DETECTION.SERIALNO=USER.SERIALNO " +
                "left outer join CAMMAP on DETECTION.SERIALNO=CAMMAP.SERIALNO " +
                "left outer join USER_DEP on USER.ID=USER_DEP.USER_ID " +
                "order by ENTRY desc";

            // Later filtering happens in memory on this table, so one query serves every filter
            // change until the next reload.
            bindingSource1.DataSource = this.GetData(sqlCommand);

            // Data GridViewのフィルター
            bindingSource1.Filter = "";

            // Binding Source
            this.dgvGateLog.DataSource = this.bindingSource1;

            // With backGround only the period is applied and the search boxes are ignored, for
            // unattended export; otherwise the full search filter is used.
            if (backGround)
            {
                SetLogCSVFilter();
            }
            else
            {
                SetDataFilter();
            }

            // Header visual styles are turned off so the LightCyan back colour set next actually
            // shows.
            this.dgvGateLog.EnableHeadersVisualStyles = false;      // ヘッダーうえの文字色
            this.dgvGateLog.ColumnHeadersDefaultCellStyle.BackColor = Color.LightCyan;

            // IDカラムを見えなくする
            this.dgvGateLog.Columns["RECORDID"].Visible = false;
            this.dgvGateLog.Columns["FaceFile"].Visible = false;
            this.dgvGateLog.Columns["ENTRY"].Visible = false;

            // Sizes are recomputed here because the panel may have been laid out again since
            // construction.
            CalculatePictureBoxSize();

            this.dgvGateLog.ClearSelection();
            // Selecting row 0 raises SelectionChanged, which fills the picture slots around the
            // newest row.
            if (this.dgvGateLog.Rows.Count > 0)
            {
                this.dgvGateLog.Rows[0].Selected = true;
            }

        }

        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cBox = (CheckBox)sender;
        }

        /// <summary>
        /// Builds a filter expression from the search controls and sets it on bindingSource1,
        /// joining every checked condition with AND. Typed text goes straight into the expression,
        /// so it is placed inside single quotes with any quote inside it doubled.
        /// </summary>
        private void SetDataFilter()
        {
            string filter__ = "";

            // "No alarm" overrides the alarm boxes: when it is checked, the temperature, mask,
            // gate, unregistered and blacklist conditions are skipped even if checked. Each text
            // match accepts both the English and the Japanese DETAIL wording.
            if (checkBoxNoAlarm.Checked)
            {
                filter__ += "(DETAIL like '%Access Success%' OR DETAIL like '%通行許可%')";
            }
            else
            {
                if (checkBoxTemp.Checked)
                {
                    if (filter__ != "") filter__ += " AND ";
                    string wk_or = "";
                    // serialNo2ch is called with null, and only a non-negative result with
                    // temperature detection enabled adds the measured-value test. The limit is
                    // rounded up to one decimal: fNormalMaximum 37.42 gives ceil(374.2) / 10 =
                    // 37.5, so BODYTEMP >= 37.5 also counts as abnormal.
                    int ch = this.m_FaceMainForm.serialNo2ch(null);
                    if (ch >= 0 && this.m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.bEnable)
                    {
                        double ff = System.Math.Ceiling(m_FaceMainForm.m_DevCfg[ch].door_cfg_temperature_detect.fNormalMaximum * 10.0) / 10.0;
                        wk_or = " OR (BODYTEMP >= " + ff.ToString() + ")";
                    }
                    filter__ += "(DETAIL like '%Abnormal Body Temperature%' OR DETAIL like '%温度異常%'" + wk_or + ")";
                }
                if (checkBoxMask.Checked)
                {
                    if (filter__ != "") filter__ += " AND ";
                    filter__ += "(DETAIL like '%Not Wearing Mask%' OR DETAIL like '%マスクを確認できませんでした%' or MASKDETECT=2)";
                }
                if (checkBoxGateLock.Checked)
                {
                    if (filter__ != "") filter__ += " AND ";
                    // PASS 0 is the value CellFormatting shows as the NG mark in the entry column.
                    filter__ += "(PASS = 0)";
                }
                if (checkBoxNoRegist.Checked)
                {
                    if (filter__ != "") filter__ += " AND ";
                    filter__ += "(DETAIL like '%Not Registered%' OR DETAIL like '%未登録者%')";
                }
                if (checkBoxBlackList.Checked)
                {
                    if (filter__ != "") filter__ += " AND ";
                    filter__ += "(DETAIL like '%Blacklist%' OR DETAIL like '%ブラックリスト%')";
                }
            }
            // ID is matched exactly. Quotes are doubled for the filter literal, so O'Neil becomes
            // 'O''Neil'. An empty box matches only rows whose ID is the empty string, not rows
            // where it is null.
            if (checkBoxID.Checked)
            {
                if (filter__ != "") filter__ += " AND ";

                if (!String.IsNullOrEmpty(textBoxId.Text))
                {
                    filter__ += "ID = '" + textBoxId.Text.Replace("'", "''") + "'";
                }
                else
                {
                    filter__ += "ID = ''";
                }
            }
            if (checkBoxName.Checked)
            {
                if (filter__ != "") filter__ += " AND ";

                if (!String.IsNullOrEmpty(textBox1.Text))
                {
                    // Substring match. An empty box matches only rows with an empty name. The
                    // LIKE wildcards * and % and the brackets are bracketed so they match as typed.
                    filter__ += "NAME like '%" + System.Text.RegularExpressions.Regex.Replace(textBox1.Text.Replace("'", "''"), @"[\[\]*%]", "[$0]") + "%'";
                }
                else
                {
                    filter__ += "NAME = ''";
                }
            }
            // The lower bound joins the date of picker 1 with the time of picker 2 and the upper
            // bound the date of picker 3 with the time of picker 4, both inclusive. The string has
            // no placeholders, so string.Format returns the joined text unchanged.
            if (checkBoxDateTime.Checked)
            {
                if (filter__ != "") filter__ += " AND ";
                filter__ += string.Format(
                    "(ENTRY >= '" + dateTimePicker1.Value.ToString("yyyy/MM/dd ") + dateTimePicker2.Value.ToString("HH:mm:ss") + "' AND "
                    + "ENTRY <= '" + dateTimePicker3.Value.ToString("yyyy/MM/dd ") + dateTimePicker4.Value.ToString("HH:mm:ss") + "')");
            }

            // グループ情報を取得して検索条件を組み立てる

            List<string> depNoList = new List<string>();
            // Typed group text is a prefix of a group name; it is turned into DEPMaster numbers
            // first, because the DEP_NAME columns hold numbers rather than names.
            if (checkBoxGroup1.Checked || checkBoxGroup2.Checked || checkBoxGroup3.Checked)
            {
                // Adds the quoted dep.no of every DEPMaster entry whose name starts with the typed
                // text to depNoList. The returned string is always empty, so results come only
                // through depNoList; groups 2 and 3 clear it first, so each group matches only its
                // own text. The outer loop repeats the scan, and Distinct later removes the
                // duplicates this adds.
                Func<OrderedDictionary, string, string> search = new Func<OrderedDictionary, string, string>((dic, val) =>
                 {
                     if (val == null)
                     {
                         return "";
                     }
                     else
                     {
                         for (int i = 0; i <= dic.Count; i++)
                         {
                             foreach (DEPMasterVo dep in dic.Values)
                             {
                                 if (dep.name.StartsWith(val))
                                 {
                                     depNoList.Add("'" + (dep.no) + "'");
                                     depNoList.Remove("");
                                 }
                             }
                            
                         }
                     }
                     return "";


                 });


                if (checkBoxGroup1.Checked)
                {
                    // Distinct is deferred, so it is enumerated only at the Join below, after
                    // search has filled depNoList; taking it before the search still sees the new
                    // contents.
                    var distinctList1 = depNoList.Distinct();
                    System.Console.WriteLine(depNoList);
                    if (filter__ != "") filter__ += " AND ";
                    search.Invoke(this.m_FaceMainForm.DEPMaster, this.textBoxGroup1.Text);
                    // Example: numbers 3 and 5 give "'3' OR DEP_NAME1 = '5'", and the line below
                    // puts "(DEP_NAME1 = " in front and ")" after, so the ORs stay inside the AND. The
                    // column holds DEPMaster keys, not names (CellFormatting translates them), so it
                    // is matched by number.
                    string j1 = string.Join(" OR DEP_NAME1 = ", distinctList1);
                    // If the text is empty or matches no group, the condition instead selects rows
                    // with no first-level group, either empty or null.
                    if (!string.IsNullOrEmpty(this.textBoxGroup1.Text) && j1 != "")
                    {
                        filter__ += "(DEP_NAME1 = " + j1 + ")";
                    }
                    else
                    {
                        filter__ += "((DEP_NAME1 = '') OR (DEP_NAME1 is null))";
                    }
                }
                    
                if (checkBoxGroup2.Checked)
                {
                    var distinctList2 = depNoList.Distinct();
                    System.Console.WriteLine(depNoList);
                    if (filter__ != "") filter__ += " AND ";
                    // Clearing before the search keeps group 1's numbers out of group 2's list,
                    // and distinctList2 still sees the new contents because it is read lazily at
                    // the Join.
                    depNoList.Clear();
                    search.Invoke(this.m_FaceMainForm.DEPMaster, this.textBoxGroup2.Text);
                    string j2 = string.Join(" OR DEP_NAME2 = ", distinctList2);
                    if (!string.IsNullOrEmpty(this.textBoxGroup2.Text) && j2 != "")
                    {
                        filter__ += "(DEP_NAME2 = " + j2 + ")";
                    }
                    else
                    {
                        filter__ += "((DEP_NAME2 = '') OR (DEP_NAME2 is null))";
                    }
                }
                
                if (checkBoxGroup3.Checked)
                {
                    var distinctList3 = depNoList.Distinct();
                    System.Console.WriteLine(depNoList);
                    if (filter__ != "") filter__ += " AND ";
                    // Same sequence as group 2: clear, search with the third text, then join the
                    // lazily read list.
                    depNoList.Clear();
                    search.Invoke(this.m_FaceMainForm.DEPMaster, this.textBoxGroup3.Text);
                    string j3 = string.Join(" OR DEP_NAME3 = ", distinctList3);
                    if (!string.IsNullOrEmpty(this.textBoxGroup3.Text) && j3 != "")
                    {
                        filter__ += "(DEP_NAME3 = " + j3 + ")";
                    }
                    else
                    {
                        filter__ += "((DEP_NAME3 = '') OR (DEP_NAME3 is null))";
                    }
                }
            
            }

            // 指定カメラで絞り込み
            if (cb_LogCamSelect.SelectedIndex != 0)
            {
                // Item i of the camera list equals CH i, because the query adds 1 to CAMMAP.CH and
                // item 0 is "all". For example, item 2 keeps only rows of channel 1.
                if (filter__ != "") filter__ += " AND ";
                filter__ += "(CH=" + (cb_LogCamSelect.SelectedIndex).ToString() + ")";
            }

            // Data GridViewのフィルター
            bindingSource1.Filter = filter__;
        }


        //
        //　バックグラウンド用CSV検索条件
        //
        private void SetLogCSVFilter()
        {
            // Same period test as SetDataFilter, with no other conditions.
            string filter__ = "";

            // 期間検索の条件式を作成
            filter__ += string.Format(
                    "(ENTRY >= '" + dateTimePicker1.Value.ToString("yyyy/MM/dd ") + dateTimePicker2.Value.ToString("HH:mm:ss") + "' AND "
                    + "ENTRY <= '" + dateTimePicker3.Value.ToString("yyyy/MM/dd ") + dateTimePicker4.Value.ToString("HH:mm:ss") + "')");

            // Data GridViewのフィルター
            bindingSource1.Filter = filter__;

        }

        /// <summary>
        /// Applies the current search controls without re-reading the database, selects the newest
        /// filtered row and redraws all slots around it.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            this.SetDataFilter();
            this.dgvGateLog.ClearSelection();
            if (this.dgvGateLog.Rows.Count > 0)
            {
                this.dgvGateLog.Rows[0].Selected = true;
            }
            // Called directly as well, so the slots always follow the new filter; with no rows
            // left it only clears the slots.
            SetImagePictureBox(0, DISP_REFR.DISP_REFR_ALL);
        }

        /// <summary>
        /// Asks for a target folder and exports the current filtered grid with the interactive
        /// progress display; cancelling the dialog exports nothing.
        /// </summary>
        private void buttonCsvOutput_Click(object sender, EventArgs e)
        {
            // サブフォルダ指定ダイアログ
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "保存先のフォルダを指定してください。";
            // 新しいフォルダを作成するボタンを表示する（デフォルトでTrue）
            dialog.ShowNewFolderButton = true;

            if (dialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            string folderPath = dialog.SelectedPath;

            csvOutput(folderPath, true);
        }

        /// <summary>
        /// Writes the rows now in dgvGateLog, in grid order, into a new folder
        /// DetectionLog_&lt;time&gt; under folderPath: a CSV of the same name and, when chosen, one
        /// JPEG per row. showDisplay false is the unattended mode, with no progress controls or
        /// completion message, and the photo choice comes from the log_outputPhoto setting instead
        /// of the check box. Errors are shown in a message box in both modes.
        /// </summary>
        public void csvOutput(string folderPath, bool showDisplay)
        {
            Cursor oldCsr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            if (showDisplay)
            {
                this.stepping.Visible = true;
                this.progressBar1.Visible = true;
                this.progressBar1.Maximum = dgvGateLog.Rows.Count;
            }

            bool withPicture = false;
            if (showDisplay)
            {
                withPicture = this.withPic.Checked;
            }
            else
            {
                withPicture = Properties.Settings.Default.log_outputPhoto;
            }

            // The stamp has one-second resolution; two exports in the same second share the
            // folder, which CreateDirectory accepts, and the CSV is then overwritten.
            string dtFlag = DateTime.Now.ToString("yyyy-MM-dd-HHmmss");     // フォルダ名の付加コード
            string upDirPath = Path.Combine(folderPath, "DetectionLog_" + dtFlag);
            System.IO.Directory.CreateDirectory(upDirPath);

            string filePath = Path.Combine(upDirPath, "DetectionLog_" + dtFlag + ".csv");
            StreamWriter file = null;
            try
            {
                // The CSV is written in Shift_JIS, replacing any file of the same name.
                file = new StreamWriter(filePath, false, Encoding.GetEncoding("shift_jis"));

                // ヘッダー
                {
                    if (withPicture)
                    {
                        // Field order matches the writes per row: the PASS mark under 入場, the
                        // FACEMODE mark under 発熱, then the measured value under 測定値.
                        file.Write("No,シリアル番号,入場,発熱,測定値,マスク, 年月日,時刻,ID,氏名,性別,グループ①,グループ②,グループ③,備考,SCORE,Image\n");
                    }
                    else
                    {
                        file.Write("No,シリアル番号,入場,発熱,測定値,マスク, 年月日,時刻,ID,氏名,性別,グループ①,グループ②,グループ③,備考,SCORE\n");
                    }
                }

                // データ
                string id;
                uint recordid;
                double bodyTemp = 0;
                DateTime dt = DateTime.Now;
                string serialno = "";
                // FormattedValue is used for the columns that CellFormatting rewrites, so the CSV
                // holds the same marks and labels as the grid; plain Value is used for the rest.
                for (int i = 0; i < dgvGateLog.Rows.Count; i++)
                {
                    file.Write((i + 1).ToString() + ",");

                    // SERIALNO is kept for the image lookup below as well as written out.
                    serialno = dgvGateLog["SERIALNO", i].Value.ToString();

                    file.Write(serialno + ",");

                    file.Write(dgvGateLog["PASS", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["FACEMODE", i].FormattedValue.ToString() + ",");
                    // BODYTEMP is written with one decimal, so 36.54 becomes 36.5; a zero reading
                    // is written as 0.0, not as the dash shown in the grid.
                    bodyTemp = Double.Parse(dgvGateLog["BODYTEMP", i].Value.ToString());
                    file.Write(bodyTemp.ToString("F1") + ",");
                    file.Write(dgvGateLog["MASKDETECT", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["DATE", i].Value.ToString() + "," + dgvGateLog["TIME", i].Value.ToString() + ",");
                    // IDs containing AUTOCODE_ are written blank, as in the grid.
                    id = dgvGateLog["ID", i].Value.ToString();
                    if (id.IndexOf("AUTOCODE_") >= 0)
                    {
                        id = "";
                    }
                    file.Write(id + ",");
                    file.Write(dgvGateLog["NAME", i].Value.ToString() + ",");
                    file.Write(dgvGateLog["SEX", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["DEP_NAME1", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["DEP_NAME2", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["DEP_NAME3", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["DETAIL", i].FormattedValue.ToString() + ",");
                    file.Write(dgvGateLog["SCORE", i].Value.ToString() + ",");
                    Bitmap img;
                    if (withPicture)
                    {
                        // RECORDID 0 means the face image is a saved file named in FaceFile; any
                        // other value is fetched by channel and record ID, with the channel found
                        // from the serial number. Rows with neither still get a file name in the
                        // CSV but no image file.
                        recordid = UInt32.Parse(dgvGateLog["RECORDID", i].Value.ToString());
                        if (recordid <= 0)
                        {
                            // 撮影前
                            string wk;
                            wk = dgvGateLog["FaceFile", i].Value.ToString();
                            if (string.IsNullOrEmpty(wk))
                            {
                                img = null;
                            }
                            else
                            {
                                img = this.m_FaceMainForm.GetCutImage(wk);
                            }
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(serialno))
                            {
                                img = null;
                            }
                            else
                            {
                                int ch = this.m_FaceMainForm.serialNo2ch(serialno);
                                if (ch >= 0)
                                {
                                    img = this.m_FaceMainForm.GetCutImage(ch, recordid);
                                }
                                else
                                {
                                    img = null;
                                }
                            }
                        }
                        // dt is fixed before the loop, so the row-number prefix is what keeps the
                        // names apart; row 3 gives 3_<stamp>.jpg.
                        string fileName = (i + 1).ToString() + "_" + dt.ToString("yyyyMMdd_HHmmss") + ".jpg";
                        string pathName = Path.Combine(upDirPath, fileName);
                        // Any existing file with that name is removed first, so a row with no
                        // image never leaves an older picture under its name.
                        if (File.Exists(pathName))
                        {
                            File.Delete(pathName);
                        }
                        if (img != null)
                        {
                            img.Save(pathName, ImageFormat.Jpeg);
                            // Each bitmap from GetCutImage is disposed after saving, so only one
                            // image is held at a time.
                            img.Dispose();
                        }
                        file.Write(fileName + "\n");
                    }
                    else
                    {
                        file.Write("\n");
                    }
                    if (showDisplay)
                    {
                        this.stepping.Text = "保存中 " + (i + 1).ToString() + "/" + dgvGateLog.Rows.Count.ToString();
                        this.stepping.Refresh();
                        // The bar runs one step behind the label (i against i + 1) and is set to
                        // Maximum after the loop.
                        this.progressBar1.Value = i;
                        this.progressBar1.Refresh();
                    }
                }
                // Closed before the message so the file is complete when the user is told it was
                // saved; the finally block calls Close again, which a closed writer accepts.
                file.Close();
                if (showDisplay)
                {
                    this.progressBar1.Value = this.progressBar1.Maximum;
                    MessageBox.Show(filePath + "に保存しました。", "ログの保存", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
            finally
            {
                // Runs even after an error, so the file is closed, the progress display hidden and
                // the cursor restored.
                if (file != null)
                {
                    file.Close();
                }
                this.stepping.Visible = false;
                this.progressBar1.Visible = false;
                Cursor.Current = oldCsr;
            }
            return;
        }

        /// <summary>
        /// Runs the query on the owner's connection and returns the filled table. On any error it
        /// shows the message and returns whatever was filled, often nothing, so callers get an
        /// empty table rather than null.
        /// </summary>
        private DataTable GetData(string sqlCommand)
        {
            var data = new DataTable();
            try
            {
                // The command and adapter use the owner's connection as it is; it is neither
                // opened nor closed here.
                SQLiteCommand cmd = new SQLiteCommand(sqlCommand, this.m_FaceMainForm.m_Sql.m_SqlConn);
                SQLiteDataAdapter adp = new SQLiteDataAdapter();
                adp.SelectCommand = cmd;
                // The invariant locale makes string comparisons in the binding filter independent
                // of the user's culture.
                data.Locale = CultureInfo.InvariantCulture;
                adp.Fill(data);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
            return data;
        }

        /// <summary>
        /// Copies the calendar fields of time into an STU_TIME, each as uint; milliseconds are
        /// dropped.
        /// </summary>
        private STU_TIME ParseTime(DateTime time)
        {
            return new STU_TIME()
            {
                year = (uint)time.Year,
                month = (uint)time.Month,
                day = (uint)time.Day,
                hour = (uint)time.Hour,
                minute = (uint)time.Minute,
                second = (uint)time.Second
            };
        }

        private void dgvGateLog_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Fills the seven slots with face images for a window of rows around rowIndex and stores
        /// each slot's row index in its Tag. The window starts three rows above rowIndex and is
        /// pushed back inside the grid at either end: with 50 rows, row 10 shows rows 7-13, row 1
        /// gives top -2 raised to 0, and row 48 gives top 45 pulled back to 43. resizePictureBox
        /// then enlarges the slot holding rowIndex.
        /// </summary>
        private void SetImagePictureBox(int rowIndex, DISP_REFR isFocused)
        {
            int top = -1;

            // When the grid has fewer than seven rows, the unused slots lose their image and Tag
            // here and the main loop hides them. With no rows, every slot is cleared and left
            // visible and empty before the early return.
            for (int i = this.dgvGateLog.RowCount; i < MAX_PICTURE_BOX; i++)
            {
                this.cutImagePics[i].Visible = true;
                this.cutImagePics[i].Tag = null;
                if (this.cutImagePics[i].Image != null)
                {
                    this.cutImagePics[i].Image.Dispose();
                    this.cutImagePics[i].Image = null;
                }
            }

            if (this.dgvGateLog.RowCount <= 0)
            {
                return;
            }

            top = rowIndex - (int)System.Math.Floor(MAX_PICTURE_BOX / 2.0);
            if (top + MAX_PICTURE_BOX - 1 >= this.dgvGateLog.Rows.Count)
            {
                top = this.dgvGateLog.Rows.Count - MAX_PICTURE_BOX;
            }
            if (top < 0)
            {
                top = 0;
            }

            for (int i = 0; i < MAX_PICTURE_BOX; i++)
            {
                // 表示不表示をセット（行数が少ないと行数分だけ）
                this.cutImagePics[i].Visible = (i < this.dgvGateLog.RowCount ? true : false);

                if (i < this.dgvGateLog.RowCount)
                {
                    // A slot is reloaded only when isFocused asks for it: FOCUS reloads the slot
                    // at rowIndex - top, OTHERS the rest, and ALL each slot while skip_REFR_ALL is
                    // false. Slots that are not reloaded keep their image and their old Tag.
                    if ((isFocused == DISP_REFR.DISP_REFR_FOCUS && ((rowIndex - top) == i))
                     || (isFocused == DISP_REFR.DISP_REFR_OTHERS && ((rowIndex - top) != i))
                     || (isFocused == DISP_REFR.DISP_REFR_ALL && !this.skip_REFR_ALL))
                    {
                        // The old bitmap is disposed before replacement, so a reloaded slot does
                        // not keep the previous image alive.
                        if (this.cutImagePics[i].Image != null)
                        {
                            this.cutImagePics[i].Image.Dispose();
                            this.cutImagePics[i].Image = null;
                        }

                        object recordidValue = this.dgvGateLog.Rows[top + i].Cells["RECORDID"].Value;
                        // A row with a blank RECORDID ends up with no image, since it was cleared
                        // above, and keeps its previous Tag.
                        if (recordidValue != null && !String.IsNullOrWhiteSpace(recordidValue.ToString()))
                        {
                            uint recordid = UInt32.Parse(this.dgvGateLog.Rows[top + i].Cells["RECORDID"].Value.ToString());

                            if (recordid <= 0)
                            {
                                // 撮影前
                                string wk = this.dgvGateLog.Rows[top + i].Cells["FaceFile"].Value.ToString();
                                if (String.IsNullOrWhiteSpace(wk))
                                {
                                    this.cutImagePics[i].Image = null;
                                }
                                else
                                {
                                    this.cutImagePics[i].Image = this.m_FaceMainForm.GetCutImage(wk);
                                }
                            }
                            else
                            {
                                string serialno = this.dgvGateLog.Rows[top + i].Cells["SERIALNO"].Value.ToString();
                                if (string.IsNullOrEmpty(serialno))
                                {
                                    this.cutImagePics[i].Image = null;
                                }
                                else
                                {
                                    int ch = this.m_FaceMainForm.serialNo2ch(serialno);
                                    if (ch >= 0)
                                    {
                                        this.cutImagePics[i].Image = this.m_FaceMainForm.GetCutImage(ch, recordid);
                                    }
                                    else
                                    {
                                        this.cutImagePics[i].Image = null;
                                    }
                                }
                            }
                            // Tag is the absolute grid row, read back by pictureBox_Click, the
                            // context menu Opening handlers and RegisterUser.
                            this.cutImagePics[i].Tag = (top + i);
                            // Refresh paints this one slot at once; it runs only for a FOCUS
                            // redraw while skip_REFR_ALL is set.
                            if (isFocused == DISP_REFR.DISP_REFR_FOCUS && this.skip_REFR_ALL)
                            {
                                this.cutImagePics[i].Refresh();
                            }
                        }
                    }
                }
            }
            // Resizing runs every time, even when no image was reloaded, so the large slot follows
            // rowIndex.
            resizePictureBox(rowIndex);
        }



        /// <summary>
        /// Keeps the slot sizes in step with the panel and enlarges the slot of the selected row
        /// again.
        /// </summary>
        private void flowLayoutPanel1_Resize(object sender, EventArgs e)
        {
            // Mono scales the designer layout inside InitializeComponent, before the boxes are listed.
            if (cutImagePics == null)
            {
                return;
            }
            CalculatePictureBoxSize();
            if (this.dgvGateLog.SelectedRows.Count > 0)
            {
                resizePictureBox(this.dgvGateLog.SelectedRows[0].Index);
            }
        }

        /// <summary>
        /// Derives the two slot sizes from the panel's client area and the designer aspect ratio.
        /// The large slot takes the full width less its side margins, and the six small slots share
        /// the height that remains. With a 192x483 client area, margins of 3 and a 60x80 design:
        /// large width 186 and height 248; small height (483 - 6 * 7 - 248) / 6 = 32 and width 24.
        /// </summary>
        private void CalculatePictureBoxSize()
        {
            int margin_top = cutImagePics[0].Margin.Top;
            int margin_bottom = cutImagePics[0].Margin.Top;

            // 表示エリアサイズ
            Size areaSize = this.flowLayoutPanel1.ClientSize;

            // 縦横比
            double soudai = (double)pictureBoxDefaultSize.Height / (double)pictureBoxDefaultSize.Width;

            // 拡大時サイズ
            int lw = areaSize.Width - cutImagePics[0].Margin.Left - cutImagePics[0].Margin.Right;
            int lh = (int)(lw * soudai);
            pictureBoxLargeSize = new Size(lw, lh);

            // 縮小時サイズ
            lh = (areaSize.Height - ((margin_top + margin_bottom) * MAX_PICTURE_BOX) - lh) / 6;
            lw = (int)(lh / soudai);
            pictureBoxSmallSize = new Size(lw, lh);
        }

        /// <summary>
        /// Picks the slot that holds rowIndex, the same slot SetImagePictureBox put it in, makes it
        /// large and the others small. With 20 rows, row 1 is slot 1, row 10 is slot 3, and row 18
        /// is slot 6 - (19 - 18) = 5. Layout is suspended so the panel reflows only once.
        /// </summary>
        private void resizePictureBox(int rowIndex)
        {
            int selectedIndex = -1;

            if (this.dgvGateLog.RowCount <= 0)
            {
                return;
            }

            this.flowLayoutPanel1.SuspendLayout();

            // Near the top, and in grids shorter than seven rows, the window starts at row 0, so
            // the slot equals the row index.
            if (rowIndex < (int)(System.Math.Floor(MAX_PICTURE_BOX / 2.0)))
            {
                selectedIndex = rowIndex;
            }
            else if (this.dgvGateLog.RowCount < MAX_PICTURE_BOX)
            {
                selectedIndex = rowIndex;
            }
            else if (rowIndex >= this.dgvGateLog.RowCount - (int)(System.Math.Floor(MAX_PICTURE_BOX / 2.0)))
            {
                selectedIndex = (MAX_PICTURE_BOX - 1) - (this.dgvGateLog.RowCount - 1 - rowIndex);
            }
            else
            {
                selectedIndex = (int)(System.Math.Floor(MAX_PICTURE_BOX / 2.0));
            }

            for (int i = 0; i < MAX_PICTURE_BOX; i++)
            {
                if (i == selectedIndex)
                {
                    this.cutImagePics[i].Size = this.pictureBoxLargeSize;
                }
                else
                {
                    this.cutImagePics[i].Size = this.pictureBoxSmallSize;
                }
            }

            this.flowLayoutPanel1.ResumeLayout();
        }

        /// <summary>
        /// Redraws the slots whenever exactly one row is selected and scrolls it into view if
        /// needed; while nothing is selected, such as during ClearSelection, it does nothing.
        /// </summary>
        private void dgvGateLog_SelectionChanged(object sender, EventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv == null)
            {
                return;
            }

            // 選択行が見えるようにスクロール
            if (dgv.SelectedRows.Count == 1)
            {
                int firstIndex = dgv.SelectedRows[0].Index;

                SetImagePictureBox(firstIndex, DISP_REFR.DISP_REFR_ALL);            // 含む描画処理

                if (dgvGateLog.Rows[firstIndex].Displayed == false)
                {
                    dgvGateLog.FirstDisplayedScrollingRowIndex = firstIndex;// 選択した行へスクロール
                }
            }
        }

        /// <summary>
        /// Rewrites display values per column: codes become OK/NG marks, Japanese labels and group
        /// names, with pink for alarms and grey for missing data. The underlying cell values stay
        /// unchanged, which is why csvOutput reads FormattedValue for these columns.
        /// </summary>
        private void dgvGateLog_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;

            // Turns a DEPMaster key into its group name; unknown or null keys show as empty.
            Func<OrderedDictionary, string, string> search = new Func<OrderedDictionary, string, string>((dic, val) =>
            {
                    return val != null &&  dic.Contains(val) ? ((DEPMasterVo)dic[val]).name : "";
             });

            if ((dgv.Columns[e.ColumnIndex].Name == "ENTRY") || (dgv.Columns[e.ColumnIndex].Name == "TIME"))
            {
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "FACEMODE")
            {
                // FACEMODE has no data of its own. A DETAIL of abnormal temperature gives NG and
                // also tints the BODYTEMP cell; otherwise the mark comes from the reading and the
                // camera's limits.
                if (dgv["DETAIL", e.RowIndex].Value.ToString().IndexOf("Abnormal Body Temperature") >= 0
                    || dgv["DETAIL", e.RowIndex].Value.ToString().IndexOf("温度異常") >= 0)
                {
                    e.Value = this.m_FaceMainForm.mark_NG;
                    e.CellStyle.BackColor = Color.Pink;
                    dgv["BODYTEMP", e.RowIndex].Style.BackColor = Color.Pink;
                }
                else
                {
                    double bodyTemp;
                    if (!Double.TryParse(dgv["BODYTEMP", e.RowIndex].Value.ToString(), out bodyTemp))
                    {
                        bodyTemp = 0;
                    }
                    else
                    {
                        e.Value = bodyTemp.ToString("F1") + "℃";
                    }
                    // Every path below assigns e.Value, so the temperature text set above is
                    // always replaced by a mark or a blank. CamNo is one-based, so w = CamNo - 1
                    // indexes m_DevCfg.
                    int CamNo = -1;
                    if (!Int32.TryParse(dgvGateLog["CamNo", e.RowIndex].Value.ToString(), out CamNo))
                    {
                        CamNo = -1;
                    }
                    if (CamNo < 0)
                    {
                        e.Value = "";
                    }
                    else
                    {
                        int w = CamNo - 1;
                        // Readings under 30 show no mark. With limits 35.0 to 37.5, a reading of
                        // 36.8 shows OK, 37.8 shows NG in pink, and 33.0 shows blank.
                        if (this.m_FaceMainForm.m_DevCfg[w].door_cfg_temperature_detect != null
                            && this.m_FaceMainForm.m_DevCfg[w].door_cfg_temperature_detect.bEnable
                            && bodyTemp >= 30)
                        {
                            if (this.m_FaceMainForm.m_DevCfg[w].door_cfg_temperature_detect.fNormalMinimum <= bodyTemp && bodyTemp <= this.m_FaceMainForm.m_DevCfg[w].door_cfg_temperature_detect.fNormalMaximum)
                            {
                                e.Value = this.m_FaceMainForm.mark_OK;
                            }
                            else if (this.m_FaceMainForm.m_DevCfg[w].door_cfg_temperature_detect.fNormalMaximum < bodyTemp)
                            {
                                e.Value = this.m_FaceMainForm.mark_NG;
                                e.CellStyle.BackColor = Color.Pink;
                            }
                            else
                            {
                                e.Value = "";
                            }
                        }
                        else
                        {
                            e.Value = "";
                        }
                    }
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "BODYTEMP")
            {
                double bodyTemp = 0;
                // A zero reading is shown as a grey dash; other values keep the N1 format from the
                // column style.
                if (Double.TryParse(e.Value.ToString(), out bodyTemp) && bodyTemp == 0)
                {
                    e.Value = "-";
                    e.CellStyle.ForeColor = Color.Gray;
                    e.CellStyle.BackColor = Color.LightGray;
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "PASS")
            {
                int pass = 0;
                // PASS 0 shows NG in pink and any other number OK; a value that is not a number is
                // left as it is.
                if (Int32.TryParse(e.Value.ToString(), out pass))
                {
                    if (pass == 0)
                    {
                        e.Value = this.m_FaceMainForm.mark_NG;
                        e.CellStyle.BackColor = Color.Pink;
                    }
                    else
                    {
                        e.Value = this.m_FaceMainForm.mark_OK;
                    }
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "SEX")
            {
                // Only "male" and "female" are translated; anything else, such as an empty value
                // from a missing user row, shows blank on grey.
                if (e.Value.ToString() == "male")
                {
                    e.Value = "男";
                    e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
                }
                else if (e.Value.ToString() == "female")
                {
                    e.Value = "女";
                    e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    e.Value = "";
                    e.CellStyle.BackColor = System.Drawing.Color.LightGray;
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "DEP_NAME1")
            {
               e.Value = search.Invoke(this.m_FaceMainForm.DEPMaster, e.Value.ToString());    
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "DEP_NAME2")
            {
                e.Value = search.Invoke(this.m_FaceMainForm.DEPMaster, e.Value.ToString());
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "DEP_NAME3")
            {
                e.Value = search.Invoke(this.m_FaceMainForm.DEPMaster, e.Value.ToString());
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "MASKDETECT")
            {
                int mask = 0;
                if (Int32.TryParse(e.Value.ToString(), out mask))
                {
                    // Values not named in the switch fall to default and show the unknown mark.
                    // ForeColor is set on the cell's own Style here, so it stays with that cell.
                    switch ((FaceRecogMgr.NetHandle.WEAR_STATUS)mask)
                    {
                        case FaceRecogMgr.NetHandle.WEAR_STATUS.Unknown:
                        default:
                            dgv[e.ColumnIndex, e.RowIndex].Style.ForeColor = System.Drawing.Color.LightGray;
                            e.Value = this.m_FaceMainForm.mark_UNKNOWN;
                            break;

                        case FaceRecogMgr.NetHandle.WEAR_STATUS.Wear:
                            e.Value = this.m_FaceMainForm.mark_OK;
                            break;

                        case FaceRecogMgr.NetHandle.WEAR_STATUS.TakeOff:
                            e.CellStyle.BackColor = Color.Pink;
                            e.Value = this.m_FaceMainForm.mark_NG;
                            break;
                    }
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "ID")
            {
                // An empty ID is grey. IDs containing AUTOCODE_ are shown blank with the
                // background left as it is, and all others get the window colour.
                string wk_str = "";
                if (e.Value != null)
                {
                    wk_str = e.Value.ToString();
                }

                if (wk_str == "")
                {
                    e.CellStyle.BackColor = Color.LightGray;
                }
                else if (wk_str.IndexOf("AUTOCODE_") >= 0)
                {
                    e.Value = "";
                }
                else
                {
                    e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "NAME")
            {
                if (String.IsNullOrEmpty(e.Value.ToString()))
                {
                    e.CellStyle.BackColor = Color.LightGray;
                }
                else
                {
                    e.CellStyle.BackColor = System.Drawing.SystemColors.Window;
                }
            }
            else if (dgv.Columns[e.ColumnIndex].Name == "DETAIL")
            {
                // English and Japanese event names map to one Japanese label each. Access Success
                // shows blank, and any unlisted event shows its stored text.
                string wkEvent = e.Value.ToString();

                switch (wkEvent)
                {
                    case "Not Registered":
                    case "未登録者":
                        e.Value = "未登録";
                        e.CellStyle.BackColor = Color.Pink;
                        break;
                    case "Access Success":
                    case "通行許可":
                        e.Value = "";
                        break;
                    case "Abnormal Body Temperature":
                    case "温度異常":
                        e.Value = "温度異常";
                        e.CellStyle.BackColor = Color.Pink;
                        break;
                    case "Blacklist":
                    case "ブラックリスト":
                        e.Value = "ブラックリスト";
                        e.CellStyle.BackColor = Color.Pink;
                        break;
                    case "Not Wearing Mask":
                    case "マスクを確認できませんでした":
                        e.Value = "マスクを確認できませんでした";
                        e.CellStyle.BackColor = Color.Pink;
                        break;
                }
            }
        }

        /// <summary>
        /// Checking "no alarm" unchecks every alarm box, and each alarm box's handler unchecks "no
        /// alarm" in turn. Unchecking triggers those handlers too, but they act only on a checked
        /// box, so the calls do not loop.
        /// </summary>
        private void checkBoxNoAlarm_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxNoAlarm.Checked)
            {
                checkBoxGateLock.Checked = false;
                checkBoxTemp.Checked = false;
                checkBoxMask.Checked = false;
                checkBoxNoRegist.Checked = false;
                checkBoxBlackList.Checked = false;
            }
        }

        private void checkBoxGateLock_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxGateLock.Checked)
            {
                checkBoxNoAlarm.Checked = false;
            }
        }

        private void checkBoxTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTemp.Checked)
            {
                checkBoxNoAlarm.Checked = false;
            }
        }

        private void checkBoxMask_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMask.Checked)
            {
                checkBoxNoAlarm.Checked = false;
            }
        }

        /// <summary>
        /// Unregistered, ID search and name search are kept mutually exclusive: checking any of
        /// them clears the other two.
        /// </summary>
        private void checkBoxNoRegist_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxNoRegist.Checked)
            {
                checkBoxNoAlarm.Checked = false;
                checkBoxID.Checked = false;
                checkBoxName.Checked = false;
            }
        }

        private void checkBoxDateTime_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBoxID_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxID.Checked)
            {
                checkBoxNoRegist.Checked = false;
                checkBoxName.Checked = false;
            }
        }

        private void checkBoxName_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxName.Checked)
            {
                checkBoxNoRegist.Checked = false;
                checkBoxID.Checked = false;
            }
        }

        /// <summary>
        /// Selects the row shown in the clicked slot; an empty slot, or a Tag past the current row
        /// count after a reload, is ignored.
        /// </summary>
        private void pictureBox_Click(object sender, EventArgs e)
        {
            PictureBox p = (PictureBox)sender;
            if (p.Tag == null || (int)p.Tag >= this.dgvGateLog.Rows.Count)
            {
                return;
            }

            // Selecting raises SelectionChanged, which redraws the slots around the new row. Mono
            // keeps the old row selected too (MultiSelect off notwithstanding), so it is cleared first.
            this.dgvGateLog.ClearSelection();
            this.dgvGateLog.Rows[(int)p.Tag].Selected = true;
        }

        /// <summary>
        /// Attaches the handler to the grid's first VScrollBar child; First throws if the grid has
        /// none.
        /// </summary>
        private void AddScrollListener(DataGridView dgv, ScrollEventHandler scrollEventHandler)
        {
            dgv.Controls.OfType<VScrollBar>().First().Scroll += scrollEventHandler;
        }

        /// <summary>
        /// Records the kind of each scroll step and, at EndScroll, moves the selection so it stays
        /// in view: after a thumb drop or page-down the first displayed row is taken, single-line
        /// steps move one row, and page-up always takes the first displayed row. ThumbTrack is
        /// ignored, so the last step type survives a drag.
        /// </summary>
        private void MyScrollEventHandler(object sender, ScrollEventArgs e)
        {
            if(e.Type == ScrollEventType.ThumbPosition)
            {
                Console.WriteLine("ThumbPosition");
                scrollEventType = ScrollEventType.ThumbPosition;
            }
            else if (e.Type == ScrollEventType.ThumbTrack)
            {
            }
            else if (e.Type == ScrollEventType.SmallIncrement)
            {
                Console.WriteLine("垂直方向に{0}スクロールされました", (e.NewValue - e.OldValue));
                scrollEventType = ScrollEventType.SmallIncrement;
            }
            else if (e.Type == ScrollEventType.SmallDecrement)
            {
                Console.WriteLine("垂直方向に{0}スクロールされました", (e.NewValue - e.OldValue));
                scrollEventType = ScrollEventType.SmallDecrement;
            }
            else if (e.Type == ScrollEventType.LargeDecrement)
            {
                Console.WriteLine("垂直方向に{0}スクロールされました", (e.NewValue - e.OldValue));
                scrollEventType = ScrollEventType.LargeDecrement;
            }
            else if (e.Type == ScrollEventType.LargeIncrement)
            {
                Console.WriteLine("垂直方向に{0}スクロールされました", (e.NewValue - e.OldValue));
                scrollEventType = ScrollEventType.LargeIncrement;
            }
            else  if (e.Type == ScrollEventType.EndScroll)
            {
                Console.WriteLine("EndScroll");
                Console.WriteLine("FirstDisplayedScrollingRowIndex={0}", dgvGateLog.FirstDisplayedScrollingRowIndex);

                if (dgvGateLog.SelectedRows.Count == 1)
                {
                    if(scrollEventType == ScrollEventType.ThumbPosition)
                    {
                        int i = dgvGateLog.SelectedRows[0].Index;
                        if (!dgvGateLog.Rows[i].Displayed)
                        {
                            //上部の行に移動
                            {
                                dgvGateLog.Rows[dgvGateLog.FirstDisplayedScrollingRowIndex].Selected = true;
                            }
                        }
                    }
                    else if(scrollEventType == ScrollEventType.SmallDecrement)
                    {
                        int i = dgvGateLog.SelectedRows[0].Index;
                        if (!dgvGateLog.Rows[i].Displayed && i > 0)
                        {
                            dgvGateLog.Rows[i - 1].Selected = true;
                        }
                    }
                    else if (scrollEventType == ScrollEventType.SmallIncrement)
                    {
                        int i = dgvGateLog.SelectedRows[0].Index;
                        if (!dgvGateLog.Rows[i].Displayed && i < dgvGateLog.Rows.Count)
                        {
                            dgvGateLog.Rows[i + 1].Selected = true;
                            dgvGateLog.Update();
                        }
                    }
                    else if (scrollEventType == ScrollEventType.LargeIncrement)
                    {
                        int i = dgvGateLog.SelectedRows[0].Index;
                        if (!dgvGateLog.Rows[i].Displayed)
                        {
                            //上部の行に移動
                            dgvGateLog.Rows[dgvGateLog.FirstDisplayedScrollingRowIndex].Selected = true;

                            dgvGateLog.Update();
                        }
                    }
                    else if (scrollEventType == ScrollEventType.LargeDecrement)
                    {
                        int i = dgvGateLog.SelectedRows[0].Index;
                        int first = dgvGateLog.FirstDisplayedScrollingRowIndex;
                        dgvGateLog.Rows[first].Selected = true;
                        dgvGateLog.Update();
                    }
                }
                scrollEventType = ScrollEventType.EndScroll;
            }
        }

        /// <summary>
        /// Moves the first displayed row by one per wheel event, up for a positive Delta, within
        /// the row range, and marks the event handled so the grid's own wheel scrolling does not
        /// also run.
        /// </summary>
        private void dgvGateLog_MouseWheel(object sender, MouseEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv != null)
            {
                if (dgv.Controls[1].Visible)
                {
                    int next = 0 < e.Delta ? dgv.FirstDisplayedScrollingRowIndex - 1 : dgv.FirstDisplayedScrollingRowIndex + 1;
                    if (0 <= next && next < dgv.Rows.Count)
                    {
                        dgv.FirstDisplayedScrollingRowIndex = next;
                    }
                }
            }
            ((HandledMouseEventArgs)e).Handled = true;
        }

        private void checkBoxBlackList_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxBlackList.Checked)
            {
                checkBoxNoAlarm.Checked = false;
            }
        }

        private void dgvGateLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (dgvGateLog.SelectedRows.Count == 0)
            {
                return;
            }
            int idx = dgvGateLog.SelectedRows[0].Index;
        }

        /// <summary>
        /// By KeyUp the grid has already moved its selection, so the slots are redrawn around the
        /// new row and it is scrolled into view.
        /// </summary>
        private void dgvGateLog_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.dgvGateLog.SelectedRows.Count == 0)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Prior:
                case Keys.Next:
                    SetImagePictureBox(this.dgvGateLog.SelectedRows[0].Index, DISP_REFR.DISP_REFR_ALL);
                    //	表示領域外なら一行めを表示
                    if (!this.dgvGateLog.Rows[this.dgvGateLog.SelectedRows[0].Index].Displayed)
                    {
                        this.dgvGateLog.FirstDisplayedScrollingRowIndex = this.dgvGateLog.SelectedRows[0].Index;
                    }
                    break;
            }
        }

        /// <summary>
        /// Moves the selection by as many rows as the scroll moved; a scroll from 10 to 13 moves
        /// row 5 to row 8. The result is kept at 0 or above, and stepped back by one if past the
        /// end.
        /// </summary>
        private void dgvGateLog_Scroll(object sender, ScrollEventArgs e)
        {
            // 行数が0以下の場合何もしない
            if (dgvGateLog.Rows.Count <= 0) { return; }

            int firstIndex = dgvGateLog.FirstDisplayedScrollingRowIndex;
            int oldSelectRowIndex = this.dgvGateLog.SelectedRows[0].Index;
            dgvGateLog.Focus();

            // スクロール量の計算と行数の上限下限チェック
            int selectRowIndex = oldSelectRowIndex + (e.NewValue - e.OldValue);
            if (selectRowIndex >= dgvGateLog.Rows.Count) { selectRowIndex--; }
            if (selectRowIndex < 0) { selectRowIndex = 0; }
            this.dgvGateLog.Rows[selectRowIndex].Selected = true;
        }

        /// <summary>
        /// Re-reads the log, reapplies the search filter, tries to keep the selection near where it
        /// was and redraws the slots. Used after the database changes, such as after clearing all
        /// logs or changing the camera.
        /// </summary>
        public void resetBindings()
        {
            this.bindingSource1.ResetBindings(false);
            int selectRowIndex = -1;

            // The index is read after ResetBindings and before the new DataSource replaces the
            // rows.
            if (this.dgvGateLog.SelectedRows.Count > 0)
            {
                selectRowIndex = this.dgvGateLog.SelectedRows[0].Index;
            }

            string sqlCommand =
                "select distinct " +
                "DETECTION.PASS as PASS," +
                "DETECTION.BODYTEMP as BODYTEMP," +
                "DETECTION.MASKDETECT as MASKDETECT," +
                "DETECTION.ENTRY as ENTRY," +
                "substr(ENTRY,1,10) as DATE, " +
                "substr(ENTRY,12,8) as TIME," +
                "(CAMMAP.CH + 1) as CH," +
                "CAMMAP.CAMNAME," +
                "DETECTION.SERIALNO," +
                "DETECTION.ID as ID," +
                "DETECTION.NAME as NAME," +
                "USER.SEX as SEX," +
                "USER_DEP.DEP_NAME1 as DEP_NAME1," +
                "USER_DEP.DEP_NAME2 as DEP_NAME2," +
                "USER_DEP.DEP_NAME3 as DEP_NAME3," +
                "DETECTION.DETAIL as DETAIL," +
                "DETECTION.SCORE," +
                "DETECTION.RECORDID," +
                "DETECTION.FaceFile from DETECTION " +
                "left outer join user on DETECTION.ID=USER.ID and DETECTION.SERIALNO = USER.SERIALNO " +
                "left outer join CAMMAP on DETECTION.SERIALNO=CAMMAP.SERIALNO " +
                "left outer join USER_DEP on USER.ID=USER_DEP.USER_ID " +
                "order by ENTRY desc";

            this.bindingSource1.DataSource = this.GetData(sqlCommand);

            // Data GridViewのフィルター

            SetDataFilter();


            // Selects the row one below the old index. If that row is past the end, the exception
            // is caught and whatever selection the rebind left stays in place.
            if (selectRowIndex != -1)
            {
                try
                {
                    // Mono keeps the old row selected too, so the selection is cleared first.
                    DataGridViewRow row = this.dgvGateLog.Rows[selectRowIndex + 1];
                    this.dgvGateLog.ClearSelection();
                    row.Selected = true;
                }
                catch (ArgumentOutOfRangeException)
                {
                    //指定行がない
                }
            }

            // 選択中の行を強制表示する
            int focusedIndex = -1;
            // focusedIndex stays -1 when nothing is selected. With rows present, -1 shows the
            // first seven rows with no slot enlarged; with no rows the slots are only cleared.
            if (this.dgvGateLog.SelectedRows.Count > 0)
            {
                focusedIndex = this.dgvGateLog.SelectedRows[0].Index;
            }
            SetImagePictureBox(focusedIndex, DISP_REFR.DISP_REFR_ALL);
        }

        /// <summary>
        /// Prepares a print job for the filtered rows, 48 cells per page with layout 1, lets the
        /// user pick a printer, and prints synchronously. The fonts made here are disposed once
        /// Print returns or the dialog is cancelled.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {

            PrintDocument pd = new PrintDocument();

            // Margins are in hundredths of an inch, so 50 gives half an inch on each side.
            pd.PrinterSettings.DefaultPageSettings.Margins.Left = 50;
            pd.PrinterSettings.DefaultPageSettings.Margins.Top = 50;
            pd.PrinterSettings.DefaultPageSettings.Margins.Right = 50;
            pd.PrinterSettings.DefaultPageSettings.Margins.Bottom = 50;
            pd.DefaultPageSettings = pd.PrinterSettings.DefaultPageSettings;


            // Preselects this printer where it is installed; the dialog below can change it.
            if (PrinterSettings.InstalledPrinters.Cast<string>().Contains("Microsoft Print to PDF"))
            {
                pd.PrinterSettings.PrinterName = "Microsoft Print to PDF";
            }
            pd.PrinterSettings.PrintToFile = false;

            // PrintPageイベントハンドラの追加
            pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);

            // プリンタ選択ダイアログ
            PrintDialog pDialog = new PrintDialog();
            pDialog.Document = pd;

            // printFontN and printFontT serve the header and footer; the printFont sizes shrink
            // with denser layouts so the cell text fits.
            printFontN = new Font("ＭＳ ゴシック", 8, FontStyle.Regular);
            printFontT = new Font("ＭＳ ゴシック", 12, FontStyle.Bold);

            printFont[0, 0] = new Font("ＭＳ ゴシック", 8, FontStyle.Regular);
            printFont[0, 1] = new Font("ＭＳ ゴシック", 12, FontStyle.Regular);

            printFont[1, 0] = new Font("ＭＳ ゴシック", 6, FontStyle.Regular);
            printFont[1, 1] = new Font("ＭＳ ゴシック", 9, FontStyle.Regular);

            printFont[2, 0] = new Font("ＭＳ ゴシック", 4, FontStyle.Regular);
            printFont[2, 1] = new Font("ＭＳ ゴシック", 6, FontStyle.Regular);

            // Layout 1 is 6 columns by 8 rows. max_pages rounds up, so 100 rows give (100 + 47) /
            // 48 = 3 pages, and no rows give 0.
            pLayout = 1;
            nAll = this.dgvGateLog.Rows.Count;
            // nDone is the next row to print and carries over from page to page in pd_PrintPage.
            nDone = 0;
            int nBasePage = pageLayouts[pLayout, 0] * pageLayouts[pLayout, 1];
            max_pages = (nAll + (nBasePage - 1)) / nBasePage;

            // The period text shows minutes only, while the filter also uses seconds.
            printDate = string.Format(printDateFmt, DateTime.Now.ToString("yyyy/MM/dd HH:mm"));
            string dt1 = dateTimePicker1.Value.ToString("yyyy/MM/dd") + " " + dateTimePicker2.Value.ToString("HH:mm");
            string dt2 = dateTimePicker3.Value.ToString("yyyy/MM/dd") + " " + dateTimePicker4.Value.ToString("HH:mm");
            printPeriod = string.Format(printPeriodFmt, dt1, dt2);

            if (pDialog.ShowDialog() == DialogResult.OK)
            {
                // Page numbering restarts for each job; pd_PrintPage also resets it after the last
                // page.
                _pageNumber = 1;
                //印刷の実行
                pd.Print();
            }
            // The fonts serve this print only; the next click makes new ones.
            printFontN.Dispose();
            printFontT.Dispose();
            foreach (Font f in printFont)
            {
                f.Dispose();
            }
        }


        /// <summary>
        /// Page being printed, shown in the footer and compared with max_pages to decide
        /// HasMorePages.
        /// </summary>
        int _pageNumber = 1;
        Font printFontN;
        Font printFontT;
        const string printTitle = "認証結果一覧";
        const string printPeriodFmt = "期間：{0}～{1}";
        const string printDateFmt = "発行：{0}";
        const string printPage = "{0}/{1} ページ";
        /// <summary>
        /// Total pages of the current job, set in btnPrint_Click.
        /// </summary>
        int max_pages;
        int nDone;
        int nAll;
        /// <summary>
        /// Index into pageLayouts and printFont; btnPrint_Click sets it to 1 before each job.
        /// </summary>
        int pLayout = 2;
        /// <summary>
        /// Columns by rows of cells per page for each layout: 24, 48 and 120 cells.
        /// </summary>
        int[,] pageLayouts = {
            { 4,6 }, { 6,8 }, { 10,12 }
        };

        /// <summary>
        /// Inner gap of each cell in left, top, right, bottom order.
        /// </summary>
        int[] frameMargin = { 2, 2, 2, 2 };
        int xloc;

        /// <summary>
        /// Prints one page: the header, then one cell per row in row-major order starting at nDone,
        /// then the page number and the owner's m_corp text. Cells split the margin area left
        /// between header and footer; a 750-wide area gives 125-wide cells in 6 columns. Rows are
        /// read from dgvGateLog, so the grid must not be reloaded while printing.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // space is half the small font height and separates title, period and cells.
            int space = printFont[pLayout, 0].Height / 2;
            int hHeader = printFontT.Height + space + printFontN.Height + space;

            int hFooter = printFontN.Height + space;

            int wSheet = e.MarginBounds.Width / pageLayouts[pLayout, 0];
            int hSheet = (e.MarginBounds.Height - hHeader - hFooter) / pageLayouts[pLayout, 1];
            int yloc = hHeader;

            // The title's measured size is not used; the date is right-aligned by its own width,
            // and the period sits one title height plus two spaces below the top.
            SizeF fsize = e.Graphics.MeasureString(printTitle, printFontT);
            e.Graphics.DrawString(printTitle, printFontT, Brushes.Black, e.MarginBounds.X, e.MarginBounds.Y);

            fsize = e.Graphics.MeasureString(printDate, printFontN);
            e.Graphics.DrawString(printDate, printFontN, Brushes.Black, e.MarginBounds.Right - fsize.Width, e.MarginBounds.Y);

            fsize = e.Graphics.MeasureString(printPeriod, printFontN);
            e.Graphics.DrawString(printPeriod, printFontN, Brushes.Black, e.MarginBounds.X, e.MarginBounds.Y + (printFontT.Height + (space * 2)));

            xloc = yloc;

            Cursor oldCsr = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.steppingPrint.Visible = true;
            this.progressBar2.Visible = true;
            this.progressBar2.Maximum = nAll;
            this.progressBar2.Value = 0;

            try
            {
                for (int j = 0; j < pageLayouts[pLayout, 1]; ++j)
                {
                    if (nDone >= nAll)
                    {
                        break;
                    }

                    for (int i = 0; i < pageLayouts[pLayout, 0]; ++i)
                    {

                        this.steppingPrint.Text = "印刷中 " + nDone.ToString() + "/" + nAll.ToString();
                        this.steppingPrint.Refresh();
                        this.progressBar2.Value = nDone;
                        this.progressBar2.Refresh();
                        if (nDone >= nAll)
                        {
                            break;
                        }


                        string dt;
                        // ENTRY is parsed and rewritten so every cell shows the same yyyy/MM/dd
                        // HH:mm:ss form.
                        dt = DateTime.Parse(dgvGateLog["ENTRY", nDone].Value.ToString()).ToString("yyyy/MM/dd HH:mm:ss");
                        string id;
                        id = dgvGateLog["ID", nDone].Value.ToString();
                        if (id.IndexOf("AUTOCODE_") >= 0)
                        {
                            id = "";
                        }
                        string name;
                        name = dgvGateLog["NAME", nDone].Value.ToString();

                        bool nt = false;
                        double bt = 0;
                        // nt is true only for a non-zero reading whose DETAIL is not an abnormal
                        // temperature; putPic prints the reading in red when nt is false.
                        if (Double.TryParse(dgvGateLog["BODYTEMP", nDone].Value.ToString(), out bt) && bt != 0)
                        {
                            if (dgvGateLog["DETAIL", nDone].Value.ToString().IndexOf("Abnormal Body Temperature") >= 0 ||
                                dgvGateLog["DETAIL", nDone].Value.ToString().IndexOf("温度異常") >= 0)
                            {
                                nt = false;
                            }
                            else
                            {
                                nt = true;
                            }
                        }
                        string serialNo = dgvGateLog["SERIALNO", nDone].Value.ToString();
                        Bitmap dp;
                        // The image choice follows the grid rules: RECORDID 0 uses the saved
                        // FaceFile, and any other value asks the owner form by channel and record
                        // ID.
                        uint recordid = UInt32.Parse(dgvGateLog["RECORDID", nDone].Value.ToString());
                        if (recordid <= 0)
                        {
                            // 撮影前
                            string wk;
                            wk = dgvGateLog["FaceFile", nDone].Value.ToString();
                            if (String.IsNullOrEmpty(wk))
                            {
                                dp = null;
                            }
                            else
                            {
                                dp = this.m_FaceMainForm.GetCutImage(wk);
                            }
                        }
                        else if (string.IsNullOrEmpty(serialNo))
                        {
                            dp = null;
                        }
                        else
                        {
                            // The channel comes from the 1-based CamNo column, not from
                            // serialNo2ch as in the grid. A row whose camera has no mapping (its
                            // camera now points at another terminal) has no CamNo and prints
                            // without its image.
                            int ch;
                            dp = int.TryParse(dgvGateLog["CamNo", nDone].Value.ToString(), out ch) ? this.m_FaceMainForm.GetCutImage(ch - 1, recordid) : null;
                        }
                        // Cell (i, j) starts at the margin origin plus i cell widths and, below
                        // the header, j cell heights, inset by frameMargin.
                        putPic(e.Graphics, e.MarginBounds.X + frameMargin[0] + (wSheet * i), yloc + e.MarginBounds.Y + frameMargin[1] + (hSheet * j), wSheet - frameMargin[0] - frameMargin[2], hSheet - frameMargin[1] - frameMargin[3], dp, dt, bt, nt, name, id, "");
                        if (dp != null)
                        {
                            dp.Dispose();
                        }
                        ++nDone;
                    }
                    xloc += hSheet;
                }

                string pstr;
                // Footer: "n/m ページ" centred at the bottom, with m_corp, when set, right-aligned on
                // the same line.
                pstr = string.Format(printPage, _pageNumber, max_pages);
                fsize = e.Graphics.MeasureString(pstr, printFontN);
                e.Graphics.DrawString(pstr, printFontN, Brushes.Black, e.MarginBounds.X + (e.MarginBounds.Width - fsize.Width) / 2, e.MarginBounds.Bottom - fsize.Height);

                pstr = this.m_FaceMainForm.m_corp;
                if (!string.IsNullOrEmpty(pstr))
                {
                    fsize = e.Graphics.MeasureString(pstr, printFontN);
                    e.Graphics.DrawString(pstr, printFontN, Brushes.Black, e.MarginBounds.X + e.MarginBounds.Width - fsize.Width, e.MarginBounds.Bottom - fsize.Height);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                // The row that failed is passed over, so the next page goes on from the row after it.
                ++nDone;
            }

            // More pages are requested by page count, not by nDone, so the job ends after
            // max_pages pages, or after one page when there are no rows.
            if (_pageNumber < max_pages)
            {
                e.HasMorePages = true;
                ++_pageNumber;
            }
            else
            {
                e.HasMorePages = false;
                _pageNumber = 1;
            }
            Cursor.Current = oldCsr;
            this.steppingPrint.Visible = false;
            this.progressBar2.Value = this.progressBar2.Maximum;
            this.progressBar2.Visible = false;
        }

        /// <summary>
        /// Draws one cell: a grey frame, the image fitted inside with its aspect ratio kept and
        /// centred, t1 at the top left, the temperature at the bottom and b1, b2, b3 stacked above
        /// it, each on a half-transparent white backing. A 100x150 cell (ratio 1.5) and a 60x80
        /// image (ratio 1.33) fit by width as 100x133, placed 8 down.
        /// </summary>
        private void putPic(Graphics g, int x, int y, int width, int height, Bitmap img, string t1, double t2, bool normalTemp, string b1, string b2, string b3)
        {
            int wo = 0;
            int v_x = x;
            int v_y = y;
            int v_w = width;
            int v_h = height;

            int fh = printFont[pLayout, 0].Height;

            // wo is zero, so dst is the whole cell and the text positions below reduce to line
            // offsets from the bottom.
            Rectangle dst = new Rectangle(v_x, v_y, v_w, v_h - wo);

            double imageSoudai = 0;
            if (img != null)
            {
                imageSoudai = (double)img.Height / (double)img.Width;
            }

            double frameSoudai = (double)dst.Height / (double)dst.Width;

            int cw;
            int ch;
            if (img == null)
            {
                ch = dst.Height;
                cw = dst.Width;
            }
            else if (imageSoudai > frameSoudai)
            {
                ch = dst.Height;
                cw = (int)(ch / imageSoudai);
            }
            else
            {
                cw = dst.Width;
                ch = (int)(cw * imageSoudai);
            }
            Rectangle drawRect = new Rectangle(x + ((dst.Width - cw) / 2), y + ((dst.Height - ch) / 2), cw, ch);

            g.DrawRectangle(Pens.Gray, new Rectangle(x, y, width, height));

            if (img != null)
            {
                g.DrawImage(img, drawRect);
            }

            // White at alpha 128 behind each text keeps it readable over the photo.
            Brush bc = new SolidBrush(Color.FromArgb(128, Color.White));

            SizeF sy = g.MeasureString(t1, printFont[pLayout, 0]);
            g.FillRectangle(bc, x, y, sy.Width, sy.Height);
            g.DrawString(t1, printFont[pLayout, 0], Brushes.Black, x, y);

            int yloc;
            // Only readings from 10 to 42 are printed, so a zero reading leaves the line empty;
            // red marks a reading not confirmed as normal.
            if (10 <= t2 && t2 <= 42)
            {
                string str = t2.ToString("F1") + "℃";

                sy = g.MeasureString(str, printFont[pLayout, 1]);
                yloc = (height - printFont[pLayout, 1].Height);
                g.FillRectangle(bc, x, y + yloc, sy.Width, sy.Height);
                g.DrawString(str, printFont[pLayout, 1], normalTemp == true ? Brushes.Black : Brushes.Red, x, y + yloc);
            }

            // The text lines stack upward from the temperature line: b1 directly above it, b2 one
            // line higher and b3 two lines higher, each drawn only when it is not empty.
            if (b3 != null && b3 != "")
            {
                sy = g.MeasureString(b3, printFont[pLayout, 0]);
                yloc = height - ((printFont[pLayout, 0].Height + wo) * 3) + wo - ((printFont[pLayout, 1].Height + wo));
                g.FillRectangle(bc, x, y + yloc, sy.Width, sy.Height);
                g.DrawString(b3, printFont[pLayout, 0], Brushes.Black, x, y + yloc);
            }

            if (b2 != null && b2 != "")
            {
                sy = g.MeasureString(b2, printFont[pLayout, 0]);
                yloc = height - ((printFont[pLayout, 0].Height + wo) * 2) + wo - ((printFont[pLayout, 1].Height + wo));
                g.FillRectangle(bc, x, y + yloc, sy.Width, sy.Height);
                g.DrawString(b2, printFont[pLayout, 0], Brushes.Black, x, y + yloc);
            }

            if (b1 != null && b1 != "")
            {
                sy = g.MeasureString(b1, printFont[pLayout, 0]);
                yloc = height - (printFont[pLayout, 0].Height + wo) + wo - ((printFont[pLayout, 1].Height + wo));
                g.FillRectangle(bc, x, y + yloc, sy.Width, sy.Height);
                g.DrawString(b1, printFont[pLayout, 0], Brushes.Black, x, y + yloc);
            }
            bc.Dispose();
        }

        /// <summary>
        /// Reloads and refilters for the chosen camera when the database is ready, then selects the
        /// newest row.
        /// </summary>
        private void cb_LogCamSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.m_FaceMainForm.m_Sql != null)
            {
                this.resetBindings();
            }

            SetDataFilter();

            this.dgvGateLog.ClearSelection();
            if (this.dgvGateLog.Rows.Count > 0)
            {
                this.dgvGateLog.Rows[0].Selected = true;
            }
        }

        /// <summary>
        /// Asks for confirmation with No as the default, runs the forced log removal in the
        /// BatchJob dialog, and reloads the view after that.
        /// </summary>
        private void clr_allLogs_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("ソフト・カメラの全てのログが消去されます。\r\n(ログインされていないカメラのログは消去されません)\r\n本当によろしいですか ?",
                "警告！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }

            // ShowDialog is modal, so the reloads below run only after the dialog has closed.
            BatchJob dlg = new BatchJob(m_FaceMainForm);
            dlg.InitJob(BatchJob.EXEC_JOB.LOG_REMOVE_FORCE, "全てのログを消去");
            dlg.ShowDialog();
            // resetBindings reapplies the search filter; InitView(false) then reloads once more
            // with the grid set up again and the newest row selected.
            this.resetBindings();
            this.InitView(false);
        }
        /// <summary>
        /// Each slot's menu opens only when the slot shows a row whose NAME is empty, so
        /// registration is offered just for detections without a name.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            int slot = 0;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip2_Opening(object sender, CancelEventArgs e)
        {
            int slot = 1;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip3_Opening(object sender, CancelEventArgs e)
        {
            int slot = 2;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip4_Opening(object sender, CancelEventArgs e)
        {
            int slot = 3;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip5_Opening(object sender, CancelEventArgs e)
        {
            int slot = 4;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip6_Opening(object sender, CancelEventArgs e)
        {
            int slot = 5;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        private void contextMenuStrip7_Opening(object sender, CancelEventArgs e)
        {
            int slot = 6;
            if (this.cutImagePics[slot].Tag == null || (!string.IsNullOrEmpty(this.dgvGateLog.Rows[(int)this.cutImagePics[slot].Tag].Cells["NAME"].Value.ToString())))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Each menu item passes its slot number, 0 to 6, matching contextMenuStrip n+1 and
        /// pictureBox n+1.
        /// </summary>
        private void toolStripMenuItem0_Click(object sender, EventArgs e)
        {
            this.RegisterUser(0);
        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.RegisterUser(1);
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            this.RegisterUser(2);
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            this.RegisterUser(3);
        }

        private void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.RegisterUser(4);
        }

        private void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.RegisterUser(5);
        }

        private void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            this.RegisterUser(6);
        }

        /// <summary>
        /// Registers the person shown in a slot, on that row's camera. The face comes from FaceFile
        /// when RECORDID is 0, otherwise from a cut image downloaded into a temporary PNG that is
        /// deleted afterwards. Without an image the dialog is not shown. On success only the grid
        /// cells NAME and SEX are updated, so the slot's menu no longer opens for that row.
        /// </summary>
        private void RegisterUser(int index)
        {
            bool deleteFlg = false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Tag was set by SetImagePictureBox, and the Opening handlers cancel the menu when
                // it is null, so the item can only be clicked for a slot with a row.
                int firstIndex = (int)this.cutImagePics[index].Tag;
                // CamNo is one-based, so ch is the device index into m_netHandle.
                int ch = int.Parse(this.dgvGateLog.Rows[firstIndex].Cells["CamNo"].Value.ToString()) - 1;
                FormAddPerson frm = new FormAddPerson(this.m_FaceMainForm, ch, 1u, m_FaceMainForm.m_netHandle[ch], FormAddPerson.ADD_MODE.ADD_SINGLE);
                string faceFile = null;
                DialogResult ans;
                object recordidValue = this.dgvGateLog.Rows[firstIndex].Cells["RECORDID"].Value;
                if (recordidValue != null && !String.IsNullOrWhiteSpace(recordidValue.ToString()))
                {
                    uint recordid = UInt32.Parse(this.dgvGateLog.Rows[firstIndex].Cells["RECORDID"].Value.ToString());
                    if (recordid <= 0)
                    {
                        // 撮影前
                        faceFile = this.dgvGateLog.Rows[firstIndex].Cells["FaceFile"].Value.ToString();
                        deleteFlg = false;
                    }
                    else
                    {
                        FaceRecogMgr.CDoorPersonOperate personOpe = new FaceRecogMgr.CDoorPersonOperate(this.m_FaceMainForm.m_netHandle[ch]);

                        // The path is relative, so it resolves against the process's current
                        // directory; the millisecond stamp keeps the names apart.
                        faceFile = "Picture" + @"\" + "Real" + @"\" + "AUTO_" + System.DateTime.Now.ToString("yyyyMMddHHmmss_fff") + ".png";
                        if (personOpe.GetDoorPersonCutImage(0, recordid, faceFile))
                        {
                            deleteFlg = true;
                        }
                        else
                        {
                            faceFile = null;
                        }
                    }
                }
                else
                {
                    faceFile = null;
                }

                // With no face image the dialog is skipped and treated as Cancel, so nothing is
                // registered and no message appears.
                if (String.IsNullOrEmpty(faceFile))
                {
                    ans = DialogResult.Cancel;
                }
                else
                {
                    frm.setFaceImage(faceFile);
                    ans = frm.ShowDialog();
                }

                if (ans == DialogResult.OK)
                {
                    // SEX is stored as "male" or "female" so CellFormatting shows the same label
                    // as for database rows.
                    this.dgvGateLog.Rows[firstIndex].Cells["NAME"].Value = frm.m_RegName;
                    this.dgvGateLog.Rows[firstIndex].Cells["SEX"].Value = frm.m_Regsex == EM_SEX_TYPE.EM_SEX_TYPE_BOY ? "male" : "female";
                }
                else if (ans == DialogResult.Abort)
                {
                    MessageBox.Show("登録できませんでした。Error=" + FaceRecogMgr.NetHandle.GetErrInfo(frm.lastError), "ユーザ登録");
                }
                frm.Dispose();

                // Only the downloaded file is deleted; a FaceFile taken from the row is left in
                // place.
                if (deleteFlg)
                {
                    File.Delete(faceFile);
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menus and the binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the search panel on top, the grid and picture panel below. dgvGateLog
        /// is read-only with single full-row selection, and each picture box has its own context
        /// menu and shares pictureBox_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem0 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip6 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip7 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvGateLog = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.clr_allLogs = new System.Windows.Forms.Button();
            this.groupBox_Print = new System.Windows.Forms.GroupBox();
            this.progressBar2 = new System.Windows.Forms.ProgressBar();
            this.steppingPrint = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnPrint = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonCsvOutput = new System.Windows.Forms.Button();
            this.withPic = new System.Windows.Forms.CheckBox();
            this.stepping = new System.Windows.Forms.Label();
            this.cb_LogCamSelect = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxBlackList = new System.Windows.Forms.CheckBox();
            this.textBoxId = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.checkBoxName = new System.Windows.Forms.CheckBox();
            this.checkBoxID = new System.Windows.Forms.CheckBox();
            this.checkBoxDateTime = new System.Windows.Forms.CheckBox();
            this.checkBoxGateLock = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxMask = new System.Windows.Forms.CheckBox();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.checkBoxTemp = new System.Windows.Forms.CheckBox();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.checkBoxNoRegist = new System.Windows.Forms.CheckBox();
            this.checkBoxNoAlarm = new System.Windows.Forms.CheckBox();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.PASS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FACEMODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BODYTEMP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MASKDETECT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ENTRY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TIME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CamNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CamName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SERIALNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SEX = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP_NAME1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP_NAME2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DEP_NAME3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DETAIL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SCORE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RECORDID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FaceFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textBoxGroup3 = new System.Windows.Forms.TextBox();
            this.checkBoxGroup3 = new System.Windows.Forms.CheckBox();
            this.textBoxGroup2 = new System.Windows.Forms.TextBox();
            this.checkBoxGroup2 = new System.Windows.Forms.CheckBox();
            this.textBoxGroup1 = new System.Windows.Forms.TextBox();
            this.checkBoxGroup1 = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.contextMenuStrip3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.contextMenuStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.contextMenuStrip5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.contextMenuStrip6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.contextMenuStrip7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateLog)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox_Print.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1224, 714);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.dgvGateLog, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 220);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(1218, 491);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.pictureBox1);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox2);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox3);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox4);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox5);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox6);
            this.flowLayoutPanel1.Controls.Add(this.pictureBox7);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(1021, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(194, 485);
            this.flowLayoutPanel1.TabIndex = 4;
            this.flowLayoutPanel1.Resize += new System.EventHandler(this.flowLayoutPanel1_Resize);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.pictureBox1.Location = new System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 80);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem0});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip1.Text = "ユーザ登録";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolStripMenuItem0
            // 
            this.toolStripMenuItem0.Name = "toolStripMenuItem0";
            this.toolStripMenuItem0.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem0.Text = "ユーザ登録";
            this.toolStripMenuItem0.Click += new System.EventHandler(this.toolStripMenuItem0_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.ContextMenuStrip = this.contextMenuStrip2;
            this.pictureBox2.Location = new System.Drawing.Point(3, 89);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(60, 80);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip2.Text = "ユーザ登録";
            this.contextMenuStrip2.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip2_Opening);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem1.Text = "ユーザ登録";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.ContextMenuStrip = this.contextMenuStrip3;
            this.pictureBox3.Location = new System.Drawing.Point(3, 175);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(60, 80);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 2;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2});
            this.contextMenuStrip3.Name = "contextMenuStrip1";
            this.contextMenuStrip3.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip3.Text = "ユーザ登録";
            this.contextMenuStrip3.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip3_Opening);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem2.Text = "ユーザ登録";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // pictureBox4
            // 
            this.pictureBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox4.ContextMenuStrip = this.contextMenuStrip4;
            this.pictureBox4.Location = new System.Drawing.Point(3, 261);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(60, 80);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 3;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip4
            // 
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.contextMenuStrip4.Name = "contextMenuStrip1";
            this.contextMenuStrip4.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip4.Text = "ユーザ登録";
            this.contextMenuStrip4.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip4_Opening);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem3.Text = "ユーザ登録";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // pictureBox5
            // 
            this.pictureBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.ContextMenuStrip = this.contextMenuStrip5;
            this.pictureBox5.Location = new System.Drawing.Point(3, 347);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(60, 80);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 4;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4});
            this.contextMenuStrip5.Name = "contextMenuStrip1";
            this.contextMenuStrip5.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip5.Text = "ユーザ登録";
            this.contextMenuStrip5.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip5_Opening);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem4.Text = "ユーザ登録";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            // 
            // pictureBox6
            // 
            this.pictureBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.ContextMenuStrip = this.contextMenuStrip6;
            this.pictureBox6.Location = new System.Drawing.Point(69, 3);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(60, 80);
            this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox6.TabIndex = 4;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip6
            // 
            this.contextMenuStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5});
            this.contextMenuStrip6.Name = "contextMenuStrip1";
            this.contextMenuStrip6.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip6.Text = "ユーザ登録";
            this.contextMenuStrip6.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip6_Opening);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem5.Text = "ユーザ登録";
            this.toolStripMenuItem5.Click += new System.EventHandler(this.toolStripMenuItem5_Click);
            // 
            // pictureBox7
            // 
            this.pictureBox7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.ContextMenuStrip = this.contextMenuStrip7;
            this.pictureBox7.Location = new System.Drawing.Point(69, 89);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(60, 80);
            this.pictureBox7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox7.TabIndex = 4;
            this.pictureBox7.TabStop = false;
            this.pictureBox7.Click += new System.EventHandler(this.pictureBox_Click);
            // 
            // contextMenuStrip7
            // 
            this.contextMenuStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem6});
            this.contextMenuStrip7.Name = "contextMenuStrip1";
            this.contextMenuStrip7.Size = new System.Drawing.Size(127, 26);
            this.contextMenuStrip7.Text = "ユーザ登録";
            this.contextMenuStrip7.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip7_Opening);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(126, 22);
            this.toolStripMenuItem6.Text = "ユーザ登録";
            this.toolStripMenuItem6.Click += new System.EventHandler(this.toolStripMenuItem6_Click);
            // 
            // dgvGateLog
            // 
            this.dgvGateLog.AllowUserToAddRows = false;
            this.dgvGateLog.AllowUserToDeleteRows = false;
            this.dgvGateLog.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightCyan;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dgvGateLog.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGateLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGateLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.PASS,
            this.FACEMODE,
            this.BODYTEMP,
            this.MASKDETECT,
            this.ENTRY,
            this.DATE,
            this.TIME,
            this.CamNo,
            this.CamName,
            this.SERIALNO,
            this.ID,
            this.NAME,
            this.SEX,
            this.DEP_NAME1,
            this.DEP_NAME2,
            this.DEP_NAME3,
            this.DETAIL,
            this.SCORE,
            this.RECORDID,
            this.FaceFile});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGateLog.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGateLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvGateLog.EnableHeadersVisualStyles = false;
            this.dgvGateLog.Location = new System.Drawing.Point(3, 3);
            this.dgvGateLog.MultiSelect = false;
            this.dgvGateLog.Name = "dgvGateLog";
            this.dgvGateLog.ReadOnly = true;
            this.dgvGateLog.RowHeadersVisible = false;
            this.dgvGateLog.RowTemplate.Height = 30;
            this.dgvGateLog.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGateLog.Size = new System.Drawing.Size(1012, 485);
            this.dgvGateLog.TabIndex = 0;
            this.dgvGateLog.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvGateLog_CellClick);
            this.dgvGateLog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvGateLog_CellFormatting);
            this.dgvGateLog.SelectionChanged += new System.EventHandler(this.dgvGateLog_SelectionChanged);
            this.dgvGateLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvGateLog_KeyDown);
            this.dgvGateLog.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvGateLog_KeyUp);
            // 
            // panel1
            // 
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.clr_allLogs);
            this.panel1.Controls.Add(this.groupBox_Print);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.cb_LogCamSelect);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1218, 214);
            this.panel1.TabIndex = 1;
            // 
            // clr_allLogs
            // 
            this.clr_allLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.clr_allLogs.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.clr_allLogs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.clr_allLogs.Location = new System.Drawing.Point(1108, 39);
            this.clr_allLogs.Name = "clr_allLogs";
            this.clr_allLogs.Size = new System.Drawing.Size(107, 40);
            this.clr_allLogs.TabIndex = 17;
            this.clr_allLogs.Text = "【誤操作注意】\\r\\n全件ログ消去";
            this.clr_allLogs.UseVisualStyleBackColor = true;
            this.clr_allLogs.Click += new System.EventHandler(this.clr_allLogs_Click);
            // 
            // groupBox_Print
            // 
            this.groupBox_Print.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Print.Controls.Add(this.progressBar2);
            this.groupBox_Print.Controls.Add(this.steppingPrint);
            this.groupBox_Print.Controls.Add(this.label4);
            this.groupBox_Print.Controls.Add(this.btnPrint);
            this.groupBox_Print.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBox_Print.Location = new System.Drawing.Point(753, 32);
            this.groupBox_Print.Name = "groupBox_Print";
            this.groupBox_Print.Size = new System.Drawing.Size(120, 179);
            this.groupBox_Print.TabIndex = 29;
            this.groupBox_Print.TabStop = false;
            this.groupBox_Print.Text = "一覧出力";
            this.groupBox_Print.Visible = false;
            // 
            // progressBar2
            // 
            this.progressBar2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.progressBar2.Location = new System.Drawing.Point(4, 72);
            this.progressBar2.Name = "progressBar2";
            this.progressBar2.Size = new System.Drawing.Size(111, 20);
            this.progressBar2.TabIndex = 10;
            this.progressBar2.Visible = false;
            // 
            // steppingPrint
            // 
            this.steppingPrint.BackColor = System.Drawing.Color.Transparent;
            this.steppingPrint.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.steppingPrint.ForeColor = System.Drawing.SystemColors.Control;
            this.steppingPrint.Location = new System.Drawing.Point(4, 57);
            this.steppingPrint.Name = "steppingPrint";
            this.steppingPrint.Size = new System.Drawing.Size(111, 13);
            this.steppingPrint.TabIndex = 9;
            this.steppingPrint.Text = "印刷中  1/999";
            this.steppingPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.steppingPrint.Visible = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.label4.ForeColor = System.Drawing.SystemColors.Control;
            this.label4.Location = new System.Drawing.Point(7, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "一覧を印刷します";
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.btnPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPrint.Location = new System.Drawing.Point(23, 100);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "印刷";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.buttonCsvOutput);
            this.groupBox2.Controls.Add(this.withPic);
            this.groupBox2.Controls.Add(this.stepping);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Location = new System.Drawing.Point(564, 32);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(183, 179);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "CSV出力";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.progressBar1.Location = new System.Drawing.Point(7, 71);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(169, 20);
            this.progressBar1.TabIndex = 9;
            this.progressBar1.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.label2.ForeColor = System.Drawing.SystemColors.Control;
            this.label2.Location = new System.Drawing.Point(7, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(165, 30);
            this.label2.TabIndex = 6;
            this.label2.Text = "検索結果一覧をCSV形式で出力します";
            // 
            // buttonCsvOutput
            // 
            this.buttonCsvOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCsvOutput.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCsvOutput.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonCsvOutput.Location = new System.Drawing.Point(97, 149);
            this.buttonCsvOutput.Name = "buttonCsvOutput";
            this.buttonCsvOutput.Size = new System.Drawing.Size(75, 23);
            this.buttonCsvOutput.TabIndex = 2;
            this.buttonCsvOutput.Text = "ダウンロード";
            this.buttonCsvOutput.UseVisualStyleBackColor = true;
            this.buttonCsvOutput.Click += new System.EventHandler(this.buttonCsvOutput_Click);
            // 
            // withPic
            // 
            this.withPic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.withPic.AutoSize = true;
            this.withPic.BackColor = System.Drawing.Color.Transparent;
            this.withPic.Checked = true;
            this.withPic.CheckState = System.Windows.Forms.CheckState.Checked;
            this.withPic.ForeColor = System.Drawing.SystemColors.Control;
            this.withPic.Location = new System.Drawing.Point(10, 153);
            this.withPic.Name = "withPic";
            this.withPic.Size = new System.Drawing.Size(81, 16);
            this.withPic.TabIndex = 1;
            this.withPic.Text = "画像を追加";
            this.withPic.UseVisualStyleBackColor = false;
            // 
            // stepping
            // 
            this.stepping.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stepping.BackColor = System.Drawing.Color.Transparent;
            this.stepping.Font = new System.Drawing.Font("MS UI Gothic", 9.75F);
            this.stepping.ForeColor = System.Drawing.SystemColors.Control;
            this.stepping.Location = new System.Drawing.Point(7, 106);
            this.stepping.Name = "stepping";
            this.stepping.Size = new System.Drawing.Size(169, 13);
            this.stepping.TabIndex = 5;
            this.stepping.Text = "保存中  1/999";
            this.stepping.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.stepping.Visible = false;
            // 
            // cb_LogCamSelect
            // 
            this.cb_LogCamSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_LogCamSelect.FormattingEnabled = true;
            this.cb_LogCamSelect.Location = new System.Drawing.Point(90, 9);
            this.cb_LogCamSelect.Name = "cb_LogCamSelect";
            this.cb_LogCamSelect.Size = new System.Drawing.Size(171, 20);
            this.cb_LogCamSelect.TabIndex = 0;
            this.cb_LogCamSelect.SelectedIndexChanged += new System.EventHandler(this.cb_LogCamSelect_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.Control;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(6, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 12);
            this.label1.TabIndex = 27;
            this.label1.Text = "カメラ選択";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.textBoxGroup3);
            this.groupBox1.Controls.Add(this.checkBoxGroup3);
            this.groupBox1.Controls.Add(this.textBoxGroup2);
            this.groupBox1.Controls.Add(this.checkBoxGroup2);
            this.groupBox1.Controls.Add(this.textBoxGroup1);
            this.groupBox1.Controls.Add(this.checkBoxGroup1);
            this.groupBox1.Controls.Add(this.checkBoxBlackList);
            this.groupBox1.Controls.Add(this.textBoxId);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.buttonSelect);
            this.groupBox1.Controls.Add(this.checkBoxName);
            this.groupBox1.Controls.Add(this.checkBoxID);
            this.groupBox1.Controls.Add(this.checkBoxDateTime);
            this.groupBox1.Controls.Add(this.checkBoxGateLock);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBoxMask);
            this.groupBox1.Controls.Add(this.dateTimePicker4);
            this.groupBox1.Controls.Add(this.dateTimePicker2);
            this.groupBox1.Controls.Add(this.dateTimePicker3);
            this.groupBox1.Controls.Add(this.checkBoxTemp);
            this.groupBox1.Controls.Add(this.dateTimePicker1);
            this.groupBox1.Controls.Add(this.checkBoxNoRegist);
            this.groupBox1.Controls.Add(this.checkBoxNoAlarm);
            this.groupBox1.ForeColor = System.Drawing.Color.White;
            this.groupBox1.Location = new System.Drawing.Point(3, 32);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(555, 179);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "検索条件を設定";
            // 
            // checkBoxBlackList
            // 
            this.checkBoxBlackList.AutoSize = true;
            this.checkBoxBlackList.Location = new System.Drawing.Point(433, 17);
            this.checkBoxBlackList.Name = "checkBoxBlackList";
            this.checkBoxBlackList.Size = new System.Drawing.Size(80, 16);
            this.checkBoxBlackList.TabIndex = 5;
            this.checkBoxBlackList.Text = "ブラックリスト";
            this.checkBoxBlackList.UseVisualStyleBackColor = true;
            this.checkBoxBlackList.CheckedChanged += new System.EventHandler(this.checkBoxBlackList_CheckedChanged);
            // 
            // textBoxId
            // 
            this.textBoxId.Location = new System.Drawing.Point(61, 72);
            this.textBoxId.Name = "textBoxId";
            this.textBoxId.Size = new System.Drawing.Size(114, 19);
            this.textBoxId.TabIndex = 13;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(250, 72);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(114, 19);
            this.textBox1.TabIndex = 15;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonSelect.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSelect.Location = new System.Drawing.Point(366, 146);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(172, 23);
            this.buttonSelect.TabIndex = 16;
            this.buttonSelect.Text = "指定した条件で検索";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // checkBoxName
            // 
            this.checkBoxName.AutoSize = true;
            this.checkBoxName.Location = new System.Drawing.Point(196, 74);
            this.checkBoxName.Name = "checkBoxName";
            this.checkBoxName.Size = new System.Drawing.Size(48, 16);
            this.checkBoxName.TabIndex = 14;
            this.checkBoxName.Text = "氏名";
            this.checkBoxName.UseVisualStyleBackColor = true;
            this.checkBoxName.CheckedChanged += new System.EventHandler(this.checkBoxName_CheckedChanged);
            // 
            // checkBoxID
            // 
            this.checkBoxID.AutoSize = true;
            this.checkBoxID.Location = new System.Drawing.Point(7, 74);
            this.checkBoxID.Name = "checkBoxID";
            this.checkBoxID.Size = new System.Drawing.Size(35, 16);
            this.checkBoxID.TabIndex = 12;
            this.checkBoxID.Text = "ID";
            this.checkBoxID.UseVisualStyleBackColor = true;
            this.checkBoxID.CheckedChanged += new System.EventHandler(this.checkBoxID_CheckedChanged);
            // 
            // checkBoxDateTime
            // 
            this.checkBoxDateTime.AutoSize = true;
            this.checkBoxDateTime.Checked = true;
            this.checkBoxDateTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxDateTime.Location = new System.Drawing.Point(7, 43);
            this.checkBoxDateTime.Name = "checkBoxDateTime";
            this.checkBoxDateTime.Size = new System.Drawing.Size(48, 16);
            this.checkBoxDateTime.TabIndex = 6;
            this.checkBoxDateTime.Text = "期間";
            this.checkBoxDateTime.UseVisualStyleBackColor = true;
            this.checkBoxDateTime.CheckedChanged += new System.EventHandler(this.checkBoxDateTime_CheckedChanged);
            // 
            // checkBoxGateLock
            // 
            this.checkBoxGateLock.AutoSize = true;
            this.checkBoxGateLock.Location = new System.Drawing.Point(87, 17);
            this.checkBoxGateLock.Name = "checkBoxGateLock";
            this.checkBoxGateLock.Size = new System.Drawing.Size(72, 16);
            this.checkBoxGateLock.TabIndex = 1;
            this.checkBoxGateLock.Text = "入場不可";
            this.checkBoxGateLock.UseVisualStyleBackColor = true;
            this.checkBoxGateLock.CheckedChanged += new System.EventHandler(this.checkBoxGateLock_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label3.Location = new System.Drawing.Point(275, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "～";
            // 
            // checkBoxMask
            // 
            this.checkBoxMask.AutoSize = true;
            this.checkBoxMask.Location = new System.Drawing.Point(253, 17);
            this.checkBoxMask.Name = "checkBoxMask";
            this.checkBoxMask.Size = new System.Drawing.Size(74, 16);
            this.checkBoxMask.TabIndex = 3;
            this.checkBoxMask.Text = "マスク警告";
            this.checkBoxMask.UseVisualStyleBackColor = true;
            this.checkBoxMask.CheckedChanged += new System.EventHandler(this.checkBoxMask_CheckedChanged);
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.CalendarFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker4.CustomFormat = "HH:mm";
            this.dateTimePicker4.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.Location = new System.Drawing.Point(429, 41);
            this.dateTimePicker4.Name = "dateTimePicker4";
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.Size = new System.Drawing.Size(81, 20);
            this.dateTimePicker4.TabIndex = 11;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CalendarFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new System.Drawing.Point(181, 41);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new System.Drawing.Size(81, 20);
            this.dateTimePicker2.TabIndex = 8;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.CalendarFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker3.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Location = new System.Drawing.Point(309, 41);
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.Size = new System.Drawing.Size(114, 20);
            this.dateTimePicker3.TabIndex = 10;
            // 
            // checkBoxTemp
            // 
            this.checkBoxTemp.AutoSize = true;
            this.checkBoxTemp.Location = new System.Drawing.Point(170, 17);
            this.checkBoxTemp.Name = "checkBoxTemp";
            this.checkBoxTemp.Size = new System.Drawing.Size(72, 16);
            this.checkBoxTemp.TabIndex = 2;
            this.checkBoxTemp.Text = "発熱異常";
            this.checkBoxTemp.UseVisualStyleBackColor = true;
            this.checkBoxTemp.CheckedChanged += new System.EventHandler(this.checkBoxTemp_CheckedChanged);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(61, 41);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(114, 20);
            this.dateTimePicker1.TabIndex = 7;
            // 
            // checkBoxNoRegist
            // 
            this.checkBoxNoRegist.AutoSize = true;
            this.checkBoxNoRegist.Location = new System.Drawing.Point(338, 17);
            this.checkBoxNoRegist.Name = "checkBoxNoRegist";
            this.checkBoxNoRegist.Size = new System.Drawing.Size(72, 16);
            this.checkBoxNoRegist.TabIndex = 4;
            this.checkBoxNoRegist.Text = "未登録者";
            this.checkBoxNoRegist.UseVisualStyleBackColor = true;
            this.checkBoxNoRegist.CheckedChanged += new System.EventHandler(this.checkBoxNoRegist_CheckedChanged);
            // 
            // checkBoxNoAlarm
            // 
            this.checkBoxNoAlarm.AutoSize = true;
            this.checkBoxNoAlarm.Location = new System.Drawing.Point(7, 17);
            this.checkBoxNoAlarm.Name = "checkBoxNoAlarm";
            this.checkBoxNoAlarm.Size = new System.Drawing.Size(67, 16);
            this.checkBoxNoAlarm.TabIndex = 0;
            this.checkBoxNoAlarm.Text = "警告なし";
            this.checkBoxNoAlarm.UseVisualStyleBackColor = true;
            this.checkBoxNoAlarm.CheckedChanged += new System.EventHandler(this.checkBoxNoAlarm_CheckedChanged);
            // 
            // PASS
            // 
            this.PASS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.PASS.HeaderText = "入場";
            this.PASS.MinimumWidth = 60;
            this.PASS.Name = "PASS";
            this.PASS.ReadOnly = true;
            this.PASS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PASS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PASS.Width = 60;
            // 
            // FACEMODE
            // 
            this.FACEMODE.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.FACEMODE.HeaderText = "発熱";
            this.FACEMODE.MinimumWidth = 60;
            this.FACEMODE.Name = "FACEMODE";
            this.FACEMODE.ReadOnly = true;
            this.FACEMODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FACEMODE.Width = 60;
            // 
            // BODYTEMP
            // 
            dataGridViewCellStyle3.Format = "N1";
            dataGridViewCellStyle3.NullValue = null;
            this.BODYTEMP.DefaultCellStyle = dataGridViewCellStyle3;
            this.BODYTEMP.HeaderText = "測定値";
            this.BODYTEMP.MinimumWidth = 80;
            this.BODYTEMP.Name = "BODYTEMP";
            this.BODYTEMP.ReadOnly = true;
            this.BODYTEMP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BODYTEMP.Width = 80;
            // 
            // MASKDETECT
            // 
            this.MASKDETECT.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.MASKDETECT.HeaderText = "マスク";
            this.MASKDETECT.MinimumWidth = 60;
            this.MASKDETECT.Name = "MASKDETECT";
            this.MASKDETECT.ReadOnly = true;
            this.MASKDETECT.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.MASKDETECT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MASKDETECT.Width = 60;
            // 
            // ENTRY
            // 
            dataGridViewCellStyle4.Format = "G";
            dataGridViewCellStyle4.NullValue = null;
            this.ENTRY.DefaultCellStyle = dataGridViewCellStyle4;
            this.ENTRY.HeaderText = "ENTRY";
            this.ENTRY.MinimumWidth = 150;
            this.ENTRY.Name = "ENTRY";
            this.ENTRY.ReadOnly = true;
            this.ENTRY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ENTRY.Visible = false;
            this.ENTRY.Width = 150;
            // 
            // DATE
            // 
            this.DATE.HeaderText = "年月日";
            this.DATE.MinimumWidth = 100;
            this.DATE.Name = "DATE";
            this.DATE.ReadOnly = true;
            this.DATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TIME
            // 
            this.TIME.HeaderText = "時刻";
            this.TIME.MinimumWidth = 100;
            this.TIME.Name = "TIME";
            this.TIME.ReadOnly = true;
            this.TIME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CamNo
            // 
            this.CamNo.HeaderText = "カメラNo";
            this.CamNo.Name = "CamNo";
            this.CamNo.ReadOnly = true;
            this.CamNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // CamName
            // 
            this.CamName.HeaderText = "カメラ名";
            this.CamName.Name = "CamName";
            this.CamName.ReadOnly = true;
            this.CamName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SERIALNO
            // 
            this.SERIALNO.HeaderText = "シリアル番号";
            this.SERIALNO.MinimumWidth = 200;
            this.SERIALNO.Name = "SERIALNO";
            this.SERIALNO.ReadOnly = true;
            this.SERIALNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SERIALNO.Visible = false;
            this.SERIALNO.Width = 200;
            // 
            // ID
            // 
            this.ID.HeaderText = "ID";
            this.ID.MinimumWidth = 100;
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NAME
            // 
            this.NAME.HeaderText = "氏名";
            this.NAME.MinimumWidth = 120;
            this.NAME.Name = "NAME";
            this.NAME.ReadOnly = true;
            this.NAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NAME.Width = 150;
            // 
            // SEX
            // 
            this.SEX.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.SEX.HeaderText = "性別";
            this.SEX.MinimumWidth = 80;
            this.SEX.Name = "SEX";
            this.SEX.ReadOnly = true;
            this.SEX.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.SEX.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SEX.Width = 80;
            // 
            // DEP_NAME1
            // 
            this.DEP_NAME1.HeaderText = "グループ①";
            this.DEP_NAME1.Name = "DEP_NAME1";
            this.DEP_NAME1.ReadOnly = true;
            // 
            // DEP_NAME2
            // 
            this.DEP_NAME2.HeaderText = "グループ②";
            this.DEP_NAME2.Name = "DEP_NAME2";
            this.DEP_NAME2.ReadOnly = true;
            // 
            // DEP_NAME3
            // 
            this.DEP_NAME3.HeaderText = "グループ③";
            this.DEP_NAME3.Name = "DEP_NAME3";
            this.DEP_NAME3.ReadOnly = true;
            // 
            // DETAIL
            // 
            this.DETAIL.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.DETAIL.DefaultCellStyle = dataGridViewCellStyle5;
            this.DETAIL.HeaderText = "備考";
            this.DETAIL.MinimumWidth = 100;
            this.DETAIL.Name = "DETAIL";
            this.DETAIL.ReadOnly = true;
            this.DETAIL.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SCORE
            // 
            this.SCORE.HeaderText = "SCORE";
            this.SCORE.Name = "SCORE";
            this.SCORE.ReadOnly = true;
            this.SCORE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // RECORDID
            // 
            this.RECORDID.HeaderText = "RecordID";
            this.RECORDID.Name = "RECORDID";
            this.RECORDID.ReadOnly = true;
            this.RECORDID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RECORDID.Visible = false;
            this.RECORDID.Width = 73;
            // 
            // FaceFile
            // 
            this.FaceFile.HeaderText = "FaceFile";
            this.FaceFile.Name = "FaceFile";
            this.FaceFile.ReadOnly = true;
            this.FaceFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // textBoxGroup3
            // 
            this.textBoxGroup3.Location = new System.Drawing.Point(447, 102);
            this.textBoxGroup3.Name = "textBoxGroup3";
            this.textBoxGroup3.Size = new System.Drawing.Size(91, 19);
            this.textBoxGroup3.TabIndex = 27;
            // 
            // checkBoxGroup3
            // 
            this.checkBoxGroup3.AutoSize = true;
            this.checkBoxGroup3.Location = new System.Drawing.Point(370, 105);
            this.checkBoxGroup3.Name = "checkBoxGroup3";
            this.checkBoxGroup3.Size = new System.Drawing.Size(74, 16);
            this.checkBoxGroup3.TabIndex = 26;
            this.checkBoxGroup3.Text = "グループ③";
            this.checkBoxGroup3.UseVisualStyleBackColor = true;
            // 
            // textBoxGroup2
            // 
            this.textBoxGroup2.Location = new System.Drawing.Point(273, 103);
            this.textBoxGroup2.Name = "textBoxGroup2";
            this.textBoxGroup2.Size = new System.Drawing.Size(91, 19);
            this.textBoxGroup2.TabIndex = 25;
            // 
            // checkBoxGroup2
            // 
            this.checkBoxGroup2.AutoSize = true;
            this.checkBoxGroup2.Location = new System.Drawing.Point(196, 105);
            this.checkBoxGroup2.Name = "checkBoxGroup2";
            this.checkBoxGroup2.Size = new System.Drawing.Size(74, 16);
            this.checkBoxGroup2.TabIndex = 24;
            this.checkBoxGroup2.Text = "グループ②";
            this.checkBoxGroup2.UseVisualStyleBackColor = true;
            // 
            // textBoxGroup1
            // 
            this.textBoxGroup1.Location = new System.Drawing.Point(84, 104);
            this.textBoxGroup1.Name = "textBoxGroup1";
            this.textBoxGroup1.Size = new System.Drawing.Size(91, 19);
            this.textBoxGroup1.TabIndex = 23;
            // 
            // checkBoxGroup1
            // 
            this.checkBoxGroup1.AutoSize = true;
            this.checkBoxGroup1.Location = new System.Drawing.Point(7, 105);
            this.checkBoxGroup1.Name = "checkBoxGroup1";
            this.checkBoxGroup1.Size = new System.Drawing.Size(74, 16);
            this.checkBoxGroup1.TabIndex = 22;
            this.checkBoxGroup1.Text = "グループ①";
            this.checkBoxGroup1.UseVisualStyleBackColor = true;
            // 
            // UserCtrl_Log
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "UserCtrl_Log";
            this.Size = new System.Drawing.Size(1224, 714);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.contextMenuStrip3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.contextMenuStrip4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.contextMenuStrip5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.contextMenuStrip6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.contextMenuStrip7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGateLog)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_Print.ResumeLayout(false);
            this.groupBox_Print.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
