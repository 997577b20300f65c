/*
 * Base view for one material's schedule. Head properties read fields from HeadRow for display, and
 * detail properties read the body row picked by _CurrentDetailPropertyRow through a cached row.
 * RepareBill recomputes each body row's cumulative quantity from on-hand stock plus supply minus
 * demand. The two _Apply...XmlSchemaAndData overrides then write the head and every body row as
 * XML for the schemas MP04003Head_Total and MP04003Detail_Total. OnHand seeds the running total,
 * so it has to be set before RepareBill is called.
 */
using System;
using System.Data;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.MPS.UIP.ScheduleQuery
{
	/// <summary>
	/// 物料需求计划查看类
	/// </summary>
	public abstract class Schedule_TotalPart:Schedule_Total
	{
		#region 成员
		/// <summary>
		/// Stock on hand; it starts the running balance in CalculateCountQty and is written into
		/// the head XML.
		/// </summary>
		private decimal _onHand = 0;
		/// <summary>
		/// _detailrow caches the body row last fetched by _dsRow, and _irow holds its index; -1
		/// means nothing is cached yet.
		/// </summary>
		private DataRow _detailrow;
		private int _irow = -1;
		#endregion

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		public Schedule_TotalPart() : base()
		{
		}
		#endregion

		#region 属性
		/// <summary>
		/// 物料内码
		/// </summary>
		public int PartId
		{
			get
			{
				// A direct cast, so a DBNull or non-int value in PartId throws.
				return (int)this.HeadRow["PartId"];
			}
		}

		/// <summary>
		/// 物料编码
		/// </summary>
		public string InvCode
		{
			get
			{
				return this.HeadRow["Invcode"].ToString();
			}
		}

		/// <summary>
		/// 物料助记码
		/// </summary>
		public string InvAddCode
		{
			get
			{
				return this.HeadRow["InvAddCode"].ToString();
			}
		}

		/// <summary>
		/// 物料名称
		/// </summary>
		public string InvName
		{
			get
			{
				return this.HeadRow["InvName"].ToString();
			}
		}

		/// <summary>
		/// 物料大类
		/// </summary>
		public string InvStd
		{
			get
			{
				return this.HeadRow["InvStd"].ToString();
			}
		}

		/// <summary>
		/// 物料主计量单位
		/// </summary>
		public string ComUnitName
		{
			get
			{
				return this.HeadRow["ComUnitName"].ToString();
			}
		}

		/// <summary>
		/// 物料属性
		/// </summary>
		public string InvAttr
		{
			get
			{
                // The cell is unboxed straight to EnumPartType, so it must hold the enum's
                // underlying type; the base helper turns the value into display text.
                return this._GetDisplayValue((EnumPartType)this.HeadRow["InvAttr"]);
			}
		}

		/// <summary>
		/// 采购提前期
		/// </summary>
		public string LeadTime
		{
			get
			{
				return this.HeadRow["LeadTime"].ToString();
			}
		}

		/// <summary>
		/// 安全库存预测
		/// </summary>
		public string RePlan
		{
			get
			{
				// Convert.ToBoolean accepts a bool or a number here, but a DBNull cell throws.
				return this._GetDisplayValue(Convert.ToBoolean(this.HeadRow["IsRem"]));
			}
		}

		/// <summary>
		/// 供需政策
		/// </summary>
		public string SRPloicy
		{
			get
			{
				return this.HeadRow["Police"].ToString();
			}
		}

		/// <summary>
		/// 供货日
		/// </summary>
		public string Period
		{
			get
			{
				return this.HeadRow["Period"].ToString();
			}
		}

		/// <summary>
		/// 现存量
		/// </summary>
		public decimal OnHand
		{
			get
			{
				return this._onHand;
			}
			set
			{
				this._onHand = value;
			}
		}

		/// <summary>
		/// 销售订单号
		/// </summary>
		public string SoCode
		{
			get
			{
				// A null order code shows as empty text instead of failing the cast.
				if (this.HeadRow.IsNull("SoCode"))
				{
					return string.Empty;
				}
				return (string)this.HeadRow["SoCode"];
			}
		}

		/// <summary>
		/// 销售订单/预测订单行号
		/// </summary>
		public int SoSeq
		{
			get
			{
				if (this.HeadRow.IsNull("SoSeq"))
				{
					return 0;
				}
				return (int)this.HeadRow["SoSeq"];
			}
		}

		/// <summary>
		/// 销售订单/预测订单类型
		/// </summary>
		public EnumSoType SoType
		{
			get
			{
				// A null SoType maps to 0; otherwise the cell must hold a byte, because it is
				// unboxed as one.
				int soType = this.HeadRow.IsNull("SoType") ? 0 : (byte)this.HeadRow["SoType"];
				return (EnumSoType)soType;
			}
		}

		/// <summary>
		/// 销售订单/预测单表体内码
		/// </summary>
		public int SoDId
		{
			get
			{
				if (this.HeadRow.IsNull("SoDId"))
				{
					return 0;
				}
				return (int)this.HeadRow["SoDId"];
			}
		}

		/// <summary>
		///  独立需求标志 
		/// </summary>
		public bool ExcuteFlag
		{
			get
			{
				return (bool)this.HeadRow["ExclusiveFlag"];
			}
		}

		/// <summary>
		/// 根据自由项索引，获取该物料的自由项值
		/// </summary>
		/// <param name="index">自由项索引，1-10</param>
		/// <returns></returns>
		public string GetInvFree(int index)
		{
			// Only 1 to 10 are valid. An out-of-range index or a null cell gives empty text; for
			// example, index 3 reads column InvFree_3.
			if ((index > 10) || (index < 1))
			{
				return string.Empty;
			}
			string free = "InvFree_" + index.ToString();
			if (this.HeadRow.IsNull(free))
			{
				return string.Empty;
			}
			return this.HeadRow[free].ToString();
		}

		/// <summary>
		/// 根据索引，获取物料自定义项
		/// </summary>
		/// <param name="index">自定义项索引，1-15</param>
		/// <returns></returns>
		public string GetInvDefine(int index)
		{
			// Accepts 1 to 15. The head XML loop asks for 1 to 16, so InvDefine_16 is always
			// written empty.
			if (index >= 16 || index < 1)
			{
				return string.Empty;
			}
			string define = "InvDefine_" + index.ToString();
			if (this.HeadRow.IsNull(define))
			{
				return string.Empty;
			}
			return this.HeadRow[define].ToString();
		}
		#endregion

		#region 保护方法
		/// <summary>
		/// 提高性能，存储详细信息视图的当前数据行
		/// </summary>
		protected DataRow _dsRow
		{
			// Returns the body row at _CurrentDetailPropertyRow. It reuses _detailrow when that
			// index equals the cached _irow; otherwise it fetches the row and updates both caches
			// in one expression.
			get
			{
				if (this._CurrentDetailPropertyRow == this.BodyData.Tables[0].Rows.Count)
				{
					return this._detailrow = this.BodyData.Tables[0].Rows[this._irow = this._CurrentDetailPropertyRow];
				}
				else if (this._irow == this._CurrentDetailPropertyRow)
				{
					return this._detailrow;
				}
				return this._detailrow = this.BodyData.Tables[0].Rows[this._irow = this._CurrentDetailPropertyRow];
			}
		}

		/// <summary>
		/// 计划日期【开始】
		/// </summary>
		protected string __detailDSDate
		{
			get
			{
				// BodyData is checked first, so a missing data set gives empty text without
				// touching _dsRow; a DBNull cell also gives empty text.
				if (object.Equals(this.BodyData, null) || this.IsDBNull("StartDate"))
				{
					return string.Empty;
				}
				return _dsRow["StartDate"].ToString();
			}
		}

		/// <summary>
		/// 计划日期【结束】
		/// </summary>
		protected string __detailDEDate
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("EndDate"))
				{
					return string.Empty;
				}
				return _dsRow["EndDate"].ToString();
			}
		}

		/// <summary>
		/// 计划累计数量【结束】
		/// </summary>
		protected string __detailDCountQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("CountQty"))
				{
					return string.Empty;
				}
				// CountQty holds the running balance written by CalculateCountQty.
				return _dsRow["CountQty"].ToString();
			}
		}

		/// <summary>
		/// 客户订单需求
		/// </summary>
		protected string __detailDOrdQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("SODemand"))
				{
					return string.Empty;
				}
				return _dsRow["SODemand"].ToString();
			}
		}

		/// <summary>
		/// 预测订单需求
		/// </summary>
		protected string __detailDForeQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("FODemand"))
				{
					return string.Empty;
				}
				return _dsRow["FODemand"].ToString();
			}
		}

		/// <summary>
		/// 独立需求/相关需求
		/// </summary>
		protected string __detailDRelQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("DependentDemand"))
				{
					return string.Empty;
				}
				return _dsRow["DependentDemand"].ToString();
			}
		}

		/// <summary>
		/// 采购订单供给
		/// </summary>
		protected string __detailDPurQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("POSupply"))
				{
					return string.Empty;
				}
				return _dsRow["POSupply"].ToString();
			}
		}

		/// <summary>
		/// 委外订单供给
		/// </summary>
		protected string __detailDSubQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("SUBSupply"))
				{
					return string.Empty;
				}
				return _dsRow["SUBSupply"].ToString();
			}
		}

		/// <summary>
		/// 生产订单供给
		/// </summary>
		protected string __detailDMomQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("MOSupply"))
				{
					return string.Empty;
				}
				return _dsRow["MOSupply"].ToString();
			}
		}

		/// <summary>
		/// 计划订单供给
		/// </summary>
		protected string __detailDPlanQty
		{
			get
			{
				if (object.Equals(this.BodyData, null) || this.IsDBNull("PlanSupply"))
				{
					return string.Empty;
				}
				return _dsRow["PlanSupply"].ToString();
			}
		}

		/// <summary>
		/// 发出XML SCHEMA NAME和数据给相应的DO
		/// </summary>
		/// <param name="schemaName">XML SCHEMA NAME</param>
		/// <param name="dataXml">数据</param>
		/// <returns></returns>
		protected override bool _ApplyHeadXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			schemaName = "MP04003Head_Total";

			//主表数据是不会变的,因为页面只要显示当前选中表体行的详细数据
			DPObject.XmlDataCreator xdc = new DPObject.XmlDataCreator();
			xdc.NewDataRow();
			xdc.AddData("InvCode", this.InvCode);
			xdc.AddData("PartId", this.PartId.ToString());
			xdc.AddData("InvAddCode", this.InvAddCode);
			xdc.AddData("InvName", this.InvName);
			xdc.AddData("InvStd", this.InvStd);
			xdc.AddData("SoCode", this.SoCode);
			// A line number of zero or less, including the 0 returned for a null cell, is written
			// as empty.
			if (this.SoSeq <= 0)
			{
				xdc.AddData("SoSeq", string.Empty);
			}
			else
			{
				xdc.AddData("SoSeq", this.SoSeq.ToString());
			}
			for (int i = 1; i <= 10; i++)
			{
				xdc.AddData("InvFree_" + i.ToString(), this.GetInvFree(i));
			}
			xdc.AddData("ComUnitName", this.ComUnitName);
			xdc.AddData("InvAttr", this.InvAttr);
			xdc.AddData("InvAdvance", this.LeadTime);
			xdc.AddData("RePlan", this.RePlan);
			xdc.AddData("SRPolicy", this.SRPloicy);
			xdc.AddData("SupplyDay", this.Period);
			for (int i = 1; i <= 16; i++)
			{
				xdc.AddData("InvDefine_" + i.ToString(), this.GetInvDefine(i));
			}
			xdc.AddData("OnHand", this.OnHand.ToString());
			// The time bucket code and description come from the parameter schema, not from
			// HeadRow.
			xdc.AddData("TbCode", this.ParaSchema.TimeBucketItem.TbCode);
			xdc.AddData("TbDesc", this.ParaSchema.TimeBucketItem.Description);
			xdc.AddData("editprop", string.Empty);
			xdc.EndDataRow();
			dataXml = xdc.PushData();
			return true;
		}

		/// <summary>
		/// 发出XML SCHEMA NAME和数据给相应的DO
		/// </summary>
		/// <param name="schemaName">XML SCHEMA NAME</param>
		/// <param name="dataXml">数据</param>
		/// <returns></returns>
		protected override bool _ApplyDetailXmlSchemaAndData(out string schemaName, out string dataXml)
		{
			schemaName = "MP04003Detail_Total";
			// With no body data, an empty XML string is returned and still counts as success.
			if (object.Equals(this.BodyData, null))
			{
				dataXml = string.Empty;
				return true;
			}

			DPObject.XmlDataCreator xdc = new DPObject.XmlDataCreator();
			int rowCount = base.BodyData.Tables[0].Rows.Count;
			for (int i = 0; i < rowCount; i++)
			{
				// Each pass moves _CurrentDetailPropertyRow, so the __detail properties below read
				// row i through _dsRow. After the loop it stays on the last row.
				this._CurrentDetailPropertyRow = i;
				xdc.NewDataRow();
				xdc.AddData("DSDate", this.__detailDSDate);
				xdc.AddData("DEDate", this.__detailDEDate);
				xdc.AddData("DOrdQty", this.__detailDOrdQty);
				xdc.AddData("DForeQty", this.__detailDForeQty);
				xdc.AddData("DRelQty", this.__detailDRelQty);
				xdc.AddData("DPurQty", this.__detailDPurQty);
				xdc.AddData("DSubQty", this.__detailDSubQty);
				xdc.AddData("DMomQty", this.__detailDMomQty);
				xdc.AddData("DPlanQty", this.__detailDPlanQty);
                xdc.AddData("DCountQty", this.__detailDCountQty);
				xdc.AddData("editprop", string.Empty);
				xdc.EndDataRow();
			}
			dataXml = xdc.PushData();
			return true;
		}
		
		/// <summary>
		/// 自定义修正累计数量
		/// </summary>
		protected override void RepareBill()
		{
            this.CalculateCountQty();
		}

        /// <summary>
        /// CountQty of row i is OnHand plus all supply through row i minus all demand through row
        /// i. Example: OnHand 100, row 0 has supply 20 and demand 50, giving 70; row 1 has supply 0
        /// and demand 30, giving 40. Null cells count as 0, but non-null cells are unboxed as
        /// decimal.
        /// </summary>
        private void CalculateCountQty()
        {
            if (base.BodyData == null)
            {
                return;
            }
            decimal prepareStock = 0;
            for (int i = 0; i < base.BodyData.Tables[0].Rows.Count; i++)
            {
                DataRow row = base.BodyData.Tables[0].Rows[i];
                // The balance is seeded from OnHand only at the first row; later rows carry the
                // previous balance forward.
                if (i == 0)
                {
                    prepareStock = Convert.ToDecimal(this.OnHand);
                }
                //供给
                decimal dec_Supply = 0;
                if (!row.IsNull("POSupply"))
                {
                    dec_Supply += (decimal)row["POSupply"];
                }
                if (!row.IsNull("SUBSupply"))
                {
                    dec_Supply += (decimal)row["SUBSupply"];
                }
                if (!row.IsNull("MOSupply"))
                {
                    dec_Supply += (decimal)row["MOSupply"];
                }
                if (!row.IsNull("PlanSupply"))
                {
                    dec_Supply += (decimal)row["PlanSupply"];
                }

                //需求
                decimal dec_Demand = 0;
                if (!row.IsNull("SODemand"))
                {
                    dec_Demand += (decimal)row["SODemand"];
                }
                if (!row.IsNull("FODemand"))
                {
                    dec_Demand += (decimal)row["FODemand"];
                }
                if (!row.IsNull("DependentDemand"))
                {
                    dec_Demand += (decimal)row["DependentDemand"];
                }
                prepareStock = prepareStock + dec_Supply - dec_Demand;
                // The value is written back into the body table so __detailDCountQty shows it; it
                // can go negative when demand exceeds stock and supply.
                base.BodyData.Tables[0].Rows[i]["CountQty"] = prepareStock;
            }
        }
		#endregion

		#region 私有方法
		/// <summary>
		/// 判断from表中的字段是否可空
		/// </summary>
		/// <param name="CurrentColumnName"></param>
		/// <returns></returns>
		private bool IsDBNull(string CurrentColumnName)
		{
			// Reads through _dsRow, which moves the cache to the current row before the null
			// check.
			return _dsRow.IsNull(CurrentColumnName);
		}
		#endregion
	}
}
