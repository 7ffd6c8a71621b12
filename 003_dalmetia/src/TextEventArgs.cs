/*
 * Event argument that carries one string, set once at construction.
 */
namespace dalmetia
{
    public class TextEventArgs
   {
       private string _text;
       public TextEventArgs(string res)
       {
           _text = res;
       }

       public string Text
       {
           get { return _text; }
       }
   }
}
