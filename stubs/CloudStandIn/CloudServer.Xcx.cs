// Mini-program orders of the cloud stand-in: taken as the mini-program sends them, kept in the
// account's "xcxorders" until the shop removes them, each one pushed to the shop's devices.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private static readonly string[] xcxFields = { "seatcodeid", "billstring", "money", "remarks", "paihao", "wmusername", "wmphone", "wmaddress", "wmtime", "type" };

        //小程序下单
        [Code("xcxxiadan", "put-xcxxiadan")]
        private string putXcxxiadan(Req r)
        {
            if (r.Acc == null || r["billstring"] == "") return "error//param";
            JArray orders = List(r.Acc, "xcxorders");
            JObject order = new JObject { ["id"] = NextId(orders), ["waterdt"] = Now(), ["staffname"] = "小程序" };
            foreach (string f in xcxFields) order[f] = r[f];
            order["money"] = float.Parse(r["money"] == "" ? "0" : r["money"]);
            order["type"] = int.Parse(r["type"] == "" ? "0" : r["type"]);
            orders.Add(order);
            Publish(r.Acc, "xcxorder", "insert", order["id"]);
            return "success";
        }

        //待处理的小程序订单
        [Code("xcxxiadan", "query-xcxxiadan-waters")]
        private string queryXcxxiadanWaters(Req r)
        {
            if (r.Acc == null) return "";
            return new JObject { ["waters"] = List(r.Acc, "xcxorders") }.ToString();
        }

        [Code("xcxxiadan", "remove-one-xcxxiadan-water")]
        private string removeOneXcxxiadanWater(Req r)
        {
            JToken order = r.Acc == null ? null : ById(List(r.Acc, "xcxorders"), r["waterid"]);
            if (order == null) return "error//waterid";
            order.Remove();
            return "success";
        }
    }
}
