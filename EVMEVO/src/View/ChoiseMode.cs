namespace EVMEVO.View
{
    /// <summary>选题模式。</summary>
    public enum ChoiseMode
    {
        /// <summary>按既往记录随机选取。</summary>
        Like,
        /// <summary>按易错记录随机选取。</summary>
        Fault,
        /// <summary>按知识点选取。</summary>
        Tags,
        /// <summary>简单顺序选取。</summary>
        All,
    }
}
