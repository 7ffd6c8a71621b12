/*
 * Keeps one shared grid configuration for a page. It holds rows describing each field of the
 * page's table, read through alvonor.DbSqlite, plus a user copy of those rows that carries
 * visibility, width, read-only and order settings. GetNewInstance builds the single instance on
 * its first call, which loads the field rows. LoadCustomConf then marks a fixed set of internal
 * fields hidden and trims the user copy to names found in the field rows. ResumeConf lays the user
 * settings over a deep copy of the field rows, while UpdateColumnWidth and SaveCustomConfAsync
 * write the user copy into DB_TEMP_FIELD. Both lists live in instance fields that these methods
 * share, so each call sees what earlier calls changed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using bstlib;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
    public class TaobaoLink_Default_GridConf: dalmetia.IGridConfBase
    {
        
        /// <summary>
        /// Holds the one instance shared by every caller; it stays null until GetNewInstance first
        /// runs, so GetRef returns null before that.
        /// </summary>
        private static TaobaoLink_Default_GridConf _MapEvent;
        private static object candidateEvent;
        //===================== begin 需要用户自定义的内容 ==================================
        private Newtonsoft.Json.Linq.JArray statusEvent;
        /// <summary>
        /// The user's copy of the field rows; its HIDE, SHOW, ONLYSHOW and DISPLAY_WIDTH values are
        /// what UpdateColumnWidthByUser writes and what PopDic lays over the field rows.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray visitorEvent;
        private Newtonsoft.Json.Linq.JArray m_CustomerEvent;
        private Newtonsoft.Json.Linq.JArray m_DatabaseEvent;
        //====================end 需要用户自定义的内容 ==================================
        private string definitionEvent;
        /// <summary>
        /// Field rows of the page's table as read through QueryTableStructure(PageId), one JObject
        /// per field keyed by BUSINESS_FIELD_NAME; all the field list methods read from it.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray globalEvent;
        /// <summary>
        /// The model type given to GetNewInstance; IncludeDic hands it out once and then clears it.
        /// </summary>
        private Type indexerEvent;

        /// <summary>
        /// Protected, so outside code gets the instance only through GetNewInstance or Instance.
        /// </summary>
        protected TaobaoLink_Default_GridConf()
        {
             
            
        }

        /// <summary>
        /// Ignores modelType and returns the shared instance as it stands, which is null until
        /// GetNewInstance has run once.
        /// </summary>
        public static TaobaoLink_Default_GridConf GetRef(Type modelType)
        {
            return _MapEvent;

        }
        public static TaobaoLink_Default_GridConf GetNewInstance(Type modelType, string pageId)
        {
            // Only the first call builds and loads. Later calls return the same object and ignore
            // their modelType and pageId, so a different page id passed later does not take
            // effect.
            if (_MapEvent == null)
            {
                _MapEvent = new TaobaoLink_Default_GridConf();
                // PageId must be set before ManageDic, since every query in the load uses it as
                // the table name.
                _MapEvent.PageId = pageId;
                _MapEvent.indexerEvent = modelType;
                // The instance is stored in _MapEvent before loading, so if loading fails
                // ManageDic only logs, and the half-loaded instance is still returned and reused.
                _MapEvent.ManageDic();
            }

            return _MapEvent;
        }

        /// <summary>
        /// The grid configuration of the TaobaoLink page, built on first use.
        /// </summary>
        public static TaobaoLink_Default_GridConf Instance
        {
            get { return GetNewInstance(typeof(DataCollect.Models.TaobaoLinkModel), "TaobaoLink"); }
        }

        /// <summary>
        /// 关键词捕获设置, handed to the browser's request handler.
        /// </summary>
        public string _ImporterEvent;

        /// <summary>
        /// 结果保存设置, handed to the link spider on every run.
        /// </summary>
        public string _SaveEvent;

        public void Dispose()
        {
        }

        public string PageId
        {
            get { return this.definitionEvent; }
            set { this.definitionEvent = value; }
        }
        public JArray JArrGridConf
        {
            get { return this.globalEvent; }
            set { this.globalEvent = value; }
        }


        /// <summary>
        /// Returns an empty string whether loading succeeds or fails; failures show only in the
        /// log.
        /// </summary>
        private string ManageDic()
        {
            try
            {
                // The field rows must be set here first, because LoadCustomConf below iterates
                // them and filters the user copy against them.
                this.globalEvent = alvonor.DbSqlite.dt2Json(alvonor.DbSqlite.QueryTableStructure(PageId));
                // LoadCustomConf runs to its end before the lines below, and what it throws is
                // caught here.
                this.LoadCustomConf();
                if (this.globalEvent != null)
                {
                    if (this.globalEvent.Count > 0)
                    {
                        // Only the first row is normalized: a missing FORMULA becomes an empty
                        // string, and every "###" is removed from ATTACH_FILE, so "a###b" becomes
                        // "ab".
                        if (this.globalEvent[0]["FORMULA"] == null)
                        {
                            this.globalEvent[0]["FORMULA"] = "";
                        }
                        if (this.globalEvent[0]["ATTACH_FILE"] != null)
                        {
                            this.globalEvent[0]["ATTACH_FILE"] = this.globalEvent[0]["ATTACH_FILE"].ToString().Replace("###", "");
                        }
                    }
                    
                }

                return string.Empty;
            }
            catch (Exception ex)
            {
                // Skipping one frame makes GetFrame(0) the caller's frame, so the log entry is
                // tagged with the method that called this one.
                StackTrace stack = new StackTrace(1, true);
                Logger.Of(stack.GetFrame(0)).Error(ex.getBrief(), ex);
                return string.Empty;
            }
        }
        //==================== begin 需要用户自定义的内容 ==================================
        public JArray ResumeConf()
        {
            // Returns a fresh merged copy on each call; neither the field rows nor the user copy
            // are changed by it.
            return this.PopDic(this.visitorEvent);
        }

        public void LoadCustomConf()
        {
            // Every field row gets HIDE_FIELD_DEFAULT_Y_N set. Names containing extendObj or
            // isLrDefaultShow, or equal to one of the four yhMessage names, get "Y" and SHOW "N".
            // All others get "N" and keep their SHOW value as read. GetShownFieldList relies on
            // this marking.
            foreach (var pItem in this.globalEvent)
            {
                //排除下列字段，保证下列字段不出现在界面中
                if (pItem.Value<string>("BUSINESS_FIELD_NAME").Contains("extendObj") ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME").Contains("isLrDefaultShow") || 
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageType" ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageSize" ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageOutor" ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageStatus"
                    )
                {
                    pItem["HIDE_FIELD_DEFAULT_Y_N"] = "Y";
                    pItem["SHOW_FIELD_DEFAULT_Y_N"] = "N";
                }
                else
                {
                    pItem["HIDE_FIELD_DEFAULT_Y_N"] = "N";
                }
            }

            // The user copy is a second, separate read of the same table structure, so edits to it
            // do not touch the field rows.
            this.visitorEvent = alvonor.DbSqlite.dt2Json(alvonor.DbSqlite.QueryTableStructure(this.PageId));
            // CancelDic contains no await, so it finishes synchronously and Wait returns at once;
            // it keeps only rows whose name appears in the field rows.
            CancelDic().Wait();
            // Only the hidden names are marked here; the other user rows keep the HIDE value they
            // were read with.
            foreach (var pItem in this.visitorEvent)
            {
                if (pItem.Value<string>("BUSINESS_FIELD_NAME").Contains("extendObj") ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME").Contains("isLrDefaultShow") ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageType" ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageSize" ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageOutor" ||
                    pItem.Value<string>("BUSINESS_FIELD_NAME") == "yhMessageStatus"
                    )
                {
                    pItem["HIDE_FIELD_DEFAULT_Y_N"] = "Y";
                    pItem["SHOW_FIELD_DEFAULT_Y_N"] = "N";
                }
            }
        }
        /// <summary>
        /// Deep-clones the field rows, then for each customConf row finds the first cloned row with
        /// the same BUSINESS_FIELD_NAME and copies five settings onto it. Unmatched customConf rows
        /// are skipped, and cloned rows with no match keep their read values. Example: a customConf
        /// row price with DISPLAY_WIDTH 120 gives the cloned price row width 120.
        /// </summary>
        private JArray PopDic(JArray customConf)
        {
            JArray conf = this.globalEvent.DeepClone() as JArray;

            foreach (JObject pItem in customConf)
            {
                string fieldName = pItem["BUSINESS_FIELD_NAME"].ToString();
                JObject tmpObj = conf.Where((o) =>
                {
                    if (o.Value<string>("BUSINESS_FIELD_NAME") == fieldName)
                        return true;
                    else
                        return false;

                }).FirstOrDefault() as JObject;
                if (tmpObj != null)
                {
                    tmpObj["HIDE_FIELD_DEFAULT_Y_N"] = pItem.Value<string>("HIDE_FIELD_DEFAULT_Y_N");
                    tmpObj["SHOW_FIELD_DEFAULT_Y_N"] = pItem.Value<string>("SHOW_FIELD_DEFAULT_Y_N");
                    tmpObj["ONLYSHOW"] = pItem.Value<string>("ONLYSHOW");
                    // Width and order are converted to int and double here, so a value that cannot
                    // be converted throws.
                    tmpObj["DISPLAY_WIDTH"] = pItem.Value<int>("DISPLAY_WIDTH");
                    tmpObj["SEQ_ORDERBY"] = pItem.Value<double>("SEQ_ORDERBY");
                }
            }
            return conf;

        }
        /// <summary>
        /// 保存自定义字段的显示设置和字段宽度
        /// </summary>
        public async Task<bool> SaveCustomConfAsync()
        {
            try
            {
                bool saved;
                // All three branches save the same way; only a non-empty user copy also runs
                // CheckConfValid, and its result has no effect on what is returned.
                if (this.visitorEvent != null)
                {
                    if (this.visitorEvent.HasValues)
                    {
                        saved = this.UpdateColumnWidthByUser("BUSINESS_FIELD_NAME", 60);//存储用户自定义的信息
                        bool isChanged = await this.CheckConfValid();
                    }
                    else
                    {
                        saved = this.UpdateColumnWidthByUser("BUSINESS_FIELD_NAME", 60);
                    }
                }
                else
                {
                    saved = this.UpdateColumnWidthByUser("BUSINESS_FIELD_NAME", 60);
                }

                // After saving, the user copy is read again from the table structure; this reread
                // does not go through CancelDic or the hidden-field marking that LoadCustomConf
                // applies.
                this.visitorEvent = alvonor.DbSqlite.dt2Json(alvonor.DbSqlite.QueryTableStructure(this.PageId));
                return saved;
            }catch(Exception ex)
            {
                StackTrace stack = new StackTrace(1, true);
                Logger.Of(stack.GetFrame(0)).Error(ex.getBrief(), ex);
                return false;
            }
        }

        //==================== end 需要用户自定义的内容 ==================================
        //保存用户自定义的字段设置
        public bool UpdateColumnWidthByUser(string fieldKey, int tempSeq)
        {
            try
            {
                // Copies every column of the table whose DB_TAB_INFO.TABLE_NAME equals PageId into
                // DB_TEMP_FIELD under tempSeq, with MAIN_SEQ "1", the column's DISPLAY_WIDTH as
                // default width, and the current time and user. The WHERE on DB_TAB_INFO drops
                // columns with no matching table, so the LEFT JOIN acts as an inner join.
                string sql1 = $@"
                INSERT or REPLACE INTO DB_TEMP_FIELD(
                  TEMP_SEQ, MAIN_SEQ, SOURCE_FIELD_NAME, DISPLAY_WIDTH_DEFAULT, CREATED_AT, CREATED_BY
                )
                SELECT  @TEMP_SEQ, @MAIN_SEQ, DB_TABLE_COLUMN.BUSINESS_FIELD_NAME, DB_TABLE_COLUMN.DISPLAY_WIDTH, @S1, @S2
                FROM DB_TABLE_COLUMN 
                LEFT JOIN DB_TAB_INFO ON DB_TAB_INFO.TABLE_NAME = @S3
                WHERE DB_TABLE_COLUMN.TABLE_INFO_SEQ = DB_TAB_INFO.TABLE_INFO_SEQ";
                Dictionary<string, object> dic1 = new Dictionary<string, object>();
                dic1["@TEMP_SEQ"] = tempSeq;
                dic1["@MAIN_SEQ"] = "1";
                dic1["@S1"] = DateTime.Now;
                dic1["@S2"] = Utils.User.Id;
                dic1["@S3"] = this.PageId;
                alvonor.DbSqlite.ExecuteSqlAnonymity(sql1, dic1);

                // Each user row then overwrites its own DB_TEMP_FIELD row, matched on tempSeq and
                // the row's fieldKey value. HIDE comes from HIDE_FIELD_DEFAULT_Y_N, VISIBLE from
                // SHOW_FIELD_DEFAULT_Y_N, width from DISPLAY_WIDTH and READ_ONLY from ONLYSHOW. A
                // null user copy throws here after the insert has run; the error is logged and
                // false is returned.
                for (int i=0;i< this.visitorEvent.Count;i++)
                {
                    string sql2 = $@"UPDATE DB_TEMP_FIELD 
                     SET 
                         HIDE_FIELD_DEFAULT_Y_N = @COR_AA , VISIBLE_DEFAULT_Y_N = @COR_BB , DISPLAY_WIDTH_DEFAULT = @COR_CC , READ_ONLY_DEFAULT_Y_N = @COR_DD
                     WHERE  TEMP_SEQ =  @TEMP_SEQ  and SOURCE_FIELD_NAME = @COR_GG";

                    Dictionary<string, object> dic2 = new Dictionary<string, object>();                    
                    dic2["@COR_GG"] = this.visitorEvent[i].Value<string>(fieldKey);
                    dic2["@TEMP_SEQ"] = tempSeq;

                    dic2["@COR_AA"] = this.visitorEvent[i].Value<string>("HIDE_FIELD_DEFAULT_Y_N");
                    dic2["@COR_BB"] = this.visitorEvent[i].Value<string>("SHOW_FIELD_DEFAULT_Y_N");
                    dic2["@COR_CC"] = this.visitorEvent[i].Value<string>("DISPLAY_WIDTH");
                    dic2["@COR_DD"] = this.visitorEvent[i].Value<string>("ONLYSHOW");

                    // Statements run one by one, so a failure partway through the loop leaves the
                    // earlier rows updated.
                    alvonor.DbSqlite.ExecuteSqlAnonymity(sql2, dic2);
                }
                return true;
            }
            catch (Exception ex)
            {
                StackTrace stack = new StackTrace(1, true);
                Logger.Of(stack.GetFrame(0)).Error(ex.getBrief(), ex);
                return false;
            }
        }

        /// <summary>
        /// 用户调整了某列的宽度: recorded among the user's settings, which are then saved.
        /// </summary>
        public bool UpdateColumnWidth(string fieldName, int width)
        {
            // Changes every user row with this name, which may be none; the save below still
            // writes the whole user copy. The field rows are untouched, so the new width shows
            // only through ResumeConf.
            foreach (var pItem in this.visitorEvent.Where(o => o.Value<string>("BUSINESS_FIELD_NAME") == fieldName))
            {
                pItem["DISPLAY_WIDTH"] = width;
            }
            return this.UpdateColumnWidthByUser("BUSINESS_FIELD_NAME", 60);
        }

        public decimal GetConfVersion()
        {
            // A fixed value; nothing here changes it.
            decimal resultValue = 1.0m;
            return resultValue;

        }

        public List<string> GetShownFieldList()
        {
            // Returns names whose HIDE_FIELD_DEFAULT_Y_N is exactly "N", in row order. After
            // LoadCustomConf, these are all fields except the hidden internal ones.
            return (from o in this.globalEvent where o["HIDE_FIELD_DEFAULT_Y_N"].ToString() == "N" select o["BUSINESS_FIELD_NAME"].ToString()).ToList();
        }

        public List<string> GetAllFieldList()
        {
            // Returns all names in row order with duplicates kept; CheckConfValid and CancelDic
            // match against this list.
            return (from o in this.globalEvent select o["BUSINESS_FIELD_NAME"].ToString()).ToList();
        }


        public JObject GetAllFieldJson()
        {
            JObject result = new JObject();

            // Maps each name to its FIELD_DEFAULT; if a name repeats, the later row's value wins.
            foreach (var pItem in this.globalEvent)
            {
                result[pItem.Value<string>("BUSINESS_FIELD_NAME")] = pItem.Value<string>("FIELD_DEFAULT");

            }

            return result;
             
        }


        
        private Type IncludeDic()
        {
            // Take-once: the first call returns the stored model type and clears it, so later
            // calls return null.
            if (this.indexerEvent == null)
            {
                return null;
            }
            else
            {
                Type resultValue = indexerEvent;
                this.indexerEvent = null;
                return resultValue;
            }
        }
        

        private void RevertDic(Type value)
        {
             
            // The argument is ignored; this only clears the stored model type.
            this.indexerEvent = null; 
        }

        //检查用户自定义的字段是否都存在于当前的字段配置中
        public async Task<bool> CheckConfValid()
        {
            bool isValid = true;
            // The check runs on the thread pool and sets isValid inside the lambda; the value is
            // read only after the await, once the task has finished.
            await Task.Run(() =>
            {
                // A missing list counts as invalid; otherwise one user name absent from the field
                // rows is enough. Example: user rows price and title against field rows title
                // alone gives false.
                if (this.visitorEvent == null || this.globalEvent == null)
                {
                    isValid = false;
                    return;
                }
                List<string> allFields = this.GetAllFieldList();
                foreach (var pItem in this.visitorEvent)
                {
                    if (!allFields.Contains(pItem.Value<string>("BUSINESS_FIELD_NAME")))
                    {
                        isValid = false;
                        break;
                    }
                }
            });
            return isValid;
        }

        private async Task<bool> CancelDic()
        {
            if (this.visitorEvent == null || this.globalEvent == null)
            {
                return false;
            }
            List<string> allFields = this.GetAllFieldList();
            // Builds a new JArray and replaces the field, so anything still holding the old user
            // copy keeps all its rows. Example: user rows a, b, x against field rows a, b leaves
            // a, b.
            this.visitorEvent = new JArray(this.visitorEvent.Where(o => allFields.Contains(o.Value<string>("BUSINESS_FIELD_NAME"))));
            return true;
        }
    }
}
