namespace GarraRex.lmq
{
    //消息推送
    public class AliyunLMQWorker
    {
        private string _phone;
        private bool _ismaindevice;

        public AliyunLMQWorker(string phone, bool ismaindevice)
        {
            _phone = phone;
            _ismaindevice = ismaindevice;
        }

        public bool Go()
        {
            return true;
        }

        public void Drop()
        {
        }
    }
}
