/*
 * Fills a label template through the late-bound "bpac.Document" COM object and prints one copy for
 * a single entry record. The caller's values are first turned into display text, with placeholders
 * for a missing ID or name and a marker for mask wearing. Each value is then written into the
 * template object of the matching name. The template path is the BPACINSTALLDIR environment
 * variable followed by the configured print directory. If the template fails to open, a message
 * box is shown instead of printing.
 */
using System;

namespace facetPlus
{
    class PrintStecker
    {
        public void print(string entry, string ID, string name, double temp, string chkMask, string terminalNum, Boolean permit)
        {
            string path = Properties.Settings.Default.print_directry;
            // This takes the first 19 characters, so entry must be at least 19 characters long. A
            // shorter string throws ArgumentOutOfRangeException, which the catch below does not
            // handle.
            string date = entry.Substring(0, 19);
            string id = "";
            string Name = "";
            string ondo = "";
            // "F1" gives one decimal place, so 36.48 becomes "36.5".
            ondo = temp.ToString("F1"); 
            string mask = "";
            string sign_permit = Properties.Settings.Default.printAdmission;
            string sign_Notpermit = Properties.Settings.Default.printNotAdmission;
            // If the variable is unset, GetEnvironmentVariable returns null and concatenation
            // leaves just the configured path.
            string print_path = System.Environment.GetEnvironmentVariable("BPACINSTALLDIR") + path;

            // A null or empty ID is replaced by a fixed placeholder label, and the name is handled
            // the same way below.
            if (string.IsNullOrEmpty(ID))
            {
                id = "未登録";
            }
            else
            {
                id = ID;
            }

            if(string.IsNullOrEmpty(name))
            {
                Name = "未登録者";
            }
            else
            {
                Name = name;
            }

            // Only the exact, case-sensitive string "Wear" counts as wearing a mask. Any other
            // value, including null, gets the other marker.
            if (chkMask == "Wear")
            {
                mask = "有";
            }
            else
            {
                mask = "無";
            }

            // The bpac.Document COM class must be registered on the machine. Because the object is
            // dynamic, each member call below is bound at runtime.
            dynamic doc = Activator.CreateInstance(Type.GetTypeFromProgID("bpac.Document"));
            try
            {

                //テンプレートファイルを開く
                if (doc.Open(print_path) != false)
                {

                    //日時をテンプレートに送る（存在を確認してから):date(日時)
                    if (doc.GetObject("entryDate") != null)
                    {
                        // Each field is set only if the template defines an object of that name,
                        // so a template lacking some fields still prints the rest.
                        doc.GetObject("entryDate").Text = date;
                    }

                    //IDをテンプレートに送る（存在を確認してから):
                    if (doc.GetObject("id") != null)
                    {
                        doc.GetObject("id").Text = id;
                    }

                    //氏名をテンプレートに送る（存在を確認してから):
                    if (doc.GetObject("name") != null)
                    {
                        doc.GetObject("name").Text = Name;
                    }

                    //マスク着用をテンプレートに送る（存在を確認してから):
                    if (doc.GetObject("mask") != null)
                    {
                        doc.GetObject("mask").Text = mask;
                    }

                    //温度をテンプレートに送る（存在を確認してから):
                    if (doc.GetObject("temp") != null)
                    {
                        doc.GetObject("temp").Text = ondo;
                    }

                    //ターミナル番号をテンプレートに送る（存在を確認してから):
                    if (doc.GetObject("TerminalNum") != null)
                    {
                        doc.GetObject("TerminalNum").Text = terminalNum;
                    }

                    /*
                     * sign項目にpermit変数で入室許可/入室不可を振り分けてテンプレートに送る
                     * */
                    if (doc.GetObject("sign") != null)
                    {
                        // The sign text comes from settings and is chosen by the permit flag.
                        if (permit == true)
                        {
                            doc.GetObject("sign").Text = sign_permit;
                        }
                        else
                        {
                            doc.GetObject("sign").Text =sign_Notpermit;
                        }
                    }

                    // One copy is printed between StartPrint and EndPrint, and the template is
                    // closed only after printing.
                    doc.StartPrint("", 0);       //プリント開始
                    doc.PrintOut(1, 0);          //プリント
                    doc.EndPrint();              //プリント終了
                    doc.Close();                 //テンプレートファイルを閉じる
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("プリンター設定の接続に失敗しました");
                }
            }
            catch (System.NullReferenceException er)
            {
                // Only NullReferenceException is caught; it is written to the console and shown
                // to the operator, as a failed template open is.
                Console.WriteLine(er);
                System.Windows.Forms.MessageBox.Show("ラベルを印刷できませんでした。" + er.Message);
            }
        }

    }
}
