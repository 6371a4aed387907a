// Stand-in for the cloud printer service (the FeiE open API, POST <url>/Api/Open/): one developer
// account (user, ukey; sig = sha1(user+ukey+stime)), the printers registered with it (sn, key,
// name; seeded from feie.json), Open_printerAddlist / Open_printerDelList / Open_printMsg /
// Open_queryPrinterStatus. Print jobs are kept with their content. Replies {"msg","ret","data"}.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace PrinterStandIn
{
    public class FeieCloud
    {
        public class Job
        {
            public string Sn, Content, Time;
        }

        public string BaseUrl, User, Ukey;
        public JArray Printers;
        public List<Job> Jobs = new List<Job>();
        private HttpListener listener;

        public FeieCloud(int port, string dataFile = null)
        {
            JObject data = JObject.Parse(File.ReadAllText(dataFile ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "feie.json"), Encoding.UTF8));
            User = (string)data["user"];
            Ukey = (string)data["ukey"];
            Printers = (JArray)data["printers"];
            BaseUrl = "http://127.0.0.1:" + port + "/Api/Open/";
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

        public JObject Printer(string sn)
        {
            return (JObject)Printers.FirstOrDefault(p => (string)p["sn"] == sn);
        }

        private void serve(HttpListenerContext ctx)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
            foreach (string pair in body.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0) form[pair.Substring(0, i)] = HttpUtility.UrlDecode(pair.Substring(i + 1), Encoding.UTF8);
            }
            JObject reply;
            lock (Printers)
            {
                reply = handle(form);
            }
            reply["serverExecutedTime"] = 1;
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString());
            ctx.Response.ContentType = "application/json";
            ctx.Response.ContentLength64 = bytes.Length;
            try
            {
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                ctx.Response.Close();
            }
            catch (Exception)
            {
                //已停止
            }
        }

        private static JObject result(int ret, string msg, JToken data)
        {
            return new JObject { ["msg"] = msg, ["ret"] = ret, ["data"] = data };
        }

        private JObject handle(Dictionary<string, string> f)
        {
            Func<string, string> v = k => f.ContainsKey(k) ? f[k] : "";
            string sig;
            using (SHA1 sha1 = SHA1.Create())
            {
                sig = BitConverter.ToString(sha1.ComputeHash(Encoding.UTF8.GetBytes(User + Ukey + v("stime")))).Replace("-", "").ToLower();
            }
            if (v("user") != User || v("sig") != sig) return result(-2, "参数错误 : 用户或签名不正确。", null);
            switch (v("apiname"))
            {
                case "Open_printerAddlist":
                    JArray ok = new JArray(), no = new JArray();
                    foreach (string line in v("printerContent").Split('\n'))
                    {
                        string[] p = line.Split('#').Select(s => s.Trim()).ToArray();
                        if (p.Length < 2 || p[0].Length == 0 || p[1].Length == 0) no.Add(line + " (错误：参数不正确)");
                        else if (Printer(p[0]) != null) no.Add(line + " (错误：已被添加过)");
                        else
                        {
                            Printers.Add(new JObject { ["sn"] = p[0], ["key"] = p[1], ["name"] = p.Length > 2 ? p[2] : "", ["online"] = true });
                            ok.Add(line);
                        }
                    }
                    return result(0, "ok", new JObject { ["ok"] = ok, ["no"] = no });
                case "Open_printerDelList":
                    JArray del = new JArray(), notdel = new JArray();
                    foreach (string sn in v("snlist").Split('-'))
                    {
                        JObject p = Printer(sn);
                        if (p == null) notdel.Add(sn + " (错误：未被添加)");
                        else
                        {
                            p.Remove();
                            del.Add(sn);
                        }
                    }
                    return result(0, "ok", new JObject { ["ok"] = del, ["no"] = notdel });
                case "Open_printMsg":
                    if (Printer(v("sn")) == null) return result(1002, "错误：打印机编号" + v("sn") + "未被添加到系统。", null);
                    Jobs.Add(new Job { Sn = v("sn"), Content = v("content"), Time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") });
                    Console.WriteLine("== 云打印机 " + v("sn") + " 作业 " + Jobs.Count + " ==\n" + v("content").Replace("<BR>", "<BR>\n"));
                    return result(0, "ok", v("sn") + "_" + Jobs.Count);
                case "Open_queryPrinterStatus":
                    JObject q = Printer(v("sn"));
                    if (q == null) return result(1002, "错误：打印机编号" + v("sn") + "未被添加到系统。", null);
                    // The status comes only from the stored online flag, which Open_printerAddlist
                    // sets to true; the real service reports whether the device itself is
                    // connected.
                    return result(0, "ok", (bool?)q["online"] == false ? "离线。" : "在线，工作状态正常。");
            }
            return result(-2, "参数错误 : apiname", null);
        }
    }
}
