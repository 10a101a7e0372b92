// Stand-in for the obfuscator's runtime hook StartupGuard.InitializeInstance: a no-op.
namespace Startup
{
	internal partial class StartupGuard
	{
		static void InitializeInstance(StartupGuard instance)
		{
		}
	}
}
