using ixnotia.Http.Helper;
using ixnotia.Util;
using Xunit;

namespace tests
{
    public class IxnotiaTests
    {
        [Fact]
        public void NameValueLst_AddsAndLooksUp()
        {
            NameValueLst lst = new NameValueLst();
            lst.Add("color", "red");
            lst.Add("size", "");

            Assert.Equal("red", lst["color"]);
            Assert.True(lst.Exist("size"));
            Assert.Equal(32, lst.GetValue("size").Length);
            Assert.Equal("none", lst.GetValue("missing", "none"));
        }

        [Fact]
        public void DESEncrypt_RoundTripsWithGivenKey()
        {
            string cipher = DESEncrypt.Encrypt("商品链接 link", "k8secret");

            Assert.NotEqual("商品链接 link", cipher);
            Assert.Equal("商品链接 link", DESEncrypt.Decrypt(cipher, "k8secret"));
        }
    }
}
