/*
 * Support for the xunit tests. Cloud starts a local CloudServer on a free loopback port and points
 * every public static GlobalVar field whose name starts with "weburl_" at it. Ui drives the
 * WinForms message loop from the test thread: Pump processes messages until a condition holds,
 * while a Watch timer closes message boxes and answers modal dialogs. Tests share static state
 * (GlobalVar, Ui.Messages, Ui.Answer), so the assembly attribute turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    //云端替身: 每个测试一个新的, 在空闲端口上
    public static class Cloud
    {
        public const string Phone = "13800000001", Password = "123456";

        /// <summary>
        /// Binding to port 0 lets the OS choose the port. The listener stops before the method
        /// returns, so the port is only known to be free at that moment.
        /// </summary>
        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        //消息服务器: test.sh 为本次测试运行启动的 mosquitto
        public static int BrokerPort()
        {
            // Uses 1883 when the variable is unset; int.Parse throws if the value is not a number.
            return int.Parse(Environment.GetEnvironmentVariable("GARRAREX_BROKER_PORT") ?? "1883");
        }

        public static CloudServer Start()
        {
            CloudServer server = new CloudServer(FreePort());
            server.Start();
            server.BrokerPort = GlobalVar.lmq_port = BrokerPort();
            // Only the text after the last '/' is kept and appended directly to BaseUrl, so
            // "a/b/login" becomes BaseUrl + "login". Call Start before code reads these URLs.
            foreach (FieldInfo f in typeof(GlobalVar).GetFields(BindingFlags.Static | BindingFlags.Public).Where(f => f.Name.StartsWith("weburl_")))
                f.SetValue(null, server.BaseUrl + ((string)f.GetValue(null)).Split('/').Last());
            return server;
        }
    }

    //界面驱动: 处理消息直到条件成立; 模态对话框由 onDialog 应答
    public static class Ui
    {
        /// <summary>
        /// Filled by Watch and never cleared here, so callers reset it between tests.
        /// </summary>
        public static List<string> Messages = new List<string>();
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>
        /// The condition is checked before each DoEvents, so a condition that is already true
        /// returns without pumping. TimeoutException is thrown once ms has passed.
        /// </summary>
        public static void Pump(Func<bool> until, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until())
            {
                if (DateTime.Now > end) throw new TimeoutException();
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        //在模态循环里每50ms查看新打开的窗体; MessageBox 的文字记入 Messages 并关闭
        public static Timer Watch(Func<Form, bool> onDialog = null)
        {
            // A WinForms Timer ticks on the UI thread, so it also fires inside modal loops. The
            // caller stops and disposes the returned timer.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The snapshot is needed because closing a form changes OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || f.IsDisposed) continue;
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = Answer;
                        f.Close();
                    }
                    else if (onDialog != null && f.Modal)
                    {
                        onDialog(f);
                    }
                }
            };
            t.Start();
            return t;
        }

        //每个模态窗体(等待框除外)在 ready 后应答一次; 应答在计时器之外执行, 其中再打开的对话框也能被应答.
        //应答时还有等待框开着 (窗体正在加载), 或窗体的 Shown 还没有走完, 就留到下一次再答
        public static Timer AnswerOnce(Action<Form> act, Func<Form, bool> ready = null)
        {
            HashSet<Form> seen = new HashSet<Form>();
            return Watch(d =>
            {
                // seen.Add returning false skips forms that are already queued or answered.
                if (!(d is GarraRex.web.WebAsyncTaskDlg) && (ready == null || ready(d)) && seen.Add(d))
                    d.BeginInvoke(new Action(() => { if (Loading() || !Shown(d)) seen.Remove(d); else act(d); }));
                return true;
            });
        }

        //Mono 等窗口映射时已在处理消息 (计时器, BeginInvoke), 窗体已可见而 Shown (其中多在加载数据) 还没有引发;
        //shown_raised 在 Shown 处理完后才置上
        public static bool Shown(Form f)
        {
            return (bool)typeof(Form).GetField("shown_raised", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
        }

        //有等待框开着: 请求还没有回来
        public static bool Loading()
        {
            return Application.OpenForms.OfType<GarraRex.web.WebAsyncTaskDlg>().Any(w => w.Visible);
        }

        public static void Click(Form f, string button)
        {
            Field<Button>(f, button).PerformClick();
        }

        //点列头 times 次 (可排序的列: 升序, 再点降序)
        public static void ClickHeader(DataGridView grid, int column, int times)
        {
            // Column header clicks use row index -1.
            for (int i = 0; i < times; i++)
                Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
        }

        //关闭所有窗体; 先解开已关闭的对话框与其所有者, 免得它们的终结器去动已释放的所有者 (Mono)
        public static void CloseAll()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                foreach (Form owned in f.OwnedForms.ToList())
                {
                    owned.Owner = null;
                }
                f.Dispose();
            }
        }

        public static T Field<T>(object o, string name)
        {
            // GetField finds only public and private fields on the runtime type, not private
            // fields of base types. A missing field gives null, so GetValue throws.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException if the name is overloaded.
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }
    }
}
