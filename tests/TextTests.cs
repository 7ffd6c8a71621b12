using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using ixnotia;
using ixnotia.Util;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests
{
    public class TextTests
    {
        [Fact]
        public void RegexEx_GroupsReplacesAndChecks()
        {
            string src = "id=12; id=34";

            Assert.Equal("12", RegexEx.Group(src, @"id=(\d+)"));
            Assert.Equal("none", RegexEx.Group(src, @"x=(\d+)", "none"));
            Assert.Equal(new[] { "12", "34" }, RegexEx.GroupList(src, @"id=(?<n>\d+)", "n"));
            // No match yields false paired with the given default.
            Assert.Equal(System.Tuple.Create(false, "?"), RegexEx.TryGroup(src, @"x=(?<n>\d+)", "n", "?"));
            // Only the "no" group takes part in this match, so its value is returned.
            Assert.Equal("34", RegexEx.GroupByMulti("no=34", new[] { "id", "no" }, @"id=(?<id>\d+)|no=(?<no>\d+)"));
            Assert.Equal("id=#; id=#", RegexEx.ReplaceGivenGroup(src, @"id=(?<n>\d+)", "n", "#"));
            // The pattern is applied per line, so $ ends each line and the CRLF between them
            // survives.
            Assert.Equal("a-\r\nb-", RegexEx.ReplaceByLine("a1\r\nb2", @"\d.*$", "-"));
            // ConvertPattern makes the dot literal: "xa.by" contains "a.b", "axb" does not.
            Assert.True(RegexEx.IsMatched(RegexEx.ConvertPattern("a.b"), "xa.by"));
            Assert.False(RegexEx.IsMatched(RegexEx.ConvertPattern("a.b"), "axb"));
            Assert.False(RegexEx.StartsWith(src, @"\d+"));
            // Lowercase "id" is counted twice for "ID", so matching ignores case.
            Assert.Equal(2, RegexEx.MatchedCount(src, "ID"));
        }

        [Fact]
        public void Recognisers_AcceptAndRejectPhonesMailsAndPasswords()
        {
            Assert.True(RegexUtil.IsMobile("13812345678"));
            Assert.False(RegexUtil.IsMobile("12812345678"));
            Assert.False(RegexUtil.IsEmail("shop@example"));
            Assert.True(RegexUtil.IsEmail("shop@example.com"));

            string text = "店铺 0571 88886666，手机13812345678 或 15900001111";
            // The space between area code and number becomes a hyphen.
            Assert.Equal("0571-88886666", TelNoDigger.GetBookTel(text));
            Assert.Equal("13812345678", TelNoDigger.GetBookMobile(text));
            Assert.Equal(new List<string> { "13812345678", "15900001111" }, TelNoDigger.GetAllBookMobile(text));
            // By default the mobile number wins over the landline; false picks the landline.
            Assert.Equal("13812345678", TelNoDigger.GetBookPhone(text));
            Assert.Equal("0571-88886666", TelNoDigger.GetBookPhone(text, false));
            Assert.False(TelNoDigger.IsMatchMobile("1381234567"));
            string gen = TelNoDigger.GenRandMobile("139");
            Assert.True(gen.StartsWith("139") && TelNoDigger.IsMatchMobile(gen));

            string reason = "";
            Assert.True(PasswordHelper.IsStdPassword("Shop2024x"));
            Assert.False(PasswordHelper.IsTrustPassword("shop2024x", ref reason));
            Assert.NotEqual("", reason);
            Assert.True(PasswordHelper.IsHasChineseChars("密码a"));
        }

        [Fact]
        public void Json_ConfigFileRoundTripsAndBadJsonIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), "textTests_conf.json");
            Assert.False(JsonConfer.TryParseJson("{bad"));
            Assert.False(JsonConfer.WriteStr(path + ".bad", "{bad"));
            Assert.True(JsonConfer.WriteStr(path, "{\"shop\":\"a\",\"n\":3}"));
            Assert.Equal(3, (int)JsonConfer.ReadConf(path)["n"]);
            File.Delete(path);

            JArray arr = JArrayEx<int>.ListToJArray(new List<int> { 1, 2 });
            Assert.Equal(new List<int> { 1, 2 }, JArrayEx<int>.JArrayToList(arr));
            Assert.Equal(typeof(int), TypeHelper.GetDataType(TypeHelper.TypeMark.TypeInt32));
            // Only a TypeMark value is recognised; the bare type name gives null.
            Assert.Null(TypeHelper.GetDataType("Int32"));
        }

        [Fact]
        public void Xml_ReadsTypedAttributesWithDefaults()
        {
            XElement root = XElement.Parse("<cfg><item name=\"a\" n=\"7\" on=\"true\" bad=\"x\"/></cfg>");
            XElement item = root.GetElementByXPathEx("item[@name='a']");

            Assert.Equal("a", item.GetStringAttr("name"));
            Assert.Equal("d", item.GetAttrEx("missing", "d"));
            Assert.False(item.ExistAttrEx("missing"));
            Assert.Equal(7, item.GetInt32Attr("n"));
            // "x" is not a number, so the given default 5 comes back.
            Assert.Equal(5, item.GetInt32Attr("bad", 5));
            Assert.Equal((short)7, item.GetInt16Attr("n"));
            Assert.True(item.GetBoolAttr("on"));
            Assert.False(item.GetBoolAttr("bad"));
        }

        [Fact]
        public void StringExtensions_MendedSlips()
        {
            Assert.Equal(12, "ab12cd34".TryGetFirstInt32Num());
            Assert.True("buy shoes".ExistSubStr("shoes"));
            Assert.Equal("x", ((string)null).DefVal("x"));
            // A line holding only "~" is emptied but kept, so the line count stays three.
            Assert.Equal("a\n\nb", "a\n~\nb".DropVimBugLine());
            Assert.Equal(new List<string> { "apple", "banana" }, "apple,banana".CutByComma());
            Assert.Equal("red", "big red shoe".ContainAny(new List<string> { "red", "blue" }));

            NameValueLst lst = new NameValueLst();
            lst["color"] = "red";
            // Setting an existing key replaces its value instead of adding a second entry.
            lst["color"] = "blue";
            Assert.Equal("blue", lst["color"]);
            Assert.Equal(1, lst.Length);
        }
    }
}
