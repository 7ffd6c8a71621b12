using Cross.Models;

namespace app
{
#if true
    public class GlobalData
    {
        private static Product2024Model _productObj;

#if true
        public static Product2024Model ProductObj
        {
            get { return _productObj; }
            set { _productObj = value; }
        }
#endif

    }
#endif
}
