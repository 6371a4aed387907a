// Stands in for the cloud's checkout codes: the payment bill (kept in bills with the field names
// query-bill-by-id replies with, plus kcwms), the scan payment gateway's answer to a customer's
// pay code, and member balance and points (with the member waters HuiyuanReportsForm reads).
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        //结帐: 保存支付帐单, 关闭台位的帐单, 扣库存
        [Code("payment", "insert-payment-bill")]
        private string insertPaymentBill(Req r)
        {
            JArray bills = List(r.Acc, "bills");
            if (r["billid"] == "" || ById(bills, r["billid"], "billid") != null) return "error//billid";
            JObject kcwms = new JObject { ["type"] = int.Parse(r["kwtype"]), ["huiyuan"] = r["huiyuan"] };
            if (r["kwtype"] == "1") kcwms["waimai"] = r["waimai"]; else kcwms["paihao"] = r["paihao"];
            JObject bill = new JObject { ["billid"] = r["billid"], ["foodlist"] = r["foodlist"] };
            foreach (string key in new[] { "paymoney", "servicemoney", "clearmoney", "kouchumoney", "realpaymoney", "foodcounts" })
                bill[key] = decimal.Parse(r[key]);
            bill["paydt"] = r["paydt"];
            bill["zhekoulv"] = int.Parse(r["zhekoulv"]);
            bill["paytype"] = int.Parse(r["paytype"]);
            bill["paylist"] = r["paylist"];
            bill["seatname"] = r["seatname"];
            bill["seatopentime"] = r["seatopentime"];
            bill["state"] = 0;
            bill["staffname"] = r["staffname"];
            bill["kcwms"] = kcwms;
            bills.Add(bill);
            //出品扣库存 (name/count/price/state/...)
            foreach (string[] f in r["foodlist"].Split(new[] { "//" }, System.StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split('/')))
            {
                JToken food = List(r.Acc, "foods").FirstOrDefault(x => (string)x["name"] == f[0]);
                JObject stock = food == null ? null : ById(List(r.Acc, "stocks"), food["id"], "foodid");
                if (stock != null && f[3] != "-1") stock["kuchun"] = (decimal)stock["kuchun"] - decimal.Parse(f[1]);
            }
            JObject seatbill = ById(List(r.Acc, "seatbills"), r["seatid"], "seatid");
            if (seatbill != null)
            {
                seatbill.Remove();
                Publish(r.Acc, "seatbill", "delete", r["seatid"]);
            }
            return "success";
        }

        //扫码支付: 微信付款码 18 位 10-15 开头, 支付宝 16-24 位 25-30 开头
        [Code("payment", "pay-scan-code")]
        private string payScanCode(Req r)
        {
            JToken wx = r.Acc["wxpays"];
            if (wx == null || (string)wx["shanghuhao"] == "") return payError("本帐号还未开通扫码支付");
            string code = r["authcode"];
            int head = code.Length >= 2 && code.All(char.IsDigit) ? int.Parse(code.Substring(0, 2)) : 0;
            int paytype = code.Length == 18 && head >= 10 && head <= 15 ? 11 : code.Length >= 16 && code.Length <= 24 && head >= 25 && head <= 30 ? 12 : 0;
            if (paytype == 0) return payError("付款码无效");
            if (decimal.Parse(r["money"]) <= 0) return payError("支付金额无效");
            // Success comes back as soon as the code's length and first two digits fit and the
            // amount is above zero, and no money is taken here, unlike a real scan payment, which
            // debits the customer's wallet before answering.
            return new JObject { ["code"] = "success", ["paytype"] = paytype }.ToString();
        }

        //会员结帐: 扣余额 (magic 4), 加积分 (magic 3)
        [Code("huiyuan", "pay-huiyuan-balance")]
        private string payHuiyuanBalance(Req r)
        {
            JObject hy = ById(List(r.Acc, "huiyuans"), r["huiyuanid"]);
            if (hy == null) return payError("会员不存在");
            decimal money = decimal.Parse(r["money"]);
            int jifen = int.Parse(r["jifen"]);
            bool pay = r["ispayhuiyuan"] == "True";
            if (pay && (decimal)hy["moneys"] < money) return payError("会员余额不足");
            if (pay && money > 0)
            {
                hy["moneys"] = (decimal)hy["moneys"] - money;
                hyWater(r.Acc, hy, 4, money, 0);
            }
            if (jifen > 0)
            {
                hy["scores"] = (int)hy["scores"] + jifen;
                hyWater(r.Acc, hy, 3, 0, jifen);
            }
            return new JObject { ["code"] = "success", ["scores"] = hy["scores"], ["moneys"] = hy["moneys"] }.ToString();
        }

        private static void hyWater(JObject acc, JObject hy, int magic, decimal moneys, int scores)
        {
            JArray waters = List(acc, "hywaters");
            waters.Add(new JObject { ["id"] = NextId(waters), ["huiyuanid"] = hy["id"], ["magic"] = magic, ["moneys"] = moneys,
                ["scores"] = scores, ["dt"] = Now(), ["info"] = "" });
        }

        private static string payError(string text)
        {
            return new JObject { ["code"] = "error", ["error-string"] = text }.ToString();
        }
    }
}
