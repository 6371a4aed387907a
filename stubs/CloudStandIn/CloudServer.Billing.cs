// Stand-in for the billing service: days left on an account. It answers unpaid (0) for every
// account; only a test's own in-process call to PayAccount gives days. No HTTP code reaches it.
using System.Collections.Generic;

namespace CloudStandIn
{
    public partial class CloudServer
    {
        private readonly Dictionary<string, int> paidDays = new Dictionary<string, int>();

        public void PayAccount(string phone, int days)
        {
            lock (dataLock)
            {
                paidDays[phone] = days;
            }
        }

        //续费页面 (登录回复的 mainpage): 这里不能付费, 只给出联系方式
        [File("renew")]
        private byte[] renewPage(string rest)
        {
            return System.Text.Encoding.UTF8.GetBytes("<html><meta charset=\"utf-8\"><body>续费请联系客服：" + Data["links"]["tel"] + "</body></html>");
        }

        private int leftDays(string phone)
        {
            int days;
            return paidDays.TryGetValue(phone, out days) ? days : 0;
        }
    }
}
