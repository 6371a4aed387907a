/*
 * Connects an MQTT client to the host and port in GlobalVar and subscribes to the topic built from
 * the account phone. Incoming payloads are raised as MessageReceived, and a disconnect is raised
 * as StateChanged. Go must run before IsConnected can be true, and Drop disconnects.
 */
using System;

using GarraRex.util;
using Mqtt;

namespace GarraRex.lmq
{
    //消息推送: 连接消息服务器(GlobalVar.lmq_host/lmq_port), 订阅本帐号的主题
    public class AliyunLMQWorker
    {
        private string _phone;
        private bool _ismaindevice;
        private MqttClient _client;

        public event EventHandler<LMQEventArg> MessageReceived;
        public event EventHandler StateChanged;

        public AliyunLMQWorker(string phone, bool ismaindevice)
        {
            _phone = phone;
            _ismaindevice = ismaindevice;
        }

        public static string getTopic(string phone)
        {
            // For example, phone "13800001111" gives topic "garrarex/13800001111".
            return "garrarex/" + phone;
        }

        public bool IsConnected
        {
            get { return _client != null && _client.IsConnected; }
        }

        public bool Go()
        {
            _client = new MqttClient(GlobalVar.lmq_host, GlobalVar.lmq_port);
            // Handlers are attached before Connect, so events raised during or right after the
            // connection reach subscribers. The client id is "windows-" plus the installation id.
            _client.Received += (topic, message) =>
            {
                if (MessageReceived != null) MessageReceived(this, new LMQEventArg { Content = message });
            };
            _client.Disconnected += () =>
            {
                if (StateChanged != null) StateChanged(this, EventArgs.Empty);
            };
            // On a failed connect, Go returns false without subscribing.
            if (!_client.Connect("windows-" + InstallationUtils.Id(), 60))
            {
                return false;
            }
            _client.Subscribe(getTopic(_phone));
            return true;
        }

        public void Drop()
        {
            // Drop does nothing if Go was never called.
            if (_client != null)
            {
                _client.Disconnect();
            }
        }
    }
}
