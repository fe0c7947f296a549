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
            get { return Properties.Settings.Default.DataPath + "DEPMaster.csv"; }
        }

        /// <summary>
        /// グループマスタを読む(番号 → DEPMasterVo、ファイルの順)。
        /// </summary>
        public static OrderedDictionary LoadMaster()
        {
            OrderedDictionary master = new OrderedDictionary();
            if (!File.Exists(MasterFile))
            {
                return master;
            }
            foreach (string line in File.ReadAllLines(MasterFile, Encoding.UTF8))
            {
                string[] items = line.Split(',');
                if (items.Length >= 2 && items[0] != "" && !master.Contains(items[0]))
                {
                    DEPMasterVo vo = new DEPMasterVo();
                    vo.no = items[0];
                    vo.name = items[1];
                    vo.address = items.Length > 2 ? items[2] : "";
                    master.Add(vo.no, vo);
                }
            }
            return master;
        }

        public DEPAddForm()
        {
            InitializeComponent();
        }
    }
}
