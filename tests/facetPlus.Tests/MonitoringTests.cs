using System.Data.SQLite;
using System.Windows.Forms;
using facetPlus.Properties;
using sdk.cs.netmanager;
using Xunit;

namespace facetPlus.Tests
{
    /// <summary>
    /// Terminals connect, and a recognition is stored and shown.
    /// </summary>
    public class MonitoringTests : ProgramTestBase
    {
        private object Scalar(string sql)
        {
            using (SQLiteCommand cmd = form.m_Sql.m_SqlConn.CreateCommand())
            {
                cmd.CommandText = sql;
                return cmd.ExecuteScalar();
            }
        }

        [Fact]
        public void PassIsStoredAndShownOnItsTile()
        {
            LibraryTests.Register("127.0.0.1", "M001", "鈴木一郎");
            form.Show();
            Assert.True(Wait(() => form.m_devConnected[0]));
            SimTerminal.Get("127.0.0.1").Pass("M001", 36.5, 1, null);
            Assert.True(Wait(() => (long)Scalar("select count(*) from DETECTION where ID='M001'") == 1));
            Assert.Equal("鈴木一郎|1|1|通行許可|SIM127000000001",
                Scalar("select NAME||'|'||PASS||'|'||MASKDETECT||'|'||DETAIL||'|'||SERIALNO from DETECTION where ID='M001'"));
            Control name = form.m_ctrlMultiCam.Controls.Find("userName", true)[0];
            Assert.Equal("鈴木一郎", name.Text);
        }

        [Fact]
        public void WrongPasswordIsRefusedUntilCorrected()
        {
            Settings.Default.Passwd[1] = "bad";
            Assert.False(form.Login(1));
            Assert.False(form.m_devConnected[1]);
            Assert.Equal(0u, form.m_netHandle[1].LoginID);
            Settings.Default.Passwd[1] = "admin";
            form.checkNetHandle();
            Assert.True(form.m_devConnected[1]);
        }

        [Fact]
        public void DroppedCameraIsLoggedInAgain()
        {
            Assert.True(form.Login(2));
            SimTerminal.Get("127.0.0.3").SetOnline(false);
            Assert.True(Wait(() => !form.m_devConnected[2]));
            form.checkNetHandle();
            Assert.False(form.m_devConnected[2]);
            SimTerminal.Get("127.0.0.3").SetOnline(true);
            form.checkNetHandle();
            Assert.True(form.m_devConnected[2]);
        }
    }
}
