/*
 * Reads member tiers and member records from one XML file whose root element "hy" holds a
 * "HyTypes" section and a "Huiyuans" section. Each method loads the whole document and walks the
 * child elements of its own section. For each child it builds a new item from the element's
 * attributes, parsing numbers and keeping text as it is. Nothing is returned: items are appended
 * to the list the caller passes in, which is never cleared first.
 */
using GarraRex.util.Structs;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace GarraRex.util
{
    /**
     *  会员信息、会员类型信息
     * 
     **/
    public class HyXMLReader
    {
        // 解析会员类型信息
        public static void decodeHyTypes(String xmlfile, List<HytypeItem> hytypelist)
        {
            // Any failure, from a missing file to a missing node or an unparsable attribute, is
            // shown here; items added before the failure stay in the list.
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(xmlfile);
                // SelectSingleNode returns null when "hy/HyTypes" is absent, so reading ChildNodes
                // then throws and the catch below reports it.
                XmlNodeList hytypesxl = doc.SelectSingleNode("hy/HyTypes").ChildNodes;
                foreach (XmlNode xn in hytypesxl)
                {
                    HytypeItem hytypeitem = new HytypeItem();
                    // Every child of HyTypes must be an element; any other node inside the
                    // section, such as an XML comment, fails this cast and ends the read.
                    XmlElement xe = (XmlElement)xn;
                    // GetAttribute returns an empty string for a missing attribute, so a missing
                    // id, rebate or score makes int.Parse throw, while a missing name or info just
                    // becomes empty.
                    hytypeitem.id = int.Parse(xe.GetAttribute("id"));
                    hytypeitem.name = xe.GetAttribute("name");
                    hytypeitem.rebate = int.Parse(xe.GetAttribute("rebate"));
                    hytypeitem.score = int.Parse(xe.GetAttribute("score"));
                    hytypeitem.info = xe.GetAttribute("info");
                    hytypelist.Add(hytypeitem);
                }
            }
            catch
            {
                MessageBox.Show("会员资料读取失败?", "错误");
            }
        }


        // 解析会员信息
        public static void decodeHuiyuans(String xmlfile, List<HuiyuanItem> hydatalist)
        {
            // Same rule as the tier reader: errors are shown and records parsed before the
            // failing one are kept in the caller's list.
            try
            {
                XmlDocument doc = new XmlDocument();

                doc.Load(xmlfile);
                // Same layout rule as the tier reader: the path must exist and every child must be
                // an element.
                XmlNodeList hylistxl = doc.SelectSingleNode("hy/Huiyuans").ChildNodes;
                foreach (XmlNode xn in hylistxl)
                {
                    HuiyuanItem hyitem = new HuiyuanItem();
                    XmlElement xe = (XmlElement)xn;

                    hyitem.id = int.Parse(xe.GetAttribute("id"));
                    hyitem.name = xe.GetAttribute("name");
                    hyitem.phone = xe.GetAttribute("phone");

                    hyitem.cardnumber = xe.GetAttribute("cardnumber");
                    hyitem.sex = int.Parse(xe.GetAttribute("sex"));
                    hyitem.birthday = xe.GetAttribute("birthday");

                    hyitem.hytypeid = int.Parse(xe.GetAttribute("hytypeid"));
                    hyitem.scores = int.Parse(xe.GetAttribute("scores"));
                    // float.Parse follows the current culture, so the decimal separator in
                    // "moneys" must match it.
                    hyitem.moneys = float.Parse(xe.GetAttribute("moneys"));

                    // Registration time and birthday are kept as raw strings; no date parsing
                    // happens here.
                    hyitem.registerdt = xe.GetAttribute("registerdt");
                    hyitem.info = xe.GetAttribute("info");
                    hydatalist.Add(hyitem);
                }
            }
            catch
            {
                MessageBox.Show("会员资料读取失败?", "错误");
            }
        }
    }
}
