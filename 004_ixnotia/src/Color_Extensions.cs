using System.Drawing;
using System;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Runtime.Remoting;
using System.Collections.Concurrent;
using System.Security;
using Microsoft.Win32;
using ixnotia;
using ixnotia.Managers;

public static class Color_Extensions {
[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetHtmlCode(this Color setup) => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetNameString(this Color reference) => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool IsEmptyEx(this Color param) => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static ConsoleColor GetConsoleColor(this Color reference) => default(ConsoleColor);

/// <summary>
/// Runs once, before the first use of any member of this type. The num switch fixes the order:
/// CloneRegistry, CalcRegistry, SearchRegistry, then ComputeAuthentication. If any step throws, the
/// type stays unusable for the rest of the process.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
	static Color_Extensions() {
	ValManager.CloneRegistry();
	var num = 2;
	while(true) { switch(num) {
		case 2: ValManager.CalcRegistry(); num = 1; continue;
		case 1: ValManager.SearchRegistry(); num = 0; continue;
		case 0: ComputeAuthentication();
			num = 3; continue;
		case 3: return;
			}
		}
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object LoginAuthentication(int column_info) => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool PushAuthentication() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static uint RateAuthentication(object b) => 0;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void ComputeAuthentication() {}
}
