/*
 * Turns one JSON object text into a Structs.HuiyuanItem. It reads ten named fields and converts
 * the numeric ones with int.Parse or float.Parse.
 */
using Newtonsoft.Json.Linq;
using GarraRex.util;
using Structs = GarraRex.util.Structs;

namespace GarraRex.hy
{
    public class HuiyuanUtil
    {
        public static Structs.HuiyuanItem decodeOneHyJson(string hyjson)
        {
            JObject jObject = JObject.Parse(hyjson);
            // A missing key or a value that will not parse throws, so no partial item is returned.
            // float.Parse reads moneys using the current culture's number format.
            return new Structs.HuiyuanItem
            {
                id = int.Parse(jObject["id"].ToString()),
                name = jObject["name"].ToString(),
                cardnumber = jObject["cardnumber"].ToString(),
                phone = jObject["phone"].ToString(),
                sex = int.Parse(jObject["sex"].ToString()),
                birthday = jObject["birthday"].ToString(),
                hytypeid = int.Parse(jObject["hytypeid"].ToString()),
                scores = int.Parse(jObject["scores"].ToString()),
                moneys = float.Parse(jObject["moneys"].ToString()),
                registerdt = jObject["registerdt"].ToString()
            };
        }
    }
}
