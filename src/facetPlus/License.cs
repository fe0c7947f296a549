/*
 * Part of a Windows Forms dialog that declares its license-entry controls and hands a key to a
 * license service for checking.
 */
using System.Windows.Forms;

namespace facetPlus
{
    public partial class License : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox input_licenseBox1;
        private GroupBox license_groupBox;
        private Button btn_licenseOK;
        private TextBox input_licenseBox2;
        private Label label3;
        private Label label2;
        private Label label1;
        private TextBox input_licenseBox4;
        private TextBox input_licenseBox3;
        private TextBox input_licenseBox5;
        private Label label4;

        /// <summary>
        /// ライセンスキーをライセンスサービスに照会する。1 以上なら認証済み。
        /// </summary>
        public int checkLicense(string key)
        {
            // The key goes to the service unchanged and its integer comes back as is, so the
            // service decides how empty or null keys are treated.
            return LicenseService.LicenseServer.Check(key);
        }
    }
}
