/*
 * Holds consolidation elimination vouchers in memory: a header table and an item table joined by a
 * relation on EliminationVoucherID, plus two unrelated flat tables for account sums and a voucher
 * schedule. The public constructor builds all four tables in that order. The relation must come
 * after both voucher tables exist, because it looks them up by name. The serialization constructor
 * only passes its arguments to the base class. Money columns are strings, so amounts are text that
 * readers must parse.
 */
using System;
using System.Data;

namespace SELSARO.SYDAFEN.Common.Data
{
	#region EliminationVoucherData 合并抵销分录数据类
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class EliminationVoucherData : DataBase
	{
        #region 表名及字段名
        public const string ELIMINATIONVOUCHER_TABLE = "EliminationVoucher" ;
		/// <summary>分录头和分录体转成XML时的根节点</summary>
		public const string ELIMINATIONVOUCHERDATATABLE = "EliminationVoucherData";
		public const string ELIMINATIONVOUCHERITEMDATATABLE = "EliminationVoucherItemData";

		public const string ELIMINATIONVOUCHERID    = "EliminationVoucherID";
        public const string CONSOLIDATEINSTANCEID   = "ConsolidateInstanceID";
        public const string VOUCHERCODE             = "VoucherCode";
        public const string VOUCHERSORT             = "VoucherSort";
        public const string ELIMINATIONRELATEID     = "EliminationRelateID";
        public const string STATUS                  = "Status";
        public const string DATEFILL                = "DateFill";
        public const string FILLER                  = "Filler";
        public const string FIRMCODE                = "FirmCode";
        public const string FIRMNAME                = "FirmName";
		public const string VOUCHERTIMESTAMP        = "VoucherTimeStamp";
		public const string DURING                  = "During";

		public const string ELIMINATIONVOUCHERITEM_TABLE = "EliminationVoucherItem" ;
		public const string VOUCHERITEMID = "VoucherItemID" ;
		public const string VOUCHERSUMMARY = "VoucherSummary" ;
		public const string CONSOLIDATEITEMCODE = "ConsolidateItemCode" ;
		public const string CONSOLIDATEITEMNAME = "ConsolidateItemName" ;
		public const string DEBTORMONEY = "DebtorMoney" ;
		public const string LENDERMONEY = "LenderMoney" ;
		public const string OTHERFIRMCODE = "OtherFirmCode" ;
		public const string OTHERFIRMNAME = "OtherFirmName" ;


        public const string ELIMINATIONVOUCHERSUM_TABLE = "EliminationVoucherSum" ;
		public const string DIRECTION = "Direction" ;

		public const string ELIMINATIONVOUCHERSCHEDULE_TABLE = "EliminationVoucherSchedule" ;
		#endregion

		public EliminationVoucherData()
		{
			BuildDataTables();
		}

		public EliminationVoucherData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		private void BuildDataTables()
		{
			//合并抵销分录
			DataTable table = new DataTable(ELIMINATIONVOUCHER_TABLE);
			
			DataColumnCollection columns = table.Columns ;
			DataColumn column;

			//分录编码
			column = columns.Add(ELIMINATIONVOUCHERID, typeof(int));
			// A negative seed and step give rows added in memory the IDs -1, -2, -3 and so on,
			// which can never equal a positive ID already loaded into the table.
			column.AutoIncrement = true;
			column.AutoIncrementSeed = -1;
			column.AutoIncrementStep = -1;

			//合并实例编码
			columns.Add(CONSOLIDATEINSTANCEID, typeof(int));

			//分录编号
			columns.Add(VOUCHERCODE, typeof(string));

			//分录类型
			columns.Add(VOUCHERSORT, typeof(string));

			//抵销类型名称编码
			columns.Add(ELIMINATIONRELATEID, typeof(int));

			//状态
			columns.Add(STATUS, typeof(string));
			
			//填制日期
			columns.Add(DATEFILL, typeof(string));

			//录单人
			columns.Add(FILLER, typeof(string));

			//当前企业编码
			columns.Add(FIRMCODE, typeof(string));

			//当前企业名称
			columns.Add(FIRMNAME, typeof(string));

			//更改时间戳
			columns.Add(DURING, typeof(string));

			//删除时间戳
			columns.Add(VOUCHERTIMESTAMP, typeof(string));

			Tables.Add(table);

			//合并抵销会计分录体
			table = new DataTable(ELIMINATIONVOUCHERITEM_TABLE);

            columns = table.Columns;
			
			//分体编码
			column = columns.Add(VOUCHERITEMID, typeof(int));
			// Item rows use the same negative numbering. An item added under a new header must
			// copy that header's negative EliminationVoucherID to stay linked to it.
			column.AutoIncrement = true;
			column.AutoIncrementSeed = -1;
			column.AutoIncrementStep = -1;

			//所属分录
			columns.Add(ELIMINATIONVOUCHERID, typeof(int));

			//摘要
			columns.Add(VOUCHERSUMMARY, typeof(string));

			//抵消科目编码
			columns.Add(CONSOLIDATEITEMCODE, typeof(string));

			//抵消科目名称
			columns.Add(CONSOLIDATEITEMNAME, typeof(string));

			//借方
			column = columns.Add(DEBTORMONEY, typeof(string));
			// A new item row reads "0" here until a debit amount is written, instead of DBNull.
			// The column is a string, so the default is text.
			column.DefaultValue = "0";

			//贷方
			column = columns.Add(LENDERMONEY, typeof(string));
			column.DefaultValue = "0";

			//相关公司编码
			column =columns.Add(OTHERFIRMCODE, typeof(string));

			//相关公司名称
			column = columns.Add(OTHERFIRMNAME, typeof(string));

			Tables.Add(table);

			// The header column is the parent and the item column is the child. In ADO.NET this
			// call also adds, by default, a unique constraint on the header ID and a foreign-key
			// constraint on the items. While constraints are enforced, an item whose non-null
			// voucher ID matches no header is rejected.
			Relations.Add(Tables[ELIMINATIONVOUCHER_TABLE].Columns[ELIMINATIONVOUCHERID],
				Tables[ELIMINATIONVOUCHERITEM_TABLE].Columns[ELIMINATIONVOUCHERID]) ;

			#region  合并抵销会计分录表
			// The sum table has no ID or defaults. Its debit and credit columns start as DBNull,
			// unlike those in the item table, and Direction is stored as free text.
			table = new DataTable(ELIMINATIONVOUCHERSUM_TABLE);

			columns = table.Columns ;

			//抵消科目编码
			column = columns.Add(CONSOLIDATEITEMCODE, typeof(string));

			//抵消科目名称
			columns.Add(CONSOLIDATEITEMNAME, typeof(string));

			//借方
			columns.Add(DEBTORMONEY, typeof(string));

			//贷方
			columns.Add(LENDERMONEY, typeof(string));

			//方向字段
			columns.Add(DIRECTION, typeof(string));

			Tables.Add(table);
			#endregion

            #region 合并抵销会计分录
            // The schedule table reuses column names from both voucher tables but is not related
            // to them. Only its debit and credit columns default to "0".
            table = new DataTable(ELIMINATIONVOUCHERSCHEDULE_TABLE);

            columns = table.Columns;

            //记账日期			
            column = columns.Add(DATEFILL, typeof(string));

            //抵销类型

            columns.Add(VOUCHERSORT, typeof(string));

            //凭证编码
            columns.Add(VOUCHERCODE, typeof(string));

            //摘要
            columns.Add(VOUCHERSUMMARY, typeof(string));

            //科目编码
            columns.Add(CONSOLIDATEITEMCODE, typeof(string));

            //科目名称
            columns.Add(CONSOLIDATEITEMNAME, typeof(string));

            //借方金额
            column = columns.Add(DEBTORMONEY, typeof(string));
            column.DefaultValue = "0";

            //贷方金额
            column = columns.Add(LENDERMONEY, typeof(string));
            column.DefaultValue = "0";

            //状态
            column = columns.Add(STATUS, typeof(string));

            Tables.Add(table);
            #endregion
		}
		
	}
	#endregion
}
