/*
 * Wraps the named SQL commands of the MRP, BRP and SRP runs, one method per command, on top of the
 * DACObject base helpers. Most commands are in the SQLCMrpProcess group and some are in
 * SQLCBrpProcess. Each method builds a fresh ExecuteParameters set, usually keyed by one project
 * id or by an MPS and MRP project id pair. Each one then returns the count from _ExecuteNonQuery
 * or _Fill, a scalar, a value read back from a parameter, or nothing. The class keeps no fields,
 * so whatever links one step to the next lives in the database under the project ids passed in.
 * Load methods fill the Supply or Demand tables of a caller's DataSet, and the Save methods write
 * tables of that DataSet back through _Persist.
 */
using System;
using System.Collections;

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.DAC;

using System.Data;
using System.Data.SqlClient;

namespace SelsaRo.U8.MRP.DAC
{
    public class DACMrpProcess : DACObject
    {
        #region 销售预测
        /// <summary>
        /// 计算期初库存
        /// </summary>
        public int GetCurrentStock(int projectId, byte refreshFlag)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId", projectId);
            sqlParas.Add("@v_RefreshFlag", refreshFlag);

            Int32 intRst = 0;

            // @v_RefreshFlag is passed through unchanged as a byte, and the non-query count is
            // returned as is.
            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetCurrentStock",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }

