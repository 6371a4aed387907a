// Stands in for the cloud's open bills per seat (seatbills), which every device of the account
// shares: the order lines of each open seat in GlobalFunc.DecodeBillFromXml's record format
// (foodid/count/practice/state/price/sizemodels/tastes//...), guest count, open time and staff;
// submitting and changing seat (closing is close-bill, owned by the seats area).
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        //开台中的帐单
        [Code("dynamic", "get-seatbills")]
        private string getSeatbills(Req r)
        {
            return new JObject { ["code"] = "success", ["seatbills"] = List(r.Acc, "seatbills") }.ToString();
        }

        //下单/退菜: 保存台位的帐单 (没有则开台)
        [Code("dynamic", "put-seatbill")]
        private string putSeatbill(Req r)
        {
            JArray bills = List(r.Acc, "seatbills");
            JObject bill = ById(bills, r["seatid"], "seatid");
            if (bill == null)
            {
                if (ById(List(r.Acc, "seats"), r["seatid"]) == null) return "error//seat";
                bill = new JObject { ["seatid"] = int.Parse(r["seatid"]), ["seatcodeid"] = r["seatcodeid"], ["opentime"] = r["opentime"] };
                bills.Add(bill);
            }
            bill["guests"] = int.Parse(r["guests"]);
            bill["staffname"] = r["staffname"];
            bill["billstring"] = r["billstring"];
            Publish(r.Acc, "seatbill", "update", r["seatid"]);
            return "success";
        }

        //换台: 帐单移到空闲台位
        [Code("dynamic", "change-seat")]
        private string changeSeat(Req r)
        {
            JArray bills = List(r.Acc, "seatbills");
            JObject bill = ById(bills, r["seatid"], "seatid");
            JObject seat = ById(List(r.Acc, "seats"), r["newseatid"]);
            if (bill == null) return "error//nobill";
            if (seat == null || ById(bills, r["newseatid"], "seatid") != null) return "error//used";
            bill["seatid"] = seat["id"];
            bill["seatcodeid"] = seat["code"];
            Publish(r.Acc, "seatbill", "delete", r["seatid"]);
            Publish(r.Acc, "seatbill", "update", r["newseatid"]);
            return "success";
        }
    }
}
