namespace EVMEVO.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance;
        
        /// <summary>
        /// 获取 <see cref="Settings"/> 的默认实例。
        /// </summary>
        /// <remarks>
        /// 应用程序可以使用这个属性以不必实例化 <see cref="Settings"/> 的方式来访问主
        /// 要的 Settings 实例。
        /// </remarks>
        public static Settings Default {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// 初始化 <see cref="Settings"/> 类的静态实例。
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Settings() {
            defaultInstance = ((Settings)(Synchronized(new Settings())));
        }
    }
}
