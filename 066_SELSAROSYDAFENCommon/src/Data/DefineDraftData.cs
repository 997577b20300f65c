/*
 * Defines the in-memory schema for a draft-format template as six tables: draft items, cell
 * content, sheet attributes, cell aliases, formulas and basic indexes. The public constructor
 * calls BuildDataTables once to add them to the inherited Tables collection. The protected
 * serialization constructor relies on the base class alone. No relations are declared, so links
 * such as SheetAttribID between the alias and sheet tables exist only through a shared column
 * name. Callers should use the constants rather than literal names, since several constants share
 * one value.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 起草格式定义数据类
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class DefineDraftData : DataBase 
	{
        #region 表名及字段名
		public const string DRAFTDEFINE_TABLE = "DraftDefine";
        public const string DRAFTDEFINEID = "DraftDefineID";
        public const string DRAFTITEMNAME = "DraftItemName";
        public const string ALIASNAME = "AliasName";
        public const string CELLCOOR = "CellCoor";
        public const string SHOWTYPE = "ShowType";
        public const string COLIDATEITEMCODE = "ColidateItemCode";
        public const string COLIDATEITEMNAME = "ColidateItemName";
        public const string COLIDATEDIRECTION = "ColidateDirection";
        public const string ISFORMULACELL = "IsFormulaCell";

        public const string CELLCONTENT_TABLE = "CellContent";
        /// <summary>
        /// The constant name and its value differ: this column is called "CellID".
        /// </summary>
        public const string SAMPLEATTRIBID = "CellID";
        /// <summary>
        /// SAMPLENAME, SHEETNAME and SNAME all hold "SName", so the sheet-name column has that name
        /// in every table that carries one. Changing one constant renames only the columns built
        /// from that constant.
        /// </summary>
        public const string SAMPLENAME = "SName";
        public const string SAMPLEFORMATCONTENT = "Content";
        public const string SAMPLEFORMATCONTENTSTAMP = "CellContentStamp";

        public const string SHEETATTRIB_TABLE = "SheetAttrib";
        public const string SHEETATTRIBID = "SheetAttribID";
        public const string SHEETNAME = "SName";
        public const string SORDER = "SOrder";
        public const string SYMBOL = "Symbol";
        public const string CALEORDER = "CaleOrder";

        public const string SAMPLEALIAS_TABLE = "SampleAlias";
        public const string ALIASID = "AliasID";
        public const string SNAME = "SName";
        public const string TYPE = "SType";

        public const string SAMPLEFORMULA_TABLE = "SampleFormula";
        public const string FORMULAID = "FormulaID";
        public const string FTYPE = "FType";
        /// <summary>
        /// FORMULACONTENT and SAMPLEFORMATCONTENT both resolve to "Content", each used in a
        /// different table.
        /// </summary>
        public const string FORMULACONTENT = "Content";
        public const string USEFIRMID = "UseFirmID";

        public const string BASICINDEX_TABLE = "BasicIndex";
        public const string BASICINDEXNAME = "BasicIndexName";
        public const string BASICINDEXCELLCOOR = "BasicIndexCellCoor";
        public const string BASICINDEXALIAS = "BasicIndexAlias";
		#endregion
        /// <summary>
        /// A deserialization constructor is declared below, as in the other data classes in this
        /// product.
        /// </summary>
        public DefineDraftData()
		{
			BuildDataTables();
		}

		protected DefineDraftData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Each table is built, filled with columns and added before the next one starts, so
		/// reusing the dataTable and columns variables depends on that order. Column order inside
		/// each table fixes its positional indexes.
		/// </summary>
		private void BuildDataTables()
		{
			/*起草格式定义表*/
			DataTable dataTable=new DataTable(DRAFTDEFINE_TABLE);
            
            DataColumnCollection columns=dataTable.Columns;

            //起草格式定义ID
            columns.Add(DRAFTDEFINEID, typeof(int));

            //起草格式项名称
            columns.Add(DRAFTITEMNAME, typeof(string));
            
            //别名
            columns.Add(ALIASNAME, typeof(string));
            
            //页名称
            columns.Add(SNAME, typeof(string));
            
            //单元格坐标
            columns.Add(CELLCOOR, typeof(string));

            //抵消显示类型 
            columns.Add(SHOWTYPE, typeof(string));

            //抵消科目编码 
            columns.Add(COLIDATEITEMCODE, typeof(string));

            //抵消科目名称 
            columns.Add(COLIDATEITEMNAME, typeof(string));

            //抵消方向 
            columns.Add(COLIDATEDIRECTION, typeof(string));

            //是否是公式单元格
            columns.Add(ISFORMULACELL, typeof(string));

            Tables.Add(dataTable);
           

            /*模板单元格数据*/
            dataTable = new DataTable(CELLCONTENT_TABLE);

            columns = dataTable.Columns;

            //单元格ID
            columns.Add(SAMPLEATTRIBID, typeof(int));

            //页名称
            columns.Add(SAMPLENAME, typeof(string));

            //单元格内容
            columns.Add(SAMPLEFORMATCONTENT, typeof(byte[]));
            
            //时间戳
            columns.Add(SAMPLEFORMATCONTENTSTAMP,typeof(string));

            Tables.Add(dataTable);

            /*模板页属性*/
            dataTable = new DataTable(SHEETATTRIB_TABLE);

            columns = dataTable.Columns;

            //页属性ID
            columns.Add(SHEETATTRIBID, typeof(int));

            //页名称
            columns.Add(SHEETNAME, typeof(string));

            //页序号
            columns.Add(SORDER, typeof(int));

            //页项目符号
            columns.Add(SYMBOL, typeof(string));

            //计算序号
            columns.Add(CALEORDER, typeof(int));

            Tables.Add(dataTable);

            /*模板单元格别名*/
            dataTable = new DataTable(SAMPLEALIAS_TABLE);

            columns = dataTable.Columns;

            //别名ID
            columns.Add(ALIASID,typeof(int));

            //页名称
            columns.Add(SNAME,typeof(string));

            //单元格坐标
            columns.Add(CELLCOOR,typeof(string));

            //别名类型
            columns.Add(TYPE,typeof(string));

            //页属性ID
            columns.Add(SHEETATTRIBID,typeof(int));

            Tables.Add(dataTable);

            /*模板公式表*/
            dataTable = new DataTable(SAMPLEFORMULA_TABLE);

            columns = dataTable.Columns;

            //公式ID
            columns.Add(FORMULAID,typeof(int));

            //公式类型
            columns.Add(FTYPE,typeof(string));

            //公式内容
            columns.Add(FORMULACONTENT,typeof(string));

            //差异企业ID
            columns.Add(USEFIRMID,typeof(int));

            Tables.Add(dataTable);

            /*模板基本指标表*/
            dataTable = new DataTable(BASICINDEX_TABLE);

            columns = dataTable.Columns;

            //基本指标名称
            columns.Add(BASICINDEXNAME,typeof(string));

            //基本指标单元格坐标
            columns.Add(BASICINDEXCELLCOOR,typeof(string));

            //基本指标别名名称
            columns.Add(BASICINDEXALIAS,typeof(string));

            Tables.Add(dataTable);
        }
    }
}
