namespace EVMEVO.View
{
    /// <summary>过程显示模式。</summary>
    public enum ShowProcessMode
    {
        /// <summary>方案分析。</summary>
        ProcessChoise,
        /// <summary>所有分析。</summary>
        ProcessAll,
        /// <summary>方案投票。</summary>
        SubmitChoise,
        /// <summary>所有投票。</summary>
        SubmitAll,
    }
}
