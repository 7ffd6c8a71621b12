using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 通用的子窗口过程
    /// </summary>
    public interface ISubFormProc
    {
        void DoShortKeyProc(KeyEventArgs i);

        void DoStopAll();

        void DoActiveRefresh();
    }
}
