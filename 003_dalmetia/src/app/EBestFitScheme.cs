/*
 * Chooses when locking applies: never, on first open, or every open.
 */
namespace app
{
    public enum EBestFitScheme
    {
        eNever = 1, //不锁定
        eWhenFirstOpen = 2, //单据打开时锁定
        eWhenEveryOpen = 3, //每次都是锁定(在第一次锁定的基础上，重新设置新值)
    }
}
