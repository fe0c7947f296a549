/*
 * Sets up a SQLite connection for the application and creates its tables. SqlConnection must
 * succeed before createTable is called, because both share the m_SqlConn field. createTable
 * returns 0 until that field is set. Failures from SQLite are shown to the user in a message box
 * rather than thrown.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Windows.Forms;

namespace facetPlus
{
    public class SqlMgr
    {
        /// <summary>
        /// Shared by every method here; it is assigned even when Open later fails.
        /// </summary>
        public SQLiteConnection m_SqlConn;


        /// <summary>
        /// Returns true only when the connection opens and the version query runs; a
        /// SQLiteException shows a message box and returns false, while other exceptions propagate.
        /// </summary>
        public bool SqlConnection(string ConnStr)
        {
            bool result = false;
            try
            {
                m_SqlConn = new SQLiteConnection(ConnStr, true);


                m_SqlConn.Open(); //初始化数据库连接对象并打开数据库。

                using (SQLiteCommand cmd = new SQLiteCommand(m_SqlConn))
                {
                    // Runs a trivial query as a check that the opened database actually answers,
                    // writing the version to the console.
                    cmd.CommandText = "select sqlite_version()";
                    Console.WriteLine(cmd.ExecuteScalar());
                }
                result = true;
            }
            catch (SQLiteException ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Always reports true.
        /// </summary>
        public bool Close()
        {
            m_SqlConn.Close(); //关闭数据库连接
            return true;
        }

        /// <summary>
        /// Creates all tables inside one transaction, so a failure rolls back every table created
        /// before it. Returns the ExecuteNonQuery value of the last statement that ran.
        /// </summary>
        public int createTable()
        {

            if (this.m_SqlConn == null)
            {
                return 0;
            }
            int result = 0;
            using (SQLiteCommand SqlCmd = m_SqlConn.CreateCommand())
            {
                SqlCmd.Transaction = m_SqlConn.BeginTransaction();
                try
                {
                    // The "if not exists" clauses make repeated calls harmless, and existing
                    // tables keep their old schema.
                    SqlCmd.CommandText = "create table if not exists USER(SERIALNO varchar(15),ID varchar(128),NAME varchar(128),SEX varchar(8),BIRTHDAY varchar(10),GROUPNAME varchar(128),TYPE INTEGER,PRIMARY KEY(SERIALNO,ID,NAME))";
                    result = SqlCmd.ExecuteNonQuery();
                    SqlCmd.CommandText = "create table if not exists DETECTION(ENTRY varchar(23),SERIALNO varchar(15),ID varchar(128),NAME varchar(128),ACCESSTYPE INTEGER,PASS INTEGER,BODYTEMP REAL,MASKDETECT INTEGER,RECORDID INTEGER,FACEFILE varchar(48),DETAIL varchar(512),CARDTYPE INTEGER,SEARCHSCORE REAL,SEARCHTHRESHOLD REAL,PASSVALUE INTEGER,CARDID varchar(128),CUSTOMID varchar(128),SCORE varchar(16),PRIMARY KEY(SERIALNO,ENTRY,NAME,RECORDID))";
                    result = SqlCmd.ExecuteNonQuery();
                    SqlCmd.CommandText = "create table if not exists CAMMAP(CH INTEGER,SERIALNO varchar(15),CAMNAME varchar(32),PRIMARY KEY(CH))";
                    result = SqlCmd.ExecuteNonQuery();
                    // USER_ID alone is the key, so there is one department row per user ID.
                    SqlCmd.CommandText = "create table if not exists USER_DEP(SERIALNO varchar(128), USER_ID varchar(128), DEP_NAME1 varchar(128), DEP_NAME2 varchar(128), DEP_NAME3 varchar(128),  PRIMARY KEY(USER_ID))";
                    result = SqlCmd.ExecuteNonQuery();
                    // CONFIG is TEMPORARY, so it exists only for this connection and disappears
                    // when it closes.
                    SqlCmd.CommandText = "create TEMPORARY table if not exists CONFIG(ENTRY varchar(17),ACCOUNT varchar(32),OPR TEXT,PARAMS TEXT,LOG TEXT)";
                    result = SqlCmd.ExecuteNonQuery();
                    SqlCmd.Transaction.Commit();
                }
                catch (SQLiteException ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    SqlCmd.Transaction.Rollback();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                    SqlCmd.Transaction.Rollback();
                }
            }
            return result;
        }
    }
}
