// Push messages of the cloud stand-in: each Publish goes to the account's topic on the MQTT broker;
// a device that gets one asks for the changed floor, seat, category or food by id.
using Mqtt;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        public string BrokerHost = "127.0.0.1";
        public int BrokerPort = 1883;
        private MqttClient broker;

        partial void publishToBroker(string phone, string content)
        {
            if (broker == null || !broker.IsConnected)
            {
                broker = new MqttClient(BrokerHost, BrokerPort);
                if (!broker.Connect("cloudstandin-" + BaseUrl.GetHashCode(), 60)) return;
            }
            broker.Publish("garrarex/" + phone, content);
        }

        private static string item(Req r, string list, string key)
        {
            JObject x = r.Acc == null ? null : ById(List(r.Acc, list), r[key]);
            return x == null ? "" : x.ToString();
        }

        [Code("inn", "get-floor")]
        private string getFloor(Req r) { return item(r, "floors", "floorid"); }

        [Code("inn", "get-seat")]
        private string getSeat(Req r) { return item(r, "seats", "seatid"); }

        [Code("inn", "get-ftype")]
        private string getFtype(Req r) { return item(r, "ftypes", "ftypeid"); }

        [Code("inn", "get-food")]
        private string getFood(Req r) { return item(r, "foods", "foodid"); }
    }
}
