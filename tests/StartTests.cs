using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.sys;
using GarraRex.util;
using kudu;
using Xunit;

namespace Tests
{
    //店铺注册, 忘记密码, 升级
    public class StartTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public void Dispose()
        {
            cloud.Stop();
            Ui.Answer = DialogResult.OK;
            Ui.CloseAll();
        }

        /// <summary>
        /// Sets the text of the named control and returns the control.
        /// </summary>
        private static T text<T>(Form f, string name, string value) where T : Control
        {
            T c = Ui.Field<T>(f, name);
            c.Text = value;
            return c;
        }

        [Fact]
        public void RegisterCreatesAccountThatMeetsExpiryCheck()
        {
            RegisterForm f = new RegisterForm();
            text<TextBox>(f, "textBox_phone", "13700000009");
            text<TextBox>(f, "textBox_pass1", "654321");
            text<TextBox>(f, "textBox_pass2", "654321");
            text<TextBox>(f, "textBox_name", "新店");
            // The click handler is called directly without showing the form, and success is read
            // from DialogResult.
            Ui.Call(f, "button_okay_Click", f, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.Equal("新店", (string)cloud.Account("13700000009")["inn"]["name"]);

            Ui.Messages.Clear();
            // Registering the same phone a second time must be refused.
            using (Ui.Watch())
            {
                RegisterForm again = new RegisterForm();
                text<TextBox>(again, "textBox_phone", "13700000009");
                text<TextBox>(again, "textBox_pass1", "654321");
                text<TextBox>(again, "textBox_pass2", "654321");
                text<TextBox>(again, "textBox_name", "新店");
                Ui.Call(again, "button_okay_Click", again, EventArgs.Empty);
            }
            Assert.Equal("此帐号已注册?", Ui.Messages.Last());
            // The new account is checked by posting straight to the permission URL and must report
            // zero days left.
            Assert.Contains("\"leftdays\": 0", GarraRex.web.WebRequestHelper.PostData("code=checkpermission&phone=13700000009&password=654321&alideviceid=x", GlobalVar.weburl_connectpermission));
        }

        [Fact]
        public void FoundPasswordSetsNewPassword()
        {
            FoundPasswordForm f = new FoundPasswordForm();
            text<TextBox>(f, "textBox_phone", Cloud.Phone);
            Ui.Call(f, "button_senddx_Click", f, EventArgs.Empty);
            string code = cloud.Sms.Last().Split(':')[1];
            text<TextBox>(f, "textBox_yzm", code);
            text<TextBox>(f, "textBox_new1", "777777");
            text<TextBox>(f, "textBox_new2", "777777");
            Ui.Call(f, "button_okay_Click", f, EventArgs.Empty);

            // Both logins are posted directly: the old password must now get a password error, and
            // the new one success.
            string login = "code=checkpermission&phone=" + Cloud.Phone + "&alideviceid=x&password=";
            Assert.Contains("\"password\"", GarraRex.web.WebRequestHelper.PostData(login + Cloud.Password, GlobalVar.weburl_connectpermission));
            Assert.Contains("\"success\"", GarraRex.web.WebRequestHelper.PostData(login + "777777", GlobalVar.weburl_connectpermission));
        }

        //chunked: 服务器不给 Content-Length
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void KuduDownloadsStartsAndReportsDone(bool chunked)
        {
            // The target file is deleted first, so the byte comparison at the end tests this run.
            string file = KuduForm.getCachePath() + "/__updatefile.exe";
            File.Delete(file);
            string url = cloud.BaseUrl + "update/GarraRexSetup.exe";
            HttpListener server = new HttpListener();
            if (chunked)
            {
                url = "http://127.0.0.1:" + Cloud.FreePort() + "/";
                server.Prefixes.Add(url);
                server.Start();
                server.BeginGetContext(r =>
                {
                    HttpListenerResponse reply = server.EndGetContext(r).Response;
                    reply.SendChunked = true;
                    byte[] setup = File.ReadAllBytes("GarraRexSetup.exe");
                    reply.OutputStream.Write(setup, 0, setup.Length);
                    reply.Close();
                }, null);
            }
            Ui.Messages.Clear();
            using (server)
            using (Ui.Watch())
            {
                KuduForm f = new KuduForm("3.7.0", url);
                f.Show();
                // Pumps messages until the updater reports completion; then the file must match
                // the setup file byte for byte.
                Ui.Pump(() => Ui.Messages.Contains("升级完成"));
            }
            Assert.Equal(File.ReadAllBytes("GarraRexSetup.exe"), File.ReadAllBytes(file));
        }

        [Fact]
        public void KuduRetriesFailedDownload()
        {
            Ui.Messages.Clear();
            cloud.Data["updatefile"] = "none.exe";
            using (Ui.Watch())
            {
                KuduForm f = new KuduForm("3.7.0", cloud.BaseUrl + "update/GarraRexSetup.exe");
                f.Show();
                Ui.Pump(() => Ui.Messages.Count > 0);
                cloud.Data["updatefile"] = "GarraRexSetup.exe";
                Ui.Pump(() => Ui.Messages.Contains("升级完成"));
            }
            Assert.Equal("下载失败，是否重试？", Ui.Messages[0]);
        }

        //本测试进程的子进程 (pgrep -P)
        private static int[] children()
        {
            // Lists child process IDs, one per line of pgrep output; empty output gives an empty
            // array.
            Process p = Process.Start(new ProcessStartInfo("pgrep", "-P " + Process.GetCurrentProcess().Id) { UseShellExecute = false, RedirectStandardOutput = true });
            string pids = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return pids.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToArray();
        }

        //新版本提示, 或双击隐藏区: 启动 kudu 下载升级文件
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void UpdateStartsKudu(bool doubleClick)
        {
            // With version 3.6.10 the login must announce a new version. The double-click case
            // uses 3.6.8 and starts the update through the panel instead.
            cloud.Data["version"] = doubleClick ? "3.6.8" : "3.6.10";
            Ui.Messages.Clear();
            // Yes accepts the update prompt; Dispose resets it.
            Ui.Answer = DialogResult.Yes;
            // Records the child processes that exist before the test, so that only the ones
            // started during the test are killed.
            int[] before = children();
            try
            {
                using (Ui.Watch())
                {
                    LoginForm f = new LoginForm();
                    MethodInfo m = typeof(LoginForm).GetMethod("LoginForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
                    f.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), f, m);
                    if (doubleClick) Ui.Call(f, "panel1_DoubleClick", f, EventArgs.Empty);
                    else f.Show();
                    Ui.Pump(() => cloud.Downloads.Contains("update/GarraRexSetup.exe"), 30000);
                }
                if (!doubleClick) Assert.StartsWith("有新版本：3.6.10", Ui.Messages[0]);
            }
            finally
            {
                //kudu 下载后等在"升级完成": 结束 LoginForm 启动的那个进程
                foreach (int pid in children().Except(before))
                {
                    Process.GetProcessById(pid).Kill();
                }
            }
        }
    }
}
