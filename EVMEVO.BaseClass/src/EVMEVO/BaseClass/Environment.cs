using System;

namespace EVMEVO.BaseClass
{
    /// <summary>
    /// One copy is shared by the whole process; each CExam.Start call overwrites all four values.
    /// </summary>
    public static class Environment
    {
        /// <summary>
        /// 存放数据和试卷的基目录
        /// </summary>
        public static string BaseFolder { get; set; }
        /// <summary>
        /// 背诵模式
        /// </summary>
        public static bool ReciteMode { get; set; }
        /// <summary>
        /// 题目的顺序
        /// </summary>
        public static bool QuestionSequenceInOrder { get; set; }
        /// <summary>
        /// 答案的顺序
        /// </summary>
        public static bool QuestionItemSequenceInOrder { get; set; }
    }
}
