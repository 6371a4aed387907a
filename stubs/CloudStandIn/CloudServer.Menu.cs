// Stand-in for the cloud back end's menu codes: categories, foods and set meals, cooking methods,
// sold-out foods, must-order foods and stock, kept in the account's ftypes, foods, zuofas, guqing,
// beforehand and stocks. Item replies are the item's JSON in the shape get-ftype / get-food give.
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private static float num(string s)
        {
            float f;
            return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0;
        }

        //基础数据变化: 存盘后通知
        private string changed(Req r, string type, string magic, JObject item)
        {
            TouchInn(r.Acc);
            Publish(r.Acc, type, magic, item["id"]);
            return magic == "delete" ? "success" : item.ToString();
        }

        [Code("inn", "insert-ftype")]
        [Code("inn", "update-ftype")]
        private string auFtype(Req r)
        {
            if (r.Acc == null || r["name"] == "") return "";
            JArray list = List(r.Acc, "ftypes");
            JObject ft = ById(list, r["ftypeid"]);
            if (r["code"] == "insert-ftype")
            {
                int id = NextId(list);
                ft = new JObject { ["id"] = id, ["printertype"] = 0, ["printerid"] = "-1", ["recommend"] = id, ["chuancaiptype"] = 0, ["chuancaipid"] = "-1" };
                list.Add(ft);
            }
            if (ft == null) return "";
            ft["name"] = r["name"];
            ft["info"] = r["info"];
            return changed(r, "ftype", r["code"].Split('-')[0], ft);
        }

        [Code("inn", "del-ftype")]
        private string delFtype(Req r)
        {
            JObject ft = r.Acc == null ? null : ById(List(r.Acc, "ftypes"), r["ftypeid"]);
            if (ft == null) return "error//ftypeid";
            ft.Remove();
            return changed(r, "ftype", "delete", ft);
        }

        [Code("inn", "insert-food")]
        [Code("inn", "update-food")]
        private string auFood(Req r)
        {
            if (r.Acc == null || r["name"] == "") return "";
            JArray list = List(r.Acc, "foods");
            JObject food = ById(list, r["foodid"]);
            if (r["code"] == "insert-food")
            {
                food = new JObject { ["id"] = NextId(list), ["rebate"] = 0, ["buildtime"] = Now() };
                list.Add(food);
            }
            if (food == null) return "";
            food["code"] = r["foodcode"];
            food["name"] = r["name"];
            food["ftypeid"] = (int)num(r["ftypeid"]);
            food["price"] = num(r["price"]);
            foreach (string key in new[] { "unit", "helpcode", "info", "sizemodels", "tastes", "taochanlist" })
                food[key] = r[key];
            foreach (string key in new[] { "recommend", "saleinxcx", "paypacketfee" })
                food[key] = (int)num(r[key]);
            return changed(r, "food", r["code"].Split('-')[0], food);
        }

        [Code("inn", "del-food")]
        private string delFood(Req r)
        {
            JObject food = r.Acc == null ? null : ById(List(r.Acc, "foods"), r["foodid"]);
            if (food == null) return "error//foodid";
            food.Remove();
            return changed(r, "food", "delete", food);
        }

        [Code("inn", "insert-zuofa")]
        [Code("inn", "update-zuofa")]
        private string auZuofa(Req r)
        {
            if (r.Acc == null || r["name"] == "") return "";
            JArray list = List(r.Acc, "zuofas");
            JObject zf = ById(list, r["zuofaid"]);
            if (r["code"] == "insert-zuofa")
            {
                zf = new JObject { ["id"] = NextId(list) };
                list.Add(zf);
            }
            if (zf == null) return "";
            zf["name"] = r["name"];
            zf["info"] = r["info"];
            return changed(r, "zuofa", r["code"].Split('-')[0], zf);
        }

        [Code("inn", "del-zuofa")]
        private string delZuofa(Req r)
        {
            JObject zf = r.Acc == null ? null : ById(List(r.Acc, "zuofas"), r["zuofaid"]);
            if (zf == null) return "error//zuofaid";
            zf.Remove();
            return changed(r, "zuofa", "delete", zf);
        }

        //沽清: "foodid/1//foodid/1"
        [Code("dynamic", "set-guqing")]
        private string setGuqing(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["guqing"] = r["guqing"];
            return "success";
        }

        //开台必点
        [Code("dynamic", "get-beforehand")]
        private string getBeforehand(Req r)
        {
            if (r.Acc == null) return "";
            return (r.Acc["beforehand"] ?? new JObject { ["enabler"] = "False", ["foodlist"] = "" }).ToString();
        }

        [Code("dynamic", "set-beforehand")]
        private string setBeforehand(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["beforehand"] = new JObject { ["enabler"] = r["enabler"], ["foodlist"] = r["foodlist"] };
            return "success";
        }

        //库存: stocks[{foodid,kuchun,price}]
        private JObject stockOf(Req r, string foodid)
        {
            JArray stocks = List(r.Acc, "stocks");
            JObject s = ById(stocks, foodid, "foodid");
            if (s == null) stocks.Add(s = new JObject { ["foodid"] = (int)num(foodid), ["kuchun"] = 0f, ["price"] = 0f });
            return s;
        }

        [Code("stock", "get-storages")]
        private string getStorages(Req r)
        {
            if (r.Acc == null) return "";
            return string.Join("//", List(r.Acc, "stocks").Select(s => s["foodid"] + "/" + s["kuchun"] + "/" + s["price"]));
        }

        [Code("stock", "change-one-storage")]
        private string changeOneStorage(Req r)
        {
            float kuchun = num(r["kuchun"]);
            if (r.Acc == null || kuchun < 0 || kuchun >= 1000000) return "error//kuchun";
            stockOf(r, r["foodid"])["kuchun"] = kuchun;
            return "success";
        }

        //入库: foods=foodid/数量/进价//...
        [Code("stock", "add-storages")]
        private string addStorages(Req r)
        {
            if (r.Acc == null) return "error//phone";
            string[][] lines = r["foods"].Split(new[] { "//" }, System.StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split('/')).ToArray();
            if (lines.Length == 0 || lines.Any(p => p.Length != 3 || num(p[1]) <= 0 || num(p[1]) >= 1000000 || num(p[2]) < 0)) return "error//foods";
            foreach (string[] p in lines)
            {
                JObject s = stockOf(r, p[0]);
                s["kuchun"] = (float)s["kuchun"] + num(p[1]);
                s["price"] = num(p[2]);
            }
            return "success";
        }

        [Code("stock", "set-stock-foods")]
        private string setStockFoods(Req r)
        {
            if (r.Acc == null) return "error//phone";
            stockOf(r, r["foods"]);
            return "success";
        }

        [Code("stock", "del-stock-foods")]
        private string delStockFoods(Req r)
        {
            JObject s = r.Acc == null ? null : ById(List(r.Acc, "stocks"), r["foods"], "foodid");
            if (s == null) return "error//foods";
            s.Remove();
            return "success";
        }

        [Code("stock", "get-guqing-type")]
        private string getGuqingType(Req r)
        {
            return r.Acc == null ? "" : ((bool?)r.Acc["guqingtype"] == true).ToString();
        }

        [Code("stock", "set-guqing-type")]
        private string setGuqingType(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["guqingtype"] = r["guqingtype"] == "True";
            return "success";
        }
    }
}
