using System;


namespace EVMEVO.BaseClass
{
    /// <summary>
    /// Pairs a question type with the points for one sub-question, plus the name and output
    /// location of the app generated for that type. TypeName is derived once from the type at
    /// construction and is not updated if Type changes.
    /// </summary>
    public class QuestionType2Score
    {
        /// <summary>
        /// 题型名称
        /// type的string类型
        /// </summary>
        public string TypeName { get; protected set; }
        /// <summary>
        /// 题型
        /// </summary>
        public QuestionType Type { get; protected set; }
        /// <summary>
        /// 一个子题的分数
        /// 有的题型中间含有子题
        /// </summary>
        public float Score { get; set; }
        /// <summary>
        /// App项目名称
        /// </summary>
        public String AppName{ get; set; }
        /// <summary>
        /// 布题输出文件的文件名
        /// </summary>
        public String ExeName { get; set; }
        /// <summary>
        /// 布题输出文件存放的目录
        /// </summary>
        public String Exepath { get; set; }
        public QuestionType2Score(QuestionType type, float score)
        {
            // Computed only here; TypeName and Type both have protected setters, so outside code
            // cannot make them disagree.
            this.TypeName = Utility.GetTypeName(type);
            this.Type = type;
            this.Score = score;
        }
    }

    /// <summary>
    /// One answer option, identified either by QIndex or by QuesGUID depending on which constructor
    /// built it.
    /// </summary>
    public class QuestionItem
    {
        /// <summary>
        /// 题号
        /// </summary>
        public int QIndex
        {
            get;
            set;
        }
        /// <summary>
        /// 题文内容
        /// </summary>
        public string Text
        {
            get;
            set;
        }
        public bool IsCorrect
        {
            get;
            set;
        }
        public string QuesGUID
        {
            get;
            set;
        }
        /// <summary>
        /// 试题选项构造函数,包含试题与答案
        /// </summary>
        /// <param name="qIndex">试题序号</param>
        /// <param name="text">试题文字</param>
        /// <param name="iscorrect">是否正确</param>
        public QuestionItem(int qIndex, string text, bool iscorrect = false)
        {
            // QuesGUID stays null on this path.
            this.QIndex = qIndex;
            this.Text = text;
            this.IsCorrect = iscorrect;
        }

        /// <summary>
        /// 试题选项构造函数,包含试题与答案
        /// </summary>
        /// <param name="guid">试题GUID</param>
        /// <param name="text">试题文字</param>
        /// <param name="iscorrect">是否正确</param>
        public QuestionItem(string guid, string text, bool iscorrect = false)
        {
            // QIndex stays 0 on this path, so 0 cannot tell an unnumbered option from option 0.
            this.QuesGUID = guid;
            this.Text = text;
            this.IsCorrect = iscorrect;
        }
    }
}
