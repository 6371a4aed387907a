// Printer codes of the cloud stand-in (page inn): the shop's network printers (kprinters) and cloud
// printers (yprinters), the bill / tick-off printers (billhuas), each category's kitchen and serving
// printers (ftypes) and the set-meal setting (taochans). Printer ids come from one sequence over
// both lists, so an id names one printer.
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private string printerChanged(Req r, string type, object id)
        {
            TouchInn(r.Acc);
            Publish(r.Acc, type, "update", id);
            return "success";
        }

        [Code("inn", "put-bill-printer")]
        private string putBillPrinter(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["billhuas"]["printertype"] = int.Parse(r["printertype"]);
            r.Acc["billhuas"]["printerid"] = r["printerid"];
            return printerChanged(r, "billhua", 0);
        }

        [Code("inn", "put-huacai-printer")]
        private string putHuacaiPrinter(Req r)
        {
            if (r.Acc == null) return "error//phone";
            r.Acc["billhuas"]["huacaiptype"] = int.Parse(r["huacaiptype"]);
            r.Acc["billhuas"]["huacaipid"] = r["huacaipid"];
            return printerChanged(r, "billhua", 0);
        }

        [Code("inn", "put-ftype-printer")]
        private string putFtypePrinter(Req r)
        {
            JObject ftype = r.Acc == null ? null : ById(List(r.Acc, "ftypes"), r["ftypeid"]);
            if (ftype == null) return "error//ftypeid";
            foreach (string key in new[] { "printertype", "chuancaiptype" }) ftype[key] = int.Parse(r[key]);
            foreach (string key in new[] { "printerid", "chuancaipid" }) ftype[key] = r[key];
            TouchInn(r.Acc);
            Publish(r.Acc, "ftype", "update", ftype["id"]);
            return "success";
        }

        [Code("inn", "put-taochan-printer")]
        private string putTaochanPrinter(Req r)
        {
            if (r.Acc == null) return "error//phone";
            foreach (string key in new[] { "state", "printertype", "chuancaiptype" }) r.Acc["taochans"][key] = int.Parse(r[key]);
            foreach (string key in new[] { "printerid", "chuancaipid" }) r.Acc["taochans"][key] = r[key];
            return printerChanged(r, "taochan", 0);
        }

        private int nextPrinterId(JObject acc)
        {
            return List(acc, "kprinters").Concat(List(acc, "yprinters")).Select(p => (int)p["id"]).DefaultIfEmpty(0).Max() + 1;
        }

        //insert-kprinter / update-kprinter: 回复打印机 {id,name,netip,netport,width,info}
        [Code("inn", "insert-kprinter")]
        [Code("inn", "update-kprinter")]
        private string auKprinter(Req r)
        {
            if (r.Acc == null) return "error//phone";
            JObject p = r["code"] == "insert-kprinter" ? new JObject { ["id"] = nextPrinterId(r.Acc) } : ById(List(r.Acc, "kprinters"), r["kprinterid"]);
            if (p == null) return "error//kprinterid";
            p["name"] = r["name"];
            p["netip"] = r["netip"];
            p["netport"] = int.Parse(r["netport"]);
            p["width"] = int.Parse(r["width"]);
            p["info"] = r["info"];
            if (p.Parent == null) List(r.Acc, "kprinters").Add(p);
            printerChanged(r, "kprinter", p["id"]);
            return p.ToString();
        }

        //insert-yprinter / update-yprinter: 回复打印机 {id,name,sn,key,width,info}
        [Code("inn", "insert-yprinter")]
        [Code("inn", "update-yprinter")]
        private string auYprinter(Req r)
        {
            if (r.Acc == null) return "error//phone";
            JObject p = r["code"] == "insert-yprinter" ? new JObject { ["id"] = nextPrinterId(r.Acc) } : ById(List(r.Acc, "yprinters"), r["yprinterid"]);
            if (p == null) return "error//yprinterid";
            foreach (string key in new[] { "name", "sn", "key", "info" }) p[key] = r[key];
            p["width"] = int.Parse(r["width"]);
            if (p.Parent == null) List(r.Acc, "yprinters").Add(p);
            printerChanged(r, "yprinter", p["id"]);
            return p.ToString();
        }

        [Code("inn", "del-kprinter")]
        [Code("inn", "del-yprinter")]
        private string delPrinter(Req r)
        {
            string list = r["code"] == "del-kprinter" ? "kprinters" : "yprinters";
            JObject p = r.Acc == null ? null : ById(List(r.Acc, list), r[list.TrimEnd('s') + "id"]);
            if (p == null) return "error//id";
            p.Remove();
            TouchInn(r.Acc);
            Publish(r.Acc, list.TrimEnd('s'), "delete", p["id"]);
            return "success";
        }
    }
}
