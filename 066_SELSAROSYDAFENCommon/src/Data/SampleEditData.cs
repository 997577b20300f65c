/*
 * Defines the DataSet used when editing a sample: cell contents, sheet attributes, cell aliases
 * and formulas, each in its own table. All four tables carry a SampleAttribID column and the alias
 * table also carries SheetAttribID, but no DataRelation or key is declared, so links between the
 * tables exist only through the values callers write. The parameterless constructor builds the
 * tables; the serialization constructor leaves the layout to the base class.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
	[Serializable()]
	[DesignerCategory("Code")]
	public class SampleEditData : DataBase 
	{
		public SampleEditData()
		{
			BuildDataTables();
		}
		/// <summary>
		/// Deserialization path; BuildDataTables is not called, so the tables come only from what
		/// the base constructor restores.
		/// </summary>
		public SampleEditData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		#region 表及其学段名称定义
		/// <summary>
		/// CELLCONTENT_TABLE :存放CELLCONTENT表。
		/// </summary>
		public const string CELLCONTENT_TABLE		= "CellContent";
		/// <summary>
		/// SHEETATTRIB_TABLE :存放SHEETATTRIB表。
		/// </summary>
		public const string SHEETATTRIB_TABLE		= "SheetAttrib";
		/// <summary>
		/// SAMPLEALIAS_TABLE :存放SAMPLEALIAS表。
		/// </summary>
		public const string SAMPLEALIAS_TABLE		= "SampleAlias";
		/// <summary>
		/// SAMPLEFORMULA_TABLE:存放SAMPLEFORMULA表。
		/// </summary>
		public const string SAMPLEFORMULA_TABLE		= "SampleFormula";
		#endregion

		#region 表的学段定义
		//-------------------------CellContent表学段定义开始-------------------------------
		/// <summary>
		/// CELLCONTENTID 方案单元格ID
		/// </summary>
		public const string CELLCONTENTID					= "CellContentID";
		/// <summary>
		/// SAMPLEATTRIBID 指标分类ID。
		/// </summary>
		public const string SAMPLEATTRIBID				= "SampleAttribID";
		/// <summary>
		/// CONTENTTYPE 内容类型
		/// </summary>
		public const string CONTENTTYPE							= "ContentType";
		/// <summary>
		/// CONTENT 内容数据
		/// </summary>
		public const string CONTENT								= "Content";
		/// <summary>
		/// CELLID 单元格ID
		/// </summary>
		public const string CELLID								= "CellID";
		/// <summary>
		/// CELLCONTENTSTAMP 最后修改日期
		/// </summary>
		public const string CELLCONTENTSTAMP			= "CellContentStamp";
		/// <summary>
		/// FIRMNAME 公司名称。
		/// </summary>
		public const string FIRMNAME						= "FirmName";
		/// <summary>
		/// FIRMCODE 公司代码。
		/// </summary>
		public const string FIRMCODE						= "FirmCode";
		//-------------------------CellContent表学段定义结束-------------------------------
		//-------------------------SheetAttrib表学段定义开始-------------------------------
		/// <summary>
		/// SHEETATTRIBID 页签属性ID
		/// </summary>
		public const string SHEETATTRIBID				= "SheetAttribID";
		/// <summary>
		/// SNAME 方案名称
		/// </summary>
		public const string SNAME					= "SName";
		/// <summary>
		/// SORDER 顺序
		/// </summary>
		public const string SORDER					= "SOrder";
		/// <summary>
		/// SYMBOL 页签标识
		/// </summary>
		public const string SYMBOL					= "Symbol";
		/// <summary>
		/// CALEORDER 计算顺序(此参数暂时没有)
		/// </summary>
		public const string CALEORDER							= "CaleOrder";

		//-------------------------SheetAttrib表学段定义结束-------------------------------
		//-------------------------SampleAlias表学段定义开始-------------------------------
		/// <summary>
		/// ALIASID 单元格指标ID
		/// </summary>
		public const string ALIASID						= "AliasID";
		/// <summary>
		/// CELLCOOR 单元格坐标
		/// </summary>
		public const string CELLCOOR						= "CellCoor";
		/// <summary>
		/// TYPE 数据类型
		/// </summary>
		public const string TYPE						= "SType";
		//-------------------------SampleAlias表学段定义结束-------------------------------
		//-------------------------SampleFormula表学段定义开始-------------------------------
		/// <summary>
		/// FORMULAID 公式ID
		/// </summary>
		public const string FORMULAID						= "FormulaID";
		/// <summary>
		/// FTYPE 公式类型
		/// </summary>
		public const string FTYPE						= "FType";
		/// <summary>
		/// USEFIRMID 使用公式的书生代码
		/// </summary>
		public const string USEFIRMID						= "UseFirmID";
		//-------------------------SampleFormula表学段定义结束-------------------------------

		#endregion
		private void BuildDataTables()
		{
			//CELLCONTENTID,SAMPLEATTRIBID,CONTENT,CELLCONTENTSTAMP
			DataTable cellContent = new DataTable(CELLCONTENT_TABLE);
			// CellContent gets four columns: its own ID, the SampleAttribID link, the content and
			// a string stamp.
			DataColumnCollection cellContentColumns=cellContent.Columns;
			cellContentColumns.Add(CELLCONTENTID,typeof(Int32));
			cellContentColumns.Add(SAMPLEATTRIBID,typeof(Int32));
			// Content is binary in this table but a string in SampleFormula, although both use the
			// same CONTENT constant, so code reading that column must know which table it reads.
			cellContentColumns.Add(CONTENT, typeof(byte[]));
			cellContentColumns.Add(CELLCONTENTSTAMP,typeof(string));
			this.Tables.Add(cellContent);
			
			//SHEETATTRIBID,SAMPLEATTRIBID,SNAME,SORDER,SYMBOL,CALEORDER
			DataTable sheetAttrib = new DataTable(SHEETATTRIB_TABLE);
			DataColumnCollection sheetAttribColumns=sheetAttrib.Columns;
			// SheetAttrib and SampleAlias both have an SName column, so a lookup by SNAME works on
			// either table.
			sheetAttribColumns.Add(SHEETATTRIBID,typeof(Int32));
			sheetAttribColumns.Add(SAMPLEATTRIBID,typeof(Int32));
			sheetAttribColumns.Add(SNAME,typeof(string));
			//数据类型为int，与服务器统一
			sheetAttribColumns.Add(SORDER,typeof(Int32));
			sheetAttribColumns.Add(SYMBOL,typeof(string));
			// CaleOrder is Int32 like SOrder, so sorting by either is numeric.
			sheetAttribColumns.Add(CALEORDER,typeof(Int32));

			this.Tables.Add(sheetAttrib);

			//ALIASID,SAMPLEATTRIBID,SNAME,CELLCOOR,TYPE,SHEETATTRIBID
			DataTable sampleAliasDt = new DataTable(SAMPLEALIAS_TABLE);
			DataColumnCollection sampleAliasDtColumns=sampleAliasDt.Columns;
			sampleAliasDtColumns.Add(ALIASID,typeof(Int32));
			sampleAliasDtColumns.Add(SAMPLEATTRIBID,typeof(Int32));
			sampleAliasDtColumns.Add(SNAME,typeof(string));
			sampleAliasDtColumns.Add(CELLCOOR,typeof(string));
			// The TYPE constant maps to the column name "SType", not "Type".
			sampleAliasDtColumns.Add(TYPE,typeof(string));
			// SheetAttribID here points by value to a SheetAttrib row; nothing in this set checks
			// that such a row exists.
			sampleAliasDtColumns.Add(SHEETATTRIBID,typeof(Int32));

			this.Tables.Add(sampleAliasDt);
			//FORMULAID,SAMPLEATTRIBID,FTYPE,CONTENT,USEFIRMID
			DataTable sampleFormulaDt = new DataTable(SAMPLEFORMULA_TABLE);
			DataColumnCollection sampleFormulaDtColumns=sampleFormulaDt.Columns;
			sampleFormulaDtColumns.Add(FORMULAID,typeof(Int32));
			sampleFormulaDtColumns.Add(SAMPLEATTRIBID,typeof(Int32));
			sampleFormulaDtColumns.Add(FTYPE,typeof(string));
			sampleFormulaDtColumns.Add(CONTENT,typeof(string));
			// UseFirmID is numeric, and Content in this table is plain text.
			sampleFormulaDtColumns.Add(USEFIRMID,typeof(Int32));

			this.Tables.Add(sampleFormulaDt);
		}
	}
}
