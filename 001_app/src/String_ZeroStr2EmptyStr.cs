/*
 * Declares an empty static class in the app namespace, with no members.
 */
namespace app
{
    public static class String_ZeroStr2EmptyStr
    {
    }
}
