using System;
using System.Threading.Tasks;
using ixnotia.Util;
using Newtonsoft.Json;

namespace app
{
    /// <summary>
    /// 导出设置。
    /// </summary>
    public class AppUtil
    {
        /// <summary>
        /// 导出文件目录, relative to the working directory.
        /// </summary>
        public static string WorkDataDicPath = "./data/";

        /// <summary>
        /// "txt" or "excel".
        /// </summary>
        public static string WriteExportFileFormat = "excel";

        public static bool IsReloadAfterExport = false;

        /// <summary>
        /// 间隔时长: the seconds between two export blocks (导出设置, ParamSetting).
        /// </summary>
        public static int SleepLong = 2;

        private const string FormatKey = "sExportFormat";
        private const string ReloadKey = "bReloadAfterExport";
        private const string SleepLongKey = "nSleepLong";

        /// <summary>
        /// The export settings kept in the business page's settings (SubFormTaobaoLink.PageConfFile).
        /// </summary>
        public static void LoadExportConf(DataCollect.Helper.DictionaryScaffold conf)
        {
            WriteExportFileFormat = (string)conf[FormatKey] ?? WriteExportFileFormat;
            IsReloadAfterExport = (bool?)conf[ReloadKey] ?? IsReloadAfterExport;
            SleepLong = (int?)conf[SleepLongKey] ?? SleepLong;
        }

        public static void SaveExportConf(DataCollect.Helper.DictionaryScaffold conf)
        {
            conf[FormatKey] = WriteExportFileFormat;
            conf[ReloadKey] = IsReloadAfterExport;
            conf[SleepLongKey] = SleepLong;
        }
    }

    /// <summary>
    /// 服务端动作请求. Placeholder: there is no server to ask, so no reply comes back.
    /// </summary>
    public class AppAction
    {
        public static Task<BigParam> ActionReq(string action, BigParam param)
        {
            return Task.FromResult<BigParam>(null);
        }
    }

    public class SvrAppUpdater
    {
        public const string SoName = "app_update";
    }

    public class AppNewDefErr
    {
        public const string TestGroup = "test_group";
        public const string Page = "page";
        public const string ErrCol = "err_col";
    }

    /// <summary>
    /// Keys of work that may run only once at a time (bstlib.AppSole).
    /// </summary>
    public class Mach
    {
        public const string Export = "Mach.Export";
    }

    public static class Utils
    {
        public static class User
        {
            /// <summary>
            /// The account the program runs under.
            /// </summary>
            public static string Id
            {
                get { return Environment.UserName; }
            }
        }
    }

    public class DateTimeHelper
    {
        public static string GetDateTime()
        {
            return DateTimeEx.GetCurTime();
        }
    }

    public class PapernameUtil
    {
        /// <summary>
        /// Decrypts Base64 DES text with the key 004's DES helper holds; where that key is hidden
        /// the helper gives an empty string.
        /// </summary>
        public static string DesDecryptBase64Ex(string text)
        {
            return ixnotia.Http.Helper.DESEncrypt.Decrypt(text);
        }
    }

    public static class JsonStringExtensions
    {
        public static string ToJsonString(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }
    }
}
