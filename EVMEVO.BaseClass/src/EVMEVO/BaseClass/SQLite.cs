/*
 * Wraps one SQLite database, named by connectionString, in static calls that each open a fresh
 * connection, run a single SQL text and dispose the connection when the using block ends.
 * ExecuteSql returns the affected-row count, Query returns the full result table and QueryOne
 * returns the first cell as a string; the JoinUser variants forward to these unchanged.
 * UpdateOrInsert chains QueryOne and ExecuteSql. A SQLiteException is rethrown as a plain
 * Exception that carries only its message.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace EVMEVO.BaseClass
{
    /// <summary>
    /// SQLite数据访问辅助类。
    /// </summary>
    public class SQLite
    {
        /// <summary>
        /// The data source is relative, so the database file is looked up against the process's
        /// current working directory; because the field is public and mutable, changing it
        /// redirects every later call.
        /// </summary>
        public static string connectionString = "data source=zBeiDou.db";

        #region 公用方法

        /// <summary>
        /// 初始化方法
        /// </summary>
        public static void Init()
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
            }
        }

        /// <summary>
        /// 执行SQLite语句
        /// </summary>
        /// <param name="SQLString">SQLite语句</param>
        /// <returns>执行SQLite语句所影响的行数</returns>
        public static int ExecuteSql(string SQLString)
        {
            int result = 0;
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                using (SQLiteCommand command = new SQLiteCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        result = command.ExecuteNonQuery();
                    }
                    catch (SQLiteException e)
                    {
                        connection.Close();
                        // Callers get a plain Exception holding only the SQLite message; other
                        // exception types pass through unchanged.
                        throw new Exception(e.Message);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 执行SQLite语句
        /// </summary>
        /// <param name="SQLString">SQLite语句</param>
        /// <returns>执行SQLite语句所影响的行数</returns>
        public static int ExecuteSqlJoinUser(string SQLString)
        {
            // Passes the SQL straight to ExecuteSql with no change to the text or the connection.
            return SQLite.ExecuteSql(SQLString);
        }

        /// <summary>
        /// 查询某条SQLite语句的执行结果(DataTable结果)
        /// </summary>
        /// <param name="SQLString">SQLite语句</param>
        /// <returns>执行SQLite语句后得到的DataTable型结果集</returns>
        public static DataTable QueryJoinUser(string SQLString)
        {
            return SQLite.Query(SQLString);
        }

        /// <summary>
        /// 查询某条SQLite语句的执行结果(单值)
        /// </summary>
        /// <param name="SQLString">SQLite语句</param>
        /// <returns>执行SQLite语句后得到的单值</returns>
        public static string QueryOneJoinUser(string SQLString)
        {
            return SQLite.QueryOne(SQLString);
        }

        /// <summary>
        /// 查询某条SQLite语句的执行结果(DataTable结果)
        /// </summary>
        /// <param name="SQLString">SQLite语句</param>
        /// <returns>执行SQLite语句后得到的DataTable型结果集</returns>
        public static DataTable Query(string SQLString)
        {
            DataTable result = new DataTable();
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLString, connection);
                    // Fill adds the result columns itself, so a query that matches no rows gives
                    // an empty table rather than null.
                    adapter.Fill(result);
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 查询某条SQLite语句的执行结果(单值)
        /// </summary>
        /// <param name="SQLString">SQLite语句</param>
        /// <returns>执行SQLite语句后得到的单值</returns>
        public static string QueryOne(string SQLString)
        {
            string result = null;
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                try
                {
                    connection.Open();
                    DataTable dt = new DataTable();
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLString, connection);
                    adapter.Fill(dt);
                    // With no rows the result stays null; a NULL first cell gives an empty string
                    // because DBNull prints as empty.
                    if (dt != null && dt.Rows != null && dt.Rows.Count > 0)
                    {
                        result = dt.Rows[0][0].ToString();
                    }
                }
                catch (SQLiteException e)
                {
                    throw new Exception(e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// 更新或插入
        /// </summary>
        public static bool UpdateOrInsert(String sqlRecordExist, String sqlInsert, String sqlUpdate)
        {
            string recordExist = QueryOne(sqlRecordExist);
            // The insert runs when the check returns no row or an empty value. For example, a
            // COUNT(*) check returns "0", which is not empty, so the update branch runs. The
            // method returns true only when exactly one row is affected, so an update that touches
            // two rows returns false.
            return 1 == ExecuteSql(String.IsNullOrEmpty(recordExist) ? sqlInsert : sqlUpdate);
        }

        #endregion
    }
}
