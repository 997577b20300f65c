/*
 * Exposes an order entity held in __mom, with its detail rows, as string properties that a bill UI
 * reads and writes, and turns them into row XML for the head and detail grids. Every detail
 * property reads through _CurrentOrderDetail, which indexes the detail collection by the inherited
 * _CurrentDetailPropertyRow cursor, so callers set that cursor first; the XML builders move the
 * cursor over the rows themselves. Setters treat an empty string as clearing the field, either to
 * null or to a default value. Allocation data for a detail is fetched on demand and merged into
 * the order's data set once per MoDId, tracked in __moAllocatesLoaded, before demand-field
 * changes, row deletes and child allocation XML. Derived classes supply loading by id or
 * navigation flag and the allocation child UIP.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;

using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.UIP.Schema;
using SelsaRo.U8.WELNOREN.UIP.PropertyProxy;
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;
using SelsaRo.U8.MO.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNORENCommon.GSetup;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.MO.UIP
{
	/// <summary>
	/// Implements IDataLoad and IPageUpDown on top of MOBillUIPBase; DataLoader returns this same
	/// instance, so loading, editing, batch submit and paging all act on the one order held in
	/// __mom.
	/// </summary>
	public abstract class OrderUIPBase : MOBillUIPBase, IDataLoad, IPageUpDown
	{
		/// <summary>
		/// The order being shown; every head property and, through _CurrentOrderDetail, every
		/// detail property dereferences it. Only the two XML apply methods and __GetDDataRowInfo
		/// test it for null.
		/// </summary>
		protected IOrder __mom = null;
		/// <summary>
		/// MoDId values whose allocations and allocation subs have already been merged into
		/// __mom.DataObject; __LoadMoAllocates consults it to skip repeat fetches, and Dispose
		/// empties it.
		/// </summary>
		protected ArrayList __moAllocatesLoaded = new ArrayList();
		/// <summary>
		/// Order code used as the anchor for LoadPrev and LoadNext; the paging methods read it but
		/// do not set it.
		/// </summary>
		private string __currentMoCode = string.Empty;
		/// <summary>
		/// Starts at -1, before any order id has been assigned through CurrentId.
		/// </summary>
		private int __currentId = -1;
		/// <summary>
		/// Source of creator and modifier text and of the standard head XML columns; it starts
		/// null, and the CreateUser, CreateDate, ModifyUser and ModifyDate getters and the head XML
		/// all dereference it.
		/// </summary>
		protected EntityCommonItemProxy m_CommonItemProxy = null;
		#region 物料链接

		/// <summary>
		/// Cached inventory proxy reused across rows; _CurrentInvProxy creates it on first use and
		/// retargets it when the current row's Inventory object differs.
		/// </summary>
		private InventoryProperyProxy m_DetailInvProxy = null;

		/// <summary>
		/// Cached part proxy, kept in step with the current row by _CurrentPartProxy in the same
		/// way.
		/// </summary>
		private PartProperyProxy m_DetailPartProxy = null;

		/// <summary>
		/// 当前明细行的物料属性代理
		/// </summary>
		protected PartProperyProxy _CurrentPartProxy
		{
			get
			{
				// Created lazily from the current row's Part; afterwards the same instance is kept
				// and only its PartRef is swapped when the cursor has moved to a row with a
				// different Part object, so callers get one proxy whose target follows
				// _CurrentDetailPropertyRow.
				if (m_DetailPartProxy == null)
					m_DetailPartProxy = new PartProperyProxy(_CurrentOrderDetail.Part);
				if (!m_DetailPartProxy.SameTargetInstance(_CurrentOrderDetail.Part))
					m_DetailPartProxy.PartRef = _CurrentOrderDetail.Part;
				return m_DetailPartProxy;
			}
		}

		/// <summary>
		/// 当前明细行的存货属性代理
		/// </summary>
		protected InventoryProperyProxy _CurrentInvProxy
		{
			get
			{
				// Same lazy creation and retargeting as the part proxy, keyed on the current row's
				// Inventory object.
				if (m_DetailInvProxy == null)
					m_DetailInvProxy = new InventoryProperyProxy(_CurrentOrderDetail.Inventory);
				if (!m_DetailInvProxy.SameTargetInstance(_CurrentOrderDetail.Inventory))
					m_DetailInvProxy.InventoryRef = _CurrentOrderDetail.Inventory;
				return m_DetailInvProxy;
			}
		}

		/// <summary>
		/// 分配生成类
		/// </summary>
		protected abstract Order_MoAllocateBase _MoAllocateUIPInstance
		{
			get;
		}

		/// <summary>
		/// 根据制订单ID加载单据
		/// </summary>
		/// <param name="Id"></param>
		public abstract void LoadById(int Id);

		/// <summary>
		/// Called by the four paging methods with navFlag LoadFirst, LoadLast, LoadPrev or
		/// LoadNext; moCode is empty for first and last and CurrentMoCode for previous and next.
		/// </summary>
		protected abstract void _LoadData(string navFlag, string moCode);

		#endregion

		/// <summary>
		/// 联动分配修改
		/// </summary>
		internal abstract void UndoByAllocateEntry(IOrderDs ds, int orderDetailID, out IOrder orderEntity);

		/// <summary>
		/// 联动分配，不通过UI直接保存
		/// </summary>
		internal abstract void DirectSaveByAllocateEntry(out IOrder orderEntity);

		/// <summary>
		/// 制单号
		/// </summary>
		public string MoCode
		{
			get
			{
				// A null code is returned as an empty string so the XML never carries a null.
				return __mom.IsPropertyNull("MoCode") ? string.Empty : __mom.MoCode;
			}
			set
			{
				// The length test runs on the untrimmed value: empty text nulls the field, while
				// whitespace-only text is trimmed to an empty string and stored as such. A null
				// value fails at value.Length.
				if (value.Length == 0)
					__mom.SetPropertyNull("MoCode");
				else
					__mom.MoCode = value.Trim();
			}
		}

		/// <summary>
		/// 自定义属性
		/// </summary>
		/// <param name="index">自定义属性号</param>
		/// <returns></returns>
		public string GetDefineProperty(int index)
		{
			// Index is the header user-defined item number; the head XML asks for items 1 to 16.
			return __mom.UserDefinedItem[index].ToString();
		}

		/// <summary>
		/// 设置自定义属性
		/// </summary>
		/// <param name="index">自定义属性号</param>
		/// <param name="val">属性值</param>
		public void SetDefineProperty(int index, string val)
		{
			__mom.UserDefinedItem[index] = val;
		}

		/// <summary>
		/// 单据格式(只读)
		/// </summary>
		public string VTid
		{
			get
			{
				// The format id is stored as an integer; a null id reads back as empty text.
				return __mom.IsPropertyNull("VTid") ? string.Empty : __mom.VTid.ToString();
			}
			set
			{
				// Empty text nulls the field; anything else is converted with
				// DataConvertor.ToInt32.
				if (value.Length == 0)
					__mom.SetPropertyNull("VTid");
				else
					__mom.VTid = DataConvertor.ToInt32(value);
			}
		}

		/// <summary>
		/// 制单人
		/// </summary>
		public string CreateUser
		{
			get { return m_CommonItemProxy.CreateUser; }
		}

		/// <summary>
		/// 制单日期
		/// </summary>
		public string CreateDate
		{
			get { return m_CommonItemProxy.CreateDate; }
		}

		/// <summary>
		/// 最近修改人
		/// </summary>
		public string ModifyUser
		{
			get { return m_CommonItemProxy.ModifyUser; }
		}

		/// <summary>
		/// 最近修改日期
		/// </summary>
		public string ModifyDate
		{
			get { return m_CommonItemProxy.ModifyDate; }
		}

		/// <summary>
		/// 是否工作流控制
		/// </summary>
		public string IsWFControl
		{
			get
			{
				// Asks the workflow service whether submitting business object MO21 is workflow
				// controlled and reduces the answer to the strings 1 or 0 for the head XML; the
				// service is called on every read, not cached.
				Hashtable tTable = new Hashtable();
				tTable.Add("BizObjectId", "MO21");
				tTable.Add("BizEventId", "MO21.Submit");
				return (BASExecutor.BFBasProcess_ControlByWF(tTable, this)) ? "1" : "0";
			}
		}



		#region 制造单明细

		/// <summary>
		/// 当前明细行
		/// </summary>
		protected IOrderDetail _CurrentOrderDetail
		{
			// Resolves the detail at the inherited cursor _CurrentDetailPropertyRow; all
			// __detailD* properties go through here, so the cursor decides which row they read and
			// write.
			get { return __mom.OrderDetails.GetItem(_CurrentDetailPropertyRow); }
		}

		/// <summary>
		/// 明细个数
		/// </summary>
		protected override int _DetailCount
		{
			get { return __mom.OrderDetails.Count; }
		}

		/// <summary>
		/// 显示序号
		/// </summary>
		protected string __detailDSortSeq
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SortSeq")) ? string.Empty : _CurrentOrderDetail.SortSeq.ToString();
			}
			set
			{
				// Empty text sets SortSeq to 0 rather than null, so the getter then reports 0.
				if (value.Length == 0)
					_CurrentOrderDetail.SortSeq = 0;
				else
					_CurrentOrderDetail.SortSeq = DataConvertor.ToInt32(value);
			}
		}

		/// <summary>
		/// 制单类型
		/// </summary>
		protected string __detailDMoClass
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("MoClass")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.MoClass);
			}
			set
			{
				// Empty text falls back to VT_MoMain; otherwise the display text is mapped back to
				// its enum through the EnumMoClass display table.
				if (value.Length == 0)
					_CurrentOrderDetail.MoClass = EnumMoClass.VT_MoMain;
				else
					_CurrentOrderDetail.MoClass = (EnumMoClass)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoClass, value);
			}
		}

		public virtual void SetPartId(int row, string invCode, string[] freeItem)
		{
			// The cursor is moved to row first because _CurrentOrderDetail depends on it; the
			// detail then resolves its part from the inventory code and free items.
			_CurrentDetailPropertyRow = row;
			_CurrentOrderDetail.SetPartId(invCode, freeItem);

			// The detail now holds new Part and Inventory objects, so both cached proxies are
			// pointed at them explicitly.
			_CurrentPartProxy.PartRef = _CurrentOrderDetail.Part;
			_CurrentInvProxy.InventoryRef = _CurrentOrderDetail.Inventory;
		}

		/// <summary>
		/// 制造物料ID
		/// </summary>
		protected string __detailDPartId
		{
			get
			{
				return _CurrentPartProxy.PartId;
			}
		}

		/// <summary>
		/// 制造单明细ID
		/// </summary>
		protected string __detailDMoDId
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("MoDId")) ? string.Empty : _CurrentOrderDetail.MoDId.ToString();
			}
		}

		/// <summary>
		/// 物料编码
		/// </summary>
		protected string __detailDInvCode
		{
			get
			{
				return _CurrentInvProxy.InvCode;
			}
			set
			{
				// The old code is captured before writing, with null read as empty text, so the
				// change test below compares two strings.
				object oldValue = (_CurrentOrderDetail.IsPropertyNull("InvCode")) ? string.Empty : _CurrentOrderDetail.InvCode;
				if (value.Length == 0)
				{
					_CurrentOrderDetail.SetPropertyNull("InvCode");
				}
				else
				{
					_CurrentOrderDetail.InvCode = value;
				}
				// Example: old code A01 and new A02 count as a change, so the inventory proxy
				// follows the detail's Inventory and the part proxy is looked up by code through
				// PartRef; clearing an already empty code counts as no change and refreshes
				// nothing.
				if (!oldValue.Equals(value))//在物料改变时更新物料引用的基础数据
				{
					this._CurrentInvProxy.InventoryRef = _CurrentOrderDetail.Inventory;
					this._CurrentPartProxy.PartRef = PartRef.Instance.GetPartRefItemOnlyByInvCode(value);
				}
			}
		}

		/// <summary>
		/// 附加编码
		/// </summary>
		protected string __detailDInvAddCode
		{
			get
			{
				return _CurrentInvProxy.InvAddCode;
			}
		}

		#region Free
		/// <summary>
		/// 自由项属性 index 1 --- 10
		/// </summary>
		protected string __GetDetailDInvDefineProperty(int index)
		{
			// Reads the inventory's user-defined item through the proxy; the detail XML asks for
			// items 1 to 16.
			return _CurrentInvProxy.GetUserDefinedItemProperty(index);
		}

		/// <summary>
		/// 自由项属性 index 1 --- 10
		/// </summary>
		protected string __GetDetailDInvFreeProperty(int index)
		{
			// Free items stored on the detail row itself, as opposed to the inventory-level free
			// values the two methods below read from the proxy.
			return _CurrentOrderDetail.FreeItems[index].ToString();
		}

		protected string __GetDetailDBStrFreeProperty(int index)
		{
			return _CurrentInvProxy.GetBStrFreeProperty(index);
		}

		protected string __GetDetailDBFreeProperty(int index)
		{
			return _CurrentInvProxy.GetBFreeProperty(index);
		}

		protected void __SetDetailDInvFreeProperty(int index, string value)
		{
			// Empty text nulls the free item slot rather than storing an empty string.
			if (value.Length == 0)
			{
				_CurrentOrderDetail.FreeItems.SetPropertyNull(index);
			}
			else
			{
				_CurrentOrderDetail.FreeItems[index] = value;
			}
		}

		#endregion

		/// <summary>
		/// 物料名称
		/// </summary>
		protected string __detailDInvName
		{
			get
			{
				return _CurrentInvProxy.InvName;
			}
		}

		/// <summary>
		/// 物料规格
		/// </summary>
		protected string __detailDInvStd
		{
			get
			{
				return _CurrentInvProxy.InvStd;
			}
		}

		/// <summary>
		/// 物料工程图号
		/// </summary>
		protected string __detailDBasEngineerFigNo
		{
			get
			{
				return _CurrentPartProxy.BasEngineerFigNo;
			}
		}

		/// <summary>
		/// 物料分类编码
		/// </summary>
		protected string __detailDGroupType
		{
			get
			{
				return _CurrentInvProxy.GroupType;
			}
		}

		/// <summary>
		/// 物料所属分类代码
		/// </summary>
		protected string __detailDGroupCode
		{
			get
			{
				return _CurrentInvProxy.GroupCode;
			}
		}

		/// <summary>
		/// 主计量单位
		/// </summary>
		protected string __detailDInvUnit
		{
			get
			{
				return _CurrentInvProxy.InvUnitName;
			}
		}

		/// <summary>
		/// 制造单类型编码
		/// </summary>
		protected string __detailDMoTypeCode
		{
			get
			{
				// Shows the code of the MoType object when MoTypeId is set; the setter turns a
				// code back into an id through SetMoTypeId.
				return (_CurrentOrderDetail.IsPropertyNull("MoTypeId")) ? string.Empty : _CurrentOrderDetail.MoType.MotypeCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("MoTypeId");
				else
					_CurrentOrderDetail.SetMoTypeId(value);
			}
		}

		/// <summary>
		/// 制造单类型描述
		/// </summary>
		protected string __detailDMoTypeDesc
		{
			get
			{
				// Uses the validator instead of a null check, so an unresolved MoType gives an
				// empty description.
				return (BASBEValidater.IsValidMoType(_CurrentOrderDetail.MoType)) ? _CurrentOrderDetail.MoType.Description : string.Empty;
			}
		}

		/// <summary>
		/// 状态
		/// </summary>
		protected string __detailDStatus
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("Status")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.Status);
			}
			set
			{
				// Empty text restores the default status from MParameters rather than clearing the
				// field.
				if (value.Length == 0)
					_CurrentOrderDetail.Status = MParameters.Instance.MoDefaultStatus;
				else
					_CurrentOrderDetail.Status = (EnumStatus)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumStatus, value);
			}
		}

		/// <summary>
		/// 损耗提前期
		/// </summary>
		protected string __detailDLeadTime
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("LeadTime")) ? string.Empty : _CurrentOrderDetail.LeadTime.ToString();
			}
		}

		/// <summary>
		/// 主数量
		/// </summary>
		protected virtual string __detailDQty
		{
			get
			{
				return (_CurrentOrderDetail.QtyInfo.IsPropertyNull("Qty")) ? string.Empty : _CurrentOrderDetail.QtyInfo.Qty.ToString();
			}
			set
			{
				// Empty text stores 0, not null, so after clearing the getter shows 0.
				if (value.Length == 0)
					_CurrentOrderDetail.QtyInfo.Qty = 0;
				else
					_CurrentOrderDetail.QtyInfo.Qty = DataConvertor.ToDecimal(value);
			}
		}

		/// <summary>
		/// 计划数量(委外加工单)
		/// </summary>
		protected string __detailDMrpQty
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("MrpQty")) ? string.Empty : _CurrentOrderDetail.MrpQty.ToString();
			}
			set
			{
				// Only VT_OutMo rows accept a planned quantity; for any other MoClass the
				// assignment is ignored without error.
				if (_CurrentOrderDetail.MoClass == EnumMoClass.VT_OutMo)
				{
					if (value.Length == 0)
						_CurrentOrderDetail.MrpQty = 0;
					else
						_CurrentOrderDetail.MrpQty = DataConvertor.ToDecimal(value);
				}
			}
		}

		/// <summary>
		/// 合格入库数量(委外加工单)
		/// </summary>
		protected string __detailDQualifiedInQty
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("QualifiedInQty")) ? string.Empty : _CurrentOrderDetail.QualifiedInQty.ToString();
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.QualifiedInQty = 0;
				else
					_CurrentOrderDetail.QualifiedInQty = DataConvertor.ToDecimal(value);
			}
		}

		/// <summary>
		/// 换算率
		/// </summary>
		protected string __detailDChangeRate
		{
			get
			{
				return (_CurrentOrderDetail.QtyInfo.IsPropertyNull("ChangeRate")) ? string.Empty : _CurrentOrderDetail.QtyInfo.ChangeRate.ToString();
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.QtyInfo.ChangeRate = 0;
				else
					_CurrentOrderDetail.QtyInfo.ChangeRate = DataConvertor.ToDecimal(value);
			}
		}

		/// <summary>
		/// 辅计量单位编码
		/// </summary>
		protected string __detailDAuxUnitCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("AuxUnitCode")) ? string.Empty : _CurrentOrderDetail.AuxUnitCode;
			}
			set
			{
				// Assigned as given, empty text included; unlike most setters here it never nulls
				// the field.
				_CurrentOrderDetail.AuxUnitCode = value;
			}
		}

		/// <summary>
		/// 辅计量单位名称
		/// </summary>
		protected string __detailDAuxUnitName
		{
			get
			{
				// The name comes from the AuxUnit reference and is empty whenever AuxUnitCode is
				// null.
				return (_CurrentOrderDetail.IsPropertyNull("AuxUnitCode")) ? string.Empty : _CurrentOrderDetail.AuxUnit.UnitName;
			}
		}

		/// <summary>
		/// 辅计量数量
		/// </summary>
		protected virtual string __detailDAuxQty
		{
			get
			{
				return (_CurrentOrderDetail.QtyInfo.IsPropertyNull("AuxQty")) ? string.Empty : _CurrentOrderDetail.QtyInfo.AuxQty.ToString();
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.QtyInfo.AuxQty = 0;
				else
					_CurrentOrderDetail.QtyInfo.AuxQty = DataConvertor.ToDecimal(value);
			}
		}

		/// <summary>
		/// 批号管理(只读)
		/// </summary>
		protected string __detailDIsLot
		{
			get
			{
				// Lot control belongs to the inventory, so it is only looked up once an inventory
				// code is present.
				return (_CurrentOrderDetail.IsPropertyNull("InvCode")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.Inventory.IsLot);
			}
		}

		/// <summary>
		/// 明细批号
		/// </summary>
		protected string __detailDMoLotCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("MoLotCode")) ? string.Empty : _CurrentOrderDetail.MoLotCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("MoLotCode");
				else
					_CurrentOrderDetail.MoLotCode = value;
			}
		}

		/// <summary>
		/// 仓库编码
		/// </summary>
		protected string __detailDWhCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("WhCode")) ? string.Empty : _CurrentOrderDetail.WhCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("WhCode");
				else
					_CurrentOrderDetail.WhCode = value;
			}
		}

		/// <summary>
		/// 仓库名称
		/// </summary>
		protected string __detailDWhName
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("WhCode")) ? string.Empty : _CurrentOrderDetail.Warehouse.WhName;
			}
		}

		/// <summary>
		/// 生产策略编码
		/// </summary>
		protected string __detailDMDeptCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("MDeptCode")) ? string.Empty : _CurrentOrderDetail.MDeptCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("MDeptCode");
				else
					_CurrentOrderDetail.MDeptCode = value;
			}
		}

		/// <summary>
		/// 部门名称
		/// </summary>
		protected string __detailDDeptName
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("MdeptCode")) ? string.Empty : _CurrentOrderDetail.Department.DeptName;
			}
		}

		/// <summary>
		/// 需求类型
		/// </summary>
		protected string __detailDSoType
		{
			get
			{
				return _CurrentOrderDetail.IsPropertyNull("SoType") ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.SoType);
			}
			set
			{
				// Clearing sets VT_None without touching allocations; any other value first makes
				// sure a saved row's allocations are merged, then changes the demand type.
				if (value.Length == 0)
					_CurrentOrderDetail.SoType = EnumSoType.VT_None;
				else
				{
					__LoadMoAllocateByModify(_CurrentOrderDetail);
					_CurrentOrderDetail.SoType = (EnumSoType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumSoType, value);
				}
			}
		}

		/// <summary>
		/// 需求分类代号
		/// </summary>
		protected string __detailDSoCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SoCode")) ? string.Empty : _CurrentOrderDetail.SoCode;
			}
			set
			{
				if (value.Length == 0)
				{
					// Clearing the code also resets the linked SoDId to 0; a non-empty code loads
					// allocations first, as the SoType setter does.
					_CurrentOrderDetail.SetPropertyNull("SoCode");
					_CurrentOrderDetail.SoDId = 0;
				}
				else
				{
					__LoadMoAllocateByModify(_CurrentOrderDetail);
					_CurrentOrderDetail.SoCode = value;
				}
			}
		}

		/// <summary>
		/// 需求分类代号行号
		/// </summary>
		protected string __detailDSoSeq
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SoSeq")) ? string.Empty : _CurrentOrderDetail.SoSeq.ToString();
			}
			set
			{
				if (value.Length == 0)
				{
					// Clearing the sequence likewise resets SoDId to 0; a new sequence is
					// converted to an integer after the allocation load.
					_CurrentOrderDetail.SetPropertyNull("SoSeq");
					_CurrentOrderDetail.SoDId = 0;
				}
				else
				{
					__LoadMoAllocateByModify(_CurrentOrderDetail);
					_CurrentOrderDetail.SoSeq = DataConvertor.ToInt32(value);
				}
			}
		}

		#region BOM引用

		/// <summary>
		/// BOM引用BomId
		/// </summary>
		protected string __detailDBomId
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("BomId")) ? string.Empty : _CurrentOrderDetail.BomId.ToString();
			}
		}

		/// <summary>
		/// BOM引用类型
		/// </summary>
		protected string __detailDBomType
		{
			get
			{
				// Three cases: a row with a non-zero BomId shows its BOM's own type, or Specific
				// when that BOM fails validation; a row without one shows Releted if it has an
				// inventory code and Specific if not. Example: a row with InvCode set and BomId 0
				// shows the Releted text.
				if (!_CurrentOrderDetail.IsPropertyNull("BomId") && _CurrentOrderDetail.BomId != 0)
				{
					if (BASBEValidater.IsValidBom(_CurrentOrderDetail.bom))
						return _GetDisplayValue((EnumBOMCatalogType)DataConvertor.ToInt16(_CurrentOrderDetail.bom.BomType));
					else
						return _GetDisplayValue(EnumBOMCatalogType.VererType_Specific);
				}
				else
				{
					if (!_CurrentOrderDetail.IsPropertyNull("InvCode"))
						return _GetDisplayValue(EnumBOMCatalogType.VererType_Releted);
					else
						return _GetDisplayValue(EnumBOMCatalogType.VererType_Specific);
				}
			}
			set
			{
				// Passes the enum number of the chosen display text to the detail, which applies
				// the type change.
				_CurrentOrderDetail.CheckBomType(_GetEnumValueFromDisplayValue(EnumDisplayType.EnumBOMCatalogType, value));
			}
		}

		/// <summary>
		/// BOM的引用
		/// </summary>
		protected BomRefItem BomRef
		{
			get
			{
				// A BomId of 0 is treated like null, so callers get null in both cases.
				if (_CurrentOrderDetail.IsPropertyNull("BomId") || _CurrentOrderDetail.BomId == 0)
					return null;
				else
					return _CurrentOrderDetail.bom;
			}
		}

		/// <summary>
		/// Bom版本(单据特征码)
		/// </summary>
		protected string __detailDBomVersion
		{
			get
			{
				// Version fields are filled only for a valid BOM of Releted type, while the ident
				// fields below are filled only for Specific type, so a row shows one group or
				// neither.
				if (BASBEValidater.IsValidBom(_CurrentOrderDetail.bom) && DataConvertor.ToInt16(_CurrentOrderDetail.bom.BomType) == (int)EnumBOMCatalogType.VererType_Releted)
					return _CurrentOrderDetail.bom.Version.ToString();
				else
					return string.Empty;
			}
			set
			{
				// Empty text nulls BomId; otherwise the text is a version number that SetBomId
				// resolves against the row's PartId.
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("BomId");
				else
					_CurrentOrderDetail.SetBomId(_CurrentOrderDetail.PartId, DataConvertor.ToInt32(value));
			}
		}

		/// <summary>
		/// BOM版本说明
		/// </summary>
		protected string __detailDBomVersionDesc
		{
			get
			{
				if (BASBEValidater.IsValidBom(_CurrentOrderDetail.bom) && DataConvertor.ToInt16(_CurrentOrderDetail.bom.BomType) == (int)EnumBOMCatalogType.VererType_Releted)
					return _CurrentOrderDetail.bom.VersionDesc;
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// 预计生效日期
		/// </summary>
		protected string __detailDBomVersionDate
		{
			get
			{
				if (BASBEValidater.IsValidBom(_CurrentOrderDetail.bom) && DataConvertor.ToInt16(_CurrentOrderDetail.bom.BomType) == (int)EnumBOMCatalogType.VererType_Releted)
					return _CurrentOrderDetail.bom.VersionEffDate.ToLongDateString();
				else
					return string.Empty;
			}
			set
			{
				// Text that Utils.IsDateTimeString rejects leaves BomId unchanged; accepted text
				// picks the BOM by effective date for the row's PartId.
				if (!Utils.IsDateTimeString(value))
					return;
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("BomId");
				else
				{
					DateTime tDate = DataConvertor.ToDateTime(value);
					_CurrentOrderDetail.SetBomId(_CurrentOrderDetail.PartId, tDate);
				}
			}
		}

		/// <summary>
		/// 物料清单识别号
		/// </summary>
		protected string __detailDBomIdentCode
		{
			get
			{
				if (BASBEValidater.IsValidBom(_CurrentOrderDetail.bom) && DataConvertor.ToInt16(_CurrentOrderDetail.bom.BomType) == (int)EnumBOMCatalogType.VererType_Specific)
					return _CurrentOrderDetail.bom.IdentCode;
				else
					return string.Empty;
			}
			set
			{
				// Specific BOMs are chosen by identification code for the row's PartId; empty text
				// nulls BomId.
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("BomId");
				else
					_CurrentOrderDetail.SetBomId(_CurrentOrderDetail.PartId, value);
			}
		}

		/// <summary>
		/// 物料清单识别号描述
		/// </summary>
		protected string __detailDBomIdentDesc
		{
			get
			{
				if (BASBEValidater.IsValidBom(_CurrentOrderDetail.bom) && DataConvertor.ToInt16(_CurrentOrderDetail.bom.BomType) == (int)EnumBOMCatalogType.VererType_Specific)
					return _CurrentOrderDetail.bom.IdentDesc;
				else
					return string.Empty;
			}
		}

		#endregion

		#region 工艺引用

		/// <summary>
		/// 工艺(扩展属性)
		/// </summary>
		protected RoutingRefItem prouting
		{
			get
			{
				// A RoutingId of 0 is treated as no routing, so null is returned.
				if (_CurrentOrderDetail.IsPropertyNull("RoutingId") || _CurrentOrderDetail.RoutingId == 0)
					return null;
				else
					return _CurrentOrderDetail.prouting;
			}
		}

		/// <summary>
		/// 工艺路线类型
		/// </summary>
		protected string __detailDRoutingType
		{
			get
			{
				// Same three-way choice as __detailDBomType, but a valid routing's type is shown
				// through EnumRountingType while the fallbacks use EnumPRoutingCatalogType.
				if (!_CurrentOrderDetail.IsPropertyNull("RoutingId") && _CurrentOrderDetail.RoutingId != 0)
				{
					if (BASBEValidater.IsValidRouting(_CurrentOrderDetail.prouting))
						return _GetDisplayValue((EnumRountingType)DataConvertor.ToInt16(_CurrentOrderDetail.prouting.RoutingType));
					else
						return _GetDisplayValue(EnumPRoutingCatalogType.VererType_Specific);
				}
				else
				{
					if (!_CurrentOrderDetail.IsPropertyNull("InvCode"))
						return _GetDisplayValue(EnumPRoutingCatalogType.VererType_Releted);
					else
						return _GetDisplayValue(EnumPRoutingCatalogType.VererType_Specific);
				}
			}
			set
			{
				// Any assignment nulls RoutingId whatever display value is given; the version,
				// date and ident setters are the ones that set a routing.
				_CurrentOrderDetail.SetPropertyNull("RoutingId");
			}
		}

		/// <summary>
		/// 工艺版本
		/// </summary>
		protected string __detailDRoutingVersion
		{
			get
			{
				if (BASBEValidater.IsValidRouting(_CurrentOrderDetail.prouting) && DataConvertor.ToInt16(_CurrentOrderDetail.prouting.RoutingType) == (int)EnumPRoutingCatalogType.VererType_Releted)
					return _CurrentOrderDetail.prouting.Version.ToString();
				else
					return string.Empty;
			}
			set
			{
				// Version text is resolved against the row's PartId, mirroring the BOM version
				// setter.
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("RoutingId");
				else
					_CurrentOrderDetail.SetRoutingId(_CurrentOrderDetail.PartId, DataConvertor.ToInt32(value));
			}
		}

		/// <summary>
		/// 工艺预计生效日期
		/// </summary>
		protected string __detailDRoutingVersionDate
		{
			get
			{
				if (BASBEValidater.IsValidRouting(_CurrentOrderDetail.prouting) && DataConvertor.ToInt16(_CurrentOrderDetail.prouting.RoutingType) == (int)EnumPRoutingCatalogType.VererType_Releted)
					return _CurrentOrderDetail.prouting.VersionEffDate.ToLongDateString();
				else
					return string.Empty;
			}
			set
			{
				// Same date handling as the BOM date setter: text rejected by IsDateTimeString
				// leaves RoutingId unchanged.
				if (!Utils.IsDateTimeString(value))
					return;
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("RoutingId");
				else
					_CurrentOrderDetail.SetRoutingId(_CurrentOrderDetail.PartId, DataConvertor.ToDateTime(value));
			}
		}

		/// <summary>
		/// 工艺版本描述
		/// </summary>
		protected string __detailDRoutingVersionDesc
		{
			get
			{
				if (BASBEValidater.IsValidRouting(_CurrentOrderDetail.prouting) && DataConvertor.ToInt16(_CurrentOrderDetail.prouting.RoutingType) == (int)EnumPRoutingCatalogType.VererType_Releted)
					return _CurrentOrderDetail.prouting.VersionDesc;
				else
					return string.Empty;
			}
		}

		/// <summary>
		/// 工艺物料清单识别号
		/// </summary>
		protected string __detailDRoutingIdentCode
		{
			get
			{
				if (BASBEValidater.IsValidRouting(_CurrentOrderDetail.prouting) && DataConvertor.ToInt16(_CurrentOrderDetail.prouting.RoutingType) == (int)EnumPRoutingCatalogType.VererType_Specific)
					return _CurrentOrderDetail.prouting.IdentCode;
				else
					return string.Empty;
			}
			set
			{
				// Specific routings are chosen by identification code for the row's PartId; empty
				// text nulls RoutingId.
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("RoutingId");
				else
					_CurrentOrderDetail.SetRoutingId(_CurrentOrderDetail.PartId, value);
			}
		}

		/// <summary>
		/// 工艺物料清单识别号描述
		/// </summary>
		protected string __detailDRoutingIdentDesc
		{
			get
			{
				if (BASBEValidater.IsValidRouting(_CurrentOrderDetail.prouting) && DataConvertor.ToInt16(_CurrentOrderDetail.prouting.RoutingType) == (int)EnumPRoutingCatalogType.VererType_Specific)
					return _CurrentOrderDetail.prouting.IdentDesc;
				else
					return string.Empty;
			}
		}

		#endregion

		/// <summary>
		/// 说明
		/// </summary>
		protected string __detailDRemark
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("Remark")) ? string.Empty : _CurrentOrderDetail.Remark;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("Remark");
				else
					_CurrentOrderDetail.Remark = value;
			}
		}

		/// <summary>
		/// 定单标志
		/// </summary>
		protected string __detailDOrdFlag
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("OrdFlag")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.OrdFlag);
			}
		}

		/// <summary>
		/// 需求标识
		/// </summary>
		protected string __detailDDemandId
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("DemandId")) ? string.Empty : _CurrentOrderDetail.DemandId.ToString();
			}
		}

		/// <summary>
		/// 自定义属性
		/// </summary>
		/// <param name="index">自定义属性号</param>
		/// <returns></returns>
		protected string __GetDetailDDefineProperty(int index)
		{
			return _CurrentOrderDetail.UserDefinedItem[index].ToString();
		}
		/// <summary>
		/// 设置自定义属性
		/// </summary>
		/// <param name="index">自定义属性号</param>
		/// <param name="val">属性值</param>
		protected void __SetDetailDDefineProperty(int index, string val)
		{
			_CurrentOrderDetail.UserDefinedItem[index] = val;
		}

		/// <summary>
		/// 计划下达日期
		/// </summary>
		protected string __detailDRelsDate
		{
			get
			{
				// Shown as a short date string; a null date gives empty text.
				return (_CurrentOrderDetail.IsPropertyNull("RelsDate")) ? string.Empty : _CurrentOrderDetail.RelsDate.ToShortDateString();
			}
		}

		/// <summary>
		/// 计划下达人
		/// </summary>
		protected string __detailDRelsUser
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("RelsUser")) ? string.Empty : _CurrentOrderDetail.RelsUser;
			}
		}

		/// <summary>
		/// 免检入库
		/// </summary>
		protected string __detailDQcFlag
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("IsQc")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.IsQc);
			}
			set
			{
				// Empty text means false; otherwise the text is mapped through the Boolean display
				// table and only enum value 1 counts as true.
				if (value.Length == 0)
					_CurrentOrderDetail.IsQc = false;
				else
					_CurrentOrderDetail.IsQc = DataConvertor.ToBoolean((_GetEnumValueFromDisplayValue(EnumDisplayType.Enum_BoolType, value) == 1) ? true : false);
			}
		}

		/// <summary>
		/// 在制品仓
		/// </summary>
		protected string __detailDWIPType
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("WIPType")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.WIPType);
			}
			set
			{
				// Empty text falls back to VT_WIPNone instead of null.
				if (value.Length == 0)
					_CurrentOrderDetail.WIPType = EnumMoComponentSupplyType.VT_WIPNone;
				else
					_CurrentOrderDetail.WIPType = (EnumMoComponentSupplyType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumMoComponentSupplyType, value);
			}
		}

		/// <summary>
		/// 供应仓编码
		/// </summary>
		protected string __detailDSupplyWhCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SupplyWhCode")) ? string.Empty : _CurrentOrderDetail.SupplyWhCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("SupplyWhCode");
				else
					_CurrentOrderDetail.SupplyWhCode = value;
			}
		}

		/// <summary>
		/// 供应仓名称
		/// </summary>
		protected string __detailDSupplyWhName
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SupplyWhCode")) ? string.Empty : _CurrentOrderDetail.SupplyWarehouse.WhName;
			}
		}

		/// <summary>
		/// 工序进度类型
		/// </summary>
		protected string __detailDOpScheduleType
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("OpScheduleType")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.OpScheduleType);
			}
			set
			{
				// Empty text falls back to VT_NoneOpSchedule instead of null.
				if (value.Length == 0)
					_CurrentOrderDetail.OpScheduleType = EnumOpScheduleType.VT_NoneOpSchedule;
				else
					_CurrentOrderDetail.OpScheduleType = (EnumOpScheduleType)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumOpScheduleType, value);
			}
		}

		/// <summary>
		/// 变更原因代码
		/// </summary>
		protected string __detailDReasonCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("ReasonCode")) ? string.Empty : _CurrentOrderDetail.ReasonCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("ReasonCode");
				else
					_CurrentOrderDetail.ReasonCode = value;
			}
		}

		/// <summary>
		/// 变更原因名称（描述）
		/// </summary>
		protected string __detailDReasonDesc
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("ReasonCode")) ? string.Empty : _CurrentOrderDetail.Reason.ReasonName;
			}
		}

		/// <summary>
		/// 申报数量
		/// </summary>
		protected string __detailDDeclaredQty
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("DeclaredQty")) ? string.Empty : _CurrentOrderDetail.DeclaredQty.ToString();
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.DeclaredQty = 0;
				else
					_CurrentOrderDetail.DeclaredQty = DataConvertor.ToDecimal(value);
			}
		}

		/// <summary>
		/// 未发数量(只读)
		/// </summary>
		protected string __detailDUnIssQty
		{
			get
			{
				// A zero unissued quantity is shown as empty text, not 0; no null check is made on
				// UnIssQty.
				return (_CurrentOrderDetail.UnIssQty == 0) ? string.Empty : _CurrentOrderDetail.UnIssQty.ToString();
			}
		}

		/// <summary>
		/// 是否生产执行管理(只读)
		/// </summary>
		protected string __detailDIsSfc
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("IsSfc")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.IsSfc);
			}
		}

		/// <summary>
		/// 是否更新计划进度
		/// </summary>
		protected string __detailDIsOpSchedule
		{
			get
			{
				// Read from the global MParameters flag, so every row shows the same value.
				return _GetDisplayValue(MParameters.Instance.UpdMoDateFlag);
			}
		}

		/// <summary>
		/// 是否倒冲
		/// </summary>
		protected string __detailDIsAllocateIss
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("IsAllocateIss")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.IsAllocateIss);
			}
		}

		/// <summary>
		/// 客户编码
		/// </summary>
		protected string __detailDCustomCode
		{
			get
			{
				string result = string.Empty;
				// The customer comes from the sales order for VT_SalesOrder rows or from TrdOrder
				// for VT_MachiningTrdSo rows, each only when SoDId is set and the referenced order
				// validates; any other demand type gives empty text.
				if (_CurrentOrderDetail.SoType != EnumSoType.VT_None)
				{
					if (_CurrentOrderDetail.SoType == EnumSoType.VT_SalesOrder && !_CurrentOrderDetail.IsPropertyNull("SoDId") && BASBEValidater.IsValidSalesOrder(_CurrentOrderDetail.SalesOrder))
						result = _CurrentOrderDetail.SalesOrder.CustomCode;
					if (_CurrentOrderDetail.SoType == EnumSoType.VT_MachiningTrdSo && !_CurrentOrderDetail.IsPropertyNull("SoDId") && BASBEValidater.IsValidTrdSalesOrder(_CurrentOrderDetail.TrdOrder))
						result = _CurrentOrderDetail.TrdOrder.CustomCode;
				}
				return result;
			}
		}

		/// <summary>
		/// 客户名称
		/// </summary>
		protected string __detailDCustomName
		{
			get
			{
				string result = string.Empty;
				if (_CurrentOrderDetail.SoType != EnumSoType.VT_None)
				{
					if (_CurrentOrderDetail.SoType == EnumSoType.VT_SalesOrder && !_CurrentOrderDetail.IsPropertyNull("SoDId") && BASBEValidater.IsValidSalesOrder(_CurrentOrderDetail.SalesOrder))
						result = _CurrentOrderDetail.SalesOrder.CustomName;
					if (_CurrentOrderDetail.SoType == EnumSoType.VT_MachiningTrdSo && !_CurrentOrderDetail.IsPropertyNull("SoDId") && BASBEValidater.IsValidTrdSalesOrder(_CurrentOrderDetail.TrdOrder))
						result = _CurrentOrderDetail.TrdOrder.CustomName;
				}
				return result;
			}
		}

		/// <summary>
		/// 来源质检单编码
		/// </summary>
		protected string __detailDSourceQCCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SourceQCCode")) ? string.Empty : _CurrentOrderDetail.SourceQCCode;
			}
			set
			{
				if (value.Length == 0)
				{
					// Clearing the source inspection code also resets both of its id fields to 0.
					_CurrentOrderDetail.SetPropertyNull("SourceQCCode");
					_CurrentOrderDetail.SourceQCId = 0;
					_CurrentOrderDetail.SourceQCDId = 0;
				}
				else
					_CurrentOrderDetail.SourceQCCode = value;
			}
		}

		/// <summary>
		/// 来源质检行号
		/// </summary>
		protected string __detailDSourceQCSeq
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SourceQCDId")) ? string.Empty : _CurrentOrderDetail.SourceQCDId.ToString();
			}
		}

		/// <summary>
		/// 来源制单码
		/// </summary>
		protected string __detailDSourceMoCode
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SourceMoCode")) ? string.Empty : _CurrentOrderDetail.SourceMoCode;
			}
			set
			{
				if (value.Length == 0)
				{
					// Clearing the source order code resets every linked source field: id and
					// detail id to 0, sequence to null.
					_CurrentOrderDetail.SetPropertyNull("SourceMoCode");
					_CurrentOrderDetail.SourceMoId = 0;
					_CurrentOrderDetail.SetPropertyNull("SourceMoSeq");
					_CurrentOrderDetail.SourceMoDId = 0;
				}
				else
					_CurrentOrderDetail.SourceMoCode = value;
			}
		}

		/// <summary>
		/// 来源任务行号
		/// </summary>
		protected string __detailDSourceMoSeq
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("SourceMoSeq")) ? string.Empty : _CurrentOrderDetail.SourceMoSeq.ToString();
			}
			set
			{
				if (value.Length == 0)
				{
					// Clearing only the sequence drops the source detail id but keeps the source
					// order code and id.
					_CurrentOrderDetail.SetPropertyNull("SourceMoSeq");
					_CurrentOrderDetail.SourceMoDId = 0;
				}
				else
					_CurrentOrderDetail.SourceMoSeq = DataConvertor.ToInt32(value);
			}
		}

		/// <summary>
		/// 订单关闭操作员
		/// </summary>
		protected string __detailDCloseUser
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("CloseUser")) ? string.Empty : _CurrentOrderDetail.CloseUser;
			}
		}

		/// <summary>
		/// 订单关闭操作员
		/// </summary>
		protected string __detailDCloseUserName
		{
			get
			{
				// Nested choice: no CloseUserRef gives empty text; a ref with an empty UserName
				// falls back to the raw CloseUser code; otherwise the user name is shown.
				return _CurrentOrderDetail.CloseUserRef != null ? _CurrentOrderDetail.CloseUserRef.UserName.Length == 0 ? __detailDCloseUser : _CurrentOrderDetail.CloseUserRef.UserName : string.Empty;
			}
		}

		/// <summary>
		/// 订单关闭时间
		/// </summary>
		protected string __detailDCloseDate
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("CloseDate")) ? string.Empty : _CurrentOrderDetail.CloseDate.ToString();
			}
		}

		/// <summary>
		/// 订单关闭时间
		/// </summary>
		protected string __detailDCloseTime
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("CloseTime")) ? string.Empty : _CurrentOrderDetail.CloseTime.ToString();
			}
		}

		/// <summary>
		/// 订单下达时间
		/// </summary>
		protected string __detailDRelsTime
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("RelsTime")) ? string.Empty : _CurrentOrderDetail.RelsTime.ToString();
			}
		}

		/// <summary>
		/// 订单原预计关闭时间
		/// </summary>
		protected string __detailDOrgClsTime
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("OrgClsTime")) ? string.Empty : _CurrentOrderDetail.OrgClsTime.ToString();
			}
		}

		/// <summary>
		/// 费用项目编码
		/// </summary>
		protected string __detailDCostItemCode
		{
			get
			{
				return _CurrentOrderDetail.IsPropertyNull("CostItemCode") ? string.Empty : _CurrentOrderDetail.CostItemCode;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("CostItemCode");
				else
					_CurrentOrderDetail.CostItemCode = value;
			}
		}

		/// <summary>
		/// 费用项目名称
		/// </summary>
		protected string __detailDCostItemName
		{
			get
			{
				return _CurrentOrderDetail.IsPropertyNull("CostItemName") ? string.Empty : _CurrentOrderDetail.CostItemName;
			}
			set
			{
				if (value.Length == 0)
					_CurrentOrderDetail.SetPropertyNull("CostItemName");
				else
					_CurrentOrderDetail.CostItemName = value;
			}
		}

		protected string __detailDAuditStatus
		{
			get
			{
				return _GetDisplayValue(_CurrentOrderDetail.AuditStatus);
			}
			set
			{
				// There is no empty-text branch here; the text always goes through the audit
				// status display table.
				_CurrentOrderDetail.AuditStatus = (EnumAuditStatus)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumAuditStatus, value);
			}
		}

		/// <summary>
		/// 原状态
		/// </summary>
		protected string __detailDOrgStatus
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("OrgStatus")) ? string.Empty : _GetDisplayValue(_CurrentOrderDetail.OrgStatus);
			}
			set
			{
				// Empty text restores the MParameters default status, as the Status setter does.
				if (value.Length == 0)
					_CurrentOrderDetail.OrgStatus = MParameters.Instance.MoDefaultStatus;
				else
					_CurrentOrderDetail.OrgStatus = (EnumStatus)_GetEnumValueFromDisplayValue(EnumDisplayType.EnumStatus, value);
			}
		}

		/// <summary>
		/// 是否工作流控制
		/// </summary>
		protected string __detailDIsWFControlled
		{
			get
			{
				return (_CurrentOrderDetail.IsPropertyNull("IsWFControlled")) ? string.Empty : _CurrentOrderDetail.IsWFControlled.ToString();
			}
			set
			{
				// Stored as a short number; empty text gives 0.
				if (value.Length == 0)
					_CurrentOrderDetail.IsWFControlled = 0;
				else
					_CurrentOrderDetail.IsWFControlled = DataConvertor.ToInt16(value);
			}
		}

		/// <summary>
		/// 工序审批状态
		/// </summary>
		protected string __detailDiVerifyState
		{
			get { return (_CurrentOrderDetail.IsPropertyNull("iVerifyState")) ? string.Empty : _CurrentOrderDetail.iVerifyState.ToString(); }
			set
			{
				// Stored as an integer; empty text gives 0.
				if (value.Length == 0)
					_CurrentOrderDetail.iVerifyState = 0;
				else
					_CurrentOrderDetail.iVerifyState = DataConvertor.ToInt32(value);
			}
		}

		/// <summary>
		/// 转换的物料行的属性
		/// </summary>
		protected string __detailDDataRowInfo
		{
			get { return __GetDDataRowInfo(); }
		}

		/// <summary>
		/// 获取转换为物料行的数据
		/// </summary>
		/// <returns></returns>
		protected string __GetDDataRowInfo()
		{
			// Builds a complete XML document for a detail row: the schema head, the module's
			// detail schema, then the row data inside rs:data.
			string tSchemaName = _DetailUIPSchemaName;

			// Returns empty text when no order is loaded; the schema name has already been read by
			// then.
			if (__mom == null)
				return string.Empty;

			XmlDataCreator tXmlCreator = new XmlDataCreator();
			int count = _DetailCount;
			// The loop starts at count - 1, so only the last detail row is written; it also leaves
			// the cursor on that row.
			for (int pos = count - 1; pos < count; pos++)
			{
				_CurrentDetailPropertyRow = pos;
				_AppendCurrentDetailDataXml(tXmlCreator);
			}

			string tDataXml = tXmlCreator.PushData();
			//加载模式定义信息
			StringBuilder tSb = new StringBuilder(SchemaReader.SchemaHead);
			// The schema text is found by ModuleName and the detail schema name captured above,
			// then the data is wrapped in the rs:data element and the closing xml tag.
			tSb.Append(SchemaReader.ReadSchema(ModuleName, tSchemaName));
			tSb.Append("\r\n<rs:data>");
			tSb.Append(tDataXml);
			tSb.Append("</rs:data></xml>");
			return tSb.ToString();
		}

		/// <summary>
		/// 制造单分配页表头数据信息
		/// </summary>
		protected string __detailChildHeadXml
		{
			get
			{
				string result = string.Empty;

				// Only rows that already have a MoDId get allocation XML; other rows return empty
				// text.
				if (!_CurrentOrderDetail.IsPropertyNull("MoDId"))
				{
					__LoadMoAllocateByModify(_CurrentOrderDetail);//带手工分配信息一起加载

					// Takes this row's entry data under the Allocate key and hands it to the child
					// allocation UIP supplied by the derived class; HeadXml is then read through
					// the IBill interface.
					object entryData = this.GetEntryData("Allocate", _CurrentDetailPropertyRow);
					Order_MoAllocateBase childUIP = _MoAllocateUIPInstance;

					IBill iBill = childUIP;
					childUIP.InitEntryData(entryData);

					result = iBill.HeadXml;
				}

				return result;
			}
		}


		/// <summary>
		/// 制造单分配页表体数据信息
		/// </summary>
		protected string __detailChildDetailXml
		{
			get
			{
				string result = string.Empty;

				// Same steps as __detailChildHeadXml, ending with the child's DetailXml; each read
				// repeats the load check and the child setup.
				if (!_CurrentOrderDetail.IsPropertyNull("MoDId"))
				{
					__LoadMoAllocateByModify(_CurrentOrderDetail);//带手工分配信息一起加载

					object entryData = this.GetEntryData("Allocate", _CurrentDetailPropertyRow);
					Order_MoAllocateBase childUIP = _MoAllocateUIPInstance;

					IBill iBill = childUIP;
					childUIP.InitEntryData(entryData);

					result = iBill.DetailXml;
				}

				return result;
			}
		}

		/// <summary>
		/// 属性值为空时置空
		/// </summary>
		protected bool _IsNullAndSetNull(IBusinessDataItem aBizItem, string aPropertyName, string aValue)
		{
			// Returns true when it has nulled the property, so a setter can stop there; non-empty
			// text is left for the caller to store.
			if (aValue.Length == 0)
			{
				aBizItem.SetPropertyNull(aPropertyName);
				return true;
			}
			else
				return false;
		}

		#endregion

		#region IDataLoad 成员

		public IDataLoad DataLoader
		{
			// Returns this instance, so the IDataLoad view and the bill share all state.
			get { return this; }
		}

		internal EnumBillEditingMode BillEditingMode
		{
			// Exposes the inherited editing mode to other types in this assembly.
			get { return base._BillEditingMode; }
		}

		/// <summary>
		/// 根据ID加载单据
		/// </summary>
		/// <param name="Id"></param>
		public void LoadById(object Id)
		{
			// The boxed id must be an int; any other type fails at the cast before LoadById(int)
			// runs.
			LoadById((int)Id);
		}

		/// <summary>
		/// 当前单据ID
		/// </summary>
		public int CurrentId
		{
			get
			{
				return __currentId;
			}
			set
			{
				__currentId = value;
			}
		}

		object IDataLoad.CurrentId
		{
			get { return CurrentId; }
			// The same int cast applies when the interface sets the id.
			set { CurrentId = (int)value; }
		}

		/// <summary>
		/// 编辑
		/// </summary>
		public void Edit()
		{
			// Only switches the inherited editing mode; no data is reloaded.
			base._BillEditingMode = EnumBillEditingMode.EditMode;
		}

		/// <summary>
		/// 批量提交
		/// </summary>
		public void Submit()
		{
			string message = string.Empty;
			// Each detail row is submitted on its own. Rows not in NotAudit state are not sent and
			// add a message line naming the order code and the row's SortSeq, as do rows the
			// service refuses.
			for (int i = 0; i < __mom.OrderDetails.Count; i++)
			{
				IOrderDetail md = __mom.OrderDetails.GetItem(i);
				if (md.AuditStatus != EnumAuditStatus.NotAudit)
				{
					message += ResourceFormatter.GetString("U8.MOM.1013117", __mom.MoCode, md.SortSeq) + "\r\n";
					continue;
				}

				// Passes MoDId with the row's Ufts1 value to the submit service, which reports
				// success in the YN entry of the returned table.
				Hashtable tTable = MOMExecutor.BFMomProcess_Submit(md.MoDId, md.Ufts1, this);
				if (!Convert.ToBoolean(tTable["YN"]))
				{
					message += ResourceFormatter.GetString("U8.MOM.1013117", __mom.MoCode, md.SortSeq) + "\r\n";
				}
			}

			// Failures are collected and thrown as one exception after every row has been tried;
			// successful calls made earlier are not undone here and the order is not reloaded.
			// With no failures the order is reloaded by MoId to show the new states.
			if (message.Length > 0)
			{
				throw new Exception(message);
			}

			LoadById(__mom.MoId);
		}

		/// <summary>
		/// 批量弃审
		/// </summary>
		public void UnSubmit()
		{
			string message = string.Empty;
			for (int i = 0; i < __mom.OrderDetails.Count; i++)
			{
				IOrderDetail md = __mom.OrderDetails.GetItem(i);
				// Unlike Submit, rows not in HasAudit state are skipped silently; only refusals
				// from the service are reported, under their own resource message.
				if (md.AuditStatus != EnumAuditStatus.HasAudit)
				{
					continue;
				}

				Hashtable tTable = MOMExecutor.BFMomProcess_UnSubmit(md.MoDId, __mom.MoCode, md.Ufts1, this);

				if (!Convert.ToBoolean(tTable["YN"]))
				{
					message += ResourceFormatter.GetString("U8.MOM.1013123", __mom.MoCode, md.SortSeq) + "\r\n";
				}
			}

			if (message.Length > 0)
			{
				throw new Exception(message);
			}

			LoadById(__mom.MoId);
		}

		/// <summary>
		/// 删除子表行
		/// </summary>
		/// <param name="row"></param>
		public void DeleteDetail(int row)
		{
			// The cursor is set first because _CurrentOrderDetail reads it.
			_CurrentDetailPropertyRow = row;
			// A saved row whose allocations are not yet merged has them loaded before removal, so
			// that MoDId's allocation data is present in the order's data set; added rows have
			// nothing to load.
			if (!(__moAllocatesLoaded.Contains(_CurrentOrderDetail.MoDId)) && _CurrentOrderDetail.ItemState != DataRowState.Added)
				__LoadMoAllocates(_CurrentOrderDetail.MoDId, false);

			IBusinessRowItemContainer details = __mom.OrderDetails;
			details.Remove(row);

			// Called with the same row index after the removal.
			_SynchroDataSortDelete(row);
		}

		/// <summary>
		/// 当前制造单号(翻页用)
		/// </summary>
		public string CurrentMoCode
		{
			get
			{
				return __currentMoCode;
			}
			set
			{
				__currentMoCode = value;
			}
		}

		#endregion

		#region IPageUpDown 成员

		/// <summary>
		/// 首张
		/// </summary>
		public void LoadFirst()
		{
			// First and last need no anchor, so an empty code is passed.
			_LoadData("LoadFirst", string.Empty);
		}

		/// <summary>
		/// 末张
		/// </summary>
		public void LoadLast()
		{
			_LoadData("LoadLast", string.Empty);
		}

		/// <summary>
		/// 上张
		/// </summary>
		public void LoadPrev()
		{
			// Previous and next move relative to CurrentMoCode, which therefore must hold the
			// shown order's code.
			_LoadData("LoadPrev", CurrentMoCode);
		}

		/// <summary>
		/// 下张
		/// </summary>
		public void LoadNext()
		{
			_LoadData("LoadNext", CurrentMoCode);
		}

		#endregion

		/// <summary>
		/// 添加明细表的数据到xml
		/// </summary>
		/// <param name="xml"></param>
		protected void _AppendCurrentDetailDataXml(XmlDataCreator xml)
		{
			// Writes one data row for the detail at the cursor, reading every __detailD* property
			// in turn; the order of the AddData calls sets the column order of the row.
			xml.NewDataRow();
			xml.AddData("DSortSeq", __detailDSortSeq);
			xml.AddData("DMoClass", __detailDMoClass);
			xml.AddData("DPartId", __detailDPartId);
			xml.AddData("DInvCode", __detailDInvCode);
			xml.AddData("DInvAddCode", __detailDInvAddCode);
			xml.AddData("DInvName", __detailDInvName);
			xml.AddData("DInvStd", __detailDInvStd);
			xml.AddData("DBasEngineerFigNo", __detailDBasEngineerFigNo);
			xml.AddData("DMoDId", __detailDMoDId);
			xml.AddData("DGroupType", __detailDGroupType);
			xml.AddData("DGroupCode", __detailDGroupCode);
			xml.AddData("DInvUnit", __detailDInvUnit);
			xml.AddData("DMoTypeCode", __detailDMoTypeCode);
			xml.AddData("DMoTypeDesc", __detailDMoTypeDesc);
			xml.AddData("DStatus", __detailDStatus);
			xml.AddData("DLeadTime", __detailDLeadTime);

			xml.AddData("DQty", __detailDQty);
			xml.AddData("DMrpQty", __detailDMrpQty);
			xml.AddData("DAuxUnitCode", __detailDAuxUnitCode);
			xml.AddData("DAuxUnitName", __detailDAuxUnitName);
			xml.AddData("DChangeRate", __detailDChangeRate);
			xml.AddData("DAuxQty", __detailDAuxQty);
			xml.AddData("DMoLotCode", __detailDMoLotCode);
			xml.AddData("DIsLot", __detailDIsLot);
			xml.AddData("DWhCode", __detailDWhCode);
			xml.AddData("DWhName", __detailDWhName);
			xml.AddData("DMDeptCode", __detailDMDeptCode);
			xml.AddData("DDeptName", __detailDDeptName);

			xml.AddData("DSoType", __detailDSoType);
			xml.AddData("DSoCode", __detailDSoCode);
			xml.AddData("DSoSeq", __detailDSoSeq);

			xml.AddData("DBomId", __detailDBomId);
			xml.AddData("DBomType", __detailDBomType);
			xml.AddData("DBomVersion", __detailDBomVersion);
			xml.AddData("DBomVersionDesc", __detailDBomVersionDesc);
			xml.AddData("DBomVersionDate", __detailDBomVersionDate);
			xml.AddData("DBomIdentCode", __detailDBomIdentCode);
			xml.AddData("DBomIdentDesc", __detailDBomIdentDesc);

			xml.AddData("DRoutingType", __detailDRoutingType);
			xml.AddData("DRoutingVersion", __detailDRoutingVersion);
			xml.AddData("DRoutingVersionDesc", __detailDRoutingVersionDesc);
			xml.AddData("DRoutingVersionDate", __detailDRoutingVersionDate);
			xml.AddData("DRoutingIdentCode", __detailDRoutingIdentCode);
			xml.AddData("DRoutingIdentDesc", __detailDRoutingIdentDesc);

			xml.AddData("DRelsDate", __detailDRelsDate);
			xml.AddData("DQcFlag", __detailDQcFlag);
            // The release user is stored as a code; a non-empty code is written as the user's name
            // from UserRef, an empty one as is.
            if (__detailDRelsUser.Length > 0)
            {
                xml.AddData("DRelsUser", UserRef.Instance[__detailDRelsUser].UserName);
            }
            else
            {
                xml.AddData("DRelsUser", __detailDRelsUser);
            }

			xml.AddData("DOrdFlag", __detailDOrdFlag);
			xml.AddData("DDemandId", __detailDDemandId);
			xml.AddData("DRemark", __detailDRemark);
			xml.AddData("DWIPType", __detailDWIPType);
			xml.AddData("DSupplyWhCode", __detailDSupplyWhCode);
			xml.AddData("DSupplyWhName", __detailDSupplyWhName);
			xml.AddData("DOpScheduleType", __detailDOpScheduleType);

			xml.AddData("DReasonCode", __detailDReasonCode);
			xml.AddData("DReasonDesc", __detailDReasonDesc);
			xml.AddData("DDeclaredQty", __detailDDeclaredQty);
			xml.AddData("DQualifiedInQty", __detailDQualifiedInQty);
			xml.AddData("DUnIssQty", __detailDUnIssQty);
			xml.AddData("DIsSfc", __detailDIsSfc);
			xml.AddData("DIsAllocateIss", __detailDIsAllocateIss);
			xml.AddData("DIsOpSchedule", __detailDIsOpSchedule);
			xml.AddData("DCustomCode", __detailDCustomCode);
			xml.AddData("DCustomName", __detailDCustomName);
			xml.AddData("DAuditStatus", __detailDAuditStatus);

			// Ten free item columns from the detail, then ten each of the two inventory free
			// properties read through the proxy.
			for (int i = 1; i <= 10; i++)
			{
				xml.AddData("DInvFree_" + i.ToString(), __GetDetailDInvFreeProperty(i));
			}

			for (int i = 1; i <= 10; i++)
			{
				xml.AddData("DBStrFree_" + i.ToString(), __GetDetailDBStrFreeProperty(i));
			}

			for (int i = 1; i <= 10; i++)
			{
				xml.AddData("DBFree_" + i.ToString(), __GetDetailDBFreeProperty(i));
			}

			// Sixteen inventory user-defined columns numbered 1 to 16, then sixteen detail
			// user-defined columns numbered 22 to 37.
			for (int i = 1; i <= 16; i++)
			{
				xml.AddData("DInvDefine_" + i.ToString(), __GetDetailDInvDefineProperty(i));
			}

			for (int i = 22; i <= 37; i++)
			{
				xml.AddData("DDefine_" + i.ToString(), __GetDetailDDefineProperty(i));
			}

			xml.AddData("DSourceQCCode", __detailDSourceQCCode);
			xml.AddData("DSourceMoCode", __detailDSourceMoCode);
			xml.AddData("DSourceMoSeq", __detailDSourceMoSeq);
			// The close user column carries the resolved name from __detailDCloseUserName, not the
			// raw code.
			xml.AddData("DCloseUser", __detailDCloseUserName);
			xml.AddData("DCloseDate", __detailDCloseDate);
			xml.AddData("DCloseTime", __detailDCloseTime);
			xml.AddData("DRelsTime", __detailDRelsTime);
			xml.AddData("DOrgClsTime", __detailDOrgClsTime);
			xml.AddData("DCostItemCode", __detailDCostItemCode);
			xml.AddData("DCostItemName", __detailDCostItemName);

			// Extra columns go after the fixed ones and before the trailing editprop column, which
			// is always written empty.
			_AppendCurrentDetailDataXmlEx(xml);

			xml.AddData("editprop", string.Empty);
			xml.EndDataRow();
		}
		/// <summary>
		/// 还回子表 UIP xml schema 和 data 
		/// </summary>
		/// <param name="schemaName"></param>
		/// <param name="dataXml"></param>
		/// <returns></returns>
		protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			// The schema name is set before the null check because it is an out parameter and has
			// to be assigned on every path.
			schemaName = _DetailUIPSchemaName;

			//批量操作时出现
			if (__mom == null)
			{
				// An unloaded order yields empty data but still reports success.
				dataXml = string.Empty;
				return true;
			}

			XmlDataCreator tXmlCreator = new XmlDataCreator();
			int count = _DetailCount;
			// Moves the cursor over every row in order, leaving it on the last row; with no rows
			// the cursor is not touched.
			for (int pos = 0; pos < count; pos++)
			{
				_CurrentDetailPropertyRow = pos;
				_AppendCurrentDetailDataXml(tXmlCreator);
			}
			dataXml = tXmlCreator.PushData();
			return true;
		}

		/// <summary>
		/// 制造单表头数据
		/// </summary>
		/// <param name="schemaName"></param>
		/// <param name="dataXml"></param>
		/// <returns></returns>
		protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			schemaName = _HeadUIPSchemaName;

			//批量操作时出现
			if (__mom == null)
			{
				dataXml = string.Empty;
				return true;
			}

			XmlDataCreator tXml = new XmlDataCreator();
			tXml.NewDataRow();

			// The head XML has one row: order id and code, the workflow flag, the format id, the
			// standard creator columns, header defines 1 to 16, extra columns, then editprop.
			tXml.AddData("MoId", __mom.MoId.ToString());
			tXml.AddData("MoCode", MoCode);
			tXml.AddData("IsWFControl", IsWFControl);
			tXml.AddData("VTid", VTid);

			// Standard columns come from the common item proxy, called here with false as its
			// second argument.
			m_CommonItemProxy.AppendStandardXmlData(tXml, false);

			for (int i = 1; i <= 16; i++)
			{
				tXml.AddData("Define_" + i.ToString(), GetDefineProperty(i));
			}

			_AppendCurrentHeadDataXmlEx(tXml);

			tXml.AddData("editprop", string.Empty);
			tXml.EndDataRow();
			dataXml = tXml.PushData();
			return true;
		}

		#region IDisposable 成员

		/// <summary>
		/// 释放
		/// </summary>
		public override void Dispose()
		{
			// Disposing only forgets which allocations were loaded, so a later access fetches them
			// again.
			__CutExistRefThread();
		}

		/// <summary>
		/// 清除已加载分配的记录
		/// </summary>
		protected void __CutExistRefThread()
		{
			__moAllocatesLoaded.Clear();
		}

		/// <summary>
		/// 当修改制造单分录的手工BOM时加载分配信息
		/// </summary>
		protected void __LoadMoAllocateByModify(IOrderDetail mOrderDetail)
		{
			// New rows have no saved MoDId, so only existing rows lead to a fetch, and the fetch
			// itself is skipped when that MoDId was loaded before.
			if (!(mOrderDetail.ItemState == DataRowState.Added))
				__LoadMoAllocates(mOrderDetail.MoDId, false);
		}

		/// <summary>
		/// 读取制造单分配表 手工BOM信息
		/// </summary>
		/// <param name="moDId">制造单分录Id</param>
		internal DataSet __LoadMoAllocates(int moDId, bool reload)
		{
			MOrderAllocatesDs ds = null;
			try
			{
				// Without reload, a MoDId already recorded returns null at once; with reload the
				// fetch runs again and the id is added once more, which does not change later
				// Contains results.
				if (!reload && __moAllocatesLoaded.Contains(moDId))
					return null;

				ds = MOMExecutor.BFMOrder_LoadMoAllocates("ByMoDId", moDId, this);

				if (ds != null)
				{
					// Merging under a lock on the order's DataObject stops merges from different
					// callers running on that data set at the same time.
					lock (__mom.DataObject)
					{
						__mom.DataObject.Merge(ds);
					}
				}
				// The id is recorded after the allocation merge and before the subs fetch: if the
				// allocation fetch throws UFNoDataException the id is not recorded and a later
				// call tries again, while a throw from the subs fetch leaves it recorded.
				__moAllocatesLoaded.Add(moDId);

				MOrderAllocateSubsDs subs = MOMExecutor.BFMOrder_LoadMoAllocateSubs("ByMoDId", moDId, this);

				if (subs != null)
				{
					lock (__mom.DataObject)
					{
						__mom.DataObject.Merge(subs);
					}
				}

				// Part and inventory reference data are then loaded for the fetched allocation
				// rows and subs.
				MomBEReferenceDataUtils.LoadPartAndInventoryReferenceData(ds, subs);
			}
			catch (UFNoDataException)
			{
			}
			// When no data is found the exception is swallowed and whatever ds holds is returned,
			// which is null if the first fetch threw.
			return ds;
		}
		#endregion
	}
}
