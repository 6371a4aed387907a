/*
 * Loads a restaurant's catalogue from one JSON document into the shared lists and objects of
 * GlobalVar, then offers lookups, decoders and formatters that work on that shared state. Most
 * decoders read text records separated by "//" whose fields are separated by "/", so an empty
 * field has to travel as a single space, and clearSpecialSymbols strips "/" from typed text.
 * LoadAllInnDatas has to run before the lookups and before the guqing, pay-type and must-order
 * decoders, because those search the food list it fills. LoadAllInnDatas appends to the lists
 * without clearing them first, while the insert...Lock methods add single items later and skip ids
 * that are already present.
 */
using Newtonsoft.Json.Linq;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPinyin;
using GarraRex.util;
using GarraRex.util.Structs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Security.Cryptography;
using System.Text;
using System.Management;

namespace GarraRex
{
    class GlobalFunc
    {
        //加载所有应用数据
        public static void LoadAllInnDatas(string inndatastring)
        {

            // The whole payload is parsed up front and every key read below must exist: a missing
            // array casts to null and the later foreach or ToString throws, which leaves the lists
            // partly filled. Items are appended to the GlobalVar lists without clearing them, so a
            // second call adds a second copy of every item.
            JObject jsonobj = JObject.Parse(inndatastring);
            JArray jfloorlist = (JArray)jsonobj["floors"];
            //保存餐桌列表
            JArray jseatlist = (JArray)jsonobj["seats"];
            //保存带类型
            JArray jftypelist = (JArray)jsonobj["ftypes"];
            //保存带列表
            JArray jfoodlist = (JArray)jsonobj["foods"];
            //保存做法列表
            JArray jzuofalist = (JArray)jsonobj["zuofas"];
            //保存打印机列表
            JArray jkprinterlist = (JArray)jsonobj["kprinters"];
            //保存云打印机列表
            JArray jyprinterlist = (JArray)jsonobj["yprinters"];
            //保存应用信息
            JObject jinnobj = (JObject)jsonobj["inns"];
            //保存套餐设置信息
            JObject jtaochanobj = (JObject)jsonobj["taochans"];
            //保存单据话设置信息
            JObject jbillhuacaiobj = (JObject)jsonobj["billhuas"];
            //保存特价菜设置信息
            String guqingvaluestring = jsonobj["guqing"].ToString();
            //保存付款方式列表
            String paytypevaluestring = jsonobj["paytype"].ToString();
            //保存必点菜设置
            JObject jbeforeobj = (JObject)jsonobj["beforehand"];

           
            //解析楼面
            foreach (JObject curobj in jfloorlist)
            {
                // Numeric fields go through int.Parse or float.Parse on the token text, so a
                // missing field (null ToString) or a non-numeric value throws and stops the load
                // at this record.
                int id = int.Parse(curobj["id"].ToString());
                String name = curobj["name"].ToString();
                String info = curobj["info"].ToString();

                GlobalVar.FloorItem flooritem = new GlobalVar.FloorItem();
                flooritem.id = id;
                flooritem.name = name;
                flooritem.info = info;
                GlobalVar._floorItems.Add(flooritem);
            }

            //快餐桌号
            GlobalVar.SeatItem quikSeatItem = new GlobalVar.SeatItem();
            // Two fixed pseudo-seats with negative ids and codes are added before the real tables,
            // so getSeatItemBySeatId and getSeatItemByCodeId find them like any table; because
            // lookups return the first match, they also win over a real seat that reuses those
            // ids.
            quikSeatItem.id = -1001;
            quikSeatItem.codeid = "-1001";
            quikSeatItem.name = "快餐";
            quikSeatItem.state = GlobalVar.SS_FREE;
            GlobalVar._seatItems.Add(quikSeatItem);

            //外卖桌号
            GlobalVar.SeatItem onlineSeatItem = new GlobalVar.SeatItem();
            onlineSeatItem.id = -1002;
            onlineSeatItem.codeid = "-1002";
            onlineSeatItem.name = "外卖";
            onlineSeatItem.state = GlobalVar.SS_FREE;
            GlobalVar._seatItems.Add(onlineSeatItem);

            //解析餐桌
            foreach (JObject curobj in jseatlist)
            {
                int id = int.Parse(curobj["id"].ToString());
                String codeid = curobj["code"].ToString();
                String name = curobj["name"].ToString();
                int floorid = int.Parse(curobj["floorid"].ToString());
                int sites = int.Parse(curobj["sites"].ToString());
                float servicemoney = float.Parse(curobj["servicemoney"].ToString());
                String info = curobj["info"].ToString();
                GlobalVar.SeatItem seatItem = new GlobalVar.SeatItem();
                seatItem.id = id;
                seatItem.codeid = codeid;
                seatItem.name = name;
                seatItem.floorid = floorid;
                seatItem.sites = sites;
                seatItem.servicemoney = servicemoney;
                seatItem.info = info;
                // Every seat object is new and starts free, so a seat state from an earlier load
                // is not carried over.
                seatItem.state = GlobalVar.SS_FREE;

                GlobalVar._seatItems.Add(seatItem);
            }

            //解析菜单类别
            foreach (JObject curobj in jftypelist)
            {
                int id = int.Parse(curobj["id"].ToString());
                String name = curobj["name"].ToString();
                int printtype = int.Parse(curobj["printertype"].ToString());
                String printerid = curobj["printerid"].ToString();
                String info = curobj["info"].ToString();
                int recommend = int.Parse(curobj["recommend"].ToString());
                int chuancaiptype = int.Parse(curobj["chuancaiptype"].ToString());
                String chuancaipid = curobj["chuancaipid"].ToString();

                GlobalVar.FtypeItem ftypeitem = new GlobalVar.FtypeItem();
                ftypeitem.id = id;
                ftypeitem.name = name;
                ftypeitem.printtype = printtype;
                ftypeitem.printerid = printerid;
                ftypeitem.info = info;
                ftypeitem.recommend = recommend;
                ftypeitem.chuancaiptype = chuancaiptype;
                ftypeitem.chuancaipid = chuancaipid;

                GlobalVar._ftypeItems.Add(ftypeitem);
            }

            //解析菜品表

            foreach (JObject curobj in jfoodlist)
            {
                int id = int.Parse(curobj["id"].ToString());
                String codeid = curobj["code"].ToString();
                String name = curobj["name"].ToString();
                int ftypeid = int.Parse(curobj["ftypeid"].ToString());
                float price = float.Parse(curobj["price"].ToString());
                String unit = curobj["unit"].ToString();
                int rebate = int.Parse(curobj["rebate"].ToString());
                String helpcode = curobj["helpcode"].ToString();
                int recommend = int.Parse(curobj["recommend"].ToString());
                String buildtime = curobj["buildtime"].ToString();
                String info = curobj["info"].ToString();
                // Optional food fields: sizemodels, tastes and taochanlist default to an empty
                // string, which DecodeSizeModels and DecodeTaochanList turn into an empty list;
                // saleinxcx and paypacketfee default to 1 when their key is absent.
                String sizemodels = "";
                if (curobj["sizemodels"] != null)
                {
                    sizemodels = curobj["sizemodels"].ToString();
                }
                String tastes = "";
                if (curobj["tastes"] != null)
                {
                    tastes = curobj["tastes"].ToString();
                }
                
                //解析套餐列表
                String taochanlist = "";
                if (curobj["taochanlist"] != null)
                {
                    taochanlist = curobj["taochanlist"].ToString();
                }

                //解析外卖相关内容
                int saleinxcx = 1;
                if (curobj["saleinxcx"] != null)
                {
                    saleinxcx = int.Parse(curobj["saleinxcx"].ToString());
                }
                int paypacketfee = 1;
                if (curobj["paypacketfee"] != null)
                {
                    paypacketfee = int.Parse(curobj["paypacketfee"].ToString());
                }
                
                GlobalVar.FoodItem fooditem = new GlobalVar.FoodItem();
                fooditem.id = id;
                fooditem.codeid = codeid;
                fooditem.name = name;
                fooditem.ftypeid = ftypeid;
                fooditem.price = price;
                fooditem.unit = unit;
                fooditem.rebate = rebate;
                fooditem.helpcode = helpcode;
                fooditem.recommend = recommend;
                fooditem.buildtime = buildtime;
                fooditem.info = info;
                fooditem.sizemodels = sizemodels;
                fooditem.tastes = tastes;
                fooditem.taochanlist = taochanlist;
                fooditem.saleinxcx = saleinxcx;
                fooditem.paypacketfee = paypacketfee;

                GlobalVar._foodItems.Add(fooditem);
            }



            //解析做法
            foreach (JObject curobj in jzuofalist)
            {
                int id = int.Parse(curobj["id"].ToString());
                String name = curobj["name"].ToString();
                String info = curobj["info"].ToString();
                GlobalVar.ZuofaItem zuofaitem = new GlobalVar.ZuofaItem();
                zuofaitem.id = id;
                zuofaitem.name = name;
                zuofaitem.info = info;
                GlobalVar._zuofaItems.Add(zuofaitem);
            }


            //解析厨房打印机
            foreach (JObject curobj in jkprinterlist)
            {
                int id = int.Parse(curobj["id"].ToString());
                String name = curobj["name"].ToString();
                String netip = curobj["netip"].ToString();
                int netport = int.Parse(curobj["netport"].ToString());
                // The online value is not read from the payload; each kitchen printer starts at
                // -10, and cloud printers below start at the same value.
                int online = -10;
                int width = int.Parse(curobj["width"].ToString());
                String info = curobj["info"].ToString();
                GlobalVar.KPrinterItem kprinteritem = new GlobalVar.KPrinterItem();
                kprinteritem.id = id;
                kprinteritem.name = name;
                kprinteritem.netip = netip;
                kprinteritem.netport = netport;
                kprinteritem.online = online;
                kprinteritem.width = width;
                kprinteritem.info = info;
                GlobalVar._kprinterItems.Add(kprinteritem);
            }


            //解析云打印机
            foreach (JObject curobj in jyprinterlist)
            {
                int id = int.Parse(curobj["id"].ToString());
                String name = curobj["name"].ToString();
                String sn = curobj["sn"].ToString();
                String key = curobj["key"].ToString();
                int online = -10;
                int width = int.Parse(curobj["width"].ToString());
                String info = curobj["info"].ToString();
                // Cloud printers keep the sn and key strings exactly as given; only width and id
                // are parsed as numbers.
                GlobalVar.YPrinterItem yprinteritem = new GlobalVar.YPrinterItem();
                yprinteritem.id = id;
                yprinteritem.name = name;
                yprinteritem.sn = sn;
                yprinteritem.key = key;
                yprinteritem.online = online;
                yprinteritem.width = width;
                yprinteritem.info = info;
                GlobalVar._yprinterItems.Add(yprinteritem);
            }

            //解析工作信息
            string innname = jinnobj["name"].ToString();
            // Shop name, phone and address overwrite the fields of the single shared _innItem
            // instead of adding an item.
            string inntel = jinnobj["tel"].ToString();
            string innaddress = jinnobj["address"].ToString();
            GlobalVar._innItem.innname = innname;
            GlobalVar._innItem.inntel = inntel;
            GlobalVar._innItem.innaddress = innaddress;

            //套餐设置
            GlobalVar._taochanpItem.state = int.Parse(jtaochanobj["state"].ToString());
            // The taochan state read just above decides below whether a synthetic category is
            // created; the printer fields stored here are copied into that category.
            GlobalVar._taochanpItem.printerid = jtaochanobj["printerid"].ToString();
            GlobalVar._taochanpItem.printtype = int.Parse(jtaochanobj["printertype"].ToString());
            GlobalVar._taochanpItem.chuancaipid = jtaochanobj["chuancaipid"].ToString();
            GlobalVar._taochanpItem.chuancaiptype = int.Parse(jtaochanobj["chuancaiptype"].ToString());

            //单据话设置
            GlobalVar._billhuacaiPItem.printtype = int.Parse(jbillhuacaiobj["printertype"].ToString());
            // These settings go into the shared _billhuacaiPItem and are not read anywhere else in
            // this class.
            GlobalVar._billhuacaiPItem.printerid = jbillhuacaiobj["printerid"].ToString();
            GlobalVar._billhuacaiPItem.huacaiptype = int.Parse(jbillhuacaiobj["huacaiptype"].ToString());
            GlobalVar._billhuacaiPItem.huacaipid = jbillhuacaiobj["huacaipid"].ToString();


            //增加套餐类别
            if (1 == GlobalVar._taochanpItem.state)
            {
                // Only when the taochan state is 1 is a category with id TAOCHAN_FTYPE_ID appended
                // after the loaded categories, reusing the taochan printer settings;
                // getFoodListStringForBill later flags foods of this category with "1". Its
                // recommend value is set to the same constant.
                GlobalVar.FtypeItem taochanFtype = new GlobalVar.FtypeItem();
                taochanFtype.id = GlobalVar.TAOCHAN_FTYPE_ID;
                taochanFtype.name = "套餐";
                taochanFtype.printtype = GlobalVar._taochanpItem.printtype;  //打印机类型
                taochanFtype.printerid = GlobalVar._taochanpItem.printerid;   //打印机编号
                taochanFtype.info = "";
                taochanFtype.recommend = GlobalVar.TAOCHAN_FTYPE_ID;
                taochanFtype.chuancaiptype = GlobalVar._taochanpItem.chuancaiptype;  //打印机类型
                taochanFtype.chuancaipid = GlobalVar._taochanpItem.chuancaipid;   //打印机编号

                // The three decoders after this block need the food list already filled: the
                // guqing and must-order decoders look foods up by id and skip any id that is not
                // loaded.
                GlobalVar._ftypeItems.Add(taochanFtype);
            }


            //单独更新特价菜
            updateAllFoodGuqingState(guqingvaluestring);


            //解析付款方式列表
            decodePaytypeDatas(paytypevaluestring);


            //解析必点设置
            decodeBeforeHandData(jbeforeobj);


        }


