using System.Diagnostics;

namespace ixnotia.Util
{
    /// <summary>
    /// The timer FasterTool keeps for its tasks and clocks.
    /// </summary>
    public class RunTimer
    {
        private readonly Stopwatch m_Watch = new Stopwatch();

        public void Start()
        {
            m_Watch.Restart();
        }

        public void Stop()
        {
            m_Watch.Stop();
        }

        public long ElapsedMilliseconds
        {
            get { return m_Watch.ElapsedMilliseconds; }
        }
    }
}
