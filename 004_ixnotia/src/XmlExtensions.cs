using System.Xml.Linq;
using System.Runtime.CompilerServices;
using System.Net.NetworkInformation;
using System.Runtime;
using ixnotia;

/// <summary>
/// Extension methods called on an XElement, as element.GetInt32Attr(name). Default arguments are
/// compiled into each caller, so a changed default only takes effect where callers are rebuilt.
/// </summary>
public static class XmlExtensions {
/// <summary>
/// NoInlining keeps each member here as its own call, never merged into its caller by the JIT.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetAtttEx(this XElement i, string second, string temp = "") => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ExistAttrEx(this XElement setup, string pol) => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PrintAttrs(this XElement asset) {}

[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetStringAttr(this XElement instance, string selection, string serv = "") => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static int GetInt32Attr(this XElement i, string ivk, int dic_X = 0) => 0;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static short GetInt16Attr(this XElement init, string selection, short thirdID = 0) => 0;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool GetBoolAttr(this XElement spec, string result, bool iscontrol = false) => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static XElement GetElementByXPathEx(this XElement instance, string second) => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool PrintTag() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object RevertTag(int column_info) => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void IncludeAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void TestAuthentication() {}
}
