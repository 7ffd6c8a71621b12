using System;

namespace ixnotia.Templates
{
    public static class AdvisorRegistryTemplate
    {
        public static void MoveTask()
        {
        }
    }

    public static class ModelViewTemplate
    {
        /// <summary>
        /// The random source shared by the user-agent pickers.
        /// </summary>
        public static readonly Random SharedRandom = new Random();
    }
}
