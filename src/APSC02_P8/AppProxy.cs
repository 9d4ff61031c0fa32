/*
 * Runs the module's SQLite work against mes.db in the program's base directory: a one-bill move in
 * billno order, per-item quantity totals for one bill date, and raw SQL. Every public method hands
 * its SQL and work to Run, which opens a new connection, creates mesdc01h if absent, and returns a
 * Hashtable holding either the result or an Error message.
 */
using System;
using System.Collections;
using System.IO;
using Microsoft.Data.Sqlite;
using Obdalin.Framework;

namespace Obdalin.Applib.APSC02_P8
{
    public class AppProxy
    {
        private string connectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mes.db");

        public Hashtable GetData(ExchParam sendParam)
        {
            // LoadMethod must be present, because this cast runs outside Run, so a missing value
            // throws to the caller instead of coming back as Error.
            TagDBMoveMethod loadMethod = (TagDBMoveMethod)sendParam["LoadMethod"];
            // First and Next sort ascending, and Prior and Last sort descending; with LIMIT 1,
            // Next differs from First only through what SqlWhere adds.
            string order = loadMethod == TagDBMoveMethod.First || loadMethod == TagDBMoveMethod.Next ? "" : " DESC";
            // SqlWhere is appended after WHERE 1=1, so it has to begin with AND.
            return Run("mesdc01h", "SELECT " + sendParam["ValueList"] + " FROM mesdc01h WHERE 1=1 " + sendParam["SqlWhere"] + " ORDER BY billno" + order + " LIMIT 1", Load);
        }

        public Hashtable GetData_P8(ExchParam sendParam)
        {
            Hashtable scon = (Hashtable)sendParam["scon"];
            return Run("sc02_p8", "SELECT itemno, SUM(qty) AS qty FROM mesdc01h WHERE billdate = $billdate GROUP BY itemno ORDER BY itemno", cmd =>
            {
                cmd.Parameters.AddWithValue("$billdate", scon["billdate"]);
                ExchTable et = Load(cmd);
                et.Columns["qty"].DataType = typeof(long);
                return et;
            });
        }

        public Hashtable ExecuteSql(ExchParam sendParam)
        {
            return Run("Sql", (string)sendParam["Sql"], cmd =>
            {
                cmd.ExecuteNonQuery();
                return true;
            });
        }

        private ExchTable Load(SqliteCommand cmd)
        {
            ExchTable et = new ExchTable();
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                et.Load(reader);
            }
            return et;
        }

        private Hashtable Run(string key, string sql, Func<SqliteCommand, object> work)
        {
            Hashtable getParam = new Hashtable();
            try
            {
                using (SqliteConnection conn = new SqliteConnection(connectionString))
                {
                    conn.Open();
                    SqliteCommand cmd = conn.CreateCommand();
                    cmd.CommandText = "CREATE TABLE IF NOT EXISTS mesdc01h (billno TEXT PRIMARY KEY, billdate TEXT, itemno TEXT, qty INTEGER)";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = sql;
                    // The result key is set only after work returns, so a failing call leaves only
                    // Error in the table.
                    getParam[key] = work(cmd);
                }
            }
            catch (Exception ex)
            {
                getParam["Error"] = ex.Message;
            }
            return getParam;
        }
    }
}
