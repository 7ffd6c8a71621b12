/*
 * Extension helpers that parse strings or objects into bool, int and double values and test
 * strings for numeric shape; each method works on its own argument only.
 */
using System;

public static class StringExtensions_IsTrue
{
    public static bool IsTrue(this string v)
    {
        // Null gives false, but any other text goes to bool.Parse, which accepts "true" or "false"
        // in any case with surrounding spaces and throws FormatException for "1" or "yes".
        if (v == null) return false;
        bool res = bool.Parse(v);
        if (res == true) return true;
        return false;
    }

    public static bool IsFalse(this string text)
    {
        // With no null check here, null reaches bool.Parse and throws ArgumentNullException.
        bool res = bool.Parse(text);
        if (res == false) return true;
        return false;
    }

    public static bool IsTrueStr(this string text)
    {
        // ToLower before comparing makes "TRUE" count, while " true" with a space or any other
        // text returns false instead of throwing.
        if (text.ToLower() == "true") return true;
        return false;
    }

    public static int ToInt(this object obj)
    {
        // obj + "" turns null into "", which int.Parse rejects with FormatException; parsing
        // follows the current culture.
        return int.Parse(obj + "");
    }

    public static double ToDouble(this object obj)
    {
        return double.Parse(obj + "");
    }

    public static double ToDouble(this object obj, int digits)
    {
        // Math.Round defaults to rounding half to even, so "2.5" with 0 digits gives 2 and "3.5"
        // gives 4.
        return Math.Round(double.Parse(obj + ""), digits);
    }

    public static bool IsIntNum(this string value)
    {
        // The leading 1-9 rules out "0", "07" and signs.
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"^[1-9]\d*$");

    }

    public static bool WithNum(this string text)
    {
        foreach (char c in text)
        {
            if (char.IsNumber(c)) return true;
        }
        return false;
    }

    public static bool WithDoubleNum(this string value)
    {
        return System.Text.RegularExpressions.Regex.IsMatch(value, @"^\d+(\.\d+)?$");
    }

    public static int GetNum(this string v, int cfg_Low = 0)
    {
        if (v.Length < 1) return 0;
        // Values below 1, including negatives, return 0; otherwise the cast truncates, so "3.9"
        // gives 3. Empty text returns 0 early, and non-numeric text throws FormatException.
        if (float.Parse(v)<1f) { return 0; }
        return (int)float.Parse(v);

    }

    public static double GetDoubleNum(this string text, double ord = 0d)
    {
        if (text.Length < 1) return 0;
        // Values under 0.001 become 0, and others are rounded to two places: "1.236" gives 1.24.
        if (double.Parse(text) < 0.001) { return 0; }
        return Math.Round(double.Parse(text), 2);

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool SetupDic() { return true; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static object CompareDic(int FieldModel) { return default; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static double CustomizeDic(object b, int custLow) { return 0; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static double DefineDic(object b) { return 0; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool CreateDic(object b, object c) { return true; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static bool SearchDic(object b) { return true; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void FlushDic() { return; }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void ListDic() { return; }

}
