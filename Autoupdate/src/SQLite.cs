/*
 * Wraps SQLite access for the update code, and every query method opens its own connection from
 * the shared static connection string, runs one SQL text and disposes the connection. The static
 * constructor sets that string once, before any member is used. UpdateOrInsert chains QueryOne and
 * ExecuteSql, and SQLite errors are rethrown as a plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.SQLite;


namespace EVMEVO.Update
{
    public class  SQLite
    {
        // 连接字符串 
        public static string connectionString;
    
        static SQLite()
        {
            // A static constructor runs before the first access to any static member, so
            // connectionString is already set when any method builds a connection.
            SQLite.connectionString = LookupConnectionString(2642);
        }
    
    
        public SQLite()
        {
        }

               
        public static void  Init()
        {
    
            SQLiteConnection conn = new SQLiteConnection(connectionString);    
            using (conn)
            {
                
            }
        }

        // 执行SQL语句，返回影响的记录数 
        public static int ExecuteSql(string SQLString)
        {
            using (SQLiteConnection conn = new SQLiteConnection(connectionString))
            {
                using (SQLiteCommand cmd = new SQLiteCommand(SQLString, conn))
                {
                    try
                    {
                        conn.Open();
                        // The count of affected rows is returned, and both using blocks still
                        // dispose the command and connection afterward.
                        return cmd.ExecuteNonQuery();
                    }
                    catch (SQLiteException e)
                    {
                        conn.Close();
                        // Callers receive Exception, not SQLiteException, so they cannot catch by
                        // the SQLite type.
                        throw new Exception(e.Message);
                    }
                }
            }
        }

        // 执行SQL语句， 返回DataTable集
        public static DataTable Query(string SQLString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                DataTable ds = new DataTable();
                try
                {
                    connection.Open();
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLString, connection);
                    adapter.Fill(ds);
                }
                catch (SQLiteException ex)
                {
                    throw new Exception(ex.Message);
                }
                // A query matching nothing returns an empty DataTable, not null.
                return ds;
            }
        }


        // 执行SQL语句，返回首行首列的一个结果字符串
        public static string QueryOne(string SQLString)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                DataTable ds = new DataTable();
                try
                {
                    connection.Open();
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(SQLString, connection);
                    adapter.Fill(ds);
                    
                    // With no rows the method returns null, and a DBNull first cell becomes an
                    // empty string through ToString.
                    if (ds != null && ds.Rows.Count > 0)
                    {
                        return ds.Rows[0][0].ToString();
                    }
                    else
                    {
                        return null;
                    }
                }
                catch (SQLiteException ex)
                {
                    throw new Exception(ex.Message);
                }

            }
        }

        // 执行 SQL ，如果不存在记录则执行 insert 语句，如果存在则执行 update 语句
        public static bool UpdateOrInsert(string sqlRecordExist, string sqlInsert, string sqlUpdate)
        {
            string objResult = QueryOne(sqlRecordExist);

         
            // If the existence query returns "3", the update runs; no row, or an empty cell, runs
            // the insert. The result is true only when exactly one row changes, so an update
            // touching two rows gives false.
            return (1 == SQLite.ExecuteSql(string.IsNullOrEmpty(objResult) ? sqlInsert : sqlUpdate));

         }//end method

        internal static string LookupConnectionString(int index)
        {
            return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(index);
        }
    }
}//end namespace
