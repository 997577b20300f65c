/*
 * Turns an XML payload of column names and value rows into a four-column cell grid. Column 1 holds
 * an unticked checkbox, and columns 2 and 3 hold the first two values of each item under the first
 * two column names.
 */
using System.Xml;

using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;
using CELL50LibU;
namespace SELSARO.U8.Budget.Facade
{
    internal class U8ArchiveWriter : CellOperator
    {
        private string xmlDatas;

        public U8ArchiveWriter(string xmlDatas)
        {
            this.xmlDatas = xmlDatas;
        }

        protected override void DO(CellClass cell)
        {
            int rowcount = 0;
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading the document does not fetch external DTDs or entities that
            // it refers to.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlDatas);
            XmlElement root = xmlDoc.DocumentElement;

            // Expects root/ColumnData/ColumnNames/Name and
            // root/ColumnData/ColumnValues/Item/Value. Fewer than two Name elements, or fewer than
            // two Value elements in any item, makes InnerText run on null and throw.
            XmlNode exportColumns = root.SelectSingleNode("ColumnData");
            XmlNode ColumnNames = exportColumns.SelectSingleNode("ColumnNames");
            XmlNode ColumnValues = exportColumns.SelectSingleNode("ColumnValues");
            XmlNodeList ColumnNameItems = ColumnNames.SelectNodes("Name");
            XmlNodeList ColumnValueItems = ColumnValues.SelectNodes("Item");

            if (ColumnValueItems != null)
                rowcount = ColumnValueItems.Count;


            cell.SetRows(rowcount + 1, 0);
            cell.SetCols(4, 0);

            cell.S(1, 0, 0, "选择");
            cell.S(2, 0, 0, ColumnNameItems[0].InnerText);
            cell.S(3, 0, 0, ColumnNameItems[1].InnerText);

            int r = 1;

            foreach (XmlNode item in ColumnValueItems)
            {
                XmlNodeList cvItems = item.SelectNodes("Value");
                // Each row starts with its checkbox cleared (value 0), so nothing is selected when
                // the grid is first shown.
                cell.SetCheckCell(1, r, 0, "", 1);
                cell.D(1, r, 0, 0);
                cell.S(2, r, 0, cvItems[0].InnerText);
                cell.SetCellInput(2, r, 0, 5);
                cell.S(3, r, 0, cvItems[1].InnerText);
                cell.SetCellInput(3, r, 0, 5);
                r++;

            }
        }

    }
}
