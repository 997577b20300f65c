/*
 * Fills a spreadsheet cell control with the form–organ–item correspondence list. It works either
 * for one form (codeType "form", case-insensitive) or for one organ (any other codeType). The
 * constructor only stores the lookups. DO is called through the CellOperator base: it sizes the
 * grid, writes headers at row 0 and one row per FormOrganItem from row 1, with a check box in
 * column 1 and codes and names in columns 2–5. Runs of equal codes in column 2 are then passed to
 * AddRowCompages.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework.Utility;
using CELL50LibU;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 预算登记表和机构项目对应表数据写入表尾
    /// </summary>
    class FormOrganItemDataWriter : CellOperator
    {
        /// <summary>
        /// Compared case-insensitively against "form" in DO to pick the layout; a null value makes
        /// the ToLower call throw.
        /// </summary>
        private string codeType; //代码类别
        /// <summary>
        /// A form code in form mode and an organ code otherwise; in organ mode it decides which
        /// rows escape deduplication.
        /// </summary>
        private string keyCode;  //机构或者表代码
        private FormCollection forms;
        private OrganCollection organs;
        /// <summary>
        /// Maps a form code to that form's ItemCollection; a missing key gives null, and the later
        /// Contains call then throws.
        /// </summary>
        private Hashtable items;
        /// <summary>
        /// Source rows; Count + 1 grid rows are allocated before anything is written.
        /// </summary>
        private FormOrganItemCollection frmOrgItms;

        /// <summary>
        /// 输出预算登记表
        /// </summary>
        public FormOrganItemDataWriter(string codeType, string keyCode,
            FormCollection forms, OrganCollection organs, Hashtable items,
            FormOrganItemCollection frmOrgItms)
        {
            this.codeType = codeType;
            this.keyCode = keyCode;
            this.forms = forms;
            this.organs = organs;
            this.items = items;
            this.frmOrgItms = frmOrgItms;
        }

        protected override void DO(CELL50LibU.CellClass cell)
        {            
            if (codeType.ToLower() == "form")
            {
                //keyCode为表代码
                //设置表样的行列数
                cell.SetRows(frmOrgItms.Count + 1, 0);
                // Column 6 gets no content in either layout; only columns 1–5 are written.
                cell.SetCols(6, 0);               
                //输出列标题
                cell.S(1, 0, 0, "选择");
                cell.S(2, 0, 0, "预算机构编码");
                cell.S(3, 0, 0, "预算机构名称");
                cell.S(4, 0, 0, "预算项目编码");
                cell.S(5, 0, 0, "预算项目名称");
                //输出行数据
                int row = 1;
                //获得keyCode表式审核的所有了项目
                ItemCollection cs = (ItemCollection)items[keyCode];
                // Every record gets its own row in form mode, so the rows used match the rows
                // allocated and nothing is deleted afterwards.
                foreach(FormOrganItem frmOrgItm in frmOrgItms)
                {
                    cell.SetCheckCell(1, row, 0, "", 1);
                    // The check value and the cell note both hold the same digit, 1 or 0,
                    // mirroring BShow.
                    if (frmOrgItm.BShow)
                    {
                        cell.D(1, row, 0, 1);
                        cell.SetCellNote(1, row, 0, "1");
                    }
                    else
                    {
                        cell.D(1, row, 0, 0);
                        cell.SetCellNote(1, row, 0, "0");
                    }
                    cell.S(2, row, 0, frmOrgItm.OrganCode);
                    cell.SetCellInput(2, row, 0, 5);
                    // Indexer lookup by organ code, so the organ must be present in organs.
                    cell.S(3, row, 0, organs[frmOrgItm.OrganCode].OrganName);
                    cell.SetCellInput(3, row, 0, 5);
                    // An item missing from the form's collection aborts the whole write with
                    // AppException code 99, and rows already written stay in the grid.
                    if (!cs.Contains(frmOrgItm.ItemCode))
                        throw new AppException("请先审核[" + frmOrgItm.FormCode + "]表样。", 99);
                    cell.S(4, row, 0, frmOrgItm.ItemCode);
                    cell.SetCellInput(4, row, 0, 5);
                    cell.S(5, row, 0, cs[frmOrgItm.ItemCode].ItemName);
                    cell.SetCellInput(5, row, 0, 5);
                    row++;
                }
                //显示机构，进行区域合并
                //i为开始，j为终止
                int i = 1;
                int j = 1;
                // i marks where the current run of equal codes starts and j where it ends.
                string orgCode = cell.GetCellString(2, 1, 0);
                for (int r = 2; r <= cell.GetRows(0); r++)
                {
                    // Example: codes A,A,B at rows 1–3. At r=2 the code is equal, so j=2. At r=3
                    // it differs, so j=2, and since i=1≠2, AddRowCompages(2,2) is called and i
                    // becomes 3.
                    if (orgCode != cell.GetCellString(2, r, 0))
                    {
                        j = r - 1;
                        if (i != j)
                            cell.AddRowCompages(i + 1, j);
                        //重新设置开始 
                        i = r;
                        orgCode = cell.GetCellString(2, r, 0);
                    }
                    else
                        j = r;
                }
            }
            else //以机构代码为查询字段
            { 
                //keyCode为机构代码
                
                //设置表样的行列数
                cell.SetRows(frmOrgItms.Count + 1, 0);
                cell.SetCols(6, 0);                
                //输出列标题
                cell.S(1, 0, 0, "选择");
                cell.S(2, 0, 0, "预算表编码");
                cell.S(3, 0, 0, "预算表名称");
                cell.S(4, 0, 0, "预算项目编码");
                cell.S(5, 0, 0, "预算项目名称");
                //输出行数据
                int row = 1;
                //专门存放输出行的容器，预算表为key
                Hashtable ht = new Hashtable();
                // Rows of the organ in keyCode are always written. Rows of other organs collapse
                // to one row per form and item, keyed by FormCode + "'" + ItemCode.
                foreach (FormOrganItem frmOrgItm in frmOrgItms)
                {
                    //非本行的预算登记表
                    if (frmOrgItm.OrganCode != keyCode)
                    {
                        //不含有该预算登记表
                        if (!ht.Contains(frmOrgItm.FormCode + "'" + frmOrgItm.ItemCode))
                        {
                            //记录该预算登记表行号
                            ht.Add(frmOrgItm.FormCode + "'" + frmOrgItm.ItemCode, row);
                            // A first occurrence stores its row number and falls through to write
                            // the full row below. The check value set here is set again there from
                            // the same BShow.
                            cell.SetCellInput(1, row, 0, 5);
                            if (frmOrgItm.BShow)
                                cell.D(1, row, 0, 1);//预算表和预算项目对应关系
                        }
                        else
                        {
                            //含有该预算登记表(表代码、预算项目相同，机构不同)
                            if (frmOrgItm.BShow)
                                //因为必然存在, 不需要判断条件
                                cell.D(1, (int)ht[frmOrgItm.FormCode + "'" + frmOrgItm.ItemCode], 0, 1);//预算表和预算项目对应关系
                            // A later duplicate can only raise the check of the stored row, when
                            // its own BShow is true, so the shared row ends up checked if any
                            // organ shows the pair. No new row is used.
                            continue;//不增加行，继续下一轮               
                        }
                    }
                    //创建带选定框
                    cell.SetCheckCell(1, row, 0, "", 1);
                    if (frmOrgItm.BShow)
                    {
                        cell.D(1, row, 0, 1);
                        cell.SetCellNote(1, row, 0, "1");

                    }
                    else
                    {
                        cell.D(1, row, 0, 0);
                        cell.SetCellNote(1, row, 0, "0");
                    }
                    cell.S(2, row, 0, frmOrgItm.FormCode);
                    cell.SetCellInput(2, row, 0, 5);
                    cell.S(3, row, 0, forms[frmOrgItm.FormCode].Name);
                    cell.SetCellInput(3, row, 0, 5);
                    //获得该预算表审核的所有项目
                    ItemCollection cs = (ItemCollection)items[frmOrgItm.FormCode];
                    if (!cs.Contains(frmOrgItm.ItemCode))
                        throw new AppException("请先审核[" + frmOrgItm.FormCode + "]表样。", 99);
                    cell.S(4, row, 0, frmOrgItm.ItemCode);
                    cell.SetCellInput(4, row, 0, 5);
                    cell.S(5, row, 0, cs[frmOrgItm.ItemCode].ItemName);
                    cell.SetCellInput(5, row, 0, 5);
                    row++;
                }
                //上述判断重复的预算登记表后，产生的空行
                cell.DeleteRow(row, (frmOrgItms.Count + 1) - row, 0);
                //显示预算表，进行区域合并
                //i为开始，j为终止
                int i = 1;
                int j = 1;
                // Column 2 holds form codes in this mode, so runs are grouped by form. Example: 5
                // records with 2 duplicates leave row at 4, so DeleteRow above removed (5+1)−4 = 2
                // trailing rows first.
                string orgCode = cell.GetCellString(2, 1, 0);
                for (int r = 2; r <= cell.GetRows(0); r++)
                {
                    if (orgCode != cell.GetCellString(2, r, 0))
                    {
                        j = r - 1;
                        if (i != j)
                            cell.AddRowCompages(i + 1, j);
                        //重新设置开始 
                        i = r;
                        orgCode = cell.GetCellString(2, r, 0);
                    }
                    else
                        j = r;
                }
            }
        }
    }
}
