/*
 * Presents an inventory record as display strings and writes them, with its character free-item
 * flags and 16 user-defined values, into an XmlDataCreator under a caller prefix.
 * __SetInventoryRef, called by the constructor and the InventoryRef setter, either caches the
 * record and three of its sub-collections together or clears all four when InventoryRef.Instance
 * rejects the item. Every getter re-checks validity through IsValidRefItem and falls back to an
 * empty string, or "False" for the flag getters. A proxy built from a rejected item therefore
 * yields blanks instead of reading the cleared fields.
 */
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
	public class InventoryProperyProxy : PropertyProxyBase
	{
		/// <summary>
		/// Null whenever the item last passed to __SetInventoryRef was not valid.
		/// </summary>
		private InventoryRefItem __inv;
		private UserDefinedItems __invUserDefineItems;						//存货档案中的用户自定义值
		private FreeItemDef		__invStrFreeItemDef;						//存货档案中启用的字符类型自由项的信息
		private FreeItemDef		__invFreeItemDef;							//存货档案中启用自由项的情况

		public InventoryProperyProxy(InventoryRefItem aInv)
		{
			this.__SetInventoryRef(aInv);
		}

		/// <summary>
		/// 存货编码
		/// </summary>
		public string InvCode
		{
			get
			{
				// Each getter repeats this validity check rather than a null test, because the
				// cached fields are filled only for a valid item.
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this.__inv.InvCode;
			}
		}
		
		/// <summary>
		/// 存货助记码
		/// </summary>
		public string InvAddCode
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this.__inv.InvAddCode;
			}
		}
		
		/// <summary>
		/// 存货全称
		/// </summary>
		public string InvName
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this.__inv.InvName;
			}
		}
		
		/// <summary>
		/// 存货规格
		/// </summary>
		public string InvStd
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this.__inv.InvStd;
			}
		}
		
		/// <summary>
		/// 存货基本单位
		/// </summary>
		public string InvUnit
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				// The unit code comes from ComUnitCode, while InvUnitName reads the name from the
				// ComMetricUnit object.
				return this.__inv.ComUnitCode;
			}
		}
		
		/// <summary>
		/// 存货基本单位名称
		/// </summary>
		public string InvUnitName
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this.__inv.ComMetricUnit.UnitName;
			}
		}
		
		/// <summary>
		/// 存货停用日期
		/// </summary>
		public string SubDate
		{
			get
			{
				// A valid record with a null SubDate also yields an empty string rather than a
				// default date.
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv) || this.__inv.IsPropertyNull("SubDate"))
				{
					return string.Empty;
				}
				return this.__inv.SubDate.ToLongDateString();
			}
		}
		
		/// <summary>
		/// 存货对应的物料分类编码
		/// </summary>
		public string GroupCode
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this.__inv.GroupCode;
			}
		}
		
		/// <summary>
		/// 存货对应的物料分类名称
		/// </summary>
		public string GroupName
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				// The group name is not cached; it is looked up in MetricGroupRef.Instance by
				// GroupCode on each read.
				return MetricGroupRef.Instance[this.__inv.GroupCode].GroupName;
			}
		}
		
		/// <summary>
		/// 存货对应的物料分类类型
		/// </summary>
		public string GroupType
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				// GroupType, like PartAttr, is passed through _GetDisplayValue rather than
				// converted with ToString.
				return this._GetDisplayValue(MetricGroupRef.Instance[this.__inv.GroupCode].GroupType);
			}
		}
        
		/// <summary>
		/// 物料明细中启用的字符类型自由项走势
		/// </summary>
		public string GetBStrFreeProperty(int index)
		{
			// The index goes straight to the cached StrFreeItemDefinition; an invalid record
			// returns the text "False" instead of an empty string, unlike
			// GetUserDefinedItemProperty.
			if(SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
			{
				return this.__invStrFreeItemDef[index].ToString();
			}
			return "False";
		}
		
		/// <summary>
		/// 物料档案中启用自由项走势
		/// </summary>
		public string GetBFreeProperty(int index)
		{
			if(SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
			{
				return this.__invFreeItemDef[index].ToString();
			}
			return "False";
		}

		/// <summary>
		/// 存货档案中的用户自定义值
		/// </summary>
		public string GetUserDefinedItemProperty(int index)
		{
			if(SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
			{
				return this.__invUserDefineItems[index].ToString();
			}
			return string.Empty;
		}

		public InventoryRefItem InventoryRef
		{
			get
			{
				return this.__inv;
			}
			set
			{
				// Assigning through the setter re-runs __SetInventoryRef, so the cached
				// sub-collections never refer to a previous record.
				this.__SetInventoryRef(value);
			}
		}

		public string PartAttr
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv))
				{
					return string.Empty;
				}
				return this._GetDisplayValue(this.__inv.SupplyType);
			}
		}

		public static void AppendStandardXmlData(PartRefItem aPart, XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			PartProperyProxy _Proxy = new PartProperyProxy(aPart);
			_Proxy.AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
		}

		public override void AppendStandardXmlData(XmlDataCreator aXmlCreator, string aPropertyPrefix)
		{
			aXmlCreator.AddData(aPropertyPrefix + "InvCode", this.InvCode);
			// Writes 37 keys in a fixed order, each one even when the record is invalid: InvCode,
			// then BStrFree_1 to BStrFree_10, then InvDefine_1 to InvDefine_16, then ten
			// descriptive fields. With prefix "I_", the first flag key is "I_BStrFree_1".
			for(int i = 1; i <= 10 ; i++)
			{
				aXmlCreator.AddData(string.Format("{0}BStrFree_{1}",aPropertyPrefix,i), this.GetBStrFreeProperty(i));
			}
			for(int i = 1; i <= 16 ; i++)
			{
				aXmlCreator.AddData(string.Format("{0}InvDefine_{1}",aPropertyPrefix,i), this.GetUserDefinedItemProperty(i));
			}
			aXmlCreator.AddData(aPropertyPrefix + "InvAddCode", this.InvAddCode);
			aXmlCreator.AddData(aPropertyPrefix + "InvName", this.InvName);
			aXmlCreator.AddData(aPropertyPrefix + "InvStd", this.InvStd);
			aXmlCreator.AddData(aPropertyPrefix + "GroupCode", this.GroupCode);
			aXmlCreator.AddData(aPropertyPrefix + "GroupName", this.GroupName);
			aXmlCreator.AddData(aPropertyPrefix + "GroupType", this.GroupType);
			aXmlCreator.AddData(aPropertyPrefix + "InvUnit", this.InvUnit);
			aXmlCreator.AddData(aPropertyPrefix + "InvUnitName", this.InvUnitName);
			aXmlCreator.AddData(aPropertyPrefix + "SubDate", this.SubDate);
			aXmlCreator.AddData(aPropertyPrefix + "PartAttr", this.PartAttr);
		}

		/// <summary>
		/// ID
		/// </summary>
		public override object ID
		{
			get
			{
				// The ID is the inventory code, or an empty string when no valid record is held.
				return (SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(this.__inv)? this.__inv.InvCode : string.Empty);
			}
		}

		public override bool SameTargetInstance(object aTarget)
		{
			// A target that is not an InventoryRefItem is compared as null.
			return this.__inv == (aTarget as InventoryRefItem);
		}

		private void __SetInventoryRef(InventoryRefItem aInvItem)
		{
			// Validity decides between two outcomes: caching the record with its user-defined
			// values and both free-item definitions, or clearing all four so that nothing from an
			// earlier record remains.
			if(SelsaRo.U8.BAS.BE.InventoryRef.Instance.IsValidRefItem(aInvItem))
			{
				this.__inv = aInvItem;
				this.__invUserDefineItems = this.__inv.InvDefined;
				this.__invStrFreeItemDef = this.__inv.StrFreeItemDefinition;
				this.__invFreeItemDef = this.__inv.FreeItemDefinition;
			}
			else
			{
				this.__inv = null;
				this.__invUserDefineItems = null;
				this.__invStrFreeItemDef = null;
				this.__invFreeItemDef = null;
			}
		}
	}
}
