/*
 * A modal dialog for picking a daily begin and end time. It sends them to the server and, when the
 * reply is exactly "success", keeps them and closes with OK. The caller passes the starting times
 * to the constructor and reads getBeginTime and getEndTime after an OK result. Until a save
 * succeeds, those getters return the field defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using GarraRex.web;

namespace GarraRex.manage
{
    public class OpendoorTimeSet : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Button button_okay;
        private Label label3;
        private Label label4;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label label5;

        /// <summary>
        /// Defaults returned by the getters when no save has succeeded. They are overwritten only
        /// together, with the submitted values.
        /// </summary>
        private string _dinnerbegintime = "00:00";
        private string _dinnerendtime = "23:59";

        ///构造函数
        public OpendoorTimeSet(string begintime,string endtime)
        {
            InitializeComponent();

            dateTimePicker1.Text = begintime;
            dateTimePicker2.Text = endtime;
        }

        public string getBeginTime()
        {
            return _dinnerbegintime;
        }

        public string getEndTime()
        {
            return _dinnerendtime;
        }

        private void button_okay_Click(object sender, EventArgs e)
        {
            // The pickers carry a full date, but only hour and minute are sent, zero-padded, so
            // 9:05 becomes "09:05".
            string begintime = dateTimePicker1.Value.ToString("HH:mm");
            string endtime = dateTimePicker2.Value.ToString("HH:mm");

            string xparam = "code=put-dinner-time&phone=" + GlobalVar._current_phone
                + "&begintime=" + begintime + "&endtime=" + endtime;
            ///提交数据到服务器
            string url = GlobalVar.weburl_dynamicpage;
            WebAsyncTaskDlg dlg = new WebAsyncTaskDlg("正在保存数据，请稍候...");
            dlg.Do(url, xparam);
            string result = dlg.getResult();

            // Any other reply, including null, leaves the fields unchanged and the dialog open
            // after the error box.
            if (result != null && result.CompareTo("success") == 0)
            {
                _dinnerbegintime = begintime;
                _dinnerendtime = endtime;
                DialogResult = DialogResult.OK;
                return;
            }

            MessageBox.Show("保存失败?", "错误");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button_okay = new Button();
            this.label3 = new Label();
            this.label4 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.dateTimePicker2 = new DateTimePicker();
            this.label5 = new Label();
            this.SuspendLayout();
            // 
            // button_okay
            // 
            this.button_okay.BackColor = Color.Black;
            this.button_okay.FlatAppearance.BorderSize = 0;
            this.button_okay.FlatAppearance.MouseOverBackColor = Color.SteelBlue;
            this.button_okay.FlatStyle = FlatStyle.Flat;
            this.button_okay.ForeColor = Color.White;
            this.button_okay.Location = new Point(53, 153);
            this.button_okay.Name = "button_okay";
            this.button_okay.Size = new Size(121, 32);
            this.button_okay.TabIndex = 5;
            this.button_okay.Text = "确定";
            this.button_okay.UseVisualStyleBackColor = false;
            this.button_okay.Click += new EventHandler(this.button_okay_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(29, 21);
            this.label3.Name = "label3";
            this.label3.Size = new Size(89, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "营业开始时间：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(29, 76);
            this.label4.Name = "label4";
            this.label4.Size = new Size(89, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "营业结束时间：";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CustomFormat = "HH:mm";
            this.dateTimePicker1.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker1.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker1.Location = new Point(29, 37);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.ShowUpDown = true;
            this.dateTimePicker1.Size = new Size(171, 23);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CustomFormat = "HH:mm";
            this.dateTimePicker2.Font = new Font("宋体", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.dateTimePicker2.Format = DateTimePickerFormat.Custom;
            this.dateTimePicker2.Location = new Point(29, 91);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.ShowUpDown = true;
            this.dateTimePicker2.Size = new Size(171, 23);
            this.dateTimePicker2.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Red;
            this.label5.Location = new Point(16, 129);
            this.label5.Name = "label5";
            this.label5.Size = new Size(197, 12);
            this.label5.TabIndex = 39;
            this.label5.Text = "如果不营业则开始结束都设成 00:00";
            // 
            // OpendoorTimeSet
            // 
            this.AcceptButton = this.button_okay;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(229, 199);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dateTimePicker2);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.button_okay);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OpendoorTimeSet";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "堂食营业时段设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
