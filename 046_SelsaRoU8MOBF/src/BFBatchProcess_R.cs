/*
 * Saves batches of orders, each inside its own transaction scope, and returns a Hashtable
 * describing the outcome of each one. AMOSave and AREMSave take each DataSet in the batch through
 * the same steps: an optional duplicate-code check, quantity updates for added detail rows that
 * carry a PlanCode, saving through BOMOrder or BORemOrder, loading each saved detail row into
 * BOMomProcess temp tables, running GenMoAllocate, and then optionally registering the automatic
 * document number. SaveMOGenQtyData instead walks nested Hashtables of source rows and saves them
 * through BOMomProcess.SaveMOGenQtyData under one MoCode per outer order. It writes quantities
 * back as it goes and refreshes Ufts for the collected SoIds at the end. In every method, the
 * temp-table set is created at the start of each scope and dropped just before Complete; failures
 * whose message is one of a few numeric strings are recorded in the result, while any other
 * exception leaves the method.
 */
using System;
using SelsaRo.U8.WELNOREN.DAC.IDSrv;
using SelsaRo.U8.WELNOREN.DAC.DataProviderSvr;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.MO.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.DBConnection;
using System.Data;
using System.Collections;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNORENCommon.GSetup;
using SelsaRo.U8.Framework.ContextSrv;
using System.Collections.Generic;





