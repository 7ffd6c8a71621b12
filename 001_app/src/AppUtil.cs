using System;
using System.Threading.Tasks;
using ixnotia.Http;
using ixnotia.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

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
    /// 服务端动作请求: the server is the one the program's server address names (conf_server.json,
    /// working directory, shipped beside app.exe).
    /// </summary>
    public class AppAction
    {
        public const string CONF_FILE = "conf_server.json";
        public const string SERVER_URL = "sServerUrl";

        /// <summary>
        /// 网关动作的路径: the action's name follows it.
        /// </summary>
        public const string ACTION_PATH = "v2/action/";

        /// <summary>
        /// The server's address from the settings, ending in "/"; empty when none is set.
        /// </summary>
        public static string ServerUrl
        {
            get { return ServerSetting(SERVER_URL) ?? ""; }
        }

        /// <summary>
        /// The address the settings name under key, ending in "/"; null when none is set.
        /// </summary>
        public static string ServerSetting(string key)
        {
            string url = (string)JsonConfer.ReadConf(CONF_FILE)?[key];
            return string.IsNullOrEmpty(url) ? null : url.EndsWith("/") ? url : url + "/";
        }

        /// <summary>
        /// Asks the server (server, ending in "/", else ServerUrl) for path (GET, or POST with a
        /// JSON body); a server that does not answer gives status 0 and the reason as the text.
        /// </summary>
        public static HttpResult Request(string path, string json = null, string server = null)
        {
            try
            {
                return null == json ? RequestEx.Get((server ?? ServerUrl) + path, 1)
                    : RequestEx.Post((server ?? ServerUrl) + path, json, 1, 10, "application/json");
            }
            catch (Exception ex)
            {
                return new HttpResult { Html = ex.Message };
            }
        }

        /// <summary>
        /// Why a request failed: the reason no server answered, or the status and text of its answer.
        /// </summary>
        public static string Reason(HttpResult result)
        {
            return 0 == result.StatusCode ? result.Html : string.Format("{0} {1}", (int)result.StatusCode, result.Html);
        }

        /// <summary>
        /// Posts param as JSON to the action's path off the calling thread and returns the
        /// server's answer (a refusal included); null when no JSON answer comes.
        /// </summary>
        public static async Task<BigParam> ActionReq(string action, BigParam param)
        {
            JObject answer = await PostAction(action, CustomMsgPush.ToJson(param ?? new BigParam()));
            return null == answer ? null : CustomMsgPush.ToBigParam(answer);
        }

        public static Task<JObject> PostAction(string action, JObject param)
        {
            return Task.Run(() => JsonConfer.ReadStr(Request(ACTION_PATH + Uri.EscapeDataString(action ?? ""),
                (param ?? new JObject()).ToString(Formatting.None)).Html) as JObject);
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
