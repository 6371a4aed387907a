/*
 * Narrows InputForm to numbers by filtering keystrokes: either digits only up to a set length, or
 * digits with '.' and '-'.
 */
using System.Windows.Forms;

namespace GarraRex.dialog
{
    //输入数字
    public class InputNumber : InputForm
    {
        private int _maxdigits = 0;

        public InputNumber(string prompt, string initial) : base(prompt)
        {
            textBox1.Text = initial;
            textBox1.KeyPress += textBox1_KeyPress;
        }

        //只能输入数字, 最多n位
        public void setOnlyDigit(int n)
        {
            _maxdigits = n;
            textBox1.MaxLength = n;
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace always pass.
            if (char.IsControl(e.KeyChar)) return;
            // With a digit limit only digits pass; otherwise '.' and '-' are allowed as well, in
            // any position.
            if (_maxdigits > 0 ? !char.IsDigit(e.KeyChar) : !(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '-'))
            {
                e.Handled = true;
            }
        }
    }
}
