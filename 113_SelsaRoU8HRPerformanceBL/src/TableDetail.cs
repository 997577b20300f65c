/*
 * Declares an empty TableDetail class and TableDetailItem, a record entity for one
 * hr_pf_TableDetail row built on BaseBussinessItem. Each typed property reads and writes a value
 * in a private Hashtable under a key of the form table-column, upper-cased and trimmed, so the
 * key's case does not matter. GetAttribNameList builds the column list once from the table's
 * loaded schema and caches it. Check and CheckCell report success for any data. ClassInterface
 * exposes the item to COM through a generated dual interface.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;



namespace SelsaRo.U8.HR.Performance.BL
{


	/// <summary>
	/// 类 TableDetail.cs 的摘要说明。
	/// </summary>
	public class TableDetail
	{
		

		#region 构造函数
		public TableDetail()
		{
			
		}

		#endregion 构造函数
	}

	#region 单条记录的实体类
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class TableDetailItem:BaseBussinessItem
	{
		/// <summary>
		/// 校验数据的合法性
		/// </summary>
		/// <returns></returns>
		public override ResultInfo Check()
		{
			ResultInfo rtn=new ResultInfo();
			rtn.ISSuccess=true;
			return rtn;
		}

		public bool IsGoFlow = true;

		#region 表结构属性

		public StringEX TableID 
		{
			// A column that was never set gives GetUniqueInstance null.
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-fk_pk_hr_pf_pftable");}
			// SetAttrib stores the value object itself and replaces any earlier value under the
			// same normalised key.
			set{SetAttrib("hr_pf_TableDetail-fk_pk_hr_pf_pftable",value);}
		}

		public StringEX RPersonChecked 
		{
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-rPersonChecked");}
			set{SetAttrib("hr_pf_TableDetail-rPersonChecked",value);}
		}

		public StringEX CDepCode 
		{
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-cDepCode");}
			set{SetAttrib("hr_pf_TableDetail-cDepCode",value);}
		}

		public StringEX RCheckRelation 
		{
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-rCheckRelation");}
			set{SetAttrib("hr_pf_TableDetail-rCheckRelation",value);}
		}

		/// <summary>
		/// Each getter casts to its own type, DoubleEx here, so a value stored under a key must be
		/// of that getter's type.
		/// </summary>
		public DoubleEx NCheckRelationPower 
		{
			get{return (DoubleEx)GetAttrib("hr_pf_TableDetail-nCheckRelationPower");}
			set{SetAttrib("hr_pf_TableDetail-nCheckRelationPower",value);}
		}

		public StringEX RCheckPerson 
		{
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-rCheckPerson");}
			set{SetAttrib("hr_pf_TableDetail-rCheckPerson",value);}
		}

		public DoubleEx NCheckPersonPower 
		{
			get{return (DoubleEx)GetAttrib("hr_pf_TableDetail-nCheckPersonPower");}
			set{SetAttrib("hr_pf_TableDetail-nCheckPersonPower",value);}
		}

		public StringEX GradeMode 
		{
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-fk_pk_hr_pf_GradeMode");}
			set{SetAttrib("hr_pf_TableDetail-fk_pk_hr_pf_GradeMode",value);}
		}

		public StringEX Indexes 
		{
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-fk_pk_hr_pf_Indexes");}
			set{SetAttrib("hr_pf_TableDetail-fk_pk_hr_pf_Indexes",value);}
		}

		public LongEx IRecordID 
		{
			get{return (LongEx)GetAttrib("hr_pf_TableDetail-iRecordID");}
			set{SetAttrib("hr_pf_TableDetail-iRecordID",value);}
		}

		public BoolEx Blastflag 
		{
			get{return (BoolEx)GetAttrib("hr_pf_TableDetail-blastflag");}
			set{SetAttrib("hr_pf_TableDetail-blastflag",value);}
		}

		public override StringEX TimeFlag
		{
			// TimeFlag overrides the base member and maps to the hrts column.
			get{return (StringEX)GetAttrib("hr_pf_TableDetail-hrts");}
			set{SetAttrib("hr_pf_TableDetail-hrts",value);}
		}
		#endregion 表结构属性

		#region 公用接口
		/// <summary>
		/// This caches GetAttribNameList and stays null until its first call, so GetArrayList
		/// returns null before then.
		/// </summary>
		private ArrayList m_pArrayList;
        /// <summary>
        /// 检测单元格数据
        /// </summary>
        /// <param name="CellName"></param>
        /// <param name="CellValue"></param>
        /// <returns></returns>
		public override ResultInfo CheckCell(string CellName, object CellValue)
		{
			ResultInfo rtn=new ResultInfo();
			rtn.ISSuccess=true;
			return rtn;
		}
        /// <summary>
        /// 获取属性
        /// </summary>
        /// <param name="AttribName"></param>
        /// <returns></returns>
		public override SelsaRo.U8.HR.Common.DataType.ExtendDataType GetAttrib(string AttribName)
		{
			return (ExtendDataType)(GetUniqueInstance(AttribName));
			
		}
		public override ArrayList GetAttribNameList()
		{
			// Once built, the list is returned on every later call, even if it came out empty
			// because no schema record or field list was found.
			if(m_pArrayList != null)
			{
				return m_pArrayList;
			}

			m_pArrayList = new ArrayList();
			ExtendFieldName FieldInfo;

			SchemaTable pSchemaRecord = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_TableDetail");
			if(pSchemaRecord!=null)
			{
				SchemaField pSchemaField;
				ArrayList pArrayList=pSchemaRecord.GetFieldSchemas();
				if(pArrayList!=null)
				{
					for(int i=0;i<pArrayList.Count;i++)
					{
						pSchemaField = (SchemaField)pArrayList[i];
						if(pSchemaField!=null)
						{
							// Each entry pairs the schema's table code with a field's itemCode;
							// null entries in the schema list are skipped.
							FieldInfo = new ExtendFieldName("","");
							FieldInfo.TableCode = pSchemaRecord.TableCode;
							FieldInfo.FieldCode = pSchemaField.itemCode;
							m_pArrayList.Add(FieldInfo);
						}
					}
				}
			}
			return m_pArrayList;
		}
        /// <summary>
        /// 设置属性
        /// </summary>
        /// <param name="AttribName"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
		public override BoolEx SetAttrib(string AttribName, object Value)
		{
			SetUniqueInstance(AttribName, Value);
			// This always returns null rather than a BoolEx, so callers cannot read success from
			// the return value.
			return null;
		}

		#endregion 公用接口
		#region 数据
		public ArrayList GetArrayList()
		{
			return m_pArrayList;
		}

		private System.Collections.Hashtable InstanceList = new System.Collections.Hashtable();
		public System.Collections.Hashtable GetInstanceList()
		{
			return InstanceList;
		}

		public object GetUniqueInstance(string SigletonObjKey)
		{
			if (InstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
			{
				return InstanceList[SigletonObjKey.ToUpper().Trim()];
			}		
			return null;
		}

		public void SetUniqueInstance(string SigletonObjKey ,object Instance)
		{
			if (InstanceList == null)
			{
				InstanceList = new System.Collections.Hashtable();
			}
			// Removing before Add keeps the key unique, since Hashtable.Add throws on a duplicate
			// key, so the last write wins.
			if (InstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
			{
				InstanceList.Remove(SigletonObjKey.ToUpper().Trim());
			}
			InstanceList.Add(SigletonObjKey.ToUpper().Trim(), Instance);		
		}

		private SelsaRo.U8.HR.Common.DataAccessLayer.PersistBroker pPersistBroker;
		
		private SelsaRo.U8.HR.Common.DataExistType m_DataState;

		#endregion 数据
	}
	#endregion 单条记录的实体类
}
