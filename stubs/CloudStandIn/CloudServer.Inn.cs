// Stands in for the cloud's shop files and start-up settings that the main window loads: the inn XML
// and member XML (built from the account's data in the layouts InnXMLReader and HyXMLReader read),
// sold-out foods, and the shop settings asked by name (wxpays).
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        //店铺基础资料 innxml/<phone>.xml
        [File("innxml/")]
        private byte[] innXml(string name)
        {
            JObject acc = Account(name.Replace(".xml", ""));
            if (acc == null) return null;
            XElement inn = new XElement("inn",
                xmlList(acc, "floors", "Floors", "Floor"),
                xmlList(acc, "seats", "Seats", "Seat"),
                xmlList(acc, "ftypes", "Ftypes", "Ftype"),
                xmlList(acc, "foods", "Foods", "Food"),
                xmlList(acc, "zuofas", "Zuofas", "Zuofa"),
                xmlList(acc, "kprinters", "KPrinters", "KPrinter"),
                xmlList(acc, "yprinters", "YPrinters", "YPrinter"),
                xmlAttrs("Inns", acc["inn"]),
                xmlAttrs("Taochans", acc["taochans"]),
                xmlAttrs("BillHuas", acc["billhuas"]));
            //网络打印机的 online 是必有属性
            foreach (XElement k in inn.Element("KPrinters").Elements())
                if (k.Attribute("online") == null) k.SetAttributeValue("online", 0);
            return Encoding.UTF8.GetBytes(inn.ToString());
        }

        //会员资料 hyxml/<phone>.xml
        [File("hyxml/")]
        private byte[] hyXml(string name)
        {
            JObject acc = Account(name.Replace(".xml", ""));
            if (acc == null) return null;
            XElement hy = new XElement("hy", xmlList(acc, "hytypes", "HyTypes", "HyType"), xmlList(acc, "huiyuans", "Huiyuans", "Huiyuan"));
            return Encoding.UTF8.GetBytes(hy.ToString());
        }

        private static XElement xmlList(JObject acc, string key, string section, string item)
        {
            return new XElement(section, List(acc, key).Select(o => xmlAttrs(item, o)));
        }

        private static XElement xmlAttrs(string name, JToken obj)
        {
            XElement e = new XElement(name);
            if (obj is JObject)
                foreach (JProperty p in ((JObject)obj).Properties()) e.SetAttributeValue(p.Name, (string)p.Value);
            return e;
        }

        //沽清 foodid/1//...
        [Code("dynamic", "get-guqing")]
        private string getGuqing(Req r)
        {
            return (string)r.Acc["guqing"] ?? "";
        }

        //店铺设置 (如 wxpays 扫码支付的商户号与通道)
        [Code("inn", "query-inn-by-name")]
        private string queryInnByName(Req r)
        {
            JToken value = r.Acc[r["name"]];
            if (value == null && r["name"] == "wxpays") value = new JObject { ["shanghuhao"] = "", ["paytype"] = "" };
            return new JObject { [r["name"]] = value ?? "" }.ToString();
        }
    }
}
