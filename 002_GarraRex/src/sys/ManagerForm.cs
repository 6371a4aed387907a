/*
 * Role-based management menu. The constructor uses GlobalVar to title the window by the signed-in
 * role and to gray out and disable buttons the role may not use. Each enabled button opens its own
 * modal dialog. Two handlers end the form by setting DialogResult to OK: quitting the login, and a
 * successful server request to make this machine the main device. Escape closes it instead, so a
 * caller using ShowDialog sees Cancel and can tell a plain close apart from those two outcomes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using GarraRex.util;
using GarraRex.manage;
using GarraRex.hy;
using GarraRex.np;
using GarraRex.web;
using GarraRex.dialog;
using GarraRex.toast;
using GarraRex.shop;


namespace GarraRex.sys
{
    public partial class ManagerForm : Form
    {
        /// <summary>
        /// Runs InitializeComponent first, because every button it greys out or relabels is created
        /// there.
        /// </summary>
        public ManagerForm()
        {
            InitializeComponent();
            // Administrators get the current phone in the title; staff get name and phone,
            // labelled cashier when staff_type is StaffMode.ShouYin and waiter for any other
            // value.
            if (GlobalVar._is_administrator)
            {
                this.Text = "管理员 [" + GlobalVar._current_phone + "]";
            }
            else
            {
                if (GlobalVar.staff_type == StaffMode.ShouYin)
                {
                    this.Text = "收银员 [" + GlobalVar.staff_name + " " + GlobalVar.staff_phone + "]";
                }
                else
                {
                    this.Text = "服务员 [" + GlobalVar.staff_name + " " + GlobalVar.staff_phone + "]";
                }
            }
            //OEM版的处理
            if (GlobalFunc.isOEM())
            {
                // When GlobalFunc.isOEM() is true, the renewal button is disabled for every role,
                // administrators included.
                button_renew.BackColor = Color.DarkGray;
                button_renew.Enabled = false;
            }
            // Non-administrators lose menu, set-meal, table, cooking-style, staff, ledger, report,
            // payment, password, card, data-clearing, required-item and branch buttons. Message,
            // settings, scan-to-order, quit, set-main-device, printer and, outside OEM mode,
            // renewal stay enabled for every role.
            if (!GlobalVar._is_administrator)
            {
                button_food.BackColor = Color.DarkGray;
                button_food.Enabled = false;
                button_taochan.BackColor = Color.Gray;
                button_taochan.Enabled = false;
                button_seat.BackColor = Color.DarkGray;
                button_seat.Enabled = false;
                button_zuofa.BackColor = Color.DarkGray;
                button_zuofa.Enabled = false;

                button_staff.BackColor = Color.DarkGray;
                button_staff.Enabled = false;
                button_notepad.BackColor = Color.DarkGray;
                button_notepad.Enabled = false;
                button_report.BackColor = Color.DarkGray;
                button_report.Enabled = false;
                button_paytype.BackColor = Color.DarkGray;
                button_paytype.Enabled = false;
                button_password.BackColor = Color.DarkGray;
                button_password.Enabled = false;
                button_cardname.BackColor = Color.DarkGray;
                button_cardname.Enabled = false;
                button_cleardata.BackColor = Color.DarkGray;
                button_cleardata.Enabled = false;
                button_peoples.BackColor = Color.DarkGray;
                button_peoples.Enabled = false;

                //服务员还不能
                if (GlobalVar.staff_type != StaffMode.ShouYin)
                { 
                    // Cashiers keep sold-out, stock, member and bill-query access; any other staff
                    // type loses these four too.
                    button_guqing.BackColor = Color.DarkGray;
                    button_guqing.Enabled = false;
                    button_kuchun.BackColor = Color.DarkGray;
                    button_kuchun.Enabled = false;

                    button_huiyuan.BackColor = Color.DarkGray;
                    button_huiyuan.Enabled = false;
                    button_billquery.BackColor = Color.DarkGray;
                    button_billquery.Enabled = false;
                }
                // Branch management is closed to every non-administrator, cashiers included.
                button_shop.BackColor = Color.DarkGray;
                button_shop.Enabled = false;
            }

            //如果这台机器不是主机的话 
            if (!GlobalVar._is_maindevice)
            {
                // On a non-main device the printer button is relabelled as local printer.
                // button_printer_Click checks the same flag, so the label always matches the
                // dialog it opens.
                button_printer.Image = Properties.Resources.printer_72px2;
                button_printer.Text = "本地打印机";
            }
        }
      
        private void button_message_Click(object sender, EventArgs e)
        {
            MessageForm qm = new MessageForm();
            qm.ShowDialog();
        }

        private void button_cardname_Click(object sender, EventArgs e)
        {
            NameCardForm qm = new NameCardForm();
            qm.ShowDialog();
        }

        private void button_password_Click(object sender, EventArgs e)
        {
            ChangePasswordForm qm = new ChangePasswordForm();
            qm.ShowDialog();
        }

        private void button_staff_Click(object sender, EventArgs e)
        {
            WorkersForm qm = new WorkersForm();
            qm.ShowDialog();
        }


        private void button_zuofa_Click(object sender, EventArgs e)
        {
            ZuofaForm qm = new ZuofaForm(false); //不从打印设置中触发
            qm.ShowDialog();
        }

        private void button_cleardata_Click(object sender, EventArgs e)
        {
            ClearDatasForm qm=new ClearDatasForm();
            qm.ShowDialog();
        }

        private void button_renew_Click(object sender, EventArgs e)
        {
            // Renewal is tied to the account phone stored at login, not to a staff member's phone.
            RenewForm qm = new RenewForm(GlobalVar._current_phone);
            qm.ShowDialog();
        }
        

        private void button_notepad_Click(object sender, EventArgs e)
        {
            NotepadForm qm = new NotepadForm();
            qm.ShowDialog();
        }

        private void button_billquery_Click(object sender, EventArgs e)
        {
            QueryBillForm qm = new QueryBillForm();
            qm.ShowDialog();
        }

        private void button_report_Click(object sender, EventArgs e)
        {
            ReportsTongjiForm qm = new ReportsTongjiForm();
            qm.ShowDialog();
        }

        private void button_huiyuan_Click(object sender, EventArgs e)
        {
            HuiyuanForm qm = new HuiyuanForm(false);
            qm.ShowDialog();
        }

        private void button_seat_Click(object sender, EventArgs e)
        {
            SeatsManage qm = new SeatsManage();
            qm.ShowDialog();
        }

        private void button_food_Click(object sender, EventArgs e)
        {
            FoodsManage qm = new FoodsManage();
            qm.ShowDialog();
        }

        private void button_printer_Click(object sender, EventArgs e)
        {
            // A main device manages the shared printers. Any other device can only configure its
            // own local printing.
            if (GlobalVar._is_maindevice)
            {
                PrintersManage qm = new PrintersManage();
                qm.ShowDialog();
            }
            else
            {
                LocalPrintForm qm = new LocalPrintForm();
                qm.ShowDialog();
            }
        }

        /// <summary>
        /// Nothing changes unless the user confirms with OK. Cancel leaves the saved login and the
        /// form as they are.
        /// </summary>
        private void button_quit_Click(object sender, EventArgs e)
        {
            MessageBoxButtons mbb = MessageBoxButtons.OKCancel;
            DialogResult dr = MessageBox.Show("退出后可以登录其它帐号！\n\n是否退出？", "云食", mbb, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                //登出了的话 那登录页面应该不要自动登录了
                RegistryWork.putdata("last_login_user",""); 
                RegistryWork.putdata("last_login_pass",""); 
                RegistryWork.putdata("last_modifiedtime_innxml", ""); 
                // Setting DialogResult closes a modal form and hands OK to the caller. This is how
                // the caller learns the user logged out rather than simply closed the menu.
                DialogResult=DialogResult.OK;
            }
        }


   
        private void button_onepos_Click(object sender, EventArgs e)
        {
            ShowOnePosActivity qm = new ShowOnePosActivity();
            qm.ShowDialog();
        }

        private void button_setting_Click(object sender, EventArgs e)
        {
            SettingForm qm = new SettingForm();
            qm.ShowDialog();
        }

        private void button_scanintrodution_Click(object sender, EventArgs e)
        {
            ScanIntroduceActivity qm = new ScanIntroduceActivity();
            qm.ShowDialog();
        }

        private void button_taochan_Click(object sender, EventArgs e)
        {
            TaochanManage qm = new TaochanManage();
            qm.ShowDialog();
        }
 

        private void button_guqing_Click(object sender, EventArgs e)
        {
            GuqingForm qm = new GuqingForm();
            qm.ShowDialog();
        }

        private void button_kuchun_Click(object sender, EventArgs e)
        {
            KuchunForm qm = new KuchunForm();
            qm.ShowDialog();
        }

        private void button_paytype_Click(object sender, EventArgs e)
        {
            PosPayType qm = new PosPayType();
            qm.ShowDialog();
        }

        /// <summary>
        /// Escape is handled here so it works whichever button has focus. Returning true stops the
        /// key from being processed further after Close.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void button_setmaindevice_Click(object sender, EventArgs e)
        {
            // A device that is already main cannot switch again, so the handler returns before any
            // prompt or server call.
            if (GlobalVar._is_maindevice)
            {
                MessageBox.Show("本机已经是主机了，不能切换", "云食", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MessageBoxButtons mbb = MessageBoxButtons.OKCancel;
            DialogResult dr = MessageBox.Show("将本机设为主机，本机将具备打印机管理功能。打印任务将在本机上完成，请确保打印机与本机的连接！\n设为主机后，其它设备将被迫退出主机状态。\n\n是否设为主机？", "设为主机", mbb, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                //要求重新登录一次 
                PassForm pf = new PassForm("设为主机需要验证权限", "请输入管理员登录密码");
                // The administrator password is asked for again here, even though a user is
                // already signed in.
                if (System.Windows.Forms.DialogResult.OK == pf.ShowDialog())
                {
                    string _password = pf.getPassword();

                    // The device name and password go through Uri.EscapeDataString because they
                    // can hold spaces or symbols that would break the form-encoded parameters. For
                    // example, a name of "Front Desk" is sent as "Front%20Desk". The phone and the
                    // "windows-" prefixed installation id are appended as they are.
                    string devicename = OsHelper.getDeviceName();
                    string alideviceid = "windows-" + InstallationUtils.Id();

                    string param = "code=setmaindevice&phone=" + GlobalVar._current_phone + "&devicename=" + Uri.EscapeDataString(devicename) + "&alideviceid=" + alideviceid + "&password=" + Uri.EscapeDataString(_password);
                    string url = GlobalVar.weburl_connectpermission;
                    WebAsyncTaskDlg taskdlg = new WebAsyncTaskDlg("正在设为主机，请稍候...");
                    // The result is read only after Do returns.
                    taskdlg.Do(url, param);
                    String result = taskdlg.getResult();
                    // The reply is matched against two exact strings. "success" closes this form
                    // with OK. "errorpassword" shows a password toast for 1700 ms, and any other
                    // reply shows a generic server-failure toast.
                    if (result.CompareTo("success") == 0)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else if (result.CompareTo("errorpassword") == 0)
                    {
                        new miniToast().popUp("密码验证失败?", 1700);
                    }
                    else
                    {
                        new miniToast().popUp("请求服务器失败?", 1700);
                    }
                }
              
            }

        }

        /// <summary>
        /// Opens the dialog for items that must be ordered when a table is opened, as the button
        /// label shows.
        /// </summary>
        private void button_peoples_Click(object sender, EventArgs e)
        {
            PeopleMuster pm = new PeopleMuster();
            pm.ShowDialog();
        }

        /// <summary>
        /// Branch management opens as a modal dialog. The constructor disables its button for every
        /// non-administrator.
        /// </summary>
        private void button_shop_Click(object sender, EventArgs e)
        {

            ShopsForm pm = new ShopsForm();
            pm.ShowDialog();
        }


       
    }
}
