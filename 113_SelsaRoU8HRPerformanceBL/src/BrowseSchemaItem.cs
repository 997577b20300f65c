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
	///@file  BrowseSchemaItem.cs
	///用于定义BrowseSchemaItem类
	///@brief
	///@defgroup gp_PF_BL_class_BrowseSchemaItem BrowseSchemaItem类
	///@brief
	///@ingroup PF_BLLibrary
	///@file BrowseSchemaItem.cs
	///@version 1.1
	///
	///</p>
	/// @see 类
	///@{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class BrowseSchemaItem : BaseBussinessItem
	{
		/// <summary>
		/// Lazily created by the ViewPolicy and ViewRstPolicy getters, so every read of those
		/// properties returns one shared controller per item.
		/// </summary>
		private ViewPolicyControler _ViewPolicyControler;
		private ViewRstPolicyControler _ViewRstPolicyControler;

		/// <summary>
		///@brief ViewPolicy
		/// 获取ViewPolicy的值
		///@retval 评分查看权限控制类型.ViewPolicyControler
		///@version 1.1
		///@see attribute
		///@{
		public ViewPolicyControler	ViewPolicy
		{
			get
			{
				if(_ViewPolicyControler == null)
				{
					_ViewPolicyControler = new ViewPolicyControler();
				}
				return _ViewPolicyControler;
			}
		}
		///@}	

		/// <summary>
		///@brief ViewRstPolicy
		/// 获取ViewRstPolicy的值
		///@retval 评分查看权限控制类型.ViewRstPolicyControler
		///@version 1.1
		///@see attribute
		///@{
		public ViewRstPolicyControler ViewRstPolicy
		{
			get
			{
				if(_ViewRstPolicyControler == null)
				{
					_ViewRstPolicyControler = new ViewRstPolicyControler();
				}
				return _ViewRstPolicyControler;
			}
		}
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
		private Hashtable _BrowseSchemaAtributes = new Hashtable();
		public BrowseSchemaItem()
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
		///@version  1.0
		///
		/// @see 方法
		///@{
		public override ExtendDataType GetAttrib(string AttribName)
		{
			return (ExtendDataType) GetAttribFromHashTable(AttribName);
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
			return GetTableAttribNameList("hr_pf_ReadSchema");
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
				return (StringEX)GetAttrib( "hr_pf_ReadSchema-vSchemaCode");
			}
			set
			{
				SetAttrib("hr_pf_ReadSchema-vSchemaCode",value);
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
				return (StringEX)GetAttrib( "hr_pf_ReadSchema-vSchemaName");
			}
			set
			{
				SetAttrib("hr_pf_ReadSchema-vSchemaName",value);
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
				return (StringEX)GetAttrib( "hr_pf_ReadSchema-vRemark");
			}
			set
			{
				SetAttrib("hr_pf_ReadSchema-vRemark",value);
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
				return  (GuidEX)this.GetAttrib("hr_pf_ReadSchema-PK_hr_pf_ReadSchema");					
			}
			set
			{						
				this.SetAttrib("hr_pf_ReadSchema-PK_hr_pf_ReadSchema",value );	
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
				return (StringEX) this.GetAttrib("hr_pf_ReadSchema-hrts");
			}
			set
			{
				this.SetAttrib("hr_pf_ReadSchema-hrts", value);
				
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
			// Keys are stored upper-cased and trimmed, so lookups ignore case and surrounding
			// spaces; an unknown name yields null rather than throwing.
			if(_BrowseSchemaAtributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				return _BrowseSchemaAtributes[AttribName.ToUpper().Trim()];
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
			if(_BrowseSchemaAtributes == null)
			{
				_BrowseSchemaAtributes = new Hashtable();
			}
			// Remove-then-add replaces an existing value, because Hashtable.Add throws on a
			// duplicate key.
			if(_BrowseSchemaAtributes.ContainsKey(AttribName.ToUpper().Trim()))
			{
				_BrowseSchemaAtributes.Remove(AttribName.ToUpper().Trim());
			}
			_BrowseSchemaAtributes.Add(AttribName.ToUpper().Trim(),Instance);
			
		}
		///@}

		private static string EscapeSql(string value)
		{
			// Doubles single quotes so a value can sit inside a quoted SQL literal; null becomes
			// an empty literal.
			return value == null ? "" : value.Replace("'", "''");
		}
		
		/// <summary>
		/// Two outcomes block or warn: c001 means a started, unsealed plan uses this scheme and the
		/// change is refused; c002 means only unstarted plans use it and the caller should ask the
		/// user to confirm.
		/// </summary>
		public ResultInfo CanBeModified()
		{
			ResultInfo ri = new ResultInfo(true);
			PersistBroker oBroker = new PersistBroker();
			
			ADODB.RecordsetClass rs;
			string sql="";
			// ObjectGUID must be set before calling, since its Value is read here without a null
			// check.
			sql = "select distinct PK_hr_pf_Plan from hr_pf_Plan where fk_PK_hr_pf_ReadSchema='" + EscapeSql(this.ObjectGUID.Value) + "' and " +
							"bStartup='1' and bseal <>'1'";

			try
			{
				rs = oBroker.Query(sql);
				// The started-plan check runs first, so when both kinds of plan exist the hard
				// refusal c001 wins over the c002 prompt.
				if(rs != null && rs.RecordCount > 0)
				{
					ri.ISSuccess = false;
					ri.ErrorMessage = "有没有封存的启动的绩效计划引用了此评分查看权限，不能修改该评分查看权限！";
					ri.ErrorCode = "c001";
					rs.Close();
					return ri;
				}

				sql = "select distinct PK_hr_pf_Plan from hr_pf_Plan where fk_PK_hr_pf_ReadSchema='" + EscapeSql(this.ObjectGUID.Value) + "' and " +
						"bStartup='0'" ;

				rs = oBroker.Query(sql);
				if(rs != null && rs.RecordCount > 0)
				{
					ri.ISSuccess = false;
					ri.ErrorMessage = "已经有" + rs.RecordCount + "绩效计划引用了此评分查看权限，修改此评分查看权限将对这些计划产生影响，是否确实要修改？";
					ri.ErrorCode = "c002";
					rs.Close();
					return ri;
				}
			}
			catch(Exception e)
			{
				ri.ISSuccess = false;
				ri.ErrorMessage = e.Message;
				return ri;
			}

			return ri;

		}

		public ResultInfo LoadViewPolicy()
		{
			// The controller is keyed by this scheme's GUID, so it is copied in before every load
			// or save; skipping this would act on whatever GUID the controller last held.
			this.ViewPolicy.ObjectGUID.Value = this.ObjectGUID.Value;
			return ViewPolicy.LoadViewPolicySetting();
		}
		
		public ResultInfo SaveViewPolicy()
		{
			this.ViewPolicy.ObjectGUID.Value = this.ObjectGUID.Value;
			return ViewPolicy.SaveViewPolicySetting();
		}
		
		public ResultInfo LoadViewRstPolicy()
		{
			this.ViewRstPolicy.ObjectGUID.Value = this.ObjectGUID.Value;
			return ViewRstPolicy.LoadViewPolicySetting();
		}

		public ResultInfo SaveViewRstPolicy()
		{
			this.ViewRstPolicy.ObjectGUID.Value = this.ObjectGUID.Value;
			return ViewRstPolicy.SaveViewPolicySetting();
		}
	}
	///@}
}
