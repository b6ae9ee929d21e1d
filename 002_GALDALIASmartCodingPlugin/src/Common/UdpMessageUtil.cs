/*
 * Builds command strings for the goods-coding service and parses its XML replies. Each command is
 * "znfm@@@", the command name, "@@@", a literal GBK XML declaration and then a root element whose
 * children carry the parameters. GetDataFromMessage turns a reply into a DataSet.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;

namespace GALDALIA.SmartCoding.Plugin.Common
{
    public static class UdpMessageUtil
    {
        ///<summary>
        /// 获取编码列表查询命令
        ///</summary>
        ///<param name="page"></param>
        ///<param name="pageSize"></param>
        ///<param name="goodsName"></param>
        ///<returns></returns>
        public static string JoinGoodsListXml(int page, int pageSize, string goodsName)
        {
            XmlDocument doc = new XmlDocument();
            doc.CreateXmlDeclaration("1.0", "gbk", null);

            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);


            XmlNode page_node = doc.CreateElement("page");
            // Page and page size are written as plain decimal text, for example page 2 becomes
            // "2".
            page_node.InnerText = page.ToString();
            root.AppendChild(page_node);

            XmlNode pageSize_node = doc.CreateElement("pagesize");
            pageSize_node.InnerText = pageSize.ToString();
            root.AppendChild(pageSize_node);

            XmlNode goodsName_node = doc.CreateElement("goodsname");
            // The goods name is trimmed, and a null name throws here.
            goodsName_node.InnerText = goodsName.Trim();
            root.AppendChild(goodsName_node);

            // The declaration text is placed before OuterXml because the declaration node built
            // above is never added to the document.
            return "znfm@@@GetGoods@@@" + @"<?xml version=""1.0"" encoding=""gbk""?>" + doc.OuterXml;
        }

        /// <summary>
        /// 获取编码查询命令
        /// </summary>
        /// <param name="taxNumber"></param>
        /// <returns></returns>
        public static string JoinTaxRateAndDiscountXml(string taxNumber)
        {
            XmlDocument doc = new XmlDocument();
            doc.CreateXmlDeclaration("1.0", "gbk", null);

            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            XmlNode taxNumber_node = doc.CreateElement("taxnum");
            taxNumber_node.InnerText = taxNumber;
            root.AppendChild(taxNumber_node);

            return "znfm@@@getTaxRateAndDiscount@@@" + @"<?xml version=""1.0"" encoding=""gbk""?>" + doc.OuterXml;


        }
        ///<summary>
        /// 更新符码命令
        ///</summary>
        ///<param name="dic"></param>
        ///<returns></returns>
        public static string JoinUpdateGoodsXml(Dictionary<string, string> dic)
        {
            XmlDocument doc = new XmlDocument();
            doc.CreateXmlDeclaration("1.0", "gbk", null);

            XmlElement root = doc.CreateElement("root");
            doc.AppendChild(root);

            // Each dictionary key becomes an element name, so a key that is not a valid XML name
            // makes CreateElement throw. Elements appear in the order the dictionary enumerates.
            foreach (KeyValuePair<string, string> item in dic)
            {
                XmlNode rowlist = doc.CreateElement(item.Key);
                rowlist.InnerText = item.Value;
                root.AppendChild(rowlist);
            }

            return "znfm@@@updategoods@@@" + @"<?xml version=""1.0"" encoding=""gbk""?>" + doc.OuterXml;
        }

        /// <summary>
        /// Any parse failure returns an empty DataSet instead of throwing, never a partly filled
        /// one.
        /// </summary>
        public static DataSet GetDataFromMessage(string message)
        {
            DataSet goodsLoacalset = new DataSet();
            try
            {
                using (var sr = new StringReader(message))
                {
                    XmlTextReader xmlReader = new XmlTextReader(sr);
                    // With no resolver, external references in the reply are not fetched while it
                    // is read.
                    xmlReader.XmlResolver = null;
                    //向ds对象中填充架构信息  
                    goodsLoacalset.ReadXml(xmlReader);
                }
            }
            catch
            {
                return new DataSet();
            }
            return goodsLoacalset;
        }
    }
}
