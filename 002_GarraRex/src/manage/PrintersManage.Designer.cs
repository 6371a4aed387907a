namespace GarraRex.manage
{
    partial class PrintersManage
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dataGridView_printer = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_delete_printer = new System.Windows.Forms.Button();
            this.button_update_printer = new System.Windows.Forms.Button();
            this.button_add_printer = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_billp = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_huacaip = new System.Windows.Forms.ComboBox();
            this.linkLabel_usb = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label_localip = new System.Windows.Forms.Label();
            this.button_refresh = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dataGridView_clouds = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button_delete_cloud = new System.Windows.Forms.Button();
            this.button_add_cloud = new System.Windows.Forms.Button();
            this.button_update_cloud = new System.Windows.Forms.Button();
            this.button_refresh_cloud = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.button_ftypeprinter = new System.Windows.Forms.Button();
            this.button_taochanprinter = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_printer)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_clouds)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_printer
            // 
            this.dataGridView_printer.AllowUserToResizeRows = false;
            this.dataGridView_printer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_printer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_printer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column7,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridView_printer.Location = new System.Drawing.Point(6, 34);
            this.dataGridView_printer.MultiSelect = false;
            this.dataGridView_printer.Name = "dataGridView_printer";
            this.dataGridView_printer.ReadOnly = true;
            this.dataGridView_printer.RowHeadersVisible = false;
            this.dataGridView_printer.RowTemplate.Height = 23;
            this.dataGridView_printer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_printer.Size = new System.Drawing.Size(539, 401);
            this.dataGridView_printer.TabIndex = 24;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "打印机名称";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column1.Width = 150;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "打印机IP地址";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            this.Column7.Width = 120;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "端口";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 70;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "打印宽度";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 80;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "状态";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 70;
            // 
            // button_delete_printer
            // 
            this.button_delete_printer.BackColor = System.Drawing.Color.Black;
            this.button_delete_printer.FlatAppearance.BorderSize = 0;
            this.button_delete_printer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_delete_printer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete_printer.ForeColor = System.Drawing.Color.White;
            this.button_delete_printer.Location = new System.Drawing.Point(225, 448);
            this.button_delete_printer.Name = "button_delete_printer";
            this.button_delete_printer.Size = new System.Drawing.Size(83, 27);
            this.button_delete_printer.TabIndex = 25;
            this.button_delete_printer.Text = "删除打印机";
            this.button_delete_printer.UseVisualStyleBackColor = false;
            this.button_delete_printer.Click += new System.EventHandler(this.button_delete_printer_Click);
            // 
            // button_update_printer
            // 
            this.button_update_printer.BackColor = System.Drawing.Color.Black;
            this.button_update_printer.FlatAppearance.BorderSize = 0;
            this.button_update_printer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_update_printer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_update_printer.ForeColor = System.Drawing.Color.White;
            this.button_update_printer.Location = new System.Drawing.Point(116, 448);
            this.button_update_printer.Name = "button_update_printer";
            this.button_update_printer.Size = new System.Drawing.Size(83, 27);
            this.button_update_printer.TabIndex = 26;
            this.button_update_printer.Text = "修改打印机";
            this.button_update_printer.UseVisualStyleBackColor = false;
            this.button_update_printer.Click += new System.EventHandler(this.button_update_printer_Click);
            // 
            // button_add_printer
            // 
            this.button_add_printer.BackColor = System.Drawing.Color.Black;
            this.button_add_printer.FlatAppearance.BorderSize = 0;
            this.button_add_printer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_add_printer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_printer.ForeColor = System.Drawing.Color.White;
            this.button_add_printer.Location = new System.Drawing.Point(7, 448);
            this.button_add_printer.Name = "button_add_printer";
            this.button_add_printer.Size = new System.Drawing.Size(83, 27);
            this.button_add_printer.TabIndex = 27;
            this.button_add_printer.Text = "添加打印机";
            this.button_add_printer.UseVisualStyleBackColor = false;
            this.button_add_printer.Click += new System.EventHandler(this.button_add_printer_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(604, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(245, 14);
            this.label1.TabIndex = 29;
            this.label1.Text = "选择一台打印机用于前台的帐单打印：";
            // 
            // comboBox_billp
            // 
            this.comboBox_billp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_billp.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_billp.FormattingEnabled = true;
            this.comboBox_billp.Location = new System.Drawing.Point(703, 65);
            this.comboBox_billp.Name = "comboBox_billp";
            this.comboBox_billp.Size = new System.Drawing.Size(184, 21);
            this.comboBox_billp.TabIndex = 30;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(605, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(245, 14);
            this.label2.TabIndex = 29;
            this.label2.Text = "选择一台打印机用于厨房的划菜打印：";
            // 
            // comboBox_huacaip
            // 
            this.comboBox_huacaip.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_huacaip.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBox_huacaip.FormattingEnabled = true;
            this.comboBox_huacaip.Location = new System.Drawing.Point(703, 144);
            this.comboBox_huacaip.Name = "comboBox_huacaip";
            this.comboBox_huacaip.Size = new System.Drawing.Size(184, 21);
            this.comboBox_huacaip.TabIndex = 30;
            // 
            // linkLabel_usb
            // 
            this.linkLabel_usb.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel_usb.Location = new System.Drawing.Point(607, 486);
            this.linkLabel_usb.Name = "linkLabel_usb";
            this.linkLabel_usb.Size = new System.Drawing.Size(280, 23);
            this.linkLabel_usb.TabIndex = 33;
            this.linkLabel_usb.TabStop = true;
            this.linkLabel_usb.Text = "购买打印机和耗材";
            this.linkLabel_usb.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel_usb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_usb_LinkClicked);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(600, 404);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(287, 65);
            this.label3.TabIndex = 29;
            this.label3.Text = "提示：云食点餐软件电脑版支持驱动打印机，云打印机和网络打印机三种机型。三种打印机既可用于帐单的打印又可用于厨房的打印。";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.label3.Paint += new System.Windows.Forms.PaintEventHandler(this.label3_Paint);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(606, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 12);
            this.label4.TabIndex = 28;
            this.label4.Text = "帐单打印机：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(606, 148);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 28;
            this.label5.Text = "划菜打印机：";
            // 
            // label_localip
            // 
            this.label_localip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_localip.ForeColor = System.Drawing.Color.DarkGreen;
            this.label_localip.Location = new System.Drawing.Point(225, 4);
            this.label_localip.Name = "label_localip";
            this.label_localip.Size = new System.Drawing.Size(320, 27);
            this.label_localip.TabIndex = 28;
            this.label_localip.Text = "本机IP地址：127.0.0.1";
            this.label_localip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // button_refresh
            // 
            this.button_refresh.BackColor = System.Drawing.Color.Black;
            this.button_refresh.FlatAppearance.BorderSize = 0;
            this.button_refresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_refresh.ForeColor = System.Drawing.Color.White;
            this.button_refresh.Location = new System.Drawing.Point(477, 448);
            this.button_refresh.Name = "button_refresh";
            this.button_refresh.Size = new System.Drawing.Size(68, 27);
            this.button_refresh.TabIndex = 25;
            this.button_refresh.Text = "刷新状态";
            this.button_refresh.UseVisualStyleBackColor = false;
            this.button_refresh.Click += new System.EventHandler(this.button_refresh_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(562, 511);
            this.tabControl1.TabIndex = 34;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label_localip);
            this.tabPage1.Controls.Add(this.dataGridView_printer);
            this.tabPage1.Controls.Add(this.button_delete_printer);
            this.tabPage1.Controls.Add(this.button_add_printer);
            this.tabPage1.Controls.Add(this.button_update_printer);
            this.tabPage1.Controls.Add(this.button_refresh);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(554, 485);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "网络打印机";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dataGridView_clouds);
            this.tabPage2.Controls.Add(this.button_delete_cloud);
            this.tabPage2.Controls.Add(this.button_add_cloud);
            this.tabPage2.Controls.Add(this.button_update_cloud);
            this.tabPage2.Controls.Add(this.button_refresh_cloud);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(554, 485);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "云打印机";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dataGridView_clouds
            // 
            this.dataGridView_clouds.AllowUserToResizeRows = false;
            this.dataGridView_clouds.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_clouds.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_clouds.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn5});
            this.dataGridView_clouds.Location = new System.Drawing.Point(6, 34);
            this.dataGridView_clouds.MultiSelect = false;
            this.dataGridView_clouds.Name = "dataGridView_clouds";
            this.dataGridView_clouds.ReadOnly = true;
            this.dataGridView_clouds.RowHeadersVisible = false;
            this.dataGridView_clouds.RowTemplate.Height = 23;
            this.dataGridView_clouds.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_clouds.Size = new System.Drawing.Size(539, 401);
            this.dataGridView_clouds.TabIndex = 28;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.HeaderText = "打印机名称";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 150;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.HeaderText = "打印机编号(SN)";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 120;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.HeaderText = "打印机密钥(KEY)";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 120;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.HeaderText = "状态";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // button_delete_cloud
            // 
            this.button_delete_cloud.BackColor = System.Drawing.Color.Magenta;
            this.button_delete_cloud.FlatAppearance.BorderSize = 0;
            this.button_delete_cloud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_delete_cloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_delete_cloud.ForeColor = System.Drawing.Color.White;
            this.button_delete_cloud.Location = new System.Drawing.Point(225, 448);
            this.button_delete_cloud.Name = "button_delete_cloud";
            this.button_delete_cloud.Size = new System.Drawing.Size(83, 27);
            this.button_delete_cloud.TabIndex = 29;
            this.button_delete_cloud.Text = "删除打印机";
            this.button_delete_cloud.UseVisualStyleBackColor = false;
            this.button_delete_cloud.Click += new System.EventHandler(this.button_delete_cloud_Click);
            // 
            // button_add_cloud
            // 
            this.button_add_cloud.BackColor = System.Drawing.Color.Magenta;
            this.button_add_cloud.FlatAppearance.BorderSize = 0;
            this.button_add_cloud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_add_cloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_add_cloud.ForeColor = System.Drawing.Color.White;
            this.button_add_cloud.Location = new System.Drawing.Point(7, 448);
            this.button_add_cloud.Name = "button_add_cloud";
            this.button_add_cloud.Size = new System.Drawing.Size(83, 27);
            this.button_add_cloud.TabIndex = 32;
            this.button_add_cloud.Text = "添加打印机";
            this.button_add_cloud.UseVisualStyleBackColor = false;
            this.button_add_cloud.Click += new System.EventHandler(this.button_add_cloud_Click);
            // 
            // button_update_cloud
            // 
            this.button_update_cloud.BackColor = System.Drawing.Color.Magenta;
            this.button_update_cloud.FlatAppearance.BorderSize = 0;
            this.button_update_cloud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_update_cloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_update_cloud.ForeColor = System.Drawing.Color.White;
            this.button_update_cloud.Location = new System.Drawing.Point(116, 448);
            this.button_update_cloud.Name = "button_update_cloud";
            this.button_update_cloud.Size = new System.Drawing.Size(83, 27);
            this.button_update_cloud.TabIndex = 31;
            this.button_update_cloud.Text = "修改打印机";
            this.button_update_cloud.UseVisualStyleBackColor = false;
            this.button_update_cloud.Click += new System.EventHandler(this.button_update_cloud_Click);
            // 
            // button_refresh_cloud
            // 
            this.button_refresh_cloud.BackColor = System.Drawing.Color.Magenta;
            this.button_refresh_cloud.FlatAppearance.BorderSize = 0;
            this.button_refresh_cloud.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_refresh_cloud.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_refresh_cloud.ForeColor = System.Drawing.Color.White;
            this.button_refresh_cloud.Location = new System.Drawing.Point(477, 448);
            this.button_refresh_cloud.Name = "button_refresh_cloud";
            this.button_refresh_cloud.Size = new System.Drawing.Size(68, 27);
            this.button_refresh_cloud.TabIndex = 30;
            this.button_refresh_cloud.Text = "刷新状态";
            this.button_refresh_cloud.UseVisualStyleBackColor = false;
            this.button_refresh_cloud.Click += new System.EventHandler(this.button_refresh_cloud_Click);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(607, 207);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(280, 44);
            this.label6.TabIndex = 29;
            this.label6.Text = "厨单和传菜单以出品的类别进行打印，请为出品分类和套餐选择打印机：";
            this.label6.Paint += new System.Windows.Forms.PaintEventHandler(this.label6_Paint);
            // 
            // button_ftypeprinter
            // 
            this.button_ftypeprinter.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_ftypeprinter.FlatAppearance.BorderSize = 0;
            this.button_ftypeprinter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_ftypeprinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_ftypeprinter.ForeColor = System.Drawing.Color.White;
            this.button_ftypeprinter.Location = new System.Drawing.Point(607, 254);
            this.button_ftypeprinter.Name = "button_ftypeprinter";
            this.button_ftypeprinter.Size = new System.Drawing.Size(280, 33);
            this.button_ftypeprinter.TabIndex = 35;
            this.button_ftypeprinter.Text = "出品分类的厨单和传菜单打印机设置";
            this.button_ftypeprinter.UseVisualStyleBackColor = false;
            this.button_ftypeprinter.Click += new System.EventHandler(this.button_ftypeprinter_Click);
            // 
            // button_taochanprinter
            // 
            this.button_taochanprinter.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_taochanprinter.FlatAppearance.BorderSize = 0;
            this.button_taochanprinter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_taochanprinter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_taochanprinter.ForeColor = System.Drawing.Color.White;
            this.button_taochanprinter.Location = new System.Drawing.Point(607, 303);
            this.button_taochanprinter.Name = "button_taochanprinter";
            this.button_taochanprinter.Size = new System.Drawing.Size(280, 33);
            this.button_taochanprinter.TabIndex = 35;
            this.button_taochanprinter.Text = "套餐的厨单和传菜单打印机设置";
            this.button_taochanprinter.UseVisualStyleBackColor = false;
            this.button_taochanprinter.Click += new System.EventHandler(this.button_taochanprinter_Click);
            // 
            // PrintersManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(903, 535);
            this.Controls.Add(this.button_taochanprinter);
            this.Controls.Add(this.button_ftypeprinter);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.linkLabel_usb);
            this.Controls.Add(this.comboBox_huacaip);
            this.Controls.Add(this.comboBox_billp);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintersManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "打印机管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_printer)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_clouds)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_printer;
        private System.Windows.Forms.Button button_delete_printer;
        private System.Windows.Forms.Button button_update_printer;
        private System.Windows.Forms.Button button_add_printer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox_billp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_huacaip;
        private System.Windows.Forms.LinkLabel linkLabel_usb;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label_localip;
        private System.Windows.Forms.Button button_refresh;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridView dataGridView_clouds;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.Button button_delete_cloud;
        private System.Windows.Forms.Button button_add_cloud;
        private System.Windows.Forms.Button button_update_cloud;
        private System.Windows.Forms.Button button_refresh_cloud;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button button_ftypeprinter;
        private System.Windows.Forms.Button button_taochanprinter;
    }
}
