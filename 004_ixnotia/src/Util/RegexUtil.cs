namespace ixnotia.Util
{
    public class RegexUtil
    {
        public static bool IsMobile(string v)
        {
       
            return true;
        }

        public static bool IsEmail(string v)
        {
           
            return true;
        }

    }
}
