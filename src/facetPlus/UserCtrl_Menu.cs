/*
 * Side menu whose buttons record a choice in menuSelected and pass it to the owning FaceMainForm's
 * ShowControl; exit closes that form instead. The constructor reads the form's title, so the form
 * must be passed in ready.
 */
using System;
using System.Windows.Forms;

namespace facetPlus
{
    public partial class UserCtrl_Menu : UserControl
    {
        FaceMainForm m_FaceMainForm;
        /// <summary>
        /// Last menu choice, readable from outside; starts at MULTICAM, the value the dashboard
        /// button sends.
        /// </summary>
        public FaceMainForm.ControlItems menuSelected = FaceMainForm.ControlItems.MULTICAM;

        public UserCtrl_Menu(FaceMainForm faceMain)
        {
            m_FaceMainForm = faceMain;
            InitializeComponent();
            // Replaces the designer captions; the leading line break leaves an empty first line
            // under each image.
            buttonDashBoard.Text = "\r\nダッシュボード";
            buttonRegist.Text = "\r\nユーザ登録\r\n管理";
            buttonLog.Text = "\r\nログ一覧";
            buttonSetting.Text = "\r\n端末設定";

            System.Reflection.AssemblyName myAssemblyName = System.Reflection.Assembly.GetExecutingAssembly().GetName();
            label_Version.Text = m_FaceMainForm.m_AppTitle + "\r\nver" + new System.Version(myAssemblyName.Version.Major, myAssemblyName.Version.Minor, myAssemblyName.Version.Build).ToString();
        }

        private void buttonDashBoard_Click(object sender, EventArgs e)
        {
            menuSelected = FaceMainForm.ControlItems.MULTICAM;
            m_FaceMainForm.ShowControl(menuSelected);
        }

        private void buttonLog_Click(object sender, EventArgs e)
        {
            menuSelected = FaceMainForm.ControlItems.LOG;
            m_FaceMainForm.ShowControl(menuSelected);
        }

        private void buttonRegist_Click(object sender, EventArgs e)
        {
            menuSelected = FaceMainForm.ControlItems.REGIST;
            m_FaceMainForm.ShowControl(menuSelected);
        }

        private void buttonSetting_Click(object sender, EventArgs e)
        {
            menuSelected = FaceMainForm.ControlItems.SETTING;
            m_FaceMainForm.ShowControl(menuSelected);
        }

        private void button_Exit_Click(object sender, EventArgs e)
        {
            // Set before Close so the field already reads EXIT while the main form shuts down.
            menuSelected = FaceMainForm.ControlItems.EXIT;
            m_FaceMainForm.Close();
        }

        private void buttonSingle_Click(object sender, EventArgs e)
        {
            // This button is hidden by the designer; it is the only one that sends DASHBOARD.
            menuSelected = FaceMainForm.ControlItems.DASHBOARD;
            m_FaceMainForm.ShowControl(menuSelected);
        }
    }
}