        /// <summary>
        /// 展开销售预测BOM
        /// </summary>
        public int MrpDataCollection(DateTime procDate, int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId", projectId);
            sqlParas.Add("@v_ProcDate", procDate);
            Int32 intRst = 0;

            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpDataCollection",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }


        /// <summary>
        /// 获取物料属性
        /// </summary>
        public int MrpGetInventoryAttribute(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId", projectId);
            Int32 intRst = 0;

            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpGetInventoryAttribute",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }




        /// <summary>
        /// 创建临时表
        /// </summary>
        public void MrpCreateTempTable()
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();

            // Nothing is returned here, so a failure surfaces only as an exception from the base
            // call.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpCreateTempTable",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

        }

        /// <summary>
        /// 清除临时UFDATA的记录
        /// </summary>
        /// <param name="projectId">临时UFDATA编号</param>
        public void MrpClearData(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@ProjectId", projectId);

            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpClearData",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }

        public void SrpSetFeature()
        {
            // Runs with an empty parameter set and discards the count.
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();

            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpSetFeature",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

        }


        public int MrpGetMaxLLC()
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            int intRst;

            try
            {
                // Any exception is replaced by a UFBusinessException built from resource
                // U8.MPS.1019998, so the original error is not passed on. This includes the (int)
                // cast failing on a null or non-Int32 scalar.
                intRst = (int)this._ExecuteScalar("MRP", "SQLCMrpProcess", "MrpGetMaxLLC",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

            }
            catch (Exception)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MPS.1019998"));
            }

            return intRst;
        }


        /// <summary>
        /// 物料需求计划展开BOM
        /// </summary>
        public int MrpMatchData(int llc, DateTime procDate, int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_llc", llc);
            sqlParas.Add("@v_ProcDate", procDate);
            sqlParas.Add("@v_ProjectId", projectId);

            Int32 intRst;
            try
            {
                intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpMatchData",
                            SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
            }
            catch (Exception exp)
            {
                throw exp;
            }


            return intRst;
        }

        public int MrpGenSupply(DateTime procDate, int projectId)
        {
            // Takes the same two parameters as MrpSaveToSupply and returns the non-query count.
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProcDate", procDate);
            sqlParas.Add("@v_ProjectId", projectId);

            Int32 intRst;

            try
            {
                intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpGenSupply",
                           SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return intRst;
        }

        /// <summary>
        /// 装载供给数据
        /// </summary>
        public int MrpLoadSupplyData(DataSet doObj)
        {
            int intRst = 0;
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();


            // Fills the Supply table from the command MrpSelectSupply, not from a command named
            // after this method. SaveMrpSupplyDs writes that same table back.
            intRst = this._Fill(doObj, "Supply", "MRP", "SQLCMrpProcess", "MrpSelectSupply",
                                        EnumSqlFunctionType.None, sqlParas);

            return intRst;
        }

        /// <summary>
        /// 更新内存标志
        /// </summary>

        public void SaveMrpSupplyDs(DataSet doObj)
        {
            // Writes the Supply table back with EnumSqlFunctionType.Save and a null parameter set.
            // The DataSet must already hold a Supply table, for example one loaded by
            // MrpLoadSupplyData.
            this._Persist(doObj, 
                            "Supply",
                            "MRP",
                            "SQLCMrpProcess",
                            "SaveMrpSupplyDs",EnumSqlFunctionType.Save, null);

        }

        /// <summary>
        /// 保存供应信息
        /// </summary>
        public int MrpSaveToSupply(DateTime procDate, int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();

            sqlParas.Add("@v_ProcDate", procDate);
            sqlParas.Add("@v_ProjectId", projectId);

            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpSaveToSupply",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }

        /// <summary>
        /// 当前最新计划订单号
        /// </summary>
        public int UpdCurrentPlanOrderNbr(int increment)
        {

            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@Increment", increment);
            // The increment is passed as is. The returned value is the non-query count, not the
            // new order number.
            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "UpdCurrentPlanOrderNbr",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

            return intRst;
        }

        public void GetCurrentPlanOrderNbr(out string prefix, out int id, out int maxId)
        {

            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // The three parameters are seeded with an empty prefix and -1 values, then read back
            // from the same collection after the call. The command is therefore expected to
            // overwrite them.
            sqlParas.Add("@Prefix", "");
            sqlParas.Add("@Nbr", -1);
            sqlParas.Add("@MaxNbr", -1);
            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetCurrentPlanOrderNbr",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            // Each read-back is cast to an exact type. If @Nbr or @MaxNbr is not a boxed Int32, or
            // @Prefix is neither a string nor null, the cast throws. That error becomes a
            // UFBusinessException naming bas_systemsettingnbr, and the out values are never
            // assigned.
            try
            {
                prefix = (string)sqlParas["@Prefix"];
                id = (int)sqlParas["@Nbr"];
                maxId = (int)sqlParas["@MaxNbr"];

            }
            catch (Exception)
            {
                throw new UFBusinessException(CResource.CreateStringAsResource("System Default Data Failure of Table bas_systemsettingnbr "));
            }
        }
        /// <summary>
        /// 展开物料需求BOM，生成毛需求
        /// </summary>
        public int GenerateComponentDemand(int llc, byte plan, int projectId, int projectId1)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // projectId and projectId1 go in as two separate ids, and plan is a byte flag passed
            // through unchanged.
            sqlParas.Add("@v_llc", llc);
            sqlParas.Add("@v_Plan", plan);
            sqlParas.Add("@v_ProjectId", projectId);
            sqlParas.Add("@v_ProjectId1", projectId1);


            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GenerateComponentDemand",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
            return intRst;
        }

        /// <summary>
        /// 产生净需求
        /// </summary>
        public int GenerateNetDemand(DateTime procDate, int projectId, byte append)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProcDate", procDate);
            // User id and account id come from _ContextHelper, so the same arguments can give
            // different results under different logins.
            sqlParas.Add("@v_User", this._ContextHelper.UserId);
            sqlParas.Add("@v_AccId", this._ContextHelper.UserAccountId);
            sqlParas.Add("@v_ProjectId", projectId);
            // append is a byte passed straight through as @v_AppendFlag.
            sqlParas.Add("@v_AppendFlag", append);

            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GenerateNetDemand",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
            return intRst;
        }

        /// <summary>
        /// 装载需求数据
        /// </summary>
        public int MrpLoadDemandData(DataSet doObj, int projectId)
        {
            int intRst = 0;
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId", projectId);
            // Passes EnumSqlFunctionType.NonQuery to _Fill, as MrpLoadShipmentData does, while the
            // Supply load passes None.
            intRst = this._Fill(doObj, "Demand", "MRP", "SQLCMrpProcess", "MrpLoadDemandData",
                                        EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }
        /// <summary>

        /// 装载需求数据
        /// </summary>
        public int MrpLoadShipmentData(DataSet doObj, int projectId)
        {
            int intRst = 0;
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId",projectId);

            // Names the same Demand table as MrpLoadDemandData but reads the command
            // MrpLoadShipmentData. Loading both into one DataSet therefore targets the one table
            // named Demand.
            intRst = this._Fill(doObj, "Demand", "MRP", "SQLCMrpProcess", "MrpLoadShipmentData",
                                        EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }


        /// <summary>
        /// 更新毛需求
        /// </summary>

        public void SaveMrpConsumptionDs(DataSet doObj)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // Unlike SaveMrpSupplyDs and SaveMrpDemandDs, this passes an empty parameter set
            // instead of null. It persists a Consumption table that no load method in this class
            // fills, so the caller must supply that table.
            this._Persist(doObj, "Consumption", "MRP", "SQLCMrpProcess", "SaveMrpConsumptionDs", EnumSqlFunctionType.Update, sqlParas);

        }

        /// <summary>
        /// Demand表更新
        /// </summary>
        public void SaveMrpDemandDs(DataSet doObj)
        {
            // Persists the changed rows of the "Demand" table: the command only updates NetQty.
            this._Persist(doObj, "Demand", "MRP", "SQLCMrpProcess", "SaveMrpDemandDs", EnumSqlFunctionType.Update, null);

        }

        /// <summary>
        /// 重新装入毛需求
        /// </summary>
        public int MrpDataRecheck(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId", projectId);

            // Uses only the project id and returns the non-query count.
            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "MrpDataRecheck",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;

        }
        #endregion


        #region 配比资源


        /// <summary>
        /// 提取需求单（BRP、SRP）
        /// </summary>
        public int BrpGetDemand(DataSet ids, bool brp)
        {
            int intRst = -1;
            // intSo and intEx record whether a first id has already been written to each list, so
            // that only later ids get a leading comma.
            int intSo = 0, intEx = 0;
            string strId1s = "";
            string strId2s = "";
            ExecuteParameters sqlParas = new ExecuteParameters();
            Hashtable AddParas = new Hashtable();

            // Only the first table is read, so ids must hold at least one table whose rows carry
            // SoType and SoDId columns. The row count taken here is not used further.
            System.Data.DataTable tbId = ids.Tables[0];
            Int32 cntSelecionRows = tbId.Rows.Count;

            foreach (System.Data.DataRow drInfo in tbId.Rows)
            {
                // SoType is parsed from its text. A value of 1 goes to the Ids list and every
                // other value goes to ExIds. DBNull gives an empty string, on which Convert.ToByte
                // throws FormatException, and text beyond 0 to 255 throws OverflowException.
                if (Convert.ToByte(drInfo["SoType"].ToString()) == 1)
                {
                    if (intSo > 0)
                        strId1s = strId1s + "," + ToSqlId(drInfo["SoDId"]);
                    else
                    {
                        strId1s = strId1s + ToSqlId(drInfo["SoDId"]);
                        intSo = 1;
                    }
                }
                else if (intEx > 0)
                    strId2s = strId2s + "," + ToSqlId(drInfo["SoDId"]);
                else
                {
                    strId2s = strId2s + ToSqlId(drInfo["SoDId"]);
                    intEx = 1;
                }
            }


            // An empty group becomes (-1), so each value is still a bracketed list. For example,
            // rows (SoType 1, SoDId 10), (2, 20) and (1, 11) give Ids = (10,11) and ExIds = (20).
            // With no type-1 rows, Ids is (-1).
            if (intSo == 0)
                AddParas.Add("Ids", "(-1)");
            else
                AddParas.Add("Ids", "(" + strId1s + ")");

            if (intEx == 0)
                AddParas.Add("ExIds", "(-1)");
            else
                AddParas.Add("ExIds", "(" + strId2s + ")");

            try
            {
                // The lists travel in AddParas, a second collection beside the empty sqlParas.
                // When brp is true the command is BrpGetDemand in SQLCBrpProcess; otherwise it is
                // SrpGetDemand in SQLCMrpProcess.
                if (brp)
                    intRst = this._ExecuteNonQuery("MRP", "SQLCBrpProcess", "BrpGetDemand",
                                EnumSqlFunctionType.None, sqlParas, AddParas);
                else
                    intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpGetDemand",
                                EnumSqlFunctionType.None, sqlParas, AddParas);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return intRst;
        }

        /// <summary>
        /// Turns a value into the decimal text of a long, or into -1 when it does not parse, so the
        /// id lists only ever hold digits, minus signs and commas. For example, 42 gives 42, " 7 "
        /// gives 7 because surrounding whitespace is allowed, and null, DBNull or abc give -1.
        /// </summary>
        private static string ToSqlId(object value)
        {
            long id;
            if (long.TryParse(Convert.ToString(value), out id))
                return id.ToString();
            return "-1";
        }

        /// <summary>
        /// 提取当前单据
        /// </summary>
        public int GetBrpProcPart(int mpsProjId, int mrpProjId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // Takes the MPS and MRP project ids as a pair, as the other BRP and SRP steps in this
            // class do.
            sqlParas.Add("@v_MpsProjId", mpsProjId);
            sqlParas.Add("@v_MrpProjId", mrpProjId);
            Int32 intRst = 0;

            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetBrpProcPart",
                             SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }

        /// <summary>
        /// BRP运算结果保存
        /// </summary>
        public int BrpClearData(int mpsProjectId, int mrpProjectId)
        {
            ExecuteParameters sqlParas = new ExecuteParameters();
            Int32 intRst = 0;

            sqlParas.Add("@v_MpsProjectId", mpsProjectId);
            sqlParas.Add("@v_MrpProjectId", mrpProjectId);

            // Runs in the SQLCBrpProcess group with EnumSqlFunctionType.None and returns the
            // non-query count.
            intRst = this._ExecuteNonQuery("MRP", "SQLCBrpProcess", "BrpClearData",
                        EnumSqlFunctionType.None, sqlParas);

            return intRst;
        }

        /// <summary>
        /// 在靠近需求点或顺推日期范围内分配资源
        /// </summary>
        public int BrpGenSupply(int llc, int mpsProjectId, int mrpProjectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // Sends llc together with both project ids to the SQLCBrpProcess group.
            sqlParas.Add("@v_llc", llc);
            sqlParas.Add("@v_MpsProjectId", mpsProjectId);
            sqlParas.Add("@v_MrpProjectId", mrpProjectId);
            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCBrpProcess", "BrpGenSupply",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
            return intRst;
        }


        /// <summary>
        /// 产生净需求
        /// </summary>
        public int BrpGenNetDemand(Hashtable Paras)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();

            // The account id comes from _ContextHelper. Only mpsProjectId and mrpProjectId are
            // read from Paras, and each must be a boxed int; a missing key throws
            // NullReferenceException.
            sqlParas.Add("@v_AccId", this._ContextHelper.UserAccountId);

            sqlParas.Add("@v_mpsProjectId", (int)Paras["mpsProjectId"]);
            sqlParas.Add("@v_mrpProjectId", (int)Paras["mrpProjectId"]);

            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCBrpProcess", "BrpGenNetDemand",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
            return intRst;
        }

        #endregion

        #region 资源冲突处理

        /// <summary>
        /// 创建临时表
        /// </summary>
        public void SrpCreateTempTable()
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // Runs with no parameters and discards the count.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpCreateTempTable",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

        }

