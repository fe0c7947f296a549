/*
 * Edits the group master, a CSV in the data folder with number, name and address per line.
 * LoadMaster reads it into an OrderedDictionary keyed by number in file order; the constructor
 * fills the grid from it, and OK writes the grid back over the file. FaceMainForm.DEPMaster
 * reloads through LoadMaster when the file's write time changes, so a save here is picked up on
 * the next read there.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace facetPlus
{
    /// <summary>
    /// グループの作成・編集画面。グループマスタはデータフォルダの CSV(番号,名前,住所)に持つ。
    /// </summary>
    public partial class DEPAddForm : Form
    {
        public static string MasterFile
        {
            // No separator is inserted, so DataPath is expected to end with one.
            get { return Properties.Settings.Default.DataPath + "DEPMaster.csv"; }
        }

        /// <summary>
        /// グループマスタを読む(番号 → DEPMasterVo、ファイルの順)。
        /// </summary>
        public static OrderedDictionary LoadMaster()
        {
            OrderedDictionary master = new OrderedDictionary();
            // A missing file gives an empty master rather than an error.
            if (!File.Exists(MasterFile))
            {
                return master;
            }
            foreach (string line in File.ReadAllLines(MasterFile, Encoding.UTF8))
            {
                string[] items = line.Split(',');
                // Lines with fewer than two fields or a blank number are skipped, and for a
                // repeated number the first line wins.
                if (items.Length >= 2 && items[0] != "" && !master.Contains(items[0]))
                {
                    DEPMasterVo vo = new DEPMasterVo();
                    vo.no = items[0];
                    vo.name = items[1];
                    // The address is optional; a line with only number and name gets an empty
                    // address.
                    vo.address = items.Length > 2 ? items[2] : "";
                    master.Add(vo.no, vo);
                }
            }
            return master;
        }

        public DEPAddForm()
        {
            InitializeComponent();
            foreach (DEPMasterVo vo in LoadMaster().Values)
            {
                // Grid rows follow the file order kept by the OrderedDictionary.
                dgvDEP.Rows.Add(vo.no, vo.name, vo.address);
            }
        }

        /// <summary>
        /// 一覧をグループマスタに保存して閉じる。番号のない行は保存しない。番号が重複していたら保存しない。
        /// </summary>
        private void buttonOK_Click(object sender, System.EventArgs e)
        {
            List<string> lines = new List<string>();
            List<string> nos = new List<string>();
            foreach (DataGridViewRow row in dgvDEP.Rows)
            {
                // An empty cell reads as empty text; the number is trimmed, but name and address
                // are written as entered.
                string no = (row.Cells["colNo"].Value ?? "").ToString().Trim();
                // The grid's blank new-entry row and rows without a number are not saved, which is
                // how a row is deleted from the master.
                if (row.IsNewRow || no == "")
                {
                    continue;
                }
                if (nos.Contains(no))
                {
                    // On a duplicate nothing is written, and the form stays open for correction.
                    MessageBox.Show("番号 " + no + " が重複しています。", Text);
                    return;
                }
                nos.Add(no);
                lines.Add(no + "," + row.Cells["colName"].Value + "," + row.Cells["colAddress"].Value);
            }
            // The whole file is rewritten in UTF-8, matching the encoding LoadMaster reads.
            File.WriteAllLines(MasterFile, lines, Encoding.UTF8);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
