using System;
using System.IO;
using System.Windows.Forms;
using facetPlus.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace facetPlus.Tests
{
    /// <summary>
    /// The program as Program.Main builds it: settings at their defaults, a fresh database.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        protected FaceMainForm form;

        public ProgramTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Settings.Default.Reset();
            File.Delete(Settings.Default.DataSource);
            form = new FaceMainForm();
        }

        public void Dispose()
        {
            form.m_Sql.Close();
            form.Dispose();
        }

        /// <summary>
        /// Pumps the window's messages until cond holds (at most a few seconds).
        /// </summary>
        protected static bool Wait(Func<bool> cond)
        {
            for (int i = 0; i < 100 && !cond(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return cond();
        }

        [Fact]
        public void MainWindowOpensEachScreen()
        {
            form.Show();
            Assert.True(Wait(() => Settings.Default.showDisplay));
            Control[] screens = { form.m_ctrlMultiCam, form.m_ctrlDashBoard, form.m_ctrlLog, form.m_ctrlRegist, form.m_ctrlSettings };
            foreach (FaceMainForm.ControlItems item in new[] { FaceMainForm.ControlItems.DASHBOARD, FaceMainForm.ControlItems.LOG,
                FaceMainForm.ControlItems.REGIST, FaceMainForm.ControlItems.SETTING, FaceMainForm.ControlItems.MULTICAM })
            {
                form.ShowControl(item, 0);
                Application.DoEvents();
                for (int i = 0; i < screens.Length; i++)
                {
                    Assert.Equal(i == (int)item, screens[i].Visible);
                }
            }
        }
    }
}
