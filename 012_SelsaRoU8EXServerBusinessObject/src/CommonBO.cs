/*
 * Checks that required columns are filled on the added or modified rows of a table's primary view,
 * then throws the collected errors once, tagged with the table name. A table with no rows is
 * itself an error. When the table has both citemcode and citem_class columns, each checked row
 * must also fill citem_cname and citemname together or leave both empty.
 */
using System;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;


namespace SelsaRo.U8.EX.Server.BusinessObject
{
    class CommonBO
    {
        public CommonBO()
        {
        }

        public void NullCheck(UFDataTable Container, System.Collections.ArrayList checkItems)
        {
            UFBizException ufe = new UFBizException();
            int i = 0;
            // Header sections get the header error code, and every other section gets the detail
            // one.
            string errCode =
                VoucherSections.SectionType(Container.TableName) == VoucherSectionType.Header
                ? "SelsaRo.U8.EX.QuotationHeader.NotNullCheckFail"
                : "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail";
            if (Container.PrimaryView.Count == 0)
                ufe.AddException(
                    "",
                    "SelsaRo.U8.EX.Common.HaveNoDetails");

            Boolean isitem = false;
            if (Container.InnerTable.Columns.Contains("citemcode")
            && Container.InnerTable.Columns.Contains("citem_class")
            )
                isitem = true;
            foreach (UFDataRowView r in Container.PrimaryView)
            {
                if (r.Row.RowState == UFDataRowState.Added || r.Row.RowState == UFDataRowState.Modified)
                {
                    foreach (string item in checkItems)
                    {
                        // Both null and an empty string count as missing.
                        if (DBNull.Value == r[item] || r[item].ToString() == string.Empty)
                        {
                            ufe.AddException(
                                "",
                                errCode,
                                Container.TableName,
                                item,
                                i);
                        }
                    }
                    if (isitem)
                        NullCheck_Item(ufe, r, i);
                }

                // i counts every row in the view, including unchanged ones, so it stays the row's
                // position. The third row reports 2 even when the first row was skipped.
                i++;
            }
            ufe.Section = Container.TableName;
            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }
        /// <summary>
        /// 明细表的大类必混
        /// </summary>
        /// <param name="ufe"></param>
        /// <param name="r"></param>
        /// <param name="i"></param>
        public void NullCheck_Item(UFBizException ufe, UFDataRowView r, int i)
        {
            // The two columns must be filled together. A class name without an item name flags
            // citemname, and an item name without a class name flags citem_cname, each with an
            // empty table name.
            if (r["citem_cname"].ToString() != string.Empty
                && r["citemname"].ToString() == string.Empty)
            {
                ufe.AddException(
                    "",
                    "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                    "",
                    "citemname",
                    i);
            }
            if (r["citem_cname"].ToString() == string.Empty
                && r["citemname"].ToString() != string.Empty)
            {
                ufe.AddException(
                    "",
                    "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                    "",
                    "citem_cname",
                    i);
            }
        }
    }
}
