namespace EVMEVO.BaseClass
{
    /// <summary>
    /// 题目类型
    /// </summary>
    public enum QuestionType
    {
        /// <summary>
        /// NULL值
        /// </summary>
        NULL,
        /// <summary>
        /// （一）单选
        /// </summary>
        Choises,

        /// <summary>
        /// （二）多选
        /// </summary>
        MultiChoises,

        /// <summary>
        /// （三）不定项选择
        /// </summary>
        UncertainChoise,

        /// <summary>
        /// （四）基本操作题
        /// </summary>
        BasicOper,

        /// <summary>
        /// （五）简单应用题
        /// </summary>
        SimpleApply,

        /// <summary>
        /// （六）综合应用题
        /// </summary>
        MultipleApply,

        /// <summary>
        /// 字处理类
        /// </summary>
        WordOper,

        /// <summary>
        /// 电子表格类
        /// </summary>
        ExcelOper,

        /// <summary>
        /// 简报类
        /// </summary>
        PPTOper,

        /// <summary>
        /// 填空类
        /// </summary>
        FillIn,

        /// <summary>
        /// 修改类
        /// </summary>
        Modify,

        /// <summary>
        /// 设计类
        /// </summary>
        Design,

        cloze,

        positionTest,

        listM,

        programming,

        coding,

        programmingFill,

        compose,

        programmingModify,

        blank,

        programmingReading
    }

    /// <summary>
    /// 题目科目枚举
    /// </summary>
    public enum SubjectType
    {
        /// <summary>
        /// NULL类型
        /// </summary>
        NULLX,
        /// <summary>
        /// 一级MS Office
        /// </summary>
        R1Office,

        /// <summary>
        /// 一级WPS Office
        /// </summary>
        R1WPS,

        /// <summary>
        /// 一级PS
        /// </summary>
        R1PS,

        /// <summary>
        /// 一级Web
        /// </summary>
        R1Web,

        /// <summary>
        /// 二级MS Office
        /// </summary>
        R2Office,

        /// <summary>
        /// 二级C程序语言
        /// </summary>
        R2C,

        /// <summary>
        /// 二级C++
        /// </summary>
        R2CPP,

        /// <summary>
        /// 二级VB
        /// </summary>
        R2VB,

        /// <summary>
        /// 二级Python
        /// </summary>
        R2Py,

        /// <summary>
        /// 二级WEB程序设计
        /// </summary>
        R2Web,

        /// <summary>
        /// 二级Access数据库程序语言
        /// </summary>
        R2Access,

        /// <summary>
        /// 二级Java
        /// </summary>
        R2Java,

        /// <summary>
        /// 二级MySql 数据库
        /// </summary>
        R2MySQL,

        /// <summary>
        /// 三级NET
        /// </summary>
        R3Net,

        /// <summary>
        /// 三级数据库
        /// </summary>
        R3DB,

        /// <summary>
        /// 三级信息技术
        /// </summary>
        R3IT,

        /// <summary>
        /// 三级嵌入式系统开发技术
        /// </summary>
        R3Embed,

        /// <summary>
        /// 4级计算机应用技术
        /// </summary>
        R4PC,

        /// <summary>
        /// 4级操作系统原理
        /// </summary>
        R4OS,

        /// <summary>
        /// 4级数据库技术
        /// </summary>
        R4DB,

        /// <summary>
        /// 4级网络技术
        /// </summary>
        R4Net
    }

    /// <summary>
    /// 用户行为统计类型
    /// </summary>
    public enum UserStatisticsType
    {
        NULLX,
        /// <summary>
        /// 启动
        /// </summary>
        Startup,

        /// <summary>
        /// 关闭
        /// </summary>
        ShutDown,

        PractisePaper,

        PractiseQuestion,

        FaultQuestion,

        Score,

        /// <summary>
        /// 模拟考试开始模拟考试专用
        /// </summary>
        ModuleExamStart,

        /// <summary>
        /// 模拟考试开始考点练习专用
        /// </summary>
        ModuleExerciseStart,

        /// <summary>
        /// 模拟考试结束模拟考试专用
        /// </summary>
        ModuleExamEnd,

        /// <summary>
        /// 练习结束，模拟考试练习、考点练习专用
        /// </summary>
        ModuleExerciseEnd,

        /// <summary>
        /// 练习结束练习专用
        /// </summary>
        PractisePaperEnd,

        /// <summary>
        /// 异常错误
        /// </summary>
        SystemError,

        /// <summary>
        /// 系统日志
        /// </summary>
        SystemLog
    }
}
