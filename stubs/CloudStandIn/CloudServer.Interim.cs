// Interim copies, for this branch only, of cloud codes that other areas own and the main window
// calls: get-beforehand, close-bill and get-waimai-fee (merged in main: menu and seats areas) and
// get-pos-power and get-paytype (shop area), each doing what the owner's does. A code may be
// registered once: delete this file when those areas are merged in.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        [Code("dynamic", "get-beforehand")]
        private string getBeforehand(Req r)
        {
            if (r.Acc == null) return "";
            return (r.Acc["beforehand"] ?? new JObject { ["enabler"] = "False", ["foodlist"] = "" }).ToString();
        }

        [Code("dynamic", "close-bill")]
        private string closeBill(Req r)
        {
            if (r.Acc == null) return "error//phone";
            foreach (JToken bill in List(r.Acc, "seatbills").Where(b => (string)b["seatid"] == r["seatid"]).ToList()) bill.Remove();
            return "success";
        }

        [Code("dynamic", "get-waimai-fee")]
        private string getWaimaiFee(Req r)
        {
            if (r.Acc == null) return "";
            JObject x = (JObject)r.Acc["xcx"] ?? new JObject();
            return new JObject { ["packagemoney"] = x["packagemoney"] ?? 0, ["basefeemoney"] = x["basefeemoney"] ?? 0, ["peisongmoney"] = x["peisongmoney"] ?? 0,
                ["wmbegintime"] = x["wmbegintime"] ?? "00:00", ["wmendtime"] = x["wmendtime"] ?? "23:59" }.ToString();
        }

        [Code("dynamic", "get-pos-power")]
        private string getPosPower(Req r)
        {
            JObject powers = (JObject)r.Acc["powers"] ?? new JObject(new[] { "canpaycash", "canpayhuiyuan", "canpaywxqrcode", "canquitfood",
                "canclosebill", "canchangeseat", "cancollipseseat" }.Select(k => new JProperty(k, "1")));
            return new JObject { ["powers"] = powers }.ToString();
        }

        [Code("dynamic", "get-paytype")]
        private string getPaytype(Req r)
        {
            return (string)r.Acc["paytype"] ?? "";
        }
    }
}