        //===================================================
        //获取菜单类别信息
        public static GlobalVar.FtypeItem getFtypeItemByFtypeId(int ftypeid)
        {
            // Linear scan that returns the first category with this id, or null; it finds the
            // taochan category too when that is enabled, and insertFtypeLock uses it to reject
            // duplicates.
            foreach (GlobalVar.FtypeItem ftypeitem in GlobalVar._ftypeItems)
            {
                if (ftypeitem.id == ftypeid)
                {
                    return ftypeitem;
                }
            }
            return null;
        }


        //获取菜品信息
        public static GlobalVar.FoodItem getFoodItemByFoodId(int foodid)
        {
            // Returns the first food with the id or null; DecodeBillFromXml,
            // updateAllFoodGuqingState, DecodeBeforeHandList and insertFoodLock all rely on this
            // lookup.
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                if (fooditem.id == foodid)
                {
                    return fooditem;
                }
            }
            return null;
        }

        //根据菜品名称获取菜品信息
        public static GlobalVar.FoodItem getFoodItemByFoodName(String foodname)
        {
            // Compares names with String.CompareTo, a culture-sensitive comparison, and returns
            // the first food that compares equal, so duplicate names resolve to the earliest
            // loaded food; null if none.
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                if (fooditem.name.CompareTo(foodname) == 0)
                {
                    return fooditem;
                }
            }
            return null;
        }



        //获取楼面信息
        public static GlobalVar.FloorItem getFloorItemByFloorId(int floorid)
        {
            // First floor with the id or null; insertFloorLock uses it as its duplicate check.
            foreach (GlobalVar.FloorItem flooritem in GlobalVar._floorItems)
            {
                if (flooritem.id == floorid)
                {
                    return flooritem;
                }
            }
            return null;
        }

        //获取餐桌信息
        public static GlobalVar.SeatItem getSeatItemBySeatId(int seatid)
        {
            // The search includes the two pseudo-seats, so ids -1001 and -1002 resolve as soon as
            // LoadAllInnDatas has run.
            foreach (GlobalVar.SeatItem seatitem in GlobalVar._seatItems)
            {
                if (seatitem.id == seatid)
                {
                    return seatitem;
                }
            }
            return null;
        }



        //通过桌号code，获得餐桌
        public static GlobalVar.SeatItem getSeatItemByCodeId(String codeid)
        {
            // Matches the code text with CompareTo; for the pseudo-seats the code is their id as
            // text, so "-1001" finds the first of them.
            foreach (GlobalVar.SeatItem seatitem in GlobalVar._seatItems)
            {
                if (seatitem.codeid.CompareTo(codeid) == 0)
                {
                    return seatitem;
                }
            }
            return null;
        }






        //获取厨房打印机信息
        public static GlobalVar.KPrinterItem getKitchenItemByPrinterId(int printerid)
        {
            // Printer ids are ints here, while categories keep printerid as a string, so a caller
            // holding a category's printerid has to convert it before calling.
            foreach (GlobalVar.KPrinterItem printerItem in GlobalVar._kprinterItems)
            {
                if (printerid == printerItem.id)
                {
                    return printerItem;
                }
            }
            return null;
        }

        //获取云打印机信息
        public static GlobalVar.YPrinterItem getCloudItemByPrinterId(int printerid)
        {
            // Same first-match scan as for kitchen printers, over the cloud printer list; null
            // when the id is absent.
            foreach (GlobalVar.YPrinterItem printeritem in GlobalVar._yprinterItems)
            {
                if (printerid == printeritem.id)
                {
                    return printeritem;
                }
            }
            return null;
        }







        //解析小吃列表数据
        public static void DecodeBillFromXml(String result, List<GlobalVar.ChooseItem> downbilllist)
        {
            // Decodes records "id/count/practice/state[/price/size/tastes]" joined by "//" and
            // appends one ChooseItem per record to the caller's list. Records with fewer than four
            // fields are skipped, as are ids with no loaded food; a bad number throws and leaves
            // the earlier records already added. Example: "12/2/ /1" gives food 12, count 2, empty
            // practice, state 1 and the catalogue price.
            String[] foodstrings = result.Split(new string[] { "//" }, StringSplitOptions.None);
            if (foodstrings.Length > 0)
            {
                for (int i = 0; i < foodstrings.Length; i++)
                {
                    String[] fooddatas = foodstrings[i].Split('/');//分割

                    // Writing an empty field as nothing would form a "//" and split the record in
                    // two, so empty text fields arrive as a space that Trim removes.
                    if (fooddatas.Length >= 4)
                    {
                        int foodid = int.Parse(fooddatas[0]);
                        float fcounts = float.Parse(fooddatas[1]);
                        String fpractice = fooddatas[2].Trim();
                        
                        int fchoosestate = int.Parse(fooddatas[3]);

                        float fprice = 0;
                        String fsizemodels = "";
                        String ftastes = "";

                        // Price, size and tastes are read only when all seven fields exist; a
                        // record of five or six fields keeps price 0 and empty texts.
                        if (fooddatas.Length >= 7)
                        {
                            fprice = float.Parse(fooddatas[4]);
                            fsizemodels = fooddatas[5].Trim();
                            ftastes = fooddatas[6].Trim();

                        }

                        GlobalVar.FoodItem foodItem = GlobalFunc.getFoodItemByFoodId(foodid);
                        if (foodItem != null)
                        {
                            // A missing, zero or negative price falls back to the catalogue price:
                            // "12/2/ /1/18.5/L/ " keeps 18.5 and size "L", while a price field of
                            // 0 takes foodItem.price.
                            if (fprice <= 0)
                            {
                                fprice = foodItem.price;
                            }

                            GlobalVar.ChooseItem downfoodItem = new GlobalVar.ChooseItem();
                            downfoodItem.foodItem = foodItem;
                            downfoodItem.counts = fcounts;
                            downfoodItem.practice = fpractice;
                            downfoodItem.state = fchoosestate;

                            downfoodItem.price = fprice;
                            downfoodItem.sizemodels = fsizemodels;
                            downfoodItem.tastes = ftastes;

                            downbilllist.Add(downfoodItem);
                        }
                    }
                }
            }
        }

        //用XML编码方式返回菜品列表
        public static String getFoodListStringForBill(List<GlobalVar.ChooseItem> downbilllist)
        {
            // Writes the merged list as "name/count/price/state/size/taochan" records joined by
            // "//", the same six-field layout DecodeFoodListFromPaymentBill reads back; items are
            // named, not given by id. Example: two Tea entries of count 1, price 5, state 1 and no
            // size become "Tea/2/5/1/ /0".
            String foods = "";

            //先进行合并操作
            List<GlobalVar.ChooseItem> newdownbilllist = combineSampleFoods(downbilllist);

            foreach (GlobalVar.ChooseItem foodedit in newdownbilllist)
            {
                // The separator goes only between records, so the result neither starts nor ends
                // with "//"; an empty list gives "".
                if (foods.Length > 0)
                {
                    foods += "//";
                }
                String curprecis = foodedit.sizemodels;
                // An empty size is sent as a space so that no "//" appears inside a record.
                if (curprecis.Length <= 0)
                {
                    curprecis = " ";
                }

                // The sixth field is "1" only for foods whose ftypeid is TAOCHAN_FTYPE_ID; the
                // payment-bill decoder stores it as foodtype.
                String curtaochan = (GlobalVar.TAOCHAN_FTYPE_ID == foodedit.foodItem.ftypeid ? "1" : "0");

                //这应该包括菜品列表的三个边界条件(头或尾或不包含"//")
                foods += foodedit.foodItem.name + "/" + foodedit.counts.ToString() + "/" + foodedit.price.ToString() + "/" + foodedit.state.ToString() + "/" + curprecis + "/" + curtaochan;
            }
            return foods;
        }





        //合并菜单相同的菜品
        public static List<GlobalVar.ChooseItem> combineSampleFoods(List<GlobalVar.ChooseItem> oldfoodlist)
        {
            // Merges entries with equal food name, price, state and size by adding counts to the
            // first such entry; practice and tastes are not compared, so entries that differ only
            // there collapse into one carrying the first entry's practice and tastes. Order
            // follows first occurrence and the inner scan makes the work quadratic. Example: Rice
            // x1 at 3, Rice x2 at 3, Rice x1 at 4 give Rice x3 at 3 and Rice x1 at 4.
            List<GlobalVar.ChooseItem> newfoodlist = new List<GlobalVar.ChooseItem>();
            foreach (GlobalVar.ChooseItem olditem in oldfoodlist)
            {
                GlobalVar.ChooseItem newitem = null;
                foreach (GlobalVar.ChooseItem xitem in newfoodlist)
                {
                    if ((olditem.foodItem.name.CompareTo(xitem.foodItem.name) == 0) &&
                            (olditem.price == xitem.price) &&
                            (olditem.state == xitem.state) &&
                            (olditem.sizemodels.CompareTo(xitem.sizemodels) == 0))
                    {
                        newitem = xitem;
                        break;
                    }
                }
                if (newitem != null)
                {
                    // Counts are added to the object held in newfoodlist, which is the one
                    // returned by PublicWork.CloneObject when that entry was first met.
                    newitem.counts += olditem.counts;
                }
                else
                {
                    //使用深复制方式
                    newfoodlist.Add(PublicWork.CloneObject<GlobalVar.ChooseItem>(olditem));
                }
            }
            return newfoodlist;
        }










        //播放通知音效
        public static void PlayNotificationSound()
        {
            // Any failure while loading or playing the embedded normal sound is caught and
            // ignored, so playback errors never reach the caller.
            try
            {
                using (SoundPlayer player = new SoundPlayer(Properties.Resources.normal))
                {
                    player.Play();
                }
            }
            catch
            {
            }
        }

        //清除对话框的特殊符号
        public static String clearSpecialSymbols(String symbolstring)
        {
            // Removes slash, backslash, both quote marks, question mark, ampersand, CR, LF and
            // tab; dropping "/" keeps typed text from being split as fields or records by the "/"
            // and "//" formats decoded here. Example: "A/B?C" becomes "ABC".
            return symbolstring.Replace("/", "").Replace("\\", "").Replace("\'", "").Replace("\"", "").
                Replace("?", "").Replace("&", "").Replace("\r", "").Replace("\n", "").Replace("\t", "");
        }




        //判断当前是否为OEM版本登录
        public static Boolean isOEM()
        {
            // True only when GlobalVar.oemhao equals one of the two fixed code strings below; any
            // other value gives false.
            if (GlobalVar.oemhao.CompareTo("10000000001") == 0 || GlobalVar.oemhao.CompareTo("10000000002") == 0)
            {
                return true;
            }

            return false;
        }


        //返回数值
        public static String getF2(float data)
        {
            // Always two decimals through the f2 format, with rounding: 3.456f gives "3.46" and 5f
            // gives "5.00".
            return string.Format("{0:f2}", data);
        }

        //返回智能小数点格式 
        public static String getSmartF2(float data)
        {
            // Trims trailing zeros, then a bare trailing dot: "12.50" gives "12.5", and "10.00"
            // becomes "10." and then "10"; the loop stops at the dot, so zeros of the integer part
            // stay.
            String value = getF2(data);
            while (value.EndsWith("0"))
            {
                value = value.Substring(0, value.Length - 1);
            }
            if (value.EndsWith("."))
            {
                value = value.Substring(0, value.Length - 1);
            }

            return value;
        }






        //解析规格数据
        public static List<FoodGuige> DecodeSizeModels(String sizemodels)
        {
            // Parses "name/price//name/price" into FoodGuige items; only records of exactly two
            // fields are kept, and each id is the record's position in the split, so a skipped
            // record leaves a gap. Example: "Small/10//Large/15" gives (0, Small, 10) and (1,
            // Large, 15); an empty string gives an empty list.
            List<FoodGuige> guigelist = new List<FoodGuige>();
            if (sizemodels.Length > 0)
            {

                String[] guiges = sizemodels.Split(new string[] { "//" }, StringSplitOptions.None);
                if (guiges.Length > 0)
                {
                    for (int i = 0; i < guiges.Length; i++)
                    {
                        String[] guige = guiges[i].Split('/');//分割

                        if (guige.Length == 2)
                        {
                            FoodGuige item = new FoodGuige();
                            item.id = i;
                            item.name = guige[0];
                            item.price = float.Parse(guige[1]);
                            guigelist.Add(item);
                        }
                    }
                }
            }
            return guigelist;
        }





        //解析付账单数据
        public static List<PrintItem> DecodeFoodListFromPaymentBill(String foodlist)
        {
            // Reads "name/count/price[/state[/size[/foodtype]]]" records, with state 1, empty size
            // and foodtype 0 when those fields are absent. Unlike DecodeSizeModels, ids come from
            // a counter over accepted records, so they run 0, 1, 2 without gaps; records of fewer
            // than three fields are skipped and bad numbers throw. Example: "Tea/2/5/1/ /0" gives
            // Tea, count 2, price 5, state 1, size "", foodtype 0.
            List<PrintItem> foods = new List<PrintItem>();
            String[] foodstrings = foodlist.Split(new string[] { "//" }, StringSplitOptions.None);
            if (foodstrings.Length > 0)
            {
                int fid = 0;
                for (int i = 0; i < foodstrings.Length; i++)
                {
                    String[] fooddatas = foodstrings[i].Split('/');//分割
                    if (fooddatas.Length >= 3)
                    {

                        String foodname = fooddatas[0];
                        float foodcounts = float.Parse(fooddatas[1]);
                        float foodprice = float.Parse(fooddatas[2]);
                        int foodstate = 1;  //加菜
                        if (fooddatas.Length > 3)
                        {
                            foodstate = int.Parse(fooddatas[3]);
                        }

                        String fsizemodels = "";
                        if (fooddatas.Length > 4)
                        {
                            fsizemodels = fooddatas[4].Trim();
                        }

                        int foodtypes = 0;
                        if (fooddatas.Length > 5)
                        {
                            foodtypes = int.Parse(fooddatas[5]);
                        }

                        PrintItem foodItem = new PrintItem();
                        foodItem.id = fid++;
                        foodItem.name = foodname;
                        foodItem.counts = foodcounts;
                        foodItem.price = foodprice;
                        foodItem.state = foodstate;  //加菜

                        foodItem.sizemodels = fsizemodels;
                        foodItem.foodtype = foodtypes;

                        foods.Add(foodItem);


                    }
                }
            }

            return foods;
        }




        //解析套餐列表
        public static List<FoodTaochan> DecodeTaochanList(String taochanlist)
        {
            // Parses "name/count/unit" triples joined by "//"; only records of exactly three
            // fields are kept and each id is the record's position. Example:
            // "Rice/1/bowl//Soup/0.5/pot" gives (0, Rice, 1, bowl) and (1, Soup, 0.5, pot).
            List<FoodTaochan> taochans = new List<FoodTaochan>();
            if (taochanlist.Length > 0)
            {

                String[] taochanstring = taochanlist.Split(new string[] { "//" }, StringSplitOptions.None);
                if (taochanstring.Length > 0)
                {
                    for (int i = 0; i < taochanstring.Length; i++)
                    {
                        String[] taochan = taochanstring[i].Split('/');//分割

                        if (taochan.Length == 3)
                        {
                            FoodTaochan item = new FoodTaochan();
                            item.id = i;
                            item.name = taochan[0];
                            item.count = float.Parse(taochan[1]);
                            item.unit = taochan[2];
                            taochans.Add(item);
                        }
                    }
                }
            }
            return taochans;
        }



        //从菜品对象中查询相关的特价菜标志
        public static Boolean getGuqingByFoodId(int foodid)
        {
            // Returns the guqing flag of the first food with this id; an unknown id gives false,
            // the same as an unflagged food.
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                if (foodid == fooditem.id)
                {
                    return fooditem.guqing;
                }
            }
            return false;
        }



        //重新更新当前的特价标志
        public static void updateAllFoodGuqingState(String guqingvaluestring)
        {
            //将所有的特价菜标志全部设置为false
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                // Every flag is cleared first, so foods absent from the new string end up false
                // and an empty string clears all flags.
                fooditem.guqing = false;
            }
            //再重新设置当前的特价菜标志3/1,5/1
            if (guqingvaluestring.Contains("/"))
            {
                // With a "/" present the text is "id/flag" pairs joined by "//"; flag 1 sets true
                // and any other value false. Example: "3/1//5/0" marks food 3 and unmarks food 5.
                // Pairs not of two fields and unknown ids are skipped; non-numeric parts throw.
                String[] foodspecials = guqingvaluestring.Split(new string[] { "//" }, StringSplitOptions.None);
                foreach (String foodspecial in foodspecials)
                {
                    String[] datas = foodspecial.Split('/');
                    if (datas.Length == 2)
                    {
                        int foodid = int.Parse(datas[0]);
                        int guqing = int.Parse(datas[1]);
                        GlobalVar.FoodItem fooditem = getFoodItemByFoodId(foodid);
                        if (fooditem != null)
                        {
                            fooditem.guqing = (guqing == 1);
                        }
                    }
                }               
            }
            else//兼容前面的处理方式
            {
                // Without a "/" the text is a comma list of ids that are all set true, e.g. "3,5";
                // empty entries such as those from ",," are dropped before parsing.
                String[] guqings = guqingvaluestring.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                foreach (String guqing in guqings)
                {
                    GlobalVar.FoodItem fooditem = getFoodItemByFoodId(int.Parse(guqing));
                    if (fooditem != null)
                    {
                        fooditem.guqing = true;
                    }                    
                }
            }
        }





        //解析付款方式列表
        public static void decodePaytypeDatas(String paytypevaluestring)
        {
            // Clearing first makes each call replace the pay types; each item's id is its record
            // position, and only records of exactly two fields are added. getPayName reads these
            // items by list position for codes 1 to 10.
            GlobalVar._pospayItems.Clear();
            String[] paytypelist = paytypevaluestring.Split(new string[] { "//" }, StringSplitOptions.None);
            if (paytypelist.Length > 0)
            {
                for (int i = 0; i < paytypelist.Length; i++)
                {
                    String[] paytypedata = paytypelist[i].Split('/');//分割

                    if (paytypedata.Length == 2)
                    {
                        String alias = paytypedata[0].Trim();
                        int state = int.Parse(paytypedata[1]);

                        GlobalVar.PosPayItem pospayItem = new GlobalVar.PosPayItem();
                        pospayItem.id = i;
                        pospayItem.alias = alias;
                        pospayItem.state = state;

                        GlobalVar._pospayItems.Add(pospayItem);
                    }
                }
            }
        }




        //解析必点菜设置
        public static void decodeBeforeHandData(JObject beforehandobj)
        {
            // bool.Parse accepts "True" or "False" in any case, which is what a JSON boolean token
            // gives from ToString; other text throws. The decoded foods are appended to
            // _pmustFoods without clearing it first.
            bool enabler = bool.Parse(beforehandobj["enabler"].ToString());
            string foodlists = beforehandobj["foodlist"].ToString();

            //设置开启状态
            GlobalVar._pmust_enable = enabler;

            //解析菜品列表
            List<FoodPMust> foodpmusts = DecodeBeforeHandList(foodlists);

            //加入菜品列表
            GlobalVar._pmustFoods.AddRange(foodpmusts);
        }





        //解析账单状态信息
        public static string getBillState(int state)
        {
            // Each listed code maps to a fixed name; any other code leaves the default "---". The
            // extra brace block only scopes the checks.
            string statename = "---";
            {
                if (state == 0)
                {
                    statename = "堂食帐单";
                }
                else if (-1 == state)
                {
                    statename = "已退帐单";
                }
                else if (-2 == state)
                {
                    statename = "关闭帐单";
                }
                else if (100 == state)
                {
                    statename = "外部帐单";
                }
                else if (10 == state)
                {
                    statename = "小程序帐单";
                }
                else if (-10 == state)
                {
                    statename = "未支付小程序帐单";
                }
            }

            return statename;
        }




        public static string getPayName(int paytype)
        {
            // Fixed codes map to fixed names; codes 1 to 10 use the configured pay items by
            // position, e.g. paytype 3 reads _pospayItems[2], but only when at least ten items are
            // loaded, otherwise "---". An empty alias gives the generic name followed by the code.
            if (0 == paytype)
            {
                return "现金支付";
            }
            else if (11 == paytype)
            {
                return "微信支付";
            }
            else if (12 == paytype)
            {
                return "支付宝支付";
            }
            else if (20 == paytype)
            {
                return "会员支付";
            }
            else if (100 == paytype)
            {
                return "组合支付";
            }
            else if (1 <= paytype && paytype <= 10 && GlobalVar._pospayItems.Count >= 10)
            {
                GlobalVar.PosPayItem payItem = GlobalVar._pospayItems[paytype - 1];
                if (!payItem.alias.Equals(""))
                {
                    return payItem.alias;
                }
                return "扩展付款方式" + paytype;
            }
            return "---";
        }



        //解析组合支付列表
        public static string getPayList(String paylist)
        {
            //组合支付格式:101:100.00;190:820.00//------第2种方式
            String[] paytypes = paylist.Split(';');
            // Only a two-part "type:amount;type:amount" string is decoded: "0:12.50;11:7.00"
            // becomes the cash name, ":12.5;", the second name and ":7". A different part count or
            // a part without exactly one ":" gives "---"; non-numeric parts throw.
            if (2 == paytypes.Length)
            {
                String[] paylist1 = paytypes[0].Split(':');
                String[] paylist2 = paytypes[1].Split(':');

                if (2 == paylist1.Length && 2 == paylist2.Length)
                {
                    int paytype1 = int.Parse(paylist1[0]);
                    float paymoney1 = float.Parse(paylist1[1]);
                    int paytype2 = int.Parse(paylist2[0]);
                    float paymoney2 = float.Parse(paylist2[1]);
                    return getPayName(paytype1) + ":" + getSmartF2(paymoney1) + ";" + getPayName(paytype2) + ":" + getSmartF2(paymoney2);
                }
            }

            return "---";
        }


        //得到MD5数据
        public static String getMd5(String password)
        {
            // MD5 over the UTF-8 bytes, written as 32 uppercase hex digits once the dashes from
            // BitConverter.ToString are removed.
            byte[] result = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(password));
            return BitConverter.ToString(result).Replace("-", null);
        }


        //获得文本首字母(id要换成ic才行)
        public static string getPinyinFirstChars(string content)
        {
            // The text is converted from UTF-8 to GB2312 before Pinyin.GetInitials reads it in
            // that encoding, and the initials are lowercased so callers compare against one case.
            Encoding gb = System.Text.Encoding.GetEncoding("GB2312");

            string initials = Pinyin.GetInitials(Pinyin.ConvertEncoding(content, Encoding.UTF8, gb), gb);

            //需要把文本变成小写
            return initials.ToLower();
        }



        //获取缓存目录
        public static String getCachePath()
        {
            // A folder under the user profile, created on first use; the returned path ends with a
            // slash so a file name can be appended directly.
            String cachepath = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + "/cnswys/";
            if (!Directory.Exists(cachepath))
            {
                Directory.CreateDirectory(cachepath);
            }
            return cachepath;
        }

        private static String lastModifiedTime(String xmlfile)
        {
            // Returns the file's local last write time as "yyyy-MM-dd HH:mm:ss", or "" when the
            // file does not exist.
            if (File.Exists(xmlfile))
            {

                FileInfo fi = new FileInfo(xmlfile);
                DateTime date = DateTime.Parse(fi.LastWriteTime.ToString());
                return date.ToString("yyyy-MM-dd HH:mm:ss");
            }
            return "";
        }







        //解析打包出去的菜品列表
        public static List<FoodOrder> DecodeOrderList(String orderlist)
        {
            // Reads a JSON array of objects with id, count, price, sizemodel and taste, keeping
            // count and price as decimal. Any exception is caught and the list parsed so far is
            // returned, so invalid JSON yields an empty list and a bad element drops itself and
            // every element after it.
            List<FoodOrder> foodorders = new List<FoodOrder>();
            try
            {
                JArray jorders = JArray.Parse(orderlist);//将字符串转化为jarray数组
                for (int i = 0; i < jorders.Count; i++)
                {
                    JObject oneobj = (JObject)jorders[i];
                    FoodOrder foodorder = new FoodOrder();
                    foodorder.foodid = int.Parse(oneobj["id"].ToString());
                    foodorder.count =  decimal.Parse(oneobj["count"].ToString());
                    foodorder.price = decimal.Parse(oneobj["price"].ToString());
                    foodorder.sizemodel = oneobj["sizemodel"].ToString();
                    foodorder.taste = oneobj["taste"].ToString();
                    foodorders.Add(foodorder);
                }
                
            }
            catch (Exception)
            {
            }
            return foodorders;
        }






        //根据菜品ID获取菜品名称（名称唯一性）
        public static String getFoodNameByFoodId(int foodid)
        {
            // First match by id; an unknown id gives "" rather than null.
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                if (fooditem.id==foodid)
                {
                    return fooditem.name;
                }
            }
            return "";
        }







        //解析必点菜列表
        public static List<FoodPMust> DecodeBeforeHandList(String beforehandlist)
        {
            // Parses "foodid/type" records joined by "//"; records with fewer than two fields or
            // ids of foods not loaded are dropped, which is why LoadAllInnDatas reads foods before
            // the must-order settings. Example: "12/1//40/2" with food 40 absent gives one
            // FoodPMust for food 12 with type 1.
            List<FoodPMust> pmsutlist = new List<FoodPMust>();
            if (beforehandlist.Length > 0)
            {
                String[] pmuststrings = beforehandlist.Split(new string[] { "//" }, StringSplitOptions.None);
                if (pmuststrings.Length > 0)
                {
                    for (int i = 0; i < pmuststrings.Length; i++)
                    {
                        String[] pmustdata = pmuststrings[i].Split('/');//分割

                        if (pmustdata.Length >= 2)
                        {
                            GlobalVar.FoodItem fooditem = getFoodItemByFoodId(int.Parse(pmustdata[0]));
                            if (fooditem!=null)
                            {
                                int foodtype = int.Parse(pmustdata[1]);
                                pmsutlist.Add(new FoodPMust(fooditem, foodtype));
                            }
                        }
                    }
                }
            }

            return pmsutlist;
        }

        //根据菜品ID与规格获取菜品信息
        public static GlobalVar.FoodItem getFoodItemByFoodIdAndSizemodel(int foodid, String sizemodel)
        {
            // Matches the size with substring Contains on the raw sizemodels text, so "L" also
            // matches a food whose sizes include "XL", and an empty sizemodel matches the first
            // food with the id.
            foreach (GlobalVar.FoodItem fooditem in GlobalVar._foodItems)
            {
                if (fooditem.id == foodid && fooditem.sizemodels.Contains(sizemodel))
                {
                    return fooditem;
                }
            }
            return null;
        }






        //添加一个楼面对象
        public static void insertFloorLock(GlobalVar.FloorItem flooritem)
        {
            // The list object is locked and the item added only when no floor with its id exists,
            // so an existing item wins and the new one is ignored. The lock only orders callers
            // that lock the same list; the lookup it calls scans without locking.
            lock (GlobalVar._floorItems)
            {
                if (GlobalFunc.getFloorItemByFloorId(flooritem.id) == null)
                {
                    GlobalVar._floorItems.Add(flooritem);
                }
            }
        }

        //添加一个餐桌对象
        public static void insertSeatLock(GlobalVar.SeatItem seatitem)
        {
            // Same rule for seats: add only when the id is new, under a lock on the seat list.
            lock (GlobalVar._seatItems)
            {
                if (GlobalFunc.getSeatItemBySeatId(seatitem.id) == null)
                {
                    GlobalVar._seatItems.Add(seatitem);
                }
            }
        }

        //添加一个分类对象
        public static void insertFtypeLock(GlobalVar.FtypeItem ftypeitem)
        {
            // Same rule for categories; a second taochan category with TAOCHAN_FTYPE_ID would be
            // ignored.
            lock (GlobalVar._ftypeItems)
            {
                if (GlobalFunc.getFtypeItemByFtypeId(ftypeitem.id) == null)
                {
                    GlobalVar._ftypeItems.Add(ftypeitem);
                }
            }
        }

        //添加一个菜品对象
        public static void insertFoodLock(GlobalVar.FoodItem fooditem)
        {
            // Same rule for foods, keyed by food id alone, so two sizes of one id cannot be
            // inserted separately.
            lock (GlobalVar._foodItems)
            {
                if (GlobalFunc.getFoodItemByFoodId(fooditem.id) == null)
                {
                    GlobalVar._foodItems.Add(fooditem);
                }
            }
        }









        //读取菜品图片
        public static String getFoodPhotoPath(int foodid)
        {
            // Builds the path from photo_dir_url and the id, e.g. food 7 gives "<dir>/food7.jpg";
            // whether the file exists is not checked.
            return GlobalVar.photo_dir_url + "/food" + foodid + ".jpg";
        }


       


    }
}
