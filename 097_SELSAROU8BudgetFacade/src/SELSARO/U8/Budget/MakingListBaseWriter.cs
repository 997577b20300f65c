/*
 * Reads a list-style XML and builds a Hashtable that says, for each item/target column, whether it
 * is shown. DO is overridden with an empty body, so this writer does nothing to the cell itself.
 */
using System;
namespace SELSARO.U8.Budget
{
	namespace Facade
	{
        using System.Xml;
        using SELSARO.U8.Budget.Access;
		using System.Data.SqlClient;
        using System.Collections;
        using CELL50LibU;


		/// <summary>
		/// class MakingListBaseWriter.  
		/// </summary>
		internal class MakingListBaseWriter : SELSARO.U8.Budget.SystemFramework.Utility.CellOperator
		{
            internal string styleXml;

			/// <summary>
			/// Empty override: the cell is left unchanged.
			/// </summary>
			protected override void DO(CELL50LibU.CellClass cell)
			{
			}
            protected Hashtable GetItemTargetShowHt(string styleXml)
            {
                // An empty style defines no columns: null, and every target column is shown.
                if (styleXml == "") return null;
                Hashtable itemTargetShowHt = new Hashtable();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(styleXml);
                XmlElement root = xmlDoc.DocumentElement;
                XmlNodeList nodeList = null;
                // A StyleOption root keeps the column list inside its first child; any other root
                // holds the columns directly.
                if (root.Name == "StyleOption")
                    nodeList = root.FirstChild.ChildNodes;
                else
                    nodeList = root.ChildNodes;
                //遍历清单格式
                foreach (XmlNode node in nodeList)
                {
                    XmlNode ctrlDetail = node.SelectSingleNode("Title");
                    // Each column node needs a Title child with a Type attribute, or this line
                    // throws.
                    string strType = ctrlDetail.Attributes.GetNamedItem("Type").InnerText;
                    switch (strType)
                    {
                        case "ItemTarget":
                            string strItemCode = ctrlDetail.Attributes.GetNamedItem("ItemCode").InnerText;
                            string strTargetCode = ctrlDetail.Attributes.GetNamedItem("TargetCode").InnerText;
                            bool bShow = true;
                            // Without Show the column is shown; with it, the text is parsed as an
                            // integer, so "0" hides and "1" shows.
                            if (ctrlDetail.Attributes.GetNamedItem("Show") != null)
                                bShow = Convert.ToBoolean(Convert.ToInt16(ctrlDetail.Attributes.GetNamedItem("Show").InnerText));

                            // ItemCode "A01" and TargetCode "T2" give the key "A01'T2"; a repeated
                            // pair throws ArgumentException.
                            itemTargetShowHt.Add(strItemCode + "'" + strTargetCode, bShow);

                            break;
                    }                        
                }

                return itemTargetShowHt;
            }
		}
	}
}
