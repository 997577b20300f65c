/*
 * Wraps a BOM parent row from StandardBomDs as a business item, exposing the parent part, the
 * parent scrap rate and a lazily built component collection. ParentId and ParentScrap are written
 * through _SetProperty, while BomId is read-only. The __CheckProperty methods validate a single
 * parent property. The __CheckChildFactor methods validate a component or substitute change passed
 * in an ItemChangeEventArgs under "ComponentObject" or "ComponentSubstituteObject". __CheckParent
 * and __CheckComponentInventoryAttribute are shared by the parent-change check and
 * _CheckCoherence, and a parent change also rewrites component option flags through
 * __SetComponentOptions.
 */
using System;
using static SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BAS.BE;
using System.Data;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.BO.BE
{
    public class BaseBom : BusinessRowItem
    {

        
        /// <summary>
        /// Typed view of the same row handed to the base constructor, kept so properties can read
        /// columns without casting the base data source.
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomParentRow __dataSource;


        public BaseBom(SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs.BomParentRow data)
            : base(data)
        {
            // Stores the typed row after the base has taken the same object, so reads here and
            // writes through _SetProperty refer to one row.
            __dataSource = data;
        }

        #region 属性

        public int BomId
        {
            get
            {
                // Read straight from the row with no null check, unlike Parent, which tests the
                // null flag first.
                return __dataSource.BomId;
            }
        }

        public int ParentId 
        {
            get
            {
                // The setter does not assign the column directly; the value goes through
                // _SetProperty with the column name, so any handling the base applies to property
                // writes also covers ParentId.
                return __dataSource.ParentId;
            }
            set
            {
                this._SetProperty("ParentId", value);
            }
        }

        public PartRefItem Parent
        {
            get
            {
                // Returns null when no parent is set instead of looking up the part reference
                // cache.
                if (__dataSource.IsParentIdNull())
                {
                    return null;
                }
                // Resolves the stored part ID through the shared PartRef cache on every read;
                // nothing is cached in this object.
                return PartRef.Instance[ParentId];
            }
        }

        public decimal ParentScrap
        {
	        get
            {
                return __dataSource.ParentScrap;
            }
            set
            {
                this._SetProperty("ParentScrap", value);
            }
        }

        public ComponentCollection Components
        {
            get
            {
                // The collection is built once and stored in the base; later reads return that
                // same instance, so changes made through one reference are seen through every
                // other.
                ComponentCollection coll = _GetInnerDataItem("Components") as ComponentCollection;
                if (coll == null)
                {
                    coll = _CreateInnerDataItem("Components") as ComponentCollection;
                }
                return coll;
            }
        }

        private void __PrepareInnerItemDataSource_Components(out object objName, out DataView dv, out object[] param)
        {
            // Without a BomId, all three outputs are null, so no component data source is produced
            // for an unsaved or incomplete parent.
            if (this.IsPropertyNull("BomId"))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            DataTable dt = _DataSource.Table.DataSet.Tables["BomComponents"];

            // The row filter is empty, so the view covers every current row of BomComponents in
            // ascending SortSeq order; this BOM's ID is handed out only through param.
            dv = new DataView(dt, "", "SortSeq ASC", DataViewRowState.CurrentRows);
            objName = "Components";
            // Carries the owning BomId alongside the view as the single parameter.
            param = new object[] { this.BomId };
        }
        #endregion

        #region 检查函数

        /// <summary>
        /// 自定义属性检查：报废率
        /// </summary>
        /// <param name="oldVal">原数据</param>
        /// <param name="newVal">新数据</param>
        protected ItemChangeEventArgs __CheckPropertyParentScrap(Object oldVal, Object newVal)
        {
            decimal parentScrap = (decimal)newVal;
            #region 检查报废率
            // Valid range is 0 up to but not including 100: 99.99 passes, while 100 or -0.5 raises
            // message 1011070.
            if (parentScrap < 0 || parentScrap >= 100)
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011070"));
            }
            #endregion
            return null;
        }

        /// <summary>
        /// 自定义属性检查：父项
        /// </summary>
        /// <param name="oldVal">原数据</param>
        /// <param name="newVal">新数据</param>
        protected ItemChangeEventArgs __CheckPropertyParentId(Object oldVal, Object newVal)
        {


            // The parent must pass its own checks before component options are rewritten, so a
            // rejected parent leaves component flags untouched.
            __CheckParent();
            __SetComponentOptions();
            // Reports the change as "ParentPart" carrying the previous ParentId, so the old value
            // travels with the event.
            ItemChangeEventArgs e = new ItemChangeEventArgs("ParentPart");
            e.OldData["ParentId"] = oldVal;
            return e;
        }

        /// <summary>
        /// 检查组件联动检查引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorComponentPart(ItemChangeEventArgs args)
        {
            Component component = (Component)args.NewData["ComponentObject"];
            // Copies the parent inventory's MDept into the component's DrawDeptCode only when the
            // parent reference is valid and that department is set; otherwise DrawDeptCode is left
            // as it was.
            if (PartRef.Instance.IsValidRefItem(Parent) && !Parent.Inventory.IsPropertyNull("MDept"))
            {
                component.ComponentOpt.DrawDeptCode = Parent.Inventory.MDept;
            }
            __CheckComponentInventoryAttribute(component);
            // Rejects a component that CommonBomRef reports as a common part for this parent,
            // naming the component's inventory code in the message.
            if (CommonBomRef.Instance.IsCommonPart(component.ComponentId, this.ParentId))
            {
                throw new CheckException(-1011090, this, CResource.CreateResource("U8.BOM.1011090", component.ComponentPart.InvCode));
            }

            // Repackages the component under "ComponentPart" and forwards the previous ComponentId
            // from the incoming event.
            ItemChangeEventArgs e = new ItemChangeEventArgs("ComponentPart");
            e.NewData["ComponentObject"] = component;
            e.OldData["ComponentId"] = args.OldData["ComponentId"];
            return e;
        }

        /// <summary>
        /// 检查组件联动引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorWIPType(ItemChangeEventArgs args)
        {
            Component component = (Component)args.NewData["ComponentObject"];           
            // Performs no validation; it only re-emits the component under "WIPType" with the
            // previous WIPType value.
            ItemChangeEventArgs e = new ItemChangeEventArgs("WIPType");
            e.NewData["ComponentObject"] = component;
            e.OldData["WIPType"] = args.OldData["WIPType"];
            return e;

        }

        /// <summary>
        /// 检查组件联动检查引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorComponentEffDate(ItemChangeEventArgs args)
        {
            Component component = (Component)args.NewData["ComponentObject"];
            // Like the WIP-type handler, this only forwards the component and its previous
            // EffBegDate under "ComponentEffDate".
            ItemChangeEventArgs e = new ItemChangeEventArgs("ComponentEffDate");
            e.NewData["ComponentObject"] = component;
            e.OldData["EffBegDate"] = args.OldData["EffBegDate"];
            return e;

        }

        /// <summary>
        /// 检查组件联动检查引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorPlanFactor(ItemChangeEventArgs args)
        {
            ComponentOption opt = ((Component)args.NewData["ComponentObject"]).ComponentOpt;
            PartAttribute attrib = this.Parent.Inventory.InvAttr;
            // A standard parent requires a plan factor of exactly 100, so 50 raises 1011029. A
            // non-standard parent accepts any positive value, so 0 or -5 raises 1011041.
            if (attrib.IsStandard && opt.PlanFactor != 100)
            {
                throw new CheckException(-1011029, this, CResource.CreateResource("U8.BOM.1011029"));
            }
            if (!attrib.IsStandard && opt.PlanFactor <= 0)
            {
                throw new CheckException(-1011041, this, CResource.CreateResource("U8.BOM.1011041"));
            }
            return null;

        }

        /// <summary>
        /// 检查组件联动检查引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorOptionalFlag(ItemChangeEventArgs args)
        {
            Component component = (Component)args.NewData["ComponentObject"];
            // An optional component is allowed only under a model or option-class parent; any
            // other parent rejects a component whose OptionalFlag is set.
            if (!Parent.Inventory.InvAttr.IsModel&&!Parent.Inventory.InvAttr.IsOptionClass&&component.ComponentOpt.OptionalFlag)
            {
                throw new CheckException(-1011025, this, CResource.CreateResource("U8.BOM.1011025"));
            }
            return null;

        }

        /// <summary>
        /// 检查组件联动引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorByproductFlag(ItemChangeEventArgs args)
        {
            Component component = (Component)args.NewData["ComponentObject"];
            PartAttribute pattr = this.Parent.Inventory.InvAttr;

            // Two separate rules apply to byproducts. A plan, PTO or option-class parent cannot
            // have any byproduct component. A component that is itself plan, PTO, ATO or option
            // class cannot be marked as a byproduct.
            if ((pattr.IsPlan || pattr.IsPto || pattr.IsOptionClass)
                && component.ByproductFlag)
            {
                throw new CheckException(-1011053, this, CResource.CreateResource("U8.BOM.1011053"));
            }

            PartAttribute attr = component.ComponentPart.Inventory.InvAttr;
            if ((attr.IsPlan || attr.IsPto || attr.IsAto || attr.IsOptionClass)
                && component.ByproductFlag)
            {
                throw new CheckException(-1011053, this, CResource.CreateResource("U8.BOM.1011062"));
            }

            return null;
        }

        /// <summary>
        /// 检查组件联动引擎添加
        /// </summary>
        /// <param name="args">事件参数</param>
        protected ItemChangeEventArgs __CheckChildFactorSubstitutePart(ItemChangeEventArgs args)
        {
            ComponentSubstitute subs = (ComponentSubstitute)args.NewData["ComponentSubstituteObject"];
            // A part cannot substitute for the parent itself.
            if (!this.IsPropertyNull("ParentId") && subs.PartId == this.ParentId)
            {
                throw new CheckException(-1011014, this, CResource.CreateResource("U8.BOM.1020017"));
            }
            // With no parent, the attribute check below is skipped, because it would need Parent's
            // inventory.
            if (this.IsPropertyNull("ParentId"))
            {
                return null;
            }
            PartAttribute attr = Parent.Inventory.InvAttr;
            // PTO and option-class parents reject substitutes entirely, whatever part is offered.
            if (attr.IsPto || attr.IsOptionClass)
            {
                throw new CheckException(-1011098, this, CResource.CreateResource("U8.BOM.1011098"));
            }
            return null;
        }
        #endregion

        #region 辅助函数

        /// <summary>
        /// 因子内部检查父项
        /// </summary>
        protected void __CheckParent()
        {

            // A part whose inventory does not allow it to be a BOM parent is rejected; the
            // reference-changed exception built from its code is attached as the inner cause.
            if (!Parent.Inventory.PartOption.BeBomParent)
            {
                Framework.BE.Exceptions.ReferenceChangedItem refitem = new Framework.BE.Exceptions.ReferenceChangedItem(Parent.InvCode);
                Framework.BE.Exceptions.ReferenceChangedException refException = SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.InvPart, refitem);

                throw new CheckException(-1011034, this, CResource.CreateResource("U8.BOM.1011034", Parent.InvCode), refException);
            }

            // The count is read once and each existing component is rechecked against the current
            // parent, so the first failing component stops the loop with its exception.
            int count = Components.Count;
            for (int i = 0; i < count; i++)
            {
                __CheckComponentInventoryAttribute(Components[i]);
            }
        }

        /// <summary>
        /// 因子内部检查父项存货属性组件存货属性
        /// </summary>
        /// <param name="obj">组件</param>
        protected void __CheckComponentInventoryAttribute(Component obj)
        {
            PartRefItem pitem = null;
            PartAttribute pattrib = null;
            PartRefItem citem = null;
            PartAttribute cattrib = null;

            pitem = this.Parent;
            
            // Rows with no component chosen yet are skipped without error.
            if (obj.IsPropertyNull("ComponentId"))
            {
                return;
            }

            citem = obj.ComponentPart;
            // The component reference is checked before the parent, so when both are invalid the
            // component error 1011093 is reported.
            if (PartRef.Instance.IsInvalidRefItem(citem))
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011093"));
            }
            cattrib = citem.Inventory.InvAttr;

            if (PartRef.Instance.IsInvalidRefItem(this.Parent))
            {
                throw new CheckException(this, CResource.CreateResource("U8.BOM.1011080"));
            }
            pattrib = pitem.Inventory.InvAttr;


            // The component's inventory must allow it to be a BOM component; this is checked
            // before any parent/component attribute pairing.
            if (!citem.Inventory.PartOption.BeBomComponent)
            {
                throw new CheckException(-1011038, obj, CResource.CreateResource("U8.BOM.1020001", citem.InvCode));
            }
            // A non-virtual parent accepts only standard components. Among virtual parents, only
            // model and option-class parents impose a rule: no plan components. Any other virtual
            // parent accepts any component attribute.
            if (!pattrib.IsVirtual)
            {
                if (!cattrib.IsStandard)
                {
                    Framework.BE.Exceptions.ReferenceChangedItem refitem = new Framework.BE.Exceptions.ReferenceChangedItem(citem.InvCode);
                    Framework.BE.Exceptions.ReferenceChangedException refException = SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.InvPart, refitem);
                    throw new CheckException(-1011038, obj, CResource.CreateResource("U8.BOM.1011038"), refException);
                }
            }
            else if(pattrib.IsModel||pattrib.IsOptionClass)
            {
                if (cattrib.IsPlan)
                {
                    Framework.BE.Exceptions.ReferenceChangedItem refitem = new Framework.BE.Exceptions.ReferenceChangedItem(citem.InvCode);
                    Framework.BE.Exceptions.ReferenceChangedException refException = SelsaRo.U8.BAS.BE.Exceptions.BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.InvPart, refitem);
                    throw new CheckException(-1011039, obj, CResource.CreateResource("U8.BOM.1011039"), refException);
                }
            }

        }

        /// <summary>
        /// 检查第一层组件设置检查设置组件选项固化属性
        /// </summary>
        protected void __SetComponentOptions()
        {

            int count = Components.Count;
            // With no component rows there is nothing to rewrite, so the parent attribute is not
            // read.
            if (count < 1)
            {
                return;
            }
            Component obj;
            PartAttribute attr = this.Parent.Inventory.InvAttr;
            // A non-standard parent resets each component's plan factor and clears its optional
            // flag. A standard plan parent clears the byproduct, optional and cost-accumulation
            // flags. Any other standard parent clears only the byproduct and cost-accumulation
            // flags. Rows without a ComponentId are left alone in all three cases.
            if (!attr.IsStandard)
            {
                for (int i = 0; i < count; i++)
                {
                    obj = Components[i];

                    if (!obj.IsPropertyNull("ComponentId"))
                    {
                        obj.ComponentOpt.ResetPlanFactor();
                        obj.ComponentOpt.SetOptionalFlag(false);
                    }
                }
            }
            else
            {
                if (attr.IsPlan)
                {
                    for (int i = 0; i < count; i++)
                    {
                        obj = Components[i];
                        if (!obj.IsPropertyNull("ComponentId"))
                        {
                            obj.SetByproductFlag(false);
                            obj.ComponentOpt.SetOptionalFlag(false);
                            obj.ComponentOpt.SetAccuCostFlag(false);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < count; i++)
                    {
                        obj = Components[i];
                        if (!obj.IsPropertyNull("ComponentId"))
                        {
                            obj.SetByproductFlag(false);
                            obj.ComponentOpt.SetAccuCostFlag(false);
                        }
                    }
                    
                }
            }          

            


        }

        #endregion

        #region 基类映射

        /// <summary>
        /// 此函数为外部调用
        /// </summary>
        protected override void _CheckCoherence()
        {
            // Parent validity and the component attribute pairing are checked first; only then is
            // the collection's own coherence check run.
            __CheckParent();
            Components.CheckCoherence();
        }
        #endregion

        #region 引用赋值

        public void SetPartId(string invCode, string[] freeItem)
        {
            // invCode must not be null. An empty code clears the parent, and a non-empty code must
            // pass the inventory and part checks before its part ID is stored.
            if (invCode.Length > 0)
            {
                //检查单据编码
                BRReferenceBEChecker.InventoryCheck(invCode);
                //检查编码是否为末级编码
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                // The stored value is the PartId resolved from both the inventory code and the
                // free-item values, not the code itself.
                this._SetProperty("ParentId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
            {
                this.SetPropertyNull("ParentId");
            }
        }
        #endregion
    }
}
