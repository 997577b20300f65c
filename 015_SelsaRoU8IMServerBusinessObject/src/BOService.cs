/*
 * Gathers archive references from a voucher DataSet and turns their check results into nested
 * UFBizException entries, assigns voucher codes and resolves duplicates, reserves header id and
 * body autoid values, applies data-permission checks, and calls the audit service by reflection.
 * In the DataSet, Tables[0].Rows[0] is read as the header and Tables[1] as the body. Most database
 * work goes through a fresh IVoucherServiceDAC from DACFactory on each call. CheckAuth writes
 * DataAuthManager.option and DACFactory.login, which are static and stay set after it returns. The
 * validation helpers add entries to a caller's UFBizException rather than throwing;
 * ApplyCloseDataAuth and CheckVoucherCode are the exceptions.
 */
#region

using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessObject;
using SelsaRo.U8.EX.Server.BusinessObject.CommanArchives;
using SelsaRo.U8.Framework.DAC.Provider;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Common.args;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.IM.Framework.SystemInfo;
using SelsaRo.U8.IM.Framework.VoucherCode;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.Rule.Items;
using SelsaRo.U8.IM.Framework.DataModle;
using SelsaRo.U8.IM.Server.Rule;

using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.Login.UI;

using BindingFlags = System.Reflection.BindingFlags;
using UFBizOperationTypeEnum = SelsaRo.U8.EX.Common.UFBizOperationTypeEnum;


