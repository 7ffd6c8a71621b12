using System.Media;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class PlaySoundEx
    {
        public static void Play(string key)
        {
            
        }
    }
}
