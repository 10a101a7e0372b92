/*
 * Records user activity events as rows of the userstate table through SQLiteUser, and reads them
 * back for one user as totals, counts, scores and per-tag counts. Record writes one row per event,
 * with a status code from UserStatisticsType and a timestamp to the second. Start events also keep
 * their time in static fields, so a matching end event later in the same process can store the
 * elapsed whole minutes in val. The query methods filter by userguid and status, and build their
 * SQL by concatenation after escaping text. Upload reads rows flagged with val = 1 and resets them
 * only after UploadToServer reports success.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;

namespace EVMEVO.BaseClass
{
    public class UserStatistics
    {
        public static bool Upload()
        {
            // Reads at most 10608 rows still flagged val = 1. When the result counts as null,
            // nothing is pending and Upload reports true.
            DataTable dt = SQLiteUser.Query("select * from userstate where val = 1 limit 10608;");
            if (Utility.IsNull(dt)) 
                return true;
            // The flagged rows are reset and removed only when UploadToServer returns true, and
            // Upload returns true either way.
            if (UploadToServer(""))
            {
                SQLiteUser.ExecuteSql("update userstate set val = 0 where val = 1;");
                SQLiteUser.ExecuteSql("delete from userstate where val = 1;");
            }
            return true;
        }

        static bool UploadToServer(object xml)
        {
            return false;
        }

        public static string GetUserStatistics()
        {
            return "";
        }

        /// <summary>
        /// These start times are shared between Record calls: each start event sets one and its end
        /// event subtracts it. They live only for the process, so an end with no earlier start
        /// measures from DateTime.MinValue and stores roughly a billion minutes.
        /// </summary>
        static DateTime dtStartup;
        static DateTime dtExam;
        static DateTime dtExercise;
        static DateTime dtPaper;

        static UserStatistics()
        {
            dtStartup = DateTime.MinValue;
            dtExam = DateTime.MinValue;
            dtExercise = DateTime.MinValue;
            dtPaper = DateTime.MinValue;
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a '...' SQL literal, so it's
        /// becomes it''s. Null is returned unchanged, and string concatenation then writes nothing
        /// for it.
        /// </summary>
        static string Escape(string text)
        {
            return text == null ? text : text.Replace("'", "''");
        }

        /// <summary>
        /// Builds the SQL for a score value. Finite numbers parsed with invariant culture are
        /// written unquoted in round-trip form, so "1e3" gives 1000 and "85.5" stays 85.5. Anything
        /// else, such as "85,5" or "NaN", is stored as an escaped quoted string.
        /// </summary>
        static string NumericLiteral(string text)
        {
            double number;
            if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number)
                && !double.IsNaN(number) && !double.IsInfinity(number))
                return number.ToString("R", CultureInfo.InvariantCulture);
            return "'" + Escape(text) + "'";
        }

        /// <summary>增加数据到统计表
        /// </summary>
        public static bool Record(UserStatisticsType type, string userguid, string value, string guid = "")
        {
            // One timestamp serves both the stored text and the start fields, so datetime and the
            // elapsed minutes agree. The fixed yyyy-MM-dd HH:mm:ss form sorts as text in time
            // order.
            DateTime dtnow = DateTime.Now;
            string sdt = dtnow.ToString("yyyy-MM-dd HH:mm:ss");
            TimeSpan ts;
            switch (type)
            {
                case UserStatisticsType.NULLX:
                    return true;
                case UserStatisticsType.Startup:
                    SQLiteUser.ExecuteSql("insert into userstate(status,userguid,datetime) values(" + (int)type + ",'" + Escape(userguid) + "','" + sdt + "');");
                    dtStartup = dtnow;
                    break;
                case UserStatisticsType.ShutDown:
                    ts = dtnow - dtStartup;
                    // The int cast truncates elapsed minutes toward zero: a start at 10:00:00 and
                    // an end at 10:02:59 is 2.98 minutes and stores 2.
                    SQLiteUser.ExecuteSql("insert into userstate(status,userguid,datetime,val) values(" + (int)type + ",'" + Escape(userguid) + "','" + sdt + "'," + (int)ts.TotalMinutes + ");");
                    break;
                case UserStatisticsType.ModuleExamStart:
                    SQLiteUser.ExecuteSql("insert into userstate(status,userguid,datetime) values(" + (int)type + ",'" + Escape(userguid) + "','" + sdt + "');");
                    dtExam = dtnow;
                    break;
                case UserStatisticsType.ModuleExamEnd:
                    ts = dtnow - dtExam;
                    SQLiteUser.ExecuteSql("insert into userstate(status,userguid,datetime,val) values(" + (int)type + ",'" + Escape(userguid) + "','" + sdt + "'," + (int)ts.TotalMinutes + ");");
                    break;
                case UserStatisticsType.ModuleExerciseStart:
                    SQLiteUser.ExecuteSql("insert into userstate(status,userguid,datetime) values(" + (int)type + ",'" + Escape(userguid) + "','" + sdt + "');");
                    dtExercise = dtnow;
                    break;
                case UserStatisticsType.ModuleExerciseEnd:
                    ts = dtnow - dtExercise;
                    SQLiteUser.ExecuteSql("insert into userstate(status,userguid,datetime,val) values(" + (int)type + ",'" + Escape(userguid) + "','" + sdt + "'," + (int)ts.TotalMinutes + ");");
                    break;
                case UserStatisticsType.PractisePaper:
                    // The paper start time is kept before the insert, and both paper rows carry
                    // the caller's guid.
                    dtPaper = dtnow;
                    SQLiteUser.ExecuteSql("insert into userstate(status,guid,userguid,datetime) values(" + (int)type + ",'" + Escape(guid) + "','" + Escape(userguid) + "','" + sdt + "');");
                    break;
                case UserStatisticsType.PractisePaperEnd:
                    ts = dtnow - dtPaper;
                    SQLiteUser.ExecuteSql("insert into userstate(status,guid,userguid,datetime,val) values(" + (int)type + ",'" + Escape(guid) + "','" + Escape(userguid) + "','" + sdt + "'," + (int)ts.TotalMinutes + ");");
                    break;
                case UserStatisticsType.PractiseQuestion:
                case UserStatisticsType.FaultQuestion:
                    SQLiteUser.ExecuteSql("insert into userstate(status,guid,userguid,datetime) values(" + (int)type + ",'" + Escape(guid) + "','" + Escape(userguid) + "','" + sdt + "');");
                    break;
                case UserStatisticsType.Score:
                    // Score is the only case that stores value through NumericLiteral, so numeric
                    // scores land as numbers for max and avg.
                    SQLiteUser.ExecuteSql("insert into userstate(status,guid,userguid,val,datetime) values(" + (int)type + ",'" + Escape(guid) + "','" + Escape(userguid) + "'," + NumericLiteral(value) + ",'" + sdt + "');");
                    break;
                case UserStatisticsType.SystemError:
                case UserStatisticsType.SystemLog:
                    // Log text swaps each apostrophe for the fullwidth ＇ instead of doubling it,
                    // so stored messages hold no plain quote. Value must not be null here, because
                    // Replace is called on it.
                    value = value.Replace("'", "＇");
                    SQLiteUser.ExecuteSql("insert into userstate(status,guid,userguid,val,datetime) values(" + (int)type + ",'" + Escape(guid) + "','" + Escape(userguid) + "','" + value + "','" + sdt + "');");
                    break;
                // NULLX returns early, and unlisted types fall through here and write nothing.
                // Record returns true in every case.
                default:
                    break;
            }

            return true;
        }

        public static bool ClearStatistics(string userguid)
        {
            // Removes every row of the user, events and logs alike. The result is true only when
            // ExecuteSql returns more than zero.
            return SQLiteUser.ExecuteSql("delete from userstate where userguid = '" + Escape(userguid) + "'") > 0;
        }

        public static int GetExerciseMinutes(string userguid)
        {
            // Adds up the whole minutes stored on every ModuleExerciseEnd row of the user. With no
            // such row, SQL sum yields NULL, which is passed to Utility.ToInt.
            return Utility.ToInt(SQLiteUser.QueryOne("select sum(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.ModuleExerciseEnd));
        }

        public static int GetExamMinutes(string userguid)
        {
            // Same total as GetExerciseMinutes, taken over ModuleExamEnd rows.
            return Utility.ToInt(SQLiteUser.QueryOne("select sum(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.ModuleExamEnd));
        }

        public static int GetPractisePaperCount(string userguid)
        {
            // count(val) counts only rows of this status whose val is not NULL.
            return Utility.ToInt(SQLiteUser.QueryOne("select count(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.PractisePaper));
        }

        public static int GetPractiseQuestionCount(string userguid)
        {
            return Utility.ToInt(SQLiteUser.QueryOne("select count(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.PractiseQuestion));
        }

        public static int GetMaxScore(string userguid)
        {
            // max and avg run over the val column of Score rows, which NumericLiteral filled with
            // a number or, for unparsable input, a text value.
            return Utility.ToInt(SQLiteUser.QueryOne("select max(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.Score));
        }

        public static float GetAvgScore(string userguid)
        {
            return Utility.ToFloat(SQLiteUser.QueryOne("select avg(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.Score));
        }

        public static float GetRatio(string userguid)
        {
            float val;
            int all;

            // Gives the share of practised questions not also recorded as faulty, so 20 practised
            // and 5 faulty gives (20 - 5) / 20 = 0.75. The product test returns 0 both when
            // nothing was practised, which avoids dividing by zero, and when faults equal
            // practised questions.
            val = Utility.ToFloat(SQLiteUser.QueryOne("select count(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.FaultQuestion));
            all = Utility.ToInt(SQLiteUser.QueryOne("select count(val) from userstate where userguid = '" + Escape(userguid) + "' and status = " + (int)UserStatisticsType.PractiseQuestion));
            if ((all - val) * all == 0)
                return 0;
            return (all - val) / all;
        }

        public static Dictionary<string, float> GetTagsAccuracy(string userguid)
        {
            Dictionary<string, float> tags = new Dictionary<string, float>();


            // Links each of the user's rows to tags through questionlink and answertag, keeps rows
            // with status 4 or 5 whose val is 10, and counts rows per codename. The result maps
            // each codename to that count, not to a ratio.
            DataTable dataTable = SQLite.QueryJoinUser("SELECT answertag.codename as codename,count(answertag.codename) as cnt FROM userstate,questionlink,answertag where questionlink.questionguid = userstate.guid and answertag.answertguid = questionlink.answertguid and userstate.userguid = '" + Escape(userguid) + "' and (userstate.status = 4 or userstate.status = 5) and userstate.val = 10 group by answertag.codename;");


            if (!Utility.IsNull(dataTable))
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    // group by yields each codename once, so ContainsKey only guards against
                    // repeats. Counts of zero or below are left out.
                    if (!tags.ContainsKey((dr["codename"].ToString()))
                        && Utility.ToFloat(dr["cnt"].ToString()) > 0)
                        tags.Add(dr["codename"].ToString(), Utility.ToFloat(dr["cnt"].ToString()));
                }
            }

            return tags;

        }

        public static Dictionary<string, int> GetTagsPractiseCount(string userguid)
        {
            Dictionary<string, int> tags = new Dictionary<string, int>();


            // Same join as GetTagsAccuracy, but only for status 4 rows and with no filter on val,
            // so every recorded row of that status counts toward its tag.
            DataTable dataTable = SQLite.QueryJoinUser("SELECT answertag.codename as codename,count(answertag.codename) as cnt FROM userstate,questionlink,answertag where questionlink.questionguid = userstate.guid and answertag.answertguid = questionlink.answertguid and userstate.userguid = '" + Escape(userguid) + "' and userstate.status = 4 group by answertag.codename;");


            if (!Utility.IsNull(dataTable))
            {
                foreach (DataRow dr in dataTable.Rows)
                {
                    if (!tags.ContainsKey((dr["codename"].ToString())))
                        tags.Add(dr["codename"].ToString(),Utility.ToInt(dr["cnt"].ToString()));
                }
            }
            return tags;

        }
    }
}