        /// <summary>
        /// 提取当前单据
        /// </summary>
        public int GetSrpTempPart(byte mpsFlag, int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // mpsFlag is a byte sent as @MpsFlag, the same parameter name DACMrp.GetCurrentStock
            // uses.
            sqlParas.Add("@MpsFlag", mpsFlag);
            sqlParas.Add("@ProjectId", projectId);

            Int32 intRst = 0;

            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetSrpTempPart",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

            return intRst;
        }

        /// <summary>
        /// 计算期初库存
        /// </summary>
        public int GetSrpCurrentStock(int mpsProjId, int mrpProjId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_MpsProjId", mpsProjId);
            sqlParas.Add("@v_MrpProjId", mrpProjId);

            Int32 intRst = 0;

            // Takes the MPS and MRP project ids, not the single project id and refresh flag that
            // GetCurrentStock takes.
            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetSrpCurrentStock",
                                 SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }

        /// <summary>
        /// 汇集需求数据 
        /// </summary>
        public int SrpDataCollectrion(int mpsProjId, int mrpProjId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_MpsProjId", mpsProjId);
            sqlParas.Add("@v_MrpProjId", mrpProjId);
            Int32 intRst = 0;

            intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpDataCollection",
                             SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            return intRst;
        }

        /// <summary>
        /// SRP运算结果保存
        /// </summary>
        public void AddNewCo(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@ProjectId", projectId);

            // Runs with EnumSqlFunctionType.None and returns nothing.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "AddNewCo",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }


        /// <summary>
        /// 获取当前的低位码信息(mWorkBall)
        /// </summary>
        public int GetSrpAtpData(int llc)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_Llc", llc);

            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "GetSrpAtpData",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);

