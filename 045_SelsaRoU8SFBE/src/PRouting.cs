/*
 * Wraps one row of the routing-part table as a business item: getters read the typed row directly,
 * setters go through the base _SetProperty, and Part resolves PartId through the shared PartRef
 * cache. The child detail collection is fetched or created on first use, and its data source comes
 * from the same DataSet as this row. The check hooks check the part and the child detail values
 * and throw CheckException with resource-coded messages. _CheckCoherence repeats the part check,
 * checks the detail units and then updates the last flags on the details.
 */
#pragma warning disable 1591
using System;
using System.Data;
namespace SelsaRo.U8.SF.BE
{
#region SFReference - PRouting
    
    using SelsaRo.U8.WELNOREN.DOSchema.SF;
    using SelsaRo.U8.WELNOREN.BR;
    using SelsaRo.U8.BAS.BE;
    using SelsaRo.U8.WELNOREN.BFDispatcher;
    using SelsaRo.U8.Framework.BE;
    using SelsaRo.U8.Framework.BizBase;
    using SelsaRo.U8.Framework.BE.Exceptions;
    public class PRouting : BusinessRowItem
    {
        /// <summary>The names of the properties the screens ask about.</summary>
        public static class Properties
        {
            /// <summary>
            /// Same literal used with IsPropertyNull and _SetProperty below, so renaming one
            /// without the others breaks the lookups.
            /// </summary>
            public const string PartId = "PartId";
        }

        /// <summary>
        /// Typed copy of the row handed to the base constructor, kept so getters read columns
        /// without casting.
        /// </summary>
        private PRoutingDs.ProutingPartRow __dataSource;
        
        public PRouting(PRoutingDs.ProutingPartRow data) : base(data)
        {
            __dataSource = data;
        }
        
        public Int32 PRoutingId
        {
            get { return this.__dataSource.PRoutingId; }
            set { 
                this._SetProperty("PRoutingId",value);
                
            }
        }
        
        public Int32 PartId
        {
            get { return this.__dataSource.PartId; }
            set { 
                this._SetProperty("PartId",value);
                
            }
        }
		
		/// <summary>
		/// 引用对象[Part]
		/// </summary>
		public PartRefItem Part
		{
            get {
				// A null PartId yields null here instead of indexing PartRef, so callers of Part
				// must expect null.
				if (IsPropertyNull("PartId")) return null;
                return PartRef.Instance[PartId];                                     
            }
        }
        
        public PRoutingDetailCollection PRoutingDetails
        {
            get 
            {
                // The collection is built only on first access; later reads return the cached
                // inner item.
                PRoutingDetailCollection coll = (PRoutingDetailCollection)this._GetInnerDataItem("PRoutingDetails");
                if (null == coll)
                {
                    coll = (PRoutingDetailCollection)this._CreateInnerDataItem("PRoutingDetails");
                }
                return coll;
            }
        }
        /// <summary>
        /// Supplies the detail collection's source: with no PRoutingId all three outputs are null;
        /// otherwise a view plus this routing's id in param.
        /// </summary>
        private void __PrepareInnerItemDataSource_PRoutingDetails(out Object objName, out DataView dv, out Object[] param)
        {
            if (IsPropertyNull("PRoutingId"))
            {
                dv = null;
                objName = null;
                param = null;
                return;
            }
            // Reads the detail table from this row's own DataSet, so details and header share one
            // dataset.
            DataTable innerDt = _DataSource.Table.DataSet.Tables["ProutingDetail"];
            // Empty filter and sort mean the view spans every current row; the routing id travels
            // separately in param.
            dv = new DataView(innerDt, "", "", DataViewRowState.CurrentRows);
            objName = "PRoutingDs";
            param = new Object[]{this.PRoutingId
				};
        }

        // Properties
        #region U8_BF_PROPERTY
        protected ItemChangeEventArgs __CheckPropertyPartId(Object oldVal,Object newVal)
        {
            // Validates the value the row holds now; the returned args record only the old value
            // under the PartId key.
            this.__CheckPartId(this.PartId);
            ItemChangeEventArgs args = new ItemChangeEventArgs("PartId");
            args.OldData["PartId"] = oldVal;
            return args;
        }
        #endregion
        // PrepareInnerItemDataSource
        // Checks
        #region U8_BF_CHECK

