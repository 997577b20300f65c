/*
 * Loads batches of manufacturing data into a DataSet the caller supplies, one method per kind of
 * record. Each method passes the caller's WHERE fragment under the "Condition" key to an id query
 * in the "WELNOREN"/"DTFSQLC" SQL set. It then fills named tables once per returned id, so rows
 * for all ids pile up in the same tables. Each method returns -1 when the id list is null and
 * otherwise a count. The methods do not call one another and keep no fields, so they can run in
 * any order. RetrieveRMBomByCondition alone reads settings from SCM_ImportDefaultValSet, narrows
 * the condition with them, and prunes the loaded rows afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.Text;
using SelsaRo.U8.WELNOREN.DOSchema.DTF;
using SelsaRo.U8.WELNOREN.DAC;

namespace SelsaRo.U8.WELNORENCommon.DAC
{
    /// <summary>
    /// 批量拉取DAC接口
    /// </summary>
    public class DACDTF : DACObject
    {

        /// <summary>
        /// Loads the BOMs that match the condition and two configured define values, then keeps
        /// only components whose inventory define column holds the required literal. It returns 0
        /// when either setting is missing, -1 when the id query yields null, and otherwise the
        /// number of Version rows left after pruning.
        /// </summary>
        public int RetrieveRMBomByCondition(DataSet ds, string whereCondition)
        {
            // ISNULL turns a NULL cValue into an empty string, so an unset value and a missing row
            // both end in the early return of 0 below.
            object valObj = StaticDAC.ExecuteScalar("SELECT ISNULL(cValue,'') FROM SCM_ImportDefaultValSet WHERE cFldName = 'process_cInvDefine'");
            string sInvDefine = string.Empty;
            // The column suffix is whatever follows the first ten characters of the setting,
            // prefixed with "Define". The stored value must therefore be at least ten characters
            // long, or Substring throws. The result is used twice: as inventory.cInv + sInvDefine
            // in SQL, and as a column name in InvDefinesDs, where it matches one of the
            // Define1..Define10 aliases.
            if (valObj != null && valObj != DBNull.Value && !string.IsNullOrEmpty((string)valObj))
                sInvDefine = "Define" + ((string)valObj).Substring(10);
            else
                return 0;
            
            // valObj is reused for the second setting, which names the define column on Bom_Bom.
            valObj = StaticDAC.ExecuteScalar("SELECT ISNULL(cValue,'') FROM SCM_ImportDefaultValSet WHERE cFldName = 'bom_Define'");

            // The fixed BomType and Status filters are added before the bom_Define check.
            // whereCondition is a local copy, so the caller's string is unchanged even when the
            // method returns 0 below.
            whereCondition += " AND Bom_Bom.BomType = 1 AND Bom_Bom.Status = 3 ";
            if (valObj != null && valObj != DBNull.Value && !string.IsNullOrEmpty((string)valObj))
            {
                // This setting must be at least seven characters long, since Substring(7) keeps
                // only what follows them. Both added comparisons test against fixed literal
                // values, so only BOMs and inventory rows tagged with exactly those texts pass.
                whereCondition += " AND Bom_Bom.Define" + ((string)valObj).Substring(7) + " = '门店加工配方' AND inventory.cInv" + sInvDefine + " = '店内加工产品'";
            }
            else
            {
                // A return of 0 here means the second setting is not configured, which is
                // different from the -1 returned on a failed id lookup.
                return 0;
            }

            // The id query takes no parameters of its own. The caller's condition goes in only
            // through the Hashtable entry "Condition".
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryBomId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "SaleBom_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryBomId == null) return -1;
            // Every element of the ArrayList must be a boxed int, or ToArray(typeof(int)) throws.
            int[] aiBomId = (int[])aryBomId.ToArray(typeof(int));

            foreach (int iBomId in aiBomId)
            {
                // Each id gets a fresh parameter set holding only its @BomId. That set is shared
                // by all six fills for the id.
                ep = new ExecuteParameters();
                ep.Add("@BomId", iBomId);

                // Rows for every BOM are appended to the same six tables. Later steps tie them
                // back together through the BomId and OptionsId columns.
                this._Fill(ds, "Version", "WELNOREN", "DTFSQLC", "SaleBom_GetVersion", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Parent", "WELNOREN", "DTFSQLC", "SaleBom_GetParent", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "ComponentOpt", "WELNOREN", "DTFSQLC", "SaleBom_GetComponentOpt", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Component", "WELNOREN", "DTFSQLC", "SaleBom_GetComponent", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "ComponentLoc", "WELNOREN", "DTFSQLC", "SaleBom_GetComponentLoc", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "ComponentSub", "WELNOREN", "DTFSQLC", "SaleBom_GetComponentSub", EnumSqlFunctionType.Execute, ep);
            }

            // sInvDefine is non-empty by this point because the method returned otherwise. The
            // pruning block runs only when at least one BOM id was found.
            if (!string.IsNullOrEmpty(sInvDefine) && aiBomId.Length > 0)
            {
                InvDefinesDs dsDef = new InvDefinesDs();
                StringBuilder sbBomId = new StringBuilder();
                foreach (int iBomId in aiBomId)
                {
                    // Builds a list such as "5 , 8 , ". The Substring below cuts the last two
                    // characters, leaving "5 , 8 ", which is a valid IN list. An empty list never
                    // reaches here because of the Length check.
                    sbBomId.Append(iBomId + " , ");
                }


                // 取明细产品的定义
                string sql = string.Format(@"SELECT distinct cInvCode as InvCode , cInvDefine1 As Define1 , cInvDefine2 As Define2 , cInvDefine3 As Define3 , cInvDefine4 As Define4 , cInvDefine5 As Define5 , cInvDefine6 As Define6 , cInvDefine7 As Define7 , cInvDefine8 As Define8, cInvDefine9 As Define9 , cInvDefine10 As Define10 From Inventory where cInvCode in (select invcode from bas_part where PartId in ( Select parentid as partid from bom_parent where BomId in ({0}) Union Select componentid as partid from bom_opcomponent where BomId in ({0})))", sbBomId.ToString().Substring(0, sbBomId.Length - 2));
                // Reads the ten define columns of each inventory item used as a parent or option
                // component of the loaded BOMs. Define1..Define10 are aliased so the column named
                // by sInvDefine can be read by name.
                StaticDAC.ExecuteFill(dsDef.Defines, sql);

                // Only Component, ComponentOpt and Version rows are pruned. Parent, ComponentLoc
                // and ComponentSub keep everything the fills loaded.
                DataRowCollection rows = ds.Tables["Component"].Rows; // 材料清单
                // Walks backwards so that indices still to be visited stay valid if Delete removes
                // a row from the collection at once.
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = rows[i];

                    // A component whose inventory code has no define row, has a null value in the
                    // configured column, or has a value other than the literal is dropped.
                    InvDefinesDs.DefinesRow defRow = dsDef.Defines.FindByInvCode((string)row["InvCode"]);

                    // 根据定义过滤数据
                    if (defRow == null || defRow.IsNull(sInvDefine) || (string)defRow[sInvDefine] != "店内加工材料")
                    {
                        // The option rows that share the dropped component's OptionsId go with it,
                        // so that no option rows are left pointing at the removed component.
                        DataRow[] drs = ds.Tables["ComponentOpt"].Select("OptionsId = " + (int)row["OptionsId"]);
                        if (drs != null)
                            foreach (DataRow dr in drs)
                                dr.Delete();
                        row.Delete();
                    }
                }

                // Commits the deletions, so the rows are gone before the Version pass and the
                // Select calls there see only surviving components.
                ds.AcceptChanges();

                rows = ds.Tables["Version"].Rows; // 版本数据
                for (int i = rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = rows[i];
                    // A Version row is kept only while at least one Component row with its BomId
                    // survived. For example, a BOM whose every component failed the define test
                    // loses its Version row.
                    DataRow[] drs = ds.Tables["Component"].Select("BomId = " + (int)row["BomId"]);
                    if (drs == null || drs.Length == 0)
                        row.Delete();
                }

                // Without this commit, Rows.Count below would still include rows in the Deleted
                // state.
                ds.AcceptChanges();
                    
            }
            
            // When no BOM id was found no fill ran, so the caller's DataSet must already contain a
            // "Version" table for this line to work.
            return ds.Tables["Version"].Rows.Count;
        }

        /// <summary>
        /// Same pattern as the RM variant, but with the Bom_ SQL entries and the caller's condition
        /// unchanged. No settings are read and no rows are pruned. It returns -1 on a null id list,
        /// otherwise the number of ids.
        /// </summary>
        public int RetrieveBomByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryBomId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "Bom_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryBomId == null) return -1;
            // As in every method here, the id list must hold boxed ints, and an empty list returns
            // 0 without touching ds.
            int[] aiBomId = (int[])aryBomId.ToArray(typeof(int));

            foreach (int iBomId in aiBomId)
            {
                // A new parameter set per id keeps @BomId single-valued. The six fills that follow
                // share it.
                ep = new ExecuteParameters();
                ep.Add("@BomId", iBomId);

                this._Fill(ds, "Version", "WELNOREN", "DTFSQLC", "Bom_GetVersion", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Parent", "WELNOREN", "DTFSQLC", "Bom_GetParent", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "ComponentOpt", "WELNOREN", "DTFSQLC", "Bom_GetComponentOpt", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Component", "WELNOREN", "DTFSQLC", "Bom_GetComponent", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "ComponentLoc", "WELNOREN", "DTFSQLC", "Bom_GetComponentLoc", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "ComponentSub", "WELNOREN", "DTFSQLC", "Bom_GetComponentSub", EnumSqlFunctionType.Execute, ep);
            }
            // The count is of ids, not of rows. Each id may add any number of rows to each table.
            return aiBomId.Length;
        }

        public int RetrieveMOrderByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "MOrder_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                // All five fills for one order share this @MoId parameter set.
                ep.Add("@MoId", iId);
                this._Fill(ds, "Order", "WELNOREN", "DTFSQLC", "MOrder_GetOrder", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "OrderDetail", "WELNOREN", "DTFSQLC", "MOrder_GetOrderDetail", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "MOrderDetail", "WELNOREN", "DTFSQLC", "MOrder_GetMOrderDetail", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Allocate", "WELNOREN", "DTFSQLC", "MOrder_GetAllocate", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "AllocateSub", "WELNOREN", "DTFSQLC", "MOrder_GetAllocateSub", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveOperationByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "Operation_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@OperationId", iId);

                this._Fill(ds, "OperationInsp", "WELNOREN", "DTFSQLC", "Operation_GetOperationInsp", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "OperationDetail", "WELNOREN", "DTFSQLC", "Operation_GetOperationDetail", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "OperationRes", "WELNOREN", "DTFSQLC", "Operation_GetOperationRes", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrievePartProLineByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC", 
                "PartProLine_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@PartProLineId", iId);

                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "PartProLine_GetHeader", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "PartProLine_GetBody", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveResourceByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "Resource_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@ResId", iId);
                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "Resource_GetHeader", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "Resource_GetBody", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveResourceListByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "ResourceList_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@ResListId", iId);
                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "ResourceList_GetHeader", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "ResourceList_GetBody", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveRoutingByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "Routing_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                // Note the parameter name here is @PRoutingId, which differs from the pattern used
                // for the other ids.
                ep.Add("@PRoutingId", iId);

                this._Fill(ds, "Version", "WELNOREN", "DTFSQLC", "Routing_GetVersion", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Part", "WELNOREN", "DTFSQLC", "Routing_GetPart", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "RoutingInsp", "WELNOREN", "DTFSQLC", "Routing_GetRoutingInsp", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "RoutingDetail", "WELNOREN", "DTFSQLC", "Routing_GetRoutingDetail", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "RoutingRes", "WELNOREN", "DTFSQLC", "Routing_GetRoutingRes", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveTimeBucketByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "TimeBucket_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@TbId", iId);
                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "TimeBucket_GetHeader", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "TimeBucket_GetBody", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveTimeFenceByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "TimeFence_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@TfId", iId);
                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "TimeFence_GetHeader", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "TimeFence_GetBody", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveWorkCenterByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "WorkCenter_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@WcId", iId);
                this._Fill(ds, "WorkCenter", "WELNOREN", "DTFSQLC", "WorkCenter_GetWorkCenter", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveWorkShiftByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "WorkShift_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@WorkShiftId", iId);
                this._Fill(ds, "WorkShift", "WELNOREN", "DTFSQLC", "WorkShift_GetWorkShift", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveForecastVSesByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "ForecastVs_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@ForecastVsId", iId);
                this._Fill(ds, "ForecastVs", "WELNOREN", "DTFSQLC", "ForecastVs_GetForecastVs", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveATPRulesByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "ATPRule_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@ATPId", iId);
                this._Fill(ds, "ATPRule", "WELNOREN", "DTFSQLC", "ATPRule_GetATPRule", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveForecastByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "Forecast_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@ForecastId", iId);
                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "Forecast_GetForecast", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "Forecast_GetForecastDetail", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveNetDemandByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "NetDemand_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@ProjectId", iId);
                this._Fill(ds, "Header", "WELNOREN", "DTFSQLC", "NetDemand_GetPlanProject", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "Body", "WELNOREN", "DTFSQLC", "NetDemand_GetNetDemand", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveWorkHrNoteByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "WorkHrNote_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@WorkHrId", iId);
                this._Fill(ds, "WorkhrNote", "WELNOREN", "DTFSQLC", "WorkHrNote_GetWorkhrNote", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "WorkhrNoteSum", "WELNOREN", "DTFSQLC", "WorkHrNote_GetWorkhrNoteSum", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "WorkhrNoteReason", "WELNOREN", "DTFSQLC", "WorkHrNote_GetWorkhrNoteReason", EnumSqlFunctionType.Execute, ep);
                this._Fill(ds, "WorkhrNoteDetail", "WELNOREN", "DTFSQLC", "WorkHrNote_GetWorkhrNoteDetail", EnumSqlFunctionType.Execute, ep);
            }
            return aiId.Length;
        }

        public int RetrieveOpTransformByCondition(DataSet ds, string whereCondition)
        {
            ExecuteParameters ep = new ExecuteParameters();
            Hashtable htHashtable = new Hashtable();
            htHashtable["Condition"] = whereCondition;
            ArrayList aryId = this._FillArrayUsingColumn("WELNOREN", "DTFSQLC",
                "OpTransform_GetIDsByCondition", 0, EnumSqlFunctionType.Execute, ep, htHashtable);
            if (aryId == null) return -1;
            int[] aiId = (int[])aryId.ToArray(typeof(int));

            foreach (int iId in aiId)
            {
                ep = new ExecuteParameters();
                ep.Add("@TransformId", iId);
                this._Fill(ds, "OpTransform", "WELNOREN", "DTFSQLC", "OpTransform_GetOpTransform", EnumSqlFunctionType.Execute, ep);
            }
            // As elsewhere, this is the number of ids the condition matched, not the number of
            // rows loaded.
            return aiId.Length;
        }
    }
}
