/*
 * Compares the typed password with the one GetRegistry reads and closes the dialog with OK only on
 * a match; Cancel or Escape closes it through the designer's CancelButton.
 */
using System;
using System.Windows.Forms;

namespace facetPlus
{
    /// <summary>
    /// 起動時のログイン画面。レジストリのパスワードと一致したときだけ OK で閉じる。
    /// </summary>
    public partial class LoginForm : Form
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxPassword.Text == "")
            {
                MessageBox.Show("パスワードを入力してください。", Text);
            }
            else if (textBoxPassword.Text != GetRegistry.regValue())
            {
                MessageBox.Show("パスワードが違います。", Text);
                // Selecting the wrong text lets the next keystroke replace it.
                textBoxPassword.SelectAll();
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
