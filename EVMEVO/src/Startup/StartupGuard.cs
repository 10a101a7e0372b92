/*
 * Initialize sets a static flag, and the constructor hands each new instance to
 * InitializeInstance; every method here is kept from being inlined.
 */
using System.Runtime.CompilerServices;

namespace Startup
{
	internal partial class StartupGuard
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
			StartupGuard.initialized = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StartupGuard()
		{
			InitializeInstance(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static StartupGuard()
		{
		}

		/// <summary>
		/// False by default until Initialize sets it to true.
		/// </summary>
		private static bool initialized;
	}
}
