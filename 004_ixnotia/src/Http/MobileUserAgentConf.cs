/*
 * Supplies a random user-agent string from a fixed table. The static constructor builds the table
 * once, after its setup calls, from ten entries obtained through ValManager.AwakeRegistry and
 * SearchEvent.
 */
namespace ixnotia.Http
{
    public class MobileUserAgentConf
    {
        private static readonly string[] userAgents;

        /// <summary>
        /// Generate a random UA
        /// </summary>
public static string GetRandomUA()
        {
            // Next(n) returns 0 to n - 1, so with ten entries the index runs from 0 to 9 and each
            // entry is equally likely.
            return userAgents[ixnotia.Templates.ModelViewTemplate.SharedRandom.Next(userAgents.Length)];
        }

public MobileUserAgentConf()
        {
        }

static MobileUserAgentConf()
        {
            global::ixnotia.Managers.ValManager.CloneRegistry();
            ixnotia.Managers.ValManager.CalcRegistry();
            CustomizeEvent();
            CreateEvent();
            DefineEvent();
            string[] array = new string[]
            {
ixnotia.Managers.ValManager.AwakeRegistry(83746)
                ,(string)SearchEvent(84042)
                ,ixnotia.Managers.ValManager.AwakeRegistry(84306)
                ,ixnotia.Managers.ValManager.AwakeRegistry(84620)
                ,(string)SearchEvent(84904)
                ,(string)SearchEvent(85212)
                ,(string)SearchEvent(85378)
                ,(string)SearchEvent(85664)
                ,(string)SearchEvent(85996)
                ,(string)SearchEvent(86298)
            }
            ;
            // The field is readonly, so this assignment in the static constructor is its only one,
            // and the table stays fixed for the life of the process.
            userAgents = array;
        }

        internal static bool InterruptEvent()
        {
            return true;
        }

        internal static MobileUserAgentConf CompareEvent()
        {
            return null;
        }

        internal static void CustomizeEvent()
        {
        }

        internal static void DefineEvent()
        {
        }

        internal static void CreateEvent()
        {
        }

        internal static object SearchEvent(int column_info)
        {
            return null;
        }
    }
}
