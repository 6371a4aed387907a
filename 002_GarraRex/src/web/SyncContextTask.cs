using System.Threading;

namespace GarraRex.web
{
    //后台请求, 结果投递到同步上下文
    public class SyncContextTask
    {
        public void Do(string url, string param, SynchronizationContext context, SendOrPostCallback callback)
        {
            new Thread(() =>
            {
                string result = WebRequestHelper.PostData(param, url);
                if (context != null)
                {
                    context.Post(callback, result);
                }
                else
                {
                    callback(result);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
