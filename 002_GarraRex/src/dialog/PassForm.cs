/*
 * Password prompt: reuses the InputForm text box with masked characters and hands back what was
 * typed through getPassword.
 */
namespace GarraRex.dialog
{
    //输入密码
    public class PassForm : InputForm
    {
        public PassForm(string prompt) : base(prompt)
        {
            Text = "验证密码";
            textBox1.UseSystemPasswordChar = true;
        }

        public PassForm(string title, string prompt) : this(prompt)
        {
            Text = title;
        }

        public string getPassword()
        {
            return getContent();
        }
    }
}
