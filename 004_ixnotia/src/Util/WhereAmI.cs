/*
 * Reports true only when a debugger is attached and the process runs on a Windows NT-family
 * platform; nothing is cached between calls.
 */
using System;
using System.Diagnostics;

namespace ixnotia.Util
{
	public class WhereAmI
	{
		/// <summary>
		/// 是否是编程测试环境
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsCodingTestEnv()
		{
#pragma warning disable CA1416 // 验证平台兼容性
			return Debugger.IsAttached && Environment.OSVersion.Platform == PlatformID.Win32NT;
#pragma warning restore CA1416 // 验证平台兼容性
		}
	}
}
