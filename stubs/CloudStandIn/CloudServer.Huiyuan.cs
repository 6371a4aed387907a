// Member codes of the cloud stand-in (page huiyuan): members, member categories and member waters,
// kept in the account's huiyuans, hytypes and hywaters arrays.
// Water magics: 0 充值, 1 加积分, 2 减积分, 3 结账积分, 4 结账消费, 5 退还积分, 6 消费, 7 退单扣积分, 8 退还余额.
using System;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private static readonly int[] moneyMagics = { 0, 4, 6, 8 };

        private static string hyReply(JObject o = null)
        {
            JObject reply = new JObject { ["code"] = "success" };
            if (o != null) reply.Merge(o);
            return reply.ToString();
        }

        private static string hyError(string text)
        {
            return new JObject { ["code"] = "error", ["error-string"] = text }.ToString();
        }

        private static DateTime hyDt(string s)
        {
            return DateTime.Parse(s, CultureInfo.InvariantCulture);
        }

        [Code("huiyuan", "query-hytype")]
        private string queryHytype(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            return hyReply(new JObject { ["hytypes"] = List(r.Acc, "hytypes") });
        }

        [Code("huiyuan", "insert-hytype")]
        [Code("huiyuan", "update-hytype")]
        private string saveHytype(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            JArray list = List(r.Acc, "hytypes");
            JObject t = r["code"] == "insert-hytype" ? new JObject { ["id"] = NextId(list) } : ById(list, r["hytypeid"]);
            if (t == null) return hyError("此会员分类不存在");
            int rebate, score;
            if (r["name"].Length == 0 || !int.TryParse(r["rebate"], out rebate) || !int.TryParse(r["score"], out score) || score <= 0)
                return hyError("参数错误");
            t["name"] = r["name"];
            t["rebate"] = rebate;
            t["score"] = score;
            t["info"] = r["info"];
            if (t.Parent == null) list.Add(t);
            return hyReply();
        }

        [Code("huiyuan", "del-hytype")]
        private string delHytype(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            JObject t = ById(List(r.Acc, "hytypes"), r["hytypeid"]);
            if (t == null) return hyError("此会员分类不存在");
            if (List(r.Acc, "huiyuans").Any(h => (string)h["hytypeid"] == r["hytypeid"])) return hyError("此分类下还有会员，不能删除");
            t.Remove();
            return hyReply();
        }

        [Code("huiyuan", "query-huiyuan")]
        private string queryHuiyuan(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            return hyReply(new JObject { ["huiyuans"] = List(r.Acc, "huiyuans") });
        }

        [Code("huiyuan", "insert-huiyuan")]
        [Code("huiyuan", "update-huiyuan")]
        private string saveHuiyuan(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            JArray list = List(r.Acc, "huiyuans");
            JObject h = r["code"] == "insert-huiyuan"
                ? new JObject { ["id"] = NextId(list), ["scores"] = 0, ["moneys"] = 0, ["registerdt"] = Now(), ["info"] = "" }
                : ById(list, r["huiyuanid"]);
            if (h == null) return hyError("此会员不存在");
            if (r["name"].Length == 0 || r["hyphone"].Length == 0) return hyError("会员名称和手机号不能为空");
            if (ById(List(r.Acc, "hytypes"), r["hytypeid"]) == null) return hyError("此会员分类不存在");
            foreach (JObject o in list)
            {
                if (o == h) continue;
                if ((string)o["phone"] == r["hyphone"]) return hyError("此手机号已是会员");
                if (r["cardnumber"].Length > 0 && (string)o["cardnumber"] == r["cardnumber"]) return hyError("此卡号已被使用");
            }
            foreach (string key in new[] { "name", "cardnumber", "birthday" }) h[key] = r[key];
            h["phone"] = r["hyphone"];
            h["sex"] = int.Parse(r["sex"]);
            h["hytypeid"] = int.Parse(r["hytypeid"]);
            if (h.Parent == null) list.Add(h);
            return hyReply(new JObject { ["huiyuan"] = h });
        }

        [Code("huiyuan", "del-huiyuan")]
        private string delHuiyuan(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            JObject h = ById(List(r.Acc, "huiyuans"), r["huiyuanid"]);
            if (h == null) return hyError("此会员不存在");
            h.Remove();
            return hyReply();
        }

        //会员充值(0)、加积分(1)、减积分(2): 记一笔流水, 回复新的积分和余额
        [Code("huiyuan", "insert-huiyuan-water")]
        private string insertHuiyuanWater(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            JObject h = ById(List(r.Acc, "huiyuans"), r["huiyuanid"]);
            if (h == null) return hyError("此会员不存在");
            int magic = int.Parse(r["magic"]);
            float data;
            if (magic < 0 || magic > 2 || !float.TryParse(r["data"], NumberStyles.Float, CultureInfo.InvariantCulture, out data) || data <= 0)
                return hyError("参数错误");
            if (magic == 0) h["moneys"] = (float)h["moneys"] + data;
            else if (magic == 1) h["scores"] = (int)h["scores"] + (int)data;
            else if ((int)h["scores"] < (int)data) return hyError("会员积分不足");
            else h["scores"] = (int)h["scores"] - (int)data;
            JArray waters = List(r.Acc, "hywaters");
            waters.Add(new JObject
            {
                ["id"] = NextId(waters), ["huiyuanid"] = h["id"], ["magic"] = magic,
                ["moneys"] = magic == 0 ? data : 0, ["scores"] = magic == 0 ? 0 : (int)data, ["dt"] = Now(), ["info"] = r["info"],
            });
            return hyReply(new JObject { ["scores"] = h["scores"], ["moneys"] = h["moneys"] });
        }

        //时间段内的会员流水: data 是金额(0,4,6,8)或积分
        private JArray hyWaters(Req r, bool withName)
        {
            DateTime start = hyDt(r["startdt"]), stop = hyDt(r["stopdt"]);
            JArray waters = new JArray();
            foreach (JObject w in List(r.Acc, "hywaters"))
            {
                DateTime dt = hyDt((string)w["dt"]);
                if (dt < start || dt > stop) continue;
                int magic = (int)w["magic"];
                JObject o = new JObject { ["id"] = w["id"], ["magic"] = magic,
                    ["data"] = moneyMagics.Contains(magic) ? w["moneys"] : w["scores"], ["waterdt"] = w["dt"], ["info"] = w["info"] ?? "" };
                if (withName) o.AddFirst(new JProperty("hname", (string)ById(List(r.Acc, "huiyuans"), w["huiyuanid"])?["name"] ?? (string)w["hname"] ?? ""));
                waters.Add(o);
            }
            return waters;
        }

        [Code("huiyuan", "query-huiyuan-waters-tongji")]
        private string queryHuiyuanWatersTongji(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            DateTime start = hyDt(r["startdt"]), stop = hyDt(r["stopdt"]);
            int registers = List(r.Acc, "huiyuans").Count(h => hyDt((string)h["registerdt"]) >= start && hyDt((string)h["registerdt"]) <= stop);
            return hyReply(new JObject { ["registerusercounts"] = registers, ["waters"] = hyWaters(r, false) });
        }

        [Code("huiyuan", "query-huiyuan-waters-bydt")]
        private string queryHuiyuanWatersBydt(Req r)
        {
            if (r.Acc == null) return hyError("帐号不存在");
            return hyReply(new JObject { ["waters"] = hyWaters(r, true) });
        }
    }
}
