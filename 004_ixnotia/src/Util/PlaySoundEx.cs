using System;
using System.Media;
using System.Windows.Forms;

namespace ixnotia.Util
{
    public class PlaySoundEx
    {
        /// <summary>
        /// Plays the wave file at path without waiting for it to end. The file is read here first, so
        /// one that is missing or unreadable plays nothing, where Mono would fail on its playing thread.
        /// </summary>
        public static void Play(string path)
        {
            SoundPlayer player = new SoundPlayer(path);
            try
            {
                player.Load();
            }
            catch (Exception)
            {
                return;
            }
            player.Play();
        }
    }
}
