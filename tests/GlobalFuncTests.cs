/*
 * Checks GlobalFunc's static parsing and lookup helpers. These cover the loader that fills
 * GlobalVar's static lists from one JSON text, and the names given to pay types, bill states and
 * combined pay lists. They also cover the bill-record and size decoders and pinyin initials. The
 * tests share GlobalVar's lists, so those that depend on their contents clear them first.
 */
using System.Collections.Generic;
using System.Linq;
using GarraRex;
using Xunit;

namespace Tests
{
    //GlobalFunc 的解析与名称规则
    public class GlobalFuncTests
    {
        private static void clearLists()
        {
            // Empties every list the loader fills. _innItem and _pmust_enable are not reset here.
            GlobalVar._floorItems.Clear(); GlobalVar._seatItems.Clear(); GlobalVar._ftypeItems.Clear();
            GlobalVar._foodItems.Clear(); GlobalVar._zuofaItems.Clear(); GlobalVar._kprinterItems.Clear();
            GlobalVar._yprinterItems.Clear(); GlobalVar._pmustFoods.Clear(); GlobalVar._pospayItems.Clear();
        }

        [Fact]
        public void LoadAllInnDatasFillsListsWithVirtualSeatsAndSetMeals()
        {
            clearLists();
            // Single quotes keep the JSON readable inside a verbatim string, and they are swapped
            // for double quotes before parsing.
            GlobalFunc.LoadAllInnDatas(@"{
 'floors':[{'id':1,'name':'大厅','info':''}],
 'seats':[{'id':3,'code':'A3','name':'A3桌','floorid':1,'sites':4,'servicemoney':5,'info':''}],
 'ftypes':[{'id':1,'name':'热菜','printertype':1,'printerid':'1','info':'','recommend':1,'chuancaiptype':0,'chuancaipid':'-1'}],
 'foods':[{'id':7,'code':'7','name':'水饺','ftypeid':1,'price':18,'unit':'份','rebate':0,'helpcode':'sj','recommend':0,'buildtime':'','info':''}],
 'zuofas':[],
 'kprinters':[{'id':1,'name':'厨房','netip':'127.0.0.1','netport':9100,'width':80,'info':''}],
 'yprinters':[],
 'inns':{'name':'云食小馆','tel':'1','address':'中山路'},
 'taochans':{'state':1,'printerid':'-1','printertype':0,'chuancaipid':'-1','chuancaiptype':0},
 'billhuas':{'printertype':1,'printerid':'2','huacaiptype':0,'huacaipid':'-1'},
 'guqing':'7/1',
 'paytype':'美团/1///0///0///0///0///0///0///0///0///0',
 'beforehand':{'enabler':'True','foodlist':'7/1'}}".Replace('\'', '"'));

            // The two virtual seats come ahead of the loaded seat 3.
            Assert.Equal(new[] { -1001, -1002, 3 }, GlobalVar._seatItems.Select(s => s.id));
            Assert.Equal(new[] { "快餐", "外卖" }, GlobalVar._seatItems.Take(2).Select(s => s.name));
            // A set-meal food type is appended after the loaded types.
            Assert.Equal(GlobalVar.TAOCHAN_FTYPE_ID, GlobalVar._ftypeItems.Last().id);
            Assert.Equal(-10, GlobalVar._kprinterItems[0].online);
            // The guqing text "7/1" marks food 7. The enabled beforehand list "7/1" turns on
            // must-order foods and yields one with jjtype 1.
            Assert.True(GlobalVar._foodItems[0].guqing);
            Assert.True(GlobalVar._pmust_enable);
            Assert.Equal(1, GlobalVar._pmustFoods[0].jjtype);
            Assert.Equal("云食小馆", GlobalVar._innItem.innname);
            // Type 1 takes its alias from the first entry of the paytype text.
            Assert.Equal("美团", GlobalFunc.getPayName(1));
        }

        /// <summary>
        /// Types 0, 11, 12, 20 and 100 have fixed names. Id 2 with an empty alias gets a generated
        /// name when ten items exist, but "---" with nine, even though id 2 is present in both
        /// cases.
        /// </summary>
        [Theory]
        [InlineData(0, 10, "现金支付")]
        [InlineData(11, 10, "微信支付")]
        [InlineData(12, 10, "支付宝支付")]
        [InlineData(20, 10, "会员支付")]
        [InlineData(100, 10, "组合支付")]
        [InlineData(2, 10, "扩展付款方式2")]
        [InlineData(2, 9, "---")]
        public void PayNames(int paytype, int payitems, string name)
        {
            GlobalVar._pospayItems.Clear();
            // Item 0 carries an alias, yet paytype 0 still maps to the fixed cash name.
            for (int i = 0; i < payitems; i++) GlobalVar._pospayItems.Add(new GlobalVar.PosPayItem { id = i, alias = i == 0 ? "美团" : "" });
            Assert.Equal(name, GlobalFunc.getPayName(paytype));
        }

        /// <summary>
        /// Only states 0, -1, -2 and 10 have names; 5 falls through to "---".
        /// </summary>
        [Theory]
        [InlineData(0, "堂食帐单")]
        [InlineData(-1, "已退帐单")]
        [InlineData(-2, "关闭帐单")]
        [InlineData(10, "小程序帐单")]
        [InlineData(5, "---")]
        public void BillStates(int state, string name)
        {
            Assert.Equal(name, GlobalFunc.getBillState(state));
        }

        /// <summary>
        /// A two-entry list maps each type to its name, while a one-entry list shows as "---".
        /// </summary>
        [Theory]
        [InlineData("0:30;11:70", "现金支付:30;微信支付:70")]
        [InlineData("0:30", "---")]
        public void CombinedPayList(string paylist, string shown)
        {
            Assert.Equal(shown, GlobalFunc.getPayList(paylist));
        }

        [Fact]
        public void BillRecordsTakeStoredOrMenuPrice()
        {
            clearLists();
            GlobalVar._foodItems.Add(new GlobalVar.FoodItem { id = 2, name = "红烧肉", price = 38 });
            List<GlobalVar.ChooseItem> lines = new List<GlobalVar.ChooseItem>();
            // The first record carries a stored price of 48 and a size, both used as they are. The
            // second has no price and takes the menu price of 38. Food 9 is not on the menu and
            // yields no line, so two lines result.
            GlobalFunc.DecodeBillFromXml("2/1/少油/1/48/大份/微辣//2/2/ /0//9/1/ /0", lines);
            Assert.Equal(new[] { 48f, 38f }, lines.Select(l => l.price));
            Assert.Equal("大份", lines[0].sizemodels);

            // The last entry has no price and is dropped, leaving two sizes.
            List<GarraRex.util.Structs.FoodGuige> sizes = GlobalFunc.DecodeSizeModels("大份/48//小份/38//坏");
            Assert.Equal(new[] { "大份", "小份" }, sizes.Select(s => s.name));
            Assert.Equal(38f, sizes[1].price);
        }

        /// <summary>
        /// Latin letters are lower-cased and digits kept, so "可乐A1" gives "kla1".
        /// </summary>
        [Theory]
        [InlineData("宫保鸡丁", "gbjd")]
        [InlineData("可乐A1", "kla1")]
        public void PinyinInitials(string name, string initials)
        {
            Assert.Equal(initials, GlobalFunc.getPinyinFirstChars(name));
        }
    }
}
