/*
 * Applies a change notice for one floor, seat, food type or food record to the matching in-memory
 * list in GlobalVar. Each method takes an action string and an id. "delete" removes the cached
 * item found by id. "insert" and "update" first fetch the record as JSON from
 * GlobalVar.weburl_innpage through a WebBlockTask post, keyed by the current phone number. They
 * then either build a new item and pass it to a GlobalFunc insert…Lock helper, or overwrite fields
 * of the cached item. Any other action string does nothing, and an empty response drops the
 * change. Parse errors are not caught and reach the caller.
 */
using GarraRex.util.Structs;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using GarraRex.web;
using System.Media;

namespace GarraRex.util
{
    public class InnBaseSynchro
    {
        /// <summary>
        /// For "delete" and "update", floorid must parse as an int. For "insert" it is only sent to
        /// the server, and the new item's id comes from the response.
        /// </summary>
        public static void synchroFloor(String magic, String floorid)
        {

            // Equals is case-sensitive, so "Delete" or "INSERT" match no branch; a null magic
            // throws before any branch.
            if (magic.Equals("delete"))
            {
                // An id not in the cache leaves the list unchanged.
                GlobalVar.FloorItem floorItem = GlobalFunc.getFloorItemByFloorId(int.Parse(floorid));
                if (floorItem != null)
                    GlobalVar._floorItems.Remove(floorItem);
            }
            else if ((magic.Equals("insert")) || (magic.Equals("update")))
            {
                WebBlockTask post = new WebBlockTask();
                // The response must be a JSON object with id, name and info. A missing key makes
                // jo[...] null, so ToString throws.
                String Json = post.Do(GlobalVar.weburl_innpage, "code=get-floor&phone=" + GlobalVar._current_phone + "&floorid=" + floorid);
                if (Json != "")
                {
                    JObject jo = JObject.Parse(Json);
                    int id = int.Parse(jo["id"].ToString());
                    String name = jo["name"].ToString();
                    String info = jo["info"].ToString();
                    // Insert takes its id from the response; update looks the item up by the
                    // floorid argument instead.
                    if (magic.Equals("insert"))
                    {
                        GlobalVar.FloorItem floorItem = new GlobalVar.FloorItem();
                        floorItem.id = id;
                        floorItem.name = name;
                        floorItem.info = info;
                        GlobalFunc.insertFloorLock(floorItem);
                    }
                    else
                    {
                        // Update only overwrites name and info. If the floor is not cached, the
                        // change is ignored rather than inserted.
                        GlobalVar.FloorItem floorItem = GlobalFunc.getFloorItemByFloorId(int.Parse(floorid));
                        if (floorItem != null)
                        {
                            floorItem.name = name;
                            floorItem.info = info;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Same flow as synchroFloor for seats; the seat id must parse as an int for "delete" and
        /// "update".
        /// </summary>
        public static void synchroSeat(String magic, String seatid)
        {

            if (magic.Equals("delete"))
            {
                GlobalVar.SeatItem seatItem = GlobalFunc.getSeatItemBySeatId(int.Parse(seatid));
                if (seatItem != null)
                    GlobalVar._seatItems.Remove(seatItem);
            }
            else if ((magic.Equals("insert")) || (magic.Equals("update")))
            {
                WebBlockTask post = new WebBlockTask();
                // The response must carry id, code, name, floorid, sites, servicemoney and info; a
                // missing key throws.
                String Json = post.Do(GlobalVar.weburl_innpage, "code=get-seat&phone=" + GlobalVar._current_phone + "&seatid=" + seatid);
                if (Json != "")
                {
                    JObject jo = JObject.Parse(Json);
                    int id = int.Parse(jo["id"].ToString());
                    // The JSON key "code" fills the item's codeid.
                    String codeid = jo["code"].ToString();
                    String name = jo["name"].ToString();
                    int floorid = int.Parse(jo["floorid"].ToString());
                    int sites = int.Parse(jo["sites"].ToString());
                    // float.Parse uses the current culture, so the server's decimal separator must
                    // match it.
                    float servicemoney = float.Parse(jo["servicemoney"].ToString());
                    String info = jo["info"].ToString();
                    if (magic.Equals("insert"))
                    {
                        GlobalVar.SeatItem seatItem = new GlobalVar.SeatItem();
                        seatItem.id = id;
                        seatItem.codeid = codeid;
                        seatItem.name = name;
                        seatItem.floorid = floorid;
                        seatItem.sites = sites;
                        seatItem.servicemoney = servicemoney;
                        seatItem.info = info;
                        // A newly inserted seat always starts in the free state.
                        seatItem.state = GlobalVar.SS_FREE;
                        GlobalFunc.insertSeatLock(seatItem);
                    }
                    else
                    {
                        // Update refreshes name, floor, sites, service charge and info; codeid and
                        // state keep their cached values.
                        GlobalVar.SeatItem seatItem = GlobalFunc.getSeatItemBySeatId(int.Parse(seatid));
                        if (seatItem != null)
                        {
                            seatItem.name = name;
                            seatItem.floorid = floorid;
                            seatItem.sites = sites;
                            seatItem.servicemoney = servicemoney;
                            seatItem.info = info;
                        }
                    }
                }
            }
        }




        /// <summary>
        /// Same flow for food types; ftypeid must parse as an int for "delete" and "update".
        /// </summary>
        public static void synchroFtype(String magic, String ftypeid)
        {

            if (magic.Equals("delete"))
            {
                GlobalVar.FtypeItem ftypeItem = GlobalFunc.getFtypeItemByFtypeId(int.Parse(ftypeid));
                if (ftypeItem != null)
                    GlobalVar._ftypeItems.Remove(ftypeItem);
            }
            else if ((magic.Equals("insert")) || (magic.Equals("update")))
            {
                WebBlockTask post = new WebBlockTask();
                String Json = post.Do(GlobalVar.weburl_innpage, "code=get-ftype&phone=" + GlobalVar._current_phone + "&ftypeid=" + ftypeid);
                if (Json != "")
                {
                    JObject jo = JObject.Parse(Json);
                    int id = int.Parse(jo["id"].ToString());
                    String name = jo["name"].ToString();
                    // The JSON key "printertype" fills the item's printtype field.
                    int printtype = int.Parse(jo["printertype"].ToString());
                    String printerid = jo["printerid"].ToString();
                    String info = jo["info"].ToString();
                    // Every key read here, including recommend and the two chuancai keys, must be
                    // present; missing ones throw.
                    int recommend = int.Parse(jo["recommend"].ToString());
                    int chuancaiptype = int.Parse(jo["chuancaiptype"].ToString());
                    String chuancaipid = jo["chuancaipid"].ToString();
                    if (magic.Equals("insert"))
                    {
                        GlobalVar.FtypeItem ftypeItem = new GlobalVar.FtypeItem();
                        ftypeItem.id = id;
                        ftypeItem.name = name;
                        ftypeItem.printtype = printtype;
                        ftypeItem.printerid = printerid;
                        ftypeItem.info = info;
                        ftypeItem.recommend = recommend;
                        ftypeItem.chuancaiptype = chuancaiptype;
                        ftypeItem.chuancaipid = chuancaipid;
                        GlobalFunc.insertFtypeLock(ftypeItem);
                    }
                    else
                    {
                        // Update copies every fetched field except id onto the cached food type.
                        GlobalVar.FtypeItem ftypeItem = GlobalFunc.getFtypeItemByFtypeId(int.Parse(ftypeid));
                        if (ftypeItem != null)
                        {
                            ftypeItem.name = name;
                            ftypeItem.printtype = printtype;
                            ftypeItem.printerid = printerid;
                            ftypeItem.info = info;
                            ftypeItem.recommend = recommend;
                            ftypeItem.chuancaiptype = chuancaiptype;
                            ftypeItem.chuancaipid = chuancaipid;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow for foods, except that five fields are optional in the response and get
        /// defaults when their key is absent.
        /// </summary>
        public static void synchroFood(String magic, String foodid)
        {

            if (magic.Equals("delete"))
            {
                GlobalVar.FoodItem foodItem = GlobalFunc.getFoodItemByFoodId(int.Parse(foodid));
                if (foodItem != null)
                    GlobalVar._foodItems.Remove(foodItem);
            }
            else if ((magic.Equals("insert")) || (magic.Equals("update")))
            {
                WebBlockTask post = new WebBlockTask();
                // Required keys are id, code, name, ftypeid, price, unit, rebate, helpcode,
                // recommend, buildtime and info.
                String Json = post.Do(GlobalVar.weburl_innpage, "code=get-food&phone=" + GlobalVar._current_phone + "&foodid=" + foodid);
                if (Json != "")
                {
                    JObject jo = JObject.Parse(Json);
                    int id = int.Parse(jo["id"].ToString());
                    String codeid = jo["code"].ToString();
                    String name = jo["name"].ToString();
                    int ftypeid = int.Parse(jo["ftypeid"].ToString());
                    float price = float.Parse(jo["price"].ToString());
                    String unit = jo["unit"].ToString();
                    int rebate = int.Parse(jo["rebate"].ToString());
                    String helpcode = jo["helpcode"].ToString();
                    int recommend = int.Parse(jo["recommend"].ToString());
                    String buildtime = jo["buildtime"].ToString();
                    String info = jo["info"].ToString();
                    // An absent sizemodels, tastes or taochanlist key leaves an empty string. A
                    // key whose value is JSON null also yields an empty string, because ToString
                    // on a null JValue returns one.
                    String sizemodels = "";
                    if (jo["sizemodels"] != null)
                    {
                        // ToString returns the raw text for a string value and indented JSON text
                        // for an object or array.
                        sizemodels = jo["sizemodels"].ToString();
                    }
                    String tastes = "";
                    if (jo["tastes"] != null)
                    {
                        tastes = jo["tastes"].ToString();
                    }
                    String taochanlist = "";
                    if (jo["taochanlist"] != null)
                    {
                        taochanlist = jo["taochanlist"].ToString();
                    }

                    // saleinxcx and paypacketfee default to 1 when the key is absent. A key
                    // holding JSON null gives "", and int.Parse("") throws.
                    int saleinxcx = 1;
                    if (jo["saleinxcx"] != null)
                    {
                        saleinxcx = int.Parse(jo["saleinxcx"].ToString());
                    }
                    int paypacketfee = 1;
                    if (jo["paypacketfee"] != null)
                    {
                        paypacketfee = int.Parse(jo["paypacketfee"].ToString());
                    }
                    // Insert takes the id from the response; update finds the cached food by the
                    // foodid argument.
                    if (magic.Equals("insert"))
                    {
                        GlobalVar.FoodItem foodItem = new GlobalVar.FoodItem();
                        foodItem.id = id;
                        foodItem.codeid = codeid;
                        foodItem.name = name;
                        foodItem.ftypeid = ftypeid;
                        foodItem.price = price;
                        foodItem.unit = unit;
                        foodItem.rebate = rebate;
                        foodItem.helpcode = helpcode;
                        foodItem.recommend = recommend;
                        foodItem.buildtime = buildtime;
                        foodItem.info = info;
                        foodItem.sizemodels = sizemodels;
                        foodItem.tastes = tastes;
                        foodItem.taochanlist = taochanlist;
                        foodItem.saleinxcx = saleinxcx;
                        foodItem.paypacketfee = paypacketfee;
                        GlobalFunc.insertFoodLock(foodItem);
                    }
                    else
                    {
                        // Update keeps the cached id and codeid; every other fetched field is
                        // overwritten. An uncached food is ignored.
                        GlobalVar.FoodItem foodItem = GlobalFunc.getFoodItemByFoodId(int.Parse(foodid));
                        if (foodItem != null)
                        {
                            foodItem.name = name;
                            foodItem.ftypeid = ftypeid;
                            foodItem.price = price;
                            foodItem.unit = unit;
                            foodItem.rebate = rebate;
                            foodItem.helpcode = helpcode;
                            foodItem.recommend = recommend;
                            foodItem.buildtime = buildtime;
                            foodItem.info = info;
                            foodItem.sizemodels = sizemodels;
                            foodItem.tastes = tastes;
                            foodItem.taochanlist = taochanlist;
                            foodItem.saleinxcx = saleinxcx;
                            foodItem.paypacketfee = paypacketfee;
                        }
                    }
                }
            }
        }
    }
}
