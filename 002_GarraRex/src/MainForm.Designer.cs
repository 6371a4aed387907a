namespace GarraRex
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panel_seatview = new System.Windows.Forms.Panel();
            this.panel_orderview = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.flowLayoutPanel_seats = new System.Windows.Forms.FlowLayoutPanel();
            this.label_seathint = new System.Windows.Forms.Label();
            this.panel_left = new System.Windows.Forms.Panel();
            this.listBox_floor = new GarraRex.sys.DoubleBufferListBox();
            this.flowLayoutPanel_virtual = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_menu = new System.Windows.Forms.Panel();
            this.panel_checkout = new System.Windows.Forms.Panel();
            this.panel_bill = new System.Windows.Forms.Panel();
            this.pageFoodPanel = new GarraRex.controls.PageFoodPanel();
            this.flowLayoutPanel_ftype = new System.Windows.Forms.FlowLayoutPanel();
            this.panel_search = new System.Windows.Forms.Panel();
            this.listView_choose = new GarraRex.sys.DoubleBufferListView();
            this.label_seatinfo = new System.Windows.Forms.Label();
            this.panel_paihao = new System.Windows.Forms.Panel();
            this.panel_waimai = new System.Windows.Forms.Panel();
            this.panel_linebuttons = new System.Windows.Forms.Panel();
            this.label_total = new System.Windows.Forms.Label();
            this.panel_billbuttons = new System.Windows.Forms.Panel();
            this.label_title = new System.Windows.Forms.Label();
            this.button_manager = new System.Windows.Forms.Button();
            this.label_c0 = new System.Windows.Forms.Label();
            this.label_foodmoney = new System.Windows.Forms.Label();
            this.label_c1 = new System.Windows.Forms.Label();
            this.label_servicemoney = new System.Windows.Forms.Label();
            this.label_c2 = new System.Windows.Forms.Label();
            this.label_wmfee = new System.Windows.Forms.Label();
            this.label_c3 = new System.Windows.Forms.Label();
            this.textBox_zhekou = new System.Windows.Forms.TextBox();
            this.label_c4 = new System.Windows.Forms.Label();
            this.textBox_youhui = new System.Windows.Forms.TextBox();
            this.checkBox_moling = new System.Windows.Forms.CheckBox();
            this.label_c5 = new System.Windows.Forms.Label();
            this.label_huiyuan = new System.Windows.Forms.Label();
            this.button_huiyuan = new System.Windows.Forms.Button();
            this.label_c6 = new System.Windows.Forms.Label();
            this.label_paymoney = new System.Windows.Forms.Label();
            this.label_c7 = new System.Windows.Forms.Label();
            this.textBox_realpay = new System.Windows.Forms.TextBox();
            this.label_change = new System.Windows.Forms.Label();
            this.button_paycash = new System.Windows.Forms.Button();
            this.button_payscan = new System.Windows.Forms.Button();
            this.button_payhuiyuan = new System.Windows.Forms.Button();
            this.button_paycomb = new System.Windows.Forms.Button();
            this.flowLayoutPanel_paytypes = new System.Windows.Forms.FlowLayoutPanel();
            this.button_prebill = new System.Windows.Forms.Button();
            this.button_paycancel = new System.Windows.Forms.Button();
            this.button_add = new System.Windows.Forms.Button();
            this.button_sub = new System.Windows.Forms.Button();
            this.button_zuofa = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            this.button_quitfood = new System.Windows.Forms.Button();
            this.button_submit = new System.Windows.Forms.Button();
            this.button_changeseat = new System.Windows.Forms.Button();
            this.button_closebill = new System.Windows.Forms.Button();
            this.button_checkout = new System.Windows.Forms.Button();
            this.button_back = new System.Windows.Forms.Button();
            this.label_paihao = new System.Windows.Forms.Label();
            this.textBox_paihao = new System.Windows.Forms.TextBox();
            this.label_wmname = new System.Windows.Forms.Label();
            this.textBox_wmname = new System.Windows.Forms.TextBox();
            this.label_wmphone = new System.Windows.Forms.Label();
            this.textBox_wmphone = new System.Windows.Forms.TextBox();
            this.label_wmaddress = new System.Windows.Forms.Label();
            this.textBox_wmaddress = new System.Windows.Forms.TextBox();
            this.label_wmtime = new System.Windows.Forms.Label();
            this.textBox_wmtime = new System.Windows.Forms.TextBox();
            this.label_search = new System.Windows.Forms.Label();
            this.textBox_search = new System.Windows.Forms.TextBox();
            this.columnHeader_name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_count = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_price = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_state = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip_zuofa = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SuspendLayout();
            // 
            // panel_seatview
            // 
            this.panel_seatview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_seatview.Size = new System.Drawing.Size(1280, 712);
            this.panel_seatview.Name = "panel_seatview";
            this.panel_seatview.Controls.Add(this.flowLayoutPanel_seats);
            this.panel_seatview.Controls.Add(this.label_seathint);
            this.panel_seatview.Controls.Add(this.panel_left);
            // 
            // panel_orderview
            // 
            this.panel_orderview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_orderview.Size = new System.Drawing.Size(1280, 712);
            this.panel_orderview.Name = "panel_orderview";
            this.panel_orderview.Controls.Add(this.panel_menu);
            this.panel_orderview.Controls.Add(this.panel_checkout);
            this.panel_orderview.Controls.Add(this.panel_bill);
            this.panel_orderview.Visible = false;
            // 
            // panel_top
            // 
            this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_top.Size = new System.Drawing.Size(1280, 48);
            this.panel_top.Name = "panel_top";
            this.panel_top.Controls.Add(this.label_title);
            this.panel_top.Controls.Add(this.button_manager);
            this.panel_top.BackColor = System.Drawing.Color.SteelBlue;
            // 
            // flowLayoutPanel_seats
            // 
            this.flowLayoutPanel_seats.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel_seats.Size = new System.Drawing.Size(1056, 680);
            this.flowLayoutPanel_seats.Name = "flowLayoutPanel_seats";
            this.flowLayoutPanel_seats.AutoScroll = true;
            // 
            // label_seathint
            // 
            this.label_seathint.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_seathint.Size = new System.Drawing.Size(1056, 32);
            this.label_seathint.Name = "label_seathint";
            this.label_seathint.Visible = false;
            this.label_seathint.Text = "请选择要换到的空闲台位（点原台位取消）";
            this.label_seathint.BackColor = System.Drawing.Color.DarkRed;
            this.label_seathint.ForeColor = System.Drawing.Color.White;
            this.label_seathint.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_seathint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel_left
            // 
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Size = new System.Drawing.Size(224, 712);
            this.panel_left.Name = "panel_left";
            this.panel_left.Controls.Add(this.listBox_floor);
            this.panel_left.Controls.Add(this.flowLayoutPanel_virtual);
            // 
            // listBox_floor
            // 
            this.listBox_floor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox_floor.Size = new System.Drawing.Size(224, 596);
            this.listBox_floor.Name = "listBox_floor";
            this.listBox_floor.OnChoose += new GarraRex.sys.DoubleBufferListBox.sigChooseHandle(this.listBox_floor_OnChoose);
            // 
            // flowLayoutPanel_virtual
            // 
            this.flowLayoutPanel_virtual.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_virtual.Size = new System.Drawing.Size(224, 116);
            this.flowLayoutPanel_virtual.Name = "flowLayoutPanel_virtual";
            this.flowLayoutPanel_virtual.AutoSize = true;
            // 
            // panel_menu
            // 
            this.panel_menu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_menu.Size = new System.Drawing.Size(840, 712);
            this.panel_menu.Name = "panel_menu";
            this.panel_menu.Controls.Add(this.pageFoodPanel);
            this.panel_menu.Controls.Add(this.flowLayoutPanel_ftype);
            this.panel_menu.Controls.Add(this.panel_search);
            // 
            // panel_checkout
            // 
            this.panel_checkout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_checkout.Size = new System.Drawing.Size(840, 712);
            this.panel_checkout.Name = "panel_checkout";
            this.panel_checkout.Controls.Add(this.label_c0);
            this.panel_checkout.Controls.Add(this.label_foodmoney);
            this.panel_checkout.Controls.Add(this.label_c1);
            this.panel_checkout.Controls.Add(this.label_servicemoney);
            this.panel_checkout.Controls.Add(this.label_c2);
            this.panel_checkout.Controls.Add(this.label_wmfee);
            this.panel_checkout.Controls.Add(this.label_c3);
            this.panel_checkout.Controls.Add(this.textBox_zhekou);
            this.panel_checkout.Controls.Add(this.label_c4);
            this.panel_checkout.Controls.Add(this.textBox_youhui);
            this.panel_checkout.Controls.Add(this.checkBox_moling);
            this.panel_checkout.Controls.Add(this.label_c5);
            this.panel_checkout.Controls.Add(this.label_huiyuan);
            this.panel_checkout.Controls.Add(this.button_huiyuan);
            this.panel_checkout.Controls.Add(this.label_c6);
            this.panel_checkout.Controls.Add(this.label_paymoney);
            this.panel_checkout.Controls.Add(this.label_c7);
            this.panel_checkout.Controls.Add(this.textBox_realpay);
            this.panel_checkout.Controls.Add(this.label_change);
            this.panel_checkout.Controls.Add(this.button_paycash);
            this.panel_checkout.Controls.Add(this.button_payscan);
            this.panel_checkout.Controls.Add(this.button_payhuiyuan);
            this.panel_checkout.Controls.Add(this.button_paycomb);
            this.panel_checkout.Controls.Add(this.flowLayoutPanel_paytypes);
            this.panel_checkout.Controls.Add(this.button_prebill);
            this.panel_checkout.Controls.Add(this.button_paycancel);
            this.panel_checkout.Visible = false;
            this.panel_checkout.BackColor = System.Drawing.Color.White;
            // 
            // panel_bill
            // 
            this.panel_bill.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_bill.Size = new System.Drawing.Size(440, 712);
            this.panel_bill.Name = "panel_bill";
            this.panel_bill.Controls.Add(this.listView_choose);
            this.panel_bill.Controls.Add(this.label_seatinfo);
            this.panel_bill.Controls.Add(this.panel_paihao);
            this.panel_bill.Controls.Add(this.panel_waimai);
            this.panel_bill.Controls.Add(this.panel_linebuttons);
            this.panel_bill.Controls.Add(this.label_total);
            this.panel_bill.Controls.Add(this.panel_billbuttons);
            this.panel_bill.BackColor = System.Drawing.Color.WhiteSmoke;
            // 
            // pageFoodPanel
            // 
            this.pageFoodPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageFoodPanel.Size = new System.Drawing.Size(840, 584);
            this.pageFoodPanel.Name = "pageFoodPanel";
            this.pageFoodPanel.AutoSize = false;
            // 
            // flowLayoutPanel_ftype
            // 
            this.flowLayoutPanel_ftype.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel_ftype.Size = new System.Drawing.Size(840, 92);
            this.flowLayoutPanel_ftype.Name = "flowLayoutPanel_ftype";
            this.flowLayoutPanel_ftype.AutoScroll = true;
            // 
            // panel_search
            // 
            this.panel_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_search.Size = new System.Drawing.Size(840, 36);
            this.panel_search.Name = "panel_search";
            this.panel_search.Controls.Add(this.label_search);
            this.panel_search.Controls.Add(this.textBox_search);
            // 
            // listView_choose
            // 
            this.listView_choose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_choose.Size = new System.Drawing.Size(440, 424);
            this.listView_choose.Name = "listView_choose";
            this.listView_choose.View = System.Windows.Forms.View.Details;
            this.listView_choose.FullRowSelect = true;
            this.listView_choose.HideSelection = false;
            this.listView_choose.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_name, this.columnHeader_count, this.columnHeader_price, this.columnHeader_state });
            // 
            // label_seatinfo
            // 
            this.label_seatinfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_seatinfo.Size = new System.Drawing.Size(440, 40);
            this.label_seatinfo.Name = "label_seatinfo";
            this.label_seatinfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_seatinfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_seatinfo.BackColor = System.Drawing.Color.DarkSlateGray;
            this.label_seatinfo.ForeColor = System.Drawing.Color.White;
            // 
            // panel_paihao
            // 
            this.panel_paihao.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_paihao.Size = new System.Drawing.Size(440, 34);
            this.panel_paihao.Name = "panel_paihao";
            this.panel_paihao.Controls.Add(this.label_paihao);
            this.panel_paihao.Controls.Add(this.textBox_paihao);
            this.panel_paihao.Visible = false;
            // 
            // panel_waimai
            // 
            this.panel_waimai.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_waimai.Size = new System.Drawing.Size(440, 96);
            this.panel_waimai.Name = "panel_waimai";
            this.panel_waimai.Controls.Add(this.label_wmname);
            this.panel_waimai.Controls.Add(this.textBox_wmname);
            this.panel_waimai.Controls.Add(this.label_wmphone);
            this.panel_waimai.Controls.Add(this.textBox_wmphone);
            this.panel_waimai.Controls.Add(this.label_wmaddress);
            this.panel_waimai.Controls.Add(this.textBox_wmaddress);
            this.panel_waimai.Controls.Add(this.label_wmtime);
            this.panel_waimai.Controls.Add(this.textBox_wmtime);
            this.panel_waimai.Visible = false;
            // 
            // panel_linebuttons
            // 
            this.panel_linebuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_linebuttons.Size = new System.Drawing.Size(440, 40);
            this.panel_linebuttons.Name = "panel_linebuttons";
            this.panel_linebuttons.Controls.Add(this.button_add);
            this.panel_linebuttons.Controls.Add(this.button_sub);
            this.panel_linebuttons.Controls.Add(this.button_zuofa);
            this.panel_linebuttons.Controls.Add(this.button_delete);
            this.panel_linebuttons.Controls.Add(this.button_quitfood);
            // 
            // label_total
            // 
            this.label_total.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label_total.Size = new System.Drawing.Size(440, 32);
            this.label_total.Name = "label_total";
            this.label_total.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_total.ForeColor = System.Drawing.Color.DarkRed;
            this.label_total.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_billbuttons
            // 
            this.panel_billbuttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_billbuttons.Size = new System.Drawing.Size(440, 46);
            this.panel_billbuttons.Name = "panel_billbuttons";
            this.panel_billbuttons.Controls.Add(this.button_submit);
            this.panel_billbuttons.Controls.Add(this.button_changeseat);
            this.panel_billbuttons.Controls.Add(this.button_closebill);
            this.panel_billbuttons.Controls.Add(this.button_checkout);
            this.panel_billbuttons.Controls.Add(this.button_back);
            // 
            // label_title
            // 
            this.label_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_title.Size = new System.Drawing.Size(1180, 48);
            this.label_title.Name = "label_title";
            this.label_title.ForeColor = System.Drawing.Color.White;
            this.label_title.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold);
            this.label_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_title.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            // 
            // button_manager
            // 
            this.button_manager.Dock = System.Windows.Forms.DockStyle.Right;
            this.button_manager.Size = new System.Drawing.Size(100, 48);
            this.button_manager.Name = "button_manager";
            this.button_manager.Text = "后台";
            this.button_manager.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_manager.FlatAppearance.BorderSize = 0;
            this.button_manager.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.button_manager.ForeColor = System.Drawing.Color.White;
            this.button_manager.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button_manager.Click += new System.EventHandler(this.button_manager_Click);
            this.label_c0.Location = new System.Drawing.Point(20, 20);
            this.label_c0.Size = new System.Drawing.Size(120, 24);
            this.label_c0.Name = "label_c0";
            this.label_c0.Text = "出品合计：";
            this.label_c0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c0.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_foodmoney.Location = new System.Drawing.Point(140, 20);
            this.label_foodmoney.Size = new System.Drawing.Size(300, 24);
            this.label_foodmoney.Name = "label_foodmoney";
            this.label_foodmoney.Text = "0";
            this.label_foodmoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_foodmoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_c1.Location = new System.Drawing.Point(20, 60);
            this.label_c1.Size = new System.Drawing.Size(120, 24);
            this.label_c1.Name = "label_c1";
            this.label_c1.Text = "服务费：";
            this.label_c1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_servicemoney.Location = new System.Drawing.Point(140, 60);
            this.label_servicemoney.Size = new System.Drawing.Size(300, 24);
            this.label_servicemoney.Name = "label_servicemoney";
            this.label_servicemoney.Text = "0";
            this.label_servicemoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_servicemoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_c2.Location = new System.Drawing.Point(20, 100);
            this.label_c2.Size = new System.Drawing.Size(120, 24);
            this.label_c2.Name = "label_c2";
            this.label_c2.Text = "打包/配送费：";
            this.label_c2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_wmfee.Location = new System.Drawing.Point(140, 100);
            this.label_wmfee.Size = new System.Drawing.Size(300, 24);
            this.label_wmfee.Name = "label_wmfee";
            this.label_wmfee.Text = "0";
            this.label_wmfee.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_wmfee.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_c3.Location = new System.Drawing.Point(20, 140);
            this.label_c3.Size = new System.Drawing.Size(120, 24);
            this.label_c3.Name = "label_c3";
            this.label_c3.Text = "折扣率(%)：";
            this.label_c3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.textBox_zhekou.Location = new System.Drawing.Point(140, 137);
            this.textBox_zhekou.Size = new System.Drawing.Size(80, 24);
            this.textBox_zhekou.Name = "textBox_zhekou";
            this.textBox_zhekou.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox_zhekou.TextChanged += new System.EventHandler(this.payInput_Changed);
            this.label_c4.Location = new System.Drawing.Point(20, 180);
            this.label_c4.Size = new System.Drawing.Size(120, 24);
            this.label_c4.Name = "label_c4";
            this.label_c4.Text = "优惠金额：";
            this.label_c4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.textBox_youhui.Location = new System.Drawing.Point(140, 177);
            this.textBox_youhui.Size = new System.Drawing.Size(80, 24);
            this.textBox_youhui.Name = "textBox_youhui";
            this.textBox_youhui.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox_youhui.TextChanged += new System.EventHandler(this.payInput_Changed);
            this.checkBox_moling.Location = new System.Drawing.Point(250, 177);
            this.checkBox_moling.Size = new System.Drawing.Size(80, 24);
            this.checkBox_moling.Name = "checkBox_moling";
            this.checkBox_moling.Text = "抹零";
            this.checkBox_moling.Font = new System.Drawing.Font("宋体", 12F);
            this.checkBox_moling.CheckedChanged += new System.EventHandler(this.payInput_Changed);
            this.label_c5.Location = new System.Drawing.Point(20, 220);
            this.label_c5.Size = new System.Drawing.Size(120, 24);
            this.label_c5.Name = "label_c5";
            this.label_c5.Text = "会员：";
            this.label_c5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c5.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_huiyuan.Location = new System.Drawing.Point(140, 220);
            this.label_huiyuan.Size = new System.Drawing.Size(320, 24);
            this.label_huiyuan.Name = "label_huiyuan";
            this.label_huiyuan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_huiyuan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button_huiyuan.Location = new System.Drawing.Point(470, 212);
            this.button_huiyuan.Size = new System.Drawing.Size(110, 34);
            this.button_huiyuan.Name = "button_huiyuan";
            this.button_huiyuan.Text = "选择会员";
            this.button_huiyuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_huiyuan.FlatAppearance.BorderSize = 0;
            this.button_huiyuan.BackColor = System.Drawing.Color.SteelBlue;
            this.button_huiyuan.ForeColor = System.Drawing.Color.White;
            this.button_huiyuan.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_huiyuan.Click += new System.EventHandler(this.button_huiyuan_Click);
            this.label_c6.Location = new System.Drawing.Point(20, 276);
            this.label_c6.Size = new System.Drawing.Size(120, 24);
            this.label_c6.Name = "label_c6";
            this.label_c6.Text = "应付金额：";
            this.label_c6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c6.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label_paymoney.Location = new System.Drawing.Point(140, 270);
            this.label_paymoney.Size = new System.Drawing.Size(300, 36);
            this.label_paymoney.Name = "label_paymoney";
            this.label_paymoney.Text = "0";
            this.label_paymoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_paymoney.ForeColor = System.Drawing.Color.Red;
            this.label_paymoney.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.label_c7.Location = new System.Drawing.Point(20, 326);
            this.label_c7.Size = new System.Drawing.Size(120, 24);
            this.label_c7.Name = "label_c7";
            this.label_c7.Text = "实收金额：";
            this.label_c7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_c7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.textBox_realpay.Location = new System.Drawing.Point(140, 323);
            this.textBox_realpay.Size = new System.Drawing.Size(120, 24);
            this.textBox_realpay.Name = "textBox_realpay";
            this.textBox_realpay.Font = new System.Drawing.Font("宋体", 12F);
            this.textBox_realpay.TextChanged += new System.EventHandler(this.payInput_Changed);
            this.label_change.Location = new System.Drawing.Point(290, 326);
            this.label_change.Size = new System.Drawing.Size(200, 24);
            this.label_change.Name = "label_change";
            this.label_change.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_change.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.button_paycash.Location = new System.Drawing.Point(20, 376);
            this.button_paycash.Size = new System.Drawing.Size(130, 48);
            this.button_paycash.Name = "button_paycash";
            this.button_paycash.Text = "现金支付";
            this.button_paycash.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_paycash.FlatAppearance.BorderSize = 0;
            this.button_paycash.BackColor = System.Drawing.Color.DarkRed;
            this.button_paycash.ForeColor = System.Drawing.Color.White;
            this.button_paycash.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_paycash.Click += new System.EventHandler(this.button_paycash_Click);
            this.button_payscan.Location = new System.Drawing.Point(160, 376);
            this.button_payscan.Size = new System.Drawing.Size(130, 48);
            this.button_payscan.Name = "button_payscan";
            this.button_payscan.Text = "扫码支付";
            this.button_payscan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_payscan.FlatAppearance.BorderSize = 0;
            this.button_payscan.BackColor = System.Drawing.Color.DarkRed;
            this.button_payscan.ForeColor = System.Drawing.Color.White;
            this.button_payscan.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_payscan.Click += new System.EventHandler(this.button_payscan_Click);
            this.button_payhuiyuan.Location = new System.Drawing.Point(300, 376);
            this.button_payhuiyuan.Size = new System.Drawing.Size(130, 48);
            this.button_payhuiyuan.Name = "button_payhuiyuan";
            this.button_payhuiyuan.Text = "会员余额支付";
            this.button_payhuiyuan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_payhuiyuan.FlatAppearance.BorderSize = 0;
            this.button_payhuiyuan.BackColor = System.Drawing.Color.DarkRed;
            this.button_payhuiyuan.ForeColor = System.Drawing.Color.White;
            this.button_payhuiyuan.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_payhuiyuan.Click += new System.EventHandler(this.button_payhuiyuan_Click);
            this.button_paycomb.Location = new System.Drawing.Point(440, 376);
            this.button_paycomb.Size = new System.Drawing.Size(130, 48);
            this.button_paycomb.Name = "button_paycomb";
            this.button_paycomb.Text = "组合支付";
            this.button_paycomb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_paycomb.FlatAppearance.BorderSize = 0;
            this.button_paycomb.BackColor = System.Drawing.Color.DarkRed;
            this.button_paycomb.ForeColor = System.Drawing.Color.White;
            this.button_paycomb.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_paycomb.Click += new System.EventHandler(this.button_paycomb_Click);
            this.flowLayoutPanel_paytypes.Location = new System.Drawing.Point(20, 436);
            this.flowLayoutPanel_paytypes.Size = new System.Drawing.Size(560, 110);
            this.flowLayoutPanel_paytypes.Name = "flowLayoutPanel_paytypes";
            this.button_prebill.Location = new System.Drawing.Point(20, 556);
            this.button_prebill.Size = new System.Drawing.Size(130, 40);
            this.button_prebill.Name = "button_prebill";
            this.button_prebill.Text = "预结单";
            this.button_prebill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_prebill.FlatAppearance.BorderSize = 0;
            this.button_prebill.BackColor = System.Drawing.Color.SteelBlue;
            this.button_prebill.ForeColor = System.Drawing.Color.White;
            this.button_prebill.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_prebill.Click += new System.EventHandler(this.button_prebill_Click);
            this.button_paycancel.Location = new System.Drawing.Point(160, 556);
            this.button_paycancel.Size = new System.Drawing.Size(130, 40);
            this.button_paycancel.Name = "button_paycancel";
            this.button_paycancel.Text = "返回点单";
            this.button_paycancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_paycancel.FlatAppearance.BorderSize = 0;
            this.button_paycancel.BackColor = System.Drawing.Color.SteelBlue;
            this.button_paycancel.ForeColor = System.Drawing.Color.White;
            this.button_paycancel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_paycancel.Click += new System.EventHandler(this.button_paycancel_Click);
            this.button_add.Location = new System.Drawing.Point(4, 4);
            this.button_add.Size = new System.Drawing.Size(82, 32);
            this.button_add.Name = "button_add";
            this.button_add.Text = "+1";
            this.button_add.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add.FlatAppearance.BorderSize = 0;
            this.button_add.BackColor = System.Drawing.Color.SteelBlue;
            this.button_add.ForeColor = System.Drawing.Color.White;
            this.button_add.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            this.button_sub.Location = new System.Drawing.Point(90, 4);
            this.button_sub.Size = new System.Drawing.Size(82, 32);
            this.button_sub.Name = "button_sub";
            this.button_sub.Text = "-1";
            this.button_sub.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_sub.FlatAppearance.BorderSize = 0;
            this.button_sub.BackColor = System.Drawing.Color.SteelBlue;
            this.button_sub.ForeColor = System.Drawing.Color.White;
            this.button_sub.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_sub.Click += new System.EventHandler(this.button_sub_Click);
            this.button_zuofa.Location = new System.Drawing.Point(176, 4);
            this.button_zuofa.Size = new System.Drawing.Size(82, 32);
            this.button_zuofa.Name = "button_zuofa";
            this.button_zuofa.Text = "做法";
            this.button_zuofa.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_zuofa.FlatAppearance.BorderSize = 0;
            this.button_zuofa.BackColor = System.Drawing.Color.SteelBlue;
            this.button_zuofa.ForeColor = System.Drawing.Color.White;
            this.button_zuofa.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_zuofa.Click += new System.EventHandler(this.button_zuofa_Click);
            this.button_delete.Location = new System.Drawing.Point(262, 4);
            this.button_delete.Size = new System.Drawing.Size(82, 32);
            this.button_delete.Name = "button_delete";
            this.button_delete.Text = "删除";
            this.button_delete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete.FlatAppearance.BorderSize = 0;
            this.button_delete.BackColor = System.Drawing.Color.SteelBlue;
            this.button_delete.ForeColor = System.Drawing.Color.White;
            this.button_delete.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_delete.Click += new System.EventHandler(this.button_delete_Click);
            this.button_quitfood.Location = new System.Drawing.Point(348, 4);
            this.button_quitfood.Size = new System.Drawing.Size(82, 32);
            this.button_quitfood.Name = "button_quitfood";
            this.button_quitfood.Text = "退菜";
            this.button_quitfood.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_quitfood.FlatAppearance.BorderSize = 0;
            this.button_quitfood.BackColor = System.Drawing.Color.SteelBlue;
            this.button_quitfood.ForeColor = System.Drawing.Color.White;
            this.button_quitfood.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_quitfood.Click += new System.EventHandler(this.button_quitfood_Click);
            this.button_submit.Location = new System.Drawing.Point(4, 4);
            this.button_submit.Size = new System.Drawing.Size(82, 38);
            this.button_submit.Name = "button_submit";
            this.button_submit.Text = "下单";
            this.button_submit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_submit.FlatAppearance.BorderSize = 0;
            this.button_submit.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.button_submit.ForeColor = System.Drawing.Color.White;
            this.button_submit.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_submit.Click += new System.EventHandler(this.button_submit_Click);
            this.button_changeseat.Location = new System.Drawing.Point(90, 4);
            this.button_changeseat.Size = new System.Drawing.Size(82, 38);
            this.button_changeseat.Name = "button_changeseat";
            this.button_changeseat.Text = "换台";
            this.button_changeseat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_changeseat.FlatAppearance.BorderSize = 0;
            this.button_changeseat.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.button_changeseat.ForeColor = System.Drawing.Color.White;
            this.button_changeseat.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_changeseat.Click += new System.EventHandler(this.button_changeseat_Click);
            this.button_closebill.Location = new System.Drawing.Point(176, 4);
            this.button_closebill.Size = new System.Drawing.Size(82, 38);
            this.button_closebill.Name = "button_closebill";
            this.button_closebill.Text = "清台";
            this.button_closebill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_closebill.FlatAppearance.BorderSize = 0;
            this.button_closebill.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.button_closebill.ForeColor = System.Drawing.Color.White;
            this.button_closebill.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_closebill.Click += new System.EventHandler(this.button_closebill_Click);
            this.button_checkout.Location = new System.Drawing.Point(262, 4);
            this.button_checkout.Size = new System.Drawing.Size(82, 38);
            this.button_checkout.Name = "button_checkout";
            this.button_checkout.Text = "结账";
            this.button_checkout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_checkout.FlatAppearance.BorderSize = 0;
            this.button_checkout.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.button_checkout.ForeColor = System.Drawing.Color.White;
            this.button_checkout.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_checkout.Click += new System.EventHandler(this.button_checkout_Click);
            this.button_back.Location = new System.Drawing.Point(348, 4);
            this.button_back.Size = new System.Drawing.Size(82, 38);
            this.button_back.Name = "button_back";
            this.button_back.Text = "返回";
            this.button_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_back.FlatAppearance.BorderSize = 0;
            this.button_back.BackColor = System.Drawing.Color.DarkSlateBlue;
            this.button_back.ForeColor = System.Drawing.Color.White;
            this.button_back.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Bold);
            this.button_back.Click += new System.EventHandler(this.button_back_Click);
            this.label_paihao.Location = new System.Drawing.Point(6, 8);
            this.label_paihao.Size = new System.Drawing.Size(50, 24);
            this.label_paihao.Name = "label_paihao";
            this.label_paihao.Text = "牌号：";
            this.label_paihao.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_paihao.Location = new System.Drawing.Point(60, 4);
            this.textBox_paihao.Size = new System.Drawing.Size(120, 24);
            this.textBox_paihao.Name = "textBox_paihao";
            this.label_wmname.Location = new System.Drawing.Point(6, 8);
            this.label_wmname.Size = new System.Drawing.Size(50, 24);
            this.label_wmname.Name = "label_wmname";
            this.label_wmname.Text = "顾客：";
            this.label_wmname.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_wmname.Location = new System.Drawing.Point(60, 4);
            this.textBox_wmname.Size = new System.Drawing.Size(130, 24);
            this.textBox_wmname.Name = "textBox_wmname";
            this.label_wmphone.Location = new System.Drawing.Point(200, 8);
            this.label_wmphone.Size = new System.Drawing.Size(50, 24);
            this.label_wmphone.Name = "label_wmphone";
            this.label_wmphone.Text = "电话：";
            this.label_wmphone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_wmphone.Location = new System.Drawing.Point(250, 4);
            this.textBox_wmphone.Size = new System.Drawing.Size(160, 24);
            this.textBox_wmphone.Name = "textBox_wmphone";
            this.label_wmaddress.Location = new System.Drawing.Point(6, 38);
            this.label_wmaddress.Size = new System.Drawing.Size(50, 24);
            this.label_wmaddress.Name = "label_wmaddress";
            this.label_wmaddress.Text = "地址：";
            this.label_wmaddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_wmaddress.Location = new System.Drawing.Point(60, 34);
            this.textBox_wmaddress.Size = new System.Drawing.Size(350, 24);
            this.textBox_wmaddress.Name = "textBox_wmaddress";
            this.label_wmtime.Location = new System.Drawing.Point(6, 68);
            this.label_wmtime.Size = new System.Drawing.Size(50, 24);
            this.label_wmtime.Name = "label_wmtime";
            this.label_wmtime.Text = "时间：";
            this.label_wmtime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_wmtime.Location = new System.Drawing.Point(60, 64);
            this.textBox_wmtime.Size = new System.Drawing.Size(130, 24);
            this.textBox_wmtime.Name = "textBox_wmtime";
            this.label_search.Location = new System.Drawing.Point(8, 10);
            this.label_search.Size = new System.Drawing.Size(50, 24);
            this.label_search.Name = "label_search";
            this.label_search.Text = "搜索：";
            this.label_search.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.textBox_search.Location = new System.Drawing.Point(60, 6);
            this.textBox_search.Size = new System.Drawing.Size(200, 24);
            this.textBox_search.Name = "textBox_search";
            this.textBox_search.TextChanged += new System.EventHandler(this.textBox_search_TextChanged);
            // 
            // listView_choose columns
            // 
            this.columnHeader_name.Text = "出品";
            this.columnHeader_name.Width = 200;
            this.columnHeader_count.Text = "数量";
            this.columnHeader_count.Width = 60;
            this.columnHeader_price.Text = "单价";
            this.columnHeader_price.Width = 70;
            this.columnHeader_state.Text = "状态";
            this.columnHeader_state.Width = 80;
            // 
            // contextMenuStrip_zuofa
            // 
            this.contextMenuStrip_zuofa.Name = "contextMenuStrip_zuofa";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panel_seatview);
            this.Controls.Add(this.panel_orderview);
            this.Controls.Add(this.panel_top);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel_seatview;
        private System.Windows.Forms.Panel panel_orderview;
        private System.Windows.Forms.Panel panel_top;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_seats;
        private System.Windows.Forms.Label label_seathint;
        private System.Windows.Forms.Panel panel_left;
        private GarraRex.sys.DoubleBufferListBox listBox_floor;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_virtual;
        private System.Windows.Forms.Panel panel_menu;
        private System.Windows.Forms.Panel panel_checkout;
        private System.Windows.Forms.Panel panel_bill;
        private GarraRex.controls.PageFoodPanel pageFoodPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_ftype;
        private System.Windows.Forms.Panel panel_search;
        private GarraRex.sys.DoubleBufferListView listView_choose;
        private System.Windows.Forms.Label label_seatinfo;
        private System.Windows.Forms.Panel panel_paihao;
        private System.Windows.Forms.Panel panel_waimai;
        private System.Windows.Forms.Panel panel_linebuttons;
        private System.Windows.Forms.Label label_total;
        private System.Windows.Forms.Panel panel_billbuttons;
        private System.Windows.Forms.Label label_title;
        private System.Windows.Forms.Button button_manager;
        private System.Windows.Forms.Label label_c0;
        private System.Windows.Forms.Label label_foodmoney;
        private System.Windows.Forms.Label label_c1;
        private System.Windows.Forms.Label label_servicemoney;
        private System.Windows.Forms.Label label_c2;
        private System.Windows.Forms.Label label_wmfee;
        private System.Windows.Forms.Label label_c3;
        private System.Windows.Forms.TextBox textBox_zhekou;
        private System.Windows.Forms.Label label_c4;
        private System.Windows.Forms.TextBox textBox_youhui;
        private System.Windows.Forms.CheckBox checkBox_moling;
        private System.Windows.Forms.Label label_c5;
        private System.Windows.Forms.Label label_huiyuan;
        private System.Windows.Forms.Button button_huiyuan;
        private System.Windows.Forms.Label label_c6;
        private System.Windows.Forms.Label label_paymoney;
        private System.Windows.Forms.Label label_c7;
        private System.Windows.Forms.TextBox textBox_realpay;
        private System.Windows.Forms.Label label_change;
        private System.Windows.Forms.Button button_paycash;
        private System.Windows.Forms.Button button_payscan;
        private System.Windows.Forms.Button button_payhuiyuan;
        private System.Windows.Forms.Button button_paycomb;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_paytypes;
        private System.Windows.Forms.Button button_prebill;
        private System.Windows.Forms.Button button_paycancel;
        private System.Windows.Forms.Button button_add;
        private System.Windows.Forms.Button button_sub;
        private System.Windows.Forms.Button button_zuofa;
        private System.Windows.Forms.Button button_delete;
        private System.Windows.Forms.Button button_quitfood;
        private System.Windows.Forms.Button button_submit;
        private System.Windows.Forms.Button button_changeseat;
        private System.Windows.Forms.Button button_closebill;
        private System.Windows.Forms.Button button_checkout;
        private System.Windows.Forms.Button button_back;
        private System.Windows.Forms.Label label_paihao;
        private System.Windows.Forms.TextBox textBox_paihao;
        private System.Windows.Forms.Label label_wmname;
        private System.Windows.Forms.TextBox textBox_wmname;
        private System.Windows.Forms.Label label_wmphone;
        private System.Windows.Forms.TextBox textBox_wmphone;
        private System.Windows.Forms.Label label_wmaddress;
        private System.Windows.Forms.TextBox textBox_wmaddress;
        private System.Windows.Forms.Label label_wmtime;
        private System.Windows.Forms.TextBox textBox_wmtime;
        private System.Windows.Forms.Label label_search;
        private System.Windows.Forms.TextBox textBox_search;
        private System.Windows.Forms.ColumnHeader columnHeader_name;
        private System.Windows.Forms.ColumnHeader columnHeader_count;
        private System.Windows.Forms.ColumnHeader columnHeader_price;
        private System.Windows.Forms.ColumnHeader columnHeader_state;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip_zuofa;
    }
}
