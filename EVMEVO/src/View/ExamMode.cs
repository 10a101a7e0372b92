/*
 * Lists the practice modes: sequential exercise, mock exam and recite.
 */
namespace EVMEVO.View
{
    /// <summary>练习模式。</summary>
    public enum ExamMode
    {
        /// <summary>顺序练习模式。</summary>
        Exercise,
        /// <summary>模拟考试模式。</summary>
        Exam,
        Recite,
    }
}
