/*
 * Validates a substitute BOM entity against its parent's standard BOM. The parent must have a
 * standard BOM with one of the listed status values and must not be a common BOM parent, and a
 * parent and identification code pair must not already be used by another BOM. Component checks
 * reject virtual parts and reuse the tracked-part WIP type rule; choosing the parent part itself
 * as a component only adds a warning. _CheckCoherence loads part reference data before checking.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.BO.BE
{
    /// <summary>
    /// BOM替代料Bom的BE类。
    /// </summary>
    public class SubstituteBom : BomEntityBase
    {
        #region constructors
        
        /// <summary>
        /// 构造函数, 接收DO.
        /// </summary>
        protected SubstituteBom(StandardBomDs doObj)
            : base("SubstituteBom", doObj)
        {
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        internal SubstituteBom(string name, StandardBomDs doObj)
            : base(name, doObj)
        {
        }
        
        #endregion
        #region Properties
        
        /// <summary>
        /// 替代料替代信息属性
        /// </summary>
        public SelsaRo.U8.WELNOREN.BE.SubstituteInfo SubstituteInfo
        {
            // Creates the SubstituteInfo item on first access, so the property never returns null.
            get 
            {
               SelsaRo.U8.WELNOREN.BE.SubstituteInfo item = (SelsaRo.U8.WELNOREN.BE.SubstituteInfo)this._GetDirectDataItem( "SubstituteInfo" );
               if( item == null ) item =( SelsaRo.U8.WELNOREN.BE.SubstituteInfo)this._CreateDirectDataItem( "SubstituteInfo" );
               return item; }
        }
        
        protected void __PrepareDirectItemDataSource_SubstituteInfo( out Object objName , out string[] cols )
        {
            objName = "SubstituteInfo"; 
            cols = null; 
              
              
        }
        
        #endregion
        #region CheckChildFactor -- 再验证影响因子
        
        /// <summary>
        /// The virtual-part test runs before the parent test, so it applies even while the parent
        /// part does not resolve; a component equal to the parent is allowed, with a warning.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorComponentPart( ItemChangeEventArgs args )
        {
            Component item = (Component)args.NewData["ComponentObject"];
            
            // - 当 BomType = SubstituteBom，不允许设置 Component 为虚拟件
            if (item.ComponentPart.Inventory.InvAttr.IsVirtual)
                throw new CheckException(-1011032, this , new SelsaRo.U8.Framework.Resource.CResource( "U8.BOM.1011032" ) );
            if (PartRef.Instance.IsInvalidRefItem(Bom.Parent))
                return null;
            if (Bom.Parent.PartId == item.ComponentPart.PartId)
            {
                args.Warnings.Add(CResource.CreateResource("U8.BOM.1011088"));
            }
            
            return null;
        }
        
        /// <summary>
        /// Runs the standard BOM and common parent checks first, then the identification code check
        /// only once a code has been set.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorParentPart( ItemChangeEventArgs args )
        {
            #region 1011005------标Bom必须存在
            __CheckStandardBom();
            #endregion
            #region 公用父项存在
            __CheckCommonParent();
            #endregion

            if (SubstituteInfo.IsPropertyNull("IdentCode"))
                return null;
            __CheckIdentCode();
                
            return null;
        }


        /// <summary>
        /// Runs two queries. The first confirms that a standard BOM exists for the parent; the
        /// second requires at least one standard BOM id with one of the listed status values. Both
        /// failures use code -1011005, with different messages.
        /// </summary>
        protected void __CheckStandardBom()
        {
            if (Bom.IsPropertyNull("ParentId"))
                return;
            Boolean bodj = BOMExecutor.BFStandardBom_IsStdBomExist(Bom.ParentId, this );
            if (!bodj)
                throw new CheckException(-1011005, this, new CResource("U8.BOM.1011005"));
            int[] standBomId = BOMExecutor.BFBom_GetBomIdsByPartIdStatus(Bom.ParentId, new int[]{ 1, 3, 0 }, EnumBOMCatalogType.Standard, this);
            if(standBomId.Length<1)
                throw new CheckException(-1011005, this, CResource.CreateResource("U8.BOM.1020018"));
        }
        
        /// <summary>
        /// Applies the same rule as for standard BOMs, but is skipped while the parent id is still
        /// unset.
        /// </summary>
        protected void __CheckCommonParent()
        {
        	//parent_id可能已经加载进来，还是没有赋值
        	if (Bom.IsPropertyNull("ParentId"))
        	    return;
            Boolean bodj = BOMExecutor.BFBom_IsCommonBomParent(Bom.ParentId, this );
            if (bodj)
                throw new CheckException(-1011021, this, CResource.CreateResource("U8.BOM.1011021"));
        }

        /// <summary>
        /// A positive id means some BOM already uses this parent with this identification code.
        /// </summary>
        protected void __CheckIdentCode()
        {
        	//parent_id可能已经加载进来，还是没有赋值
        	if (Bom.IsPropertyNull("ParentId"))
        	    return;
        	    
            int bomId = BOMExecutor.BFSubstituteBom_GetIdByParentIdent(Bom.ParentId, SubstituteInfo.IdentCode, this);
            if (bomId > 0)
                throw new CheckException(-1011004, this, new CResource("U8.BOM.1011004"));
        }

        protected ItemChangeEventArgs __CheckChildFactorIdentCode( ItemChangeEventArgs args )
        {
            __CheckIdentCode();
            return null;
        }
        /// <summary>
        /// Property-change entry point for the identification code; it ends without checking while
        /// the parent id is unset.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyIdentCode(ItemChangeEventArgs args)
        {
            if (Bom.IsPropertyNull("ParentId"))
                return null;
            
            __CheckIdentCode();
            return null;
        }
      
        /// <summary>
        /// Unlike the property handlers, the standard BOM check runs on every save, while the
        /// identification code is rechecked only for new rows.
        /// </summary>
        protected override void _CheckCoherence()
        {
            BomBEReferenceDataUtils.LoadBOMReferenceData(this );
            #region 1011005------标Bom必须存在
            __CheckStandardBom();
            #endregion
            if (this.ItemState == DataRowState.Added)
              __CheckIdentCode();
        }

        /// <summary>
        /// Applies only the tracked-part rule: a tracked component with a routing option must be
        /// assembly material or a feed point; there is no virtual-part test here.
        /// </summary>
        protected void __CheckComponentOptions()
        {
            PartRefItem pItem = null;
            InventoryRefItem fItem = null;
            foreach (Component c in Bom.Components)
            {
                pItem = c.ComponentPart;
                fItem = pItem.Inventory;
                EnumWIPType wipType = c.ComponentOpt.WIPType;
                if (fItem.IsTrack && !c.IsPropertyNull("OptionsId"))
                {
                    if (((wipType != EnumWIPType.AssembleMaterial) && (wipType != EnumWIPType.FeedPoint)))
                    {
                        SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem changedItem = new SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem(pItem.InvCode);
                        SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedException changedExc = BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.Inventory, changedItem);
                        throw new CheckException(-1011035, this, CResource.CreateResource("U8.BOM.1011035"), changedExc);
                    }
                }
            }
        }
       
        /// <summary>
        /// Fails on the first virtual component and reports it with its inventory code. Unlike the
        /// other checks, the component rather than the BOM is passed as the source of the
        /// CheckException, with a positive code.
        /// </summary>
        protected void __CheckComponentInvAttribute()
        {
             PartRefItem pItem=null;
             PartAttribute pAttr=null;
            foreach(Component c in Bom.Components)
            {
                pItem = c.ComponentPart;
                pAttr = c.ComponentPart.Inventory.InvAttr;
                if (pAttr.IsVirtual)
                {
                    SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem changedItem = new SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem(pItem.InvCode);
                    SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedException changedExc = BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.Inventory, changedItem);
                    throw new CheckException(1011033, c, new CResource("U8.BOM.1011033", pItem.InvCode), changedExc);
                }
            }
        }
        #endregion
    }
}
