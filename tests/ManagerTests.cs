/*
 * Checks ManagerForm's title, button states and actions against the role held in GlobalVar. The
 * constructor sets up the account owner as an administrator on the main device with an empty
 * oemhao. Each test then changes only what it needs before creating the form. Dialogs opened by a
 * button are answered from Ui.Watch callbacks, and Dispose stops the cloud and closes all forms.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.dialog;
using GarraRex.sys;
using GarraRex.toast;
using GarraRex.util;
using Xunit;

namespace Tests
{
    //后台: 角色, 退出登录, 设为主机
    public class ManagerTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public ManagerTests()
        {
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_administrator = true;
            GlobalVar._is_maindevice = true;
            // OemCannotRenewAndOtherDeviceGetsLocalPrinter sets a non-empty value here, which
            // disables renewing.
            GlobalVar.oemhao = "";
        }

        public void Dispose()
        {
            cloud.Stop();
            Ui.CloseAll();
        }

        private static bool enabled(ManagerForm f, string button)
        {
            return Ui.Field<Button>(f, button).Enabled;
        }

        /// <summary>
        /// The title is the role name with the account phone for the administrator, and the role
        /// name with the staff name and phone for staff. The admin row passes stafftype 0, and both
        /// staff rows are not administrators.
        /// </summary>
        [Theory]
        [InlineData(true, 0, "管理员 [13800000001]", true, true)]
        [InlineData(false, StaffMode.ShouYin, "收银员 [小王 13900000001]", false, true)]
        [InlineData(false, StaffMode.FuWuYuan, "服务员 [小王 13900000001]", false, false)]
        public void ButtonsFollowTheRole(bool admin, int stafftype, string title, bool adminButtons, bool cashierButtons)
        {
            GlobalVar._is_administrator = admin;
            GlobalVar.staff_type = stafftype;
            GlobalVar.staff_name = "小王";
            GlobalVar.staff_phone = "13900000001";
            ManagerForm f = new ManagerForm();
            Assert.Equal(title, f.Text);
            foreach (string b in new[] { "button_food", "button_seat", "button_staff", "button_report", "button_paytype", "button_cleardata", "button_shop" })
                Assert.Equal(adminButtons, enabled(f, b));
            foreach (string b in new[] { "button_guqing", "button_kuchun", "button_huiyuan", "button_billquery" })
                Assert.Equal(cashierButtons, enabled(f, b));
            // The printer button is enabled for all three roles.
            Assert.True(enabled(f, "button_printer"));
        }

        [Fact]
        public void OemCannotRenewAndOtherDeviceGetsLocalPrinter()
        {
            GlobalVar.oemhao = "10000000001";
            GlobalVar._is_maindevice = false;
            ManagerForm f = new ManagerForm();
            Assert.False(enabled(f, "button_renew"));
            // A device that is not the main one gets the local printer label on the same button.
            Assert.Equal("本地打印机", Ui.Field<Button>(f, "button_printer").Text);
        }

        //主界面的后台: 退出登录后主界面也关闭
        [Fact]
        public void QuitFromMainWindowClearsSavedLoginAndClosesIt()
        {
            // A saved user is written first so that quitting has something to clear.
            RegistryWork.putdata("last_login_user", Cloud.Phone);
            MainForm main = MainUi.Open(cloud);
            string title = null;
            using (Ui.Watch(d =>
            {
                // The title check answers only the first ManagerForm seen. BeginInvoke queues the
                // quit click to run on the form's own message loop after this callback returns.
                if (d is ManagerForm && title == null)
                {
                    title = d.Text;
                    d.BeginInvoke(new Action(() => Ui.Call(d, "button_quit_Click", d, EventArgs.Empty)));
                }
                return true;
            }))
            {
                Ui.Call(main, "button_manager_Click", main, EventArgs.Empty);
            }
            Assert.Equal("管理员 [13800000001]", title);
            // The default "x" would come back if the key were missing, so "" shows the value was
            // cleared to empty.
            Assert.Equal("", RegistryWork.getdata("last_login_user", "x").ToString());
            // Quitting from the manager is expected to hide the main window too.
            Ui.Pump(() => !main.Visible);
        }

        [Theory]
        [InlineData("56&78", DialogResult.OK, null)]
        [InlineData("999999", DialogResult.None, "密码验证失败?")]
        public void SetMainDeviceNeedsAdminPassword(string password, DialogResult result, string toast)
        {
            cloud.Account(Cloud.Phone)["password"] = "56&78"; //修改密码时可含 &
            GlobalVar._is_maindevice = false;
            ManagerForm f = new ManagerForm();
            // The watcher types the case's password into PassForm and accepts it.
            using (Ui.Watch(d => { if (d is PassForm) { Ui.Field<TextBox>(d, "textBox1").Text = password; d.DialogResult = DialogResult.OK; } return true; }))
            {
                Ui.Call(f, "button_setmaindevice_Click", f, EventArgs.Empty);
            }
            // With the right password the form ends with OK and the account's maindevice becomes
            // "windows-" plus this installation's id. With a wrong password the result is None and
            // maindevice does not get that value.
            Assert.Equal(result, f.DialogResult);
            string device = "windows-" + InstallationUtils.Id();
            Assert.Equal(result == DialogResult.OK, device == (string)cloud.Account(Cloud.Phone)["maindevice"]);
            if (toast != null)
                Assert.Contains(Application.OpenForms.OfType<miniToast>(), t => t.Controls[0].Text == toast);
        }
    }
}
