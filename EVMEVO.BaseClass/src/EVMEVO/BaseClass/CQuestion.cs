/*
 * Holds one exam question: its content, its correct answer, the user's answer, and user flags such
 * as marked and liked. It turns the user's answer into state: UserScore gives the points for
 * choice questions, IsAnswered reports whether an answer exists, and SelfAnswer reports right,
 * wrong or unanswered. PaperGUID looks up the owning paper in SQLite each time it is read. Dispose
 * deletes the question's generated HTML files and empties the error lists.
 */
using System;
using System.Collections;
using System.IO;

namespace EVMEVO.BaseClass
{
    public class CQuestion : IDisposable
    {
        protected float userScore;

        /// <summary>
        /// Starts with no user answer, so IsAnswered is false and UserScore is 0. Creates the
        /// ErrTips and ErrDesc lists here; Dispose calls Clear on them. GUID, Title and Answer stay
        /// null until they are set.
        /// </summary>
        public CQuestion(int index, QuestionType type, int score)
        {
            this.userScore = -1F;
            this.Index = index;
            this.Type = type;
            this.Score = score;
            this.IsMarked = false;
            this.IsLike = false;
            this.ErrTips = new ArrayList();
            this.ErrDesc = new ArrayList();
        }

        /// <summary>
        /// Builds a question known only by its GUID. IsLoaded is false, so the other details are
        /// expected to be filled in later. Type defaults to Choises, the only type UserScore can
        /// score. Index and Score stay 0.
        /// </summary>
        public CQuestion(string guid)
        {
            this.GUID = guid;
            Type = QuestionType.Choises;
            IsLike = false;
            IsLoaded = false;
            IsMarked = false;
            this.ErrTips = new ArrayList();
            userScore = -1F;
            this.ErrDesc = new ArrayList();
        }

        /// <summary>
        /// 题目类型
        /// <para>应用场合：重评分机制</para>
        /// </summary>
        public QuestionType Type
        {
            get;
            set;
        }

        /// <summary>
        /// 题目顺序
        /// </summary>
        public int Index
        {
            get;
            set;
        }

        /// <summary>
        /// 题目分数
        /// </summary>
        public float Score
        {
            get;
            set;
        }

        /// <summary>
        /// 视图名，若是用HTML来展现则为该题目对应的html网页路径
        /// </summary>
        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// 选择题选项集合
        /// <para>如果不是选择题，此项设为null</para>
        /// </summary>
        public QuestionItem[] Items
        {
            get;
            set;
        }

        /// <summary>
        /// 答案
        /// </summary>
        public string Answer
        {
            get;
            set;
        }

        /// <summary>
        /// 图片文件名称（如有则设置）
        /// <para>后缀名不一定是jpg</para>
        /// </summary>
        public string AnswerFileName
        {
            get;
            set;
        }

        /// <summary>
        /// 用户答案
        /// </summary>
        public virtual string UserAnswer
        {
            get;
            set;
        }

        /// <summary>
        /// 用户得分
        /// </summary>
        public virtual float UserScore
        {
            // Only choice questions are scored, and all other types throw. The comparison ignores
            // surrounding whitespace and letter case: with Answer "B", a UserAnswer of " b " earns
            // the full Score. An unanswered question scores 0. Once the user has answered, Answer
            // must be non-null, because Trim is called on it.
            get
            {
                float result = 0F;
                switch (this.Type)
                {
                    case QuestionType.Choises:
                        if (IsAnswered)
                        {
                            if (this.UserAnswer.Trim().ToLower() == this.Answer.Trim().ToLower())
                            {
                                result = this.Score;
                            }
                            else
                            {
                                result = 0F;
                            }
                        }
                        break;
                    default:
                        throw new NotImplementedException();
                }
                return result;
            }
        }

        /// <summary>
        /// 操作步骤（html封装在此部分）
        /// </summary>
        public string Steps
        {
            get;
            set;
        }

