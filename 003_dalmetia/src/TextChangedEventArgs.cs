/*
 * Holds one message string, set by the constructor and read through Message.
 */
namespace dalmetia
{
    public class TextChangedEventArgs
    {
        private string text;
        public string Message
        {
            get { return this.text; }
        }
        public TextChangedEventArgs(string msg)
        {
            this.text = msg;
        }
    }
}
