/*
 * Drives LoginForm against a fresh cloud for each test. Saved credentials are written where the
 * form reads them, and the form is shown. The test then waits on the prompt label, a message, or
 * the next window seen by Ui.Watch. openLogin removes the form's closing handler before returning,
 * so every form a test shows is created through it. Dispose stops the cloud and closes all forms.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.util;
using Xunit;

namespace Tests
{
    public class LoginTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public void Dispose()
        {
            cloud.Stop();
            Ui.CloseAll();
        }

        //LoginForm 关闭时会结束进程: 测试里去掉这个处理
        private static LoginForm openLogin(string user, string pass)
        {
            // The password goes through putsecret, the user through putdata.
            // PaidAccountGoesOnToMainWindow relies on this pair.
            RegistryWork.putdata("last_login_user", user);
            RegistryWork.putsecret("last_login_pass", pass);
            LoginForm f = new LoginForm();
            // The handler is found by name and bound to this instance because -= only removes a
            // delegate with the same target and method as the one subscribed.
            MethodInfo m = typeof(LoginForm).GetMethod("LoginForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
            f.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), f, m);
            return f;
        }

        private static string prompt(LoginForm f)
        {
            return Ui.Field<Label>(f, "label_promit").Text;
        }

        [Fact]
        public void ConnectsAndShowsServerState()
        {
            LoginForm f = openLogin("", "");
            f.Show();
            Ui.Call(f, "bt_enter_Click", f, EventArgs.Empty); //连接中再点登录: 不再连一次
            Ui.Pump(() => prompt(f) == "服务器连接正常");
            // After the success prompt the form gets half a second and one message pass. By then
            // its private timer field is expected to be released.
            System.Threading.Thread.Sleep(500);
            Application.DoEvents();
            Assert.Null(Ui.Field<System.Timers.Timer>(f, "timer"));

            // The field ends up holding a stopped server, so the second form finds no server to
            // reach.
            cloud.Stop();
            cloud = Cloud.Start();
            cloud.Stop();
            LoginForm g = openLogin("", "");
            g.Show();
            Ui.Pump(() => prompt(g) == "访问服务器失败");
        }

        /// <summary>
        /// The expected texts depend on the accounts the cloud starts with: an unknown phone, a
        /// wrong owner password, and three staff cases for phone 13900000001 and 13900000003.
        /// </summary>
        [Theory]
        [InlineData("13811112222", "123456", "此帐号不存在?")]
        [InlineData(Cloud.Phone, "999999", "登录密码不正确?")]
        [InlineData("13900000001", "000000", "登录密码不正确?")]
        [InlineData("13900000003", "333333", "此员工不是操作员?")]
        [InlineData("13900000001", "111111", "主帐号已到期，请续费?")]
        public void LoginErrorsAreShown(string user, string pass, string expected)
        {
            Ui.Messages.Clear();
            using (Timer t = Ui.Watch())
            {
                LoginForm f = openLogin(user, pass);
                f.Show();
                // The prompt is read once any message has been raised, so the matching text must
                // already be on the label by then.
                Ui.Pump(() => Ui.Messages.Count > 0);
                Assert.Equal(expected, prompt(f));
            }
        }

        [Fact]
        public void ExpiredAccountOpensRenewForm()
        {
            Form renew = null;
            // The watcher records the renew form as soon as it appears and closes it, so the test
            // goes on while the form's other state is still readable.
            using (Timer t = Ui.Watch(d => { if (d is RenewForm) { renew = d; d.Close(); } return true; }))
            {
                LoginForm f = openLogin(Cloud.Phone, Cloud.Password);
                f.Show();
                Ui.Pump(() => renew != null);
                Assert.Equal("帐号到期，请续费", prompt(f));
                Assert.Contains("0000-0000000", Ui.Field<Label>(renew, "label_info").Text);
            }
        }

        [Fact]
        public void PaidAccountGoesOnToMainWindow()
        {
            // Paying takes the account past the expiry that stops ExpiredAccountOpensRenewForm.
            cloud.PayAccount(Cloud.Phone, 100);
            Form main = null;
            using (Timer t = Ui.Watch(d => { if (d is MainForm) { main = d; d.Close(); } return true; }))
            {
                LoginForm f = openLogin(Cloud.Phone, Cloud.Password);
                f.Show();
                Ui.Pump(() => main != null);
            }
            // Once MainForm has appeared, the login is expected to have filled GlobalVar as the
            // owner, administrator and main device, and to have remembered the phone.
            Assert.Equal(Cloud.Phone, GlobalVar._current_phone);
            Assert.True(GlobalVar._is_administrator);
            Assert.True(GlobalVar._is_maindevice);
            Assert.Equal(Cloud.Phone, RegistryWork.getdata("last_login_user", "").ToString());
            //密码加密存放, 下次打开时仍填入
            Assert.NotEqual(Cloud.Password, RegistryWork.getdata("last_login_pass", "").ToString());
            // The new form is never shown, so the password must already be filled in during
            // construction.
            using (LoginForm again = new LoginForm())
                Assert.Equal(Cloud.Password, Ui.Field<TextBox>(again, "tb_password").Text);
        }
    }
}
