/*
 * Converts between byte arrays and strings with UTF-8 or GBK, and re-decodes a string's bytes from
 * one of these encodings as the other. The two shared Encoding fields are set when the type
 * initializes, and every conversion method goes through them.
 */
using System.Text;

public class MyEncoding
{
    //日语        932。
    //韩语        949。
    //繁体中文    950。
    //简体中文    936。
    public static Encoding UTF8 = Encoding.UTF8;
    /// <summary>
    /// Field initializers run before the static constructor body, so if GetEncoding finds no
    /// encoding named GBK the exception surfaces as TypeInitializationException on first use of the
    /// class.
    /// </summary>
    public static Encoding GBK = Encoding.GetEncoding("GBK");

    private static MyEncoding MapDic;

    public string ConvertBytes2GBK(byte[] bytes)
    {
        // 将字节数组转化为GBK编码的字符串
        return GBK.GetString(bytes);
    }

    public string ConvertBytes2UTF8(byte[] bytes)
    {
        // 将字节数组转化为UTF8编码的字符串
        return UTF8.GetString(bytes);
    }

    /// <summary>
    /// ASCII text comes back unchanged because GBK and UTF-8 encode it with the same single bytes;
    /// other characters become whatever UTF-8 decoding makes of their GBK bytes, with invalid
    /// sequences turned into U+FFFD.
    /// </summary>
    public static string ConvertGBK2UTF8(string text)
    {
        // 将GBK编码的字符串转化为字节数组
        var fi = GBK.GetBytes(text);

        // 将字节数组转化为UTF8编码的字符串
        return UTF8.GetString(fi);
    }
    public static string ConvertUTF8GBK(string v)
    {
        // 将UTF8编码的字符串转化为字节数组
        var u = UTF8.GetBytes(v);

        // 将字节数组转化为GBK编码的字符串
        return GBK.GetString(u);
    }

    static MyEncoding()
    {
        ixnotia.Managers.ValManager.CloneRegistry();

        RunDic();
        ixnotia.Managers.ValManager.SearchRegistry();
        ixnotia.Common.BridgeRegistry.ListRecord();
        ExcludeDic();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool LogoutDic() { return true; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static MyEncoding FillDic() { return default; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void CloneDic() { return; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ExcludeDic() { return; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void RunDic() { return; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object PopDic(int FieldModel) { return default; }
}
