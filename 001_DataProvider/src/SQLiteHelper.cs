/*
 * Wraps one SQLite connection and serialises every call on a private lock, so commands never
 * overlap on it. The connection opens lazily when a command is built and stays open until Close.
 * Open is called again inside the locked Execute methods, which works because C# lock is
 * re-entrant on the same thread. ExecuteTransaction runs each statement with the same parameters
 * between BeginTransaction and Commit; if one throws, Commit is skipped and disposing the
 * transaction rolls back the earlier ones.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Data;

namespace DataProvider
{
    public class SQLiteHelper
    {
        private object locker = new object();
        private SQLiteConnection conn;
        public SQLiteHelper(string dbPath, string dbPwd)
        {
            var csb = new SQLiteConnectionStringBuilder { DataSource = dbPath };
            // An empty password leaves the connection string without one.
            if (!string.IsNullOrEmpty(dbPwd)) csb.Password = dbPwd;
            conn = new SQLiteConnection(csb.ToString());
        }
        public void Open()
        {
            lock (locker) if (conn.State != ConnectionState.Open) conn.Open();
        }
        public void Close()
        {
            lock (locker) conn.Close();
        }
        private SQLiteCommand NewCommand(string cmdText, SQLiteParameter[] prms)
        {
            Open();
            var cmd = new SQLiteCommand(cmdText, conn);
            cmd.Parameters.AddRange(prms);
            return cmd;
        }
        public DataTable ExecuteDataTable(string cmdText, params SQLiteParameter[] prms)
        {
            lock (locker)
            {
                var dt = new DataTable();
                new SQLiteDataAdapter(NewCommand(cmdText, prms)).Fill(dt);
                return dt;
            }
        }
        public int ExecuteNonQuery(string cmdText, params SQLiteParameter[] prms)
        {
            lock (locker) return NewCommand(cmdText, prms).ExecuteNonQuery();
        }
        public object ExecuteScalar(string cmdText, params SQLiteParameter[] prms)
        {
            lock (locker) return NewCommand(cmdText, prms).ExecuteScalar();
        }
        public int ExecuteTransaction(List<string> cmdTextList, params SQLiteParameter[] prms)
        {
            lock (locker)
            {
                int count = 0;
                Open();
                using (var tran = conn.BeginTransaction())
                {
                    foreach (var cmdText in cmdTextList) count += NewCommand(cmdText, prms).ExecuteNonQuery();
                    tran.Commit();
                }
                return count;
            }
        }
    }
}
