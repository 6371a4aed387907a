namespace GarraRex.manage
{
    partial class PowersForm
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.button_save = new System.Windows.Forms.Button();
            this.checkBox_paycash = new System.Windows.Forms.CheckBox();
            this.checkBox_payweixin = new System.Windows.Forms.CheckBox();
            this.checkBox_closebill = new System.Windows.Forms.CheckBox();
            this.checkBox_updatefood = new System.Windows.Forms.CheckBox();
            this.checkBox_exchangeseat = new System.Windows.Forms.CheckBox();
            this.checkBox_collipseseat = new System.Windows.Forms.CheckBox();
            this.checkBox_payhuiyuan = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.ForeColor = System.Drawing.Color.Green;
            this.label2.Location = new System.Drawing.Point(29, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(275, 42);
            this.label2.TabIndex = 7;
            this.label2.Text = "注意，此处的权限主要是用于控制员工操作，改变后重启才能生效。";
            // 
            // button_save
            // 
            this.button_save.BackColor = System.Drawing.Color.Black;
            this.button_save.FlatAppearance.BorderSize = 0;
            this.button_save.FlatAppearance.MouseOverBackColor = System.Drawing.Color.SteelBlue;
            this.button_save.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_save.ForeColor = System.Drawing.Color.White;
            this.button_save.Location = new System.Drawing.Point(113, 352);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(121, 32);
            this.button_save.TabIndex = 6;
            this.button_save.Text = "保存权限";
            this.button_save.UseVisualStyleBackColor = false;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // checkBox_paycash
            // 
            this.checkBox_paycash.AutoSize = true;
            this.checkBox_paycash.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_paycash.Location = new System.Drawing.Point(31, 85);
            this.checkBox_paycash.Name = "checkBox_paycash";
            this.checkBox_paycash.Size = new System.Drawing.Size(146, 18);
            this.checkBox_paycash.TabIndex = 8;
            this.checkBox_paycash.Text = "是否可以现金付款";
            this.checkBox_paycash.UseVisualStyleBackColor = true;
            // 
            // checkBox_payweixin
            // 
            this.checkBox_payweixin.AutoSize = true;
            this.checkBox_payweixin.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_payweixin.Location = new System.Drawing.Point(31, 155);
            this.checkBox_payweixin.Name = "checkBox_payweixin";
            this.checkBox_payweixin.Size = new System.Drawing.Size(146, 18);
            this.checkBox_payweixin.TabIndex = 8;
            this.checkBox_payweixin.Text = "是否可以微信支付";
            this.checkBox_payweixin.UseVisualStyleBackColor = true;
            // 
            // checkBox_closebill
            // 
            this.checkBox_closebill.AutoSize = true;
            this.checkBox_closebill.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_closebill.Location = new System.Drawing.Point(31, 190);
            this.checkBox_closebill.Name = "checkBox_closebill";
            this.checkBox_closebill.Size = new System.Drawing.Size(146, 18);
            this.checkBox_closebill.TabIndex = 8;
            this.checkBox_closebill.Text = "是否可以关闭帐单";
            this.checkBox_closebill.UseVisualStyleBackColor = true;
            // 
            // checkBox_updatefood
            // 
            this.checkBox_updatefood.AutoSize = true;
            this.checkBox_updatefood.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_updatefood.Location = new System.Drawing.Point(31, 225);
            this.checkBox_updatefood.Name = "checkBox_updatefood";
            this.checkBox_updatefood.Size = new System.Drawing.Size(176, 18);
            this.checkBox_updatefood.TabIndex = 8;
            this.checkBox_updatefood.Text = "是否可以修改下单出品";
            this.checkBox_updatefood.UseVisualStyleBackColor = true;
            // 
            // checkBox_exchangeseat
            // 
            this.checkBox_exchangeseat.AutoSize = true;
            this.checkBox_exchangeseat.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_exchangeseat.Location = new System.Drawing.Point(31, 260);
            this.checkBox_exchangeseat.Name = "checkBox_exchangeseat";
            this.checkBox_exchangeseat.Size = new System.Drawing.Size(116, 18);
            this.checkBox_exchangeseat.TabIndex = 8;
            this.checkBox_exchangeseat.Text = "是否可以换台";
            this.checkBox_exchangeseat.UseVisualStyleBackColor = true;
            // 
            // checkBox_collipseseat
            // 
            this.checkBox_collipseseat.AutoSize = true;
            this.checkBox_collipseseat.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_collipseseat.Location = new System.Drawing.Point(31, 295);
            this.checkBox_collipseseat.Name = "checkBox_collipseseat";
            this.checkBox_collipseseat.Size = new System.Drawing.Size(116, 18);
            this.checkBox_collipseseat.TabIndex = 8;
            this.checkBox_collipseseat.Text = "是否可以并台";
            this.checkBox_collipseseat.UseVisualStyleBackColor = true;
            // 
            // checkBox_payhuiyuan
            // 
            this.checkBox_payhuiyuan.AutoSize = true;
            this.checkBox_payhuiyuan.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_payhuiyuan.Location = new System.Drawing.Point(31, 120);
            this.checkBox_payhuiyuan.Name = "checkBox_payhuiyuan";
            this.checkBox_payhuiyuan.Size = new System.Drawing.Size(146, 18);
            this.checkBox_payhuiyuan.TabIndex = 8;
            this.checkBox_payhuiyuan.Text = "是否可以会员支付";
            this.checkBox_payhuiyuan.UseVisualStyleBackColor = true;
            // 
            // PowersForm
            // 
            this.AcceptButton = this.button_save;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 411);
            this.Controls.Add(this.checkBox_collipseseat);
            this.Controls.Add(this.checkBox_exchangeseat);
            this.Controls.Add(this.checkBox_updatefood);
            this.Controls.Add(this.checkBox_closebill);
            this.Controls.Add(this.checkBox_payhuiyuan);
            this.Controls.Add(this.checkBox_payweixin);
            this.Controls.Add(this.checkBox_paycash);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button_save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PowersForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "员工操作权限";
            this.Shown += new System.EventHandler(this.PowersForm_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_save;
        private System.Windows.Forms.CheckBox checkBox_paycash;
        private System.Windows.Forms.CheckBox checkBox_payweixin;
        private System.Windows.Forms.CheckBox checkBox_closebill;
        private System.Windows.Forms.CheckBox checkBox_updatefood;
        private System.Windows.Forms.CheckBox checkBox_exchangeseat;
        private System.Windows.Forms.CheckBox checkBox_collipseseat;
        private System.Windows.Forms.CheckBox checkBox_payhuiyuan;
    }
}
