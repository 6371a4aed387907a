/*
 * Exercises the floor, seat and scan-to-order settings forms against the cloud account server. The
 * constructor builds GlobalVar's floor and seat lists from the account as a login would, so each
 * form opens on known data. Tests answer dialogs through Ui.AnswerOnce, click named buttons, and
 * compare the account JSON, the GlobalVar lists and the form grids. QR tests decode the generated
 * images with ZXing to check the encoded link. The settings test closes and reopens the form to
 * show that values are read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CloudStandIn;
using GarraRex;
using GarraRex.dialog;
using GarraRex.manage;
using GarraRex.web;
using Newtonsoft.Json.Linq;
using Xunit;
using ZXing;

namespace Tests
{
    public class SeatsTests : IDisposable
    {
        private CloudServer cloud = Cloud.Start();
        private JObject acc;

        public SeatsTests()
        {
            // acc is the server's live account object, so tests both seed it and read the effects
            // of saves from it.
            acc = cloud.Account(Cloud.Phone);
            login(true);
            // Login leaves no messages behind, so each test sees only those its own clicks raise.
            Ui.Messages.Clear();
        }

        public void Dispose()
        {
            cloud.Stop();
            Ui.CloseAll();
        }

        //如登录后: 帐号, 管理员或员工, 店铺数据中的厅楼和台位(含快餐/外卖两个虚拟台位)
        private void login(bool admin)
        {
            GlobalVar._current_phone = Cloud.Phone;
            GlobalVar._is_administrator = admin;
            GlobalVar._floorItems.Clear();
            GlobalVar._seatItems.Clear();
            foreach (JObject o in acc["floors"])
                GlobalVar._floorItems.Add(new GlobalVar.FloorItem { id = (int)o["id"], name = (string)o["name"] });
            // The two virtual seats, with negative ids and codes, come before the real seats, as
            // in shop data after login.
            GlobalVar._seatItems.Add(new GlobalVar.SeatItem { id = -1001, codeid = "-1001", name = "快餐" });
            GlobalVar._seatItems.Add(new GlobalVar.SeatItem { id = -1002, codeid = "-1002", name = "外卖" });
            foreach (JObject o in acc["seats"])
                GlobalVar._seatItems.Add(new GlobalVar.SeatItem { id = (int)o["id"], codeid = (string)o["code"], name = (string)o["name"],
                    floorid = (int)o["floorid"], sites = (int)o["sites"], servicemoney = (float)o["servicemoney"] });
        }

        private static T open<T>() where T : Form, new()
        {
            T f = new T();
            f.Show();
            // Lets the form's Load and first painting run before the test reads its controls.
            Application.DoEvents();
            return f;
        }

        private static DataGridView grid(Form f, string name)
        {
            return Ui.Field<DataGridView>(f, name);
        }

        private static string decode(Image image)
        {
            return new BarcodeReader().Decode((Bitmap)image).Text;
        }

        [Fact]
        public void FloorsAreAddedRenamedAndDeleted()
        {
            SeatsManage f = open<SeatsManage>();
            //云端答的不是厅楼 JSON: 提示保存失败
            GlobalVar.weburl_innpage = cloud.BaseUrl + "x/inn"; //没有这一页: 云端答 error//code
            using (Ui.AnswerOnce(d => { ((InputForm)d).setConent("三楼"); d.DialogResult = DialogResult.OK; }))
                Ui.Click(f, "button_add_floor");
            // The add is refused with a single save-failed message when the cloud answers with an
            // error.
            Assert.Equal("数据保存失败?", Ui.Messages.Single());
            GlobalVar.weburl_innpage = cloud.BaseUrl + "inn";
            string name = "三楼";
            // The handler reads name when it runs, so changing name later changes what the rename
            // prompt receives.
            using (Ui.AnswerOnce(d => { ((InputForm)d).setConent(name); d.DialogResult = DialogResult.OK; }))
            {
                Ui.Click(f, "button_add_floor");
                JObject floor = (JObject)acc["floors"].Last;
                Assert.Equal("三楼", (string)floor["name"]);
                Assert.Equal("三楼", GlobalVar._floorItems.Last().name);
                // The new floor is the third row and is left selected, ready for the rename and
                // delete that follow.
                Assert.Equal(2, grid(f, "dataGridView_floor").SelectedRows[0].Index);

                name = "三楼雅座";
                Ui.Click(f, "button_update_floor");
                Assert.Equal("三楼雅座", (string)floor["name"]);
                Assert.Equal("三楼雅座", grid(f, "dataGridView_floor").Rows[2].Cells[0].Value);

                // Still inside the same AnswerOnce block, so the delete confirmation is answered
                // by this handler too.
                Ui.Click(f, "button_delete_floor");
            }
            Assert.Equal(2, acc["floors"].Count());
            Assert.Equal(2, GlobalVar._floorItems.Count);
            // A non-floor message would add an empty item and an extra space, so the exact string
            // also shows that only floor messages were published.
            Assert.Equal("insert update delete", string.Join(" ", cloud.Published.Select(m => m["type"] + "" == "floor" ? (string)m["magic"] : "")));
        }

        //有台位的厅楼、最后一个厅楼不删; 本机不知而服务器上有台位的, 服务器拒绝
        [Theory]
        [InlineData("", 0, "此厅楼中还有台位，请先将厅楼中台位全部删除!")]
        [InlineData("onefloor", 0, "厅楼不能全部删除，至少保留一个，可以修改厅楼!")]
        [InlineData("seatsunknown", 1, "数据删除失败?")]
        [InlineData("keys", 1, "此厅楼中还有台位，请先将厅楼中台位全部删除!")]
        public void FloorDeleteIsRefused(string setup, int row, string message)
        {
            // Setups: onefloor drops the first floor locally; keys drops floor 1's real seats;
            // seatsunknown drops every real seat, so the server still has seats the form does not
            // know of.
            if (setup == "onefloor") GlobalVar._floorItems.RemoveAt(0);
            if (setup == "keys") GlobalVar._seatItems.RemoveAll(s => s.floorid == 1 && s.id > 0); //显示的大厅没有台位
            else if (setup != "") GlobalVar._seatItems.RemoveAll(s => s.id > 0);
            SeatsManage f = open<SeatsManage>();
            // Row 0 is tried when seats are known locally and the row 1 floor when they are not.
            grid(f, "dataGridView_floor").Rows[row].Selected = true;
            if (setup != "keys") Ui.Call(f, "dataGridView_floor_CellMouseClick", null, null); //方向键移动不是点击
            // The empty answer leaves each dialog unset, so only the refusal message matters.
            using (Ui.AnswerOnce(d => { }))
                Ui.Click(f, "button_delete_floor");
            Assert.Equal(message, Ui.Messages.Last());
            // Every refusal leaves both floors in the account.
            Assert.Equal(2, acc["floors"].Count());
        }

        [Fact]
        public void SeatsAreAddedEditedAndDeleted()
        {
            SeatsManage f = open<SeatsManage>();
            // Held in a variable the answer handler reads when a dialog opens, so reassigning it
            // turns the same handler into the edit step.
            Action<AUSeatActivity> fill = d =>
            {
                Ui.Field<TextBox>(d, "textBox_name").Text = "A4桌";
                Ui.Field<TextBox>(d, "textBox_code").Text = "A4";
                Ui.Field<NumericUpDown>(d, "numericUpDown_sites").Value = 2;
                Ui.Field<NumericUpDown>(d, "numericUpDown_money").Value = 5.5m;
            };
            using (Ui.AnswerOnce(d => { fill((AUSeatActivity)d); Ui.Click(d, "button_okay"); }))
            {
                Ui.Click(f, "button_add_seat");
                JObject seat = (JObject)acc["seats"].Last;
                // The exact JSON includes the server-given id 6, the default floor 1 and an empty
                // info field.
                Assert.Equal("{\"id\":6,\"code\":\"A4\",\"name\":\"A4桌\",\"floorid\":1,\"sites\":2,\"servicemoney\":5.5,\"info\":\"\"}",
                    seat.ToString(Newtonsoft.Json.Formatting.None));
                GlobalVar.SeatItem item = GlobalVar._seatItems.Last();
                Assert.Equal(6, item.id);
                Assert.Equal(3, grid(f, "dataGridView_seat").SelectedRows[0].Index);

                string shown = null;
                fill = d =>
                {
                    // Records what the edit dialog loaded for name and floor before the values are
                    // overwritten.
                    shown = Ui.Field<TextBox>(d, "textBox_name").Text + "/" + Ui.Field<ComboBox>(d, "comboBox_floor").Text;
                    Ui.Field<TextBox>(d, "textBox_name").Text = "窗边4号";
                    Ui.Field<ComboBox>(d, "comboBox_floor").SelectedIndex = 1;
                };
                Ui.Click(f, "button_update_seat");
                Assert.Equal("A4桌/大厅", shown);
                Assert.Equal("窗边4号", (string)seat["name"]);
                Assert.Equal(2, (int)seat["floorid"]);
                // The edit updates the existing GlobalVar item in place, so references to it stay
                // valid.
                Assert.Same(item, GlobalVar._seatItems.Last());
                Assert.Equal("窗边4号", item.name);
                Assert.Equal(2, item.floorid);

                // Floor row 1 is floor 2, where the seat now lives, and calling the click handler
                // refreshes the seat grid for it.
                grid(f, "dataGridView_floor").Rows[1].Selected = true;
                Ui.Call(f, "dataGridView_floor_CellMouseClick", null, null);
                //点两次"台位名称"列头后选窗边4号删除
                Ui.ClickHeader(grid(f, "dataGridView_seat"), 0, 2);
                // Two header clicks re-sort the grid, so the row is found by its name instead of
                // by index.
                grid(f, "dataGridView_seat").Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "窗边4号").Selected = true;
                Ui.Click(f, "button_delete_seat");
            }
            Assert.Equal(5, acc["seats"].Count());
            Assert.Null(GlobalVar._seatItems.Find(s => s.id == 6));
            // Floor 2 is left with two seats once the moved seat is deleted.
            Assert.Equal(2, grid(f, "dataGridView_seat").RowCount);
        }

        [Fact]
        public void SeatWithAnOpenBillIsNotDeleted()
        {
            ((JArray)CloudServer.List(acc, "seatbills")).Add(new JObject { ["seatid"] = 1 });
            SeatsManage f = open<SeatsManage>();
            using (Ui.AnswerOnce(d => { }))
                Ui.Click(f, "button_delete_seat");
            Assert.Equal("此台位已开台，无法删除！", Ui.Messages.Last());
            // The seat stays both in the account and in GlobalVar.
            Assert.Equal(5, acc["seats"].Count());
            Assert.NotNull(GlobalVar._seatItems.Find(s => s.id == 1));
        }

        [Fact]
        public void SeatsAreFoundByNameOrCode()
        {
            SeatsManage f = open<SeatsManage>();
            // Typing a code filters the seat grid to matches by name or code and clears the floor
            // selection.
            Ui.Field<TextBox>(f, "textBox1").Text = "B2";
            Assert.Equal("玫瑰厅", string.Join(" ", grid(f, "dataGridView_seat").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value)));
            Assert.Equal(0, grid(f, "dataGridView_floor").SelectedRows.Count);
        }

        [Fact]
        public void SeatQrCodeIsSavedAsAJpegThatDecodesToItsLink()
        {
            // A unique temporary path so parallel runs do not collide; the file is deleted at the
            // end.
            string file = Path.Combine(Path.GetTempPath(), "seat-" + Guid.NewGuid().ToString("N") + ".jpg");
            SeatsManage f = open<SeatsManage>();
            // Row 1 is the second seat, whose id and code appear in the decoded link.
            grid(f, "dataGridView_seat").Rows[1].Selected = true;
            using (Ui.AnswerOnce(d =>
            {
                if (d is PrintQrcodeActivity)
                {
                    Ui.Click(d, "button_saveqrcode");
                    Ui.Click(d, "button_printqrcode");
                    d.Close();
                }
                else //保存文件对话框
                {
                    // The save dialog is driven through non-public FileDialog fields: the path
                    // goes into its file-name box, and its save button is pressed.
                    FileDialog fd = Ui.Field<FileDialog>(d, "owner");
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).Text = file;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fd)).PerformClick();
                }
            }))
                Ui.Click(f, "button_qrcode");
            // The image is disposed before File.Delete so the file is no longer held open.
            using (Image jpeg = Image.FromFile(file))
                Assert.Equal("https://www.qrorder.example?phone=13800000001&seatid=2&codeid=A2&type=-1", decode(jpeg));
            File.Delete(file);
        }

        [Fact]
        public void ScanIntroduceOpensQuickTakeawayAndSeatQrCodes()
        {
            ScanIntroduceActivity f = open<ScanIntroduceActivity>();
            List<string> links = new List<string>();
            int listed = 0;
            using (Ui.AnswerOnce(d =>
            {
                if (d is PrintQrcodeActivity)
                {
                    links.Add(decode(Ui.Field<Image>(d, "_qrcodeimage")));
                    d.Close();
                }
                else if (d is SeatsQrcode)
                {
                    // The seat QR list shows the five real seats and not the two virtual ones.
                    listed = grid(d, "dataGridView1").RowCount;
                    // The cell at column 3, row 3 is the fourth real seat, B1, whose link is the
                    // third one collected.
                    Ui.Call(d, "dataGridView1_CellClick", null, new DataGridViewCellEventArgs(3, 3));
                    d.Close();
                }
            }))
            {
                Ui.Click(f, "button_kuaichanqrcode");
                Ui.Click(f, "button_waimaiqrcode");
                Ui.Click(f, "button_seatqrcode");
            }
            Assert.Equal(5, listed);
            // The shared prefix and suffix are stripped so only the seat id and code of each link
            // are compared.
            Assert.Equal(new[] { "seatid=-1001&codeid=-1001", "seatid=-1002&codeid=-1002", "seatid=4&codeid=B1" },
                links.Select(l => l.Replace("https://www.qrorder.example?phone=13800000001&", "").Replace("&type=-1", "")));
        }

        private ScanIntroduceActivity openSettings()
        {
            ScanIntroduceActivity f = open<ScanIntroduceActivity>();
            // Waits until every setting control is enabled and the rich text box is filled, the
            // state settings() reads.
            Ui.Pump(() => Ui.Field<CheckBox>(f, "checkBox1").Enabled && Ui.Field<Button>(f, "button_opendoortime").Enabled
                && Ui.Field<Button>(f, "button_waimaifee").Enabled && Ui.Field<Button>(f, "button_xcxdowncode").Enabled
                && Ui.Field<RichTextBox>(f, "richTextBox1").Text != "");
            return f;
        }

        private static string settings(Form f)
        {
            // Five values joined with "|": the checkbox state, three button captions and the rich
            // text box contents.
            return string.Join("|", Ui.Field<CheckBox>(f, "checkBox1").Checked, Ui.Field<Button>(f, "button_opendoortime").Text,
                Ui.Field<Button>(f, "button_waimaifee").Text, Ui.Field<Button>(f, "button_xcxdowncode").Text, Ui.Field<RichTextBox>(f, "richTextBox1").Text);
        }

        [Fact]
        public void ScanSettingsLoadAndEachSaveIsReadBack()
        {
            ScanIntroduceActivity f = openSettings();
            Assert.Equal("False|[堂食营业时段] 09:00-21:00|[外卖及时段] 打包费：1元；起送费：20元；配送费：5元；营业时段：10:00-20:30|扫码点餐下单确认码：无|本店新开业，全场九折", settings(f));
            using (Ui.AnswerOnce(d =>
            {
                // Number prompts receive 12 and text prompts receive the announcement; both are
                // then accepted with OK below.
                if (d is InputNumber) ((InputNumber)d).setConent("12");
                else if (d is InputForm) ((InputForm)d).setConent("周一店休&周二半价");
                else if (d is OpendoorTimeSet)
                {
                    // An end of 02:00 before a start of 22:00 is saved as a period ending the next
                    // day, shown as (次日).
                    Ui.Field<DateTimePicker>(d, "dateTimePicker1").Value = DateTime.Today.AddHours(22);
                    Ui.Field<DateTimePicker>(d, "dateTimePicker2").Value = DateTime.Today.AddHours(2);
                    Ui.Click(d, "button_okay");
                    return;
                }
                else if (d is WaimaiFeeForm)
                {
                    // The delivery end time is not touched, so it keeps 20:30 from the loaded
                    // settings.
                    Ui.Field<NumericUpDown>(d, "numericUpDown_package").Value = 2;
                    Ui.Field<NumericUpDown>(d, "numericUpDown_base").Value = 30;
                    Ui.Field<NumericUpDown>(d, "numericUpDown_peisong").Value = 6;
                    Ui.Field<DateTimePicker>(d, "dateTimePicker1").Value = DateTime.Today.AddHours(11);
                    Ui.Click(d, "button_okay");
                    // These dialogs confirm through their own OK button, so the handler returns
                    // before setting DialogResult.
                    return;
                }
                d.DialogResult = DialogResult.OK;
            }))
            {
                Ui.Field<CheckBox>(f, "checkBox1").Checked = true;
                Ui.Click(f, "button_opendoortime");
                Ui.Click(f, "button_waimaifee");
                Ui.Click(f, "button_xcxdowncode");
                Ui.Click(f, "bt_setdynamicinfo");
            }
            // No message means every save succeeded.
            Assert.Empty(Ui.Messages);
            string saved = "True|[堂食营业时段] 22:00-02:00(次日)|[外卖及时段] 打包费：2元；起送费：30元；配送费：6元；营业时段：11:00-20:30|扫码点餐下单确认码：12|周一店休&周二半价";
            Assert.Equal(saved, settings(f));
            f.Close();
            // A freshly opened form reads the same five values back from the server.
            Assert.Equal(saved, settings(openSettings()));
        }

        [Fact]
        public void StaffSeesTheNarrowWindowWithoutSettings()
        {
            login(false);
            ScanIntroduceActivity f = open<ScanIntroduceActivity>();
            // Staff accounts get a 450-wide window with the settings group and the checkbox
            // hidden.
            Assert.Equal(450, f.Width);
            Assert.False(Ui.Field<GroupBox>(f, "groupBox2").Visible);
            Assert.False(Ui.Field<CheckBox>(f, "checkBox1").Visible);
        }
    }
}
