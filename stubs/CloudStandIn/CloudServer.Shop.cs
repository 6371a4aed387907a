// Shop back-office codes of the cloud stand-in: staff and their powers, custom pay types, the shop
// card, password change, feedback and branch shops.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private static readonly string[] powerKeys = { "canpaycash", "canpayhuiyuan", "canpaywxqrcode", "canquitfood", "canclosebill", "canchangeseat", "cancollipseseat" };

        //员工: {phone,name,password,opertype}, 员工号即手机号
        [Code("dynamic", "get-staffs")]
        private string getStaffs(Req r)
        {
            return new JObject { ["code"] = "success", ["contents"] = List(r.Acc, "staffs") }.ToString();
        }

        [Code("dynamic", "insert-staff")]
        private string insertStaff(Req r)
        {
            if (Account(r["staffphone"]) != null || Data["accounts"].Any(a => ById(List((JObject)a, "staffs"), r["staffphone"], "phone") != null)) return "error//exist";
            List(r.Acc, "staffs").Add(new JObject { ["phone"] = r["staffphone"], ["name"] = r["name"], ["password"] = r["password"], ["opertype"] = int.Parse(r["opertype"]) });
            return "success";
        }

        [Code("dynamic", "update-staff")]
        private string updateStaff(Req r)
        {
            JObject staff = ById(List(r.Acc, "staffs"), r["staffphone"], "phone");
            if (staff == null) return "error//staff";
            staff["name"] = r["name"];
            staff["password"] = r["password"];
            staff["opertype"] = int.Parse(r["opertype"]);
            return "success";
        }

        [Code("dynamic", "del-staff")]
        private string delStaff(Req r)
        {
            JObject staff = ById(List(r.Acc, "staffs"), r["staffphone"], "phone");
            if (staff == null) return "error//staff";
            staff.Remove();
            return "success";
        }

        //员工操作权限, 未设置时全部允许
        [Code("dynamic", "get-pos-power")]
        private string getPosPower(Req r)
        {
            JObject powers = (JObject)r.Acc["powers"] ?? new JObject(powerKeys.Select(k => new JProperty(k, "1")));
            return new JObject { ["powers"] = powers }.ToString();
        }

        [Code("dynamic", "put-pos-power")]
        private string putPosPower(Req r)
        {
            r.Acc["powers"] = new JObject(powerKeys.Select(k => new JProperty(k, r[k] == "1" ? "1" : "0")));
            return "success";
        }

        //自定义付款方式 "alias/state//..."
        [Code("dynamic", "get-paytype")]
        private string getPaytype(Req r)
        {
            return (string)r.Acc["paytype"] ?? "";
        }

        [Code("dynamic", "put-paytype")]
        private string putPaytype(Req r)
        {
            r.Acc["paytype"] = r["paytype"];
            TouchInn(r.Acc);
            Publish(r.Acc, "inn", "update", 0);
            return "success";
        }

        //店铺名片
        [Code("inn", "update-inn")]
        private string updateInn(Req r)
        {
            r.Acc["inn"] = new JObject { ["name"] = r["name"], ["tel"] = r["tel"], ["address"] = r["address"] };
            TouchInn(r.Acc);
            Publish(r.Acc, "inn", "update", 0);
            return "success";
        }

        [Code("password", "changepassword")]
        private string changepassword(Req r)
        {
            if (r.Acc == null) return "error//phone";
            if ((string)r.Acc["password"] != r["oldpassword"]) return "errorpassword";
            r.Acc["password"] = r["newpassword"];
            return "success";
        }

        //意见反馈
        [Code("dynamic", "put-feedback")]
        private string putFeedback(Req r)
        {
            List(r.Acc, "feedbacks").Add(new JObject { ["content"] = r["content"], ["dt"] = Now() });
            return "success";
        }

        //分店: mainshop 为本帐号的帐号
        [Code("inn", "query-branch-inns")]
        private string queryBranchInns(Req r)
        {
            JArray list = new JArray(Data["accounts"].Where(a => (string)a["mainshop"] == r["phone"]).Select(a => new JObject
                { ["phone"] = a["phone"], ["name"] = a["inn"]["name"], ["tel"] = a["inn"]["tel"], ["address"] = a["inn"]["address"] }));
            return new JObject { ["code"] = "success", ["contents"] = list }.ToString();
        }
    }
}
