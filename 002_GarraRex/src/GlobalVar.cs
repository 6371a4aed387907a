/*
 * Holds process-wide static state for the client: server and message-host settings read from
 * App.config, login details, fixed codes, theme colors, the shop's base data lists, and the record
 * classes used for orders, bills and payments. Everything is public and static, so every form
 * reads and writes the same instances. Checkout, for example, filters _chooseItems and
 * _pospayItems, fills a PaymentItem and wraps it in a BillItem. The page URLs are computed once,
 * when the class is first used.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;

using GarraRex.lmq;
using GarraRex.util.Structs;

namespace GarraRex
{
    /// <summary>
    /// Static fields initialize in the order they are written. A field that reads another, such as
    /// the page URLs reading weburl, must stay below the field it reads, or it sees null.
    /// </summary>
    public static class GlobalVar
    {
        public const string cnswy_version = "3.6.8";
        public static int systemtheme = 0;

        //服务器地址(App.config: weburl)
        public static string weburl = (ConfigurationManager.AppSettings["weburl"] ?? "http://127.0.0.1:8090/").TrimEnd('/') + "/";
        /// <summary>
        /// TrimEnd followed by one '/' leaves exactly one trailing slash whether the setting ends
        /// in none, one or several, so every page here is weburl plus a bare name. Changing weburl
        /// at run time does not update these strings.
        /// </summary>
        public static string weburl_welcomepage = weburl + "welcome";
        public static string weburl_connectpermission = weburl + "connectpermission";
        public static string weburl_innpage = weburl + "inn";
        public static string weburl_dynamicpage = weburl + "dynamic";
        public static string weburl_paymentpage = weburl + "payment";
        public static string weburl_querypage = weburl + "query";
        public static string weburl_huiyuanpage = weburl + "huiyuan";
        public static string weburl_notepadpage = weburl + "notepad";
        public static string weburl_passwordpage = weburl + "password";
        public static string weburl_senddxpage = weburl + "senddx";
        public static string weburl_stockpage = weburl + "stock";
        public static string weburl_xcxxiadanpage = weburl + "xcxxiadan";

        //登录信息
        public static string _current_phone = "";
        /// <summary>
        /// When true, checkout prints bills through PrintTask.gotoBillPrintTask; otherwise it
        /// queues them with addBillPrintTask_ToUSB.
        /// </summary>
        public static bool _is_maindevice = false;
        public static bool _is_administrator = false;
        public static string mainpos_login_state = "";
        public static string staff_name = "";
        public static string staff_phone = "";
        public static int staff_type = 0;
        public static string tel = "", mainpage_url = "", taobao_url = "", one_machine_url = "", bluetooth_print_url = "";
        public static string parper_print_url = "", kitchen_print_url = "", qqhao = "", weixinhao = "", see_video_url = "";
        public static string oemhao = "", shangmi_url = "", cloud_print_url = "", usb_print_url = "";
        public static string last_modifiedtime_innxml = "", inn_xmlfile_url = "", huiyuan_xmlfile_url = "", photo_dir_url = "";

        public static AliyunLMQWorker _aliyunmns = null;
        //消息服务器(App.config: lmqhost, lmqport)
        public static string lmq_host = ConfigurationManager.AppSettings["lmqhost"] ?? "127.0.0.1";
        /// <summary>
        /// A missing lmqport key falls back to 1883. A value that is not a number makes int.Parse
        /// throw while the class initializes, so the first use of GlobalVar fails with a
        /// TypeInitializationException.
        /// </summary>
        public static int lmq_port = int.Parse(ConfigurationManager.AppSettings["lmqport"] ?? "1883");

        //座位状态
        public const int SS_FREE = 0;
        /// <summary>
        /// Values kept in SeatItem.state; a successful checkout sets the current seat back to
        /// SS_FREE.
        /// </summary>
        public const int SS_USED = 1;
        public const int TAOCHAN_FTYPE_ID = -100;
        public const int ONE_PAGE_MAX = 200;

        //颜色
        public static Color mainbgcolor = Color.FromArgb(245, 245, 245);
        public static Color lightmojicolor = Color.FromArgb(230, 240, 235);
        public static Color hemoucolor = Color.FromArgb(200, 225, 215);
        public static Color graywhitecolor = Color.FromArgb(240, 240, 240);
        public static Color black90color = Color.FromArgb(26, 26, 26);

        //店铺基础数据
        public static List<FloorItem> _floorItems = new List<FloorItem>();
        public static List<SeatItem> _seatItems = new List<SeatItem>();
        public static List<FtypeItem> _ftypeItems = new List<FtypeItem>();
        public static List<FoodItem> _foodItems = new List<FoodItem>();
        public static List<ZuofaItem> _zuofaItems = new List<ZuofaItem>();
        public static List<KPrinterItem> _kprinterItems = new List<KPrinterItem>();
        public static List<YPrinterItem> _yprinterItems = new List<YPrinterItem>();
        /// <summary>
        /// Checkout scans at most the first ten entries and shows a button only for those with
        /// state 1; a button's pay type is its index plus one.
        /// </summary>
        public static List<PosPayItem> _pospayItems = new List<PosPayItem>();
        public static List<FoodPMust> _pmustFoods = new List<FoodPMust>();
        /// <summary>
        /// The current seat's order lines. Checkout sums them by line state, and the takeaway
        /// packaging fee counts them too.
        /// </summary>
        public static List<ChooseItem> _chooseItems = new List<ChooseItem>();
        public static List<HytypeItem> _hytypeItems = new List<HytypeItem>();
        public static List<HuiyuanItem> _huiyuanItems = new List<HuiyuanItem>();
        public static bool _pmust_enable = false;

        /// <summary>
        /// Single shared instances that are filled in place; code holding a reference sees later
        /// changes.
        /// </summary>
        public static InnItem _innItem = new InnItem();
        public static TaochanPItem _taochanpItem = new TaochanPItem();
        public static BillHuacaiPItem _billhuacaiPItem = new BillHuacaiPItem();

        public class InnItem
        {
            public string innname = "", inntel = "", innaddress = "";
        }

        public class TaochanPItem
        {
            public int state = 0;
            public string printerid = "-1";
            public int printtype = 0;
            public string chuancaipid = "-1";
            public int chuancaiptype = 0;
        }

        public class BillHuacaiPItem
        {
            public int printtype = 0;
            public string printerid = "-1";
            public int huacaiptype = 0;
            public string huacaipid = "-1";
        }

        public class FloorItem
        {
            public int id;
            public string name = "", info = "";
        }

        /// <summary>
        /// servicemoney is added once to the amount due, however many lines the order has; state
        /// holds SS_FREE or SS_USED.
        /// </summary>
        public class SeatItem
        {
            public int id;
            public string codeid = "", name = "";
            public int floorid;
            public int sites;
            public float servicemoney;
            public string info = "";
            public int state;
        }

        public class FtypeItem
        {
            public int id;
            public string name = "";
            public int printtype;
            public string printerid = "-1";
            public string info = "";
            public int recommend;
            public int chuancaiptype;
            public string chuancaipid = "-1";
        }

        /// <summary>
        /// paypacketfee equal to 1 makes each unit of this food count toward the takeaway packaging
        /// fee; the default of 1 counts it unless it is set otherwise.
        /// </summary>
        public class FoodItem
        {
            public int id;
            public string codeid = "", name = "";
            public int ftypeid;
            public float price;
            public string unit = "";
            public int rebate;
            public string helpcode = "";
            public int recommend;
            public string buildtime = "", info = "", sizemodels = "", tastes = "", taochanlist = "";
            public int saleinxcx = 1;
            public int paypacketfee = 1;
            public bool guqing;
        }

        public class ZuofaItem
        {
            public int id;
            public string name = "", info = "";
        }

        public class KPrinterItem
        {
            public int id;
            public string name = "", netip = "";
            public int netport;
            public int online;
            public int width;
            public string info = "";
        }

        public class YPrinterItem
        {
            public int id;
            public string name = "", sn = "", key = "";
            public int online;
            public int width;
            public string info = "";
        }

        public class PosPayItem
        {
            public int id;
            public string alias = "";
            public int state;
        }

        /// <summary>
        /// One order line. price is per unit and counts is a float, so the line total is price *
        /// counts. foodItem must be set, because the takeaway fee reads foodItem.paypacketfee.
        /// </summary>
        public class ChooseItem
        {
            public FoodItem foodItem;
            public float counts;
            public string practice = "";
            public int state;
            public float price;
            public string sizemodels = "", tastes = "";
        }

        /// <summary>
        /// zhekoulv is a percentage where 100 means full price. paymoney is the amount due after
        /// discount, kouchumoney and clearmoney, and realpaymoney is the amount actually taken,
        /// which can exceed paymoney for cash.
        /// </summary>
        public class PaymentItem
        {
            public string billid = "", foodlist = "", paydt = "", paylist = "", paihao = "";
            public float paymoney, servicemoney, clearmoney, kouchumoney, realpaymoney;
            public int zhekoulv = 100;
            public int paytype;
            public string wmusername = "", wmphone = "", wmaddress = "", wmtime = "";
            public float wmpackagefee, wmbasefee, wmpeisongfee;
            public bool usedhuiyuan;
            public string huiyuanname = "", huiyuannumber = "";
            public int huiyuanjifen, huiyuanscores;
            public float huiyuanmoneys;
        }

        /// <summary>
        /// Checkout puts its own _payItem here rather than a copy, so the bill and the form share
        /// one PaymentItem. foodcounts sums only submitted lines.
        /// </summary>
        public class BillItem
        {
            public PaymentItem paymentItem = new PaymentItem();
            public float foodcounts;
            public string seatname = "", seatopentime = "", staffname = "";
            public int state;
        }

        /// <summary>
        /// Filled by the combined-payment form. When usedhuiyuan is true, checkout copies
        /// huiyuanjifen, huiyuanscores and huiyuanmoneys onto the member, and paylist goes onto the
        /// bill unchanged.
        /// </summary>
        public class PayStructs
        {
            public string paylist = "";
            public bool usedhuiyuan;
            public int huiyuanjifen, huiyuanrebate, huiyuanscores;
            public string huiyuanname = "", huiyuannumber = "";
            public float huiyuanmoneys;
        }
    }
}
