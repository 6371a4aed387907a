/*
 * Loads a store's base data from one XML file into lists and items held by GlobalVar.
 * decodeInnBaseData loads the document and then calls one reader per section under the root inn
 * element, in a fixed order. Each reader either appends one object per child element to a
 * GlobalVar list or overwrites the fields of a single GlobalVar item. A missing section is
 * skipped, and missing optional attributes get defaults. Two virtual seats are added before the
 * file's seats, and a set-meal food type is added last, but only when the Taochans section gives
 * state 1. Nothing here clears a list before appending to it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Web;
using ZXing;

namespace GarraRex.util
{
    // 门店XML基础资料文件解析器
    public class InnXMLReader
    {
        public static void decodeInnBaseData(string xmlfile)
        {
            // Any exception here, such as a missing file, bad XML, a failed cast or a failed
            // parse, ends loading at that point and is shown. Items already added to the
            // GlobalVar lists stay.
            try
            {
                // 加载XML 文件
                System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlfile);

                // Floors are read first, but no reader here checks a seat's floorid against them.
                queryFloors(xmlDoc);// 读取楼面信息
                // 增加快餐和外卖两个虚拟桌台
                GlobalVar.SeatItem kcSeatItem = new GlobalVar.SeatItem();
                // The two virtual seats are added before querySeats runs, so they come first in
                // _seatItems. Their negative ids and codes are kept apart from the file's seats
                // unless the file itself uses -1001 or -1002.
                kcSeatItem.id = -1001;
                kcSeatItem.codeid = "-1001";
                kcSeatItem.name = "快餐";
                kcSeatItem.state = GlobalVar.SS_FREE;
                GlobalVar._seatItems.Add(kcSeatItem);
                GlobalVar.SeatItem wmSeatItem = new GlobalVar.SeatItem();
                wmSeatItem.id = -1002;
                wmSeatItem.codeid = "-1002";
                wmSeatItem.name = "外卖";
                wmSeatItem.state = GlobalVar.SS_FREE;
                GlobalVar._seatItems.Add(wmSeatItem);
                querySeats(xmlDoc);// 读取桌台信息

                queryFtypes(xmlDoc);// 读取菜品类型信息

                queryFoods(xmlDoc);// 读取菜品信息

                queryZuofas(xmlDoc);// 读取做法信息

                queryKprinters(xmlDoc);// 读取打印机信息

                queryYprinters(xmlDoc);// 读取易联云打印机信息

                queryInns(xmlDoc);// 读取门店信息

                // queryTaochans must run before the state check below, because that check reads
                // _taochanpItem.state. If the file has no Taochans section, state keeps whatever
                // value it held before this call.
                queryTaochans(xmlDoc);// 套餐信息
                queryBillHuas(xmlDoc);//分桌打印花菜信息

                // The set-meal type copies its printer settings from _taochanpItem. It is appended
                // after queryFtypes has run, so it always comes after the file's food types.
                if (GlobalVar._taochanpItem.state == 1)
                {
                    // 增加套餐类型
                    GlobalVar.FtypeItem ftypeItem = new GlobalVar.FtypeItem();
                    ftypeItem.id = GlobalVar.TAOCHAN_FTYPE_ID;
                    ftypeItem.name = "套餐";
                    ftypeItem.printtype = GlobalVar._taochanpItem.printtype;
                    ftypeItem.printerid = GlobalVar._taochanpItem.printerid;
                    ftypeItem.info = "";
                    // recommend equals the type's own id here, the same default queryFtypes uses
                    // when a type has no recommend attribute.
                    ftypeItem.recommend = GlobalVar.TAOCHAN_FTYPE_ID;
                    ftypeItem.chuancaiptype = GlobalVar._taochanpItem.chuancaiptype;
                    ftypeItem.chuancaipid = GlobalVar._taochanpItem.chuancaipid;

                    GlobalVar._ftypeItems.Add(ftypeItem);
                }

            }
            catch
            {
                // The method returns void, so a caller can't tell whether loading finished. Only
                // this message reports a failure.
                MessageBox.Show("门店资料读取失败?", "错误");
            }

        }

        /**
         * 读取楼面信息
         * 参数：xmlDoc     XML文档对象
         */
        private static void queryFloors(System.Xml.XmlDocument xmlDoc)
        {
            // The path is relative to the document node, so the root element must be named inn.
            // Only the first Floors element is read.
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Floors");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                // Every child node must be an element. A comment or text node fails this cast and
                // ends loading through the outer catch.
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型
                GlobalVar.FloorItem floorItem = new GlobalVar.FloorItem();
                // GetAttribute returns an empty string for a missing attribute, and int.Parse
                // throws on that. So id is required on every floor.
                floorItem.id = int.Parse(e.GetAttribute("id"));
                floorItem.name = e.GetAttribute("name");
                floorItem.info = e.GetAttribute("info");

                GlobalVar._floorItems.Add(floorItem);
            }
        }


        /**
         * 读取桌台信息
         * 参数：xmlDoc     XML文档对象
         */
        private static void querySeats(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Seats");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型
                GlobalVar.SeatItem seatItem = new GlobalVar.SeatItem();
                // id, floorid and sites must be integers and servicemoney must be a number.
                // Missing code, name or info become empty strings.
                seatItem.id = int.Parse(e.GetAttribute("id"));
                seatItem.codeid = e.GetAttribute("code");
                seatItem.name = e.GetAttribute("name");
                seatItem.floorid = int.Parse(e.GetAttribute("floorid"));
                seatItem.sites = int.Parse(e.GetAttribute("sites"));
                // float.Parse uses the current culture's number format, so the decimal separator
                // in the file has to match it.
                seatItem.servicemoney = float.Parse(e.GetAttribute("servicemoney"));
                seatItem.info = e.GetAttribute("info");

                // Every seat read from the file starts free, whatever the file contains.
                seatItem.state = GlobalVar.SS_FREE;

                GlobalVar._seatItems.Add(seatItem);
            }
        }

        /**
         * 读取菜品类型信息
         * 参数：xmlDoc     XML文档对象
         */
        private static void queryFtypes(System.Xml.XmlDocument xmlDoc)
        {

            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Ftypes");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型

                // recommend defaults to the type's own id text. For example, <Ftype id="3"> with
                // no recommend attribute gets recommend 3.
                String recommend = e.GetAttribute("id");
                if (e.HasAttribute("recommend"))// 推荐菜品类型
                {
                    recommend = e.GetAttribute("recommend");
                }

                // The defaults apply only when the attribute is absent. A chuancaiptype that is
                // present but empty still reaches int.Parse and throws. chuancaipid is kept as a
                // string and never parsed.
                String chuancaipid = "-1";// 川菜口味打印机ID
                if (e.HasAttribute("chuancaipid"))
                {
                    chuancaipid = e.GetAttribute("chuancaipid");
                }
                String chuancaiptype = "0";// 川菜口味打印机类型
                if (e.HasAttribute("chuancaiptype"))
                {
                    chuancaiptype = e.GetAttribute("chuancaiptype");
                }

                GlobalVar.FtypeItem ftypeItem = new GlobalVar.FtypeItem();
                ftypeItem.id = int.Parse(e.GetAttribute("id"));
                ftypeItem.name = e.GetAttribute("name");
                // The XML attribute is printertype but the field is printtype. It is required and
                // must be an integer, while printerid stays a string.
                ftypeItem.printtype = int.Parse(e.GetAttribute("printertype"));
                ftypeItem.printerid = e.GetAttribute("printerid");
                ftypeItem.info = e.GetAttribute("info");
                ftypeItem.recommend = int.Parse(recommend);
                ftypeItem.chuancaiptype = int.Parse(chuancaiptype);
                ftypeItem.chuancaipid = chuancaipid;

                GlobalVar._ftypeItems.Add(ftypeItem);
            }
        }

        /**
         * 读取菜品信息
         * 参数：xmlDoc     XML文档对象
         */
        private static void queryFoods(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Foods");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型

                // sizemodels, tastes and taochanlist are stored as raw strings and are not split
                // here. They default to empty when absent.
                String sizemodels = "";
                if (e.HasAttribute("sizemodels"))// 尺码价格列表
                {
                    sizemodels = e.GetAttribute("sizemodels");
                }
                String tastes = "";
                if (e.HasAttribute("tastes"))// 口味列表
                {
                    tastes = e.GetAttribute("tastes");
                }
                String taochanlist = "";
                if (e.HasAttribute("taochanlist"))// 套餐菜品列表
                {
                    taochanlist = e.GetAttribute("taochanlist");
                }
                // saleinxcx and paypacketfee default to 1 when the attribute is absent. If
                // present, each must parse as an integer.
                int saleinxcx = 1;
                if (e.HasAttribute("saleinxcx"))// 在小程序是否销售
                {
                    saleinxcx = int.Parse(e.GetAttribute("saleinxcx"));
                }
                int paypacketfee = 1;
                if (e.HasAttribute("paypacketfee"))// 是否需支付打包费
                {
                    paypacketfee = int.Parse(e.GetAttribute("paypacketfee"));
                }

                GlobalVar.FoodItem foodItem = new GlobalVar.FoodItem();
                // id, ftypeid, price, rebate and recommend are required numbers. code, name, unit,
                // helpcode, buildtime and info become empty when missing. ftypeid is not checked
                // against _ftypeItems.
                foodItem.id = int.Parse(e.GetAttribute("id"));
				foodItem.codeid = e.GetAttribute("code");
                foodItem.name = e.GetAttribute("name");
                foodItem.ftypeid = int.Parse(e.GetAttribute("ftypeid"));
                foodItem.price = float.Parse(e.GetAttribute("price"));
                foodItem.unit = e.GetAttribute("unit");
                foodItem.rebate = int.Parse(e.GetAttribute("rebate"));
                foodItem.helpcode = e.GetAttribute("helpcode");
                foodItem.recommend = int.Parse(e.GetAttribute("recommend"));
                foodItem.buildtime = e.GetAttribute("buildtime");
                foodItem.info = e.GetAttribute("info");
                foodItem.sizemodels = sizemodels;
                foodItem.tastes = tastes;
                foodItem.taochanlist = taochanlist;
                foodItem.saleinxcx = saleinxcx;
                foodItem.paypacketfee = paypacketfee;

                GlobalVar._foodItems.Add(foodItem);
            }
        }


        /**
         * 读取做法信息
         * 参数：xmlDoc     XML文档对象
         */
        private static void queryZuofas(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Zuofas");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型

                GlobalVar.ZuofaItem zuofaItem = new GlobalVar.ZuofaItem();
                zuofaItem.id = int.Parse(e.GetAttribute("id"));
                zuofaItem.name = e.GetAttribute("name");
                zuofaItem.info = e.GetAttribute("info");

                GlobalVar._zuofaItems.Add(zuofaItem);
            }
        }


        /**
         * 读取打印机信息
         * 参数：xmlDoc     XML文档对象
         */
        private static void queryKprinters(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/KPrinters");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型
                GlobalVar.KPrinterItem kprinterItem = new GlobalVar.KPrinterItem();
                // id, netport, online and width are required integers. netip is stored as written,
                // without validation.
                kprinterItem.id = int.Parse(e.GetAttribute("id"));
                kprinterItem.name = e.GetAttribute("name");
                kprinterItem.netip = e.GetAttribute("netip");
                kprinterItem.netport = int.Parse(e.GetAttribute("netport"));
                kprinterItem.online = int.Parse(e.GetAttribute("online"));
                kprinterItem.width = int.Parse(e.GetAttribute("width"));
                kprinterItem.info = e.GetAttribute("info");

                GlobalVar._kprinterItems.Add(kprinterItem);
            }
        }


        /**
        * 读取易联云打印机信息
        * 参数：xmlDoc     XML文档对象
        */
        private static void queryYprinters(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/YPrinters");
            if (xNodes == null)
            {
                return;
            }

            foreach (System.Xml.XmlNode xNode in xNodes.ChildNodes)
            {
                System.Xml.XmlElement e = (System.Xml.XmlElement)xNode;//将子节点类型转换为XmlElement类型

                // This check uses the returned value, not HasAttribute, so both a missing and an
                // empty online attribute become 0. width has no such default and is required.
                String oline = e.GetAttribute("online");
                if (oline == "")
                {
                    oline = "0";
                }

                GlobalVar.YPrinterItem yprinterItem = new GlobalVar.YPrinterItem();
                yprinterItem.id = int.Parse(e.GetAttribute("id"));
                yprinterItem.name = e.GetAttribute("name");
                // sn and key are copied as written and become empty strings when missing.
                yprinterItem.sn = e.GetAttribute("sn");
                yprinterItem.key = e.GetAttribute("key");
                yprinterItem.online = int.Parse(oline);
                yprinterItem.width = int.Parse(e.GetAttribute("width"));
                yprinterItem.info = e.GetAttribute("info");

                GlobalVar._yprinterItems.Add(yprinterItem);
            }
        }


        /**
        * 读取门店信息
        * 参数：xmlDoc     XML文档对象
        */
        private static void queryInns(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Inns");
            if (xNodes == null)
            {
                return;
            }

            // Inns is read as one element, taking the attributes of the Inns node itself rather
            // than its children. Missing attributes overwrite the earlier values with empty
            // strings.
            System.Xml.XmlElement e = (System.Xml.XmlElement)xNodes;//将子节点类型转换为XmlElement类型
            GlobalVar._innItem.innname = e.GetAttribute("name");
            GlobalVar._innItem.inntel = e.GetAttribute("tel");
            GlobalVar._innItem.innaddress = e.GetAttribute("address");

        }

        /**
        * 读取套餐信息
        * 参数：xmlDoc     XML文档对象
        */
        private static void queryTaochans(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/Taochans");
            if (xNodes == null)
            {
                return;
            }

            // As with Inns, the settings come from the attributes of the Taochans element itself.
            System.Xml.XmlElement e = (System.Xml.XmlElement)xNodes;//将子节点类型转换为XmlElement类型

            // These defaults apply to each attribute that is missing. State 0 means
            // decodeInnBaseData does not add the set-meal food type.
            String state = "0";
            String printerid = "-1";
            String printtype = "0";
            String chuancaiptype = "0";
            String chuancaipid = "-1";
            if (e != null)
            {
                if (e.HasAttribute("printerid"))
                {
                    printerid = e.GetAttribute("printerid");
                }
                if (e.HasAttribute("printertype"))
                {
                    printtype = e.GetAttribute("printertype");
                }
                if (e.HasAttribute("chuancaipid"))
                {
                    chuancaipid = e.GetAttribute("chuancaipid");
                }
                if (e.HasAttribute("chuancaiptype"))
                {
                    chuancaiptype = e.GetAttribute("chuancaiptype");
                }
                if (e.HasAttribute("state"))
                {
                    state = e.GetAttribute("state");
                }
            }

            // Every field is overwritten even when its attribute is absent. A bare <Taochans/>
            // therefore resets all fields to the defaults above, and any present attribute except
            // printerid and chuancaipid must parse as an integer.
            GlobalVar._taochanpItem.state = int.Parse(state);
            GlobalVar._taochanpItem.printerid = printerid;
            GlobalVar._taochanpItem.printtype = int.Parse(printtype);
            GlobalVar._taochanpItem.chuancaipid = chuancaipid;
            GlobalVar._taochanpItem.chuancaiptype = int.Parse(chuancaiptype);

        }

        /**
        * 读取分桌结账花菜打印机
        * 参数：xmlDoc     XML文档对象
        */
        private static void queryBillHuas(System.Xml.XmlDocument xmlDoc)
        {
            System.Xml.XmlNode xNodes = xmlDoc.SelectSingleNode("inn/BillHuas");
            if (xNodes == null)
            {
                return;
            }

            System.Xml.XmlElement e = (System.Xml.XmlElement)xNodes;//将子节点类型转换为XmlElement类型

            // This follows the same pattern as queryTaochans but has no state attribute. printerid
            // and huacaipid stay strings, and the two type values are parsed to integers.
            String printerid = "-1";
            String printtype = "0";
            String huacaiptype = "0";
            String huacaipid = "-1";
            if (e != null)
            {
                if (e.HasAttribute("printerid"))
                {
                    printerid = e.GetAttribute("printerid");
                }
                if (e.HasAttribute("printertype"))
                {
                    printtype = e.GetAttribute("printertype");
                }
                if (e.HasAttribute("huacaipid"))
                {
                    huacaipid = e.GetAttribute("huacaipid");
                }
                if (e.HasAttribute("huacaiptype"))
                {
                    huacaiptype = e.GetAttribute("huacaiptype");
                }

            }

            // These fields change only when a BillHuas element exists. Without one,
            // _billhuacaiPItem keeps its earlier values.
            GlobalVar._billhuacaiPItem.printtype = int.Parse(printtype);
            GlobalVar._billhuacaiPItem.printerid = printerid;
            GlobalVar._billhuacaiPItem.huacaiptype = int.Parse(huacaiptype);
            GlobalVar._billhuacaiPItem.huacaipid = huacaipid;

        }

    }
}