            // Returns @v_Llc read back after the call, not the non-query count, so the command is
            // expected to write a new value into it. The cast needs a boxed Int32.
            return (Int32)sqlParas["@v_Llc"];
        }


        /// <summary>
        /// 批量生订单中分析物料供应情况
        /// </summary>
        public void SrpAtpProcess(int mpsProjId, int mrpProjId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_MpsProjId", mpsProjId);
            sqlParas.Add("@v_MrpProjId", mrpProjId);

            // The non-query count is stored but not returned, so callers see only exceptions.
            // SrpGenSupply and SrpGenNetDemand below behave the same way.
            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpAtpProcess",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
        }

        /// <summary>
        /// 分配资源
        /// </summary>
        public void SrpGenSupply(int mpsProjId, int mrpProjId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_MpsProjId", mpsProjId);
            sqlParas.Add("@v_MrpProjId", mrpProjId);

            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpGenSupply",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
        }

        /// <summary>
        /// 产生净需求
        /// </summary>
        public void SrpGenNetDemand(int mpsProjId, int mrpProjId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // As in GenerateNetDemand, the account id comes from _ContextHelper, not from the
            // caller.
            sqlParas.Add("@v_AccId", this._ContextHelper.UserAccountId);
            sqlParas.Add("@v_MpsProjId", mpsProjId);
            sqlParas.Add("@v_MrpProjId", mrpProjId);

            Int32 intRst = this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "SrpGenNetDemand",
                        SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
        }


