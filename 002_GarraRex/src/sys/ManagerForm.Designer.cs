namespace GarraRex.sys
{
    partial class ManagerForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_food;
        private System.Windows.Forms.Button button_seat;
        private System.Windows.Forms.Button button_zuofa;
        private System.Windows.Forms.Button button_printer;
        private System.Windows.Forms.Button button_staff;
        private System.Windows.Forms.Button button_huiyuan;
        private System.Windows.Forms.Button button_notepad;
        private System.Windows.Forms.Button button_setting;
        private System.Windows.Forms.Button button_cardname;
        private System.Windows.Forms.Button button_password;
        private System.Windows.Forms.Button button_report;
        private System.Windows.Forms.Button button_billquery;
        private System.Windows.Forms.Button button_renew;
        private System.Windows.Forms.Button button_cleardata;
        private System.Windows.Forms.Button button_message;
        private System.Windows.Forms.Button button_quit;
        private System.Windows.Forms.Button button_taochan;
        private System.Windows.Forms.Button button_guqing;
        private System.Windows.Forms.Button button_paytype;
        private System.Windows.Forms.Button button_setmaindevice;
        private System.Windows.Forms.Button button_kuchun;
        private System.Windows.Forms.Button button_scanintrodution;
        private System.Windows.Forms.Button button_peoples;
        private System.Windows.Forms.Button button_shop;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManagerForm));
            this.button_paytype = new System.Windows.Forms.Button();
            this.button_setmaindevice = new System.Windows.Forms.Button();
            this.button_peoples = new System.Windows.Forms.Button();
            this.button_shop = new System.Windows.Forms.Button();
            this.button_quit = new System.Windows.Forms.Button();
            this.button_billquery = new System.Windows.Forms.Button();
            this.button_notepad = new System.Windows.Forms.Button();
            this.button_report = new System.Windows.Forms.Button();
            this.button_huiyuan = new System.Windows.Forms.Button();
            this.button_password = new System.Windows.Forms.Button();
            this.button_staff = new System.Windows.Forms.Button();
            this.button_message = new System.Windows.Forms.Button();
            this.button_kuchun = new System.Windows.Forms.Button();
            this.button_guqing = new System.Windows.Forms.Button();
            this.button_printer = new System.Windows.Forms.Button();
            this.button_cardname = new System.Windows.Forms.Button();
            this.button_zuofa = new System.Windows.Forms.Button();
            this.button_cleardata = new System.Windows.Forms.Button();
            this.button_scanintrodution = new System.Windows.Forms.Button();
            this.button_setting = new System.Windows.Forms.Button();
            this.button_seat = new System.Windows.Forms.Button();
            this.button_renew = new System.Windows.Forms.Button();
            this.button_taochan = new System.Windows.Forms.Button();
            this.button_food = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button_paytype
            // 
            this.button_paytype.BackColor = System.Drawing.Color.Ivory;
            this.button_paytype.FlatAppearance.BorderSize = 0;
            this.button_paytype.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_paytype.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_paytype.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_paytype.ForeColor = System.Drawing.Color.Black;
            this.button_paytype.Image = global::GarraRex.Properties.Resources.paytype2;
            this.button_paytype.Location = new System.Drawing.Point(332, 125);
            this.button_paytype.Name = "button_paytype";
            this.button_paytype.Size = new System.Drawing.Size(91, 96);
            this.button_paytype.TabIndex = 4;
            this.button_paytype.Text = "支付管理";
            this.button_paytype.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_paytype.UseVisualStyleBackColor = false;
            this.button_paytype.Click += new System.EventHandler(this.button_paytype_Click);
            // 
            // button_setmaindevice
            // 
            this.button_setmaindevice.BackColor = System.Drawing.Color.Ivory;
            this.button_setmaindevice.FlatAppearance.BorderSize = 0;
            this.button_setmaindevice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_setmaindevice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_setmaindevice.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_setmaindevice.ForeColor = System.Drawing.Color.Black;
            this.button_setmaindevice.Image = global::GarraRex.Properties.Resources.maindevice_72px;
            this.button_setmaindevice.Location = new System.Drawing.Point(120, 353);
            this.button_setmaindevice.Name = "button_setmaindevice";
            this.button_setmaindevice.Size = new System.Drawing.Size(91, 96);
            this.button_setmaindevice.TabIndex = 4;
            this.button_setmaindevice.Text = "设为主机";
            this.button_setmaindevice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_setmaindevice.UseVisualStyleBackColor = false;
            this.button_setmaindevice.Click += new System.EventHandler(this.button_setmaindevice_Click);
            // 
            // button_peoples
            // 
            this.button_peoples.BackColor = System.Drawing.Color.Ivory;
            this.button_peoples.FlatAppearance.BorderSize = 0;
            this.button_peoples.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_peoples.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_peoples.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_peoples.ForeColor = System.Drawing.Color.Black;
            this.button_peoples.Image = global::GarraRex.Properties.Resources.peoples2;
            this.button_peoples.Location = new System.Drawing.Point(650, 125);
            this.button_peoples.Name = "button_peoples";
            this.button_peoples.Size = new System.Drawing.Size(91, 96);
            this.button_peoples.TabIndex = 4;
            this.button_peoples.Text = "开台必点";
            this.button_peoples.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_peoples.UseVisualStyleBackColor = false;
            this.button_peoples.Click += new System.EventHandler(this.button_peoples_Click);
            // 
            // button_shop
            // 
            this.button_shop.BackColor = System.Drawing.Color.Ivory;
            this.button_shop.FlatAppearance.BorderSize = 0;
            this.button_shop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_shop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_shop.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_shop.ForeColor = System.Drawing.Color.Black;
            this.button_shop.Image = global::GarraRex.Properties.Resources.shop;
            this.button_shop.Location = new System.Drawing.Point(14, 353);
            this.button_shop.Name = "button_shop";
            this.button_shop.Size = new System.Drawing.Size(91, 96);
            this.button_shop.TabIndex = 4;
            this.button_shop.Text = "分店管理";
            this.button_shop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_shop.UseVisualStyleBackColor = false;
            this.button_shop.Click += new System.EventHandler(this.button_shop_Click);
            // 
            // button_quit
            // 
            this.button_quit.BackColor = System.Drawing.Color.Ivory;
            this.button_quit.FlatAppearance.BorderSize = 0;
            this.button_quit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_quit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_quit.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_quit.ForeColor = System.Drawing.Color.Black;
            this.button_quit.Image = global::GarraRex.Properties.Resources.quit72_2;
            this.button_quit.Location = new System.Drawing.Point(226, 353);
            this.button_quit.Name = "button_quit";
            this.button_quit.Size = new System.Drawing.Size(91, 96);
            this.button_quit.TabIndex = 4;
            this.button_quit.Text = "退出登录";
            this.button_quit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_quit.UseVisualStyleBackColor = false;
            this.button_quit.Click += new System.EventHandler(this.button_quit_Click);
            // 
            // button_billquery
            // 
            this.button_billquery.BackColor = System.Drawing.Color.Ivory;
            this.button_billquery.FlatAppearance.BorderSize = 0;
            this.button_billquery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_billquery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_billquery.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_billquery.ForeColor = System.Drawing.Color.Black;
            this.button_billquery.Image = global::GarraRex.Properties.Resources.find_72px;
            this.button_billquery.Location = new System.Drawing.Point(332, 238);
            this.button_billquery.Name = "button_billquery";
            this.button_billquery.Size = new System.Drawing.Size(91, 96);
            this.button_billquery.TabIndex = 4;
            this.button_billquery.Text = "帐单查询";
            this.button_billquery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_billquery.UseVisualStyleBackColor = false;
            this.button_billquery.Click += new System.EventHandler(this.button_billquery_Click);
            // 
            // button_notepad
            // 
            this.button_notepad.BackColor = System.Drawing.Color.Ivory;
            this.button_notepad.FlatAppearance.BorderSize = 0;
            this.button_notepad.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_notepad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_notepad.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_notepad.ForeColor = System.Drawing.Color.Black;
            this.button_notepad.Image = global::GarraRex.Properties.Resources.notepad;
            this.button_notepad.Location = new System.Drawing.Point(226, 125);
            this.button_notepad.Name = "button_notepad";
            this.button_notepad.Size = new System.Drawing.Size(91, 96);
            this.button_notepad.TabIndex = 4;
            this.button_notepad.Text = "记帐本";
            this.button_notepad.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_notepad.UseVisualStyleBackColor = false;
            this.button_notepad.Click += new System.EventHandler(this.button_notepad_Click);
            // 
            // button_report
            // 
            this.button_report.BackColor = System.Drawing.Color.Ivory;
            this.button_report.FlatAppearance.BorderSize = 0;
            this.button_report.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_report.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_report.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_report.ForeColor = System.Drawing.Color.Black;
            this.button_report.Image = global::GarraRex.Properties.Resources.report_72px;
            this.button_report.Location = new System.Drawing.Point(226, 238);
            this.button_report.Name = "button_report";
            this.button_report.Size = new System.Drawing.Size(91, 96);
            this.button_report.TabIndex = 4;
            this.button_report.Text = "销售报表";
            this.button_report.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_report.UseVisualStyleBackColor = false;
            this.button_report.Click += new System.EventHandler(this.button_report_Click);
            // 
            // button_huiyuan
            // 
            this.button_huiyuan.BackColor = System.Drawing.Color.Ivory;
            this.button_huiyuan.FlatAppearance.BorderSize = 0;
            this.button_huiyuan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_huiyuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_huiyuan.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_huiyuan.ForeColor = System.Drawing.Color.Black;
            this.button_huiyuan.Image = global::GarraRex.Properties.Resources.persions;
            this.button_huiyuan.Location = new System.Drawing.Point(120, 125);
            this.button_huiyuan.Name = "button_huiyuan";
            this.button_huiyuan.Size = new System.Drawing.Size(91, 96);
            this.button_huiyuan.TabIndex = 4;
            this.button_huiyuan.Text = "会员";
            this.button_huiyuan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_huiyuan.UseVisualStyleBackColor = false;
            this.button_huiyuan.Click += new System.EventHandler(this.button_huiyuan_Click);
            // 
            // button_password
            // 
            this.button_password.BackColor = System.Drawing.Color.Ivory;
            this.button_password.FlatAppearance.BorderSize = 0;
            this.button_password.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_password.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_password.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_password.ForeColor = System.Drawing.Color.Black;
            this.button_password.Image = global::GarraRex.Properties.Resources.password_72px;
            this.button_password.Location = new System.Drawing.Point(120, 238);
            this.button_password.Name = "button_password";
            this.button_password.Size = new System.Drawing.Size(91, 96);
            this.button_password.TabIndex = 4;
            this.button_password.Text = "密码";
            this.button_password.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_password.UseVisualStyleBackColor = false;
            this.button_password.Click += new System.EventHandler(this.button_password_Click);
            // 
            // button_staff
            // 
            this.button_staff.BackColor = System.Drawing.Color.Ivory;
            this.button_staff.FlatAppearance.BorderSize = 0;
            this.button_staff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_staff.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_staff.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_staff.ForeColor = System.Drawing.Color.Black;
            this.button_staff.Image = global::GarraRex.Properties.Resources.id_card_72px;
            this.button_staff.Location = new System.Drawing.Point(14, 125);
            this.button_staff.Name = "button_staff";
            this.button_staff.Size = new System.Drawing.Size(91, 96);
            this.button_staff.TabIndex = 4;
            this.button_staff.Text = "员工管理";
            this.button_staff.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_staff.UseVisualStyleBackColor = false;
            this.button_staff.Click += new System.EventHandler(this.button_staff_Click);
            // 
            // button_message
            // 
            this.button_message.BackColor = System.Drawing.Color.Ivory;
            this.button_message.FlatAppearance.BorderSize = 0;
            this.button_message.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_message.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_message.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_message.ForeColor = System.Drawing.Color.Black;
            this.button_message.Image = global::GarraRex.Properties.Resources.message_72px;
            this.button_message.Location = new System.Drawing.Point(650, 239);
            this.button_message.Name = "button_message";
            this.button_message.Size = new System.Drawing.Size(91, 96);
            this.button_message.TabIndex = 4;
            this.button_message.Text = "意见反馈";
            this.button_message.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_message.UseVisualStyleBackColor = false;
            this.button_message.Click += new System.EventHandler(this.button_message_Click);
            // 
            // button_kuchun
            // 
            this.button_kuchun.BackColor = System.Drawing.Color.Ivory;
            this.button_kuchun.FlatAppearance.BorderSize = 0;
            this.button_kuchun.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_kuchun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_kuchun.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_kuchun.ForeColor = System.Drawing.Color.Black;
            this.button_kuchun.Image = global::GarraRex.Properties.Resources.stock;
            this.button_kuchun.Location = new System.Drawing.Point(650, 12);
            this.button_kuchun.Name = "button_kuchun";
            this.button_kuchun.Size = new System.Drawing.Size(91, 96);
            this.button_kuchun.TabIndex = 4;
            this.button_kuchun.Text = "库存";
            this.button_kuchun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_kuchun.UseVisualStyleBackColor = false;
            this.button_kuchun.Click += new System.EventHandler(this.button_kuchun_Click);
            // 
            // button_guqing
            // 
            this.button_guqing.BackColor = System.Drawing.Color.Ivory;
            this.button_guqing.FlatAppearance.BorderSize = 0;
            this.button_guqing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_guqing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_guqing.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_guqing.ForeColor = System.Drawing.Color.Black;
            this.button_guqing.Image = global::GarraRex.Properties.Resources.guqing;
            this.button_guqing.Location = new System.Drawing.Point(544, 12);
            this.button_guqing.Name = "button_guqing";
            this.button_guqing.Size = new System.Drawing.Size(91, 96);
            this.button_guqing.TabIndex = 4;
            this.button_guqing.Text = "沽清";
            this.button_guqing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_guqing.UseVisualStyleBackColor = false;
            this.button_guqing.Click += new System.EventHandler(this.button_guqing_Click);
            // 
            // button_printer
            // 
            this.button_printer.BackColor = System.Drawing.Color.Ivory;
            this.button_printer.FlatAppearance.BorderSize = 0;
            this.button_printer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_printer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_printer.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_printer.ForeColor = System.Drawing.Color.Black;
            this.button_printer.Image = global::GarraRex.Properties.Resources.printnote;
            this.button_printer.Location = new System.Drawing.Point(438, 12);
            this.button_printer.Name = "button_printer";
            this.button_printer.Size = new System.Drawing.Size(91, 96);
            this.button_printer.TabIndex = 4;
            this.button_printer.Text = "打印机";
            this.button_printer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_printer.UseVisualStyleBackColor = false;
            this.button_printer.Click += new System.EventHandler(this.button_printer_Click);
            // 
            // button_cardname
            // 
            this.button_cardname.BackColor = System.Drawing.Color.Ivory;
            this.button_cardname.FlatAppearance.BorderSize = 0;
            this.button_cardname.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_cardname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cardname.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_cardname.ForeColor = System.Drawing.Color.Black;
            this.button_cardname.Image = global::GarraRex.Properties.Resources.card_72px;
            this.button_cardname.Location = new System.Drawing.Point(14, 238);
            this.button_cardname.Name = "button_cardname";
            this.button_cardname.Size = new System.Drawing.Size(91, 96);
            this.button_cardname.TabIndex = 4;
            this.button_cardname.Text = "店铺名片";
            this.button_cardname.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_cardname.UseVisualStyleBackColor = false;
            this.button_cardname.Click += new System.EventHandler(this.button_cardname_Click);
            // 
            // button_zuofa
            // 
            this.button_zuofa.BackColor = System.Drawing.Color.Ivory;
            this.button_zuofa.FlatAppearance.BorderSize = 0;
            this.button_zuofa.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_zuofa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zuofa.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_zuofa.ForeColor = System.Drawing.Color.Black;
            this.button_zuofa.Image = global::GarraRex.Properties.Resources.pan_72px;
            this.button_zuofa.Location = new System.Drawing.Point(332, 12);
            this.button_zuofa.Name = "button_zuofa";
            this.button_zuofa.Size = new System.Drawing.Size(91, 96);
            this.button_zuofa.TabIndex = 4;
            this.button_zuofa.Text = "做法口味";
            this.button_zuofa.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_zuofa.UseVisualStyleBackColor = false;
            this.button_zuofa.Click += new System.EventHandler(this.button_zuofa_Click);
            // 
            // button_cleardata
            // 
            this.button_cleardata.BackColor = System.Drawing.Color.Ivory;
            this.button_cleardata.FlatAppearance.BorderSize = 0;
            this.button_cleardata.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_cleardata.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_cleardata.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_cleardata.ForeColor = System.Drawing.Color.Black;
            this.button_cleardata.Image = global::GarraRex.Properties.Resources.delete_file_72px;
            this.button_cleardata.Location = new System.Drawing.Point(544, 239);
            this.button_cleardata.Name = "button_cleardata";
            this.button_cleardata.Size = new System.Drawing.Size(91, 96);
            this.button_cleardata.TabIndex = 4;
            this.button_cleardata.Text = "清除营业数据";
            this.button_cleardata.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_cleardata.UseVisualStyleBackColor = false;
            this.button_cleardata.Click += new System.EventHandler(this.button_cleardata_Click);
            // 
            // button_scanintrodution
            // 
            this.button_scanintrodution.BackColor = System.Drawing.Color.Ivory;
            this.button_scanintrodution.FlatAppearance.BorderSize = 0;
            this.button_scanintrodution.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_scanintrodution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_scanintrodution.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_scanintrodution.ForeColor = System.Drawing.Color.Black;
            this.button_scanintrodution.Image = global::GarraRex.Properties.Resources.qrcode;
            this.button_scanintrodution.Location = new System.Drawing.Point(544, 125);
            this.button_scanintrodution.Name = "button_scanintrodution";
            this.button_scanintrodution.Size = new System.Drawing.Size(91, 96);
            this.button_scanintrodution.TabIndex = 4;
            this.button_scanintrodution.Text = "扫码点餐";
            this.button_scanintrodution.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_scanintrodution.UseVisualStyleBackColor = false;
            this.button_scanintrodution.Click += new System.EventHandler(this.button_scanintrodution_Click);
            // 
            // button_setting
            // 
            this.button_setting.BackColor = System.Drawing.Color.Ivory;
            this.button_setting.FlatAppearance.BorderSize = 0;
            this.button_setting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_setting.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_setting.ForeColor = System.Drawing.Color.Black;
            this.button_setting.Image = global::GarraRex.Properties.Resources.settings_72px;
            this.button_setting.Location = new System.Drawing.Point(438, 125);
            this.button_setting.Name = "button_setting";
            this.button_setting.Size = new System.Drawing.Size(91, 96);
            this.button_setting.TabIndex = 4;
            this.button_setting.Text = "设置";
            this.button_setting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_setting.UseVisualStyleBackColor = false;
            this.button_setting.Click += new System.EventHandler(this.button_setting_Click);
            // 
            // button_seat
            // 
            this.button_seat.BackColor = System.Drawing.Color.Ivory;
            this.button_seat.FlatAppearance.BorderSize = 0;
            this.button_seat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_seat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_seat.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_seat.ForeColor = System.Drawing.Color.Black;
            this.button_seat.Image = global::GarraRex.Properties.Resources.seat_72px;
            this.button_seat.Location = new System.Drawing.Point(226, 12);
            this.button_seat.Name = "button_seat";
            this.button_seat.Size = new System.Drawing.Size(91, 96);
            this.button_seat.TabIndex = 4;
            this.button_seat.Text = "台位";
            this.button_seat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_seat.UseVisualStyleBackColor = false;
            this.button_seat.Click += new System.EventHandler(this.button_seat_Click);
            // 
            // button_renew
            // 
            this.button_renew.BackColor = System.Drawing.Color.Ivory;
            this.button_renew.FlatAppearance.BorderSize = 0;
            this.button_renew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_renew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_renew.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_renew.ForeColor = System.Drawing.Color.Black;
            this.button_renew.Image = global::GarraRex.Properties.Resources.pay_72px;
            this.button_renew.Location = new System.Drawing.Point(438, 238);
            this.button_renew.Name = "button_renew";
            this.button_renew.Size = new System.Drawing.Size(91, 96);
            this.button_renew.TabIndex = 4;
            this.button_renew.Text = "续费";
            this.button_renew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_renew.UseVisualStyleBackColor = false;
            this.button_renew.Click += new System.EventHandler(this.button_renew_Click);
            // 
            // button_taochan
            // 
            this.button_taochan.BackColor = System.Drawing.Color.Ivory;
            this.button_taochan.FlatAppearance.BorderSize = 0;
            this.button_taochan.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_taochan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_taochan.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_taochan.ForeColor = System.Drawing.Color.Black;
            this.button_taochan.Image = global::GarraRex.Properties.Resources.huoguo_72px2;
            this.button_taochan.Location = new System.Drawing.Point(120, 12);
            this.button_taochan.Name = "button_taochan";
            this.button_taochan.Size = new System.Drawing.Size(91, 96);
            this.button_taochan.TabIndex = 4;
            this.button_taochan.Text = "套餐";
            this.button_taochan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_taochan.UseVisualStyleBackColor = false;
            this.button_taochan.Click += new System.EventHandler(this.button_taochan_Click);
            // 
            // button_food
            // 
            this.button_food.BackColor = System.Drawing.Color.Ivory;
            this.button_food.FlatAppearance.BorderSize = 0;
            this.button_food.FlatAppearance.MouseOverBackColor = System.Drawing.Color.CadetBlue;
            this.button_food.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_food.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_food.ForeColor = System.Drawing.Color.Black;
            this.button_food.Image = global::GarraRex.Properties.Resources.food_72px;
            this.button_food.Location = new System.Drawing.Point(14, 12);
            this.button_food.Name = "button_food";
            this.button_food.Size = new System.Drawing.Size(91, 96);
            this.button_food.TabIndex = 4;
            this.button_food.Text = "出品";
            this.button_food.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.button_food.UseVisualStyleBackColor = false;
            this.button_food.Click += new System.EventHandler(this.button_food_Click);
            // 
            // ManagerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 523);
            this.Controls.Add(this.button_paytype);
            this.Controls.Add(this.button_setmaindevice);
            this.Controls.Add(this.button_peoples);
            this.Controls.Add(this.button_shop);
            this.Controls.Add(this.button_quit);
            this.Controls.Add(this.button_billquery);
            this.Controls.Add(this.button_notepad);
            this.Controls.Add(this.button_report);
            this.Controls.Add(this.button_huiyuan);
            this.Controls.Add(this.button_password);
            this.Controls.Add(this.button_staff);
            this.Controls.Add(this.button_message);
            this.Controls.Add(this.button_kuchun);
            this.Controls.Add(this.button_guqing);
            this.Controls.Add(this.button_printer);
            this.Controls.Add(this.button_cardname);
            this.Controls.Add(this.button_zuofa);
            this.Controls.Add(this.button_cleardata);
            this.Controls.Add(this.button_scanintrodution);
            this.Controls.Add(this.button_setting);
            this.Controls.Add(this.button_seat);
            this.Controls.Add(this.button_renew);
            this.Controls.Add(this.button_taochan);
            this.Controls.Add(this.button_food);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManagerForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ManagerForm";
            this.ResumeLayout(false);

        }

        #endregion

    }
}
