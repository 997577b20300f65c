/*
 * Wraps the first SharingBom row of a CommonBomDs as a business entity that exposes the bill's id,
 * parent part and scrap, plus a child collection built lazily from the dataset's CommonBoms table.
 * Coherence checking confirms the BomId exists, loads reference data, runs per-child checks and
 * then checks the collection itself. A change handler compares inventory attributes between this
 * parent and a child's parent. SetPartId turns an inventory code and free items into ParentId.
 */
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using System.Data;
using SelsaRo.U8.BAS.BE; using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.BO.BE
{
    public class CommonBomEntity : BusinessEntity
    {
        private CommonBomDs __dataSet;
        private CommonBomDs.SharingBomRow __dataSource;

        public CommonBomEntity(CommonBomDs doObj)
            : base("CommonBomEntity", doObj)
        {
            this.__dataSet = doObj;
            // Only row 0 of SharingBom is bound, so the table needs at least one row or this
            // indexer throws.
            this.__dataSource = doObj.SharingBom[0];
            this._Init(this.__dataSource);
        }

        public int BomId
        {
            get { return this.__dataSource.BomId; }
        }

        public int ParentId
        {
            get { return this.__dataSource.ParentId; }
        }

        public PartRefItem Parent
        {
            // A null ParentId column gives a null Parent; otherwise the part is looked up in
            // PartRef by ParentId.
            get { return this.__dataSource.IsParentIdNull() ? null : PartRef.Instance[this.ParentId]; }
        }

        public decimal ParentScrap
        {
            get { return this.__dataSource.ParentScrap; }
        }   
        public CommonBomCollection CommonBoms
        {
            get
            {
                // The collection is created on first access only, and later calls reuse the same
                // inner item.
                CommonBomCollection coll = (CommonBomCollection)this._GetInnerDataItem("CommonBoms");
                if (coll == null)
                {
                    coll = (CommonBomCollection)this._CreateInnerDataItem("CommonBoms");
                }
                return coll;
            }
        }
     
        #region convert internal item data source

        /// <summary>
        /// When BomId is null, all three outputs are null. Otherwise the view covers current
        /// CommonBoms rows with no filter, sorted by BomId ascending, and param carries this
        /// entity's BomId, for example { 42 }.
        /// </summary>
        private void __PrepareInnerItemDataSource_CommonBoms(out object objName, out DataView dv, out object[] param)
        {
            if (this.IsPropertyNull("BomId"))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }

            DataTable dt = this._DataSource.Table.DataSet.Tables["CommonBoms"];
            dv = new DataView(dt, "", "BomId ASC ", DataViewRowState.CurrentRows);

            objName = "CommonBoms";
            param = new object[]
                        {
                            this.BomId
                        };
        }
        #endregion


        #region BusinessEntity 成员
        public override EntityCommonItem CommonItem
        {
            get { return null; }
        }


        #endregion


        #region 基础档案有效性检查
        /// <summary>
        /// 检查所有 CommonBom
        /// </summary>
        protected void __CheckParent()
        {
            // The count is read once before the loop, and each child is passed to the per-item
            // check in index order.
            int count = this.CommonBoms.Count;
            for (int i = 0; i < count; i++)
            {
                this.__CheckInventoryAttribute(this.CommonBoms[i]);
            }
        }

        /// <summary>
        /// 检查 CommonBomRow
        /// </summary>
        /// <param name="obj">CommonBom</param>
        protected void __CheckInventoryAttribute(CommonBom obj)
        {
        }
        #endregion

        protected override void _CheckCoherence()
        {
            #region 业务检查
            // The existence check runs first, so reference loading and child checks never run for
            // a BomId the executor does not know.
            if (!BOMExecutor.BFBom_IsBomIdExist(this.BomId, this))
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BOM.1011092"));
            }
            #endregion
            
            BomBEReferenceDataUtils.LoadBOMReferenceData(this);

            this.__CheckParent();

            // Entity-level checks finish before the children's own coherence check runs.
            this.CommonBoms.CheckCoherence();
        }
        #region 前端用得到的方法
        protected ItemChangeEventArgs __CheckChildFactorCommonBomPart(ItemChangeEventArgs args)
        {
            CommonBom commonBom = (CommonBom)args.NewData["CommonBom"];

            // With no CommonBom in the event data, or an invalid parent reference on either side,
            // the handler returns null and skips every check.
            if (PartRef.Instance.IsInvalidRefItem(this.Parent)
                    || commonBom == null
                    || PartRef.Instance.IsInvalidRefItem(commonBom.Parent))
            {
                return null;
            }

            PartAttribute currAttr = this.Parent.Inventory.InvAttr;
            PartAttribute childAttr = commonBom.Parent.Inventory.InvAttr;

            // The chosen child's parent part must be allowed as a BOM parent.
            if (!commonBom.Parent.Inventory.PartOption.BeBomParent)
            {
                throw new CheckException(-1011065, this,
                       CResource.CreateResource("U8.BOM.1020002", commonBom.Parent.InvCode));
            }
            
            // All four flags must match. For example, a standard parent with a model child throws
            // here.
            if (currAttr.IsStandard != childAttr.IsStandard
                || currAttr.IsModel != childAttr.IsModel
                || currAttr.IsOptionClass != childAttr.IsOptionClass
                || currAttr.IsPlan != childAttr.IsPlan)
            {
                throw new CheckException(-1011065, this
                    , CResource.CreateResource("U8.BOM.1011065"));
            }

            return null;
        }

        #region 设置PartId
        public void SetPartId(string invCode, string[] freeItem)
        {
            // An empty code clears ParentId. Otherwise the code and free items are checked first,
            // and then the resolved PartId is stored.
            if (invCode.Length > 0)
            {
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                this._SetProperty("ParentId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
                this.SetPropertyNull("ParentId");
        }
        #endregion

        #endregion
    }
}
