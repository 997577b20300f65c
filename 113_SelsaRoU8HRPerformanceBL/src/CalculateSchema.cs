using System;
using System.Runtime.InteropServices;
using System.Collections;
using ADODB;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	///@file  CalculateSchema.cs
	///用于定义CalculateSchema类
	///@brief
	///@defgroup gp_PF_BL_class_CalculateSchema CalculateSchema类
	///@brief
	///@ingroup PF_BLLibrary
	///@file CalculateSchema.cs
	///@version 1.1
	///
	///</p>
	/// @see 类
	///@{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CalculateSchema : BaseBussinessItem
	{
		/// <summary>
		///@var _CalculateSchemaAttributes
		///类属性
		///
		///@version  1.1
		///
		///@see 类属性
		///@{
		private Hashtable _CalculateSchemaAttributes = new Hashtable();
		///@}
		/// <summary>
		///@var m_pArrayList
		///类属性
		///
		///@version  1.1
		///@see 类属性
		///@{
		private System.Collections.ArrayList m_pArrayList;
		///@}			
		public CalculateSchema()
		{
		}
		
		/// <summary>
		///@fn ResultInfo  Check()
		///检查方法
		///检查类的属性是否合法
		///
		///@brief
		/// 检查类的属性是否合法
		///@param 无
		/// @exception 无
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.0
		///
		///@see 方法
		///@{

		public override ResultInfo Check()
		{			
			ResultInfo rsInfo = new ResultInfo(true);						

			return rsInfo;
		}
		///@}
		

		/// <summary>
		///@fn ResultInfo  SchemaFieldCheck()
		///检查方法
		///检查类的属性是否合法
		///
		///@brief
		/// 检查类的属性是否合法
		///@param strTableCode: EXTENDDATATYPE
		///@param strFieldCode: EXTENDDATATYPE
		///@param colFieldValue: EXTENDDATATYPE
		/// @exception 无
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.0
		///
		///@see 方法
		///@{
		public ResultInfo SchemaFieldCheck(System.String TableCode, System.String FieldCode, ExtendDataType FieldValue)
		{			
			return TableRecordAccesser.FieldCheck(TableCode,FieldCode,FieldValue);
		}

		/// <summary>
		///@fn ResultInfo  CheckCell()
		///检查方法
		///检查单元格的值是否合法
		///
		///@brief
		/// 检查单元格的值是否合法
		///@param CellName: 单元格名称
		///@param CellValue: 单元格的值
		/// @exception 无
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.0
		///
		///@see 方法
		///@{
		public override ResultInfo CheckCell(string CellName,object CellValue)
		{	
			return new ResultInfo(true);
		}
		///@}

		/// <summary>
		///@fn ExtendDataType GetAttrib(string AttribName)
		///获取属性方法
		///由属性名获得属性值
		///@brief
		///由属性名获得属性值
		/// @param AttribName:string
		/// @exception 无
		/// @return ExtendDataType
		///@version  1.1
		///@see 方法
		///@{
		public override ExtendDataType GetAttrib(string AttribName)
		{
			return (ExtendDataType)GetAttribFromHashTable(AttribName);
		}
		///@}
		
		/// <summary>
		///@fn System.Collections.ArrayList GetAttribNameList()
		///获取属性名列表方法
		///获取属性名列表
		///@brief
		///获取属性名列表
		/// @param 无
		/// @exception 无
		/// @return 属性名列表
		///@version  1.0
		///
		/// @see 方法
		///@{
		public override System.Collections.ArrayList GetAttribNameList()
		{		
			return GetTableAttribNameList("hr_pf_CalSchema");
		}
		///@}

		
		/// <summary>
		///@fn BoolEx SetAttrib(string AttribName, Object Value)
		///设置类的属性
		///根据属性名称为属性设置值
		///@brief
		///根据属性名称为属性设置值
		/// @param AttribName:属性名称
		/// @param Value:属性值
		/// @exception 无
		/// @return 设置属性是否成功
		///@version  1.1
		///
		/// @see 方法
		///@{
		public override BoolEx SetAttrib(string AttribName, object Value)
		{
			
			SetAttribToHashTable(AttribName,Value);			
			return null;
		}
		///@}
		
		/// <summary>
		///@brief vSchemaCode
		/// 获取vSchemaCode的值
		/// 设置vSchemaCode的值
		///@retval StringEX
		///@version 1.1
		///@see attribute
		///@{
		public StringEX vSchemaCode
		{
			get
			{
				return (StringEX)GetAttrib( "hr_pf_CalSchema-vSchemaCode");
			}
			set
			{
				SetAttrib("hr_pf_CalSchema-vSchemaCode",value);
			}
		}
		///@}
				
		/// <summary>
		///@brief vSchemaName
		/// 获取vSchemaName的值
		/// 设置vSchemaName的值
		///@retval StringEX
		///@version 1.1
		///@see attribute
		///@{
		public StringEX vSchemaName
		{
			get
			{
				return (StringEX)GetAttrib( "hr_pf_CalSchema-vSchemaName");
			}
			set
			{
				SetAttrib("hr_pf_CalSchema-vSchemaName",value);
			}
		}
		///@}
				
		/// <summary>
		///@brief vSchemaDescription
		/// 获取vSchemaDescription的值
		/// 设置vSchemaDescription的值
		///@retval StringEX
		///@version 1.1
		///@see attribute
		///@{
		public StringEX vSchemaDescription
		{
			get
			{
				return (StringEX)GetAttrib( "hr_pf_CalSchema-vSchemaDescription");
			}
			set
			{
				SetAttrib("hr_pf_CalSchema-vSchemaDescription",value);
			}
		}
		///@}
				
		/// <summary>
		///@brief vRemark
		/// 获取vRemark的值
		/// 设置vRemark的值
		///@retval StringEX
		///@version 1.1
		///@see attribute
		///@{
		public StringEX vRemark
		{
			get
			{
				return (StringEX)GetAttrib( "hr_pf_CalSchema-vRemark");
			}
			set
			{
				SetAttrib("hr_pf_CalSchema-vRemark",value);
			}
		}
		///@}
					
		/// <summary>
		///@brief ObjectGUID
		/// 获取ObjectGUID的值
		/// 设置ObjectGUID的值
		///@retval GuidEX
		///@version 1.1
		///@see attribute
		///@{
		public override GuidEX  ObjectGUID
		{
			get
			{				
				return  (GuidEX)this.GetAttrib("hr_pf_CalSchema-PK_hr_pf_CalSchema");					
			}
			set
			{						
				this.SetAttrib("hr_pf_CalSchema-PK_hr_pf_CalSchema",value );	
			}		
		}
		///@}

		/// <summary>
		///@brief TimeFlag
		/// 获取TimeFlag的值
		/// 设置TimeFlag的值
		///@retval StringEX
		///@version 1.1
		///@see attribute
		///@{
		public override StringEX TimeFlag
		{
			get
			{
				return (StringEX) this.GetAttrib("hr_pf_CalSchema-hrts");
			}
			set
			{
				this.SetAttrib("hr_pf_CalSchema-hrts", value);
				
			}
		}
		///@}
		

		/// <summary>
		///@fn Object GetAttribFromHashTable(string AttribName)
		///根据属性的名字获取属性的实例
		///@brief
		///根据属性名称获得属性值
		/// @param AttribName:属性名称
		/// @exception 无
		/// @return 属性值对应的类的实例
		///@version  1.1
		///
		///@see 方法
		///@{
		public object GetAttribFromHashTable(string AttribName)
		{
			// Keys are upper-cased and trimmed, so lookups ignore case and surrounding spaces; a
			// missing name returns null.
			if(_CalculateSchemaAttributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				return _CalculateSchemaAttributes[AttribName.ToUpper().Trim()];
			}
			return null;
		}
		///@}
		
		/// <summary>
		///@fn void SetAttribToHashTable(string AttribName, Object Instance)
		///把属性名和属性实例增加到Hashtable中
		///@brief
		///把属性名和属性实例增加到Hashtable中
		/// @param AttribName:属性名
		/// @param Instance;属性实例
		/// @exception 无
		/// @return 无
		///@version  1.1
		///
		///@see 方法
		///@{
		public void SetAttribToHashTable(string AttribName, object Instance)
		{									
			if(_CalculateSchemaAttributes == null)
			{
				_CalculateSchemaAttributes = new Hashtable();
			}
			// Existing keys are removed first because Hashtable.Add throws on a duplicate.
			if(_CalculateSchemaAttributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				_CalculateSchemaAttributes.Remove(AttribName.ToUpper().Trim());
			}
			_CalculateSchemaAttributes.Add(AttribName.ToUpper().Trim(),Instance);
			
		}
		///@}

		private static string EscapeSql(string value)
		{
			// Doubles quotes for embedding in a SQL literal; null becomes an empty string.
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// A calculation scheme is used through measure tables that belong to plans, so the checks
		/// join each table to its plan. c001 (started, unsealed plan) refuses the change; c002
		/// (unstarted plan) asks for confirmation.
		/// </summary>
		public ResultInfo CanBeModified()
		{
			ResultInfo ri = new ResultInfo(true);
			PersistBroker oBroker = new PersistBroker();
			
			ADODB.RecordsetClass rs;
			string sql="";
			sql = "select distinct a.vMeasureTableCode " +
							" from hr_pf_pftable a left join " + 
							" hr_pf_plan b on a.fk_pk_hr_pf_plan =b.pk_hr_pf_plan " +
							" where a.fk_pk_hr_pf_CalSchema='" + EscapeSql(this.ObjectGUID.Value)  + "' and " +
							"b.bStartup='1' and b.bseal <>'1'";

			try
			{
				rs = oBroker.Query(sql);
				// Checked before the unstarted-plan query, so c001 takes priority when both kinds
				// of plan exist.
				if(rs != null && rs.RecordCount > 0)
				{
					ri.ISSuccess = false;
					ri.ErrorMessage = "在没有封存的已启动的绩效计划中有引用了此考评结果计算方案的量表，不能修改该考评结果计算方案！";
					ri.ErrorCode = "c001";
					rs.Close();
					return ri;
				}

				// Because of the left join, a measure table whose plan row is missing has a null
				// bStartup and matches neither query.
				sql = "select distinct a.vMeasureTableCode " +
					" from hr_pf_pftable a left join " + 
					" hr_pf_plan b on a.fk_pk_hr_pf_plan =b.pk_hr_pf_plan " +
					" where fk_PK_hr_pf_CalSchema='" + EscapeSql(this.ObjectGUID.Value)  + "' and " +
					"b.bStartup='0'";

				rs = oBroker.Query(sql);
				if(rs != null && rs.RecordCount > 0)
				{
					// RecordCount here counts distinct measure table codes, not plans.
					ri.ISSuccess = false;
					ri.ErrorMessage = "已经有" + rs.RecordCount + "绩效计划引用了此评分查看权限，修改此评分查看权限将对这些计划产生影响，是否确实要修改？";
					ri.ErrorCode = "c002";
					rs.Close();
					return ri;
				}
			}
			catch(Exception e)
			{
				// Query exceptions come back as a failure with no ErrorCode.
				ri.ISSuccess = false;
				ri.ErrorMessage = e.Message;
				return ri;
			}

			return ri;

		}

	}
	///@}
}
