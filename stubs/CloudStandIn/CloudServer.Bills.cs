// Stand-in for the cloud's bill queries, sales reports and refunds: the account's paid bills
// (`bills`, stored with the fields query-bill-by-id replies with, plus kcwms), the stock they put
// back (`stocks`) and the members they reverse (`huiyuans`, waters in `hywaters`).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        //时段: 客户端发来的格式不一 (2026-12-01 0:0:0, 2026-10-1 0:0:0, 2026-12-01 00:00:00)
        public static DateTime ParseDt(string s)
        {
            return DateTime.Parse(s, CultureInfo.InvariantCulture);
        }

        //时段内的帐单, 按付款时间先后
        private static List<JObject> billsByDt(Req r)
        {
            DateTime start = ParseDt(r["startdt"]), stop = ParseDt(r["stopdt"]);
            return List(r.Acc, "bills").Cast<JObject>().Where(b => ParseDt((string)b["paydt"]) >= start && ParseDt((string)b["paydt"]) <= stop)
                .OrderBy(b => ParseDt((string)b["paydt"])).ToList();
        }

        private static string jsonError(string text)
        {
            return new JObject { ["code"] = "error", ["error-string"] = text }.ToString();
        }

        private static string billContents(Req r, Func<JObject, JObject> pick)
        {
            if (r.Acc == null) return jsonError("帐号不存在");
            return new JObject { ["code"] = "success", ["contents"] = new JArray(billsByDt(r).Select(pick)) }.ToString();
        }

        [Code("query", "query-bills-by-dt2")]
        private string queryBillsByDt2(Req r)
        {
            return billContents(r, b =>
            {
                JObject o = (JObject)b.DeepClone();
                o.Remove("kcwms");
                o.Remove("foodlist");
                return o;
            });
        }

        [Code("query", "query-foods-by-dt2")]
        private string queryFoodsByDt2(Req r)
        {
            return billContents(r, b => new JObject { ["state"] = b["state"], ["foodlist"] = b["foodlist"] });
        }

        [Code("query", "query-foods-by-dt3")]
        private string queryFoodsByDt3(Req r)
        {
            return billContents(r, b => new JObject { ["state"] = b["state"], ["foodlist"] = b["foodlist"], ["taochanlist"] = taochanList(r.Acc, (string)b["foodlist"]) });
        }

        //帐单明细: name/count/price[/state[/sizemodels[/foodtype]]]//...
        private static IEnumerable<string[]> foodLines(string foodlist)
        {
            return foodlist.Split(new[] { "//" }, StringSplitOptions.None).Select(s => s.Split('/')).Where(f => f.Length >= 3);
        }

        //帐单里套餐(未退)所含的出品: name/count//name/count
        private static string taochanList(JObject acc, string foodlist)
        {
            List<string> parts = new List<string>();
            foreach (string[] f in foodLines(foodlist).Where(f => f.Length > 5 && f[5] == "1" && f[3] != "-1"))
            {
                JObject food = ById(List(acc, "foods"), f[0], "name");
                if (food == null) continue;
                foreach (string[] t in ((string)food["taochanlist"]).Split(new[] { "//" }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split('/')))
                    parts.Add(t[0] + "/" + (num(t[1]) * num(f[1])).ToString(CultureInfo.InvariantCulture));
            }
            return string.Join("//", parts);
        }

        [Code("query", "query-bill-by-id")]
        private string queryBillById(Req r)
        {
            JObject bill = r.Acc == null ? null : ById(List(r.Acc, "bills"), r["billid"], "billid");
            if (bill == null) return jsonError("帐单不存在");
            JObject contents = (JObject)bill.DeepClone();
            contents.Remove("kcwms");
            JObject reply = new JObject { ["code"] = "success", ["contents"] = contents };
            if (bill["kcwms"] != null) reply["kcwms"] = bill["kcwms"];
            return reply.ToString();
        }

        //退单: 帐单置为已退(-1), 出品库存退回, 会员扣回本次积分, 会员支付的金额退回余额
        [Code("payment", "blackout-payment-bill")]
        private string blackoutPaymentBill(Req r)
        {
            if (r.Acc == null) return "error//phone";
            if ((string)r.Acc["password"] != r["password"]) return "errorpassword";
            JObject bill = ById(List(r.Acc, "bills"), r["billid"], "billid");
            if (bill == null) return "error//billid";
            if ((int)bill["state"] != 0 && (int)bill["state"] != 10) return "error//state";
            bill["state"] = -1;
            foreach (string[] f in foodLines((string)bill["foodlist"]).Where(f => f.Length < 4 || f[3] != "-1"))
            {
                JObject food = ById(List(r.Acc, "foods"), f[0], "name");
                JObject stock = food == null ? null : ById(List(r.Acc, "stocks"), food["id"], "foodid");
                if (stock != null) stock["kuchun"] = (float)stock["kuchun"] + num(f[1]);
            }
            string[] hy = ((string)bill["kcwms"]?["huiyuan"] ?? "").Split('/');
            JObject member = hy.Length < 2 ? null : List(r.Acc, "huiyuans").Cast<JObject>().FirstOrDefault(h => hy.Length > 2
                ? hy[2] == ((string)h["cardnumber"] != "" ? (string)h["cardnumber"] : (string)h["phone"]) : hy[0] == (string)h["name"]);
            if (member != null)
            {
                int jifen = int.Parse(hy[1]);
                float money = (int)bill["paytype"] == 20 ? (float)bill["paymoney"] : 0;
                if ((int)bill["paytype"] == 100)
                    money = ((string)bill["paylist"]).Split(';').Select(p => p.Split(':')).Where(p => p[0] == "20").Sum(p => num(p[1]));
                member["scores"] = (int)member["scores"] - jifen;
                member["moneys"] = (float)member["moneys"] + money;
                if (jifen != 0) hywater(r.Acc, member, 7, 0, jifen, "退单:" + bill["billid"]);
                if (money != 0) hywater(r.Acc, member, 8, money, 0, "退单:" + bill["billid"]);
            }
            return "success";
        }

        //会员流水 (magic 见会员报表: 7 退单扣积分, 8 退单退还余额)
        private static void hywater(JObject acc, JObject member, int magic, float moneys, int scores, string info)
        {
            JArray waters = List(acc, "hywaters");
            waters.Add(new JObject { ["id"] = NextId(waters), ["huiyuanid"] = member["id"], ["magic"] = magic, ["moneys"] = moneys,
                ["scores"] = scores, ["dt"] = Now(), ["info"] = info });
        }

        //清除营业数据: 全部或时段内的帐单
        [Code("query", "delete-my-payments")]
        [Code("query", "delete-my-payments-bydt")]
        private string deleteMyPayments(Req r)
        {
            if (r.Acc == null) return "error//phone";
            if ((string)r.Acc["password"] != r["password"]) return "errorpassword";
            List<JObject> gone = r["code"] == "delete-my-payments" ? List(r.Acc, "bills").Cast<JObject>().ToList() : billsByDt(r);
            foreach (JObject b in gone) b.Remove();
            return "success";
        }
    }
}
