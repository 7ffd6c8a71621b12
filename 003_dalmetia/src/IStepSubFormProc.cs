using System.Threading.Tasks;

namespace dalmetia
{
    /// <summary>
    /// 引导步骤
    /// </summary>
    public interface IStepSubFormProc
    {
        Task<bool> DoPreProcAsync();
        Task<bool> DoPostProcAsync();
    }
}
