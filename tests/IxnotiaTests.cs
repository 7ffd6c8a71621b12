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
            // A key added with an empty value gives back 32 characters, not an empty string.
            Assert.Equal(32, lst.GetValue("size").Length);
            Assert.Equal("none", lst.GetValue("missing", "none"));
        }
    }
}
