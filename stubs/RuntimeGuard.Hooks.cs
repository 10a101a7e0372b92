// Stand-in for the obfuscator's runtime hook RuntimeGuard.RegisterInstance: a no-op.
namespace RuntimeSupport
{
    partial class RuntimeGuard
    {
        static void RegisterInstance(RuntimeGuard instance)
        {
        }
    }
}