        private void __CheckPartId(Int32 id)
        {
            // Order matters: reference existence first, then rejection of a part used by a common
            // routing, then attribute rules.
            BRReferenceBEChecker.PartCheck(id);
            if (SFExecutor.BFPRouting_IsCommonProutingPart(id,this))
            {
                throw new CheckException(-1014008,this,SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014008"));
            }
            // The part needs at least one of the plan, mom, sub or purchase attributes and must be
            // a BOM parent; both failures report -1014112.
            if (!( this.Part.Inventory.InvAttr.IsPlan
                    || this.Part.Inventory.InvAttr.IsMom
                    || this.Part.Inventory.InvAttr.IsSub
                    || this.Part.Inventory.InvAttr.IsPur 
                 ) )
            {
                throw new CheckException(-1014112, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014112"));
            }
            if (!(this.Part.Inventory.PartOption.BeBomParent))
            {
                throw new CheckException(-1014112, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014112"));
            }
        }
        protected ItemChangeEventArgs __CheckChildFactorComponentEffDate(ItemChangeEventArgs args)
        {
            // Re-wraps the child change as a ComponentEffDate change, carrying only the component
            // object and the old EffBegDate.
            PRoutingDetail ComponentObj = (PRoutingDetail)args.NewData["ComponentObject"];
            ItemChangeEventArgs _args=new ItemChangeEventArgs("ComponentEffDate");
            _args.NewData["ComponentObject"] = ComponentObj;
            _args.OldData["EffBegDate"] = args.OldData["EffBegDate"];
            return _args;
		}
        protected ItemChangeEventArgs __CheckChildFactorRltOptionFlag(ItemChangeEventArgs args)
        {
            // Applies only when Part is a valid reference; RltOptionFlag true is allowed only for
            // an ATO model part, so ATO-but-not-model with the flag set throws -1014074.
            if (PartRef.Instance.IsValidRefItem(this.Part))
            {
                if (!(Part.Inventory.InvAttr.IsAto && Part.Inventory.InvAttr.IsModel))
               {
                   if ((bool)args.NewData["RltOptionFlag"])
                   {
                       throw new CheckException(-1014074, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014074"));
                   }
               }
            }
           return args;
        }

        protected ItemChangeEventArgs __CheckChildFactorAuxUnitCode(ItemChangeEventArgs args)
        {
            if(PartRef.Instance.IsValidRefItem(this.Part))
            {
            // An aux unit equal to the part's main unit code is rejected; the comparison is exact
            // string equality.
            if (Part.Inventory.ComUnitCode == (string)args.NewData["AuxUnitCode"])
            {
                throw new CheckException(-1014101, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014101"));
            }
            }
            return args;
        }
        private void __CheckOpUnit()
        {
            // Walks every detail and, only where AuxUnitCode is set, compares the detail's
            // OpUnitCode with the part's main unit code.
            for (int i = 0; i < this.PRoutingDetails.Count; i++)
            {
                if (!this.PRoutingDetails[i].IsPropertyNull("AuxUnitCode"))
                {
                    if (this.Part.Inventory.ComUnitCode == this.PRoutingDetails[i].OpUnitCode)
                    {
                        throw new CheckException(-1014101, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014101"));
                    }
                }
            }
        }
        #endregion
        // _CheckCoherence
        #region U8_BF_COHERENCE
        protected override void _CheckCoherence()
        {
            // Part check runs before the unit check, so an invalid part fails before details are
            // examined.
            this.__CheckPartId(this.PartId);

            this.__CheckOpUnit();

            // Reached only after both checks pass without throwing, so last flags are updated only
            // on a coherent item.
            this.PRoutingDetails.UpdateLastFlag();
			
        }
        #endregion

#region 条件数据项
		/// <summary>
		/// 设置存货,自由项
		/// </summary>
        public void SetPartId(string invCode, string[] freeItem)
        {
            // An empty code clears PartId; any other code, null included, is checked with its free
            // items and resolved to a part id.
            if (invCode != "")
            {
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                this._SetProperty("PartId", PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
            }
            else
            {
                this.SetPropertyNull("PartId");
            }
        }
        /// <summary>
        /// Checks a candidate part id against the same attribute and BOM-parent rules, then
        /// requires it to match the current part's class.
        /// </summary>
        public void CheckPartType(int id)
        {
            PartRefItem part = PartRef.Instance[id];
			if (!(part.Inventory.InvAttr.IsPlan
				|| part.Inventory.InvAttr.IsMom
				|| part.Inventory.InvAttr.IsSub
				|| part.Inventory.InvAttr.IsPur)
				)
			{
				throw new CheckException(-1014112, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014112"));
			}
            if (!(part.Inventory.PartOption.BeBomParent))
			{
				throw new CheckException(-1014112, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014112"));
			}
            // Branches are tried in order plan, sub or mom, purchase, so a current part that is
            // both plan and purchase gets only the plan rule.
            if (this.Part.Inventory.InvAttr.IsPlan)
			{
                if (!part.Inventory.InvAttr.IsPlan)
				{
                    throw new CheckException(-1014113, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014113"));
				}
			}
            else if (this.Part.Inventory.InvAttr.IsSub || this.Part.Inventory.InvAttr.IsMom)
			{
                // ATO-model status must match on both sides; e.g. current sub non-ATO, candidate
                // mom ATO non-model passes, while a candidate ATO model throws -1014113.
                if ((this.Part.Inventory.InvAttr.IsAto && this.Part.Inventory.InvAttr.IsModel))
                {
                    if (!(part.Inventory.InvAttr.IsAto && part.Inventory.InvAttr.IsModel))
                    {
                        throw new CheckException(-1014113, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014113"));
                    }
                }
                else if (part.Inventory.InvAttr.IsAto && part.Inventory.InvAttr.IsModel)
                {
                    throw new CheckException(-1014113, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014113"));
                }
                if (!(part.Inventory.InvAttr.IsMom || part.Inventory.InvAttr.IsSub))
				{
					throw new CheckException(-1014113, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014113"));
				}
			}
            else if (this.Part.Inventory.InvAttr.IsPur)
			{
                if (!part.Inventory.InvAttr.IsPur)
				{
					throw new CheckException(-1014113, this, SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.SFC.1014113"));
				}
			}
		}
#endregion
    }
#endregion
}
#pragma warning restore 1591
