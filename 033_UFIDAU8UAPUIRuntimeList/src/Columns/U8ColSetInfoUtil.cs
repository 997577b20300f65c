/*
 * Reads a saved column-layout XML string into GridColumnInfo objects, keyed by each column's cFld
 * value. Parse loads the document and reads the list caption and lock flag from the root element's
 * attributes. It then turns each ColSet node into one GridColumnInfo through
 * GetU8ColumnInfoFromXml. Flag attributes go through ConvertToBool, which accepts either numbers
 * or true/false text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UFIDA.U8.UAP.UI.Runtime.List.Columns;

namespace UFIDA.U8.UAP.UI.Runtime.List.Columns
{
    /// <summary>
    /// 将xml转为U8.ColSetInfo
    /// </summary>
    class U8ColSetInfoUtil
    {
        /// <summary>
        /// Returns an empty dictionary for blank input, with the caption set to "" and locked set
        /// to false. Otherwise it returns one entry per ColSet node that yields a column.
        /// </summary>
        public static Dictionary<string, GridColumnInfo> Parse(string xml, out string listCaption ,out bool locked)
        {
            Dictionary<string, GridColumnInfo> infos = new Dictionary<string,GridColumnInfo>();
            listCaption = "";
            locked = false;
            if (xml == null || xml.Trim() == "") return infos;

            XmlDocument doc = new XmlDocument();
            // Malformed XML makes LoadXml throw an XmlException, which Parse lets escape to the
            // caller.
            doc.LoadXml(xml);

            //
            //listCaption
            //
            if (doc.DocumentElement.Attributes["cName"] != null)
                listCaption = doc.DocumentElement.Attributes["cName"].Value;

            // bLock="1" and bLock="true" both lock the list. bLock="0" leaves it unlocked.
            if (doc.DocumentElement.Attributes["bLock"] != null)
                locked = ConvertToBool(doc.DocumentElement.Attributes["bLock"].Value);

            //
            //ColSet
            //
            string xpath1 = "//U8ColSet/Data/ColSet";
            // Matches ColSet elements under any Data child of any U8ColSet element, at any depth
            // in the document.
            XmlNodeList nodeList = doc.SelectNodes(xpath1);

            foreach (XmlNode node in nodeList)
            {
                GridColumnInfo info = GetU8ColumnInfoFromXml(node);
                // The selcol column is dropped whatever its case or surrounding spaces, so "
                // SelCol " is skipped too.
                if (info == null || info.Key.Trim().ToLower() == "selcol") continue;

                // Uses the indexer rather than Add, so a repeated cFld does not throw. The later
                // node replaces the earlier one.
                infos[info.Key] = info;
            }

            return infos;
        }

        private static GridColumnInfo GetU8ColumnInfoFromXml(XmlNode node)
        {
            if (node == null) return null;

            GridColumnInfo info = new GridColumnInfo();

            if (node.Attributes["cFld"] != null)
                info.Key = node.Attributes["cFld"].Value;

            if (node.Attributes["cCaption"] != null)
                info.Caption = node.Attributes["cCaption"].Value;

            if (node.Attributes["iColWidth"] != null &&
                node.Attributes["iColWidth"].Value.Trim() != "")
                info.Width = ListUtil.VbTwipsToPixel(
                    int.Parse(node.Attributes["iColWidth"].Value), true);

            if (node.Attributes["iAlign"] != null &&
                node.Attributes["iAlign"].Value.Trim() != "")
                info.Align = (GridColumnInfo.ColumnAlignEnum)
                    int.Parse(node.Attributes["iAlign"].Value);

            if (node.Attributes["cOrder"] != null)
                info.Order = node.Attributes["cOrder"].Value;

            if (node.Attributes["bNeedSum"] != null &&
                node.Attributes["bNeedSum"].Value.Trim() != "")
                info.NeedStatistic = ConvertToBool(
                    node.Attributes["bNeedSum"].Value);

            if (node.Attributes["bDisp"] != null &&
                node.Attributes["bDisp"].Value.Trim() != "")
                info.Visible = ConvertToBool(
                    node.Attributes["bDisp"].Value);

            // This must run after the bDisp step because it can only turn Visible off. For
            // example, bDisp="1" with bHideInColSet="1" ends with Visible false.
            if (node.Attributes["bHideInColSet"] != null &&
                node.Attributes["bHideInColSet"].Value.Trim() != "")
                info.Visible = info.Visible && !ConvertToBool(
                    node.Attributes["bHideInColSet"].Value);

            if (node.Attributes["cSumType"] != null)
                info.StatisticType = node.Attributes["cSumType"].Value;

            if (node.Attributes["FormatString"] != null)
                info.Format = node.Attributes["FormatString"].Value;

            if (node.Attributes["iColPos"] != null &&
                node.Attributes["iColPos"].Value.Trim() != "")
                info.Position = int.Parse(node.Attributes["iColPos"].Value);

            if (node.Attributes["bFixed"] != null &&
                node.Attributes["bFixed"].Value.Trim() != "")
                info.Fixed = ConvertToBool(node.Attributes["bFixed"].Value);

			if (node.Attributes["EnumTypeString"] != null)
				info.EnumTypeString = node.Attributes["EnumTypeString"].Value;
            
            return info;
        }

        /// <summary>
        /// Text that parses as an integer is true only when it is above zero, so "1" gives true and
        /// "0" or "-1" gives false. Other text goes to bool.Parse, which accepts only true/false in
        /// any case and throws FormatException otherwise.
        /// </summary>
        private static bool ConvertToBool(string val)
        {
            int num = 0;
            if (int.TryParse(val, out num))
                return num > 0;
            return bool.Parse(val);  //有称为Parse其实是Convert
        }
    }
}
