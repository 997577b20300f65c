/*
 * Keeps the list of plan code records as an editable archive grid backed by a PlanCode entity.
 * _LoadData fetches every record through MPSExecutor and keeps the typed dataset inside the
 * entity. It returns a copy whose PlanType and DefPlanFlag columns hold display text. The private
 * detail properties read and write the entity row at _CurrentDetailPropertyRow, mapping empty text
 * to null or false. _Delete removes entity rows, _Save packs changes and sends them back through
 * MPSExecutor, and _UnDo reloads from the server.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DOSchema.BAS;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.MPS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;

namespace SelsaRo.U8.MPS.UIP
{
    /// <summary>
    /// 计划方案档案列表
    /// </summary>
    public class MP01007 : DPArchive
    {
        public MP01007() : base("MPS")
		{
        }

        #region 实体行属性

        private PlanCode __plancode;
        /// <summary>
        /// Resolves to the entity row the base class currently points at, so __plancode must
        /// already be loaded.
        /// </summary>
        private PlanCodeItem item
        {
            get
            {
                return __plancode.PlanCodeItems[_CurrentDetailPropertyRow];
            }
        }

        private string __detailPlanCode
        {
            get
            {

                if (item.IsPropertyNull("PlanCode"))
                {
                    return String.Empty;
                }

                return item.PlanCode;
            }
            set
            {
                if (value.Length == 0)
                {
                    item.SetPropertyNull("PlanCode");
                }
                else
                {
                    item.PlanCode = value;
                }
            }
        }


        private string __detailDescription
        {
            get
            {

                if (item.IsPropertyNull("Description"))
                {
                    return String.Empty;
                }

                return item.Description;
            }
            set
            {
                if (value.Length == 0)
                {
                    item.SetPropertyNull("Description");
                }
                else
                {
                    item.Description = value;
                }
            }
        }


        private string __detailPlanType
        {
            get
            {

                if (item.IsPropertyNull("PlanType"))
                {
                    return String.Empty;
                }

                return _GetDisplayValue(item.PlanType);
            }
            set
            {
                // The reference check runs before any change, even clearing the value. A plan code
                // for which BFPlanCode_IsReferenced is true keeps its type, and the edit fails
                // with a business exception naming the code.
                int planCodeId2 = item.PlanCodeId;
                if (MPSExecutor.BFPlanCode_IsReferenced(planCodeId2, this))
                {
                    throw new UFBusinessException(CResource.CreateResource("U8.MPS.1015102", item.PlanCode));
                }
                else
                {
                    if (value.Length == 0)
                    {
                        item.SetPropertyNull("PlanType");
                    }
                    else
                    {
                        // Display text is turned back into an EnumPlanType through the plan-type
                        // display table.
                        item.PlanType = (SelsaRo.U8.WELNOREN.Common.EnumPlanType)_GetEnumValueFromDisplayValue(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType.EnumPlanType, value);
                    }

                }
            }
        }
        private string __detailDefPlanFlag
        {
            get
            {

                // A null flag is written as false on read, so displaying a row changes the entity.
                if (item.IsPropertyNull("DefPlanFlag"))
                {
                    item.DefPlanFlag = false;
                }

                return _GetDisplayValue(item.DefPlanFlag);
            }
            set
            {
                if (value.Length == 0)
                {
                    item.DefPlanFlag = false;
                }
                else
                {
                    item.DefPlanFlag = _GetBoolValue(value);
                }
            }
        }

        #endregion

        #region 生成视图实体

        protected override void _UnDo()
        {
            PlanCodeDs ds;
            // If the reload returns null, the previous entity is kept along with its edits.
            ds = ds = MPSExecutor.BFPlanCode_LoadAll(this);
            if (ds != null)
            {
                __plancode = new PlanCode(ds);
            }
        }

        protected override int _Save()
        {
            PlanCodeDs ds = __plancode.DataObject as PlanCodeDs;
            // Returns 0 without a server call when the dataset holds no changes, and 1 after a
            // save.
            if (!ds.HasChanges())
            {
                return 0;
            }
            else
            {
                // 保存表身行存储的数据
                if (__plancode.PlanCodeItems.Count > 0)
                {
                    // The integrity check and Pack run only when rows remain. If every row was
                    // deleted, the deletions still go to BFPlanCode_Save.
                    __plancode.CheckStructureIntegrity();
                    //DataObject与视图实体保持一致

                    __plancode.Pack();
                }

                MPSExecutor.BFPlanCode_Save(ds, this);

                
                return 1;
            }
        }
        #endregion

        #region 删除信息

        protected override void _Delete(int row)
        {
            // Removal goes through the IBusinessRowItemContainer interface using the grid row
            // index.
            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer t = null ;
            t = __plancode.PlanCodeItems;
            t.Remove(row);
        }


        #endregion

        #region 加载数据

        protected override DataSet _LoadData()
        {
            PlanCodeDs ds = null;
            DataSet viewDs;
            try
            {
                ds = MPSExecutor.BFPlanCode_LoadAll(this);
                if (ds == null)
                {
                    // With no data, a new row is added and the table then cleared, which leaves an
                    // empty PlanCode table.
                    ds = new PlanCodeDs();
                    PlanCodeDs.PlanCodeRow newRow = ds.PlanCode.NewPlanCodeRow();
                    ds.PlanCode.AddPlanCodeRow(newRow);
                    ds.Tables[0].Clear();
                }

                viewDs = ds.Copy();
                // The typed PlanType and DefPlanFlag columns are swapped for untyped ones, added
                // at the end of the column order, so they can hold display text instead of the
                // stored int and bool.
                viewDs.Tables[0].Columns.Remove("PlanType");
                viewDs.Tables[0].Columns.Add("PlanType");
                viewDs.Tables[0].Columns.Remove("DefPlanFlag");
                viewDs.Tables[0].Columns.Add("DefPlanFlag");

                // Rows are matched by index, which holds because viewDs is a copy. PlanType 1
                // shows "MPS" and 2 shows "MRP", while any other value or null leaves the cell
                // empty. A null DefPlanFlag displays as false.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    DataRow sourceRow = ds.Tables[0].Rows[i];
                    DataRow viewRow = viewDs.Tables[0].Rows[i];
                    if (!sourceRow.IsNull("PlanType") && Convert.ToInt32(sourceRow["PlanType"]) == 1)
                    {
                        viewRow["PlanType"] = "MPS";
                    }
                    else if (!sourceRow.IsNull("PlanType") && Convert.ToInt32(sourceRow["PlanType"]) == 2)
                    {
                        viewRow["PlanType"] = "MRP";
                    }

                    bool defPlanFlag = !sourceRow.IsNull("DefPlanFlag") && Convert.ToBoolean(sourceRow["DefPlanFlag"]);
                    viewRow["DefPlanFlag"] = _GetDisplayValue(defPlanFlag);
                }
            }
            catch (UFNoDataException)
            {
                // On no data the entity is reset to an empty dataset before rethrowing, so later
                // saves and deletes act on an empty list rather than stale rows.
                PlanCodeDs emptyDs = new PlanCodeDs();
                __plancode = new PlanCode(emptyDs);
                throw;
            }

            if (ds != null)
            {
                // The entity wraps the original typed dataset, not viewDs, so later saves use the
                // stored int and bool columns.
                __plancode = new PlanCode(ds);
                return viewDs;
            }

            return null;
        }

        #endregion
    }
}
