/*
 * Keeps one string, the login password, in the current user's registry. regValue reads it for
 * LoginForm's check, and setValue writes it, creating the key on first use.
 */
using Microsoft.Win32;

namespace facetPlus
{
    /// <summary>
    /// ログインパスワードをレジストリ(HKEY_CURRENT_USER\Software\facetPlus)に持つ。
    /// </summary>
    public static class GetRegistry
    {
        private const string KEY = @"Software\facetPlus";
        private const string NAME = "LoginPassword";

        /// <summary>
        /// ログインパスワード。設定されていなければ ""(ログイン画面を出さない)。
        /// </summary>
        public static string regValue()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KEY))
            {
                // A missing key and a missing value both give "".
                return key == null ? "" : (string)key.GetValue(NAME, "");
            }
        }

        /// <summary>
        /// ログインパスワードを変える。"" にするとログイン画面を出さない。
        /// </summary>
        public static void setValue(string value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KEY))
            {
                key.SetValue(NAME, value);
            }
        }
    }
}
