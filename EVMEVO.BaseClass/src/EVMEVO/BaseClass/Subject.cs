/*
 * Defines the abstract base for one exam subject, which reads its own settings and question papers
 * from a local SQLite database. The constructor stores the subject type and immediately loads that
 * type's config row (exam notes, duration, choice-question count). Derived classes then call
 * GetPapers<T> to fill Papers and NewPapers, building each entry by reflection through one fixed
 * constructor of their own paper type. Every database step sits in an empty catch, so a failure
 * leaves the earlier values in place instead of throwing. Dispose only drops the two paper arrays.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Data;

namespace EVMEVO.BaseClass
{
    /// <summary>
    /// 科目基类
    /// </summary>
    public abstract class Subject : IDisposable
    {
        /// <summary>
        /// 重新初始化
        /// </summary>
        public abstract void ReInit();

        /// <summary>
        /// 题目类型
        /// </summary>
        public SubjectType Type { get; set; }
        /// <summary>
        /// 考试说明
        /// </summary>
        public string ExamNotes { get; protected set; }
        /// <summary>
        /// 是否已解锁
        /// </summary>
        public bool IsUnlocked { get; set; } = false;
        /// <summary>
        /// 用户的GUID
        /// </summary>
        public string UserGUID { get; set; } = null;
        /// <summary>
        /// 获取课程名称
        /// </summary>
        public string Name
        {
            get
            {
                // Any SubjectType not listed below falls to the default branch and yields an empty
                // string rather than null.
                string name = "";

                switch (Type)
                {
                    case SubjectType.R4DB:
                        name = "高校计算机等级考试高级(E) 无纸化题库";
                        break;
                    case SubjectType.R2Office:
                        name = "二级Office无纸化真题练考系统";
                        break;
                    case SubjectType.R1Office:
                        name = "计算机一级 MS Office高级应用无纸化真题练考系统";
                        break;
                    case SubjectType.R1PS:
                        name = "全国计算机等级考试一级Photoshop无纸化真题练考";
                        break;
                    case SubjectType.R3DB:
                        name = "计算机等级考试三级数据库技术无纸化真题练考系统";
                        break;
                    case SubjectType.R2VB:
                        name = "计算机等级考试二级Visual Basic语言程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R2C:
                        name = "计算机等级考试二级C语言程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R2Py:
                        name = "国家计算机等级考试二级Python语言程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R2MySQL:
                        name = "国家计算机等级考试二级 MySQL数据库程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R4Net:
                        name = "高校计算机等级考试(高级) .Net程序设计无纸化题库";
                        break;
                    case SubjectType.R2Web:
                        name = "国家级二级 MS Office高级应用与设计无纸化题库";
                        break;
                    case SubjectType.R4PC:
                        name = "高校级4级 Pro/E无纸化题库";
                        break;
                    case SubjectType.R2Access:
                        name = "计算机等级考试二级Access数据库程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R3Net:
                        name = "计算机等级考试三级网络技术无纸化真题练考系统";
                        break;
                    case SubjectType.R3Embed:
                        name = "国家3级 嵌入式系统开发技术无纸化题库";
                        break;
                    case SubjectType.R2CPP:
                        name = "国家计算机等级考试二级C++语言程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R1Web:
                        name = "国家计算机等级考试一级WPS Office高级应用无纸化真题练考系统";
                        break;
                    case SubjectType.R2Java:
                        name = "国家计算机等级考试二级Java语言程序设计无纸化真题练考系统";
                        break;
                    case SubjectType.R1WPS:
                        name = "国家计算机等级考试一级WPS Office高级应用无纸化真题练考系统";
                        break;
                    case SubjectType.R3IT:
                        name = "国家3级  网络技术无纸化题库";
                        break;
                    case SubjectType.R4OS:
                        name = "高校计算机等级考试(高级) 操作系统无纸化题库";
                        break;
                    default:
                        name = "";
                        break;
                }
                return name;
            }
        }
        /// <summary>
        /// 练考
        /// </summary>
        public CPaper[] Papers { get; protected set; }
        /// <summary>
        /// 新增试题
        /// </summary>
        public CPaper[] NewPapers { get; protected set; }
        /// <summary>
        /// 练考题目数量
        /// </summary>
        public int PaperCount { get { return Papers == null ? 0 : Papers.Length; } }
        /// <summary>
        /// 新增试题数量
        /// </summary>
        public int NewPaperCount { get { return NewPapers == null ? 0 : NewPapers.Length; } }
        /// <summary>
        /// 考试时长
        /// </summary>
        /// <summary>
        /// 正在考试
        /// </summary>
        public bool IsExaming { get; set; }
        /// <summary>
        /// 仅模拟考试模式
        /// </summary>
        public bool IsDrivingTest { get; set; }
        /// <summary>
        /// Holds seconds once GetConfig succeeds; the constructor overwrites this initializer with
        /// -1 first, so -1 means the config row could not be read.
        /// </summary>
        public int Duration = 0;
        /// <summary>
        /// 单选题数量
        /// </summary>
        public int ChoisesCount = 0;
        /// <summary>
        /// 每道单选题的分值
        /// </summary>
        public int ChoisesScore = 1;
        /// <summary>
        /// 课程代码
        /// </summary>
        public string SubjectCourseID;
        /// <summary>
        /// 帮助文件
        /// </summary>
        public string HelpFile;
        /// <summary>
        /// 天猫店铺链接
        /// </summary>
        public string TmallLink;


        /// <summary>
        /// 试卷类
        /// </summary>
        /// <param name="type">题目类型</param>
        public Subject(SubjectType type)
        {
            // The -1 defaults are set before GetConfig so that a failed lookup, swallowed by its
            // catch, leaves them visible as "not loaded".
            SubjectCourseID = "";
            Duration = -1;
            ChoisesCount = -1;

            // Type must be assigned before GetConfig because the config query filters on its
            // integer value.
            Type = type;
            GetConfig();
            ChoisesScore = 1;
        }

        /// <summary>
        /// 获取课程配置信息
        /// </summary>
        private void GetConfig()
        {
            try
            {
                // The enum is cast to int and concatenated, so the config table keys subjects by
                // the numeric enum value; only the first matching row is used.
                DataTable dtConfig = SQLite.Query("select * from config where SubjectType=" + (int)Type);
                // With no matching row, Rows[0] throws, the empty catch absorbs it, and all three
                // settings keep their prior values.
                DataRow row = dtConfig.Rows[0];
                // Fields are assigned in order, so an exception in a later step still leaves
                // ExamNotes already set while Duration or ChoisesCount stay -1.
                ExamNotes = row["ExamNotes"].ToString();
                // The stored value is multiplied by 60, so a stored 120 gives Duration 7200.
                Duration = 60 * Utility.ToInt(row["Duration"].ToString());
                ChoisesCount = Utility.ToInt(row["ChoisesCount"].ToString());
            }
            catch { }
        }

        /// <summary>
        /// 获取试题
        /// </summary>
        protected void GetPapers<T>() where T : CPaper
        {
            try
            {
                // Looks up T's constructor by the exact eight parameter types; if T has no such
                // constructor this yields null, the first Invoke throws, and the catch leaves
                // Papers unchanged.
                ConstructorInfo CPaperConstructorInfo = typeof(T).GetConstructor(new Type[]{
                    typeof(Subject),
                    typeof(string),
                    typeof(string),
                    typeof(int),
                    typeof(string),
                    typeof(int),
                    typeof(bool),
                    typeof(string)
                });

                string sql = "";
                // Without a user, all papers of this subject are read; with one, the user-joined
                // view is filtered by that GUID, with single quotes doubled so it stays one SQL
                // string literal.
                if (string.IsNullOrEmpty(UserGUID))
                    sql = "select * from paper where SubjectType=" + (int)Type;
                else sql = "select * from paper_join_user where UserGuid='" + UserGUID.Replace("'", "''") + "' and SubjectType=" + (int)Type;
                // Sorting by paperNo makes the array index follow the paper number order.
                DataTable Sqlitetable = SQLite.QueryJoinUser(sql + " order by paperNo");
                // When Utility.IsNull reports the table as null, an empty array is assigned, so
                // callers see zero papers rather than a stale list.
                if (!Utility.IsNull(Sqlitetable))
                {
                    // The array is sized to the row count and filled in row order, one T per row.
                    Papers = new T[Sqlitetable.Rows.Count];
                    for (int row = 0; row < Sqlitetable.Rows.Count; row++)
                    {
                        // Arguments follow the constructor's parameter order: this subject as
                        // owner, paper number, content, usage count, answer, score, a flag that is
                        // true only for the text "Y", and the paper class.
                        Papers[row] = (T)CPaperConstructorInfo.Invoke(new object[] {
                            this,
                            Sqlitetable.Rows[row]["paperno"].ToString(),
                            Sqlitetable.Rows[row]["content"].ToString(),
                            Utility.ToInt(Sqlitetable.Rows[row]["UsedTimes"].ToString()),
                            Sqlitetable.Rows[row]["Answer"].ToString(),
                            Utility.ToFloat( Sqlitetable.Rows[row]["Score"].ToString()),
                            Sqlitetable.Rows[row]["Simple"].ToString() == "Y",
                Sqlitetable.Rows[row]["PaperClass"].ToString()
                        });
                    }
                }
                else
                    Papers = new T[0];

                // Same two query shapes with an added new='Y' filter, so NewPapers holds
                // separately built objects for a subset of the rows in Papers; if this half
                // throws, Papers is already replaced while NewPapers keeps its old value.
                if (string.IsNullOrEmpty(UserGUID))
                    sql = "select * from paper where SubjectType=" + (int)Type + " and new='Y' ";
                else sql = "select * from paper_join_user where UserGuid='" + UserGUID.Replace("'", "''") + "' and SubjectType=" + (int)Type + " and new='Y' ";


                // Uses the same paperNo ordering as the first query, so both arrays list papers in
                // the same relative order.
                DataTable NewSqlitetable = SQLite.QueryJoinUser(sql + " order by paperNo");
                if (!Utility.IsNull(NewSqlitetable))
                {
                    NewPapers = new T[NewSqlitetable.Rows.Count];
                    for (int row = 0; row < NewSqlitetable.Rows.Count; row++)
                    {
                        // Built with the same constructor and argument order as the Papers entries
                        // above.
                        NewPapers[row] = (T)CPaperConstructorInfo.Invoke(
                            new object[] {
                            this,
                            NewSqlitetable.Rows[row]["paperno"].ToString(),
                            NewSqlitetable.Rows[row]["content"].ToString(),
                            Utility.ToInt(NewSqlitetable.Rows[row]["UsedTimes"].ToString()),
                            NewSqlitetable.Rows[row]["Answer"].ToString(),
                            Utility.ToFloat(NewSqlitetable.Rows[row]["Score"].ToString()),
                            NewSqlitetable.Rows[row]["Simple"].ToString() == "Y",
                            NewSqlitetable.Rows[row]["PaperClass"].ToString()
                        });
                    }
                }
                else
                    NewPapers = new T[0];
            }
            catch
            {
            }
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public void Dispose()
        {
            // Only the paper arrays are released; PaperCount and NewPaperCount then read 0 through
            // their null checks, and GetPapers can refill them later.
            Papers = null;
            NewPapers = null;
        }
    }
}
