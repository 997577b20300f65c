/*
 * Represents a part's production line header, the first PartProline row of a PartProlineDs, with
 * its detail rows exposed as a PartProlineDetailCollection filtered by PartProLineId. SetPartId
 * resolves the part, then GetInventoryData picks the auxiliary unit from the part's inventory. It
 * pushes that unit's change rate and group type down to every detail row and clears their
 * sub-routing ids. Setting AuxUnitCode also recomputes the rates on the details. Delete marks the
 * header row deleted and saves the whole dataset through MOMExecutor.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// 存货产线业务实体
    /// </summary>
    [Serializable]
    public class PartProline : BusinessEntity
    {
        #region 对象初始化

        private PartProlineDs __dataSet;
        private PartProlineDs.PartProlineRow __dataSource;

        public PartProline(PartProlineDs doObj) : base("PartProline", doObj)
        {
            __dataSet = doObj;
            // The entity binds to the first PartProline row, so a dataset with an empty
            // PartProline table throws here before _Init runs.
            __dataSource = doObj.PartProline[0];

            this._Init(__dataSource);
        }
        #endregion

        #region 数据属性定义

        /// <summary>
        /// 对应PartProlineDs.PARTPROLINE中PartProLineId字段。
        /// </summary>
        public int PartProLineId
        {
            // This key has no setter, so it is never written through _SetProperty.
            get { return __dataSource.PartProLineId; }
        }
        /// <summary>
        /// 对应PartProlineDs.PARTPROLINE中PartId字段。
        /// </summary>
        public int PartId
        {
            get { return __dataSource.PartId; }
            set { this._SetProperty("PartId", value); }
        }

        /// <summary>
        /// 当PartId非空时返回对应存货
        /// </summary>
        public PartRefItem Part
        {
            get
            {
                // A null PartId returns null rather than reading the typed column, which would
                // throw on DBNull.
                if (__dataSource.IsPartIdNull())
                {
                    return null;
                }
                else
                {
                    return PartRef.Instance[PartId];
                }
            }
        }

        /// <summary>
        /// 对应PartProlineDs.PARTPROLINE中AuxUnitCode字段。
        /// </summary>
        public string AuxUnitCode
        {
            // The untyped indexer plus ToString turns a DBNull column into an empty string instead
            // of throwing.
            get { return __dataSource["AuxUnitCode"].ToString(); }
            set
            {
                this._SetProperty("AuxUnitCode", value);
                // After the code is stored, the rate is recomputed on every detail row. A
                // resolvable unit with a ChangeRate and a resolvable part use that rate and the
                // part's group type. Anything else resets the rows to rate 0 with group type 1.
                if (AuxUnit != null && Part != null && !AuxUnit.IsPropertyNull("ChangeRate"))
                {
                    // This needs both AuxUnit and Part to be non-null, which the condition above
                    // ensures.
                    PartProlineDs.SetDChangeRate(AuxUnit.ChangeRate, Part.Inventory.GroupType);
                }
                else
                {
                    PartProlineDs.SetDChangeRate(0, 1);
                }
            }
        }

        /// <summary>
        /// 当AuxUnitCode非空时返回对应的计量单位
        /// </summary>
        public MetricUnitRefItem AuxUnit
        {
            get
            {
                // Only DBNull counts as no unit, so an empty string code is still looked up in
                // MetricUnitRef.
                if (this.__dataSource.IsNull("AuxUnitCode"))
                {
                    return null;
                }
                else
                {

                    return MetricUnitRef.Instance[AuxUnitCode];
                }
            }
        }

        /// <summary>
        /// 访问产线明细
        /// </summary>
        [System.Diagnostics.DebuggerHidden]
        public PartProlineDetailCollection PartProlineDs
        {
            get
            {
                // The collection is created on first access and reused afterwards through
                // _GetInnerDataItem. Its name PartProlineDs matches the
                // __PrepareInnerItemDataSource_PartProlineDs method below.
                PartProlineDetailCollection dsInner = (PartProlineDetailCollection)this._GetInnerDataItem("PartProlineDs");
                if (dsInner == null)
                {
                    dsInner = (PartProlineDetailCollection)this._CreateInnerDataItem("PartProlineDs");
                }
                return dsInner;
            }
        }

        private void __PrepareInnerItemDataSource_PartProlineDs(out object objName, out DataView dv, out object[] param)
        {
            if (object.Equals(this.PartProLineId, null))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            DataTable dt = this._DataSource.Table.DataSet.Tables["PartProlineDetail"];
            // The view keeps only current rows of the dataset's PartProlineDetail table for this
            // header. For example, PartProLineId 12 gives the filter "PartProLineId = 12", and
            // deleted details drop out. The single param carries the id, which matches the
            // collection constructor's third argument.
            dv = new DataView(dt, "PartProLineId = " + PartProLineId, "", DataViewRowState.CurrentRows);
            objName = "PartProlineDs";
            param = new object[] { PartProLineId };
        }

        /// <summary>
        /// 对应PartProlineDs.PARTPROLINE中VTid字段。
        /// </summary>
        public int VTid
        {
            get { return __dataSource.VTid; }
            set { this._SetProperty("VTid", value); }
        }

        #endregion

        #region 属性预设值方法（不引起数据更改）

        public void SetPartId(string invCode, string[] freeItem)
        {
            // An empty code clears PartId and returns without touching the auxiliary unit or the
            // detail rows.
            if (invCode.Length == 0)
            {
                this.SetPropertyNull("PartId");
                return;
            }

            // The part is resolved from its code and free items. GetInventoryData then reads Part,
            // which depends on the PartId just written.
            this._SetProperty("PartId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            GetInventoryData();
        }

        #endregion

        #region 属性完整性检查的扩展函数
        /// <summary>
        /// Part must resolve here, since it is dereferenced without a null test. A non-zero
        /// GroupType makes the inventory's MO unit the auxiliary unit. Assigning AuxUnitCode
        /// already runs the setter's rate update, and the following call sets the rates again from
        /// MOComMetricUnit. Group type 0 clears the unit and resets the rates to 0 with group type
        /// 1.
        /// </summary>
        public void GetInventoryData()
        {
            if (Part.Inventory.GroupType != 0)
            {
                AuxUnitCode = Part.Inventory.MOComUnitCode;
                PartProlineDs.SetDChangeRate(Part.Inventory.MOComMetricUnit.ChangeRate, Part.Inventory.GroupType);
            }
            else
            {
                this.SetPropertyNull("AuxUnitCode");
                PartProlineDs.SetDChangeRate(0, 1);
            }
            // Both branches end by clearing every detail's SubRoutingId, so no detail keeps a
            // sub-routing chosen under the previous part.
            PartProlineDs.SetSubRoutingIdnull();
        }

        private void __CheckPartLine()
        {
            // The IsReM attribute is checked only for a part that passes validation, and its
            // failure reports -1013027 with the part code. The duplicate lookup below runs either
            // way, and any positive line id for PartId raises -1019901.
            if (BASBEValidater.IsValidPart(this.Part))
            {
                if (!Part.Inventory.InvAttr.IsReM)
                {

                    throw new CheckException(-1013027, this,
                    CResource.CreateResource("U8.MOM.1013027", new object[] { Part.InvCode }));
                }
            }
            if (MOMExecutor.BFPartProline_GetPartLineIdByPartId(PartId, this) > 0)
            {
                throw new CheckException(-1019901, this,
                     SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.BAS.1019901"));
            }
        }
        #endregion

        #region 属性检查的扩展函数

        private ItemChangeEventArgs __CheckPropertyAuxUnitCode(object oldVal, object newVal)
        {
            // A null unit is accepted. Otherwise the unit must be valid and share the part's
            // inventory GroupCode, or -1019918 is raised with the code.
            if (this.IsPropertyNull("AuxUnitCode"))
            {
                return null;
            }

            if (!this.IsPropertyNull("AuxUnitCode"))
            {
                if (!BASBEValidater.IsValidMetricUnit(AuxUnit)
                    || AuxUnit.GroupCode != Part.Inventory.GroupCode)
                {
                    throw new CheckException(-1019918, this,
                        CResource.CreateResource("U8.BAS.1019918", new object[] { AuxUnitCode }));
                }
            }

            return null;
        }

        private ItemChangeEventArgs __CheckPropertyPartId(object oldVal, object newVal)
        {
            // Unlike the unit check, this returns change arguments that record the previous PartId
            // under its property name.
            __CheckPartLine();

            ItemChangeEventArgs args = new ItemChangeEventArgs("PartId");
            args.OldData.Add("PartId", oldVal);
            return args;
        }
        #endregion

        #region 对象完整性检查（由SDK基类提供支持）

        protected override void _CheckCoherence()
        {
            // Header coherence is delegated entirely to the detail collection.
            PartProlineDs.CheckCoherence();
        }
        #endregion

        #region 删除操作
        public override void Delete()
        {

            // Only the header row is marked deleted. The whole dataset is then saved at once
            // through MOMExecutor.
            this.__dataSet.PartProline.Rows[0].Delete();       
            MOMExecutor.BFPartProline_Save(this.__dataSet, this);                
        }
        #endregion

    }
}