#endregion

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// Every member is static and the class declares no fields, so it holds no state of its own
    /// between calls.
    /// </summary>
    public class BOService
    {
        #region 参照集合取得
        /// <summary>
        /// 从DataSet中取得参照集合。
        /// </summary>
        /// <param name="objectId">单据标识</param>
        /// <param name="ds">当前单据DataSet</param>
        /// <param name="codeField">编码栏位</param>
        /// <param name="nameField">名称栏位</param>
        /// <param name="bHeader">参照来自表头或者表体true是表头</param>
        /// <returns>参照集合</returns>
        public static ArchiveItemCollection GetInventoryItemsCollection(string objectId, DataSet ds, string codeField, string nameField, bool bHeader)
        {
            // Body rows are read through Tables[1].DefaultView, so its sort and filter decide
            // which rows are seen and what index i is stored as each item's row number.
            // Tables[0].Rows[0] must exist, and its ddate must convert to a DateTime.
            ArchiveItemCollection arcs = new ArchiveItemCollection();
            // When the header row is Unchanged, only body rows that are Added or Modified are
            // collected, so an edit that touched only some lines checks just those lines. For a
            // header in any other state, every body row in the view is checked.
            if (ds.Tables[0].Rows[0].RowState == DataRowState.Unchanged)
            {
                for (int i = 0; i < ds.Tables[1].DefaultView.Count; i++)
                {
                    DataRowView tmp = ds.Tables[1].DefaultView[i];
                    if (tmp.Row.RowState == DataRowState.Added || tmp.Row.RowState == DataRowState.Modified)
                    {
                        // Blank or all-whitespace codes are skipped, but i still advances, so the
                        // stored row number stays the view position. With codes "A", "", "B", the
                        // items get row numbers 0 and 2.
                        if (tmp[codeField].ToString().Trim() != "")
                        {
                            // Each item carries the header date, the body table name, an empty
                            // string and the code column name. The check methods below read
                            // TableName, FieldName and rowno back from the item when they report
                            // it.
                            IMInventoryItem item = new IMInventoryItem(tmp[codeField].ToString(),
                                                                         tmp[nameField].ToString(),
                                                                         Convert.ToDateTime(ds.Tables[0].Rows[0]["ddate"]),
                                                                         i, ds.Tables[1].TableName, "", codeField, bHeader);
                            arcs.Add(item);
                        }
                    }
                }
            }
            else
            {
                // Same collection without the row-state filter, used whenever the header row is in
                // any state other than Unchanged.
                for (int i = 0; i < ds.Tables[1].DefaultView.Count; i++)
                {
                    DataRowView tmp = ds.Tables[1].DefaultView[i];
                    if (tmp[codeField].ToString().Trim() != "")
                    {
                        IMInventoryItem item = new IMInventoryItem(tmp[codeField].ToString(),
                                                                       tmp[nameField].ToString(),
                                                                       Convert.ToDateTime(ds.Tables[0].Rows[0]["ddate"]),
                                                                       i, ds.Tables[1].TableName, "", codeField, bHeader);
                        arcs.Add(item);
                    }
                }
            }
            // An empty body view, or one whose codes are all blank, gives an empty collection.
            return arcs;
        }

        /// <summary>
        /// 从DataSet中取得参照集合
        /// </summary>
        /// <param name="objectId">单据标识</param>
        /// <param name="ds">当前单据DataSet</param>
        /// <param name="codeField">编码栏位</param>
        /// <param name="nameField">名称栏位</param>
        /// <param name="bHeader">参照来自表头或者表体true是表头</param>
        /// <returns>参照集合</returns>
        public static ArchiveItemCollection GetPersonItemsCollection(string objectId, DataSet ds, string codeField, string nameField, bool bHeader)
        {
            // Only the header row is read. With bHeader false, or with a header row that is
            // neither Added nor Modified, the result is an empty collection.
            ArchiveItemCollection arcs = new ArchiveItemCollection();

            if (bHeader)
            {
                if (ds.Tables[0].Rows[0].RowState == DataRowState.Added || ds.Tables[0].Rows[0].RowState == DataRowState.Modified)
                {
                    // The item gets row number 0 and the header table name, so an error built from
                    // it refers to the header field rather than a body line.
                    if (ds.Tables[0].Rows[0][codeField].ToString().Trim() != "")
                    {
                        IMPersonItem item = new IMPersonItem(ds.Tables[0].Rows[0][codeField].ToString(), ds.Tables[0].Rows[0][nameField].ToString(),
                        Convert.ToDateTime(ds.Tables[0].Rows[0]["ddate"]), 0, ds.Tables[0].TableName, "", codeField, bHeader);
                        arcs.Add(item);
                    }
                }
            }

            return arcs;
        }

        /// <summary>
        /// 从DataSet中取得参照集合
        /// </summary>
        /// <param name="objectId">单据标识</param>
        /// <param name="ds">当前单据DataSet</param>
        /// <param name="codeField">编码栏位</param>
        /// <param name="nameField">名称栏位</param>
        /// <param name="bHeader">参照来自表头或者表体true是表头</param>
        /// <returns>参照集合</returns>
        public static ArchiveItemCollection GetDepartmentItemsCollection(string objectId, DataSet ds, string codeField, string nameField, bool bHeader)
        {
            // Same header-only rule as the person lookup: at most one item, with row number 0, and
            // only for a new or changed header whose code is not blank.
            ArchiveItemCollection arcs = new ArchiveItemCollection();

            if (bHeader)
            {
                if (ds.Tables[0].Rows[0].RowState == DataRowState.Added || ds.Tables[0].Rows[0].RowState == DataRowState.Modified)
                {
                    if (ds.Tables[0].Rows[0][codeField].ToString().Trim() != "")
                    {
                        IMDepartmentItem item = new IMDepartmentItem(ds.Tables[0].Rows[0][codeField].ToString(), ds.Tables[0].Rows[0][nameField].ToString(),
                        Convert.ToDateTime(ds.Tables[0].Rows[0]["ddate"]), 0, ds.Tables[0].TableName, "", codeField, bHeader);
                        arcs.Add(item);
                    }
                }
            }

            return arcs;
        }

        /// <summary>
        /// 从DataSet中取得参照集合
        /// </summary>
        /// <param name="objectId">单据标识</param>
        /// <param name="ds">当前单据DataSet</param>
        /// <param name="codeField">编码栏位</param>
        /// <param name="nameField">名称栏位</param>
        /// <param name="bHeader">参照来自表头或者表体true是表头</param>
        /// <returns>参照集合</returns>
        public static ArchiveItemCollection GetVendorItemsCollection(string objectId, DataSet ds, string codeField, string nameField, bool bHeader)
        {
            // Same header-only rule again. A vendor reference held in the body yields an empty
            // collection here.
            ArchiveItemCollection arcs = new ArchiveItemCollection();

            if (bHeader)
            {
                if (ds.Tables[0].Rows[0].RowState == DataRowState.Added || ds.Tables[0].Rows[0].RowState == DataRowState.Modified)
                {
                    if (ds.Tables[0].Rows[0][codeField].ToString().Trim() != "")
                    {
                        IMVendorItem item = new IMVendorItem(ds.Tables[0].Rows[0][codeField].ToString(), ds.Tables[0].Rows[0][nameField].ToString(),
                        Convert.ToDateTime(ds.Tables[0].Rows[0]["ddate"]), 0, ds.Tables[0].TableName, "", codeField, bHeader);
                        arcs.Add(item);
                    }
                }
            }

            return arcs;
        }
        #endregion


        public static ImAuditArgs[] TrimAuditArgsLineToVoucher(ImAuditArgs[] args)
        {
            // args must hold at least one element, since args[0] is read before the loop; an empty
            // array raises IndexOutOfRangeException. Input order is kept and the first argument
            // for each code wins. Codes A, B, A, C give the arguments for A, B and C, each being
            // the first one met with that code.
            ImAuditArgsList list = new ImAuditArgsList();
            Hashtable seenCodes = new Hashtable();
            // The codes seen so far are kept in seenCodes, and each new code is looked up there by
            // exact match.
            seenCodes[args[0].cCode.ToString()] = true;
            list.ImAdd(args[0]);
            // args[0] is visited again here, but its code is already in seenCodes, so it is not
            // added twice.
            foreach (ImAuditArgs arg in args)
            {
                if (!seenCodes.ContainsKey(arg.cCode.ToString()))
                {
                    seenCodes[arg.cCode.ToString()] = true;
                    list.ImAdd(arg); 
                }
            }
            return list.ImToArray();
        }

        public static ImLockArgs[] TrimLockArgsLineToVoucher(ImLockArgs[] args)
        {
            // Same first-occurrence filtering as TrimAuditArgsLineToVoucher, here for lock
            // arguments. It gives one argument per distinct cCode, keeps input order and requires
            // a non-empty array.
            ImLockArgsList list = new ImLockArgsList();
            Hashtable seenCodes = new Hashtable();
            seenCodes[args[0].cCode.ToString()] = true;
            list.ImAdd(args[0]);
            foreach (ImLockArgs arg in args)
            {
                if (!seenCodes.ContainsKey(arg.cCode.ToString()))
                {
                    seenCodes[arg.cCode.ToString()] = true;
                    list.ImAdd(arg);
                }
            }
            return list.ImToArray();
        }

        #region 检查档案和会计期间关联性
        /// <summary>
        /// 检查参照档案和会计期间关联性
        /// </summary>
        /// <param name="ufe">异常对象</param>
        /// <param name="arcitems">取出的存货集合</param>
        public static void InventoryArchivePeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems)
        {
            // The foreach casts each element to IMInventoryItem, so the collection must hold only
            // that type, as GetInventoryItemsCollection gives. Items with any other CheckResult
            // add nothing. Both reported cases use the Detail message keys and pass the item's
            // table, field and row number.
            foreach (IMInventoryItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist.Detail", item.TableName, item.FieldName, item.rowno));
                }
                else if (item.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.Invalid.Detail", item.TableName, item.FieldName, item.rowno));
                }
            }
        }

        /// <summary>
        /// 检查参照档案和会计期间关联性
        /// </summary>
        /// <param name="ufe">异常对象</param>
        /// <param name="arcitems">取出的人员集合</param>
        public static void PersonArchivePeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems)
        {
            // Only UnExist is reported for persons. An InvalidDate result adds nothing.
            foreach (IMPersonItem item in arcitems)
            {
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    // The person item's table, field and row number go into the inner exception;
                    // for header items the row number is 0.
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", item.TableName, item.FieldName, item.rowno));
                }
            }
        }

        /// <summary>
        /// 检查参照档案和会计期间关联性
        /// </summary>
        /// <param name="ufe">异常对象</param>
        /// <param name="arcitems">取出的供应商集合</param>
        public static void VenderArchivePeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems)
        {
            // Both UnExist and InvalidDate are reported with the same NoExist key.
            foreach (IMVendorItem item in arcitems)
            {
                // The foreach casts each element to IMVendorItem. A collection from
                // GetVendorItemsCollection holds at most the single header item.
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", item.TableName, item.FieldName, item.rowno));
                }
                else if (item.CheckResult == ArciveCheckResult.InvalidDate)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", item.TableName, item.FieldName, item.rowno));
                }
            }
        }

        /// <summary>
        /// 检查参照档案和会计期间关联性
        /// </summary>
        /// <param name="ufe">异常对象</param>
        /// <param name="arcitems">取出的部门集合</param>
        public static void DepartmentArchivePeriodValidCheck(UFBizException ufe, ArchiveItemCollection arcitems)
        {
            // Only UnExist is reported for departments.
            foreach (IMDepartmentItem item in arcitems)
            {
                // The foreach casts each element to IMDepartmentItem. One inner exception is added
                // per missing department, and nothing is added for any other result.
                if (item.CheckResult == ArciveCheckResult.UnExist)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "", "SelsaRo.U8.EX.CommonArchives.NoExist", item.TableName, item.FieldName, item.rowno));
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取唯一标识字符串
        /// </summary>
        /// <returns>唯一标识字符串</returns>
        public static string GetNewGuid()
        {
            // Guid.ToString() with no format gives 32 hex digits in 8-4-4-4-12 groups joined by
            // hyphens: 36 characters, with no braces.
            return Guid.NewGuid().ToString();
        }

        /// <summary>
        /// 根据单据号设置方式设置单据号。
        /// </summary>
        /// <param name="login">登录信息</param>
        /// <param name="header">单据表头</param>
        /// <param name="codefield">单据号栏位名</param>
        /// <param name="objectId">单据标识</param>
        public static void SetVoucherCode(LoginService login, DataTable header, string codefield, string objectId)
        {
            //判断单据号设置是编辑还是自动
            using (UFBillComponentAdaptor adaptor = new UFBillComponentAdaptor(login.ConnectionStringForCom, objectId, header))
            {
                // The set-up mode decides the outcome. EditMode leaves the code column as it is.
                // AutoCreateMode and FullEditMode both overwrite header.Rows[0][codefield] with
                // GetVoucherCode(false). Any other mode changes nothing. The adaptor is disposed
                // when the using block ends, after the write.
                VoucherCodeSetUpEnum codeReferMode = adaptor.GetVoucherCodeSetUp().SetUp;
                if (codeReferMode == VoucherCodeSetUpEnum.EditMode)
                {
                    //编辑方式跳过
                    return;
                }
                else if (codeReferMode == VoucherCodeSetUpEnum.AutoCreateMode)
                {
                    //流水号方式直接赋值并跳过
                    header.Rows[0][codefield] = adaptor.GetVoucherCode(false);
                    return;
                }
                else if (codeReferMode == VoucherCodeSetUpEnum.FullEditMode)
                {
                    // FullEditMode is treated like AutoCreateMode here, so any code already in the
                    // column is replaced on this call. Clashes with saved vouchers are resolved
                    // later, in CheckVoucherCode.
                    header.Rows[0][codefield] = adaptor.GetVoucherCode(false);
                    return;
                }
            }
        }

        //最终检查单据号是否重复
        /// <summary>
        /// 查验单据号是否重复,如果有则根据系统设置生成并备份。
        /// </summary>
        /// <param name="login">登录信息</param>
        /// <param name="header">单据表头</param>
        /// <param name="codefield">单据号栏位名</param>
        /// <param name="objectId">单据标识</param>
        public static void CheckVoucherCode(LoginService login, DataTable header, string codefield, string objectId)
        {
            //判断单据号设置是编辑还是自动
            using (UFBillComponentAdaptor adaptor = new UFBillComponentAdaptor(login.ConnectionStringForCom, objectId, header))
            {
                // Reads the current code and the header id. The (int) cast requires the id column
                // to hold a boxed Int32; a DBNull or any other type raises InvalidCastException.
                VoucherCodeSetUp setup = adaptor.GetVoucherCodeSetUp();
                string ccode = header.Rows[0][codefield].ToString();
                int id = (int)header.Rows[0]["id"];
                // The existence check leaves out the row with this header's own id, so saving a
                // voucher again under its stored code does not count as a clash.
                bool bCodeExist = IsVoucherCodeExist(ccode, id, objectId);
                //没有重复
                if (!bCodeExist)
                {
                    // When there is no clash and the mode is not EditMode, the code is compared
                    // with what GetVoucherCode(false) gives now. If they match,
                    // GetVoucherCode(true) is called and its result is written back. For example,
                    // field "0005" and a GetVoucherCode(false) result of "0005" lead to that call.
                    // A code that differs from the current value is kept as entered.
                    if (setup.SetUp != VoucherCodeSetUpEnum.EditMode)
                    {
                        string strPreCode = adaptor.GetVoucherCode(false);
                        if (ccode == strPreCode)
                        {
                            header.Rows[0][codefield] = adaptor.GetVoucherCode(true);
                        }
                    }
                    return;
                }
                //下面是编辑方式思考是否容许
                if (setup.SetUp == VoucherCodeSetUpEnum.EditMode)
                {
                    // A duplicate in EditMode is not repaired. The whole call fails with the
                    // BillCodeExsits message and the header is left unchanged.
                    throw new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.BillCode.BillCodeExsits");
                }

                //自动编码方式检查是否重复，有则重新生成。
                if (setup.SetUp == VoucherCodeSetUpEnum.AutoCreateMode || setup.SetUp == VoucherCodeSetUpEnum.FullEditMode)
                {
                    // On a clash in AutoCreateMode or FullEditMode, GetVoucherCode(true) is called
                    // until IsVoucherCodeExist finds no other row with that code, and only that
                    // code is written to the header. For any other set-up mode, a clash is left as
                    // it is and the method returns without error.
                    string ccode2 = string.Empty;
                    do
                    {
                        ccode2 = adaptor.GetVoucherCode(true);
                    }
                    while (IsVoucherCodeExist(ccode2, id, objectId));
                    header.Rows[0][codefield] = ccode2;
                    return;
                }
            }
        }

        /// <summary>
        /// 比较配置值确定表头是否修改
        /// </summary>
        /// <param name="header">表头值</param>
        /// <param name="seeds">配置的栏位集合</param>
        /// <returns>是否修改</returns>
        private static bool SeedFieldChanged(DataTable header, FieldInfoList seeds)
        {
            // Returns true at the first configured field judged changed, and false when the list
            // is empty or no field differs.
            foreach (FieldInfo info in seeds)
            {
                try
                {
                    if (header.Rows[0][info.FieldName, DataRowVersion.Current] != header.Rows[0][info.FieldName, DataRowVersion.Original])
                        return true;
                }
                catch (VersionNotFoundException)
                {
                    // A row with no Original version, such as a newly added row, raises
                    // VersionNotFoundException on that read, and that counts as a change.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 查看单据号是否更改过.根据单据设置类型对单据号栏位值进行校验。
        /// </summary>
        /// <param name="header">当前单据数据</param>
        /// <param name="codefield">单据号栏位名</param>
        /// <returns>是否更改</returns>
        private static bool IsCCodeChanged(DataTable header, string codefield)
        {
            try
            {
                // Applies the same rule as SeedFieldChanged to the single code column: a row with
                // no Original version is reported as changed.
                return !(header.Rows[0][codefield, DataRowVersion.Current] == header.Rows[0][codefield, DataRowVersion.Original]);
            }
            catch (VersionNotFoundException)
            {
                return true;
            }
        }

        /// <summary>
        /// 单据号是否已经存在。
        /// </summary>
        /// <param name="ccode">单据号</param>
        /// <param name="id">id</param>
        /// <param name="objectId">单据标识</param>
        /// <returns>单据号存在标识，true为存在。</returns>
        private static bool IsVoucherCodeExist(string ccode, int id, string objectId)
        {
            // Each call creates its own DAC. GetHeaderTableName throws for an unmapped objectId
            // before any lookup is made.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            string strTableName = GetHeaderTableName(objectId);
            // The exclusion condition is built from the int id; for id 57 the DAC receives "id <>
            // 57". For objectId "IM28" the match is made on the ccreditcode column, and for every
            // other id on ccode.
            string selfcondition = "id <> " + id.ToString();
            //采购发票的单号字段为ccreditcode
            if (objectId == "IM28")
                return dac.IsFieldValueExist(ccode, "ccreditcode", selfcondition, strTableName);
            else
                return dac.IsFieldValueExist(ccode, "ccode", selfcondition, strTableName);
        }

        /// <summary>
        /// 通过单据标识取得单据表头名;
        /// </summary>
        /// <param name="objectId">单据标识:IM23:销售发货,IM25:采购入库</param>
        /// <returns>单据表头名</returns>
        private static string GetHeaderTableName(string objectId)
        {
            // The id is upper-cased, so "im23" and "IM23" map alike. Several ids share a table:
            // IM90 to IM93 all give im_invoice, and IM25 to IM27 give pu_arrivalvouch. Any other
            // id raises ApplicationException.
            switch (objectId.ToUpper())
            {
                //销售发货單
                case "IM23":
                    return "im_order";
                //采购發票
                case "IM28":
                    return "im_credit";
                //OK銷售發票		
                case "IM90":
                    return "im_invoice";
                //OK銷售退貨發票		
                case "IM91":
                    return "im_invoice";
                //OK采购發票		
                case "IM92":
                    return "im_invoice";
                //OK采购退貨發票		
                case "IM93":
                    return "im_invoice";

                //采购入库
                case "IM25":
                    //CHGGINOUT -> IM25	
                    return "pu_arrivalvouch";
                //采购退货
                case "IM26":
                    return "pu_arrivalvouch";
                //外购入库 
                //外购退货
                case "IM27":              
                    return "pu_arrivalvouch";
                    
                default:
                    throw new ApplicationException("no headertablename defined!!");
            }
        }

        /// <summary>
        /// 判断单据体是否为空
        /// </summary>
        /// <param name="dt">单据体</param>
        /// <param name="ufe">异常对象</param>
        public static void CheckBodyIsNull(DataTable dt, UFBizException ufe)
        {
            // DefaultView counts only the rows its RowStateFilter admits, which by default leaves
            // out deleted rows, and its RowFilter also applies. An empty body adds an error to ufe
            // and does not throw.
            if (dt.DefaultView.Count < 1)
                ufe.AddException("", "SELSARO.U8.IM.COMMON.DETAILCANNOTNULL");
        }

        /// <summary>
        /// 分割错误信息。
        /// </summary>
        /// <param name="ErrMsg">待分割的字符串</param>
        /// <param name="ErrID">分割后的字符串对象</param>
        /// <param name="ErrGuid">保存分割后的字符串的字符串变量名</param>
        public static void SplitErrInfo(string ErrMsg, ref string ErrID, ref string ErrGuid)
        {
            // "E100 3f2a-1" gives ErrID "E100" and ErrGuid "3f2a-1". A message with no space sets
            // only ErrID and leaves ErrGuid as it came in, and any token after the second is
            // ignored. Splitting on one space keeps empty tokens, so "E100  3f2a-1" with two
            // spaces gives ErrGuid "".
            string tmp = ErrMsg.Trim();
            string[] lst = tmp.Split(' ');
            ErrID = lst[0];
            if (lst.Length > 1)
                ErrGuid = lst[1];
        }

        /// <summary>
        /// 根据Guid获得行号.
        /// </summary>
        /// <param name="dt">单据体Datatable</param>
        /// <param name="guid">guid</param>
        /// <returns>行号</returns>
        public static int GetRowNumByGuid(DataTable dt, string guid)
        {
            // Scans the view in order and returns the position of the first row whose guids text
            // appears inside guid, so guid may hold several ids. With guid "a1 b2" and rows "x9",
            // "b2", the result is 1. The result is a DefaultView index, the same kind of index the
            // collection methods store as row numbers; -1 means no row matched.
            for (int i = 0; i < dt.DefaultView.Count; i++)
            {
                if (guid.IndexOf(dt.DefaultView[i].Row["guids"].ToString()) > -1)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 根据单据数据ufts的值判断操作的源单据是否已被修改
        /// </summary>
        /// <param name="objectId">单据标识IM23</param>
        /// <param name="code">单据编号</param>
        /// <param name="autoid">自动编码</param>
        /// <param name="ufts">日期</param>
        /// <param name="bHeader">是否为表头true为表头</param>
        /// <param name="ufe">异常对象</param>
        public static void CheckSourceVoucherUfts(string objectId, string code, int autoid, string ufts,
                                                  bool bHeader, UFBizException ufe)
        {
            // When the DAC's CheckSourceVoucherUfts returns false, a SOURCEVOUCHERCHANGED error is
            // added to ufe instead of being thrown, so the caller decides when to raise it.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            if (!dac.CheckSourceVoucherUfts(objectId, code, autoid, ufts, bHeader))
                ufe.AddException("", "SELSARO.U8.IM.COMMON.SOURCEVOUCHERCHANGED");
        }       

        /// <summary>
        /// 获取外币名称
        /// </summary>
        /// <param name="FilterStr">过滤条件</param>
        /// <returns>包含外币编码、名称的表</returns>
        public static DataTable GetForeignCurrency(string FilterStr)
        {
            // Creates a fresh DAC and forwards FilterStr to it unchanged.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            return dac.GetForeignCurrency(FilterStr);
        }

        /// <summary>
        /// 根据id或者autoid获得指定字段名的表表头或表体的值
        /// </summary>
        /// <param name="ObjectId">单据标识</param>
        /// <param name="bHeader">是否为表头</param>
        /// <param name="Fieldname">字段名</param>
        /// <param name="IdOrAutoId">Id或者AutoId</param>
        /// <returns>相应的值</returns>
        public static string GetVoucherValue(string ObjectId, bool bHeader, string Fieldname, int IdOrAutoId)
        {
            // Creates a fresh DAC and forwards all four arguments unchanged, returning its string
            // result.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            return dac.GetVoucherValue(ObjectId, bHeader, Fieldname, IdOrAutoId);
        }

        /// <summary>
        /// 应用单据审核数据权限
        /// </summary>
        /// <param name="imAuditArgsHt">单据的审核参数列表 - 审核单据号</param>
        /// <param name="login">登录对象</param>
        /// <param name="objectid">单据标识</param>
        /// <param name="ufbe">返回异常对象</param>
        public static void ApplyImAuditDataAuth(Hashtable imAuditArgsHt, LoginService login, string objectid, UFBizException ufbe)
        {

            // Each hashtable value must be an ArrayList, and only its first element is checked and
            // updated, so one permission result stands for the whole list. Arguments already
            // marked failed are skipped, so they are neither checked nor reported again. A denied
            // argument gets bSuccessed false and an inner exception carrying its cCode. Nothing is
            // thrown here, so the caller must read ufbe and the flags.
            foreach (var arrLst in imAuditArgsHt.Values)
            {
                var lst = arrLst as System.Collections.ArrayList;
                var arg = lst[0] as ImAuditArgs;
                if (arg.bSuccessed)
                {
                    // CheckAuth makes one database check per entry. For non-admin users it also
                    // resets the static DataAuthManager.option and DACFactory.login.
                    if (!BOService.CheckAuth(login, arg.ID, objectid, UFBizOperationTypeEnum.Audit))
                    {
                        arg.bSuccessed = false;
                        ufbe.AddInnerUFBizException(
                            new UFBizException("", "", "SELSARO.U8.IM.COMMON.UFSOFTU8IMAUTHDATA.AUDIT", new string[] { "n1", arg.cCode }, "OrderHeader", "ccode"));
                    }
                }
            }
        }

        /// <summary>
        /// 应用单据锁定数据权限
        /// </summary>
        /// <param name="imLockArgsHt">单据的锁定参数列表 - 锁定单据号</param>
        /// <param name="login">登录对象</param>
        /// <param name="objectid">单据标识</param>
        /// <param name="ufbe">返回异常对象</param>
        public static void ApplyImLockDataAuth(Hashtable imLockArgsHt, LoginService login, string objectid, UFBizException ufbe)
        {

            // Same flow as ApplyImAuditDataAuth, with the Lock operation type and the LOCK message
            // key. Only the first argument of each list is checked and updated, and failures are
            // collected in ufbe without throwing.
            foreach (var arrLst in imLockArgsHt.Values)
            {
                var lst = arrLst as System.Collections.ArrayList;
                var arg = lst[0] as ImLockArgs;
                if (arg.bSuccessed)
                {
                    if (!BOService.CheckAuth(login, arg.ID, objectid, UFBizOperationTypeEnum.Lock))
                    {
                        arg.bSuccessed = false;
                        ufbe.AddInnerUFBizException(
                            new UFBizException("", "", "SELSARO.U8.IM.COMMON.UFSOFTU8IMAUTHDATA.LOCK", new string[] { "n1", arg.cCode }, "OrderHeader", "ccode"));
                    }
                }
            }
        }

        /// <summary>
        /// 进行关闭权限控制。
        /// </summary>
        /// <param name="closeArgsHt">关闭参数</param>
        /// <param name="login">登录</param>
        /// <param name="objectid">提交单据的目标标识</param>
        public static void ApplyCloseDataAuth(Hashtable closeArgsHt, LoginService login, string objectid)
        {
            // Unlike the audit and lock variants, this collects denials into its own exception and
            // throws it at the end, so all of them are reported together. Each entry's first
            // CloseArgs is checked by operator against its CMaker, and no bSuccessed flag is read.
            UFBizException ufbe = new UFBizException();
            foreach (var arrLst in closeArgsHt.Values)
            {
                var lst = arrLst as System.Collections.ArrayList;
                var arg = lst[0] as CloseArgs;
                if (!IMDataAuthManager.ApplyDataAuth(login, SelsaRo.U8.IM.Framework.Auth.DataAuthEnum.COperator, arg.CMaker, new OperationType.Close(), objectid))
                {
                    ufbe.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.AuthData.CloseOperator", new string[] { "n1", arg.CMaker }, "OrderHeader", "cmaker"));
                }
            }

            // Thrown only when at least one error or inner exception was added; otherwise the
            // method returns normally.
            if (ufbe.Errors.Count > 0 || ufbe.InnerUFBizExceptions.Count > 0)
                throw ufbe;
        }

        /// <summary>
        /// 设置工作流控制信息。
        /// </summary>
        /// <param name="ObjectId">单据标识</param>
        /// <param name="dt">单据表头</param>
        /// <param name="login">用户登录信息</param>
        public static void SetFlowControlledInfo(string ObjectId, DataTable dt, LoginService login)
        {
            // Any failure here, including a header without an iswfcontrolled column, is logged and
            // swallowed, leaving the column as it was. IsWorkflowControlled catches its own errors
            // and returns false for them.
            try
            {
                if (IsWorkflowControlled(ObjectId, login))
                {
                    dt.Rows[0]["iswfcontrolled"] = 1;
                }
                else
                {
                    dt.Rows[0]["iswfcontrolled"] = 0;
                }
            }
            catch (Exception err)
            {
                LogInfo.Log("SetFlowControlledInfo : " + err.Message);
                LogInfo.Log("SetFlowControlledInfo : " + err.StackTrace);

            }
        }

        /// <summary>
        /// 判断单据是否应用工作流.
        /// </summary>
        /// <param name="ObjectId">单据标识</param>
        /// <param name="login">用户登陆对象</param>
        /// <returns>单据是否应用工作流,true:应用;false:未应用。</returns>
        public static bool IsWorkflowControlled(string ObjectId, LoginService login)
        {
            string formId;
            string eventId;
            int year;
            string accid;
            try
            {
                // iYear must convert to an Int32. Only IM23, IM28 and IM24 are mapped, each to
                // "<id>.Submit"; any other id throws inside the try and so ends in the catch
                // below.
                year = Convert.ToInt32(login.UserInfo.iYear);
                accid = login.UserInfo.AccID;
                switch (ObjectId.ToUpper())
                {
                    case "IM23":
                        formId = "IM23";
                        eventId = "IM23.Submit";
                        break;
                    case "IM28":
                        formId = "IM28";
                        eventId = "IM28.Submit";
                        break;
                    case "IM24":
                        formId = "IM24";
                        eventId = "IM24.Submit";
                        break;
                    default:
                        throw  new  Exception(ObjectId.ToUpper() + " has not implement in IsFlowControlled!");
                }
                IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
                return dac.IsFlowControlled(formId, eventId, year, accid);
            }
            catch (Exception err)
            {
                // Every failure, including an unmapped id or a DAC error, is logged with its stack
                // trace, and the method returns false.
                LogInfo.Log("IsWorkflowControlled : " + err.Message);
                LogInfo.Log("IsWorkflowControlled : " + err.StackTrace);
                return false;
            }
        }

        /// <summary>
        /// 通过异常、消息机制实现外部调用工作流的提交
        /// </summary>
        /// <param name="objectId">调用模块标识</param>
        /// <returns>模块提交编码</returns>
        /// <remarks>
        /// V.2.0.0.1__[现象]：U8.63a SP1 开启工作流控制， 采购单据发送到工作流， 沟通。__[意见]：[激活工作流日志]1、 消息机制原有功能是否出错， 原因：[系统管理>系统服务>消息与提醒服务类型管理]中定义的各个消息的接收对象JavaClass+Description+JavaMethod属性缺失。 这种问题表现统一都是：开启工作流后，单据提交报错（弹出一些错误信息， 找不到方法等等信息。__[新现象]优化后的代码直接使用单据编码作为消息机制的关键业务编码 。__[现象]IM24.Submit替换IM28.Submit__[新现象]已完成
        /// </remarks>
        public static string GetSubmitFlag(string objectId)
        {
            // IM25 maps to the "IM24.Submit" event. Ids other than IM23, IM28 and IM25 raise an
            // Exception.
            switch (objectId.ToUpper())
            {
                //销售发货
                case "IM23":
                    return "IM23.Submit";
                //采购发票
                case "IM28":
                    return "IM28.Submit";
                //采购入库
                case "IM25":
                    return "IM24.Submit";
                default:
                    throw new Exception(objectId.ToUpper() + " has not implement in GetSubmitFlag!");
            }
        }

        /// <summary>
        /// 通过异常、消息机制实现外部调用工作流的弃审
        /// </summary>
        /// <param name="objectId">调用模块标识</param>
        /// <returns>模块提交编码</returns>
        /// <remarks>
        /// V.2.0.0.1__[现象]：U8.63a SP1 开启工作流控制， 采购单据发送到工作流， 沟通。__[意见]：[激活工作流日志]1、 消息机制原有功能是否出错， 原因：[系统管理>系统服务>消息与提醒服务类型管理]中定义的各个消息的接收对象JavaClass+Description+JavaMethod属性缺失。 这种问题表现统一都是：开启工作流后，单据提交报错（弹出一些错误信息， 找不到方法等等信息__[新现象]优化后的代码直接使用单据编码作为消息机制的关键业务编码 __[现象]提交与弃审编码的方法应该封装在IM的Servicebo中简化提交代码
        /// </remarks>
        public static string GetUnSubmitFlag(string objectId)
        {
            // Uses the same mapping as GetSubmitFlag, giving the same .Submit event names for
            // IM23, IM28 and IM25, and throws for any other id.
            switch (objectId.ToUpper())
            {
                case "IM23":
                    return "IM23.Submit";
                case "IM28":
                    return "IM28.Submit";
                case "IM25":
                    return "IM24.Submit";
                default:
                    throw new Exception(objectId.ToUpper() + " has not implement in GetSubmitFlag!");
            }
        }

        /// <summary>
        /// 标注单据工作流标识.
        /// </summary>
        /// <param name="objectId">单据标识</param>
        /// <param name="id">单据Id</param>
        /// <param name="iFlowState">状态</param>
        /// <param name="ireturncount">退回计数</param>
        /// <param name="iswfcontrolled">是否应用工作流</param>
        /// <param name="ufts">工作流申请消息中的UFTS</param>
        /// <returns>单据标注是否成功。</returns>
        public static bool MarkWorkFlowField(string objectId, int id, int iFlowState, int ireturncount, int iswfcontrolled, string ufts)
        {
            // Creates a fresh DAC, forwards every value unchanged and returns its success flag.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            return dac.MarkWorkFlowField(objectId, id, iFlowState, ireturncount, iswfcontrolled, ufts);
        }

        public static bool SubmitApplicationMessage(string bizObjectId, string eventId, string voucherId,
                                                    CalledContext calledCtx, ref bool isWFControled, ref string errMsg)
        {
            try
            {
                LogInfo.Log("ServiceBO.SubmitApplicationMessage Begin");
                LogInfo.Log("Para bizObjectId = " + bizObjectId);
                LogInfo.Log("Para eventId = " + eventId);
                LogInfo.Log("Para voucherId = " + voucherId);
                // The audit proxy is reached only by reflection. Type.GetType with throwOnError
                // true raises if the type or its assembly cannot be loaded. InvokeMember with
                // CreateInstance runs a parameterless constructor, public or not, and ignores the
                // name argument. Any such error ends in the catch below.
                Type t = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy", true);
                Object obj = t.InvokeMember("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy",
                                BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
                                BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                 
                // Reflection writes ref parameter results back into the argument array, so after
                // the call positions 4 and 5 hold isWFControled and errMsg. The array must follow
                // the proxy method's parameter order.
                object[] serviceArgs = new object[] { bizObjectId, eventId, voucherId, calledCtx, isWFControled, errMsg };
                object result = t.InvokeMember("SubmitApplicationMessage",
                                               BindingFlags.InvokeMethod | BindingFlags.Instance |
                                               BindingFlags.Public | BindingFlags.GetProperty |
                                               BindingFlags.GetField, null, obj,
                                               serviceArgs);
                // The ref parameters are updated from the array only when the call succeeds. On an
                // exception, isWFControled keeps its incoming value.
                isWFControled = Convert.ToBoolean(serviceArgs[4]);
                errMsg = serviceArgs[5].ToString();

                LogInfo.Log("ServiceBO.SubmitApplicationMessage End . Refelct Call SubmitApplicationMessage return " + Convert.ToBoolean(result));
                // Convert.ToBoolean turns a null result into false.
                return Convert.ToBoolean(result);
            }
            catch (Exception ex)
            {
                // Every exception from loading, constructing or invoking ends here. One thrown
                // inside the proxy method arrives wrapped in TargetInvocationException, so errMsg
                // gets that wrapper's message.
                LogInfo.Log("ServiceBO.SubmitApplicationMessage End .Err occured err.msg is " + ex.Message);
                errMsg = ex.Message;
                return false;
            }
        }

        public static bool SubmitRejectedMessage(string bizObjectId, string bizEventId,
                                              string voucherId, string voucherType,
                                              string voucherCode, CalledContext calledCtx,
                                              ref string errMsg)
        {
            try
            {
                // Same reflective route as SubmitApplicationMessage, without logging. The seven
                // arguments follow the proxy method's order, with errMsg last at index 6.
                Type t = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy", true);
                Object obj = t.InvokeMember("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy",
                                BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
                                BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                object[] serviceArgs = new object[] { bizObjectId, bizEventId, voucherId, voucherType, voucherCode, calledCtx, errMsg };
                object result = t.InvokeMember("SubmitRejectedMessage",
                                               BindingFlags.InvokeMethod | BindingFlags.Instance |
                                               BindingFlags.Public | BindingFlags.GetProperty |
                                               BindingFlags.GetField, null, obj,
                                               serviceArgs);
                // Read after the call because reflection stores the ref result in serviceArgs, not
                // in errMsg.
                errMsg = serviceArgs[6].ToString();

                return Convert.ToBoolean(result);
            }
            catch (Exception ex)
            {
                // A failure of any kind, whether loading, constructing or the call itself, returns
                // false with the exception's message.
                errMsg = ex.Message;
                return false;
            }
        }

        public static bool RevokeAudition(string bizObjectId, string bizEventId,
                                          string voucherId, string voucherType,
                                          string voucherCode, ref string bizData,
                                          CalledContext calledCtx,
                                          ref string errMsg)
        {
            try
            {
                LogInfo.Log("ServiceBO.RevokeAudition Begin");
                LogInfo.Log("Para bizObjectId = " + bizObjectId);
                LogInfo.Log("Para eventId = " + bizEventId);
                LogInfo.Log("Para voucherId = " + voucherId);
                LogInfo.Log("Para voucherType = " + voucherType);
                LogInfo.Log("Para voucherCode = " + voucherCode);
                // Same reflective call pattern. errMsg sits at index 7, after bizData at 5 and
                // calledCtx at 6.
                Type t = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy", true);
                Object obj = t.InvokeMember("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy",
                                BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic |
                                BindingFlags.Instance | BindingFlags.CreateInstance, null, null, null);
                object[] serviceArgs = new object[] { bizObjectId, bizEventId, voucherId, voucherType, voucherCode, bizData, calledCtx, errMsg };
                object result = t.InvokeMember("RevokeAudition",
                                               BindingFlags.InvokeMethod | BindingFlags.Instance |
                                               BindingFlags.Public | BindingFlags.GetProperty |
                                               BindingFlags.GetField, null, obj,
                                               serviceArgs);
                errMsg = serviceArgs[7].ToString();

                LogInfo.Log("ServiceBO.RevokeAudition End . Refelct Call RevokeAudition return " + Convert.ToBoolean(result));
                return Convert.ToBoolean(result);
            }
            catch (Exception ex)
            {
                LogInfo.Log("ServiceBO.RevokeAudition End .Err occured err.msg is " + ex.Message);
                errMsg = ex.Message;
                return false;
            }
        }

        /// <summary>
        ///  检查操控数据权限
        /// </summary>
        /// <param name="login">登陆对象</param>
        /// <param name="id">被操控的单据ID</param>
        /// <param name="objectid">单据标识</param>
        /// <param name="type">操控类型</param>
        /// <returns>是否可以操控当前单据编码</returns>
        public static bool CheckAuth(LoginService login, int id, string objectid, UFBizOperationTypeEnum type)
        {
            // admin直接返回true
            if (login.UserInfo.IsAdmin)
            {
                // Administrators skip the option reads, the condition string and the database
                // check altogether.
                return true;
            }
            SelsaRo.U8.EX.Common.LoginService exLogin = new SelsaRo.U8.EX.Common.LoginService(login.Context);
            AuthOption auth = new AuthOption();
            // OptionRepManager.Option(login.Context) is called once per flag, and the six control
            // flags are copied into a new AuthOption.
            auth.bOperatorControl = OptionRepManager.Option(login.Context).bOperatorControl;
            auth.bDepartmentControl = OptionRepManager.Option(login.Context).bDepartmentControl;
            auth.bInventoryControl = OptionRepManager.Option(login.Context).bInventoryControl;
            auth.bPersonControl = OptionRepManager.Option(login.Context).bPersonControl;
            auth.bVendorControl = OptionRepManager.Option(login.Context).bVendorControl;
            auth.bDJMBControl = OptionRepManager.Option(login.Context).bDJMBControl;
            // DataAuthManager.option is static, so this assignment replaces the options for every
            // later user of DataAuthManager until another call sets them again. It must come
            // before GetAuthString below.
            DataAuthManager.option = auth;

            string authsql = string.Empty;
            // The condition string is built in EXSQL form for the "IM" system and then handed to
            // the DAC together with the voucher id.
            authsql = DataAuthManager.GetAuthString(exLogin, objectid, type, AuthStringType.EXSQL, "IM");

            // DACFactory.login is static. It is set before CreateVoucherServiceDAC is called and
            // stays set afterwards.
            DACFactory.login = login;
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            return dac.CheckAuth(id, objectid, authsql);
        }

        /// <summary>
        /// 获取工作流审核人上下文
        /// </summary>
        /// <param name="token">标示</param>
        /// <returns></returns>
        public static SelsaRo.U8.Framework.LoginContext._AuditorContext GetWorkFlowAuditor(string token)
        {
            // A new clsLogin resolves the token, and only the Auditor part of the returned login
            // info is kept. Errors from GetLoginInfo reach the caller.
            SelsaRo.U8.Framework.Login.UI.clsLogin o = new SelsaRo.U8.Framework.Login.UI.clsLogin();
            return o.GetLoginInfo(token).Auditor;
        }

        /// <summary>
        /// 设置表头和表身的AutoID和ID
        /// </summary>
        /// <param name="TableMain">表头</param>
        /// <param name="TableDetail">表身</param>
        /// <param name="cAcc_Id">帐套号</param>
        /// <param name="cVouchType">单据编码</param>
        /// <param name="bNew">是否新增</param>
        public static void SetDataIDAndAutoID(DataTable TableMain, DataTable TableDetail, string cAcc_Id,
            string cVouchType, bool bNew)
        {
            // For a new voucher with 3 body rows, iUseAmount is 3 and GetIDAndAutoID is asked for
            // 3. If it returns iFatherId 40 and iChildId 110, the header gets id 40 and the Added
            // rows get id 40 with autoid 108, 109 and 110. iChildId is read as the last number of
            // a block of iUseAmount.
            int iAmount = TableDetail.DefaultView.Count;
            int iUseAmount = 0;

            // An empty body view throws at once, before any id is requested.
            if (iAmount == 0)
                throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.DETAILCANNOTNULL");
            if (bNew)
            {
                iUseAmount = iAmount;
            }
            else
            {
                // For an existing voucher, only the table's Added rows are counted. A changed
                // voucher with no new lines therefore returns at the next check without calling
                // the DAC.
                iUseAmount = TableDetail.Select("", "", DataViewRowState.Added).Length;
            }
            if (iUseAmount == 0)
            {
                return;
            }
            int iFatherId = 0, iChildId = 0;

            GetIDAndAutoID(cAcc_Id, cVouchType, iUseAmount, ref iFatherId, ref iChildId);

            if (bNew)
            {
                // A returned id of 0 leaves the header id untouched. For an existing voucher, the
                // stored header id is parsed instead and copied to each new body row.
                if (iFatherId != 0)
                    TableMain.DefaultView[0]["id"] = iFatherId;
            }
            else
                iFatherId = Int32.Parse(TableMain.Rows[0]["id"].ToString());
            // A returned autoid of 0 leaves every body row without a new id or autoid.
            if (iChildId != 0)
            {
                // Added rows are taken in the view's sort order, so autoids rise in the order the
                // lines are shown. The counter is stepped back by iUseAmount and then
                // pre-incremented for each row.
                DataRow[] drIserrows = TableDetail.Select("", TableDetail.DefaultView.Sort, DataViewRowState.Added);
                iChildId -= iUseAmount;
                foreach (DataRow r in drIserrows)
                {
                    r["id"] = iFatherId;
                    r["autoid"] = ++iChildId;
                }
            }
        }

        /// <summary>
        /// 取得Id和AutoId
        /// </summary>
        /// <param name="cAcc_Id">帐套号</param>
        /// <param name="cVouchType">单据编码</param>
        /// <param name="iAmount">条数</param>
        /// <param name="iFatherId">返回的ID（表头）</param>
        /// <param name="iChildId">返回的AutoID（表身）</param>
        private static void GetIDAndAutoID(string cAcc_Id, string cVouchType, int iAmount, ref int iFatherId, ref int iChildId)
        {
            // Creates a fresh DAC, which fills both ref values; this method passes them back
            // without change.
            IVoucherServiceDAC dac = DACFactory.CreateVoucherServiceDAC();
            dac.GetIDAndAutoID(cAcc_Id, cVouchType, iAmount, ref iFatherId, ref iChildId);

        }
    }
}
