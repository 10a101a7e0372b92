/*
 * Keeps the application's shared state in static fields and offers helpers that the forms call.
 * The current subject is built and reinitialised by CreateSubject during static initialization.
 * LoginUserID reads and writes the subject's UserGUID, so the user's identity lives on the subject
 * while the token and names live here. The choice-practice query builders all go through
 * ChoiseSQL, which embeds LoginUserID after Sql has escaped its quotes. ExportWord walks every
 * paper of the subject, loading and disposing each in turn, and writes one HTML file that Word can
 * open.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Windows.Forms;
using EVMEVO.BaseClass;
using EVMEVO.View;

namespace EVMEVO
{
    /// <summary>
    /// 全局状态：当前科目、考试、登录用户，以及各窗体共用的方法
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// 当前科目（启动时创建并加载试卷）
        /// </summary>
        public static BaseClass.Subject Subject = CreateSubject();
        /// <summary>
        /// 当前考试
        /// </summary>
        public static CExam Exam = new CExam();
        public static string LoginUserName = "";
        /// <summary>
        /// Only its emptiness is checked by IsLogin; an empty string means logged out.
        /// </summary>
        public static string AccessToken = "";
        public static string AvatarPath = "";
        /// <summary>
        /// 准考证号、身份证号
        /// </summary>
        public static string ExamNumber = "";
        public static string IDNumber = "";
        /// <summary>
        /// 网站地址（首次提交中未给出）
        /// </summary>
        public static string Website = string.Empty;

        public static string CompanyName { get { return Application.CompanyName; } }
        public static string ProductName { get { return Application.ProductName; } }

        /// <summary>
        /// 登录用户的标识，即科目的用户GUID
        /// </summary>
        public static string LoginUserID
        {
            // Reads through to Subject, so it follows whichever subject is current and needs
            // Subject to be non-null.
            get { return Subject.UserGUID; }
            set { Subject.UserGUID = value; }
        }

        /// <summary>
        /// 考生姓名：登录用户名
        /// </summary>
        public static string StuName { get { return LoginUserName; } }

        /// <summary>
        /// Runs from the initializer of Subject, before any member of Global is used; the concrete
        /// subject is R2Office, and ReInit runs before it is handed out.
        /// </summary>
        static BaseClass.Subject CreateSubject()
        {
            BaseClass.Subject subject = new EVMEVO.Subject.R2Office();
            subject.ReInit();
            return subject;
        }

        /// <summary>
        /// 是否已登录（持有访问令牌）
        /// </summary>
        public static bool IsLogin(out string error)
        {
            // error is always set to empty; the result depends on AccessToken alone.
            error = "";
            return !string.IsNullOrEmpty(AccessToken);
        }

        /// <summary>
        /// 安全检查：程序引用的每个模块都能加载
        /// </summary>
        public static bool CheckModules()
        {
            try
            {
                // Each assembly referenced by the one containing Global is loaded; the first load
                // that throws ends the loop and makes the method return false.
                foreach (AssemblyName name in typeof(Global).Assembly.GetReferencedAssemblies())
                {
                    Assembly.Load(name);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 当前试卷需要解锁码
        /// </summary>
        public static bool NeedUnlockCode()
        {
            // Having no current paper counts as not needing a code.
            return Exam.Paper != null && Exam.Paper.NeedUnlock;
        }

        /// <summary>
        /// 结束程序
        /// </summary>
        public static void ExitProgram()
        {
            System.Environment.Exit(0);
        }

        /// <summary>
        /// 显示解锁提示，返回科目是否已解锁
        /// </summary>
        public static bool ShowUnlockSubject()
        {
            // ShowDialog blocks until the tips form closes, so IsUnlocked is read after anything
            // that form changed.
            new frmUnlockTips().ShowDialog();
            return Subject.IsUnlocked;
        }

        /// <summary>
        /// 把子控件放在父控件中央
        /// </summary>
        public static void CenterToParent(Control parent, Control child, bool vertical)
        {
            // Integer halving: a parent client width of 400 and a child width of 100 give Left
            // 150, and a child wider than the parent gets a negative Left. Top changes only when
            // vertical is true.
            child.Left = (parent.ClientSize.Width - child.Width) / 2;
            if (vertical)
            {
                child.Top = (parent.ClientSize.Height - child.Height) / 2;
            }
        }

        /// <summary>
        /// 是否有360浏览器进程在运行
        /// </summary>
        public static bool Find360Processes()
        {
            // Matches by name prefix only, so any process whose name starts with 360 counts.
            return Process.GetProcesses().Any(p => p.ProcessName.StartsWith("360"));
        }

        /// <summary>
        /// 圆角矩形路径，radius 为圆角的直径
        /// </summary>
        public static GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            GraphicsPath path = new GraphicsPath();
            // radius is the width and height of each arc's box, so it acts as the corner diameter.
            // The arcs go clockwise from the top-left; rect (0,0,100,50) with radius 20 puts the
            // top-right box at x 79. The -1 keeps the right and bottom arcs inside Right and
            // Bottom, which lie one past the last pixel.
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius - 1, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius - 1, rect.Bottom - radius - 1, radius, radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - radius - 1, radius, radius, 90, 90);
            // CloseFigure joins the last arc back to the first, giving the left edge; the other
            // straight edges come from AddArc linking consecutive arcs.
            path.CloseFigure();
            return path;
        }

        #region 选择题练习的题目SQL
        /// <summary>
        /// 全部选择题（列 UID, ldqID, Like）
        /// </summary>
        public static string AllChoiseSQL()
        {
            return ChoiseSQL("");
        }

        /// <summary>
        /// 错题：用户答错记录中的题目
        /// </summary>
        public static string FaultChoiseSQL()
        {
            // Fault questions are userstate rows for this user whose status is the integer value
            // of UserStatisticsType.FaultQuestion, matched by guid against q.Name.
            return ChoiseSQL(" AND q.Name IN (SELECT guid FROM userstate WHERE status = " + (int)UserStatisticsType.FaultQuestion + " AND userguid = '" + Sql(LoginUserID) + "')");
        }

        /// <summary>
        /// 已会（收藏）的题目
        /// </summary>
        public static string LikeChoiseSQL()
        {
            // A question counts as liked when a T_CQuestion row of this user with Like set has the
            // same Name.
            return ChoiseSQL(" AND q.Name IN (SELECT Name FROM T_CQuestion WHERE UserID = '" + Sql(LoginUserID) + "' AND Like)");
        }

        /// <summary>
        /// 选中考点（标签编号）下的题目
        /// </summary>
        public static string TagsChoiseSQL(string tags)
        {
            // instr matches substrings: a question is kept when its linked answertguid appears
            // anywhere inside tags, so tags is expected to be a joined list of ids.
            return ChoiseSQL(" AND q.Name IN (SELECT questionguid FROM questionlink WHERE instr('" + Sql(tags) + "', answertguid) > 0)");
        }

        /// <summary>
        /// Rows with an empty UserID are the questions themselves, while rows carrying a user's ID
        /// only mark Like, which the CASE turns into the text 'True' or 'False'. filter must begin
        /// with ' AND' because it is appended after the WHERE condition. Ordering by rowid keeps
        /// table insertion order.
        /// </summary>
        static string ChoiseSQL(string filter)
        {
            return "SELECT q.UID, q.ldqID, CASE WHEN EXISTS (SELECT 1 FROM T_CQuestion l WHERE l.Name = q.Name AND l.UserID = '" + Sql(LoginUserID)
                + "' AND l.Like) THEN 'True' ELSE 'False' END AS Like FROM T_CQuestion q WHERE q.UserID = ''" + filter + " ORDER BY q.rowid";
        }

        /// <summary>
        /// Null becomes empty and each single quote is doubled, so the value stays inside its
        /// quoted SQL literal; O'Neil becomes O''Neil.
        /// </summary>
        static string Sql(string value)
        {
            return (value ?? "").Replace("'", "''");
        }
        #endregion

        /// <summary>
        /// 导出到Word：当前科目的试卷、题目和选项，保存为Word可打开的HTML文件
        /// </summary>
        public static void ExportWord()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "Word 文档 (*.doc)|*.doc";
            dialog.FileName = Subject.Name + ".doc";
            // Cancelling the dialog writes nothing.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            ExportWord(dialog.FileName);
        }

        public static void ExportWord(string fileName)
        {
            // All text taken from the subject, papers, questions and options is HTML-encoded;
            // q.Index and q.Score are written as they are.
            StringBuilder html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><h1>" + HttpUtility.HtmlEncode(Subject.Name) + "</h1>");
            // A null Papers list exports just the heading.
            foreach (CPaper paper in Subject.Papers ?? new CPaper[0])
            {
                html.Append("<h2>" + HttpUtility.HtmlEncode(paper.Name) + "</h2>");
                // Questions are read only between this Load and the Dispose after the paper's
                // loop.
                paper.Load();
                // Questions without a title are skipped; a null Items collection is treated as
                // having no options.
                foreach (CQuestion q in paper.Questions.Where(q => q.Title != null))
                {
                    html.Append("<p>" + q.Index + ". " + HttpUtility.HtmlEncode(q.Title) + "（" + q.Score + "分）</p>");
                    foreach (QuestionItem item in q.Items ?? new QuestionItem[0])
                    {
                        html.Append("<p>&nbsp;&nbsp;" + HttpUtility.HtmlEncode(item.Text) + "</p>");
                    }
                }
                paper.Dispose();
            }
            // The file gets a .doc name but holds UTF-8 HTML, which Word opens as a document.
            File.WriteAllText(fileName, html.Append("</body></html>").ToString(), Encoding.UTF8);
        }
    }
}
