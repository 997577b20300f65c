/*
 * Defines a DataSet with one empty Bg_ItemRelation table that links a source budget item to a
 * related item, with a relation id, a display order and two display-target columns. The
 * constructor builds the table, and the constants give the column names.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// ProjectRelation(ProjectRelationData 的摘要说明)
	/// </summary>
	[Serializable()]
	[System.ComponentModel.DesignerCategory("Code")]
	public class ProjectRelationData : DataSet
	{
		public const string PROJECTRELATION_TABLE ="Bg_ItemRelation";
		
		public const string RelationID_FIELD ="cRelationId";
		
		//本项目
		public const string SourceItem_FILED ="cSourceItem";
		
		//关联预算项目
		public const string RelationItem_FIELD ="cRelationItem";
        
        //本项目展示目标
        public const string SourceTarget_Field = "cSourceTarget"; 

        //关联项目展示关键字
        public const string RelationTarget_Field = "cRelationTarget";
		
		public const string Order_FIELD ="iOrder";

        public ProjectRelationData()
        {
            BuildDataTables();
        }
		private void BuildDataTables()
		{
			DataTable objProjectRelation = new DataTable(PROJECTRELATION_TABLE);

			DataColumnCollection listColumn = objProjectRelation.Columns;

			listColumn.Add(RelationID_FIELD,typeof(string));
			listColumn.Add(SourceItem_FILED,typeof(string));
			listColumn.Add(RelationItem_FIELD,typeof(string));
			// iOrder is added before the two target columns, so by position it is the fourth
			// column even though its constant is declared last.
			listColumn.Add(Order_FIELD,typeof(short));
            listColumn.Add(SourceTarget_Field, typeof(string)); 
            listColumn.Add(RelationTarget_Field, typeof(string));

			
			this.Tables.Add(objProjectRelation);
        }
	}
}
