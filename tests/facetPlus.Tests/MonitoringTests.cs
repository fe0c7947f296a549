/*
 * Checks the monitoring side of the main window against simulated terminals. A pass sent by a
 * terminal must be stored in the DETECTION table and shown on its multi-camera tile, and the
 * dashboard must word each kind of refusal. Logins are checked for a camera offline at start, a
 * wrong password and a dropped connection. Scalar runs ad-hoc SQL on the form's own SQLite
 * connection, so the assertions read exactly what the program wrote. Wait polls any state that
 * changes asynchronously while pumping window messages.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;
using FaceRecogMgr;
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
        /// <summary>
        /// Returns the first column of the first row, or null for statements that return no rows;
        /// inserts use it too and ignore the result. Only the command is disposed, because the
        /// connection belongs to the form.
        /// </summary>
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
            // The pass is sent only after channel 0 reports connected.
            Assert.True(Wait(() => form.m_devConnected[0]));
            SimTerminal.Get("127.0.0.1").Pass("M001", 36.5, 1, null);
            // The row appears asynchronously, so the count is polled; requiring exactly 1 also
            // shows the pass was not stored twice.
            Assert.True(Wait(() => (long)Scalar("select count(*) from DETECTION where ID='M001'") == 1));
            // Name, pass flag, mask flag, detail text and terminal serial are joined with '|', so
            // a single assertion checks every stored field.
            Assert.Equal("鈴木一郎|1|1|通行許可|SIM127000000001",
                Scalar("select NAME||'|'||PASS||'|'||MASKDETECT||'|'||DETAIL||'|'||SERIALNO from DETECTION where ID='M001'"));
            // The tile's name label is looked up by control name, searching nested controls.
            Control name = form.m_ctrlMultiCam.Controls.Find("userName", true)[0];
            Assert.Equal("鈴木一郎", name.Text);
            // the tile is no longer idle, so the logo shows only when it is told the tile is idle
            form.m_ctrlMultiCam.SetLogoImageIfIdle(0, form.m_logo);
            Assert.Equal("鈴木一郎", name.Text);
        }

        [Fact]
        public void DashboardRowNamesTheRefusal()
        {
            DataGridView grid = Field<DataGridView>(form.m_ctrlDashBoard, "dgvGateReal");
            // FailNoAuthority is added first and FailOutOfTerm second, yet the asserts expect the
            // later one at row 0, so new rows go to the top.
            foreach (NetHandle.DOOR_ACCESS gate in new[] { NetHandle.DOOR_ACCESS.FailNoAuthority, NetHandle.DOOR_ACCESS.FailOutOfTerm })
            {
                form.m_ctrlDashBoard.AddDataRow(0, gate, NetHandle.TEMP_ALARM.Normal, 36.5, NetHandle.WEAR_STATUS.Wear, DateTime.Now,
                    "M001", "鈴木一郎", EM_SEX_TYPE.MALE, 1, "", "", "0.90", "SIM127000000001", 1, "カメラ1");
            }
            Assert.Equal("[期間外]", grid["comment", 0].Value);
            Assert.Equal("[権限無し]", grid["comment", 1].Value);
        }

        [Fact]
        public void DashboardOfACameraOfflineAtStartShowsLiveVideoOnceItIsBack()
        {
            SimTerminal.Get("127.0.0.1").SetOnline(false);
            form.Show();
            Assert.True(Wait(() => form.m_devConnected[3]));
            // its rows from an earlier run
            Scalar("insert into CAMMAP(CH,SERIALNO,CAMNAME) values(0,'SIM127000000001','カメラ1')");
            // Rows as an earlier run would have left them, so the dashboard for channel 0 has a
            // camera name and a recognition to show.
            Scalar("insert into DETECTION(ENTRY,SERIALNO,ID,NAME,RECORDID) values(strftime('%Y/%m/%d %H:%M:%S.000','now','localtime'),'SIM127000000001','M001','鈴木一郎',1)");
            // The dashboard is opened for channel 0 while it is offline and then left, so the
            // later return to it is the case under test.
            form.ShowControl(FaceMainForm.ControlItems.DASHBOARD, 0);
            form.ShowControl(FaceMainForm.ControlItems.MULTICAM);
            SimTerminal.Get("127.0.0.1").SetOnline(true);
            // Called directly so the terminal, now back online, is logged in before the dashboard
            // is shown again.
            form.checkNetHandle();
            form.ShowControl(FaceMainForm.ControlItems.DASHBOARD, 0);
            Assert.True(Wait(() => form.m_ctrlDashBoard.m_realPlayStarted));
        }

        [Fact]
        public void WrongPasswordIsRefusedUntilCorrected()
        {
            // Passwd is indexed by channel; only channel 1 gets the wrong password.
            Settings.Default.Passwd[1] = "bad";
            Assert.False(form.Login(1));
            Assert.False(form.m_devConnected[1]);
            // A refused login leaves LoginID at 0.
            Assert.Equal(0u, form.m_netHandle[1].LoginID);
            // No Login call follows: checkNetHandle retries channel 1 with the corrected setting.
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
            // A check while the terminal is still offline must leave channel 2 disconnected.
            form.checkNetHandle();
            Assert.False(form.m_devConnected[2]);
            SimTerminal.Get("127.0.0.3").SetOnline(true);
            form.checkNetHandle();
            Assert.True(form.m_devConnected[2]);
        }
    }
}
