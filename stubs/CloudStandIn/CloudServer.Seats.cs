// Floors, seats and the scan-ordering settings of the cloud stand-in: the codes the back office's
// 台位管理 (SeatsManage, AUSeatActivity) and 扫码点餐介绍 (ScanIntroduceActivity, OpendoorTimeSet,
// WaimaiFeeForm) send. The settings live in the account's "xcx" object.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private void baseChanged(Req r, string type, string magic, object id)
        {
            TouchInn(r.Acc);
            Publish(r.Acc, type, magic, id);
        }

        [Code("inn", "insert-floor")]
        private string insertFloor(Req r)
        {
            if (r.Acc == null || r["name"] == "") return "";
            JArray floors = List(r.Acc, "floors");
            JObject floor = new JObject { ["id"] = NextId(floors), ["name"] = r["name"], ["info"] = r["info"] };
            floors.Add(floor);
            baseChanged(r, "floor", "insert", floor["id"]);
            return floor.ToString();
        }

        [Code("inn", "update-floor")]
        private string updateFloor(Req r)
        {
            JObject floor = r.Acc == null ? null : ById(List(r.Acc, "floors"), r["floorid"]);
            if (floor == null || r["name"] == "") return "";
            floor["name"] = r["name"];
            floor["info"] = r["info"];
            baseChanged(r, "floor", "update", floor["id"]);
            return floor.ToString();
        }

        //厅楼中还有台位, 或只剩这一个厅楼: 不删除
        [Code("inn", "del-floor")]
        private string delFloor(Req r)
        {
            if (r.Acc == null) return "error//phone";
            JArray floors = List(r.Acc, "floors");
            JObject floor = ById(floors, r["floorid"]);
            if (floor == null) return "error//floorid";
            if (List(r.Acc, "seats").Any(s => (string)s["floorid"] == r["floorid"])) return "error//seats";
            if (floors.Count <= 1) return "error//lastfloor";
            floor.Remove();
            baseChanged(r, "floor", "delete", r["floorid"]);
            return "success";
        }

        //台位: 与 get-seat 同样的字段
        private string saveSeat(Req r, JObject seat)
        {
            if (r["name"] == "" || r["seatcodeid"] == "" || ById(List(r.Acc, "floors"), r["floorid"]) == null) return "";
            int floorid = int.Parse(r["floorid"]), sites = int.Parse(r["sites"]);
            float servicemoney = float.Parse(r["servicemoney"]);
            seat["code"] = r["seatcodeid"];
            seat["name"] = r["name"];
            seat["floorid"] = floorid;
            seat["sites"] = sites;
            seat["servicemoney"] = servicemoney;
            seat["info"] = r["info"];
            return seat.ToString();
        }

        [Code("inn", "insert-seat")]
        private string insertSeat(Req r)
        {
            if (r.Acc == null) return "";
            JArray seats = List(r.Acc, "seats");
            JObject seat = new JObject { ["id"] = NextId(seats) };
            string reply = saveSeat(r, seat);
            if (reply == "") return "";
            seats.Add(seat);
            baseChanged(r, "seat", "insert", seat["id"]);
            return reply;
        }

        [Code("inn", "update-seat")]
        private string updateSeat(Req r)
        {
            JObject seat = r.Acc == null ? null : ById(List(r.Acc, "seats"), r["seatid"]);
            if (seat == null) return "";
            string reply = saveSeat(r, seat);
            if (reply == "") return "";
            baseChanged(r, "seat", "update", r["seatid"]);
            return reply;
        }

        //已开台(有未结帐单)的台位: quote
        [Code("inn", "del-seat")]
        private string delSeat(Req r)
        {
            if (r.Acc == null) return "error//phone";
            JObject seat = ById(List(r.Acc, "seats"), r["seatid"]);
            if (seat == null) return "error//seatid";
            if (ById(List(r.Acc, "seatbills"), r["seatid"], "seatid") != null) return "quote";
            seat.Remove();
            baseChanged(r, "seat", "delete", r["seatid"]);
            return "success";
        }

        //删除台位后清掉此台位的帐单
        [Code("dynamic", "close-bill")]
        private string closeBill(Req r)
        {
            if (r.Acc == null) return "error//phone";
            foreach (JToken bill in List(r.Acc, "seatbills").Where(b => (string)b["seatid"] == r["seatid"]).ToList()) bill.Remove();
            Publish(r.Acc, "seatbill", "delete", r["seatid"]);
            return "success";
        }

        private JObject xcx(Req r)
        {
            if (r.Acc["xcx"] == null) r.Acc["xcx"] = new JObject();
            return (JObject)r.Acc["xcx"];
        }

        //扫码点餐设置的读取: 纯文本或无 code 键的 JSON
        [Code("dynamic", "get-xcx-payment-model")]
        private string getXcxPaymentModel(Req r)
        {
            return r.Acc == null ? "" : (string)xcx(r)["paymodel"] ?? "off";
        }

        [Code("dynamic", "get-dinner-time")]
        private string getDinnerTime(Req r)
        {
            if (r.Acc == null) return "";
            JObject x = xcx(r);
            return new JObject { ["begintime"] = x["begintime"] ?? "00:00", ["endtime"] = x["endtime"] ?? "23:59" }.ToString();
        }

        [Code("dynamic", "get-waimai-fee")]
        private string getWaimaiFee(Req r)
        {
            if (r.Acc == null) return "";
            JObject x = xcx(r);
            return new JObject { ["packagemoney"] = x["packagemoney"] ?? 0, ["basefeemoney"] = x["basefeemoney"] ?? 0, ["peisongmoney"] = x["peisongmoney"] ?? 0,
                ["wmbegintime"] = x["wmbegintime"] ?? "00:00", ["wmendtime"] = x["wmendtime"] ?? "23:59" }.ToString();
        }

        [Code("dynamic", "get-xcx-down-code")]
        private string getXcxDownCode(Req r)
        {
            return r.Acc == null ? "" : (string)xcx(r)["downcode"] ?? "";
        }

        [Code("dynamic", "get-xcx-dynamic-info")]
        private string getXcxDynamicInfo(Req r)
        {
            return r.Acc == null ? "" : (string)xcx(r)["dynamicinfo"] ?? "";
        }

        //保存: 纯文本 success
        private string putXcx(Req r, params string[] keys)
        {
            if (r.Acc == null) return "error//phone";
            foreach (string key in keys) xcx(r)[key] = r[key];
            return "success";
        }

        [Code("dynamic", "put-xcx-normalseat-model")]
        private string putXcxNormalseatModel(Req r)
        {
            if (r["model"] != "on" && r["model"] != "off") return "error//model";
            r.Form["paymodel"] = r["model"];
            return putXcx(r, "paymodel");
        }

        [Code("dynamic", "put-dinner-time")]
        private string putDinnerTime(Req r)
        {
            return putXcx(r, "begintime", "endtime");
        }

        [Code("dynamic", "put-waimai-fee")]
        private string putWaimaiFee(Req r)
        {
            if (r.Acc == null) return "error//phone";
            foreach (string key in new[] { "packagemoney", "basefeemoney", "peisongmoney" }) xcx(r)[key] = float.Parse(r[key]);
            return putXcx(r, "wmbegintime", "wmendtime");
        }

        [Code("dynamic", "put-xcx-down-code")]
        private string putXcxDownCode(Req r)
        {
            return putXcx(r, "downcode");
        }

        [Code("dynamic", "put-xcx-dynamic-info")]
        private string putXcxDynamicInfo(Req r)
        {
            return putXcx(r, "dynamicinfo");
        }
    }
}
