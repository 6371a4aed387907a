/*
 * Plain data holders with public fields and no logic besides HuiyuanItem.getHyNumber. Every string
 * field starts as an empty string, and numeric fields start at zero except HytypeItem's rebate and
 * score.
 */
namespace GarraRex.util.Structs
{
    //开台必点 jjtype: 1 一桌一份, 其它 按人数
    public class FoodPMust
    {
        public GlobalVar.FoodItem fooditem;
        public int jjtype;

        /// <summary>
        /// Both fields are set only here, and jjtype takes the type argument as given, with no
        /// range check.
        /// </summary>
        public FoodPMust(GlobalVar.FoodItem fooditem, int type)
        {
            this.fooditem = fooditem;
            this.jjtype = type;
        }
    }

    public class FoodGuige
    {
        public int id;
        public string name = "";
        public float price;
    }

    public class PrintItem
    {
        public int id;
        public string name = "";
        /// <summary>
        /// Counts is a float, so fractional quantities such as 0.5 can be held.
        /// </summary>
        public float counts;
        public float price;
        public int state;
        public string sizemodels = "";
        public int foodtype;
    }

    public class FoodTaochan
    {
        public int id;
        public string name = "";
        public float count;
        public string unit = "";
    }

    public class FoodOrder
    {
        public int foodid;
        /// <summary>
        /// FoodOrder uses decimal for count and price, so sums such as 0.1 + 0.2 come out exactly
        /// 0.3, unlike the float fields elsewhere.
        /// </summary>
        public decimal count;
        public decimal price;
        public string sizemodel = "";
        public string taste = "";
    }

    public class HytypeItem
    {
        public int id;
        public string name = "";
        public int rebate = 100;
        public int score = 1;
        public string info = "";
    }

    public class HuiyuanItem
    {
        public int id;
        public string name = "", phone = "", cardnumber = "";
        public int sex;
        public string birthday = "";
        public int hytypeid;
        public int scores;
        public float moneys;
        /// <summary>
        /// Birthday and registration time are kept as strings, not parsed dates.
        /// </summary>
        public string registerdt = "", info = "";

        //会员号: 有卡号用卡号, 否则用手机号
        public string getHyNumber()
        {
            // An empty cardnumber falls back to phone; for example, cardnumber "" and phone "123"
            // return "123".
            return cardnumber.Length > 0 ? cardnumber : phone;
        }
    }

    public class StockItem
    {
        public int foodid;
        public float kuchun;
        public float price;
    }

    //小程序下单
    public class xxwateritem
    {
        public int id;
        public string billstring = "", seatcodeid = "", waterdt = "", staffname = "", remarks = "", paihao = "";
        public float money;
        public string wmphone = "", wmaddress = "", wmusername = "", wmtime = "";
        public int type;
    }

    public class DaySaleItem
    {
        public string paydt = "";
        public float moneys, foodcounts;
        public int billcounts;
        public float youhuimoneys, molingsmoneys, tuidanmoneys;
        public int tuidancounts;
    }

    //打印机选项: type 0 无, 1 网络, 3 驱动, 4 云
    public class PrinterItem
    {
        public int id;
        public string name = "";
        public int type;
    }
}
