/*
 * Builds an alert mail from the saved title and body template, filling the bracketed placeholders
 * with the event's values, and sends it over SMTP with the given credentials. Send errors come
 * back as the returned text instead of being thrown.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using facetPlus.Properties;
using sdk.cs.netmanager;

namespace facetPlus
{
    /// <summary>
    /// アラートメールの送信。
    /// </summary>
    public class mail_Setting
    {
        /// <summary>
        /// 保存したメールタイトルとテンプレート(空なら既定)の [ ] の項目を値に置き換え、SMTP で送る。
        /// fever は発熱あり、noMask はマスク未着用、refused は入場不可、entry は認識日時("" なら今)。
        /// 送れたら "テスト成功"、送れなければエラーの文を返す。
        /// </summary>
        public async Task<string> sendMail(NotifyIcon notifyIcon, bool fever, bool noMask, bool refused, string entry, string temp, string serial, string name, string id,
            string dep1, string dep2, string dep3, EM_SEX_TYPE sex, string remarks, string from, string to, string user, string password, string smtp, string port)
        {
            // This parse runs before the try, so an entry it cannot read throws to the caller
            // rather than coming back as text.
            DateTime time = entry == "" ? DateTime.Now : DateTime.Parse(entry);
            // The title gets no placeholder replacement, so any brackets in it are sent as
            // written.
            string title = Settings.Default.mailTitle == "" ? UserCtrl_Settings.DefaultMailTitle : Settings.Default.mailTitle;
            string body = Settings.Default.mailTemplate == "" ? UserCtrl_Settings.DefaultMailTemplate : Settings.Default.mailTemplate;
            // Every occurrence of each placeholder is replaced, unknown placeholders stay as
            // written, and a null value removes its placeholder. For example, a recognition at
            // 13:05:09 fills [時刻] as "13:05:09".
            body = body.Replace("[入場可否]", refused ? "不可" : "可")
                .Replace("[発熱有無]", fever ? "有" : "無")
                .Replace("[測定値]", temp)
                .Replace("[マスク]", noMask ? "未着用" : "着用")
                .Replace("[年月日]", time.ToString("yyyy/MM/dd"))
                .Replace("[時刻]", time.ToString("HH:mm:ss"))
                .Replace("[シリアル番号]", serial)
                .Replace("[ID]", id)
                .Replace("[氏名]", name)
                .Replace("[グループ①]", dep1)
                .Replace("[グループ②]", dep2)
                .Replace("[グループ③]", dep3)
                .Replace("[備考]", remarks);
            try
            {
                using (MailMessage message = new MailMessage(from, to, title, body))
                using (SmtpClient client = new SmtpClient(smtp, int.Parse(port)))
                {
                    message.SubjectEncoding = Encoding.UTF8;
                    message.BodyEncoding = Encoding.UTF8;
                    client.Credentials = new NetworkCredential(user, password);
                    await client.SendMailAsync(message);
                }
                return "テスト成功";
            }
            catch (Exception ex)
            {
                // When there is an inner exception, its message is added on a new line after the
                // outer one.
                return ex.InnerException == null ? ex.Message : ex.Message + "\r\n" + ex.InnerException.Message;
            }
        }
    }
}
