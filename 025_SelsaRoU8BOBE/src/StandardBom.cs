/*
 * Validates a standard BOM entity: checks that react to changes of the parent part, components,
 * version number and version dates, plus whole-entity coherence before save. Many checks ask
 * BOMExecutor whether another BOM already uses the same parent with the same version or effective
 * date, and throw CheckException with a resource-coded message when it does. The version end date
 * follows BomState: a checked BOM stays open to the maximum system date, while any other BOM ends
 * on its effective date. _CheckCoherence loads part reference data first, then runs different
 * checks for new rows and for changed rows.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BAS.BE.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.BO.BE
{
	using ComponentId = System.Int32;
	using OptionsId = System.Int32;
	using ParentId = System.Int32;

    /// <summary>
    /// BOM标准Bom的BE类，标准Bom大部分的业务验证放在这个类里来做。
    /// 
    /// </summary>
    public class StandardBom : BomEntityBase
    {
        #region constructors
        
        #region 原始构造函数
        
        /// <summary>
        /// 构造函数, 接收DO.
        /// </summary>
        protected StandardBom(StandardBomDs doObj)
            : base("StandardBom", doObj)
        {
        }
        
        /// <summary>
        /// 构造函数
        /// </summary>
        internal StandardBom(string name, StandardBomDs doObj)
            : base(name, doObj)
        {
        }
        
        #endregion
        
        #endregion

        #region Properties
        
        /// <summary>
        /// 工程变更属性
        /// </summary>
        public SelsaRo.U8.WELNOREN.BE.VersionInfo VersionInfo
        {
            // Returns the existing VersionInfo item and creates it on first access, so callers
            // never get null and can set its fields straight away.
            get 
            {
               SelsaRo.U8.WELNOREN.BE.VersionInfo item = (SelsaRo.U8.WELNOREN.BE.VersionInfo)this._GetDirectDataItem( "VersionInfo" );
               if( item == null ) item =( SelsaRo.U8.WELNOREN.BE.VersionInfo)this._CreateDirectDataItem( "VersionInfo" );
               return item; }
        }
        
        /// <summary>
        /// Binds the VersionInfo item to the source named VersionInfo; cols is null, so no column
        /// list is given.
        /// </summary>
        protected void __PrepareDirectItemDataSource_VersionInfo( out Object objName , out string[] cols )
        {
            objName = "VersionInfo"; 
            cols = null; 
              
        }
        
        #endregion
        #region CheckChildFactor -- 再验证影响因子
        
        protected ItemChangeEventArgs __CheckChildFactorVersion( ItemChangeEventArgs args )
        {
            // Without a parent there is nothing to compare the version against, so the check is
            // skipped.
            if( Bom.IsPropertyNull( "ParentId" ) )
                return null;

            //再验证 Parent Id & Version的对应关系
            __CheckParentVersion();
            return null;
        }

        /// <summary>
        /// Runs when the version effective date changes. It first re-derives the end date from the
        /// state, then checks the parent and date pair, then checks each component's begin date.
        /// For an unchecked BOM effective on day D, the end date also becomes D; a checked BOM with
        /// no end date gets the maximum system date.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorVersionEffDate( ItemChangeEventArgs args )
        {
            #region 根据状态调整版本失效时间
            //根据状态调整失效时间
            if( BomState != EnumBomState.Checked )
                VersionInfo.VersionEndDate = VersionInfo.VersionEffDate;
            else if( VersionInfo.IsPropertyNull( "VersionEndDate" ) )
                VersionInfo.VersionEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;

            #endregion

            if( Bom.IsPropertyNull( "ParentId" ) )
                return null;

            //再验证 Parent Id & VersionEffDate & VersionEndDate的对应关系
            __CheckParentVersionEffDate();
            //再验证 Components & VersionEffDate的对应关系
            for (int i = 0; i < Bom.Components.Count; i++)
            {
                Component c = Bom.Components[i];
                // Components whose part cannot be resolved, or that have no begin date, are
                // skipped rather than failing the version check.
                if ( PartRef.Instance.IsInvalidRefItem(c.ComponentPart) )
                    continue;
                if ( c.IsPropertyNull( "EffBegDate" ) )
                    continue;
                __CheckComponentEffBegDate( VersionInfo.VersionEffDate , c.EffBegDate );
            }
            return null;
        }

        /// <summary>
        /// Any change to the end date is rejected unless the BOM is in the Checked state; the args
        /// are not read.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorVersionEndDate( ItemChangeEventArgs args )
        {
            if( BomState != EnumBomState.Checked )
                throw new CheckException( this, CResource.CreateResource( "U8.BOM.1020002" ) );
            return null;
        }
        
        /// <summary>
        /// Throws when the version effective date is later than the component begin date: version
        /// day 10 and component day 5 give Compare &gt; 0 and fail, while equal days pass.
        /// </summary>
        protected void __CheckComponentEffBegDate( DateTime versionDate , DateTime componentEffDate )
        {
            if( DateTime.Compare( versionDate , componentEffDate ) > 0 )
            {
                throw new CheckException( -1011031, this ,  CResource.CreateResource( "U8.BOM.1011031" , new object[] { componentEffDate, versionDate } ) );
            }
        }
        
        /// <summary>
        /// A component may not be the parent part itself; the id comparison is skipped while the
        /// parent part does not resolve.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorComponentPart( ItemChangeEventArgs args )
        {
            Component item = (Component)args.NewData["ComponentObject"];
            if (PartRef.Instance.IsInvalidRefItem(Bom.Parent))
                return null;
            if (item.ComponentId == Bom.ParentId)
                throw new CheckException(1011002, this, CResource.CreateResource("U8.BOM.1011002"));
            
            return null;
        }
        
        /// <summary>
        /// Order matters: the uniqueness checks against stored BOMs run before a version number is
        /// generated, so a newly generated version is not checked again here. Nothing is generated
        /// while the parent id is unset.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorParentPart( ItemChangeEventArgs args )
        {
        	//parent_id可能已经加载进来，还是没有赋值
        	if (Bom.IsPropertyNull("ParentId"))
        	    return null;
        	    
            #region 公用父项存在，则不能存在
            __CheckCommonParent();
            #endregion
            if( !VersionInfo.IsPropertyNull( "Version" ) )
                __CheckParentVersion();
            if( !VersionInfo.IsPropertyNull( "VersionEffDate" ) )
                __CheckParentVersionEffDate();

            // Components are compared with the parent by inventory code, so only components whose
            // part resolves are tested.
            int count = Bom.Components.Count;
            for (int i = 0; i < count; i++)
            {
                Component c = Bom.Components[i];
                if (PartRef.Instance.IsValidRefItem(c.ComponentPart))
                {
                    if (c.ComponentPart.InvCode == Bom.Parent.InvCode)
                        throw new CheckException(-1011002, this, CResource.CreateResource("U8.BOM.1011002"));
                }
            }
            // The version is filled in only when it is empty, by asking BOMExecutor for a new
            // version number for this parent.
            if (VersionInfo.IsPropertyNull("Version"))
            {
                int newVersion = BOMExecutor.BFStandardBom_GetNewVersion(Bom.ParentId, this);
                VersionInfo.Version = newVersion;
            }
            return null;
        }
        /// <summary>
        /// A virtual-part component must use the FeedPoint WIP type; a null component, or one
        /// without a ComponentId, passes.
        /// </summary>
        protected void _CheckInventoryWIPType(Component obj)
        {
            if (obj == null)
                return;
            if (obj.IsPropertyNull("ComponentId"))
                return;
            PartAttribute pAttr = obj.ComponentPart.Inventory.InvAttr;
            if (pAttr.IsVirtual && obj.ComponentOpt.WIPType != EnumWIPType.FeedPoint)
            {
                throw new CheckException(-1011027, this, CResource.CreateResource("U8.BOM.1011027"));
            }
        }
        
        #region other methods
        
        /// <summary>
        /// Fails when BOMExecutor reports this parent as a common BOM parent.
        /// </summary>
        protected void __CheckCommonParent()
        {
            Boolean bodj = BOMExecutor.BFBom_IsCommonBomParent(Bom.ParentId, this );
            if (bodj)
                throw new CheckException(-1011021, this, CResource.CreateResource("U8.BOM.1011021"));
        }
        
        /// <summary>
        /// A positive BOM id means another BOM already has this parent and version number, so each
        /// parent and version pair must be unique.
        /// </summary>
        protected void __CheckParentVersion()
        {
            int id = Bom.ParentId;
            int newVersion = VersionInfo.Version;
            Int32 bomId = BOMExecutor.BFStandardBom_GetIdByParentVersion(id, newVersion, this);
            if (bomId > 0)
                throw new CheckException(-1011003, this, CResource.CreateResource("U8.BOM.1011003"));
        }

        /// <summary>
        /// Applies the same rule to the effective date: a positive id means the parent already has
        /// a BOM starting on that date.
        /// </summary>
        protected void __CheckParentVersionEffDate()
        {
            int id = Bom.ParentId;
            DateTime newVersionDate = VersionInfo.VersionEffDate;
            Int32 bomId = BOMExecutor.BFStandardBom_GetIdByParentVersionDate(id, newVersionDate, this);
            if (bomId > 0)
                throw new CheckException(-1011030, this, CResource.CreateResource("U8.BOM.1011030"));
        }

        protected ItemChangeEventArgs __CheckChildFactorComponentEffDate( ItemChangeEventArgs args )
        {
            if( VersionInfo.IsPropertyNull( "VersionEffDate" ) )
                return null;
            Component item = (Component)args.NewData["ComponentObject"];
            __CheckComponentEffBegDate( VersionInfo.VersionEffDate , item.EffBegDate );
            return null;
        }
       

        /// <summary>
        /// Reference data is loaded before the checks run. New rows are checked for common parent
        /// and version; existing rows recheck only the parent and date pair.
        /// </summary>
        protected override void _CheckCoherence()
        {
            BomBEReferenceDataUtils.LoadBOMReferenceData(this);

            if (this.ItemState == DataRowState.Added)
            {
              __CheckCommonParent();
              __CheckParentVersion();
            }
            // Equals on the boxed values compares by value, so a date reassigned to the same value
            // does not trigger the query.
            if (this.ItemState != DataRowState.Added)
            {
              // The Original and Current values are compared; the date check below runs only when
              // the effective date has changed.
              object oldVersionEffDate = this._DataSource["VersionEffDate",DataRowVersion.Original];
              object newVersionEffDate = this._DataSource["VersionEffDate",DataRowVersion.Current];
              if (!oldVersionEffDate.Equals(newVersionEffDate))
                __CheckParentVersionEffDate();
            }
        }


        /// <summary>
        /// Checks each component that has a routing option: virtual parts must be feed points and
        /// not byproducts, and tracked parts must be assembly material or feed points.
        /// </summary>
        protected void __CheckComponentOptions()
        {
            int count = Bom.Components.Count;
            ComponentCollection nodes = Bom.Components;
            for (int i = 0; i < count; i++)
            {
                Component node = nodes[i];
                PartRefItem pItem = node.ComponentPart;
                InventoryRefItem fItem = pItem.Inventory;
                PartAttribute partAttr = fItem.InvAttr;
                EnumWIPType wipType = node.ComponentOpt.WIPType;
                if (partAttr.IsVirtual && !node.IsPropertyNull("OptionsId"))
                {
                    // Because && binds tighter than ||, this fails on any byproduct, or on any WIP
                    // type other than FeedPoint; IsVirtual is already true at this point.
                    if (node.ByproductFlag || wipType != EnumWIPType.FeedPoint && partAttr.IsVirtual)
                    {
                        // The inventory code is wrapped in a reference-changed exception, which is
                        // passed along with the CheckException.
                        SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem changedItem = new SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedItem(pItem.InvCode);
                        SelsaRo.U8.Framework.BE.Exceptions.ReferenceChangedException changedExc = BASRefExceptionFactory.CreateReferenceChangedException(EnumBASRefType.Inventory, changedItem);
                        throw new CheckException(-1011036, this, CResource.CreateResource("U8.BOM.1011036"), changedExc);
                    }
                }
                // Example: a tracked part with an option and WIP type FeedPoint passes; any WIP
                // type other than AssembleMaterial or FeedPoint fails with 1011035.
                if (fItem.IsTrack && !node.IsPropertyNull("OptionsId"))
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
      
        #endregion
        #endregion
        /// <summary>
        /// Keeps the end date in step with the new state: Checked opens it to the maximum system
        /// date. Otherwise it equals the effective date, or is set null when the effective date is
        /// also null.
        /// </summary>
        protected ItemChangeEventArgs __CheckPropertyBomState( object oldVal , object newVal)
        {
            //通过修改WFStatus调整失效日期
            if (BomState == EnumBomState.Checked)
                VersionInfo.VersionEndDate = WELNORENApp.Instance.SystemContext.DateSettings.MaxSystemDate;
            else
            {
                if (VersionInfo.IsPropertyNull("VersionEffDate"))
                    VersionInfo.SetPropertyNull("VersionEndDate");
                else
                    VersionInfo.VersionEndDate = VersionInfo.VersionEffDate;
            }
            return null;
        }
    }
}
