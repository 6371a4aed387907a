/*
 * Constructing one pops a miniToast with the text for ms milliseconds; the object keeps nothing.
 */
namespace GarraRex.toast
{
    //操作结果通知
    public class Notification
    {
        public Notification(string text, int ms)
        {
            new miniToast().popUp(text, ms);
        }
    }
}