        #endregion

        /// <summary>
        /// 获取计划运算日期
        /// </summary>
        public DateTime GetProcDate(int projectId)
        {

            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();

            sqlParas.Add("@ProjectId", projectId);

            object obj = this._ExecuteScalar("MRP", "SQLCMrpProcess", "GetProcDate",
                                        EnumSqlFunctionType.None, sqlParas);
            // A null scalar yields 1900-01-01 in place of a run date, and any other value goes
            // through Convert.ToDateTime.
            if (obj != null)
            {
                return Convert.ToDateTime(obj);
            }
            else
            {
                return Convert.ToDateTime("1900-1-1");
            }
        }



        /// <summary>
        /// 获取计划项目
        /// </summary>
        public int GetProjects(System.Data.DataTable dt)
        {
            int intRst = 0;
            ExecuteParameters sqlParas = new ExecuteParameters();


            // Uses the _Fill overload that takes a DataTable directly, with no table name.
            intRst = this._Fill(dt, "MRP", "SQLCMrpProcess", "GetProjects",
                                       EnumSqlFunctionType.None, sqlParas);

            return intRst;

        }

        /// <summary>
        /// 清除新产生的预测数据
        /// </summary>
        public void ClearNewCo(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@ProjectId", projectId);

            // Takes only the project id and returns nothing.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "ClearNewCo",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }

        /// <summary>
        /// 删除当前MRP UFDATA历史中的材料消耗数据
        /// </summary>
        public void ClearConsumptionData(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@ProjectId", projectId);

            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "ClearConsumptionData",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }


        /// <summary>
        /// 业务参照刷新
        /// </summary>
        /// <param name="dbtsFlag"></param>
        public void BusDataRefresh(bool dbtsFlag)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            // dbtsFlag is a bool sent as @v_DbtsFlag.
            sqlParas.Add("@v_DbtsFlag", dbtsFlag);
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "BusDataRefresh",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
        }

