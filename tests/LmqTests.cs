using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.lmq;
using GarraRex.util;
using Xunit;

namespace Tests
{
    //推送消息
    public class LmqTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public void Dispose()
        {
            cloud.Stop();
            GlobalVar.lmq_port = Cloud.BrokerPort();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
        }

        [Fact]
        public void BrokerDownStopsLogin()
        {
            cloud.PayAccount(Cloud.Phone, 100);
            GlobalVar.lmq_port = Cloud.FreePort();
            RegistryWork.putdata("last_login_user", Cloud.Phone);
            RegistryWork.putdata("last_login_pass", Cloud.Password);
            Ui.Messages.Clear();
            using (Ui.Watch())
            {
                LoginForm f = new LoginForm();
                MethodInfo m = typeof(LoginForm).GetMethod("LoginForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
                f.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), f, m);
                f.Show();
                Ui.Pump(() => Ui.Messages.Contains("LMQ服务启动失败"));
            }
        }

        [Fact]
        public void WorkerReceivesWhatTheCloudPublishes()
        {
            AliyunLMQWorker worker = new AliyunLMQWorker(Cloud.Phone, true);
            string received = null;
            worker.MessageReceived += (s, e) => received = e.Content;
            Assert.True(worker.Go());
            cloud.Publish(cloud.Account(Cloud.Phone), "food", "update", 3);
            Ui.Pump(() => received != null, 5000);
            worker.Drop();
            Assert.Equal("{\"type\":\"food\",\"magic\":\"update\",\"id\":\"3\"}", received);
            Assert.False(worker.IsConnected);
        }
    }
}
