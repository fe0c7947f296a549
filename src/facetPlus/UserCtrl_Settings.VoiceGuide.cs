/*
 * Stores the voice-guide messages in a tab-separated UTF-8 text file and shows them in the
 * settings grid. LoadSpeaking starts from the built-in defaults and overlays whatever the file
 * holds. SpeechMessage and FillSpeaking both read through LoadSpeaking. SaveSpeaking writes the
 * grid back in the same "name, True/False, message" form that LoadSpeaking parses, so the grid's
 * cell names must match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace facetPlus
{
    public partial class UserCtrl_Settings : UserControl
    {
        /// <summary>
        /// name is the lookup key, guide the label shown, def the built-in text, value the current
        /// text, and act whether it is spoken.
        /// </summary>
        private struct Speaking
        {
            public string name;
            public string guide;
            public string value;
            public string def;
            public Boolean act;
        }

        /// <summary>
        /// 音声ガイドの文言を持つファイル(作業フォルダ)。1 行 1 件で「名前 TAB 使用(True/False) TAB メッセージ」(UTF-8)。
        /// 名前は pass(入場許可)、refuse(入場不可)、stranger(未登録者)、nomask(マスク未着用)、fever(発熱)。
        /// メッセージの %C は話すときに体温に置き換わる。
        /// </summary>
        public const string SpeechFile = "speech.txt";

        /// <summary>
        /// 既定の音声ガイド。
        /// </summary>
        private static Speaking[] DefaultSpeaking()
        {
            return new Speaking[]
            {
                new Speaking { name = "pass", guide = "入場許可", def = "認証しました。どうぞお通りください", act = true },
                new Speaking { name = "refuse", guide = "入場不可", def = "入場できません", act = true },
                new Speaking { name = "stranger", guide = "未登録者", def = "登録されていません", act = true },
                new Speaking { name = "nomask", guide = "マスク未着用", def = "マスクを着用してください", act = true },
                new Speaking { name = "fever", guide = "発熱", def = "%C発熱異常です", act = true },
            };
        }

        /// <summary>
        /// 保存した音声ガイド。ファイルにない項目は既定のまま。
        /// </summary>
        private static Speaking[] LoadSpeaking()
        {
            // Each call builds a fresh array, so changes to it never leak between callers.
            Speaking[] list = DefaultSpeaking();
            for (int i = 0; i < list.Length; i++)
            {
                list[i].value = list[i].def;
            }
            if (!File.Exists(SpeechFile))
            {
                return list;
            }
            foreach (string line in File.ReadAllLines(SpeechFile, Encoding.UTF8))
            {
                // Splits into at most three parts, so a message may itself contain tabs; lines
                // with fewer fields or unknown names are skipped, and a later line with the same
                // name overrides an earlier one.
                string[] item = line.Split(new char[] { '\t' }, 3);
                for (int i = 0; i < list.Length && item.Length == 3; i++)
                {
                    if (list[i].name == item[0])
                    {
                        // The match is exact against "True", so "true" or any other text disables
                        // the entry. For example, "fever\tTrue\t%C熱" sets act to true and value to
                        // "%C熱".
                        list[i].act = item[1] == true.ToString();
                        list[i].value = item[2];
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 名前 name の音声ガイドの文言。使わない設定なら null。
        /// </summary>
        public static string SpeechMessage(string name)
        {
            // Reads the file on every call, so saved edits take effect without a restart.
            foreach (Speaking s in LoadSpeaking())
            {
                if (s.name == name)
                {
                    return s.act ? s.value : null;
                }
            }
            return null;
        }

        /// <summary>
        /// 保存した音声ガイドを一覧に出す。
        /// </summary>
        private void FillSpeaking()
        {
            dgv_SpeechMsgList.Rows.Clear();
            foreach (Speaking s in LoadSpeaking())
            {
                // Values are added by position, so this order must match the grid's column order.
                dgv_SpeechMsgList.Rows.Add(s.name, s.guide, s.def, s.value, s.act);
            }
        }

        /// <summary>
        /// 一覧の音声ガイドをファイルに保存する。
        /// </summary>
        private void SaveSpeaking()
        {
            List<string> lines = new List<string>();
            foreach (DataGridViewRow row in dgv_SpeechMsgList.Rows)
            {
                // Convert.ToBoolean writes "True" or "False", which is the form LoadSpeaking
                // expects. Only name, use flag and message are saved, because guide and default
                // come from DefaultSpeaking.
                lines.Add(row.Cells["name"].Value + "\t" + Convert.ToBoolean(row.Cells["use"].Value) + "\t" + row.Cells["value"].Value);
            }
            // Overwrites the whole file with the grid's current rows.
            File.WriteAllLines(SpeechFile, lines, Encoding.UTF8);
        }
    }
}
