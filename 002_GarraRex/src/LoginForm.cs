/*
 * Runs the login window. When the form is shown it sends a connection probe. The URL-decoded JSON
 * reply to the probe can trigger an update prompt, and on success it sets isconnected and starts a
 * login at once. The login reply either fills many GlobalVar fields and opens the main window
 * through gotoMainUi, or shows an error text mapped from the server's code. While either request
 * is pending, a System.Timers.Timer animates dots in label_promit and blocks further clicks.
 * Credentials from the last successful login are read back from the registry in the constructor.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using System.Timers;

using GarraRex.util;
using GarraRex.toast;
using GarraRex.web;
using GarraRex.print;
using GarraRex.lmq;
using GarraRex.sys;
using GarraRex.manage;

namespace GarraRex
{
    public partial class LoginForm : Form
    {
        /// <summary>
        /// Set only when the probe reply says "connected" and no update was started. Until then the
        /// login button sends a new probe instead of logging in, and the register and
        /// forgot-password links do nothing.
        /// </summary>
        private bool isconnected;
        /// <summary>
        /// Together with _loginpassword, holds the trimmed values captured when the login request
        /// is sent. The reply handler saves these to the registry, not whatever the text boxes hold
        /// by then.
        /// </summary>
        private String _loginphone;
        private String _loginpassword;
        /// <summary>
        /// Created in startTimer and set back to null in stopTimer. While it is non-null and
        /// enabled, bt_enter_Click ignores clicks.
        /// </summary>
        private System.Timers.Timer timer;
        /// <summary>
        /// Tick counter for the dot animation; its value modulo 4 picks how many dots follow
        /// flowtext.
        /// </summary>
        private int flowcount;
        private String flowtext = "";

        public LoginForm()
        {
            InitializeComponent();

            // With its background transparent, panel1 becomes an invisible double-click target in
            // the top-left corner that starts panel1_DoubleClick.
            panel1.BackColor = Color.Transparent;
            BackColor = Color.SteelBlue;

            Win32Utility.SetCueText(tb_user, "输入帐号");
            Win32Utility.SetCueText(tb_password, "输入密码");

            label1.Text += " v" + GlobalVar.cnswy_version;

            // These values are written only after a successful admin or staff login, so a fresh
            // install starts with empty boxes.
            String str_uer = RegistryWork.getdata("last_login_user", "").ToString();
            String str_pass = RegistryWork.getsecret("last_login_pass");
            this.tb_user.Text = str_uer;
            this.tb_password.Text = str_pass;

            this.ActiveControl = bt_enter;
        }

        /// <summary>
        /// The probe starts on Shown rather than in the constructor, so the window is already on
        /// screen while the status animation runs.
        /// </summary>
        private void LoginForm_Shown(object sender, EventArgs e)
        {
            tryConnectToServer();
        }

        /// <summary>
        /// For a URL ending in ".exe", it starts kudu.exe from the current directory with "version
        /// url" as arguments. If that start throws or returns null, it opens the URL itself with
        /// Process.Start. Any other URL is opened directly.
        /// </summary>
        private void gotoUpdater(String version, String updateurl)
        {
            if(updateurl.EndsWith(".exe"))
            {
                try
                {
                    Process myprocess = System.Diagnostics.Process.Start(Environment.CurrentDirectory + "/kudu.exe", version+" "+updateurl);
                    if(myprocess == null)
                    {
                        Process.Start(updateurl);
                    }
                }
                catch
                {
                    Process.Start(updateurl);
                }
            }
            else
            {
                Process.Start(updateurl);
            }
        }

        /// <summary>
        /// Reply handler for the probe sent by tryConnectToServer. It stops the animation first so
        /// the status label can be reused. All fields are read inside one try, so a missing key
        /// leaves that field and all later ones at their defaults. For example, without "type",
        /// updatestate stays -1 and newversion stays "", so no update prompt appears even if state
        /// is "connected".
        /// </summary>
        private void slottryrequestcompleted(String result)
        {
            stopTimer();
            if (result != null && result.Length > 0)
            {
                Encoding unicode = Encoding.UTF8;
                result = HttpUtility.UrlDecode(result, unicode);

                String state = "";
                int updatestate = -1;
                String newversion = "";
                // Fallback update address, kept only if parsing fails before "apkurl" is read.
                String updateurl = "http://www.update-host.example/publish/update.htm";
                String updatetip = "";
                String message = "";
                try
                {
                    JObject rjo = JObject.Parse(result);
                    state = rjo["state"].ToString();
                    updatestate = int.Parse(rjo["type"].ToString());
                    newversion = rjo["version"].ToString();
                    updateurl = rjo["apkurl"].ToString();
                    updatetip = rjo["info"].ToString();
                    message = rjo["message"].ToString();
                }
                catch { }

                if (state.CompareTo("connected") == 0)
                {
                    bool shouldgo = true;
                    // Version compares each number separately, so "1.10" is newer than "1.9"
                    // because 10 > 9. A malformed version string makes the constructor throw.
                    if (newversion.Length > 0 && new Version(newversion) > new Version(GlobalVar.cnswy_version))
                    {
                        // Type 1 forces the update: after the notice the updater starts and the
                        // form closes with no choice.
                        if (updatestate == 1) //强制更新，进入浏览器下载APK
                        {
                            MessageBox.Show("请升级，最新版本：" + newversion + "\n升级地址：" + updateurl + "\n" + updatetip, "云食");
                            gotoUpdater(newversion, updateurl);
                            shouldgo = false;
                        }
                        else //仅提示，进入浏览器下载APK
                        {
                            // For any other type the user may decline. In that case shouldgo stays
                            // true and login continues on the current version.
                            DialogResult r = MessageBox.Show("有新版本：" + newversion + "\n升级地址：" + updateurl + "\n" + updatetip + "\n\n是否现在升级？", "云食", MessageBoxButtons.YesNo);
                            if (DialogResult.Yes == r)
                            {
                                gotoUpdater(newversion, updateurl);
                                shouldgo = false;
                            }
                        }
                    }

                    if (shouldgo)
                    {
                        this.isconnected = true;

                        label_promit.ForeColor = Color.White;
                        label_promit.Text = "服务器连接正常";

                        if (message.Length > 0)
                        {
                            MessageBox.Show(message, "系统通知", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // Starts the login with the restored credentials. The timer is null again
                        // after stopTimer and isconnected is now true, so the handler goes
                        // straight to sending the login request.
                        bt_enter_Click(this, null);
                    }
                    else
                    {
                        // Closing runs LoginForm_FormClosing, which ends the whole process.
                        this.Close();
                    }
                }
                else
                {
                    // The server answered, but not with "connected". If the "info" text was read,
                    // it is shown as a notice.
                    label_promit.ForeColor = Color.Red;
                    label_promit.Text = "访问服务器失败";

                    if (updatetip.Length > 0)
                    {
                        MessageBox.Show(updatetip, "系统通知", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else
            {
                label_promit.ForeColor = Color.Red;
                label_promit.Text = "访问服务器失败";
            }
        }

        /// <summary>
        /// Posts a "tryconnection" request carrying the platform and the current version. The reply
        /// goes to slottryrequestcompleted. The timer starts after the request is handed off, and
        /// it blocks repeat clicks until the handler calls stopTimer.
        /// </summary>
        private void tryConnectToServer()
        {
            String targetURI = GlobalVar.weburl_welcomepage;
            string param = "code=tryconnection&signal=windows&version=" + GlobalVar.cnswy_version;
                       
            WebAsyncTask wat = new WebAsyncTask();
            wat.Do(targetURI, param, this, slottryrequestcompleted);

            this.startTimer("正在连接");
        }

        /// <summary>
        /// Returns true only when the text parses as a JSON object. Any parse exception gives
        /// false, so an array such as "[1]" also returns false.
        /// </summary>
        private Boolean isJson(String str)
        {
            try
            {
                JObject jo = JObject.Parse(str);
                return true;
            }
            catch{}

            return false;
        }

        /// <summary>
        /// Starts the LMQ worker with the account and main-device flag set by the login reply. Only
        /// if Go reports success does it start the print task, hide this form and show MainForm
        /// modally. After MainForm closes, it drops the worker and cancels the print task. In both
        /// cases the form then closes, which ends the process.
        /// </summary>
        private void gotoMainUi()
        {
            GlobalVar._aliyunmns = new AliyunLMQWorker(GlobalVar._current_phone, GlobalVar._is_maindevice);

            bool isstatred = GlobalVar._aliyunmns.Go();
            if(isstatred)
            {
                CancellationTokenSource tokenSource = new CancellationTokenSource();
                PrintTask.Start(tokenSource.Token);

                this.Visible = false;
                MainForm f = new MainForm();
                f.ShowDialog();

                if (GlobalVar._aliyunmns != null)
                {
                    GlobalVar._aliyunmns.Drop();
                }

                tokenSource.Cancel();
            }
            else
            {
                MessageBox.Show("LMQ服务启动失败", "云食点餐", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            this.Close();
        }

        /// <summary>
        /// Reply handler for the login request, branching on four states. Any exception inside,
        /// such as a missing key or a non-numeric count, falls to the outer catch and shows a
        /// network failure. GlobalVar fields assigned before the failing line stay set. For
        /// example, a "success" reply without "oem" has already stored tel through see_video_url.
        /// </summary>
        private void slotloginrequestcompleted(String result)
        {
            stopTimer();

            if (result != null && result.Length > 0)
            {
                Encoding unicode = Encoding.UTF8;
                result = HttpUtility.UrlDecode(result, unicode);

                try
                {
                    JObject rjo = JObject.Parse(result);
                    String state = rjo["state"].ToString();

                    if (state.CompareTo("success") == 0)
                    {
                        int leftdays = int.Parse(rjo["leftdays"].ToString());
                        int isonemachine = int.Parse(rjo["isonemachine"].ToString());
                        String oneposstate = rjo["oneposstate"].ToString();

                        GlobalVar.tel = rjo["tel"].ToString();
                        GlobalVar.mainpage_url = rjo["mainpage"].ToString();
                        GlobalVar.taobao_url = rjo["taobaourl"].ToString();
                        GlobalVar.one_machine_url = rjo["oneposurl"].ToString();
                        GlobalVar.bluetooth_print_url = rjo["bluetoothprinturl"].ToString();
                        GlobalVar.parper_print_url = rjo["paperprinturl"].ToString();
                        GlobalVar.kitchen_print_url = rjo["kitchenprinturl"].ToString();

                        GlobalVar.qqhao = rjo["qqhao"].ToString();
                        GlobalVar.weixinhao = rjo["weixinhao"].ToString();
                        GlobalVar.see_video_url = rjo["seevideourl"].ToString();
                        GlobalVar.oemhao = rjo["oem"].ToString();

                        // These three keys are optional. The indexer returns null for a missing
                        // key, so they are read only when present, while a missing required key
                        // throws on ToString.
                        if (rjo["shangmiurl"] != null)
                        {
                            GlobalVar.shangmi_url = rjo["shangmiurl"].ToString();
                        }

                        if (rjo["cloudprinturl"] != null)
                        {
                            GlobalVar.cloud_print_url = rjo["cloudprinturl"].ToString();
                        }

                        if (rjo["usbprinturl"] != null)
                        {
                            GlobalVar.usb_print_url = rjo["usbprinturl"].ToString();
                        }

                        GlobalVar.last_modifiedtime_innxml = rjo["lastinntime"].ToString();
                        GlobalVar.inn_xmlfile_url = rjo["innxmlpath"].ToString();
                        GlobalVar.huiyuan_xmlfile_url = rjo["huiyuanxmlpath"].ToString();
                        GlobalVar.photo_dir_url = rjo["photodirpath"].ToString();

                        // An admin login uses the entered account as both the current account and
                        // the staff phone, under a fixed admin name.
                        GlobalVar._current_phone = this._loginphone;
                        GlobalVar._is_maindevice = (isonemachine == 1 ? true : false);
                        GlobalVar._is_administrator = true;
                        GlobalVar.mainpos_login_state = oneposstate;
                        GlobalVar.staff_name = "管理员";
                        GlobalVar.staff_phone = _loginphone;

                        // Only a positive days-left count opens the main window, and 1 to 7 days
                        // also shows a renewal reminder. With 0 or fewer days, RenewForm opens and
                        // the login form stays up.
                        if (leftdays > 0)
                        {
                            if(leftdays <= 7)
                            {
                                MessageBox.Show("你的帐号还有"+leftdays.ToString()+"天到期，请尽快续费！", "提示");
                            }

                            label_promit.ForeColor = Color.Yellow;
                            label_promit.Text = "登录成功";
                            
                            // Credentials are saved only here and in the staff branch, after the
                            // server has accepted them.
                            RegistryWork.putdata("last_login_user", this._loginphone);
                            RegistryWork.putsecret("last_login_pass", this._loginpassword);

                            gotoMainUi();
                        }
                        else
                        {
                            label_promit.ForeColor = Color.Red;
                            label_promit.Text = "帐号到期，请续费";

                            RenewForm f = new RenewForm(_loginphone);
                            f.ShowDialog();
                        }
                    }
                    else if (state.CompareTo("staffsuccess") == 0)
                    {

                        // For staff, the current account becomes the parent account, while
                        // staff_phone keeps the entered staff number. This branch has no days-left
                        // check.
                        String _loginapplyphone = rjo["parent"].ToString(); //父亲
                        GlobalVar._current_phone = _loginapplyphone;
                        GlobalVar.staff_name = rjo["staffname"].ToString(); //操作员名字
                        GlobalVar._is_administrator = false;

                        GlobalVar.staff_type = int.Parse(rjo["opertype"].ToString()); //操作员类型

                        String str_oneposstate = rjo["oneposstate"].ToString();
                        GlobalVar.oemhao = rjo["oem"].ToString();

                        int isonemachine = int.Parse(rjo["isonemachine"].ToString());
                        GlobalVar.last_modifiedtime_innxml = rjo["lastinntime"].ToString();//最新数据配置
                        GlobalVar.inn_xmlfile_url = rjo["innxmlpath"].ToString();
                        GlobalVar.huiyuan_xmlfile_url = rjo["huiyuanxmlpath"].ToString();
                        GlobalVar.photo_dir_url = rjo["photodirpath"].ToString();

                        GlobalVar._is_maindevice = (isonemachine == 1 ? true : false);
                        GlobalVar.mainpos_login_state = str_oneposstate;
                        GlobalVar.staff_phone = _loginphone;

                        label_promit.ForeColor = Color.Yellow;
                        label_promit.Text = "员工登录成功";

                        //记录登录信息
                        RegistryWork.putdata("last_login_user", this._loginphone);
                        RegistryWork.putsecret("last_login_pass", this._loginpassword);

                        gotoMainUi();
                    }
                    else if (state.CompareTo("error") == 0) //后台登录失败
                    {
                        // Known server codes become readable text and any other code is shown as
                        // received. If "errorstring" is missing, the default text remains.
                        String errorstr = "未知错误?";
                        try
                        {
                            errorstr = rjo["errorstring"].ToString();
                            if (errorstr.CompareTo("zhanghao") == 0)
                            {
                                errorstr = "此帐号不存在?";
                            }
                            else if (errorstr.CompareTo("password") == 0)
                            {
                                errorstr = "登录密码不正确?";
                            }
                            else if (errorstr.CompareTo("userdisable") == 0)
                            {
                                errorstr = "此帐号已禁用?";
                            }
                        }
                        catch { }

                        label_promit.ForeColor = Color.Red;
                        label_promit.Text = errorstr;
                        MessageBox.Show(errorstr, "登录失败");
                    }
                    else if (state.CompareTo("stafferror") == 0) //员工登录失败
                    {
                        // The staff codes differ from the admin codes: they cover operator rights
                        // and the main account's expiry, online state and disabled state.
                        String errorstr = "未知错误?";
                        try
                        {
                            errorstr = rjo["errorstring"].ToString();
                            if (errorstr.CompareTo("password") == 0)
                            {
                                errorstr = "登录密码不正确?";
                            }
                            else if (errorstr.CompareTo("isoperator") == 0)
                            {
                                errorstr = "此员工不是操作员?";
                            }
                            else if (errorstr.CompareTo("oneposrenew") == 0)
                            {
                                errorstr = "主帐号已到期，请续费?";
                            }
                            else if (errorstr.CompareTo("oneposoffline") == 0)
                            {
                                errorstr = "主机未登录?";
                            }
                            else if (errorstr.CompareTo("userdisable") == 0)
                            {
                                errorstr = "主帐号已禁用?";
                            }
                        }
                        catch { }

                        label_promit.ForeColor = Color.Red;
                        label_promit.Text = errorstr;
                        MessageBox.Show(errorstr, "登录失败");
                    }
                }
                catch{
                    // gotoMainUi runs inside this try, so an exception after it hid the form lands
                    // here. Setting Visible brings the window back.
                    this.Visible = true;
                    label_promit.ForeColor = Color.Red;
                    label_promit.Text = "网络访问失败?";
                }
            }
            else
            {
                label_promit.ForeColor = Color.Red;
                label_promit.Text = "网络访问失败?";
            }
        }

        /// <summary>
        /// Also called from slottryrequestcompleted with a null EventArgs. Neither sender nor e is
        /// read.
        /// </summary>
        private void bt_enter_Click(object sender, EventArgs e)
        {
            if (timer != null && timer.Enabled == true)
            {
                //连接或登录中......
                return;
            }

            // While not connected, a click only sends a new probe. A successful probe then calls
            // this handler again by itself.
            if (!isconnected)
            {
                tryConnectToServer();
                return;
            }

            String str_user = tb_user.Text.Trim();
            String str_pass = tb_password.Text.Trim();

            // Only the account is checked for being empty; an empty password is sent as is.
            if (str_user.Length <= 0)
            {
                miniToast mt = new miniToast();
                mt.popUp("帐号不能为空?", 1000);
                return;
            }
            
            String btmac = OsHelper.getDeviceName();
            String alideviceid = "windows-" + InstallationUtils.Id();

            String _homeurl = GlobalVar.weburl_connectpermission;
            // Only the password goes through EscapeDataString, so "&" or "=" in it cannot split
            // the form fields. The local named btmac holds the device name and is sent as
            // devicename, while the btmac field itself is sent empty.
            string param = "code=checkpermission&phone=" + str_user + "&password=" + Uri.EscapeDataString(str_pass) + "&btmac=" + "&devicename=" + btmac + "&alideviceid=" + alideviceid;
            this._loginphone = str_user;   
            this._loginpassword = str_pass;
                       
            WebAsyncTask wat = new WebAsyncTask();
            wat.Do(_homeurl, param, this, slotloginrequestcompleted);

            // The timer starts after the request is dispatched, and its enabled state blocks
            // further clicks until the reply arrives.
            startTimer("正在登录");
        }

        ///
        /// 当退出登录时，清除其在账号下的缓存状态信息
        /// 
        private void clearLoginDeviceInfoFromServerWhenExit()
        {
            // Sends a synchronous "loginquit" post for the current account and does not check the
            // result.
            String _homeurl = GlobalVar.weburl_connectpermission;
            string param = "code=loginquit&phone=" + GlobalVar._current_phone;

            WebRequestHelper.PostData(param, _homeurl);
        }

        private void linkLabel_register_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Until a probe succeeds, clicking the link does nothing.
            if (this.isconnected)
            {
                RegisterForm f = new RegisterForm();
                f.ShowDialog();
            }
        }

        private void linkLabel_foundpass_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.isconnected)
            {
                FoundPasswordForm f = new FoundPasswordForm();
                f.ShowDialog();
            }
        }

        private void linkLabel_loginhelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            String str = "1，管理员登录直接输入注册的帐号及密码，没有帐号请点击【店铺注册】进行注册即可。\n";
            str += "2，员工登录输入员工号及员工密码，管理员在【后台】中的【员工管理】中添加你自己的员工。\n\n";
            str += "如不清楚，可以联系我们，电话：0000-0000000；\n微信(手机)号：10000000000";

            MessageBox.Show(str, "登录帮助", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Disables the three links so no other dialog opens mid-request, then shows the base text.
        /// A new timer ticks every 700 ms. Elapsed fires on a thread-pool thread, so waiter
        /// marshals each tick to the UI thread.
        /// </summary>
        private void startTimer(String text = "")
        {
            linkLabel_foundpass.Enabled = false;
            linkLabel_loginhelp.Enabled = false;
            linkLabel_register.Enabled = false;

            label_promit.Text = text;
            label_promit.ForeColor = Color.White;

            flowtext = text;

            timer = new System.Timers.Timer();
            timer.Elapsed += new System.Timers.ElapsedEventHandler(waiter);
            timer.Enabled = true;
            timer.Interval = 700;
            timer.Start();
        }

        /// <summary>
        /// Expects a live timer from startTimer. The callers are the two reply handlers and
        /// FormClosing, and FormClosing checks for null first.
        /// </summary>
        private void stopTimer()
        {
            linkLabel_foundpass.Enabled = true;
            linkLabel_loginhelp.Enabled = true;
            linkLabel_register.Enabled = true;

            label_promit.Text = "";
            // Removing a freshly built delegate works because delegate equality compares target
            // and method, not instance.
            timer.Elapsed -= new System.Timers.ElapsedEventHandler(waiter);
            timer.Close();
            timer.Dispose();
            timer = null;
            flowcount = 0;

            flowtext = "";
        }

        public delegate void stuWaiterDelegate();
        /// <summary>
        /// Invoke blocks this pool thread until flowText has run on the UI thread.
        /// </summary>
        private void waiter(object source, System.Timers.ElapsedEventArgs e)
        {
            this.Invoke(new stuWaiterDelegate(flowText));
        }

        private void flowText()
        {
            // A tick queued before stopTimer can still run after it, and this null check stops
            // such a tick from rewriting the cleared label.
            if (timer != null)
            {
                String stowtext =  flowtext;
                // The dots cycle with flowcount: 0 none, 1 ".", 2 "..", 3 "...", then 4 none
                // again. At 700 ms per tick, one full cycle takes 2.8 s.
                if (flowcount % 4 == 1)
                {
                    stowtext += ".";
                }
                else if (flowcount % 4 == 2)
                {
                    stowtext += "..";
                }
                else if (flowcount % 4 == 3)
                {
                    stowtext += "...";
                }

                label_promit.Text = stowtext;

                flowcount++;
            }
        }

        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A pending request's timer is stopped before the process ends. Exit(0) ends the whole
            // process here, so code after Application.Run in Main does not run once this form
            // closes.
            if (timer != null)
            {
                stopTimer();
            }
            //针对C#这种架构的动态链接库引用时，在程序关闭后还保持了暂时的引用，经常需要等几秒钟才能删除这些临时的动态库文件，造成IOException的问题解决如下：
            System.Environment.Exit(0);
        }

        private void tb_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is Backspace. Char.IsDigit also accepts other Unicode decimal digits,
            // such as full-width ones. Any other character is dropped and a message box explains
            // why.
            if ((e.KeyChar == 8) || Char.IsDigit(e.KeyChar)) //这是允许输入'0'-'9'数字，与BackSpace
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
                MessageBox.Show("只能输入数字");
            }
        }

        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            // Self-update check started from the hidden corner panel. WebBlockTask.Do returns the
            // reply directly, so the UI waits for it. Unlike the other replies, this one is parsed
            // without URL decoding.
            string param = "code=check-update-self&type=windows";
            String _homeurl = GlobalVar.weburl_welcomepage;

            WebBlockTask wbt = new WebBlockTask();
            String result = wbt.Do(_homeurl, param);

            if (result != null && result != "")
            {
                JObject rjo = JObject.Parse(result);
                String required_version = rjo["version"].ToString();
                String downapkurl = rjo["apkurl"].ToString();

                gotoUpdater(required_version, downapkurl);
                this.Close();
            }
        }
    }
}
