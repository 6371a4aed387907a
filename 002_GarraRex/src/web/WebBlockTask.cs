namespace GarraRex.web
{
    //同步请求
    public class WebBlockTask
    {
        public string Do(string url, string param)
        {
            return WebRequestHelper.PostData(param, url);
        }
    }
}
