/*
 * Holds a static flag and an empty Initialize method; each new instance passes itself to
 * RegisterInstance, and the three methods shown are marked NoInlining so each stays a separate
 * call.
 */
namespace RuntimeSupport
{
    partial class RuntimeGuard
    {
        #region 变量作用域字段区(CreateFields)
        private static bool _initialized;
        #endregion

        #region 变量作用域区(CreateScope)
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void Initialize()
        {
        } 
        #endregion
    
        #region 构造函数区(构造器， 析构器)
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RuntimeGuard()
        : base()
        {
            // Runs after the base constructor, so the object passed along is already
            // base-initialized.
            RuntimeGuard.RegisterInstance(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RuntimeGuard()
        {
        }
        #endregion
    }
}
