/*
 * Fills a three-column configuration sheet (number, title, show flag) with one row per display
 * element. Each title cell carries an XML note that describes its element. When ht is empty, rows
 * are generated from content: archives and their columns, the period, item targets, and for
 * row-making forms the three person entries. Otherwise rows are rebuilt from ht, which maps a
 * row-number string to saved XML. Afterwards every row gets a check cell in column 2; only
 * item-target rows accept input there, and a saved Show="0" unchecks them.
 */
using System;
using System.Xml;
using System.Collections;
using System.Security;

using CELL50LibU;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 编制清单表样结构的显示类
    /// </summary>
    internal class MakingListStyleCellWriter : CellOperator
    {
        //参数
        private FormContent content;
        private ItemCollection items;
        /// <summary>
        /// Row number (as a string) mapped to the XML note saved for that row; an empty table means
        /// no saved configuration exists.
        /// </summary>
        private Hashtable ht;
        
        //过程
        public MakingListStyleCellWriter(FormContent content, ItemCollection items, Hashtable ht)
        {
            this.content = content;
            this.ht = ht;
            this.items = items;
        }

        protected override void DO(CellClass cell)
        {
            cell.SetCols(3, 0);
            //计算行数
            int CaliberRows = 0;
            //获取辅助核算项目的行数量
            foreach (ArchiveContent ac in content.CaliberContents)
            {
                CaliberRows = CaliberRows + ac.Archive.Columns.Count + 1;
            }

            int Rows = 0;
            if (content.BgForm.IsRowMaking)
            {
                // Row 0 is the heading, plus the period row and three person rows. For example,
                // one archive with 2 columns (3 rows) and 4 targets gives 3 + 4 + 5 = 12 rows,
                // numbered 0 to 11.
                Rows = CaliberRows + content.ItemTargets.Count + 5;
            }
            else
            {
                // Without person rows, only the heading row and the period row are added to the
                // archive and target rows.
                Rows = CaliberRows + content.ItemTargets.Count + 2;
            }

            //设置行数
            cell.SetRows(Rows, 0);
            cell.S(0, 0, 0, "序号");
            cell.S(1, 0, 0, "栏目");
            cell.S(2, 0, 0, "显示");


            string strXml = "";
            int row = 0;//行数

            // Generated rows start at 1 because row 0 holds the column headings.
            if (ht.Count == 0)
            {
                row = 1;
                //取得所有辅助核算项目显示配置
                foreach (ArchiveContent ac in content.CaliberContents)
                {
                    cell.S(1, row, 0, ac.Archive.Name);        //显示辅助核算项目名
                    // The note is built as XML by concatenation, so values are escaped to keep
                    // it parsing when it is later loaded from ht.
                    strXml = "<Title Type='Caliber' Key='" + SecurityElement.Escape(ac.Archive.Key) + "' Name='" + SecurityElement.Escape(ac.Archive.Name) + "'/>";
                    cell.SetCellNote(1, row, 0, strXml); //辅助核算项目辅助信息
                    cell.SetCellInput(1, row, 0, 5);
                    cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                    row++;
                    //栏目节点轻微别小心了
                    foreach (ArchiveColumn ach in ac.Archive.Columns)
                    {
                        cell.S(1, row, 0, ach.ColumnName);
                        strXml = "<Title Type='Column' CaliberKey='" + SecurityElement.Escape(ac.Archive.Key) + "' ";
                        strXml += " Key='" + SecurityElement.Escape(ach.ColumnCode) + "' Name='" + SecurityElement.Escape(ach.ColumnName) + "'/>";
                        cell.SetCellNote(1, row, 0, strXml);
                        cell.SetCellInput(1, row, 0, 5);
                        cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                        row++;
                    }
                }

                cell.S(1, row, 0, "周期");  //显示周期
                // The Name attribute written in each note is what the saved-configuration branch
                // reads back as the visible title.
                strXml = "<Title Type='Period' Name='周期'/>";
                cell.SetCellNote(1, row, 0, strXml);
                cell.SetCellInput(1, row, 0, 5);
                cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                row++;

                //取得所有指标显示配置
                foreach (ItemTarget target in content.ItemTargets)//输出指标显示配置
                {
                    cell.S(1, row, 0, items[target.ItemCode].ItemName + "-" + target.TargetShowName);
                    // New target rows start with Show='1', so every target is shown until a saved
                    // configuration says otherwise.
                    strXml = "<Title Type='ItemTarget' Show='1' ItemCode='" + SecurityElement.Escape(target.ItemCode) + "'";
                    strXml += " TargetCode='" + SecurityElement.Escape(target.TargetCode) + "' Name='" + SecurityElement.Escape(items[target.ItemCode].ItemName + "-" + target.TargetShowName) + "'/>";
                    cell.SetCellNote(1, row, 0, strXml);
                    cell.SetCellInput(1, row, 0, 5);
                    cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                    row++;
                }


                if (content.BgForm.IsRowMaking)//--编制清单
                {
                    cell.S(1, row, 0, "编制人");  //编制人
                    // The Key values match the person keys that the header writer looks up in its
                    // column map.
                    strXml = "<Title Type='Person' Name ='编制人' Key='cOrganizer'/>";
                    cell.SetCellNote(1, row, 0, strXml);
                    cell.SetCellInput(1, row, 0, 5);
                    cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                    row++;
                    //
                    cell.S(1, row, 0, "提交人");  //提交人
                    strXml = "<Title Type='Person'  Name ='提交人'  Key='cSubmitter'/>";
                    cell.SetCellNote(1, row, 0, strXml);
                    cell.SetCellInput(1, row, 0, 5);
                    cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                    //
                    row++;
                    cell.S(1, row, 0, "审批人");  //审批人
                    strXml = "<Title Type='Person' Name ='审批人' Key='cAuditor'/>";
                    cell.SetCellNote(1, row, 0, strXml);
                    cell.SetCellInput(1, row, 0, 5);
                    cell.SetCellTextStyle(1, row, 0, 2);
                }
            }
            else
            {
                //从哈希表中读出
                foreach (string index in ht.Keys)
                {
                    // Keys must be numeric strings within the row count set above, which is
                    // computed from content and not from ht.
                    row = Convert.ToInt32(index);

                    strXml = (string)ht[index];

                    XmlDocument doc = new XmlDocument();
                    // LoadXml throws if a stored note is not well-formed XML.
                    doc.LoadXml(strXml);

                    XmlElement root = doc.DocumentElement;

                    // Every stored note must carry a Name attribute; GetNamedItem returns null
                    // without one, and reading InnerText then throws.
                    string strName = root.Attributes.GetNamedItem("Name").InnerText;
                    cell.S(1, row, 0, strName);  //显示名称
                    cell.SetCellNote(1, row, 0, strXml);
                    cell.SetCellInput(1, row, 0, 5);
                    cell.SetCellTextStyle(1, row, 0, 2);//左对齐
                }
            }

            //调整列宽与单元格是否允许输入
            cell.SetColWidth(1, 280, 1, 0);//设栏目列宽
            // Row 0 is the heading row, so show cells begin at row 1.
            for (int i = 1; i < cell.GetRows(0); i++)
            {
                row = i;
                //调整显示单元格
                //位置
                cell.SetCellAlign(2, row, 0, 36);
                //默认是0
                cell.SetCheckCell(2, row, 0, "", 1);
                //默认是显示
                cell.D(2, row, 0, 1);
                //不能输入
                cell.SetCellInput(2, row, 0, 5);
                //指标可以输入
                if (cell.GetCellNote(1, row, 0).IndexOf("<Title Type=\"ItemTarget\"") == 0 ||
                    cell.GetCellNote(1, row, 0).IndexOf("<Title Type='ItemTarget'") == 0)
                {
                    // Both quote styles are accepted, so notes written here with single quotes and
                    // stored XML written with double quotes both count as item targets.
                    cell.SetCellInput(2, row, 0, 0);
                    // With a saved configuration, ht must hold an entry for every item-target row;
                    // otherwise the lookup returns null and ToString throws.
                    if (ht.Count > 0 && ht[row.ToString()].ToString().IndexOf("Show=\"0\"") > 0)
                        cell.D(2, row, 0, 0);                    
                }

            }
        }
    }
}
