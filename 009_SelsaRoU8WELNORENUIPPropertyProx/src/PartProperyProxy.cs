/*
 * Presents a part as display strings by combining the part record with the inventory record it
 * points to, and writes 49 keys into an XmlDataCreator under a caller prefix. __SetPartRef, run by
 * the constructor and the PartRef setter, caches six things: the part, its Inventory, that
 * inventory's user-defined values, its two free-item definitions, and the part's own free items.
 * It clears all six when PartRef.Instance rejects the part. Getters test only the part's validity
 * and then read inventory fields from the cached __inv, relying on both being set in the same
 * step. Invalid parts yield empty strings, "False" from the flag getters, and -1 as ID.
 */
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BE;
using static SelsaRo.U8.WELNOREN.DP.DPObject;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
	public class PartProperyProxy : PropertyProxyBase
	{
		/// <summary>
		/// The anchor for every validity check; __inv and the caches below are set or cleared
		/// together with it.
		/// </summary>
		private PartRefItem		__part;
		private InventoryRefItem __inv;
		private UserDefinedItems __invUserDefineItems;						//存货档案中的用户自定义值
		private FreeItemDef		__invStrFreeItemDef;						//存货档案中启用的字符类型自由项的信息
		private FreeItemDef		__invFreeItemDef;							//存货档案中启用自由项的情况
		private FreeItems		__freeItems;								//物料对象的自由项

		public PartProperyProxy(PartRefItem aPart)
		{
			this.__SetPartRef(aPart);
		}

		/// <summary>
		/// 物料ID
		/// </summary>
		public string PartId
		{
			get
			{
				// Validity is tested on the part, not on the inventory, throughout this class.
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
				{
					return string.Empty;
				}
				return this.__part.PartId.ToString();
			}
		}
		
		/// <summary>
		/// 存货编码
		/// </summary>
		public string InvCode
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
				{
					return string.Empty;
				}
				// InvCode comes from the part itself, while the descriptive properties that follow
				// read the cached inventory.
				return this.__part.InvCode;
			}
		}
		
		/// <summary>
		/// 存货助记码
		/// </summary>
		public string InvAddCode
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
				{
					return string.Empty;
				}
				// Uses __inv after checking only __part; this holds because __SetPartRef copies
				// aPartItem.Inventory whenever it accepts the part.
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
				{
					return string.Empty;
				}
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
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
				// A valid part whose inventory has a null SubDate yields an empty string.
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part) || this.__inv.IsPropertyNull("SubDate"))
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
				{
					return string.Empty;
				}
				// Looked up in MetricGroupRef.Instance by the inventory's GroupCode on every read
				// rather than cached.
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
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
				{
					return string.Empty;
				}
				return this._GetDisplayValue(MetricGroupRef.Instance[this.__inv.GroupCode].GroupType);
			}
		}
		
		/// <summary>
		/// 编码规则
		/// </summary>
		public string BasEngineerFigNo
		{
			get
			{
				// Empty both for an invalid part and for a part whose BasEngineerFigNo field is
				// null.
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part) || this.__part.IsPropertyNull("BasEngineerFigNo"))
				{
					return string.Empty;
				}
				return this.__part.BasEngineerFigNo;
			}
		}

		/// <summary>
		/// 存货档案启用的字符类型自由项走势
		/// </summary>
		public string GetInvStrFreeProperty(int index)
		{
			if(SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
			{
				// Reads the part's own free-item values, which are already strings, whereas the
				// two getters after it read the inventory's free-item definitions and convert them
				// with ToString.
				return this.__freeItems[index];
			}
			return string.Empty;
		}
		
		/// <summary>
		/// 物料明细中启用的字符类型自由项走势
		/// </summary>
		public string GetBStrFreeProperty(int index)
		{
			if(SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
			{
				// An invalid part returns the text "False" instead of an empty string.
				return this.__invStrFreeItemDef[index].ToString();
			}
			return "False";
		}
		
		/// <summary>
		/// 物料档案中启用自由项走势
		/// </summary>
		public string GetBFreeProperty(int index)
		{
			if(SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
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
			if(SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
			{
				return this.__invUserDefineItems[index].ToString();
			}
			return string.Empty;
		}

		public PartRefItem PartRef
		{
			get
			{
				return this.__part;
			}
			set
			{
				// Replacing the part re-runs __SetPartRef, so the inventory and all caches switch
				// together; an invalid value clears them all.
				this.__SetPartRef(value);
			}
		}

		public string PartAttr
		{
			get
			{
				if(!SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part))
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
			// Key order is fixed: PartId, InvCode, InvFree_1 to InvFree_10, BStrFree_1 to
			// BStrFree_10, InvDefine_1 to InvDefine_16, then eleven descriptive fields. That is 2
			// + 10 + 10 + 16 + 11 = 49 keys, each written even for an invalid part.
			aXmlCreator.AddData(aPropertyPrefix + "PartId", this.PartId);
			aXmlCreator.AddData(aPropertyPrefix + "InvCode", this.InvCode);
			for(int i = 1; i <= 10 ; i++)
			{
				aXmlCreator.AddData(string.Format("{0}InvFree_{1}",aPropertyPrefix,i), this.GetInvStrFreeProperty(i));
			}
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
			aXmlCreator.AddData(aPropertyPrefix + "BasEngineerFigNo", this.BasEngineerFigNo);
			aXmlCreator.AddData(aPropertyPrefix + "PartAttr", this.PartAttr);
		}

		/// <summary>
		/// ID
		/// </summary>
		public override object ID
		{
			get
			{
				// PartId for a valid part, and -1 otherwise.
				return (SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(this.__part)? this.__part.PartId : -1);
			}
		}

		public override bool SameTargetInstance(object aTarget)
		{
			// A target that is not a PartRefItem is compared as null.
			return this.__part == (aTarget as PartRefItem);
		}

		private void __SetPartRef(PartRefItem aPartItem)
		{
			// All six fields are filled from the accepted part or cleared as a group, keeping them
			// consistent with __part.
			if(SelsaRo.U8.BAS.BE.PartRef.Instance.IsValidRefItem(aPartItem))
			{
				this.__part = aPartItem;
				this.__inv = aPartItem.Inventory;
				this.__invUserDefineItems = this.__inv.InvDefined;
				this.__invStrFreeItemDef = this.__inv.StrFreeItemDefinition;
				this.__invFreeItemDef = this.__inv.FreeItemDefinition;
				this.__freeItems = aPartItem.PartFreeItems;
			}
			else
			{
				this.__part = null;
				this.__inv = null;
				this.__invUserDefineItems = null;
				this.__invStrFreeItemDef = null;
				this.__invFreeItemDef = null;
				this.__freeItems = null;
			}
		}
	}
}
