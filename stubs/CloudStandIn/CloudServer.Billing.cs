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

        private int leftDays(string phone)
        {
            int days;
            return paidDays.TryGetValue(phone, out days) ? days : 0;
        }
    }
}