namespace SelsaRo.U8.MO.BF
{
	/// <summary>
	/// 批量操作
	/// </summary>
    [ServiceVisible(true)]
    public class BFBatchProcess_R : SelsaRo.U8.WELNOREN.BF.BFObject
    {
        #region 批量新增生产订单
        /// <summary>
        /// 批量保存生产订单
        /// </summary>
        /// <param name="param">入口参数</param>
        /// <returns>生产订单集合</returns>
        public IServiceReturn AMOSave(IPersistParameterBase param)
        {
            // After unwrapping, param.DataObject must hold a DataSet array with one DataSet per
            // order, and each DataSet needs an "Order" table and a "MOrderDetails" table.
            this._UnWrapObject(param);
            // MoDId carries over between loop iterations. Until an order succeeds it is 0;
            // afterwards it holds the first detail MoDId of the last successful order, and that is
            // the value error entries for UpdCrdQty and persistence failures report.
            int MoDId = 0;
            int MoId = 0;

            // This is cast without a null check, and the RegistType test below dereferences it
            // without testing for null, so callers must supply it whenever at least one order has
            // rows.
            AutoDocNoGenerateParam AutoDocNoRegistInfoParam =(AutoDocNoGenerateParam)(param)["AutoDocNoGenerateParam"];
            DataSet[] Ds = (DataSet[])param.DataObject;
            // One BOMomProcess instance is reused for every order; its temp-table set is created
            // and dropped inside each order's scope.
            BOMomProcess BpBomProcess = new BOMomProcess(); //创建子件临时表集业务对象
            UserContextHelper.TransUserContext(this, BpBomProcess);

            BOMom bom = new BOMom();
            UserContextHelper.TransUserContext(this, bom);

            int DsCount = Ds.Length;
            // hashParent maps the DataSet index i to that order's result Hashtable, with keys
            // Error, MoDId, SortSeq and, on success, MoId.
            Hashtable hashParent = new Hashtable();

            // Htb is rebuilt before each recorded outcome, and the catch block stores whatever it
            // holds at the moment of the throw.
            Hashtable Htb = new Hashtable();
            for (int i = 0; i < DsCount; i++)
            {
                // A DataSet with no Order row is skipped and gets no entry in hashParent, so the
                // caller cannot expect every index to be present.
                if (Ds[i].Tables["Order"].Rows.Count >= 1)  //rows必须大于1请验单
                {
                    int iErr = 0;
                    try
                    {
                        // A new scope is opened for each order, and Complete is reached only at
                        // the end of that order's success path; a throw leaves the using block
                        // without it.
                        using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
                        {
                            // Temp tables must exist before InsTmpprocmo and GenMoAllocate run
                            // later in this iteration; on an error path DropTmpBom is not reached.
                            BpBomProcess.CreateTmpBom();//创建临时表集
                            //保存弃置数据
                            DataSet SaveData = Ds[i].Copy();

                            // Only in RegistType mode is the incoming MoCode checked against
                            // existing orders. If GetMoIdByCode returns any positive id, a
                            // UFBusinessException is raised; its message does not match the
                            // handled codes, so it escapes the catch below and ends the whole
                            // batch after earlier orders have already reached Complete.
                            if (AutoDocNoRegistInfoParam.AutoDocNoType == EnumAutoDocNoType.RegistType)
                            {
                                //检验 控制生产单号重复
                                string MoCodeTemp = Ds[i].Tables["Order"].Rows[0]["MoCode"].ToString();
                                int id = bom.GetMoIdByCode(MoCodeTemp);

                                if (id > 0)
                                {
                                    throw new UFBusinessException(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019900"));
                                }
                            }


                            //更新生产订单, 存在计划单过入库的情况
                            bool bResult;
                            // Renumbers the added detail rows and, for those with a PlanCode,
                            // calls UpdCrdQty with the row quantity and MpsUfts before the order
                            // itself is saved.
                            int rowupdateCount = Ds[i].Tables["MOrderDetails"].Rows.Count;
                            for (int j = 0; j < rowupdateCount; j++)
                            {
                                DataRow Row = Ds[i].Tables["MOrderDetails"].Rows[j];
                                DataRowState RowState = Row.RowState;
                                // Rows in any state other than Added keep their SortSeq and
                                // trigger no UpdCrdQty call.
                                if (RowState == DataRowState.Added)
                                {
                                    // The caller's SortSeq is kept so that a failure entry can
                                    // report the number the caller sent rather than the renumbered
                                    // one.
                                    int iSortSeq = Convert.ToInt32(Row["SortSeq"]);// generator iSortSeq
                                    // SortSeq becomes the 1-based position of the row in the
                                    // table; for example, added rows sent with SortSeq 10, 20 and
                                    // 30 become 1, 2 and 3.
                                    Row["SortSeq"] = j + 1; //update Sort Seq;
                                    string PlanCode = "";
                                    // A null PlanCode is treated like an empty one, so the row
                                    // skips UpdCrdQty.
                                    if (!Row.IsNull("PlanCode"))
                                        PlanCode = (string)Row["PlanCode"]; //generator planCode

                                    decimal dQty = Convert.ToDecimal(Row["Qty"]);

                                    // Convert.ToString turns DBNull into an empty string, so a
                                    // missing MpsUfts is passed as "".
                                    string MpsUfts = Convert.ToString(Row["MpsUfts"]);

                                    if (PlanCode != "")
                                    {
                                        // A false return stops this order. The error entry records
                                        // the caller's original SortSeq for the failing row, and
                                        // the thrown text is matched by the outer catch.
                                        bResult = BpBomProcess.UpdCrdQty(PlanCode, dQty, MpsUfts); //更新可用量
                                        if (!bResult)
                                        {
                                            iErr = 1013030;

                                            Htb = new Hashtable();
                                            Htb.Add("Error", iErr);
                                            Htb.Add("MoDId", MoDId);
                                            Htb.Add("SortSeq", iSortSeq);

                                            // The outer catch recognises this Exception only by
                                            // its exact message text, so changing either string
                                            // breaks the recording of this failure.
                                            throw new Exception("1013030");
                                        }
                                    }
                                }
                            }

                            //保存生产订单
                            BOMOrder bpMo = new BOMOrder();
                            // Each order gets a fresh BOMOrder, which receives this service's user
                            // context before saving.
                            UserContextHelper.TransUserContext(this, bpMo);

                            // temp is taken after renumbering and is used only for its detail row
                            // count, which matches Ds[i] because no rows were added or removed.
                            DataSet temp = Ds[i].Copy();


                            //保存订单
                            if (AutoDocNoRegistInfoParam != null && AutoDocNoRegistInfoParam.NeedAutoDocNo)
                            {
                                Ds[i].Tables["Order"].Rows[0]["MoCode"] = Guid.NewGuid().ToString().Substring(0, 30);
                            }

                            // OldSortSeq must be added before Save because the persistence-error
                            // handler reads it from the DataSet that Save returns. Columns.Add
                            // throws DuplicateNameException if the incoming table already has a
                            // column with that name.
                            Ds[i].Tables["MOrderDetails"].Columns.Add("OldSortSeq", typeof(int));
                            int mi;
                            for (mi = 0; mi < temp.Tables["MOrderDetails"].Rows.Count; mi++)
                            {
                                // SaveData was copied before the renumbering loop, so OldSortSeq
                                // receives the caller's SortSeq. Rows are matched by position,
                                // which relies on the row order being unchanged.
                                Ds[i].Tables["MOrderDetails"].Rows[mi]["OldSortSeq"] = SaveData.Tables["MOrderDetails"].Rows[mi]["SortSeq"];
                            }

                            // Ds[i] is replaced by the returned DataSet, from which MoId, each
                            // MoDId and the final MoCode are read afterwards.
                            Ds[i] = bpMo.Save(Ds[i]);

                            MoId = Convert.ToInt32(Ds[i].Tables["Order"].Rows[0]["MoId"]);

                            // Every saved detail row is written to the temp tables with its ids,
                            // using 0 where BomId, RoutingId, CopyBomId or CopyRoutingId is
                            // DBNull.
                            foreach (DataRow Row in Ds[i].Tables["MOrderDetails"].Rows)
                            {
                                Hashtable htbTmpTable = new Hashtable();
                                htbTmpTable.Add("MoDId", Convert.ToInt32(Row["MoDId"]));
                                if (Row["BomId"] != DBNull.Value)
                                    htbTmpTable.Add("BomId", Convert.ToInt32(Row["BomId"]));
                                else
                                    htbTmpTable.Add("BomId", 0);

                                if (Row["RoutingId"] != DBNull.Value)
                                    htbTmpTable.Add("RoutingId", Convert.ToInt32(Row["RoutingId"]));
                                else
                                    htbTmpTable.Add("RoutingId", 0);

                                // CopyMoDId has no DBNull fallback, so every saved row must carry
                                // a value; Convert.ToInt32 throws InvalidCastException on DBNull.
                                htbTmpTable.Add("CopyMoDId", Convert.ToInt32(Row["CopyMoDId"]));

                                if (Row["CopyBomId"] != DBNull.Value)
                                    htbTmpTable.Add("CopyBomId", Convert.ToInt32(Row["CopyBomId"]));
                                else
                                    htbTmpTable.Add("CopyBomId", 0);

                                if (Row["CopyRoutingId"] != DBNull.Value)
                                    htbTmpTable.Add("CopyRoutingId", Convert.ToInt32(Row["CopyRoutingId"]));
                                else
                                    htbTmpTable.Add("CopyRoutingId", 0);

                                // The global STProxyWhFlag setting is passed with each row as 1 or
                                // 0.
                                htbTmpTable.Add("STProxyWhFlag", MParameters.Instance.STProxyWhFlag ? 1 : 0);

                                        BpBomProcess.InsTmpprocmo(htbTmpTable);

                                      }


                            //生产分料, 对含生产BOM的分料
                            {
                                // GenMoAllocate runs once per order, after all of its detail rows
                                // have been inserted into the temp tables created at the start of
                                // this scope.
                                try
                                {
                                    BillIDGetter billIDGetter = new BillIDGetter();
                                    UserContextHelper.TransUserContext(this, billIDGetter);
                                    bResult = BpBomProcess.GenMoAllocate("Auto", billIDGetter);   //生成生产分料表
                                    // A false return is recorded with MoDId and SortSeq both set
                                    // to 0, since no single row is identified.
                                    if (!bResult)
                                    {
                                        iErr = 1015056;

                                        Htb = new Hashtable();
                                        Htb.Add("Error", iErr);
                                        Htb.Add("MoDId", 0);
                                        Htb.Add("SortSeq", 0);

                                        throw new Exception("1015056");
                                    }
                                }
                                catch (WELNORENPersistenceError pe)
                                {
                                    // A WELNORENPersistenceError carries an ErrorDataSet whose
                                    // first table lists failing MoDId values; these are mapped
                                    // back to the caller's original SortSeq through OldSortSeq.
                                    iErr = 1015055;
                                    DataSet errDs = pe.ErrorDataSet;

                                    Htb = new Hashtable();
                                    Htb.Add("Error", iErr);
                                    Htb.Add("MoDId", MoDId);

                                    string strSortSeq = string.Empty;
                                    string strOldSortSeq = string.Empty;
                                    foreach (DataRow errRow in errDs.Tables[0].Rows)
                                    {
                                        // For example, an error row with MoDId 501 gives the
                                        // filter "MoDId = 501"; if detail rows 501 and 503 carry
                                        // OldSortSeq 10 and 30, SortSeq becomes "10,30".
                                        string strFilter = "MoDId = " + Convert.ToString(errRow["MoDId"]);
                                        DataRow[] findRows = Ds[i].Tables["MOrderDetails"].Select(strFilter);
                                        if (findRows.Length > 0)
                                            strOldSortSeq = Convert.ToString(findRows[0]["OldSortSeq"]);
                                        // When no detail row matches, strOldSortSeq keeps the
                                        // previous match's value (or stays empty), and that value
                                        // is appended again.
                                        strSortSeq = strSortSeq + strOldSortSeq + ",";
                                    }
                                    // Removes the trailing comma. If the error table has no rows,
                                    // the string is empty and Substring(0, -1) throws
                                    // ArgumentOutOfRangeException, whose message matches none of
                                    // the handled codes, so it propagates.
                                    strSortSeq = strSortSeq.Substring(0, strSortSeq.Length - 1);
                                    Htb.Add("SortSeq", strSortSeq);

                                    throw new Exception("1015055");
                                }

                                // On this path iErr is still 0, because every error branch above
                                // throws. The id and code are read from the saved typed DataSet,
                                // so Save must return an MOrderDs.
                                if (iErr == 0 && AutoDocNoRegistInfoParam != null && AutoDocNoRegistInfoParam.NeedAutoDocNo)
                                {
                                    AutoDocNoRegistInfoParam.DocId = ((MOrderDs)Ds[i]).Order[0].MoId;
                                    AutoDocNoRegistInfoParam.DocNo = ((MOrderDs)Ds[i]).Order[0].MoCode;
                                    bpMo.UpdateAutoDocNo(AutoDocNoRegistInfoParam);
                                }
                                // The (int) cast needs MoDId to be a boxed int and at least one
                                // detail row to exist. The value becomes the MoDId reported in
                                // this success entry and in any later order's error entries.
                                MoDId = (int)Ds[i].Tables["MOrderDetails"].Rows[0]["MoDId"];
                                MoId = Convert.ToInt32(Ds[i].Tables["Order"].Rows[0]["MoId"]);

                                Htb = new Hashtable();
                                Htb.Add("Error", iErr);
                                Htb.Add("MoDId", MoDId);
                                Htb.Add("SortSeq", 0);
                                Htb.Add("MoId", MoId);

                                hashParent.Add(i, Htb);
                                        // Temp tables are dropped before Complete, while still
                                        // inside the order's scope.
                                        BpBomProcess.DropTmpBom();
                                //commit
                                scope.Complete();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only these three messages are turned into result entries, using Htb as
                        // it was set just before the throw, and the loop then moves on to the next
                        // order. Any other exception ends the method, and no result is returned
                        // for the batch.
                        if (ex.Message == "1013030" || ex.Message == "1015055" || ex.Message == "1015056")
                        {
                            hashParent.Add(i, Htb);
                        }
                        else
                            throw ex;
                    }
                }
            }


            // The returned DataObject is hashParent, keyed by DataSet index.
            IServiceReturn srvReturn = new ServiceReturn();
            srvReturn.Datas.DataObject = hashParent;
            return this._WrapObject(param, srvReturn);


        }

        #endregion

        #region 批量新增委外订单
        /// <summary>
        /// 批量新增委外订单
        /// </summary>
        /// <param name="param">入口参数</param>
        /// <returns>委外订单集合</returns>
        public IServiceReturn AREMSave(IPersistParameterBase param)
        {
            // Follows the AMOSave flow for DataSets with "Order" and "RemOrderDetails" tables,
            // saved through BORemOrder. It differs in three ways: it reads MoId before saving, it
            // sends MpsUfts only at PlanCode changes, and it calls UpdRemOrderCalByMoId after
            // allocation.
            this._UnWrapObject(param);
            int MoDId = 0;

            AutoDocNoGenerateParam AutoDocNoRegistInfoParam = (AutoDocNoGenerateParam)(param)["AutoDocNoGenerateParam"];
            DataSet[] Ds = (DataSet[])param.DataObject;
            BOMomProcess BpBomProcess = new BOMomProcess(); //创建子件临时表集业务对象
            UserContextHelper.TransUserContext(this, BpBomProcess);
            BOMom bom = new BOMom();
            UserContextHelper.TransUserContext(this, bom);

            int DsCount = Ds.Length;
            // MoId is set from the incoming Order row before saving, then reassigned from the
            // saved DataSet after allocation.
            int MoId = 0;
            Hashtable hashParent = new Hashtable();
            Hashtable Htb = new Hashtable();
            for (int i = 0; i < DsCount; i++)
            {
                if (Ds[i].Tables["Order"].Rows.Count >= 1)  //rows必须大于1请验单
                {
                    int iErr = 0;
                    try
                    {
                        using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
                        {
                            BpBomProcess.CreateTmpBom();//创建临时表集
                            DataSet SaveData = Ds[i].Copy();

                            // The (int) cast requires the incoming MoId to be a boxed int, not
                            // DBNull.
                            MoId = (int)Ds[i].Tables["Order"].Rows[0]["MoId"];

                            int rowupdateCount = Ds[i].Tables["RemOrderDetails"].Rows.Count;
                            // TmppPlanCode is per order and remembers the PlanCode of the previous
                            // added row, so MpsUfts is sent only on the first of consecutive rows
                            // that share a PlanCode.
                            String TmppPlanCode = "";
                            #region 检验 控制生产单号重复
                            if (AutoDocNoRegistInfoParam.AutoDocNoType == EnumAutoDocNoType.RegistType)
                            {
                                string MoCodeTemp = Ds[i].Tables["Order"].Rows[0]["MoCode"].ToString();
                                int id = bom.GetMoIdByCode(MoCodeTemp);

                                if (id > 0)
                                {
                                    throw new UFBusinessException(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019900"));
                                }
                            }
                            #endregion
                            bool bResult;
                            for (int j = 0; j < rowupdateCount; j++)
                            {
                                DataRow Row = Ds[i].Tables["RemOrderDetails"].Rows[j];
                                DataRowState RowState = Row.RowState;
                                if (RowState == DataRowState.Added)
                                {
                                    int iSortSeq = Convert.ToInt32(Row["SortSeq"]);// generator iSortSeq
                                    Row["SortSeq"] = j + 1;									//update Sort Seq;
                                    string PlanCode = "";
                                    if (!Row.IsNull("PlanCode"))
                                        PlanCode = (string)Row["PlanCode"];  //generator planCode

                                    decimal dQty = Convert.ToDecimal(Row["Qty"]);

                                    string MpsUfts = Convert.ToString(Row["MpsUfts"]);

                                    // For example, added rows with PlanCode A, A, B send MpsUfts,
                                    // "", MpsUfts to UpdCrdQty; the sequence A, B, A sends it on
                                    // all three rows, because each differs from the one before.
                                    if (PlanCode != TmppPlanCode) //根据入口参数清单上的planCode作为null的判断标准，如果前后两个不一致就把当前的值赋给tmpPlanCode在下面判断真正是否为空进行校验
                                    {
                                        TmppPlanCode = PlanCode;

                                        MpsUfts = Convert.ToString(Row["MpsUfts"]);
                                    }
                                    else
                                    {

                                        MpsUfts = "";
                                    }

                                    if (PlanCode != "")
                                    {
                                        // Handled as in AMOSave: a false return records the
                                        // caller's original SortSeq and ends this order with the
                                        // matched message.
                                        bResult = BpBomProcess.UpdCrdQty(PlanCode, dQty, MpsUfts);   
                                        if (!bResult)
                                        {
                                            iErr = 1013030;

                                            Htb = new Hashtable();
                                            Htb.Add("Error", iErr);
                                            Htb.Add("MoDId", MoDId);
                                            Htb.Add("SortSeq", iSortSeq);

                                            throw new Exception("1013030");
                                        }
                                    }
                                }
                            }
                            //保存委外订单
                            BORemOrder remOrder = new BORemOrder();
                            UserContextHelper.TransUserContext(this, remOrder);

                            DataSet temp = Ds[i].Copy();

                            // Handled as in AMOSave: MoCode gets 30 GUID characters before saving,
                            // and the saved code is registered afterwards.
                            if (AutoDocNoRegistInfoParam != null && AutoDocNoRegistInfoParam.NeedAutoDocNo)
                            {
                                Ds[i].Tables["Order"].Rows[0]["MoCode"] = Guid.NewGuid().ToString().Substring(0, 30);
                            }
                            // As in AMOSave, OldSortSeq keeps the SortSeq from before renumbering,
                            // so persistence errors from allocation can be mapped back to the
                            // caller's rows.
                            Ds[i].Tables["RemOrderDetails"].Columns.Add("OldSortSeq", typeof(int));
                            int mi;
                            for (mi = 0; mi < temp.Tables["RemOrderDetails"].Rows.Count; mi++)
                            {
                                Ds[i].Tables["RemOrderDetails"].Rows[mi]["OldSortSeq"] = SaveData.Tables["RemOrderDetails"].Rows[mi]["SortSeq"];
                            }
                            // The returned DataSet is later cast to RemOrderDs, so BORemOrder.Save
                            // must return that type.
                            Ds[i] = remOrder.Save(Ds[i]);

                            // Builds the temp-table rows exactly as AMOSave does, including the
                            // requirement that CopyMoDId is not DBNull.
                            foreach (DataRow Row in Ds[i].Tables["RemOrderDetails"].Rows)
                            {
                                Hashtable htbTmpTable = new Hashtable();
                                htbTmpTable.Add("MoDId", Convert.ToInt32(Row["MoDId"]));
                                if (Row["BomId"] != DBNull.Value)
                                    htbTmpTable.Add("BomId", Convert.ToInt32(Row["BomId"]));
                                else
                                    htbTmpTable.Add("BomId", 0);

                                if (Row["RoutingId"] != DBNull.Value)
                                    htbTmpTable.Add("RoutingId", Convert.ToInt32(Row["RoutingId"]));
                                else
                                    htbTmpTable.Add("RoutingId", 0);

                                htbTmpTable.Add("CopyMoDId", Convert.ToInt32(Row["CopyMoDId"]));

                                if (Row["CopyBomId"] != DBNull.Value)
                                    htbTmpTable.Add("CopyBomId", Convert.ToInt32(Row["CopyBomId"]));
                                else
                                    htbTmpTable.Add("CopyBomId", 0);

                                if (Row["CopyRoutingId"] != DBNull.Value)
                                    htbTmpTable.Add("CopyRoutingId", Convert.ToInt32(Row["CopyRoutingId"]));
                                else
                                    htbTmpTable.Add("CopyRoutingId", 0);

                                htbTmpTable.Add("STProxyWhFlag", MParameters.Instance.STProxyWhFlag ? 1 : 0);
                                BpBomProcess.InsTmpprocmo(htbTmpTable);

                            }
                            //委外分料, 对含生产BOM的分料
                            try
                            {
                                BillIDGetter billIDGetter = new BillIDGetter();
                                UserContextHelper.TransUserContext(this, billIDGetter);
                                // Allocation runs once for the whole order, after all rows are in
                                // the temp tables, and its failures are recorded as in AMOSave.
                                bResult = BpBomProcess.GenMoAllocate("Auto", billIDGetter);
                                if (!bResult)
                                {
                                    iErr = 1015056;

                                    Htb = new Hashtable();
                                    Htb.Add("Error", iErr);
                                    Htb.Add("MoDId", 0);
                                    Htb.Add("SortSeq", 0);

                                    throw new Exception("1015056");
                                }
                            }
                            catch (WELNORENPersistenceError pe)
                            {
                                iErr = 1015055;
                                DataSet errDs = pe.ErrorDataSet;

                                Htb = new Hashtable();
                                Htb.Add("Error", iErr);
                                Htb.Add("MoDId", MoDId);

                                string strSortSeq = string.Empty;
                                string strOldSortSeq = string.Empty;
                                // Maps error rows to the callers' original SortSeq values as in
                                // AMOSave; an empty error table makes the Substring call below
                                // throw.
                                foreach (DataRow errRow in errDs.Tables[0].Rows)
                                {
                                    string strFilter = "MoDId = " + Convert.ToString(errRow["MoDId"]);
                                    DataRow[] findRows = Ds[i].Tables["RemOrderDetails"].Select(strFilter);
                                    if (findRows.Length > 0)
                                        strOldSortSeq = Convert.ToString(findRows[0]["OldSortSeq"]);
                                    strSortSeq = strSortSeq + strOldSortSeq + ",";
                                }
                                strSortSeq = strSortSeq.Substring(0, strSortSeq.Length - 1);
                                Htb.Add("SortSeq", strSortSeq);

                                throw new Exception("1015055");
                            }

                                    // MoId is re-read from the saved RemOrderDs.
                                    // UpdRemOrderCalByMoId runs after allocation and before the
                                    // document number is registered.
                                    MoId = ((RemOrderDs)Ds[i]).Order[0].MoId;
                                    remOrder.UpdRemOrderCalByMoId(MoId);
                                    if (iErr == 0 && AutoDocNoRegistInfoParam != null && AutoDocNoRegistInfoParam.NeedAutoDocNo)
                                    {
                                        AutoDocNoRegistInfoParam.DocId = ((RemOrderDs)Ds[i]).Order[0].MoId;
                                        AutoDocNoRegistInfoParam.DocNo = ((RemOrderDs)Ds[i]).Order[0].MoCode;
                                        remOrder.UpdateAutoDocNo(AutoDocNoRegistInfoParam);
                                    }
                                    // Stored for the success entry and for the error entries of
                                    // later orders in this batch.
                                    MoDId = (int)Ds[i].Tables["RemOrderDetails"].Rows[0]["MoDId"];


                                    Htb = new Hashtable();
                                    Htb.Add("Error", iErr);
                                    Htb.Add("MoDId", MoDId);
                                    Htb.Add("SortSeq", 0);
                                    Htb.Add("MoId", MoId);

                                    hashParent.Add(i, Htb);
                                    BpBomProcess.DropTmpBom();
                                    //commit
                                    scope.Complete();
                        }
                    }
                    catch (Exception ex)
                    {
                        // The three messages become entries for index i; anything else ends the
                        // batch.
                        if (ex.Message == "1013030" || ex.Message == "1015055" || ex.Message == "1015056")
                        {
                            hashParent.Add(i, Htb);
                        }
                        else
                            throw ex;
                    }
                }
            }

            IServiceReturn srvReturn = new ServiceReturn();
            srvReturn.Datas.DataObject = hashParent;
            return this._WrapObject(param, srvReturn);


        }
        #endregion

        #region 批量保存生产订单
        /// <summary>
        /// 批量保存生产订单
        /// </summary>
        /// <param name="param">入口参数</param>
        /// <returns>生产订单集合</returns>
        public IServiceReturn SaveMOGenQtyData(IPersistParameterBase param)
        {
            // param["args"] must be a Hashtable keyed 0..Count-1 by order. Each value is keyed
            // 0..Count-1 by group, and each group by row, with the group's first row supplying
            // SoDId, SoId, From and Ufts for the whole group.
            this._UnWrapObject(param);

            //生产订单引用单据号
            Hashtable htVocherDate = new Hashtable();
            // The operator's login date is passed as CreateDate whenever a voucher number is
            // requested.
            htVocherDate.Add("CreateDate", UserContextGetter.U8LoginInfo.OperDate);

            // VoucherHelper shares this service's context and supplies new MoCode values for the
            // "MO21" voucher.
            SelsaRo.U8.WELNOREN.U8COM.VoucherHelper iG = new SelsaRo.U8.WELNOREN.U8COM.VoucherHelper();
            iG.context = this.context;

            BOMomProcess BpBomProcess = new BOMomProcess();
            UserContextHelper.TransUserContext(this, BpBomProcess);

            Hashtable htbTemp = (Hashtable)param["args"];
            // htbRtn collects every SaveMOGenQtyData result under a running index across all
            // orders and groups.
            Hashtable htbRtn = new Hashtable();
            int iRtnIndex = 0;
            // SoIds of rows saved with Cnt 0 are gathered per source, so that each SoId gets one
            // Ufts refresh after all scopes end.
            List<int> invoiceSoIdsForWM = new List<int>();
            List<int> invoiceSoIdsForM = new List<int>();

            for (int i = 0; i < htbTemp.Count; i++)//按订单循环
            {
                Hashtable htbSingleRow = (Hashtable)htbTemp[i];
                // MoCode is reset per outer order and shared by all of its groups and rows, so one
                // order yields one MoCode across several transactions.
                string MoCode = "";
                for (int j = 0; j < htbSingleRow.Count; j++)
                {
                    Hashtable hashTableTemp = (Hashtable)htbSingleRow[j];
                    Hashtable htbFirst = (Hashtable)hashTableTemp[0];
                    int SoDId = Convert.ToInt32(htbFirst["SoDId"]);
                    int SoId = Convert.ToInt32(htbFirst["SoId"]);
                    // "SA" yields 1, and any other value, including a missing one, yields 3. The
                    // number is passed to SOTOWriteBack and decides which SoId list receives SoId.
                    int iFrom = Convert.ToString(htbFirst["From"]).Equals("SA") ? 1 : 3;
                    byte[] Ufts = (byte[])htbFirst["Ufts"];
                    decimal dMaxQty = new decimal(0);
                    int irt = 0;
                    // iStart and MoCodeStart capture the state before this group, so that a
                    // write-back failure can mark this group's results and restore MoCode.
                    int iStart = iRtnIndex;
                    string MoCodeStart = MoCode;
                    try
                    {
                        // Each group runs in its own scope, and Complete is reached only if every
                        // row's write-back succeeds.
                        using (IU8TransactionScope scope = TransactionCreator.CreateReuiresNewTransactionScope())
                        {
                            BpBomProcess.CreateTmpBom();//创建临时表集
                            for (int k = 0; k < hashTableTemp.Count; k++)//按订单明细循环
                            {
                                Hashtable htbRow = (Hashtable)hashTableTemp[k];
                                int iMatDoCount = 0;
                                Hashtable htbRtnSave = new Hashtable();
                                // MoCode is empty only for the first saved row of an order, or for
                                // the first row after a failed group restored it to empty. That
                                // row is saved with Type 4; later rows use Type 5.
                                if (MoCode == "")
                                {
                                    // A caller-supplied MoCode is tried once. A Cnt of 90022
                                    // raises a UFBusinessException, which escapes the catch and
                                    // ends the whole call.
                                    if (Convert.ToString(htbRow["MoCode"]).Length > 0)
                                    {
                                        MoCode = Convert.ToString(htbRow["MoCode"]);
                                        htbRow["MoCode"] = MoCode;
                                        htbRow.Add("Type", System.Convert.ToInt32(4));
                                        htbRtnSave = BpBomProcess.SaveMOGenQtyData(htbRow);
                                        iMatDoCount = Convert.ToInt32(htbRtnSave["Cnt"]);
                                        irt = Convert.ToInt32(htbRtnSave["MoDId"]);
                                        if (iMatDoCount == 90022)
                                            throw new UFBusinessException(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019900"));
                                    }

                                    // Without a supplied code, numbers are drawn from
                                    // VoucherHelper until a save returns a Cnt other than 90022.
                                    while (MoCode == "")
                                    {
                                        MoCode = iG.GetVoucherIDUsingBillField("MO21", null, htVocherDate, true);
                                        htbRow["MoCode"] = MoCode;

                                        // The row Hashtable is reused on each retry, and Add
                                        // throws on an existing key, so Type is added only once.
                                        if (!htbRow.ContainsKey("Type"))
                                            htbRow.Add("Type", System.Convert.ToInt32(4));

                                        htbRtnSave = BpBomProcess.SaveMOGenQtyData(htbRow);
                                        iMatDoCount = Convert.ToInt32(htbRtnSave["Cnt"]);
                                        irt = Convert.ToInt32(htbRtnSave["MoDId"]);
                                        if (iMatDoCount == 90022)
                                            MoCode = "";
                                    }
                                }
                                else
                                {
                                    htbRow["MoCode"] = MoCode;
                                    // Rows joining an existing MoCode are saved with Type 5; Add
                                    // throws if the row Hashtable already has a Type key.
                                    htbRow.Add("Type", System.Convert.ToInt32(5));
                                    htbRtnSave = BpBomProcess.SaveMOGenQtyData(htbRow);
                                    iMatDoCount = Convert.ToInt32(htbRtnSave["Cnt"]);
                                    irt = Convert.ToInt32(htbRtnSave["MoDId"]);
                                }

                                // Every save result is recorded before the write-back check,
                                // whatever its Cnt.
                                htbRtn.Add(iRtnIndex++, htbRtnSave);

                                #region 计划回写
                                // Write-back and SoId collection happen only for rows whose Cnt is
                                // 0. A zero Qty skips SOTOWriteBack, but the row still gets its
                                // MoCode entry and its SoId is still collected.
                                if (iMatDoCount == 0)
                                {
                                    dMaxQty = Convert.ToDecimal(htbRow["Qty"]);
                                    if (dMaxQty != new decimal(0))
                                    {
                                        // Write-back uses the group's first-row SoDId and Ufts,
                                        // together with this row's Qty and the MoDId returned by
                                        // the save.
                                        bool bResult = BpBomProcess.SOTOWriteBack(SoDId, dMaxQty, iFrom, Ufts, irt, 1);
                                        if (!bResult)
                                            throw new Exception("900031");
                                    }

                                    htbRtnSave.Add("MoCode", MoCode);

                                    if (iFrom == 1)
                                    {
                                        if (!invoiceSoIdsForWM.Contains(SoId))
                                            invoiceSoIdsForWM.Add(SoId);
                                    }
                                    else if (!invoiceSoIdsForM.Contains(SoId))
                                        invoiceSoIdsForM.Add(SoId);
                                }
                                #endregion
                            }
                            BpBomProcess.DropTmpBom();

                            scope.Complete();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On a write-back failure, MoCode returns to its value before the group,
                        // so if this group created the code, the next group requests a new one.
                        // Every result from this group has its Cnt replaced by the string
                        // "900031".
                        if (ex.Message == "900031")
                        {
                            MoCode = MoCodeStart;
                            for (int k = iStart; k < iRtnIndex; k++)
                            {
                                Hashtable htbRtnSave = (Hashtable)htbRtn[k];
                                htbRtnSave["Cnt"] = ex.Message;
                            }
                        }
                        else
                            throw ex;
                    }
                }
            }

            // The Ufts refresh runs after all scopes: once with source 1 for "SA" SoIds and once
            // with source 3 for the others, each only when its list is non-empty.
            if (invoiceSoIdsForWM.Count > 0)
                BpBomProcess.SOTOWriteBackUfts(invoiceSoIdsForWM.ToArray(), 1);

            if (invoiceSoIdsForM.Count > 0)
                BpBomProcess.SOTOWriteBackUfts(invoiceSoIdsForM.ToArray(), 3);

            IServiceReturn srvReturn = new ServiceReturn();
            // The returned DataObject is htbRtn, from which callers read each row's Cnt and MoDId,
            // plus MoCode for rows with Cnt 0.
            srvReturn.Datas.DataObject = htbRtn;
            return this._WrapObject(param, srvReturn);
        }
        #endregion
    }
}
