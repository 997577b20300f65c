/*
 * Holds one row of hr_pf_CalSchemaItems as a business item whose typed properties keep their
 * values in a per-instance Hashtable keyed by "table-column" strings. Keys are upper-cased and
 * trimmed on every get and set, so spellings that differ only in case or outer spaces reach the
 * same entry. GetAttrib and SetAttrib route every property through GetUniqueInstance and
 * SetUniqueInstance, and GetAttribNameList builds the table's field list from the loaded schema
 * once and then caches it. Check validates the three count fields before saving, and the copy
 * constructor seeds empty values before copying from a source item.
 */
using System;
using System.Collections;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using System.Data.SqlClient;
using System.Collections.Generic;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using SelsaRo.U8.HR.Performance.TableSchema;
[assembly: AssemblyDotNetSchemaXMLVersion("{87C70820-B5D8-4bb1-9AFF-20BE55E4C9B9}")]
namespace SelsaRo.U8.HR.Performance.BL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public  class CalculateSchemaItem : BaseBussinessItem
    {
		#region 自动生成主键;
			/// <summary>
			/// Primary key of the row; like every property below, it returns null when its key has
			/// never been set, because GetAttrib yields null for a missing key.
			/// </summary>
			public override GuidEX ObjectGUID
			{
				get
				{
					return (GuidEX)GetAttrib("hr_pf_CalSchemaItems-PK_hr_pf_CalSchemaItems");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-PK_hr_pf_CalSchemaItems", value);
				}
			}
        #endregion
        
        #region 自动生成字段;
			/// <summary>
			/// Links this item to its parent calculation schema row through the foreign-key column.
			/// </summary>
			public StringEX CalSchemaGUID
			{
				get
				{
					return (StringEX)GetAttrib("hr_pf_CalSchemaItems-FK_PK_hr_pf_CalSchema");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-FK_PK_hr_pf_CalSchema", value);
				}
			}
						
			public StringEX vItemName
			{
				get
				{
					return (StringEX)GetAttrib("hr_pf_CalSchemaItems-vItemName");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-vItemName", value);
				}
			}
						
			public StringEX vCondition
			{
				get
				{
					return (StringEX)GetAttrib("hr_pf_CalSchemaItems-vCondition");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-vCondition", value);
				}
			}
						
			public LongEx iCompareItemNum
			{
				get
				{
					return (LongEx)GetAttrib("hr_pf_CalSchemaItems-iCompareItemNum");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-iCompareItemNum", value);
				}
			}
						
			public LongEx iCancelMostPointNum
			{
				get
				{
					return (LongEx)GetAttrib("hr_pf_CalSchemaItems-iCancelMostPointNum");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-iCancelMostPointNum", value);
				}
			}
						
			public LongEx iCancelLowestPointNum
			{
				get
				{
					return (LongEx)GetAttrib("hr_pf_CalSchemaItems-iCancelLowestPointNum");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-iCancelLowestPointNum", value);
				}
			}
						
			public BoolEx bLastFlag
			{
				get
				{
					return (BoolEx)GetAttrib("hr_pf_CalSchemaItems-blastflag");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-blastflag", value);
				}
			}
						
			public LongEx iRecordID
			{
				get
				{
					return (LongEx)GetAttrib("hr_pf_CalSchemaItems-iRecordID");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-iRecordID", value);
				}
			}
						
			/// <summary>
			/// Row timestamp, stored under the "hrts" column key.
			/// </summary>
			public override StringEX TimeFlag
			{
				get
				{
					return (StringEX)GetAttrib("hr_pf_CalSchemaItems-hrts");
				}
				set
				{
					SetAttrib("hr_pf_CalSchemaItems-hrts", value);
				}
			}
        #endregion
			#region  动态数据状态
			/// <summary>
			/// Plain field outside the attribute table, so it is not reached by GetAttrib or
			/// SetAttrib and is not listed by GetAttribNameList.
			/// </summary>
			private DataExistType m_DataState;
			public DataExistType DataState
			{
				get { return m_DataState; }
				set { m_DataState = value; }
			}
			#endregion

        #region CalculateSchemaItem构造函数
            /// <summary>
            /// Leaves the attribute table empty, so every attribute property returns null until it
            /// is set.
            /// </summary>
            public CalculateSchemaItem()
            {
            }
            /// <summary>
            /// Copy constructor; any exception raised while copying is caught and discarded,
            /// leaving the new item filled only up to the failing step.
            /// </summary>
            public CalculateSchemaItem(CalculateSchemaItem objItem)
            {
                try
                {
                    #region 系统固有属性;
                        this.DataState = objItem.DataState;
                        base.DataType= objItem.DataType;
                        this.m_DataState= objItem.m_DataState;

                    // Seeds each column with an empty value so the Value assignments below have an
                    // instance to write into; "Fk_" here reaches the same key as the "FK_" used by
                    // CalSchemaGUID because keys are upper-cased.
                    SetAttrib("hr_pf_CalSchemaItems-PK_hr_pf_CalSchemaItems", new GuidEX());
                    this.SetAttrib("hr_pf_CalSchemaItems-Fk_PK_hr_pf_CalSchema",new StringEX());
					this.SetAttrib("hr_pf_CalSchemaItems-vItemName",new StringEX());
					this.SetAttrib("hr_pf_CalSchemaItems-vCondition",new StringEX());
					this.SetAttrib("hr_pf_CalSchemaItems-iCompareItemNum",new LongEx());
					this.SetAttrib("hr_pf_CalSchemaItems-iCancelMostPointNum",new LongEx());
					this.SetAttrib("hr_pf_CalSchemaItems-iCancelLowestPointNum",new LongEx());
					this.SetAttrib("hr_pf_CalSchemaItems-iRecordID",new LongEx());
					this.SetAttrib("hr_pf_CalSchemaItems-blastflag",new BoolEx());


                    // Fields the source never set are null there and are skipped, so they keep the
                    // empty seeded value.
                    if (objItem.ObjectGUID != null) 
					{
						this.ObjectGUID.Value=objItem.ObjectGUID.Value;
					}
          
					if (objItem.CalSchemaGUID != null) 
					{
						this.CalSchemaGUID.Value=objItem.CalSchemaGUID.Value;
					}
                    
					// Unlike the key fields above, which copy Value into the seeded instance,
					// these lines store the source's own object under the key.
					if (objItem.vItemName != null) 
					{
						this.vItemName=objItem.vItemName;
					}
                    
					if (objItem.vCondition != null) 
					{
						this.vCondition=objItem.vCondition;
					}
                    
					if (objItem.iCompareItemNum != null) 
					{
						this.iCompareItemNum=objItem.iCompareItemNum;
					}
                    
					if (objItem.iCancelMostPointNum != null) 
					{
						this.iCancelMostPointNum=objItem.iCancelMostPointNum;
					}
                    
					if (objItem.iCancelLowestPointNum != null) 
					{
						this.iCancelLowestPointNum=objItem.iCancelLowestPointNum;
					}
                     
					if (objItem.bLastFlag != null) 
					{
						this.bLastFlag=objItem.bLastFlag;
					}
					
					if (objItem.iRecordID != null) 
					{
						this.iRecordID=objItem.iRecordID;
					}
                    
					if (objItem.TimeFlag != null) 
					{
						this.TimeFlag.Value= objItem.TimeFlag.Value;
					}
                    #endregion;

                }
                catch (Exception)
                {
                }
            }

        #endregion

            #region 缓存获取相关方法
            /// <summary>
            /// Cached field-name list, null until GetAttribNameList first runs; GetArrayList
            /// returns it as is.
            /// </summary>
            ArrayList m_pArrayList;
            PersistBroker pPersistBroker;

            /// <summary>
            /// 返回对象对应的扩展字段名列表
            /// </summary>
            /// <returns></returns>
            public ArrayList GetArrayList()
            {
                return m_pArrayList;
            }

            /// <summary>
            /// Backing store for all attribute values, keyed by the normalized column name.
            /// </summary>
            private Hashtable uniqueInstanceList = new Hashtable();
            /// <summary>
            /// 返回对象对应的对象列表，添加这个属性是为了兼容原来他人写的代码。
            /// </summary>
            /// <returns></returns>
            public Hashtable GetUniqueInstanceList()
            {
                return uniqueInstanceList;
            }

            /// <summary>
            /// 获取单一数据类型
            /// </summary>
            public object GetUniqueInstance(string SigletonObjKey)
            {
                // Normalizes the key the same way SetUniqueInstance does; a missing key gives null
                // rather than an exception.
                if (uniqueInstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                {
                    return uniqueInstanceList[SigletonObjKey.ToUpper().Trim()];
                }
                else
                {
                    return null;
                }
            }
            /// <summary>
            /// 添加单一数据类型
            /// </summary>
            public void SetUniqueInstance(string SigletonObjKey, object Instance)
            {
                // Removing an existing entry before Add lets a second set replace the value, since
                // Hashtable.Add throws on a duplicate key.
                if (uniqueInstanceList == null)
                {
                    uniqueInstanceList = new Hashtable();
                }
                if (uniqueInstanceList.ContainsKey(SigletonObjKey.ToUpper().Trim()))
                {
                    uniqueInstanceList.Remove(SigletonObjKey.ToUpper().Trim());
                }
                uniqueInstanceList.Add(SigletonObjKey.ToUpper().Trim(), Instance);
            }

            #endregion
            #region 数据操作函数BaseBussinessItem的实现
            /// <summary>
            /// The cast turns a stored value into the common base type; a value of an unrelated
            /// type would throw InvalidCastException here.
            /// </summary>
            public override ExtendDataType GetAttrib(string AttribName)
            {
                return (ExtendDataType)GetUniqueInstance(AttribName);
            }

			/// <summary>
			/// Always returns null, whatever was stored.
			/// </summary>
			public override BoolEx SetAttrib(string AttribName, object Value)
			{
				SetUniqueInstance(AttribName, Value);
				return null;
			}

            public override ArrayList GetAttribNameList()
            {
                // After the first call the list is reused, even if it came back empty because no
                // schema was found.
                if (m_pArrayList != null)
                {
                    return m_pArrayList;
                }
                m_pArrayList = new ArrayList();
                ExtendFieldName m_FieldName;

                //通过动态表数据拼装
                SchemaTable schema = null;
                // Loads the column definitions for this table; each non-null field becomes one
                // ExtendFieldName carrying the table code and the field's item code.
                schema = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_CalSchemaItems");

                if (schema != null)
                {
                    SchemaField field;
                    ArrayList returnArray = schema.GetFieldSchemas();
                    if (returnArray != null)
                    {
                        for (int i = 0; i < returnArray.Count; i++)
                        {
                            field = (SchemaField)returnArray[i];
                            if (field != null)
                            {
                                m_FieldName = new ExtendFieldName("", "");
                                m_FieldName.TableCode = schema.TableCode;
                                m_FieldName.FieldCode = field.itemCode;
                                m_pArrayList.Add(m_FieldName);
                            }
                        }
                    }
                }
                return m_pArrayList;
            }
            #endregion
        #region  检查 

            /// <summary>
            /// 保存之前检查必填项及取值范围
            /// </summary>
            /// <returns></returns>
            public override ResultInfo Check()
            {
                // Starts as success and returns at the first failed rule, so only one error
                // message is reported at a time.
                ResultInfo objReturn = new ResultInfo();
                objReturn.ISSuccess = true;

				// The empty checks come before any long.Parse so a blank field yields a message
				// instead of a FormatException; non-numeric text still throws at the parse below.
				if(this.iCompareItemNum.IsNull||this.iCompareItemNum.Value=="")
				{
					objReturn.ISSuccess=false;
                    objReturn.ErrorMessage = "比较项不能为空!";
                    return objReturn;
				}

				if(this.iCancelMostPointNum.IsNull||this.iCancelMostPointNum.Value=="")
				{
					objReturn.ISSuccess=false;
                    objReturn.ErrorMessage = "去掉最高分不能为空!";
                    return objReturn;
				}
				if(this.iCancelLowestPointNum.IsNull||this.iCancelLowestPointNum.Value=="")
				{
					objReturn.ISSuccess=false;
                    objReturn.ErrorMessage = "去掉最低分不能为空!";
                    return objReturn;
				}

				// Dropped highest and lowest counts may be zero but not negative.
				if(long.Parse(this.iCancelMostPointNum.Value)<0)
				{
					objReturn.ISSuccess=false;
                    objReturn.ErrorMessage = "去掉最高分不能为负值!";
                    return objReturn;
				}
				if(long.Parse(this.iCancelLowestPointNum.Value)<0)
				{
					objReturn.ISSuccess=false;
                    objReturn.ErrorMessage = "去掉最低分不能为负值!";
                    return objReturn;
				}
			
				// Enough items must remain after dropping: with 5 compared, 2 highest and 2 lowest
				// dropped, 5 <= 4 is false and the check passes, while 4 compared gives 4 <= 4 and
				// fails.
				if(long.Parse(this.iCompareItemNum.Value) <= long.Parse(this.iCancelMostPointNum.Value)+long.Parse(this.iCancelLowestPointNum.Value))
				{
					objReturn.ISSuccess=false;
                    objReturn.ErrorMessage = "比较项个数必须大于去掉最高分和去掉最低分个数之和!";
                    return objReturn;
				}
                return objReturn;
            }

            /// <summary>
            /// 保存之前检查。(单项checkCell)
            /// 主要是针对单项而言
            /// </summary>
            /// <returns></returns>
            public override ResultInfo CheckCell(string CellName, object CellValue)
            {
                // Per-cell validation is not performed for this item; callers receive null instead
                // of a ResultInfo.
                return null;
            }

        #endregion
    }

}
