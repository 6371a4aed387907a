/*
 * Reads this machine's settings through RegistryWork into the controls when the form is built,
 * bringing each stored number into its control's range. Saving writes every control's value back
 * as a string, shows a short notice, and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using GarraRex.toast;
using GarraRex.util;

namespace GarraRex.manage
{
    /// <summary>
    /// 系统设置(本机): 厨房单和帐单份数, 一菜一单, 钱箱, 帐单开台时长, 菜品分页显示, 每行菜品数, 界面主题.
    /// </summary>
    public partial class SettingForm : Form
    {
        public SettingForm()
        {
            InitializeComponent();
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum
            // (1..9), so the stored value is clamped first: 12 becomes 9 and 0 becomes 1.
            this.numericUpDown_kitchen.Value = Math.Max(1, Math.Min(9, RegistryWork.getint("kitchen_print_fenshu", 1)));
            this.checkBox_onefood.Checked = RegistryWork.getbool("openkichenonefoodonepaper", false);
            this.numericUpDown_bill.Value = Math.Max(1, Math.Min(9, RegistryWork.getint("bill_print_fenshu", 1)));
            this.checkBox_cashbox.Checked = RegistryWork.getbool("billopencashbox", false);
            this.checkBox_opentimes.Checked = RegistryWork.getbool("isbillprintopentimes", false);
            this.checkBox_foodpage.Checked = RegistryWork.getbool("foodshowaspage", false);
            int columns = RegistryWork.getint("choose_food_grid_columns", 5);
            // An out-of-range column count falls back to 5 rather than being clamped: a stored 20
            // shows 5, not 15.
            this.numericUpDown_columns.Value = columns < 1 || columns > 15 ? 5 : columns;
            // Only a stored 1 selects the second theme; any other value selects index 0.
            this.comboBox_theme.SelectedIndex = 1 == RegistryWork.getint("systemtheme", 0) ? 1 : 0;
        }

        private void button_save_Click(object sender, EventArgs e)
        {
            // Numbers are stored as decimal strings such as "2", and check boxes as "True" or
            // "False".
            RegistryWork.putdata("kitchen_print_fenshu", this.numericUpDown_kitchen.Value.ToString());
            RegistryWork.putdata("openkichenonefoodonepaper", this.checkBox_onefood.Checked.ToString());
            RegistryWork.putdata("bill_print_fenshu", this.numericUpDown_bill.Value.ToString());
            RegistryWork.putdata("billopencashbox", this.checkBox_cashbox.Checked.ToString());
            RegistryWork.putdata("isbillprintopentimes", this.checkBox_opentimes.Checked.ToString());
            RegistryWork.putdata("foodshowaspage", this.checkBox_foodpage.Checked.ToString());
            RegistryWork.putdata("choose_food_grid_columns", this.numericUpDown_columns.Value.ToString());
            // Only the theme's list index is stored, not its name.
            RegistryWork.putdata("systemtheme", this.comboBox_theme.SelectedIndex.ToString());
            new Notification("保存成功!", 1700);
            // Setting DialogResult closes the modal form and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
