/*
 * Lets a manager view and change the staff operation permissions tied to the current phone through
 * form-encoded posts to one web endpoint. When the form is shown, GetPosPowerTask asks for the
 * powers with code get-pos-power and ticks each checkbox whose value is "1"; the save button posts
 * every box as "1" or "0" with code put-pos-power. Both requests run behind a waiting dialog and
 * read its result as a string.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using GarraRex.web;
using GarraRex.toast;
using System.Web;
using Newtonsoft.Json.Converters;

namespace GarraRex.manage
{
    public partial class PowersForm : Form
    {
        public PowersForm()
        {
            InitializeComponent();
        }

        private void PowersForm_Shown(object sender, EventArgs e)
        {
            // Loaded once shown, so that a failed load can close the form.
            GetPosPowerTask();
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            //请求保存数据
            //弹出提示等待的窗口，因为网络请求可能很慢，所以需要等待的提示
            string param = "code=put-pos-power"
                            + "&phone=" + GlobalVar._current_phone
                            + "&canpaycash=" + (checkBox_paycash.Checked == true? "1":"0")
                            + "&canpayhuiyuan=" + (checkBox_payhuiyuan.Checked == true ? "1" : "0")
                            + "&canpaywxqrcode=" + (checkBox_payweixin.Checked == true ? "1" : "0")
                            + "&canquitfood=" + (checkBox_updatefood.Checked == true ? "1" : "0")
                            + "&canclosebill=" + (checkBox_closebill.Checked == true ? "1" : "0")
                            + "&canchangeseat=" + (checkBox_exchangeseat.Checked == true ? "1" : "0")
                            + "&cancollipseseat=" + (checkBox_collipseseat.Checked == true ? "1" : "0")
                        ;
            string posturl = GlobalVar.weburl_dynamicpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(posturl, param);
            string strHtml = dlg.getResult();
            // Only the exact reply "success" closes the form; any other reply, including null,
            // keeps it open so the choices are not lost.
            if (strHtml != null && strHtml.CompareTo("success") == 0)
            {
                new Notification("保存成功!", 1700);
                this.Close();
            }
            else
            {
                MessageBox.Show("保存数据失败?", "错误");
            }
        }

        private void GetPosPowerTask()
        {
            string param = "code=get-pos-power"
                            + "&phone=" + GlobalVar._current_phone;
            string posturl = GlobalVar.weburl_dynamicpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在获取数据，请稍候...");
            dlg.Do(posturl, param);
            string strHtml = dlg.getResult();
            // A reply that is empty, not JSON or without powers shows the error and closes the dialog.
            JObject powers = null;
            // A missing "powers" key gives null, and a "powers" value that is not an object throws
            // on the cast and is caught, so both reach the else branch.
            try { powers = (JObject)JObject.Parse(strHtml)["powers"]; } catch { }
            if (powers != null)
            {
                // canpayhuiyuan is the only field checked for presence; when absent it stays empty
                // and its box ends up unticked.
                string canpaycash = powers["canpaycash"].ToString();
                string canpayhuiyuan = "";
                if(powers["canpayhuiyuan"] != null){
                    canpayhuiyuan = powers["canpayhuiyuan"].ToString();
                }
                string canpaywxqrcode = powers["canpaywxqrcode"].ToString();
                string canquitfood = powers["canquitfood"].ToString();
                string canclosebill = powers["canclosebill"].ToString();
                string canchangeseat = powers["canchangeseat"].ToString();
                string cancollipseseat = powers["cancollipseseat"].ToString();

                // Only the exact string "1" ticks a box; values such as "0", "true" or an empty
                // string leave it clear.
                this.checkBox_paycash.Checked = canpaycash.CompareTo("1")==0? true : false ;
                this.checkBox_payhuiyuan.Checked = canpayhuiyuan.CompareTo("1") == 0 ? true : false;
                this.checkBox_payweixin.Checked = canpaywxqrcode.CompareTo("1") == 0 ? true : false;
                this.checkBox_closebill.Checked = canclosebill.CompareTo("1") == 0 ? true : false;
                this.checkBox_updatefood.Checked = canquitfood.CompareTo("1") == 0 ? true : false;
                this.checkBox_exchangeseat.Checked = canchangeseat.CompareTo("1") == 0 ? true : false;
                this.checkBox_collipseseat.Checked = cancollipseseat.CompareTo("1") == 0 ? true : false;
            }
            else
            {
                MessageBox.Show(strHtml, "错误");
                this.Close();
            }
        }
    }
}
