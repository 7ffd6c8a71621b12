using System;
using Xunit;

namespace tests
{
    /// <summary>
    /// Main points SQLiteHelper.ConnectStr at the program's database, so this runs in the
    /// collection of the other tests that set it.
    /// </summary>
    [Collection("SQLiteHelper.ConnectStr")]
    public class AppStartTests
    {
        /// <summary>
        /// Runs the program's Main; once the main window is up, looks for the business page
        /// hosting SubFormTaobaoLink, loaded, then closes the window.
        /// </summary>
        [Fact]
        public void Main_OpensFrmMain_WithBusinessPageHostingSubFormTaobaoLink()
        {
            string hostPage = null;
            string pageBox = null;
            LinkCollectionApp.RunProgram(main =>
            {
                var sub = main.Controls.Find("SubFormTaobaoLink", true);
                if (sub.Length == 1 && sub[0] is app.SubFormTaobaoLink)
                {
                    hostPage = sub[0].Parent.Text;
                    pageBox = sub[0].Controls.Find("txtPage", true)[0].Text;
                }
            });
            Assert.Equal(app.FrmMain.XPageNameSpace.Name_业务爬虫页, hostPage);
            // LoadDefaults ran when the form loaded.
            Assert.Equal("18500", pageBox);
        }
    }
}
