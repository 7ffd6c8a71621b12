/*
 * Hands out a random user-agent string from a fifteen-entry table. The static constructor builds
 * the table once, after the ValManager setup calls, ExcludeEvent and
 * AdvisorRegistryTemplate.MoveTask have run in that order.
 */
namespace ixnotia.Http
{
    using ixnotia.Templates;

    public class UserAgentConf
    {
        /// <summary>
        /// This field is not readonly, unlike the one in MobileUserAgentConf, so code inside this
        /// class could replace the table; GetRandomUA always reads the current array.
        /// </summary>
        private static string[] userAgents;

        /// <summary>
        /// Generate a random UA
        /// </summary>
        public static string GetRandomUA()
        {
            // With fifteen entries, Next(15) yields an index from 0 to 14, each equally likely.
            // The table exists before this line can run, because the static constructor completes
            // first.
            return userAgents[ModelViewTemplate.SharedRandom.Next(userAgents.Length)];
        }

static UserAgentConf()
        {
global::ixnotia.Managers.ValManager.CloneRegistry();
            ixnotia.Managers.ValManager.CalcRegistry();
ixnotia.Managers.ValManager.SearchRegistry();
            ExcludeEvent();
            AdvisorRegistryTemplate.MoveTask();
            string[] array = new string[]{
                (string)RunEvent(87440)
                ,(string)RunEvent(87644)
                ,(string)RunEvent(87792)
                ,(string)RunEvent(88034)
                ,(string)RunEvent(88244)
                ,(string)RunEvent(88378)
                ,(string)RunEvent(88596)
                ,(string)RunEvent(88814)
                ,(string)RunEvent(89032)
                ,(string)RunEvent(89200)
                ,ixnotia.Managers.ValManager.AwakeRegistry(89418)
                ,ixnotia.Managers.ValManager.AwakeRegistry(89622)
                ,(string)RunEvent(89830)
                ,ixnotia.Managers.ValManager.AwakeRegistry(90072)
                ,ixnotia.Managers.ValManager.AwakeRegistry(90318)
            }
            ;
            userAgents = array;
        }

        internal static bool MapEvent()
        {
            return true;
        }
        internal static UserAgentConf LogoutEvent()
        {
            return null;
        }
        internal static void FillEvent()
        {
        }
        internal static void CloneEvent()
        {
        }
        internal static void ExcludeEvent()
        {
        }
        internal static object RunEvent(int column_info)
        {
            return null;
        }
    }
}
