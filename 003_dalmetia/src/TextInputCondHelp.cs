/*
 * Splits an input condition into a list of keywords by passing the string unchanged to
 * ixnotia.Util.KeywordInputHelper.GetKeywordList; null or empty input gets whatever that call
 * returns. The static constructor calls three SchemaStrategy methods and then OrderVisitor once,
 * before the class is first used.
 */
using System.Collections.Generic;

namespace dalmetia
{
    public class TextInputCondHelp
    {
        internal static TextInputCondHelp MapVisitor;

        /// <summary>
        /// 根据输入条件获得关键字列表
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static List<string> GetKeywordList(string str)
        {
            return ixnotia.Util.KeywordInputHelper.GetKeywordList(str);
        }

        internal static void GetVisitor()
        {
        }

        internal static bool CloneVisitor()
        {
            return true;
        }

        internal static TextInputCondHelp WriteVisitor()
        {
            return (null);
        }

        internal static void OrderVisitor()
        {
        }

        static TextInputCondHelp()
        {
            dalmetia.Strategies.SchemaStrategy.CheckObserver();
            dalmetia.Strategies.SchemaStrategy.SetupObserver();
            dalmetia.Strategies.SchemaStrategy.ConcatObserver();
            OrderVisitor();
        }
    }
}
