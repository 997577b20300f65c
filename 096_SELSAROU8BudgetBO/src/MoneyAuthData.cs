/*
 * Typed DataSet whose constructor builds one empty table, BG_MoneyAuth, with seven typed columns
 * named by the public constants.
 */
namespace SELSARO.U8.Budget.BO
{
	using System;
	using System.Data;
	using System.ComponentModel;

	///<summary>
	/// MoneyAuthData ,数据集。
	///</summary>

	[Serializable()]
	[DesignerCategoryAttribute("Code")]
	public class MoneyAuthData : DataSet
	{
		///<summary>
		/// 常量定义。这些常量可用于通过Columns属性获得表中的列。
		///</summary>

		public const string MoneyAuth_Table = "BG_MoneyAuth";

		public const string AuthID_Field = "cAuthID";

		public const string UserCode_Field = "cUserCode";

		public const string UserName_Field = "cUserName";
		
		public const string ItemCode_Field = "cItemCode";
		
		public const string ItemName_Field = "cItemName";
		
		public const string Money_Field = "fMoney";
		
		public const string IsGroup_Field = "bIsGroup";
		
		///<summary>
		/// 构造函数
		///</summary>
		public MoneyAuthData()
		{
			this.BuildDataTables();
		}

		///<summary>
		/// 创建表结构。
		///</summary>
		private void BuildDataTables()
		{
			DataTable MoneyAuthTable = new DataTable(MoneyAuth_Table);
			DataColumnCollection columns = MoneyAuthTable.Columns;
			

			columns.Add(AuthID_Field,typeof(string));
			columns.Add(UserCode_Field, typeof(string));
			columns.Add(UserName_Field, typeof(string));
			columns.Add(ItemCode_Field, typeof(string));
			columns.Add(ItemName_Field, typeof(string));
			// Money is stored as Decimal and the group flag as bool; every other column holds a
			// string.
			columns.Add(Money_Field, typeof(Decimal));
			columns.Add(IsGroup_Field, typeof(bool));

			

			// The table is added to this DataSet's Tables, so every new instance already has the
			// schema but no rows.
			this.Tables.Add(MoneyAuthTable);

		}
	}
	
}
