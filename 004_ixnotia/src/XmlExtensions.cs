using System.Xml.Linq;
using System.Xml.XPath;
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
	public static string GetAttrEx(this XElement i, string second, string temp = "") => i.Attribute(second)?.Value ?? temp;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ExistAttrEx(this XElement setup, string pol) => setup.Attribute(pol) != null;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static void PrintAttrs(this XElement asset)
	{
		foreach (XAttribute a in asset.Attributes())
		{
			System.Diagnostics.Debug.WriteLine(string.Format("{0}={1}", a.Name, a.Value));
		}
	}

[MethodImpl(MethodImplOptions.NoInlining)]
	public static string GetStringAttr(this XElement instance, string selection, string serv = "") => instance.GetAttrEx(selection, serv);

[MethodImpl(MethodImplOptions.NoInlining)]
	public static int GetInt32Attr(this XElement i, string ivk, int dic_X = 0) => int.TryParse(i.GetAttrEx(ivk), out int v) ? v : dic_X;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static short GetInt16Attr(this XElement init, string selection, short thirdID = 0) => short.TryParse(init.GetAttrEx(selection), out short v) ? v : thirdID;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool GetBoolAttr(this XElement spec, string result, bool iscontrol = false) => bool.TryParse(spec.GetAttrEx(result), out bool v) ? v : iscontrol;

[MethodImpl(MethodImplOptions.NoInlining)]
	public static XElement GetElementByXPathEx(this XElement instance, string second) => instance.XPathSelectElement(second);

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static bool PrintTag() => true;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static object RevertTag(int column_info) => null;

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void IncludeAuthentication() {}

[MethodImpl(MethodImplOptions.NoInlining)]
	internal static void TestAuthentication() {}
}
