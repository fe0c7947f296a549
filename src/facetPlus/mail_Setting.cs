using System.Threading.Tasks;
using System.Windows.Forms;
using sdk.cs.netmanager;

namespace facetPlus
{
    /// <summary>
    /// アラートメールの送信。
    /// </summary>
    public class mail_Setting
    {
        public Task<string> sendMail(NotifyIcon notifyIcon, bool b1, bool b2, bool b3, string s1, string temp, string serial, string name, string id,
            string dep1, string dep2, string dep3, EM_SEX_TYPE sex, string remarks, string from, string to, string user, string password, string smtp, string port)
        {
            return Task.FromResult("");
        }
    }
}
