// Stand-in for the cloud's ledger (记帐本): the account's income and expense entries, kept in
// `notepad` [{id,type (0 in, 1 out),money,project,waterdt,info}].
using System.Globalization;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        [Code("notepad", "build-notepad-system")]
        private string buildNotepadSystem(Req r)
        {
            if (r.Acc == null) return "error//phone";
            List(r.Acc, "notepad");
            return "success";
        }

        [Code("notepad", "query-notepad-waters")]
        [Code("notepad", "query-notepad-waters-bydt")]
        private string queryNotepadWaters(Req r)
        {
            if (r.Acc == null) return jsonError("帐号不存在");
            var waters = List(r.Acc, "notepad").Cast<JObject>();
            if (r["code"] == "query-notepad-waters-bydt")
                waters = waters.Where(w => ParseDt((string)w["waterdt"]) >= ParseDt(r["startdt"]) && ParseDt((string)w["waterdt"]) <= ParseDt(r["stopdt"]))
                    .OrderBy(w => ParseDt((string)w["waterdt"]));
            return new JObject { ["code"] = "success", ["waters"] = new JArray(waters) }.ToString();
        }

        [Code("notepad", "insert-notepad-water")]
        private string insertNotepadWater(Req r)
        {
            if (r.Acc == null) return "error//phone";
            JArray waters = List(r.Acc, "notepad");
            waters.Add(new JObject { ["id"] = NextId(waters), ["type"] = int.Parse(r["type"]), ["money"] = float.Parse(r["money"], CultureInfo.InvariantCulture),
                ["project"] = r["project"], ["waterdt"] = ParseDt(r["waterdt"]).ToString("yyyy-MM-dd HH:mm:ss"), ["info"] = r["info"] });
            return "success";
        }

        [Code("notepad", "delete-water-item")]
        private string deleteWaterItem(Req r)
        {
            JObject water = r.Acc == null ? null : ById(List(r.Acc, "notepad"), r["id"]);
            if (water == null) return "error//id";
            water.Remove();
            return "success";
        }

        [Code("notepad", "clear-notepad-waters")]
        private string clearNotepadWaters(Req r)
        {
            if (r.Acc == null) return "error//phone";
            if ((string)r.Acc["password"] != r["password"]) return "errorpassword";
            List(r.Acc, "notepad").Clear();
            return "success";
        }
    }
}
