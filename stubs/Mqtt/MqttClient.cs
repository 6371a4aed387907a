// Stand-in for an MQTT client package (none is served for net48): a small MQTT 3.1.1 client over
// TCP with only what GarraRex's push worker and the cloud stand-in call: connect, subscribe,
// publish (QoS 0), receive and keep-alive.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Mqtt
{
    public class MqttClient
    {
        private readonly string host;
        private readonly int port;
        private TcpClient tcp;
        private NetworkStream stream;
        private Timer pinger;
        private readonly object writeLock = new object();
        private ushort packetId = 0;

        //topic, message
        public event Action<string, string> Received;
        public event Action Disconnected;

        public bool IsConnected { get; private set; }

        public MqttClient(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        //连接; CONNACK 接受时返回 true
        public bool Connect(string clientId, int keepAliveSeconds)
        {
            try
            {
                tcp = new TcpClient();
                tcp.Connect(host, port);
                stream = tcp.GetStream();
                MemoryStream body = new MemoryStream();
                writeString(body, "MQTT");
                body.WriteByte(4);      //3.1.1
                body.WriteByte(0x02);   //clean session
                body.WriteByte((byte)(keepAliveSeconds >> 8));
                body.WriteByte((byte)keepAliveSeconds);
                writeString(body, clientId);
                send(0x10, body.ToArray());
                int type = stream.ReadByte();
                byte[] ack = readBody();
                if (type != 0x20 || ack.Length != 2 || ack[1] != 0)
                {
                    tcp.Close();
                    return false;
                }
                IsConnected = true;
                new Thread(receiveLoop) { IsBackground = true }.Start();
                pinger = new Timer(_ => ping(), null, keepAliveSeconds * 500, keepAliveSeconds * 500);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void Subscribe(string topic)
        {
            MemoryStream body = new MemoryStream();
            ushort id = ++packetId;
            body.WriteByte((byte)(id >> 8));
            body.WriteByte((byte)id);
            writeString(body, topic);
            body.WriteByte(0);  //QoS 0
            send(0x82, body.ToArray());
        }

        public void Publish(string topic, string message)
        {
            MemoryStream body = new MemoryStream();
            writeString(body, topic);
            byte[] payload = Encoding.UTF8.GetBytes(message);
            body.Write(payload, 0, payload.Length);
            send(0x30, body.ToArray());
        }

        public void Disconnect()
        {
            if (!IsConnected) return;
            try
            {
                send(0xE0, new byte[0]);
            }
            catch (Exception)
            {
            }
            close();
        }

        private void ping()
        {
            try
            {
                send(0xC0, new byte[0]);
            }
            catch (Exception)
            {
                close();
            }
        }

        private void close()
        {
            bool was = IsConnected;
            IsConnected = false;
            if (pinger != null) pinger.Dispose();
            tcp.Close();
            if (was && Disconnected != null) Disconnected();
        }

        private void receiveLoop()
        {
            try
            {
                while (IsConnected)
                {
                    int type = stream.ReadByte();
                    if (type < 0) break;
                    byte[] body = readBody();
                    if ((type & 0xF0) == 0x30)
                    {
                        int len = (body[0] << 8) | body[1];
                        string topic = Encoding.UTF8.GetString(body, 2, len);
                        // A QoS 1 or 2 PUBLISH has its packet id skipped but is never acknowledged
                        // here; under MQTT 3.1.1 a client answers it with PUBACK or PUBREC.
                        int start = 2 + len + ((type & 0x06) != 0 ? 2 : 0);
                        string message = Encoding.UTF8.GetString(body, start, body.Length - start);
                        if (Received != null) Received(topic, message);
                    }
                }
            }
            catch (Exception)
            {
            }
            if (IsConnected) close();
        }

        private void send(int header, byte[] body)
        {
            MemoryStream packet = new MemoryStream();
            packet.WriteByte((byte)header);
            int len = body.Length;
            do
            {
                byte b = (byte)(len % 128);
                len /= 128;
                packet.WriteByte(len > 0 ? (byte)(b | 0x80) : b);
            } while (len > 0);
            packet.Write(body, 0, body.Length);
            lock (writeLock)
            {
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }

        private byte[] readBody()
        {
            int len = 0, shift = 0, b;
            do
            {
                b = stream.ReadByte();
                if (b < 0) throw new IOException("closed");
                len |= (b & 0x7F) << shift;
                shift += 7;
            } while ((b & 0x80) != 0);
            byte[] body = new byte[len];
            int read = 0;
            while (read < len)
            {
                int n = stream.Read(body, read, len - read);
                if (n <= 0) throw new IOException("closed");
                read += n;
            }
            return body;
        }

        private static void writeString(Stream s, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text);
            s.WriteByte((byte)(b.Length >> 8));
            s.WriteByte((byte)b.Length);
            s.Write(b, 0, b.Length);
        }
    }
}
