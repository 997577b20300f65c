/*
 * Defines one table of firms placed in groups and in a node tree. Each row carries its group, its
 * own node ID and code, its parent and root node IDs, a level and a path key. The parameterless
 * constructor builds the table, and the serialization constructor leaves that to the base class.
 * No key or relation is set, so the tree held in FatherID and RootID is not checked here.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	#region FirmSortData 企业分组数据类
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class FirmSortData : DataBase 
	{
        #region 表名及字段名
        public const string FIRMSORT_TABLE		= "FirmSort";

		public const string SORTNAME            = "SortName";
		public const string SORTID              = "SortID";
        public const string COMPANYNAME         = "CompanyName";
		public const string VERSIONID           = "VersionID";
		public const string NODEID              = "NodeID";
		public const string NODECODE            = "NodeCode";
		public const string NODENAME            = "NodeName";
		public const string FATHERID            = "FatherID";
		public const string ROOTID              = "RootID";
		public const string NODEPROPERTY        = "NodeProperty";
		public const string STAMP               = "Stamp";
		public const string NODELEVEL			 = "NodeLevel" ;
		public const string NODEKEY				= "NodeKey";
		public const string STATUS				= "Status";
		public const string BRANCHCODE			= "BranchCode";
        public const string BRANCHNAME			= "BranchName";
     #endregion
		public FirmSortData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public FirmSortData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
            //下级企业表
            DataTable table = new DataTable(FIRMSORT_TABLE);

			DataColumnCollection columns = table.Columns;
			DataColumn column;
			
			//分组ID
			columns.Add(SORTID, typeof(int));
			
			//分组名称
			columns.Add(SORTNAME, typeof(string));
			
			//版本ID
			columns.Add(VERSIONID, typeof(int));

			//节点ID
			columns.Add(NODEID, typeof(int));

			//编码
			columns.Add(NODECODE, typeof(string));

			//名称
			columns.Add(NODENAME, typeof(string));
            
            //企业全称
            columns.Add(COMPANYNAME, typeof(string));

			//父节点ID
			columns.Add(FATHERID, typeof(int));

			//根节点ID
			columns.Add(ROOTID, typeof(int));

			//节点属性
			columns.Add(NODEPROPERTY, typeof(string));

			//时间戳
			columns.Add(STAMP, typeof(long));

			//节点层次
			columns.Add(NODELEVEL,typeof(int));

			//节点路径
			columns.Add(NODEKEY,typeof(string));

			//企业状态
			columns.Add(STATUS,typeof(int));

			//所属法人简称
			columns.Add(BRANCHNAME,typeof(string));

			//所属法人编码
			columns.Add(BRANCHCODE,typeof(string));

			Tables.Add(table);
		
		}
		
	}
	#endregion
}
