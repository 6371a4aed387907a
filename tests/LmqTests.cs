/*
 * Tests that changes made from another device reach an open main window without a restart. Each
 * test connects the LMQ worker kept in GlobalVar._aliyunmns, opens MainForm through MainUi, and
 * then posts a web request as if from a second device. It then checks the window's controls or the
 * GlobalVar and GlobalFunc lookups. Dispose drops and clears the worker, points lmq_port back at
 * the broker, and then stops the cloud and closes every form.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.lmq;
using GarraRex.util;
using GarraRex.web;
using Xunit;

namespace Tests
{
    //推送消息
    public class LmqTests : IDisposable
    {
        /// <summary>
        /// Each test instance starts its own cloud. The print test replaces it with the rig's cloud
        /// so that Dispose stops the one actually in use.
        /// </summary>
        private CloudServer cloud = Cloud.Start();

        public void Dispose()
        {
            // The worker is dropped before the static is cleared so that a connection from one
            // test is not left open into the next test, which reads the same global.
            if (GlobalVar._aliyunmns != null) GlobalVar._aliyunmns.Drop();
            GlobalVar._aliyunmns = null;
            // BrokerDownStopsLogin points lmq_port at a port with nothing listening, and this puts
            // later tests back on the broker.
            GlobalVar.lmq_port = Cloud.BrokerPort();
            MainUi.Close(cloud);
        }

        //主界面开着, 推送已连接 (如 LoginForm.gotoMainUi)
        private MainForm openMain()
        {
            // The worker must exist and connect before MainForm is created, as it does after a
            // real login.
            GlobalVar._aliyunmns = new AliyunLMQWorker(Cloud.Phone, true);
            // If the connection fails, the test fails here instead of at a later wait on a push.
            Assert.True(GlobalVar._aliyunmns.Go());
            return MainUi.Open(cloud);
        }

        //另一台设备的请求
        private static string other(string page, string param)
        {
            // The account phone is appended to every request, so each change lands on the same
            // account the open window shows. The page argument is the endpoint URL taken from
            // GlobalVar.
            return WebRequestHelper.PostData(param + "&phone=" + Cloud.Phone, page);
        }

        [Fact]
        public void ChangesFromAnotherDeviceShowWithoutRestart()
        {
            MainForm f = openMain();
            ListBox floors = MainUi.Get<ListBox>(f, "listBox_floor");
            // Each request is followed by a wait on its own visible effect before the next one is
            // sent.
            other(GlobalVar.weburl_innpage, "code=update-floor&floorid=1&name=一楼大厅&info=");
            Ui.Pump(() => floors.Items.Count > 0 && (string)floors.Items[0] == "一楼大厅");
            other(GlobalVar.weburl_innpage, "code=insert-seat&name=A9桌&seatcodeid=A9&floorid=1&sites=2&servicemoney=0&info=");
            Ui.Pump(() => MainUi.SeatNames(f).Contains("A9桌"));
            other(GlobalVar.weburl_innpage, "code=del-seat&seatid=2");
            Ui.Pump(() => !MainUi.SeatNames(f).Contains("A2桌"));
            other(GlobalVar.weburl_innpage, "code=update-food&foodid=3&foodcode=003&name=鱼香肉丝&ftypeid=1&price=30&unit=份");
            // The price is read through GlobalFunc and not from a control, so the push must also
            // update the in-memory food data.
            Ui.Pump(() => GlobalFunc.getFoodItemByFoodId(3).price == 30f);
            // Naming another device as the main device should clear this window's main-device
            // flag.
            other(GlobalVar.weburl_connectpermission, "code=setmaindevice&alideviceid=windows-other&password=" + Cloud.Password);
            Ui.Pump(() => !GlobalVar._is_maindevice);
            //连接状态: 连着时亮, 断开后灭
            object lmqButton = Ui.Field<object>(f, "_lmqButton");
            Assert.True(Ui.Field<bool>(lmqButton, "_onoff"));
            // Only the local worker is dropped here, with no change on the server, and the
            // indicator should go dark.
            GlobalVar._aliyunmns.Drop();
            Ui.Pump(() => !Ui.Field<bool>(lmqButton, "_onoff"));
        }

        [Fact]
        public void SeatOpenedOrPaidElsewhereChangesState()
        {
            MainForm f = openMain();
            Func<int> state = () => GlobalFunc.getSeatItemBySeatId(1).state;
            // Seat 1 starts free in the starting account data.
            Assert.Equal(GlobalVar.SS_FREE, state());
            // A bill opened for seat 1 elsewhere should mark the seat used, and closing the bill
            // should free it again.
            other(GlobalVar.weburl_dynamicpage, "code=put-seatbill&seatid=1&seatcodeid=A1&guests=2&opentime=2026-12-13 12:00:00&staffname=小李&billstring=1/1/ /1");
            Ui.Pump(() => state() == GlobalVar.SS_USED);
            other(GlobalVar.weburl_dynamicpage, "code=close-bill&seatid=1");
            Ui.Pump(() => state() == GlobalVar.SS_FREE);
        }

        [Fact]
        public void MiniProgramOrderShowsAsCardPrintsAndIsIgnored()
        {
            // Printing needs the cloud owned by PrintRig, so the default cloud is stopped and the
            // field repointed. Dispose then stops the rig's cloud.
            cloud.Stop();
            using (PrintRig rig = new PrintRig())
            {
                cloud = rig.cloud;
                // The cache path depends only on the phone, so it is deleted to make the window
                // load from this cloud's account.
                System.IO.File.Delete(MainUi.CacheFile);
                MainForm f = openMain();
                FlowLayoutPanel cards = Ui.Field<FlowLayoutPanel>(f, "flowLayoutPanel_xcx");
                // Seatcodeid -1001 is the first of the negative virtual seat ids, and the card is
                // expected to name that seat 快餐.
                other(GlobalVar.weburl_xcxxiadanpage, "code=put-xcxxiadan&seatcodeid=-1001&paihao=8&billstring=1/2/ /0//6/2/ /0&money=60&remarks=少辣&type=0");
                Ui.Pump(() => cards.Controls.Count == 1);
                Control card = cards.Controls[0];
                Assert.Equal("台位：快餐", Ui.Field<Label>(card, "label_seatname").Text);
                Assert.Equal("金额：60；牌号：8", Ui.Field<Label>(card, "label_kcwm").Text);
                Assert.Equal(2, Ui.Field<DataGridView>(card, "dataGridView1").Rows.Count);

                // Button handlers are private and are invoked by name with the card as sender.
                Ui.Call(card, "button_print_Click", card, EventArgs.Empty);
                // The print job is checked on the rig's kitchen printer, not on the window.
                PrintRig.Wait(() => rig.kitchen.Jobs.Any(j => j.Contains("宫保鸡丁")));

                Ui.Call(card, "button_delete_Click", card, EventArgs.Empty);
                Ui.Pump(() => cards.Controls.Count == 0);
                // Deleting the card must also empty xcxorders in the cloud account, not only the
                // panel.
                Assert.Empty(cloud.Account(Cloud.Phone)["xcxorders"]);
            }
        }

        [Fact]
        public void BrokerDownStopsLogin()
        {
            // Unpaid, this account stops at the renew form, as LoginTests shows. Paying lets login
            // go on to the broker step.
            cloud.PayAccount(Cloud.Phone, 100);
            // Nothing is listening on a free port, so starting LMQ is expected to fail with the
            // message below.
            GlobalVar.lmq_port = Cloud.FreePort();
            // These saved values are what LoginForm picks up when it is opened, so the login
            // starts without any typing.
            RegistryWork.putdata("last_login_user", Cloud.Phone);
            RegistryWork.putsecret("last_login_pass", Cloud.Password);
            // Messages are cleared before the watch so that only messages from this login are
            // checked.
            Ui.Messages.Clear();
            using (Ui.Watch())
            {
                LoginForm f = new LoginForm();
                MethodInfo m = typeof(LoginForm).GetMethod("LoginForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
                // The closing handler is removed so that closing the login form cannot end the
                // test run.
                f.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), f, m);
                f.Show();
                Ui.Pump(() => Ui.Messages.Contains("LMQ服务启动失败"));
            }
        }
    }
}
