/*
 * Fills a spreadsheet-style cell grid with one row per user authorisation, for display and
 * editing. Row 0 holds ten column headers. Each later row shows an organ name and a form name,
 * with their codes kept in cell notes, followed by one checkbox per character of the authorisation
 * string. The AuthOrder passed in decides whether the organ or the form comes first. The form's
 * type then overrides how the permission columns 4 to 10 may be edited. The facade hands an
 * instance to CellOperation, and its Operate call produces the serialised grid.
 */
using System;

using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.SystemFramework.Utility;

using CELL50LibU;
namespace SELSARO.U8.Budget.Facade
{
    internal class AuthDataWriter : CellOperator
    {

        private UserAuthCollection auths;
        private OrganCollection organs;
        private FormCollection forms;
        /// <summary>
        /// Decides the layout: with AuthOrder.Organ the organ goes in column 1 and the form in
        /// column 2, and any other value swaps them together with the first two headers.
        /// </summary>
        private AuthOrder order;

        public AuthDataWriter(UserAuthCollection auths, OrganCollection organs, FormCollection forms, AuthOrder order)
        {
            this.auths = auths;
            this.organs = organs;
            this.forms = forms;
            this.order = order;
        }




        protected override void DO(CellClass cell)
        {
            string[] strArr;
            int col1, col2;

            if (order == AuthOrder.Organ)
            {
                col1 = 1;
                col2 = 2;
                strArr = new string[10] { "预算机构", "预算表", "查询", "编制-修改", "编制-提交/取消", "审批-修改","审批-审批/弃审","调整-调整","调整-提交/取消","调整-审批/弃审" };
            }
            else
            {
                col1 = 2;
                col2 = 1;
                strArr = new string[10] { "预算表", "预算机构", "查询", "编制-修改", "编制-提交/取消", "审批-修改", "审批-审批/弃审", "调整-调整", "调整-提交/取消", "调整-审批/弃审" };
            }

            // Headers are written from column 1, so ten headers need 11 columns and column 0 stays
            // blank. Row 0 is the header row, so three authorisations give 4 rows.
            cell.SetCols(strArr.Length + 1, 0);
            cell.SetRows(auths.Count + 1, 0);

            for (int i = 0; i < strArr.Length; i++)
            {
                cell.S(i + 1, 0, 0, strArr[i]);
            }

            for (int i = 0; i < auths.Values.Count; i++)
            {
                UserAuth auth = auths.Values[i] as UserAuth;

                string organID = auth.DeptCode;
                // Column 0 is never written, so the data rows start at index 1. Only the name is
                // shown; the code goes into the cell note, so it can be read back without looking
                // the name up again.
                cell.SetCellInput(col1, i + 1, 0, 5);
                cell.SetCellNote(col1, i + 1, 0, organID);
                string organName = organs[organID].OrganName;
                cell.S(col1, i + 1, 0, organName);

                string formID = auth.FormCode;
                cell.SetCellInput(col2, i + 1, 0, 5);
                cell.SetCellNote(col2, i + 1, 0, formID);
                string formName = forms[formID].Name;
                cell.S(col2, i + 1, 0, formName);

                // Each character must be a digit, because it is parsed into the checkbox value.
                // Character j lands in column j+3, so the first character sits under the third
                // header. For example, "10110000" ticks columns 3, 5 and 6 and leaves columns 4
                // and 7 to 10 clear. Only column 3 receives input mode 5 here.
                string u8Auths = auth.Auth;
                for (int j = 0; j < u8Auths.Length; j++)
                {
                    cell.SetCheckCell(j + 3, i + 1, 0, "", 0);
                    cell.D(j + 3, i + 1, 0, Convert.ToInt32(u8Auths.Substring(j, 1)));
                    if (j == 0)
                        cell.SetCellInput(j + 3, i + 1, 0, 5);
                }

                // The type is compared in lower case, so the match ignores case. Any type that
                // contains "analysis" anywhere is treated like "query".
                string type = forms[formID].Type.ToString();
                int rowIndex = i + 1;
                // 如果是指标表
                if (type.ToLower() == "aim")
                {
                    // Forms of type aim get mode 2 on columns 4 to 7. Columns 8 to 10 are forced
                    // to 0 and set to mode 5, whatever the stored string held.
                    cell.SetCellInput(4, rowIndex, 0, 2);
                    cell.SetCellInput(5, rowIndex, 0, 2);
                    cell.SetCellInput(6, rowIndex, 0, 2);
                    cell.SetCellInput(7, rowIndex, 0, 2);
                    // 调整权限编辑
                    cell.D(8, rowIndex, 0, 0);
                    cell.SetCellInput(8, rowIndex, 0, 5); 
                    cell.D(9, rowIndex, 0, 0);
                    cell.SetCellInput(9, rowIndex, 0, 5); 
                    cell.D(10, rowIndex, 0, 0);
                    cell.SetCellInput(10, rowIndex, 0, 5); 
                }
                // 如果是查询表
                else if (type.ToLower() == "query" || type.ToLower().IndexOf("analysis") > -1)
                {
                    // Query and analysis forms keep only column 3 from the stored string. Columns
                    // 4 to 10 are all reset to 0 and set to mode 5.
                    cell.D(4, rowIndex, 0, 0);
                    cell.SetCellInput(4, rowIndex, 0, 5);
                    cell.D(5, rowIndex, 0, 0);
                    cell.SetCellInput(5, rowIndex, 0, 5); 
                    cell.D(6, rowIndex, 0, 0);
                    cell.SetCellInput(6, rowIndex, 0, 5); 
                    cell.D(7, rowIndex, 0, 0);
                    cell.SetCellInput(7, rowIndex, 0, 5); 
                    // 调整权限编辑
                    cell.D(8, rowIndex, 0, 0);
                    cell.SetCellInput(8, rowIndex, 0, 5); 
                    cell.D(9, rowIndex, 0, 0);
                    cell.SetCellInput(9, rowIndex, 0, 5); 
                    cell.D(10, rowIndex, 0, 0);
                    cell.SetCellInput(10, rowIndex, 0, 5); 
                }
                else
                {
                    // All other form types keep their stored values and get mode 2 on every column
                    // from 4 to 10.
                    cell.SetCellInput(4, rowIndex, 0, 2);
                    cell.SetCellInput(5, rowIndex, 0, 2);
                    cell.SetCellInput(6, rowIndex, 0, 2);
                    cell.SetCellInput(7, rowIndex, 0, 2);
                    // 调整权限编辑
                    cell.SetCellInput(8, rowIndex, 0, 2);
                    cell.SetCellInput(9, rowIndex, 0, 2);
                    cell.SetCellInput(10, rowIndex, 0, 2);
                }

            }
        }

    }
}