        /// <summary>
        /// MRP调整
        /// </summary>
        /// <param name="projectId"></param>
        public void Refresh(int projectId)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@v_ProjectId", projectId);
            // Runs the Refresh command for one project with NonQuery and discards the count.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "Refresh",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.NonQuery, sqlParas);
        }


        /// <summary>
        /// 生成APS排产计划
        /// </summary>
        public int SaveToSchedule(DataSet doObj)
        {
            ExecuteParameters sqlParas = new ExecuteParameters();


            // Persists the changed rows of the "Demand" table into "SaveToSchedule", which only
            // updates. It returns the count from _Persist.
            int intRst = this._Persist(doObj, "Demand", "MRP", "SQLCMrpProcess", "SaveToSchedule",
                                        EnumSqlFunctionType.Update, null);

            return intRst;

        }



        /// <summary>
        /// UpdNetDemandFlag临时表的创建
        /// </summary>
        public void RefreshCreateTempTable()
        {
            ExecuteParameters sqlParas = new ExecuteParameters();


            // Per the summaries, this method and RefreshDropTempTable create and drop a temp table
            // for UpdNetDemandFlag. Nothing in this class calls them in order, so the caller must
            // do so.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "RefreshCreateTempTable",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }


        /// <summary>
        /// UpdNetDemandFlag临时表的删除
        /// </summary>
        public void RefreshDropTempTable()
        {
            ExecuteParameters sqlParas = new ExecuteParameters();


            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "RefreshDropTempTable",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }

        /// <summary>
        /// 更新计划单据的键表中的净需求标志
        /// </summary>
        public void UpdNetDemandFlag()
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();


            // Runs with no parameters. UpdNetDemandFlagByProject runs the same kind of update for
            // one project id only.
            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "UpdNetDemandFlag",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }

        /// <summary>
        /// 更新指定计划项目的计划单据的键表中的净需求标志
        /// </summary>
        public void UpdNetDemandFlagByProject(Int32 projectid)
        {
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();

            sqlParas.Add("@ProjectId", projectid);

            this._ExecuteNonQuery("MRP", "SQLCMrpProcess", "UpdNetDemandFlagByProject",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);
        }

        public DataSet CalLowLevelCode(int projectId)
        {
            DataSet ds = new DataSet();
            SelsaRo.U8.WELNOREN.DAC.ExecuteParameters sqlParas = new SelsaRo.U8.WELNOREN.DAC.ExecuteParameters();
            sqlParas.Add("@ProjectId", projectId);

            // The fill count is dropped. The caller gets a new DataSet whose BomErrors table holds
            // whatever the command returned.
            this._Fill(ds, "BomErrors", "MRP", "SQLCMrpProcess", "CalLowLevelCode",
                       SelsaRo.U8.WELNOREN.DAC.EnumSqlFunctionType.None, sqlParas);

            return ds;
        }
    }
}
