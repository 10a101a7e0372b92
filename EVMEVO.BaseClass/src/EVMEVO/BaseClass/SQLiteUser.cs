/*
 * Saves a user's token and name in tbUserSetting, keyed by mobile number, using one connection and
 * one command. It tries an update first and inserts only when no row matched; the connection
 * string comes from the base SQLite class.
 */
using System.Data.SQLite;

namespace EVMEVO.BaseClass
{
    /// <summary>
    /// 用户数据访问类，与题库同一个数据库（zBeiDou.db）。
    /// </summary>
    public class SQLiteUser : SQLite
    {
        /// <summary>
        /// 按手机号更新或插入用户设置（tbUserSetting）
        /// </summary>
        public static new bool UpdateOrInsert(string accessToken, string userName, string mobile)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                using (SQLiteCommand command = new SQLiteCommand("update tbUserSetting set accessToken=@t,userName=@n where userMobile=@m", connection))
                {
                    command.Parameters.AddWithValue("@t", accessToken);
                    command.Parameters.AddWithValue("@n", userName);
                    command.Parameters.AddWithValue("@m", mobile);
                    // Any matched row, even several with the same mobile, counts as success; the
                    // insert runs only when zero rows were updated.
                    if (command.ExecuteNonQuery() > 0)
                    {
                        return true;
                    }
                    // The three parameters stay attached when CommandText changes, so the insert
                    // reuses them unchanged.
                    command.CommandText = "insert into tbUserSetting(userName,accessToken,userMobile) values(@n,@t,@m)";
                    return command.ExecuteNonQuery() == 1;
                }
            }
        }
    }
}
