/*
 * Loads and saves plan project records through the inherited DACObject helpers, each call naming
 * the "MPS" module, a SQL collection and a statement key. Save reads PlanCodeId from the first row
 * of the first table and asks GetIdByPlanCodeId for an existing project. A positive id means every
 * column is bound as a parameter and the matching record is updated. Otherwise an identity value
 * is generated and the row is inserted. The scalar lookups turn a null result into -1, so callers
 * must read -1 as "no record".
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.DAC;
using IDSrv = SelsaRo.U8.WELNOREN.DAC.IDSrv;

namespace SelsaRo.U8.MPS.DAC
{
    public class DACPlanProject : DACObject
    {
        #region 构造函数
        public DACPlanProject()
        {
            
        }
        #endregion 构造函数

        #region getter/setter

        #endregion getter/setter

        #region 公共方法

        /// <summary>
        /// 获取所有数据
        /// </summary>
        /// <param name="doObj"></param>
        /// <returns></returns>
        public int RetrieveAll(DataSet doObj)
        {
            int count = 0;
            // The value from _Fill is returned as it comes. Unlike the other methods, this one
            // uses the "SQLCProject" collection and binds no parameters.
            count = this._Fill(doObj, "PlanProject", "MPS", "SQLCProject"
                , "RetrieveAll", EnumSqlFunctionType.Select, null);
            return count;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="doObj"></param>
        public void Save(DataSet doObj)
        {
            // Only row 0 of table 0 is used. Rows[0] throws on an empty table, and the unboxing
            // cast throws if PlanCodeId is DBNull or not a boxed int.
            int PlanCodeId = (int)doObj.Tables[0].Rows[0]["PlanCodeId"];
            int ProjectId = this.GetIdByPlanCodeId(PlanCodeId);

            // GetIdByPlanCodeId returns -1 when nothing matches, so only a found id takes the
            // update path. Example: PlanCodeId 3 maps to project 17, so the row updates project
            // 17.
            if (ProjectId > 0)
            {
                ExecuteParameters sqlParams = new ExecuteParameters();
                // Each column becomes a parameter named "@" plus the column name, so the update
                // statement must accept exactly the columns the table carries.
                foreach (DataColumn dc in doObj.Tables[0].Columns)
                {
                    if (dc.ColumnName.Equals("ProjectId"))
                    {
                        // The id found in the database replaces whatever the row holds. For
                        // example, a row with ProjectId 0 still updates project 17.
                        sqlParams.Add("@" + dc.ColumnName, ProjectId);
                    }
                    else if (doObj.Tables[0].Rows[0].IsNull(dc))
                    {
                        // Null cells are bound as DBNull.Value rather than as the cell object, so
                        // the statement receives a database null.
                        sqlParams.Add("@" + dc.ColumnName, DBNull.Value);
                    }
                    else
                    {
                        sqlParams.Add("@" + dc.ColumnName, doObj.Tables[0].Rows[0][dc]);
                    }
                }
                this._ExecuteNonQuery("MPS", "SQLCPlanProject"
                    , "DefaultUpdatePlanProject", sqlParams);
                // Returning here skips identity generation and the insert below. An update never
                // allocates a new id.
                return;
            }
            //生成id
            IDSrv.PKSetterParameter pkParams = new IDSrv.PKSetterParameter();
            // Registers the PlanProject table with its key source. _SetIdentityValue must run
            // before _Persist so the inserted row already carries its generated id.
            pkParams.Add(doObj, "PlanProject", "mps_planproject");
            
            this._SetIdentityValue(pkParams);
            //保存
            this._Persist(doObj, "PlanProject", "MPS", "SQLCPlanProject"
                , "PlanProject", EnumSqlFunctionType.Insert, null);
        }

        /// <summary>
        /// 根据计划方案Id获取计划方案对应的计划项目Id
        /// </summary>
        /// <param name="PlanCodeId"></param>
        /// <returns></returns>
        public int GetIdByPlanCodeId(int PlanCodeId)
        {
            ExecuteParameters sqlParam = new ExecuteParameters();
            sqlParam.Add("@PlanCodeId", PlanCodeId);
            object obj = this._ExecuteScalar("MPS", "SQLCPlanProject"
                , "GetIdByPlanCodeId", EnumSqlFunctionType.Select, sqlParam);
            // A null scalar means no project is linked to this plan code. Any non-null value must
            // be a boxed int or the cast throws.
            if (object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }


        /// <summary>
        /// 根据计划项目Id获取计划项目
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ProjectId"></param>
        public void LoadByProjectId(DataSet ds, int ProjectId)
        {
            ExecuteParameters sqlParam = new ExecuteParameters();
            sqlParam.Add("@ProjectId", ProjectId);
            // The _Fill result is discarded, so callers check the PlanProject table to see whether
            // a row was loaded.
            this._Fill(ds, "PlanProject", "MPS", "SQLCPlanProject"
                , "DefaultSelectPlanProject", EnumSqlFunctionType.Select, sqlParam);
        }
        /// <summary>
        /// 根据激活码获取计划项目Id
        /// </summary>
        /// <param name="PlanType"></param>
        /// <returns></returns>
        public int GetIdByActiveFlag(int PlanType)
        {
            ExecuteParameters sqlParam = new ExecuteParameters();
            sqlParam.Add("@PlanType", PlanType);
            object obj = this._ExecuteScalar("MPS", "SQLCPlanProject"
                , "GetIdByActiveFlag", EnumSqlFunctionType.Select, sqlParam);
            // -1 signals that no project matched the given PlanType.
            if (object.Equals(obj, null))
            {
                return -1;
            }
            return (int)obj;
        }

        /// <summary>
        /// 更新激活码状态
        /// </summary>
        /// <param name="ProjectId"></param>
        /// <param name="ActiveFlag"></param>
        public void UpdateActiveFlag(int ProjectId, bool ActiveFlag)
        {
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@ProjectId", ProjectId);
            sqlParams.Add("@ActiveFlag", ActiveFlag);
            // The bool is bound as-is. How it maps to the column is up to the provider behind
            // _ExecuteNonQuery.
            this._ExecuteNonQuery("MPS", "SQLCPlanProject"
                , "UpdateActiveFlag", sqlParams);
        }
        /// <summary>
        /// 根据Id删除数据
        /// </summary>
        /// <param name="ProjectId"></param>
        public void DeleteProjectIdData(int ProjectId)
        {
            ExecuteParameters sqlParams = new ExecuteParameters();
            sqlParams.Add("@ProjectId", ProjectId);
            // No rows-affected count is returned, so deleting an id that does not exist looks the
            // same as a successful delete.
            this._ExecuteNonQuery("MPS", "SQLCPlanProject"
                , "DeleteProjectIdData", sqlParams);
        }
        #endregion 公共方法
    }
}
