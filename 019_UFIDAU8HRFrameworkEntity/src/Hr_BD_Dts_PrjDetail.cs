using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///_方案表实体
	///</summary>	
	public class Hr_BD_Dts_PrjDetail : EntityManaged
	{		
		///<summary>
		///自动编号
		///</summary>
		public EntityItem iRecord{ get { return Items["iRecord"]; } }
		///<summary>
		///方案ID
		///</summary>
		public EntityItem prjID{ get { return Items["prjID"]; } }
		///<summary>
		///字段名称
		///</summary>
		public EntityItem sFieldName{ get { return Items["sFieldName"]; } }
		///<summary>
		///目标字段名称
		///</summary>
		public EntityItem tarFieldName{ get { return Items["tarFieldName"]; } }
		///<summary>
		///字段类型
		///</summary>
		public EntityItem sFieldType{ get { return Items["sFieldType"]; } }
		///<summary>
		///目标字段类型
		///</summary>
		public EntityItem tarFieldType{ get { return Items["tarFieldType"]; } }
		///<summary>
		///字段长度
		///</summary>
		public EntityItem sFieldLen{ get { return Items["sFieldLen"]; } }
		///<summary>
		///目标字段长度
		///</summary>
		public EntityItem tarFieldLen{ get { return Items["tarFieldLen"]; } }
		///<summary>
		///关系类型
		///</summary>
		public EntityItem RelationType{ get { return Items["RelationType"]; } }
		///<summary>
		///是否启用
		///</summary>
		public EntityItem DyFlag{ get { return Items["DyFlag"]; } }
		///<summary>
		///标记列
		///</summary>
		public EntityItem TagCol{ get { return Items["TagCol"]; } }
		///<summary>
		///时间格式
		///</summary>
		public EntityItem sDateFormat{ get { return Items["sDateFormat"]; } }
		///<summary>
		///引用表
		///</summary>
		public EntityItem RefTab{ get { return Items["RefTab"]; } }
		///<summary>
		///引用的编码字段
		///</summary>
		public EntityItem RefCode{ get { return Items["RefCode"]; } }
		///<summary>
		///引用的显示字段
		///</summary>
		public EntityItem RefDisp{ get { return Items["RefDisp"]; } }
		///<summary>
		///最后一级
		///</summary>
		public EntityItem LastLevelFlag{ get { return Items["LastLevelFlag"]; } }
		///<summary>
		///原字段是否为空
		///</summary>
		public EntityItem FieldIsNull{ get { return Items["FieldIsNull"]; } }
		///<summary>
		///默认值
		///</summary>
		public EntityItem FieldDefValue{ get { return Items["FieldDefValue"]; } }
		///<summary>
		///小数位数
		///</summary>
		public EntityItem fieldDec{ get { return Items["fieldDec"]; } }
		///<summary>
		///原字段中文名
		///</summary>
		public EntityItem sFieldDisp{ get { return Items["sFieldDisp"]; } }
		///<summary>
		///目标字段中文名
		///</summary>
		public EntityItem tarFieldDisp{ get { return Items["tarFieldDisp"]; } }
		///<summary>
		///必须映射标记
		///</summary>
		public EntityItem MustDy{ get { return Items["MustDy"]; } }
		/// <summary>
		/// One row maps one source field to one target field within the scheme named by prjID.
		/// Source and target each keep their own name, type, length and display name, so a
		/// conversion can compare the two sides. RefTab, RefCode and RefDisp describe a lookup
		/// table whose code column is stored and whose display column is shown, and MustDy marks a
		/// mapping that is required.
		/// </summary>
		public Hr_BD_Dts_PrjDetail()
			:base()
		{
		}
	}
}
