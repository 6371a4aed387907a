/*
 * Opens MainForm the way a finished login would. MainUi fills GlobalVar from the cloud account,
 * points the inn and member XML URLs at the cloud, and returns once the floor list has items.
 * MainTests uses it to check floors, seat tiles, the local cache file and staff rights. The cache
 * path depends only on the account phone, so tests that need a fresh download delete it first, and
 * a test that leaves a bad cache deletes it afterward. Dispose stops the cloud and closes all
 * forms.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.controls;
using GarraRex.util;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    //主界面: 按登录回复设置 GlobalVar 后打开, 等到读完资料
    public static class MainUi
    {
        /// <summary>
        /// This is where CachedFileIsReadUntilLastinntimeChanges shows MainForm keeping its base
        /// data between openings.
        /// </summary>
        public static string CacheFile { get { return Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/cnswys/inn" + Cloud.Phone + ".xml"; } }

        /// <summary>
        /// A null staffPhone means the administrator, with type 0, name 管理员 and the account phone.
        /// Otherwise the staff record is looked up by phone, and First throws if no staff entry
        /// matches.
        /// </summary>
        public static MainForm Open(CloudServer cloud, string staffPhone = null)
        {
            JObject acc = cloud.Account(Cloud.Phone);
            JToken staff = staffPhone == null ? null : acc["staffs"].First(s => (string)s["phone"] == staffPhone);
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_administrator = staff == null;
            GlobalVar._is_maindevice = true;
            GlobalVar.staff_name = staff == null ? "管理员" : (string)staff["name"];
            GlobalVar.staff_phone = staffPhone ?? Cloud.Phone;
            GlobalVar.staff_type = staff == null ? 0 : (int)staff["opertype"];
            // CachedFileIsReadUntilLastinntimeChanges shows the cache being reused until this
            // copied value changes.
            GlobalVar.last_modifiedtime_innxml = (string)acc["lastinntime"];
            GlobalVar.inn_xmlfile_url = cloud.BaseUrl + "innxml/" + Cloud.Phone + ".xml";
            GlobalVar.huiyuan_xmlfile_url = cloud.BaseUrl + "hyxml/" + Cloud.Phone + ".xml";
            MainForm f = new MainForm();
            f.Show();
            // Returning only after the floor list fills means callers see loaded base data.
            Ui.Pump(() => Ui.Field<ListBox>(f, "listBox_floor").Items.Count > 0);
            return f;
        }

        public static T Get<T>(Form f, string name) where T : Control
        {
            return Ui.Field<T>(f, name);
        }

        /// <summary>
        /// The name must belong to a non-public instance method. For any other name GetMethod
        /// returns null and the call throws, and the result is cast to R.
        /// </summary>
        public static R Call<R>(object o, string name, params object[] args)
        {
            return (R)o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        public static string[] SeatNames(Form f)
        {
            // Each SeatControl's private _seatitem gives its name. Cast throws if the panel holds
            // any other control type.
            return Get<FlowLayoutPanel>(f, "flowLayoutPanel_seats").Controls.Cast<SeatControl>().Select(s => Ui.Field<GlobalVar.SeatItem>(s, "_seatitem").name).ToArray();
        }

        public static void Close(CloudServer cloud)
        {
            cloud.Stop();
            Ui.CloseAll();
        }
    }

    public class MainTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();

        public void Dispose()
        {
            MainUi.Close(cloud);
        }

        //门店资料读到一半出错 (台位人数为空): 提示
        [Fact]
        public void BaseDataThatCannotBeReadIsReported()
        {
            // The cache is removed so the data comes from the account, where the first seat's
            // empty sites field makes reading fail partway.
            File.Delete(MainUi.CacheFile);
            cloud.Account(Cloud.Phone)["seats"][0]["sites"] = "";
            Ui.Messages.Clear();
            using (Ui.Watch())
                MainUi.Open(cloud);
            File.Delete(MainUi.CacheFile); //坏的缓存不留给后面的测试
            Assert.Contains("门店资料读取失败?", Ui.Messages);
        }

        [Fact]
        public void LoginShowsFloorsAndSeats()
        {
            File.Delete(MainUi.CacheFile);
            // This test goes through the real LoginForm, not MainUi.Open, so it checks what a
            // login itself loads and caches.
            cloud.PayAccount(Cloud.Phone, 100);
            RegistryWork.putdata("last_login_user", Cloud.Phone);
            RegistryWork.putsecret("last_login_pass", Cloud.Password);
            LoginForm login = new LoginForm();
            MethodInfo m = typeof(LoginForm).GetMethod("LoginForm_FormClosing", BindingFlags.Instance | BindingFlags.NonPublic);
            login.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), login, m);
            string[] floors = null, seats = null;
            bool virtualShown = false;
            using (Timer t = Ui.Watch(d =>
            {
                // The watcher waits for a MainForm whose floor list is filled. It takes the
                // floors, the seats and the layout check from it and then closes it, which ends
                // the Pump below.
                if (d is MainForm && MainUi.Get<ListBox>(d, "listBox_floor").Items.Count > 0)
                {
                    floors = MainUi.Get<ListBox>(d, "listBox_floor").Items.Cast<string>().ToArray();
                    seats = MainUi.SeatNames(d);
                    FlowLayoutPanel v = MainUi.Get<FlowLayoutPanel>(d, "flowLayoutPanel_virtual");
                    virtualShown = v.Controls.Count == 2 && v.Controls.Cast<Control>().All(c => c.Bottom <= v.ClientSize.Height);//快餐与外卖都不用滚动就看得见
                    d.Close();
                }
                return true;
            }))
            {
                login.Show();
                Ui.Pump(() => seats != null);
            }
            Assert.Equal(new[] { "大厅", "二楼包间" }, floors);
            Assert.Equal(new[] { "A1桌", "A2桌", "A3桌" }, seats);
            // The virtual seats carry negative ids, expected in the order -1001, -1002.
            Assert.Equal(new[] { -1001, -1002 }, GlobalVar._seatItems.Where(s => s.id < 0).Select(s => s.id));
            Assert.True(virtualShown);
            // The login path is expected to write the cache file.
            Assert.True(File.Exists(MainUi.CacheFile));
        }

        [Fact]
        public void CachedFileIsReadUntilLastinntimeChanges()
        {
            // The first open writes the cache with two floors, and the third floor is then added
            // only to the account.
            MainUi.Open(cloud).Close();
            JObject acc = cloud.Account(Cloud.Phone);
            ((JArray)acc["floors"]).Add(new JObject { ["id"] = 3, ["name"] = "三楼", ["info"] = "" });
            // With the download URL pointing at a missing file, a count of 2 can only come from
            // the cache.
            GlobalVar.inn_xmlfile_url = cloud.BaseUrl + "innxml/none.xml";
            MainForm f = new MainForm();
            f.Show();
            Ui.Pump(() => MainUi.Get<ListBox>(f, "listBox_floor").Items.Count > 0);
            Assert.Equal(2, MainUi.Get<ListBox>(f, "listBox_floor").Items.Count);
            f.Close();

            // TouchInn is expected to change the account's lastinntime. Open copies that value
            // into GlobalVar, and the list shows the third floor.
            CloudServer.TouchInn(acc);
            Assert.Equal(3, MainUi.Get<ListBox>(MainUi.Open(cloud), "listBox_floor").Items.Count);
            File.Delete(MainUi.CacheFile);
            // With the cache deleted, the download alone has to supply all three floors.
            Assert.Equal(3, MainUi.Get<ListBox>(MainUi.Open(cloud), "listBox_floor").Items.Count);
        }

        [Fact]
        public void OtherFloorShowsItsSeatsWithOpenBillsUsed()
        {
            MainForm f = MainUi.Open(cloud);
            // Selecting the second floor shows its two rooms. The first tile is dark green with
            // seat 4 used by an open bill, and the second is white.
            MainUi.Get<ListBox>(f, "listBox_floor").SelectedIndex = 1;
            Assert.Equal(new[] { "牡丹厅", "玫瑰厅" }, MainUi.SeatNames(f));
            Control[] tiles = MainUi.Get<FlowLayoutPanel>(f, "flowLayoutPanel_seats").Controls.Cast<Control>().ToArray();
            Assert.Equal(System.Drawing.Color.DarkGreen, tiles[0].BackColor);
            Assert.Equal(System.Drawing.Color.White, tiles[1].BackColor);
            Assert.Equal(GlobalVar.SS_USED, GlobalVar._seatItems.First(s => s.id == 4).state);
        }

        /// <summary>
        /// A null staff means the administrator, who gets every button. Staff 13900000001 can
        /// change seats but cannot quit food or close bills, and cash payment stays enabled for
        /// both.
        /// </summary>
        [Theory]
        [InlineData(null, true, true, true)]
        [InlineData("13900000001", true, false, false)]
        public void StaffGetsPowersAdminGetsAll(string staff, bool changeseat, bool quitfood, bool closebill)
        {
            MainForm f = MainUi.Open(cloud, staff);
            Assert.Equal(changeseat, MainUi.Get<Button>(f, "button_changeseat").Enabled);
            Assert.Equal(quitfood, MainUi.Get<Button>(f, "button_quitfood").Enabled);
            Assert.Equal(closebill, MainUi.Get<Button>(f, "button_closebill").Enabled);
            Assert.True(MainUi.Get<Button>(f, "button_paycash").Enabled);
        }
    }
}
