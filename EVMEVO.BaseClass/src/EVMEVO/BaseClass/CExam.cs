/*
 * Records one test attempt: Start clears the finished flag, stamps the start time and copies the
 * student folder and ordering and recite options into the shared static Environment. Score adds up
 * the user score of every question on the attached paper.
 */
using System;

namespace EVMEVO.BaseClass
{
    public class CExam
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime dtBegin { get; set; }
        /// <summary>
        /// 试卷
        /// </summary>
        public CPaper Paper { get; set; }
        /// <summary>
        /// 测试完毕
        /// </summary>
        public bool IsChoisesEnd { get; set; }
        /// <summary>
        /// 开始测试
        /// </summary>
        public void Start(string StuFolder, bool QuestionItemSequenceInOrder, bool QuestionSequenceInOrder, bool ReciteMode)
        {
            IsChoisesEnd = false;
            dtBegin = DateTime.Now;
            // Environment is static, so starting another exam replaces these settings for all code
            // that reads them.
            Environment.BaseFolder = StuFolder;
            Environment.QuestionItemSequenceInOrder = QuestionItemSequenceInOrder;
            Environment.QuestionSequenceInOrder = QuestionSequenceInOrder;
            Environment.ReciteMode = ReciteMode;
        }
        /// <summary>
        /// 总分
        /// </summary>
        public float Score
        {
            get
            {
                float fScore = 0;
                // Reading Score before Paper is set throws; a paper with no questions scores 0.
                for (int i = 0; i < Paper.Questions.Count; i++)
                {
                    fScore += Paper.Questions[i].UserScore;
                }
                return fScore;
            }
        }
    }
}
