/*
 * Defines the DataSet for voucher templates: a header table with one row per template and an item
 * table holding the entry lines of each template, joined on VoucherID. Both tables' keys
 * auto-increment downward from -1, so rows created in this set get -1, -2, -3 and so on. The
 * parameterless constructor builds both tables and the relation; the serialization constructor
 * leaves the layout to the base class.
 */
using System;
using System.Data;
using System.ComponentModel;
namespace SELSARO.SYDAFEN.Common.Data
{
	[Serializable()]
	[DesignerCategory("Code")]
	public class VoucherTemplateData : DataBase
	{
		public VoucherTemplateData()
		{
			BuildDataTables();
		}
		/// <summary>
		/// Deserialization path; the tables and the relation come from what the base constructor
		/// restores.
		/// </summary>
		public VoucherTemplateData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#region 学段及表名称
		/// <summary>
		/// 凭证模版主表名。
		/// </summary>
		public const string VOUCHERTEMPLATE_TABLE="VoucherTemplate";
		/// <summary>
		/// 凭证模版分录表名。
		/// </summary>
		public const string VOUCHERITEMTEMPLATE_TABLE="VoucherItemTemplate";
		/// <summary>分录模板体转成XML时的根节点</summary>
		public const string VOUCHERITEMTEMPLATEDATATABLE = "VoucherItemTemplateData";
		#endregion

		#region 凭证模版主表学段
		/// <summary>
		/// 凭证模板主键。-1,-2,-3,...
		/// </summary>
		public const string VOUCHERID = "VoucherID";
		/// <summary>
		/// 凭证编号。
		/// </summary>
		public const string VOUCHERCODE = "VoucherCode";
		/// <summary>
		/// 凭证名称。
		/// </summary>
		public const string VOUCHERNAME = "VoucherName";
		/// <summary>
		/// 委托方企业代码。
		/// </summary>
		public const string FIRMCODE = "FirmCode";
		/// <summary>
		/// 凭证字。
		/// </summary>
		public const string TYPE = "Type";
		/// <summary>
		/// 制单时间。
		/// </summary>
		public const string DATEFILL = "DateFill";
		/// <summary>
		/// 制单人。
		/// </summary>
		public const string FILLER = "Filler";
		/// <summary>
		/// 最后修改时间。
		/// </summary>
		public const string VOUCHERTIMESTAMP = "VoucherTimeStamp";
		#endregion

		#region 凭证模板分录表学段。
		/// <summary>
		/// 分录ID。 主键。
		/// </summary>
		public const string ITEMID = "ItemID";
		/// <summary>
		/// 凭证摘要。
		/// </summary>
		public const string SUMMARY = "Summary";
		/// <summary>
		/// 合并指标代码。
		/// </summary>
		public const string CONSOLIDATEITEMCODE = "ConsolidateItemCode";
		/// <summary>
		/// 合并指标名称。
		/// </summary>
		public const string CONSOLIDATEITEMNAME = "ConsolidateItemName";
		/// <summary>
		/// 借方。
		/// </summary>
		public const string DEBTORMONEY = "DebtorMoney";
		/// <summary>
		/// 贷方。
		/// </summary>
		public const string LENDERMONEY = "LenderMoney";
		#endregion

		private void BuildDataTables()
		{
			// 凭证模板主表。
			DataTable voucherTemplateTbl = new DataTable(VOUCHERTEMPLATE_TABLE);
			DataColumn voucherTemplateTblDataColumn;
			DataColumnCollection voucherTemplateTblColumns=voucherTemplateTbl.Columns;
			// VoucherID gets no null or unique setting of its own; the relation added at the end
			// makes it unique.
			voucherTemplateTblDataColumn = voucherTemplateTblColumns.Add(VOUCHERID,typeof(Int32));
			
			voucherTemplateTblDataColumn.AutoIncrement = true;
			// Seed -1 with step -1: the first new template row gets -1, the second -2, the third
			// -3.
			voucherTemplateTblDataColumn.AutoIncrementSeed = -1;
			voucherTemplateTblDataColumn.AutoIncrementStep = -1;

            voucherTemplateTblColumns.Add(VOUCHERCODE,typeof(String));
			voucherTemplateTblColumns.Add(VOUCHERNAME,typeof(String));
			voucherTemplateTblColumns.Add(FIRMCODE,typeof(String));
			voucherTemplateTblColumns.Add(TYPE,typeof(String));
			// DateFill is stored as a string, so the DataSet neither parses nor checks dates.
			voucherTemplateTblColumns.Add(DATEFILL,typeof(String));
			voucherTemplateTblColumns.Add(FILLER,typeof(String));
			voucherTemplateTblColumns.Add(VOUCHERTIMESTAMP,typeof(String));

			this.Tables.Add(voucherTemplateTbl);

			DataTable voucherItemTemplateTbl = new DataTable(VOUCHERITEMTEMPLATE_TABLE);

			DataColumn voucherItemTemplateTblITEMIDDataColumn;
			DataColumnCollection voucherItemTemplateTblColumns=voucherItemTemplateTbl.Columns;
			voucherItemTemplateTblITEMIDDataColumn = voucherItemTemplateTblColumns.Add(ITEMID,typeof(Int32));
			voucherItemTemplateTblITEMIDDataColumn.AutoIncrement = true;
			// Item IDs count down the same way but independently, so the first item row also gets
			// -1 even when a template row already holds -1.
			voucherItemTemplateTblITEMIDDataColumn.AutoIncrementSeed = -1;
			voucherItemTemplateTblITEMIDDataColumn.AutoIncrementStep = -1;

			// The item's VoucherID is not auto-incremented; it must be set to the owning
			// template's VoucherID before the row is added, or the foreign key check rejects it,
			// while a null value passes.
			voucherItemTemplateTblColumns.Add(VOUCHERID,typeof(Int32));
			voucherItemTemplateTblColumns.Add(SUMMARY,typeof(String));
			voucherItemTemplateTblColumns.Add(CONSOLIDATEITEMCODE,typeof(String));
			voucherItemTemplateTblColumns.Add(CONSOLIDATEITEMNAME,typeof(String));
			
			DataColumn voucherItemTemplateTblDEBTORMONEYDataColumn;
			voucherItemTemplateTblDEBTORMONEYDataColumn = voucherItemTemplateTblColumns.Add(DEBTORMONEY,typeof(String));
			// Amounts are strings defaulting to "0", so a new entry line shows zero on any side
			// not filled in; arithmetic on them needs parsing first.
			voucherItemTemplateTblDEBTORMONEYDataColumn.DefaultValue = "0";

			DataColumn voucherItemTemplateTblLENDERMONEYDataColumn; 
			voucherItemTemplateTblLENDERMONEYDataColumn = voucherItemTemplateTblColumns.Add(LENDERMONEY,typeof(String));
			voucherItemTemplateTblLENDERMONEYDataColumn.DefaultValue = "0";

			this.Tables.Add(voucherItemTemplateTbl);

			// Both tables are in the set by now, which the relation needs; it is created with
			// constraints, so template IDs must be unique and deleting or renumbering a template
			// cascades to its entry lines.
			this.Relations.Add(this.Tables[VOUCHERTEMPLATE_TABLE].Columns[VOUCHERID],
				this.Tables[VOUCHERITEMTEMPLATE_TABLE].Columns[VOUCHERID]);

		}
	}
}
