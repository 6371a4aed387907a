/*
 * Wraps calls to a cloud printing service configured in App.config, falling back to a default
 * address and empty credentials. Every call goes through request, which signs it with the current
 * Unix time and returns the parsed reply only when its ret is 0. The public methods print text,
 * register or remove a printer by serial number, and check whether it is online.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using GarraRex.web;
using Newtonsoft.Json.Linq;

namespace GarraRex.print
{
    //飞鹅云打印机开放接口; 地址和帐号是设置(App.config: feieurl, feieuser, feieukey)
    public static class FeiECloudPrinter
    {
        public static string url = ConfigurationManager.AppSettings["feieurl"] ?? "http://127.0.0.1:8091/Api/Open/";
        public static string user = ConfigurationManager.AppSettings["feieuser"] ?? "";
        public static string ukey = ConfigurationManager.AppSettings["feieukey"] ?? "";

        //签名 sig = sha1(user+ukey+stime), 应答 {"msg":..,"ret":0,"data":..}; 失败返回 null
        private static JObject request(string apiname, string param)
        {
            // Whole seconds since 1970 UTC; the same value is sent as stime and hashed into sig.
            string stime = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
            string sig;
            using (SHA1 sha1 = SHA1.Create())
            {
                // BitConverter gives upper-case hex bytes joined by dashes, so the dashes are
                // removed and the result lower-cased to form a 40-character hex signature.
                sig = BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(user + ukey + stime))).Replace("-", "").ToLower();
            }
            // param is appended as is, so callers must URL-encode any value that needs it.
            string data = "user=" + user + "&stime=" + stime + "&sig=" + sig + "&apiname=" + apiname + "&" + param;
            try
            {
                JObject result = JObject.Parse(WebRequestHelper.PostData(data, url));
                // A network or JSON failure, or any non-zero ret, yields null.
                return (int)result["ret"] == 0 ? result : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool gotoPrintContent(string sn, string content)
        {
            return request("Open_printMsg", "sn=" + sn + "&content=" + HttpUtility.UrlEncode(content, Encoding.UTF8) + "&times=1") != null;
        }

        //添加到云服务器: sn#key#备注
        public static bool addPrinterToFeiECloudServer(string sn, string key, string name)
        {
            JObject result = request("Open_printerAddlist", "printerContent=" + HttpUtility.UrlEncode(sn + "#" + key + "#" + name, Encoding.UTF8));
            // Success means the data.ok list in the reply names at least one printer.
            return result != null && ((JArray)result["data"]["ok"]).Count > 0;
        }

        public static bool delPrinterFromFeiECloudServer(string sn)
        {
            JObject result = request("Open_printerDelList", "snlist=" + sn);
            return result != null && ((JArray)result["data"]["ok"]).Count > 0;
        }

        //在线: "在线，工作状态正常。" 等; "离线。" 为脱机
        public static bool queryPrinterFeiECloudState(string sn)
        {
            JObject result = request("Open_queryPrinterStatus", "sn=" + sn);
            // data is the status text; only text beginning with 在线 counts as online.
            return result != null && result["data"].ToString().StartsWith("在线");
        }
    }
}
