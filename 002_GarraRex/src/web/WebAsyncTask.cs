using System;
using System.Threading;
using System.Windows.Forms;

namespace GarraRex.web
{
    //后台请求, 结果回到owner的UI线程
    public class WebAsyncTask
    {
        public void Do(string url, string param, Control owner, Action<string> callback)
        {
            new Thread(() =>
            {
                string result = WebRequestHelper.PostData(param, url);
                try
                {
                    if (!owner.IsDisposed)
                    {
                        owner.BeginInvoke(callback, result);
                    }
                }
                catch (InvalidOperationException)
                {
                }
            }) { IsBackground = true }.Start();
        }
    }
}
