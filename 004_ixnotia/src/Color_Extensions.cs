/*
 * Extension methods on System.Drawing.Color that turn a colour into an HTML hex string, read its
 * name, test it for emptiness, or map it to the nearest of the sixteen console colours. The static
 * constructor runs first, before any of these members is used, and calls the ValManager and
 * authentication steps in a fixed order.
 */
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
	public static string GetHtmlCode(this Color color) => $"#{color.R:X2}{color.G:X2}{color.B:X2}";

[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetNameString(this Color color) => color.Name;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool IsEmptyEx(this Color color) => color.IsEmpty || color.ToArgb() == 0;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static ConsoleColor GetConsoleColor(this Color color) {
	// The nearest of the sixteen console colours: bit 1 is blue, 2 green, 4 red and 8 bright
	// (255 against 128); Gray is 192 and DarkGray 128 in each channel.
	var result = ConsoleColor.Black;
	// The distance is squared RGB distance, at most 3·255² = 195075, so the sum cannot overflow.
	// Because index 0 always beats int.MaxValue and the strict < keeps the lower index on ties,
	// (200,200,200) gives Gray, at 3·8² = 192, rather than White, at 3·55².
	var best = int.MaxValue;
	for (var i = 0; i < 16; i++) {
		var level = (i & 8) != 0 ? 255 : 128;
		var r = i == 7 ? 192 : i == 8 ? 128 : (i & 4) != 0 ? level : 0;
		var g = i == 7 ? 192 : i == 8 ? 128 : (i & 2) != 0 ? level : 0;
		var b = i == 7 ? 192 : i == 8 ? 128 : (i & 1) != 0 ? level : 0;
		var distance = (r - color.R) * (r - color.R) + (g - color.G) * (g - color.G) + (b - color.B) * (b - color.B);
		if (distance < best) { best = distance; result = (ConsoleColor)i; }
		}
	return result;
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	static Color_Extensions() {
	ValManager.CloneRegistry();
	var num = 2;
	// The state loop runs CalcRegistry, then SearchRegistry, then ComputeAuthentication, and ends
	// at state 3.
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