        /// <summary>
        /// 操作的动态视频文件（若有则设置）
        /// </summary>
        public string VideoPath
        {
            get;
            set;
        }

        /// <summary>
        /// 是否是常规题目
        /// </summary>
        public bool IsCommon
        {
            get;
            set;
        }

        /// <summary>
        /// 用户是否喜欢改题目
        /// </summary>
        public bool IsLike
        {
            get;
            set;
        }

        /// <summary>
        /// 用户是否标记该题目
        /// </summary>
        public bool IsMarked
        {
            get;
            set;
        }

        /// <summary>
        /// 用户是否有答案
        /// </summary>
        public bool IsAnswered
        {
            get
            {
                // An empty string counts as unanswered, the same as null.
                return !string.IsNullOrEmpty(this.UserAnswer);
            }
        }

        /// <summary>
        /// HTML文件完整路径
        /// </summary>
        public string HTMLPath
        {
            get;
            set;
        }

        /// <summary>
        /// 答案HTML文件完整路径
        /// </summary>
        public string AnswerHTMLPath
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get;
            set;
        }

        /// <summary>
        /// 题目唯一标识
        /// </summary>
        public string GUID
        {
            get;
            set;
        }

        /// <summary>
        /// 题目信息是否已经加载
        /// </summary>
        public bool IsLoaded
        {
            get;
            set;
        }

        /// <summary>
        /// 练习题库中的题目编号
        /// </summary>
        public string ldqID { get; set; }

        /// <summary>
        /// 题目难度
        /// </summary>
        public string Questionlevel { get; set; }

        /// <summary>
        /// 显示答案（背题模式）
        /// </summary>
        public bool ShowAnswer { get; set; }

        /// <summary>
        /// 未标记
        /// </summary>
        public bool NotMarked { get; set; }

        /// <summary>
        /// 题目页面中任务元素的 class 名称
        /// </summary>
        public string TaskClassName { get; set; }

        /// <summary>
        /// 练习结果：1 答对，0 答错，小于 0 未答；设为小于 0 的值即清除用户答案
        /// </summary>
        public int SelfAnswer
        {
            get
            {
                // Unlike UserScore, this comparison is exact: with Answer "B", a UserAnswer of "b"
                // gives 0 here but the full Score in UserScore.
                return !IsAnswered ? -1 : (UserAnswer == Answer ? 1 : 0);
            }
            set
            {
                // Only negative values have an effect, clearing the answer so the getter returns
                // -1 again. Setting 0 or 1 does nothing.
                if (value < 0)
                {
                    UserAnswer = null;
                }
            }
        }

        /// <summary>
        /// 题目未被标记时禁用标记
        /// </summary>
        public bool IsMarkDisabled()
        {
            // Returns true exactly when the question is not marked.
            return !IsMarked;
        }

        public string O1id
        {
            get;
            set;
        }

        public ArrayList ErrTips
        {
            get;
            set;
        }

        public ArrayList ErrDesc
        {
            get;
            set;
        }

        public string PaperGUID
        {
            get
            {
                // Runs a new query on every read, with no caching. Single quotes in the GUID are
                // doubled so it fits inside the quoted SQL literal, and a null GUID is queried as
                // an empty string. The result is cast straight to string.
                return (string)SQLite.QueryOne("SELECT [paperguid] FROM paperquestion WHERE [guid]='" + (GUID ?? string.Empty).Replace("'", "''") + "'");
            }
        }

        /// <summary>
        /// File.Exists returns false for a null or missing path, so unset HTML paths are skipped.
        /// After the first call ErrTips and ErrDesc are null, so Dispose must run only once.
        /// </summary>
        public void Dispose()
        {
            Items = null;
            if (File.Exists(HTMLPath))
            {
                File.Delete(HTMLPath);
            }
            if (File.Exists(AnswerHTMLPath))
            {
                File.Delete(AnswerHTMLPath);
            }
            ErrTips.Clear();
            ErrTips = null;
            ErrDesc.Clear();
            ErrDesc = null;
        }
    }
}
