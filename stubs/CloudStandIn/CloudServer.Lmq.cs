// Push messages of the cloud stand-in: each Publish goes to the account's topic on the MQTT broker.
using Mqtt;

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
    }
}
