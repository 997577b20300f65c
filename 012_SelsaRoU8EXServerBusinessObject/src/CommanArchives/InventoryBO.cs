/*
 * Loads inventory archive rows for the codes on a document and checks document detail lines
 * against them. GetArchive fetches the rows in batches of fifty codes into the invoiceArchive
 * field. InPeriodValidity, CheckAttributes and CheckAttributes_Free then search that field by code
 * through GetInventoryItem, so one load must happen before any lookup. The attribute checks copy
 * the archive's service, configuration, batch and shelf-life flags onto each InventoryItem,
 * collect errors in a UFBizException and throw it. CheckAttributes also asks the persistence layer
 * whether a base part exists for an item's configuration values, caching the answer. InventoryItem
 * carries a detail row's code, ten configuration values, flags and row view, and compares equal on
 * code plus configuration values.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;


namespace SelsaRo.U8.EX.Server.BusinessObject.CommanArchives
{
    /// <summary>
    /// 存货业务逻辑
    /// </summary>
    public class InventoryBO : CommonArchiveBOBase
    {
        /// <summary>
        /// Archive rows loaded by GetArchive(items). InPeriodValidity sets it, or the check methods
        /// set it lazily, and it is then reused for the life of this object, so codes absent from
        /// the first load are not found by later calls.
        /// </summary>
        private UFDataTable invoiceArchive;

        public InventoryBO(LoginService login)
            : base(login)
        {
        }

        /// <summary>
        /// Returns the text unchanged when the permission service gives an empty list, so no
        /// restriction is added. Otherwise the list becomes a clause on iid: a list (3,7) becomes "
        /// iid in (3,7)".
        /// </summary>
        protected override string GetAuthString()
        {
            string authstring = auth.GetAuthString(login, new SelsaRo.U8.EX.Framework.Auth.DataPermission("Inventory", "w"));
            if (authstring.Trim() != string.Empty)
            {
                authstring = " iid in " + authstring;
            }
            return authstring;
        }
        //存货档案发生变化时请修改该processerBO和epBO
        protected override string GetArchiveName()
        {
            return "inventory";
        }

        /// <summary>
        /// Builds an item from the first row of the first table in the base class's cached data
        /// set, and that row must exist. The bservice text must parse as a boolean, while null
        /// bInvType, bTrack and bInvQuality become false.
        /// </summary>
        protected override object DefaultObject
        {
            get
            {
                #region ...
                InventoryItem item = new InventoryItem(
                    _tempDataSetCache.Tables[0].Rows[0]["cinvcode"].ToString(),
                    _tempDataSetCache.Tables[0].Rows[0]["cinvname"].ToString());
                item.bService = bool.Parse(_tempDataSetCache.Tables[0].Rows[0]["bservice"].ToString());
                if (_tempDataSetCache.Tables[0].Rows[0]["bInvType"] == DBNull.Value)
                    item.bInvType = false;
                else
                    item.bInvType = bool.Parse(_tempDataSetCache.Tables[0].Rows[0]["bInvType"].ToString());
                //判断存货批次管理字段和存货保质期管理是否为空
                if (_tempDataSetCache.Tables[0].Rows[0]["bTrack"] == DBNull.Value)
                    item.bInvtrack = false;
                else
                    item.bInvtrack = bool.Parse(_tempDataSetCache.Tables[0].Rows[0]["bTrack"].ToString());
                if (_tempDataSetCache.Tables[0].Rows[0]["bInvQuality"] == DBNull.Value)
                    item.bInvQuality = false;
                else
                    item.bInvQuality = bool.Parse(_tempDataSetCache.Tables[0].Rows[0]["bInvQuality"].ToString());
                return item;
                #endregion
            }
        }
        /// <summary>
        /// Loads the archive once for all items, then stores a result on each entry that is an
        /// ArchivePeriodCheckItem and skips other entries. An empty collection returns at once and
        /// leaves invoiceArchive as it was.
        /// </summary>
        public void InPeriodValidity(ArchiveItemCollection items)
        {
            if (items.Count <= 0)
                return;
            // Must come before the per-item overload below, which reads invoiceArchive.
            this.invoiceArchive = GetArchive(items);
            foreach (object o in items)
            {
                ArchivePeriodCheckItem item = o as ArchivePeriodCheckItem;
                if (item != null)
                {
                    item.CheckResult = InPeriodValidity(item);
                }
            }
        }
        /// <summary>
        /// Looks the code up in invoiceArchive, which must already be loaded. dsdate is the first
        /// valid day and dedate the first invalid one, and a null bound leaves that side open. With
        /// dsdate on day 10 and dedate on day 20, a ddate on day 19 is Valid, while day 20 and day
        /// 9 are InvalidDate.
        /// </summary>
        public override ArciveCheckResult InPeriodValidity(ArchiveItem item)
        {
            // Throws an InvalidCastException if the item is not an ArchivePeriodCheckItem.
            ArchivePeriodCheckItem vendorItem = (ArchivePeriodCheckItem)item;
            // Doubling quotes keeps a code such as A'B as one literal inside the row filter.
            UFDataRow[] rows = invoiceArchive.Select("cinvcode = '" + EscapeQuote(vendorItem.Code) + "'");
            if (rows.Length == 0)
            {
                return ArciveCheckResult.UnExist;
            }
            if ((rows[0]["dedate"] != DBNull.Value && vendorItem.ddate >= DateTime.Parse(rows[0]["dedate"].ToString()))
                || (rows[0]["dsdate"] != DBNull.Value && vendorItem.ddate < DateTime.Parse(rows[0]["dsdate"].ToString())))
            {
                return ArciveCheckResult.InvalidDate;
            }
            else
            {
                return ArciveCheckResult.Valid;
            }
        }
        /// <summary>
        /// 获取配置对象所用到的单据涉及的表
        /// </summary>
        public UFDataTable GetArchive(ArchiveItemCollection items)
        {
            // Builds one N'...' list for every fifty distinct codes and merges each query's result
            // into ufdSet. For example, 120 codes give three queries of 50, 50 and 20.
            UFDataSet ufdSet = new UFDataSet(new DataSet());
            int i = 0;
            string codeTerm = "(";
            foreach (ArchivePeriodCheckItem item in items.GetDistinct())
            {
                i++;
                codeTerm += "N'" + EscapeQuote(item.Code) + "',";
                // When the fiftieth code is added, the list is closed, queried and reset, and i
                // returns to zero.
                if (i >= 50)
                {
                    // TrimEnd drops the trailing comma before the closing bracket, so (N'A',N'B',
                    // becomes (N'A',N'B').
                    codeTerm = codeTerm.TrimEnd(",".ToCharArray()) + ")";
                    ufdSet.Merge(GetInventoryData(codeTerm));
                    codeTerm = "(";
                    i = 0;
                }

            }
            // Sends the last partial batch. With exactly 100 codes, i is zero here and nothing
            // more is queried.
            if (i % 50 != 0)
            {
                codeTerm = codeTerm.TrimEnd(",".ToCharArray()) + ")";
                ufdSet.Merge(GetInventoryData(codeTerm));
            }
            // With no codes at all nothing was merged, so a query with the list (null) is sent
            // before Tables[0] is read, since that would otherwise have no table to return.
            if (ufdSet.Tables.Count == 0)
            {
                ufdSet.Merge(GetInventoryData("(null)"));
            }
            return ufdSet.Tables[0];
        }
        /// <summary>
        /// Wraps one code in the same quoted list form that the batched query uses.
        /// </summary>
        public override object GetArchive(string ccode)
        {
            return base.GetArchive("(N'" + EscapeQuote(ccode) + "')");
        }

        /// <summary>
        /// Doubles each single quote, and null passes through unchanged.
        /// </summary>
        private static string EscapeQuote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Combines the permission clause from GetAuthString with the code list for the inventory
        /// archive query.
        /// </summary>
        private UFDataSet GetInventoryData(string inventoryCodes)
        {
            return persist.GetArchive("inventory", GetAuthString(), inventoryCodes);
        }
        /// <summary>
        /// Checks each line's item against the archive and throws the collected errors at the first
        /// item that has any, so later items are not checked. Every element must be an
        /// InventoryItem built from a detail row, because its detail view is read and written.
        /// Items whose code is not in invoiceArchive are skipped. When an item passes and any
        /// configuration slot is flagged, the base part check runs for it.
        /// </summary>
        public void CheckAttributes(string objectId, ArchiveItemCollection items)
        {
            #region ...
            LogInfo.Log("efficiency test-InventoryBO.CheckAttributes begin");
            // Reuses the archive already loaded by InPeriodValidity or an earlier call, and items
            // not in that load are skipped below.
            if (invoiceArchive == null)
                this.invoiceArchive = GetArchive(items);
            UFBizException ufe = new UFBizException();
            foreach (InventoryItem item in items)
            {
                UFDataRow row = GetInventoryItem(item.Code);
                if (row == null)
                    continue;
                //查询存货档案获取是否服务性及是否配置件
                if (row["bInvType"] == DBNull.Value)
                    item.bInvType = false;
                else
                    item.bInvType = (bool)row["bInvType"];
                if (row["bService"] == DBNull.Value)
                    item.bService = false;
                else
                    item.bService = (bool)row["bService"];
                    //判断存货批次管理字段和存货保质期管理是否为空
                if (row["bTrack"] == DBNull.Value)
                    item.bInvtrack = false;
                else
                    item.bInvtrack = (bool)row["bTrack"];
                if (row["bInvQuality"] == DBNull.Value)
                    item.bInvQuality = false;
                else
                    item.bInvQuality = (bool)row["bInvQuality"];

                UFDataRowView detail = item.detail;

                #region 检查配置属性数量是否一致
                // Set by CheckInventoryConfig whenever the archive flags any of the ten slots,
                // even if every value is filled. It decides whether _checkBasPart runs.
                Boolean _isbaspart = false; //是否被修改成配置件
                if (objectId != "EX22")//入库流水账...在入库单视图中不需要设置这里可去掉也可保留，与所有视图都没有关系,只与base中获取的item有关
                {
                    // Each call reads bconfigfreeN from the archive row and, when that flag is
                    // set, requires the matching configuration value on the item.
                    CheckInventoryConfig("bconfigfree1",
                                           "cfree1",
                                           item.cconfigfree1, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree2",
                                             "cfree2",
                                              item.cconfigfree2, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree3",
                                               "cfree3",
                                              item.cconfigfree3, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree4",
                                             "cfree4",
                                              item.cconfigfree4, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree5",
                                             "cfree5",
                                              item.cconfigfree5, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree6",
                                             "cfree6",
                                              item.cconfigfree6, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree7",
                                             "cfree7",
                                              item.cconfigfree7, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree8",
                                             "cfree8",
                                              item.cconfigfree8, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree9",
                                             "cfree9",
                                              item.cconfigfree9, item.Code, item.rowno, ref _isbaspart, ufe);
                    CheckInventoryConfig("bconfigfree10",
                                             "cfree10",
                                             item.cconfigfree10, item.Code, item.rowno, ref _isbaspart, ufe);
                    #endregion
                }
                #region 存货管理批次
                // Applies only to object id EX24 with a batch-managed item, where a missing or
                // empty outgoing warehouse is an error.
                if (objectId == "EX24" && item.bInvtrack)
                {
                    if (detail["coutwhcode"] == DBNull.Value
                        || detail["coutwhcode"].ToString() == string.Empty)
                    {
                        // Any exception raised while recording this error is swallowed, so the
                        // loop carries on. The row reported is the view's index of the detail, not
                        // rowno.
                        try
                        {
                            ufe.AddException("",
                                "SELSARO.U8.EX.QUOTATIONDETAIL.TRACKINVWHNULL",
                                detail.DataView.DataTable.TableName, "coutwhcode",
                                detail.DataView.IndexOf(detail)
                                );
                        }
                        catch
                        { }
                    }
                }
                #endregion
                #region 服务性
                if (item.bService || item.bInvType) //服务类不需要数量
                {
                    // For these three object ids, lines flagged by bService or bInvType have their
                    // outgoing warehouse code and name cleared, and no quantity or warehouse check
                    // runs for them.
                    if (objectId == "EX24" || objectId == "EX30" || objectId == "EX25")
                    {
                        detail["coutwhcode"] = DBNull.Value;
                        detail["coutwhname"] = DBNull.Value;
                    }
                }
                else //非服务类需要数量等
                {
                    #region 数量或金额
                    //赠品数量可以为零
                    if (((DataRow)detail.Row.InnerRow).Table.Columns.Contains("fquantity"))
                    {
                        // When igrouptype is null or not 2, a null or zero quantity is accepted
                        // only if ftaxmoney holds a non-zero value. A table without an ftaxmoney
                        // column requires the quantity itself.
                        if (detail["igrouptype"] == DBNull.Value
                            || int.Parse(detail["igrouptype"].ToString()) != 2)
                        {
                            if (detail["fquantity"] == DBNull.Value
                                || decimal.Parse(detail["fquantity"].ToString()) == 0)
                            {
                                if (((DataRow)detail.Row.InnerRow).Table.Columns.Contains("ftaxmoney"))
                                {
                                    if (detail["ftaxmoney"] == DBNull.Value
                                        || decimal.Parse(detail["ftaxmoney"].ToString())
                                        == 0)
                                    {
                                        ufe.AddException("",
                                            "SELSARO.U8.EX.CommonDetail.QuantityOrMoney",
                                            detail.DataView.DataTable.TableName,
                                            "fquantity",
                                            item.rowno);
                                    }
                                }
                                else
                                {
                                    ufe.AddException("",
                                       "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                                       detail.DataView.DataTable.TableName,
                                       "fquantity",
                                       item.rowno);
                                }
                            }
                        }
                        else
                        {
                            // With igrouptype 2, a non-zero fnum also satisfies the rule. So
                            // fquantity 0 with fnum 3 raises no error, while fquantity 0, fnum 0
                            // and ftaxmoney 0 together raise one.
                            if (detail["fquantity"] == DBNull.Value
                                || decimal.Parse(detail["fquantity"].ToString()) == 0)
                            {
                                if (detail["fnum"] == DBNull.Value
                                    || decimal.Parse(detail["fnum"].ToString()) == 0)
                                {
                                    if (((DataRow)detail.Row.InnerRow).Table.Columns.Contains("ftaxmoney"))
                                    {
                                        if (detail["ftaxmoney"] == DBNull.Value
                                            || decimal.Parse(detail["ftaxmoney"].ToString()) == 0)
                                        {
                                            ufe.AddException("",
                                                "SELSARO.U8.EX.CommonDetail.QuantityOrMoney",
                                                detail.DataView.DataTable.TableName,
                                                "fquantity",
                                                item.rowno);
                                        }
                                    }
                                    else
                                    {
                                        ufe.AddException("",
                                           "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                                           detail.DataView.DataTable.TableName,
                                           "fquantity",
                                           item.rowno);
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    #region 出库仓库
                    // Object id EX30 requires an outgoing warehouse on lines not flagged as
                    // service.
                    if (objectId == "EX30")
                    {
                        if (detail["coutwhcode"] == DBNull.Value
                            || detail["coutwhcode"].ToString() == string.Empty)
                        {
                            ufe.AddException("",
                                "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                                detail.DataView.DataTable.TableName,
                                "coutwhcode",
                                item.rowno);
                        }
                    }
                    #endregion
                }
                #endregion
                #region 批次
                // A batch-managed item on a StockupDetail table needs a cincode when that column
                // exists, and other tables are not checked here.
                if (item.bInvtrack && (detail.Row.InnerRow as DataRow).Table.Columns.Contains("cincode"))
                    if (detail["cincode"].ToString() == String.Empty)
                        if (detail.DataView.DataTable.TableName == "StockupDetail")
                        {
                            ufe.AddException("",
                              "SELSARO.U8.EX.Inventory.Track",
                              detail.DataView.DataTable.TableName,
                              "cincode",
                              item.rowno
                              );
                        }
                #endregion
                #region 保质期
                if (item.bInvQuality)
                {
                    // For these three object ids, a line with a batch needs both dates, and dvdate
                    // must be at least one whole day after dprodate.
                    if (objectId == "EX24" || objectId == "EX30" || objectId == "EX25")
                    {
                        if (detail["cbatch"].ToString() != string.Empty)
                        {
                            if (detail["dprodate"] == DBNull.Value)
                            {
                                ufe.AddException("",
                               "SelsaRo.U8.EX.Inventory.InvQuantity",
                               detail.DataView.DataTable.TableName,
                               "dprodate",
                               item.rowno
                               );
                            }
                            if (detail["dvdate"] == DBNull.Value)
                            {
                                ufe.AddException("",
                              "SelsaRo.U8.EX.Inventory.InvQuantity",
                              detail.DataView.DataTable.TableName,
                              "dvdate",
                              item.rowno
                              );
                            }
                            //判断失效日期是否大于生产日期
                            if ((detail["dprodate"] != DBNull.Value)
                                && (detail["dvdate"] != DBNull.Value))
                            {
                                DateTime dprodate = (DateTime)detail["dprodate"];
                                DateTime dDate = (DateTime)detail["dvdate"];
                                // TimeSpan.Days truncates, so a dprodate at noon and a dvdate at
                                // 06:00 the next day give 18 hours, Days 0, and an error.
                                TimeSpan ts = dDate - dprodate;
                                if (ts.Days <= 0)
                                {
                                    ufe.AddException("",
                                   "SelsaRo.U8.EX.Inventory.InvDateCheck",
                                   detail.DataView.DataTable.TableName,
                                   "dvdate",
                                   item.rowno
                                   );
                                }
                            }
                        }
                    }
                }
                #endregion
                #region 辅计量单位
                // When a csacomunitname column exists and igrouptype is set to anything but 0, an
                // empty csacomunitcode is reported on csacomunitname.
                if ((detail.Row.InnerRow as DataRow).Table.Columns.Contains("csacomunitname"))
                {
                    if (detail["igrouptype"] != DBNull.Value
                                && int.Parse(detail["igrouptype"].ToString()) != 0)
                        if (detail["csacomunitcode"].ToString() == string.Empty)
                        {
                            ufe.AddException("",
                                       "SelsaRo.U8.EX.QuotationDetail.NotNullCheckFail",
                                       detail.DataView.DataTable.TableName,
                                       "csacomunitname",
                                       item.rowno);
                        }
                }
                #endregion
                // ufe is shared across the loop but thrown as soon as it holds errors, so any
                // errors it carries here belong to this item alone.
                if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
                {
                    throw ufe;
                }
                else if (_isbaspart)
                {
                    // Runs only after the item passed every other check, and it may throw on its
                    // own.
                    _checkBasPart(detail, item, item.rowno);
                }
            }
            LogInfo.Log("efficiency test-InventoryBO.CheckAttributes end");
            #endregion
        }

        /// <summary>
        /// 根据存货编码获取存货档案记录
        /// </summary>
        /// <param name="cinvCode"></param>
        /// <returns></returns>
        private UFDataRow GetInventoryItem(string cinvCode)
        {
            // Returns the first archive row with this code, or null when none matches.
            // invoiceArchive must already be loaded.
            UFDataRow[] items = invoiceArchive.Select("cinvcode = '" + EscapeQuote(cinvCode) + "'");
            if (items.Length > 0)
            {
                return items[0];
            }
            return null;
        }

        /// <summary>
        /// 校验量占位数必填
        /// </summary>
        private void CheckInventoryConfig(string configfree, string free, string freeValue, string invCode, int rowno, ref bool bbaspart, UFBizException ufe)
        {
            string errCode = "SelsaRo.U8.EX.CommonArchives.Inventory.Free";
            // The archive row for invCode must exist, since its column is read directly. bbaspart
            // follows the flag alone, and the error is added only when the flag is set and
            // freeValue is empty. The error carries an empty table name and uses free as the
            // column.
            if (CommonFunction.getBoolValue(GetInventoryItem(invCode)[configfree]))
            {
                bbaspart = true;
                if (CommonFunction.stringValueIsNull(freeValue))
                {
                    ufe.AddException("",
                    errCode,
                    new string[] { "n1", invCode, "n2", "1" },
                    string.Empty,
                    free,
                    rowno);
                }
            }
        }
        /// <summary>
        /// Applies the same rule as CheckInventoryConfig with its own error code and a
        /// caller-supplied index, but it never marks the item for the base part check.
        /// </summary>
        private void CheckInventoryConfigFeee(string configfree, string free, string freeValue, string invCode, int i, UFBizException ufe)
        {
            string errCode = "SelsaRo.U8.EX.CommonArchives.Inventory.Free2";
            if (CommonFunction.getBoolValue(GetInventoryItem(invCode)[configfree]) == true
                                    && CommonFunction.stringValueIsNull(freeValue))
            {
                ufe.AddException("",
                            errCode,
                            new string[] { "n1", invCode, "n2", "1" },
                            string.Empty,
                            free,
                            i);
            }
        }

        /// <summary>
        /// 检查配置属性存货校验
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="items"></param>
        public void CheckAttributes_Free(string objectId, ArchiveItemCollection items)
        {
            // Unlike CheckAttributes, this collects errors across all items and throws once at the
            // end. It checks shelf life only for object id EX30 and has no quantity, warehouse,
            // unit or base part checks.
            if (items.Count <= 0)
                return;
            if (invoiceArchive == null)
                this.invoiceArchive = GetArchive(items);

            UFBizException ufe = new UFBizException();
            // Counts only items found in the archive, so error rows are positions among found
            // items, not rowno. If the second item is missing, the third is reported as 1.
            int i = 0;
            // Every element must be an InventoryItem built with a detail row view.
            foreach (InventoryItem item in items)
            {
                UFDataRow row = GetInventoryItem(item.Code);
                if (row != null)
                {
                    //查询存货档案获取是否服务性及是否配置件
                    if (row["bInvType"] == DBNull.Value)
                        item.bInvType = false;
                    else
                        item.bInvType = (bool)row["bInvType"];
                   //判断存货批次管理字段和存货保质期管理是否为空
                    if (row["bTrack"] == DBNull.Value)
                        item.bInvtrack = false;
                    else
                        item.bInvtrack = (bool)row["bTrack"];
                    if (row["bInvQuality"] == DBNull.Value)
                        item.bInvQuality = false;
                    else
                        item.bInvQuality = (bool)row["bInvQuality"];

                    #region 检查配置属性数量是否一致
                    CheckInventoryConfigFeee("bconfigfree1",
                                           "cfree1",
                                           item.cconfigfree1, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree2",
                                             "cfree2",
                                              item.cconfigfree2, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree3",
                                               "cfree3",
                                              item.cconfigfree3, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree4",
                                             "cfree4",
                                              item.cconfigfree4, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree5",
                                             "cfree5",
                                              item.cconfigfree5, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree6",
                                             "cfree6",
                                              item.cconfigfree6, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree7",
                                             "cfree7",
                                              item.cconfigfree7, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree8",
                                             "cfree8",
                                              item.cconfigfree8, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree9",
                                             "cfree9",
                                              item.cconfigfree9, item.Code, i, ufe);
                    CheckInventoryConfigFeee("bconfigfree10",
                                             "cfree10",
                                             item.cconfigfree10, item.Code, i, ufe);
                    #endregion
                    UFDataRowView detail = item.detail;
                    #region 批次
                    // Same StockupDetail rule as in CheckAttributes, with i as the reported row.
                    if (item.bInvtrack)
                        if ((detail.Row.InnerRow as DataRow).Table.Columns.Contains("cincode"))
                            if (detail["cincode"].ToString() == String.Empty)
                                if (detail.DataView.DataTable.TableName == "StockupDetail")
                                {
                                    ufe.AddException("",
                                        "SELSARO.U8.EX.Inventory.Track",
                                        detail.DataView.DataTable.TableName,
                                        "cincode",
                                        i
                                        );
                                }
                    #endregion
                    #region 保质期
                    if (item.bInvQuality && objectId == "EX30")
                    {
                        if (detail["cbatch"].ToString() != string.Empty)
                        {
                            if (detail["dprodate"] == DBNull.Value)
                            {
                                ufe.AddException("",
                               "SelsaRo.U8.EX.Inventory.InvQuantity",
                               detail.DataView.DataTable.TableName,
                               "dprodate",
                               i
                               );
                            }
                            if (detail["dvdate"] == DBNull.Value)
                            {
                                ufe.AddException("",
                              "SelsaRo.U8.EX.Inventory.InvQuantity",
                              detail.DataView.DataTable.TableName,
                              "dvdate",
                              i
                              );
                            }
                            //判断失效日期是否大于生产日期
                            if ((detail["dprodate"] != DBNull.Value)
                                && (detail["dvdate"] != DBNull.Value))
                            {
                                DateTime dprodate = (DateTime)detail["dprodate"];
                                DateTime dDate = (DateTime)detail["dvdate"];
                                TimeSpan ts = dDate - dprodate;
                                if (ts.Days <= 0)
                                {
                                    ufe.AddException("",
                                   "SelsaRo.U8.EX.Inventory.InvDateCheck",
                                   detail.DataView.DataTable.TableName,
                                   "dvdate",
                                   i
                                   );
                                }
                            }
                        }
                    }
                    #endregion
                    i++;
                }
            }

            if (ufe.Errors.Count > 0 || ufe.InnerUFBizExceptions.Count > 0)
            {
                throw ufe;
            }
        }

        /// <summary>
        /// 检查存货是否存在基础零件，如果存在则修改存货为配置件
        /// </summary>
        /// <param name="r"></param>
        /// <param name="item"></param>
        /// <param name="row"></param>
        private void _checkBasPart(UFDataRowView r, InventoryItem item, int row)
        {
            // Answers from the two caches first: a known match returns, and a known miss throws
            // without a query. Items compare by code and all ten configuration values.
            if (_checkCache(_configfreeCache, item))
            {
                return;
            }
            else if (_checkCache(_configfreeCache_UnExist, item))
            {
                throw new UFBizException(string.Empty,
                              string.Empty,
                              "SelsaRo.U8.EX.CommonArchives.Baspart.NoExist",
                              string.Empty,
                              "cinvcode",
                              row
                              );
            }
            else
            {
                // Otherwise asks the persistence layer for a base part matching the code and ten
                // values, and records the outcome so the next equal item is answered from cache.
                if (persist.CheckBasPartExist(
                    item.Code,
                    item.cconfigfree1,
                    item.cconfigfree2,
                    item.cconfigfree3,
                    item.cconfigfree4,
                    item.cconfigfree5,
                    item.cconfigfree6,
                    item.cconfigfree7,
                    item.cconfigfree8,
                    item.cconfigfree9,
                    item.cconfigfree10))
                {
                    _addCache(_configfreeCache, item);
                }
                else
                {
                    _addCache(_configfreeCache_UnExist, item);
                    //存货没有基础零件或合格品
                    throw new UFBizException(string.Empty,
                                  string.Empty,
                                  "SelsaRo.U8.EX.CommonArchives.Baspart.NoExist",
                                  string.Empty,
                                  "cinvcode",
                                  row
                                  );
                }
            }
        }
        /// <summary>
        /// Items for which a base part was found. Both caches live as long as this object.
        /// </summary>
        private System.Collections.Hashtable _configfreeCache = new System.Collections.Hashtable();
        /// <summary>
        /// Items for which no base part was found.
        /// </summary>
        private System.Collections.Hashtable _configfreeCache_UnExist = new System.Collections.Hashtable();


        /// <summary>
        /// Scans the values with InventoryItem.Equals instead of a key lookup, so a match depends
        /// only on code and configuration values. Cost grows with the size of the cache.
        /// </summary>
        private bool _checkCache(System.Collections.Hashtable ht, InventoryItem item)
        {
            foreach (InventoryItem i in ht.Values)
            {
                if (i.Equals(item))
                {
                    return true;
                }
            }
            return false;
        }
        private void _addCache(System.Collections.Hashtable ht, InventoryItem item)
        {
            // Hashtable.Add throws if an equal key is already present, and _checkBasPart adds only
            // after both caches missed.
            ht.Add(item, item);
        }
    }

    /// <summary>
    /// 存货信息
    /// </summary>
    public class InventoryItem : ArchivePeriodCheckItem
    {
        private Boolean _binvquality;
        private Boolean _binvtrack;
        private Boolean _bService;
        private Boolean _bInvType;
        /// <summary>
        /// Configuration values one to ten. The row-view constructor takes them from the cfree1 to
        /// cfree10 columns of a detail row.
        /// </summary>
        private String _cconfigfree1;
        private String _cconfigfree2;
        private String _cconfigfree3;
        private String _cconfigfree4;
        private String _cconfigfree5;
        private String _cconfigfree6;
        private String _cconfigfree7;
        private String _cconfigfree8;
        private String _cconfigfree9;
        private String _cconfigfree10;

        /// <summary>
        /// Leaves the configuration values null and detail unset. DefaultObject uses it and fills
        /// in only the flags.
        /// </summary>
        public InventoryItem(String code, String name)
            : base(code, name)
        {
        }

        /// <summary>
        /// Sets the configuration values and the batch and shelf-life flags, but not bService,
        /// bInvType or detail.
        /// </summary>
        public InventoryItem(string code, string name,
            string cfree1, string cfree2, string cfree3, string cfree4, string cfree5, string cfree6, string cfree7, string cfree8, string cfree9, string cfree10,
            Boolean binvtrack, Boolean binvquality)
            : base(code, name)
        {
            this._cconfigfree1 = cfree1;
            this._cconfigfree2 = cfree2;
            this._cconfigfree3 = cfree3;
            this._cconfigfree4 = cfree4;
            this._cconfigfree5 = cfree5;
            this._cconfigfree6 = cfree6;
            this._cconfigfree7 = cfree7;
            this._cconfigfree8 = cfree8;
            this._cconfigfree9 = cfree9;
            this._cconfigfree10 = cfree10;
            this._binvtrack = binvtrack;
            this._binvquality = binvquality;
        }

        /// <summary>
        /// 构建存货信息
        /// </summary>
        /// <param name="detail"></param>
        /// <param name="ddate"></param>
        /// <param name="rowno"></param>
        public InventoryItem(UFDataRowView detail, DateTime ddate, int rowno)
            : base(detail["cinvcode"].ToString(), detail["cinvcode"].ToString())
        {
            // Code and name both come from cinvcode, and null columns give empty strings through
            // ToString. This is the only constructor that sets detail, which both check methods
            // need.
            this._detail = detail;
            this._cconfigfree1 = detail["cfree1"].ToString();
            this._cconfigfree2 = detail["cfree2"].ToString();
            this._cconfigfree3 = detail["cfree3"].ToString();
            this._cconfigfree4 = detail["cfree4"].ToString();
            this._cconfigfree5 = detail["cfree5"].ToString();
            this._cconfigfree6 = detail["cfree6"].ToString();
            this._cconfigfree7 = detail["cfree7"].ToString();
            this._cconfigfree8 = detail["cfree8"].ToString();
            this._cconfigfree9 = detail["cfree9"].ToString();
            this._cconfigfree10 = detail["cfree10"].ToString();
            this._ddate = ddate;
            // Stores one less than the number given, so a rowno of 1 becomes 0.
            this._rowno = rowno - 1;
        }

        public override bool Equals(object obj)
        {
            InventoryItem item = obj as InventoryItem;
            // Equal when the code and all ten configuration values match, ignoring name, flags,
            // date and row. A null value equals only another null, so a null slot and an empty one
            // differ.
            if (this.Code == item.Code
                && this.cconfigfree1 == item.cconfigfree1
                && this.cconfigfree2 == item.cconfigfree2
                && this.cconfigfree3 == item.cconfigfree3
                && this.cconfigfree4 == item.cconfigfree4
                && this.cconfigfree5 == item.cconfigfree5
                && this.cconfigfree6 == item.cconfigfree6
                && this.cconfigfree7 == item.cconfigfree7
                && this.cconfigfree8 == item.cconfigfree8
                && this.cconfigfree9 == item.cconfigfree9
                && this.cconfigfree10 == item.cconfigfree10)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #region 属性设置
        /// <summary>
        /// 是否质保期管理
        /// </summary>
        public Boolean bInvQuality
        {
            get { return _binvquality; }
            set { _binvquality = value; }
        }
        /// <summary>
        /// 是否批次管理
        /// </summary>
        public Boolean bInvtrack
        {
            get { return _binvtrack; }
            set { _binvtrack = value; }
        }
        /// <summary>
        /// 是否劳务费
        /// </summary>
        public Boolean bService
        {
            get { return _bService; }
            set { _bService = value; }
        }
        /// <summary>
        /// 是否服务性
        /// </summary>
        public Boolean bInvType
        {
            get { return _bInvType; }
            set { _bInvType = value; }
        }
        /// <summary>
        /// 配置属性1 
        /// </summary>
        public String cconfigfree1
        {
            get { return _cconfigfree1; }
            set { _cconfigfree1 = value; }
        }
        /// <summary>
        /// 配置属性2 
        /// </summary>
        public String cconfigfree2
        {
            get { return _cconfigfree2; }
            set { _cconfigfree2 = value; }
        }
        /// <summary>
        /// 配置属性3 
        /// </summary>
        public String cconfigfree3
        {
            get { return _cconfigfree3; }
            set { _cconfigfree3 = value; }
        }
        /// <summary>
        /// 配置属性4 
        /// </summary>
        public String cconfigfree4
        {
            get { return _cconfigfree4; }
            set { _cconfigfree4 = value; }
        }
        /// <summary>
        /// 配置属性5 
        /// </summary>
        public String cconfigfree5
        {
            get { return _cconfigfree5; }
            set { _cconfigfree5 = value; }
        }
        /// <summary>
        /// 配置属性6 
        /// </summary>
        public String cconfigfree6
        {
            get { return _cconfigfree6; }
            set { _cconfigfree6 = value; }
        }
        /// <summary>
        /// 配置属性7 
        /// </summary>
        public String cconfigfree7
        {
            get { return _cconfigfree7; }
            set { _cconfigfree7 = value; }
        }
        /// <summary>
        /// 配置属性8 
        /// </summary>
        public String cconfigfree8
        {
            get { return _cconfigfree8; }
            set { _cconfigfree8 = value; }
        }
        /// <summary>
        /// 配置属性9 
        /// </summary>
        public String cconfigfree9
        {
            get { return _cconfigfree9; }
            set { _cconfigfree9 = value; }
        }
        /// <summary>
        /// 配置属性10 
        /// </summary>
        public String cconfigfree10
        {
            get { return _cconfigfree10; }
            set { _cconfigfree10 = value; }
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
        /// <summary>
        /// Set only by the row-view constructor and null otherwise.
        /// </summary>
        UFDataRowView _detail;
        public UFDataRowView detail
        {
            get { return _detail; }
        }
    }
}
