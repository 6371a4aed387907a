// Connection, login, device and password codes of the cloud stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        //验证码短信: 不发送, 打印出来并留在这里
        public List<string> Sms = new List<string>();

        [Code("welcome", "tryconnection")]
        private string tryconnection(Req r)
        {
            return new JObject { ["state"] = "connected", ["type"] = (int)Data["updatetype"], ["version"] = Data["version"],
                ["apkurl"] = BaseUrl + "update/" + Data["updatefile"], ["info"] = "", ["message"] = "" }.ToString();
        }

        [Code("welcome", "check-update-self")]
        private string checkUpdateSelf(Req r)
        {
            return new JObject { ["version"] = Data["version"], ["apkurl"] = BaseUrl + "update/" + Data["updatefile"] }.ToString();
        }

        //升级文件
        [File("update/")]
        private byte[] updateFile(string name)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name);
            return name == (string)Data["updatefile"] && File.Exists(file) ? File.ReadAllBytes(file) : null;
        }

        private JObject loginReply(JObject acc)
        {
            return new JObject
            {
                ["isonemachine"] = (string)acc["maindevice"] == (string)acc["logindevice"] ? 1 : 0,
                ["oneposstate"] = (bool?)acc["mainonline"] == true ? "online" : "offline",
                ["oem"] = acc["oem"] ?? "",
                ["lastinntime"] = acc["lastinntime"],
                ["innxmlpath"] = BaseUrl + "innxml/" + acc["phone"] + ".xml",
                ["huiyuanxmlpath"] = BaseUrl + "hyxml/" + acc["phone"] + ".xml",
                ["photodirpath"] = BaseUrl + "photos/" + acc["phone"],
            };
        }

        [Code("connectpermission", "checkpermission")]
        private string checkpermission(Req r)
        {
            JObject acc = r.Acc;
            if (acc != null)
            {
                if ((string)acc["password"] != r["password"]) return error("error", "password");
                if ((bool?)acc["disabled"] == true) return error("error", "userdisable");
                //第一台登录的设备为主机
                if (((string)acc["maindevice"] ?? "") == "") acc["maindevice"] = r["alideviceid"];
                acc["logindevice"] = r["alideviceid"];
                JObject reply = loginReply(acc);
                if ((int)reply["isonemachine"] == 1) acc["mainonline"] = true;
                reply["state"] = "success";
                reply["leftdays"] = leftDays((string)acc["phone"]);
                foreach (string key in new[] { "tel", "mainpage", "taobaourl", "oneposurl", "bluetoothprinturl", "paperprinturl",
                    "kitchenprinturl", "qqhao", "weixinhao", "seevideourl", "shangmiurl", "cloudprinturl", "usbprinturl" })
                    reply[key] = acc[key] ?? Data["links"][key] ?? "";
                return reply.ToString();
            }
            foreach (JObject owner in Data["accounts"])
            {
                JObject staff = ById(List(owner, "staffs"), r["phone"], "phone");
                if (staff == null) continue;
                if ((string)staff["password"] != r["password"]) return error("stafferror", "password");
                if ((int)staff["opertype"] == 0) return error("stafferror", "isoperator");
                if ((bool?)owner["disabled"] == true) return error("stafferror", "userdisable");
                if (leftDays((string)owner["phone"]) <= 0) return error("stafferror", "oneposrenew");
                if ((bool?)owner["mainonline"] != true) return error("stafferror", "oneposoffline");
                owner["logindevice"] = r["alideviceid"];
                JObject reply = loginReply(owner);
                reply["state"] = "staffsuccess";
                reply["parent"] = owner["phone"];
                reply["staffname"] = staff["name"];
                reply["opertype"] = staff["opertype"];
                return reply.ToString();
            }
            return error("error", "zhanghao");
        }

        private static string error(string state, string errorstring)
        {
            return new JObject { ["state"] = state, ["errorstring"] = errorstring }.ToString();
        }

        [Code("connectpermission", "loginquit")]
        private string loginquit(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["mainonline"] = false;
            return "success";
        }

        [Code("connectpermission", "setmaindevice")]
        private string setmaindevice(Req r)
        {
            if (r.Acc == null) return "error//phone";
            if ((string)r.Acc["password"] != r["password"]) return "errorpassword";
            r.Acc["maindevice"] = r["alideviceid"];
            r.Acc["mainonline"] = true;
            Publish(r.Acc, "maindevice", "update", r["alideviceid"]);
            return "success";
        }

        //店铺注册
        [Code("connectpermission", "register")]
        private string register(Req r)
        {
            if (r["phone"].Length != 11 || r["password"].Length < 6 || r["name"].Length == 0) return "error//param";
            if (r.Acc != null || Data["accounts"].Any(a => ById(List((JObject)a, "staffs"), r["phone"], "phone") != null)) return "error//exist";
            ((JArray)Data["accounts"]).Add(new JObject
            {
                ["phone"] = r["phone"], ["password"] = r["password"], ["lastinntime"] = Now(),
                ["inn"] = new JObject { ["name"] = r["name"], ["tel"] = r["tel"], ["address"] = r["address"] },
            });
            return "success";
        }

        [Code("senddx", "verifcode")]
        private string verifcode(Req r)
        {
            Console.WriteLine("短信验证码 " + r["phone"] + ": " + r["content"]);
            Sms.Add(r["phone"] + ":" + r["content"]);
            return "success";
        }

        [Code("password", "updatepassword")]
        private string updatepassword(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["password"] = r["newpassword"];
            return "success";
        }
    }
}
