using ixnotia.Util;
using HtmlAgilityPack;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ShopLinkApp.Items;
using System;
using System.Threading.Tasks;
using bstlib;
using Cross;
using app;
using ixnotia;
using alvonor;

namespace app
{
    public class ActionGwNetMsg
    {
        public class GwNameSpace
        {
            public const string Name_action_id = "action_id";
            public const string Name_body_left = "body_left";
        }

        public static async Task<BigParam> AllocateReq(int previous_res, string col, BigParam tag)
        {

            BigParam rlt = null;
#if !_QC
            BigParam param = new BigParam();

            String strActionName = SvrAppUpdater.SoName;
            
            param.Add(AppNewDefErr.TestGroup,strActionName);

            param.Add(AppNewDefErr.Page,col);            

            param.Add(AppNewDefErr.ErrCol,tag);

            var actionReqRlt = await AppAction.ActionReq(strActionName, param);
            if (null == actionReqRlt)
            {
                return rlt;
            }

            rlt = actionReqRlt;
#endif
            return rlt;
        }

        public static async Task<BigParam> ConsumeReq(BigParam request)
        {
            BigParam msgResult = new BigParam();
#if !_QC
            String strActionName = request.getMsgId();
            BigParam param = request.getParam();

            var actionReqRlt = await AppAction.ActionReq(strActionName, param);
            if (null == actionReqRlt)
            {
                return msgResult;
            }

            msgResult = actionReqRlt;
#endif
            return msgResult;
        }

        /// <summary>
        /// Posts ivk as JSON to the gateway action def and returns the answer; null when none.
        /// </summary>
        public static async Task<JObject> GwReqV2(String def, JObject ivk)
        {
            return await AppAction.PostAction(def, ivk);
        }
    }
}
