using System.Media;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class PlaySoundEx
    {
        /// <summary>
        /// Plays the wave file at key without waiting for it to end.
        /// </summary>
        public static void Play(string key)
        {
            new SoundPlayer(key).Play();
        }
    }
}
