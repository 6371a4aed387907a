// Stand-in for the shop's cloud back end: a small HTTP server on 127.0.0.1. It holds the demo shop
// in memory, seeded from shop.json beside it; every reply is computed from that data and the request.
// One method a request code, marked [Code(page, code)], in the partial files CloudServer.*.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace CloudStandIn
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class CodeAttribute : Attribute
    {
        public string Page, Name;
        public CodeAttribute(string page, string name) { Page = page; Name = name; }
    }

    //GET path prefix served by a method byte[] m(string rest)
    [AttributeUsage(AttributeTargets.Method)]
    public class FileAttribute : Attribute
    {
        public string Prefix;
        public FileAttribute(string prefix) { Prefix = prefix; }
    }

    public class Req
    {
        public Dictionary<string, string> Form = new Dictionary<string, string>();
        public JObject Acc;
        public string this[string name] { get { string v; return Form.TryGetValue(name, out v) ? v : ""; } }
    }

    public partial class CloudServer
    {
        public JObject Data;
        public string BaseUrl;
        private HttpListener listener;
        private readonly Dictionary<string, MethodInfo> codes = new Dictionary<string, MethodInfo>();
        private readonly object dataLock = new object();

        public CloudServer(int port, string dataFile = null)
        {
            dataFile = dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shop.json");
            Data = JObject.Parse(File.ReadAllText(dataFile, Encoding.UTF8));
            BaseUrl = "http://127.0.0.1:" + port + "/";
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                foreach (CodeAttribute c in m.GetCustomAttributes(typeof(CodeAttribute), false))
                    codes.Add(c.Page + "/" + c.Name, m);
            foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                foreach (FileAttribute f in m.GetCustomAttributes(typeof(FileAttribute), false))
                    files[f.Prefix] = m;
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => serve(ctx));
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener.IsListening) listener.Close();
        }

        private void serve(HttpListenerContext ctx)
        {
            byte[] body;
            string page = ctx.Request.Url.AbsolutePath.Trim('/');
            try
            {
                if (ctx.Request.HttpMethod == "GET")
                {
                    body = getFile(page);
                    if (body == null)
                    {
                        ctx.Response.StatusCode = 404;
                        body = new byte[0];
                    }
                }
                else
                {
                    Req req = new Req();
                    string text = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    foreach (string pair in text.Split('&'))
                    {
                        int i = pair.IndexOf('=');
                        if (i > 0) req.Form[pair.Substring(0, i)] = HttpUtility.UrlDecode(pair.Substring(i + 1), Encoding.UTF8);
                    }
                    Console.WriteLine("POST /" + page + " " + text);
                    MethodInfo m;
                    string reply;
                    if (!codes.TryGetValue(page + "/" + req["code"], out m))
                    {
                        reply = "error//code";
                    }
                    else
                    {
                        lock (dataLock)
                        {
                            req.Acc = Account(req["phone"]);
                            reply = (string)m.Invoke(this, new object[] { req });
                        }
                    }
                    body = Encoding.UTF8.GetBytes(reply);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                ctx.Response.StatusCode = 500;
                body = Encoding.UTF8.GetBytes(ex.Message);
            }
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        //GET: files the client downloads, by path prefix ([File])
        public List<string> Downloads = new List<string>();

        private byte[] getFile(string path)
        {
            lock (dataLock)
            {
                Downloads.Add(path);
                foreach (KeyValuePair<string, MethodInfo> kv in files)
                    if (path.StartsWith(kv.Key)) return (byte[])kv.Value.Invoke(this, new object[] { path.Substring(kv.Key.Length) });
            }
            return null;
        }

        private readonly Dictionary<string, MethodInfo> files = new Dictionary<string, MethodInfo>();

        public JObject Account(string phone)
        {
            return (JObject)((JArray)Data["accounts"]).FirstOrDefault(a => (string)a["phone"] == phone);
        }

        public static JArray List(JObject acc, string name)
        {
            if (acc[name] == null) acc[name] = new JArray();
            return (JArray)acc[name];
        }

        public static JObject ById(JArray list, object id, string key = "id")
        {
            return (JObject)list.FirstOrDefault(x => (string)x[key] == id.ToString());
        }

        public static int NextId(JArray list, string key = "id")
        {
            return list.Count == 0 ? 1 : list.Max(x => (int)x[key]) + 1;
        }

        public static string Now()
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        //基础数据变化: 客户端据 lastinntime 重新下载店铺数据
        public static void TouchInn(JObject acc)
        {
            acc["lastinntime"] = Now();
        }

        //推送给该帐号的设备: {"type":..,"magic":..,"id":..}
        public List<JObject> Published = new List<JObject>();

        public void Publish(JObject acc, string type, string magic, object id)
        {
            JObject msg = new JObject { ["type"] = type, ["magic"] = magic, ["id"] = id.ToString() };
            Published.Add(msg);
            publishToBroker((string)acc["phone"], msg.ToString(Newtonsoft.Json.Formatting.None));
        }

        partial void publishToBroker(string phone, string content);
    }
}
