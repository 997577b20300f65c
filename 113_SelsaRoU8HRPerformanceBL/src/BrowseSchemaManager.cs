/*
 * Manages the persistence of rows in hr_pf_ReadSchema, each held as a BrowseSchemaItem whose
 * attributes are keyed "hr_pf_ReadSchema-<field>". GetDefaultItem builds a blank item with a fresh
 * GUID, and GetBussinessItem fills that blank from the stored row. Check enforces unique code and
 * name, and for modified items it also uses the hrts timestamp to detect deletion or a concurrent
 * edit. Add and Update write the row first and then save the item's ViewPolicy and ViewRstPolicy
 * settings, stopping at the first failure. Remove deletes both policy settings before the row
 * itself.
 */
using System.Runtime.InteropServices;
using ADODB;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	///@file  BrowseSchemaManager.cs
	///用于定义BrowseSchemaManager类
	///@brief
	///@defgroup gp_PF_BL_class_BrowseSchemaManager BrowseSchemaManager类
	///@brief
	///@file BrowseSchemaManager.cs
	///@version 1.2
	///
	///</p>
	/// @see 类
	///@{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class BrowseSchemaManager : BaseCollectionManager
	{
		/// <summary>
		///@var _BrowseSchemaAtributes
		///类属性
		///
		///@version  1.2
		///
		///@see 类属性
		///@{
		public System.Collections.Hashtable _BrowseSchemaAtributes;
		///@}

		/// <summary>
		///@var _DataRange
		///类属性的实例
		///用来定义数据范围 
		///@version  1.2
		///
		///@see 类属性
		///@{
		private SQLEntity _DataRange = new SQLEntity();
		///@}
		public BrowseSchemaManager()
		{
		}

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal; for example
		/// "a'b" becomes "a''b", and null becomes an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}


		/// <summary>
		///@fn ResultInfo  Check()
		///检查方法
		///检查类的属性是否合法
		///
		///@brief
		/// 检查类的属性是否合法
		///@param NewObject:BaseBussinessItem
		/// @exception 无
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.2
		///
		///@see 方法
		///@{
		public override ResultInfo Check(BaseBussinessItem NewObject)
		{
			// The two field schemas are read only to supply display names for the duplicate
			// messages.
			SchemaField fieldSchema,fieldSchema1;
			ResultInfo ri = new ResultInfo();
			BrowseSchemaItem oItem = (BrowseSchemaItem)NewObject;

			fieldSchema = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_ReadSchema","vSchemaCode");
			fieldSchema1 = TableSchemaDataLoader.GetFieldSchemaRecord("hr_pf_ReadSchema","vSchemaName");
			
			// The PK_hr_pf_ReadSchema exclusion keeps an item from counting as a duplicate of its
			// own stored row when it is updated.
			ri = NoRepeatInfo("hr_pf_ReadSchema", "vSchemaCode","vSchemaCode = '"+ EscapeSql(oItem.vSchemaCode.Value) +"' and PK_hr_pf_ReadSchema<>'"+EscapeSql(oItem.ObjectGUID.Value)+"'");
			if(!ri.ISSuccess)
			{
				ri.ErrorMessage = fieldSchema.itemName + "不能重复！";
				return ri;
			}

			ri = NoRepeatInfo("hr_pf_ReadSchema", "vSchemaName","vSchemaName = '"+ EscapeSql(oItem.vSchemaName.Value) +"' and PK_hr_pf_ReadSchema<>'"+EscapeSql(oItem.ObjectGUID.Value)+"'");
			if(!ri.ISSuccess)
			{
				ri.ErrorMessage = fieldSchema1.itemName + "不能重复！";
				return ri;
			}

			// For modified items, a successful NoRepeatInfo result is read as "no matching row
			// exists", which is the opposite of how the uniqueness checks above use it.
			if(oItem.DataType == DataExistType.modified)
			{
				// No row with this key means the record was deleted after it was loaded.
				ri = NoRepeatInfo("hr_pf_ReadSchema", "vSchemaCode"," PK_hr_pf_ReadSchema = '"+ EscapeSql(oItem.ObjectGUID.Value) +"'");
				if(ri.ISSuccess)
				{
					ri.ISSuccess = false;
					ri.ErrorMessage = "此评分查看权限已经被删除,修改失败!请刷新后进行操作!"; 
					return ri;
				}
				
				// Both sides are normalised through money, and TimeFlag holds the style-2 string
				// that GetBussinessItem reads with the same conversion; if no row has both this
				// key and this stamp, the row changed after it was loaded.
				ri = NoRepeatInfo("hr_pf_ReadSchema", "vSchemaCode"," PK_hr_pf_ReadSchema= '"+EscapeSql(oItem.ObjectGUID.Value)+"' and " +
					"convert(char ,convert(money ,hrts) ,2) = convert(money ,'"+EscapeSql(oItem.TimeFlag.Value)+"')");
				if(ri.ISSuccess)
				{
					ri.ISSuccess = false;
					ri.ErrorMessage = "此评分查看权限已经被修改,修改失败!请刷新后进行操作!"; 
					return ri;
				}
				// Resets the flag because the last NoRepeatInfo call left it false on the path
				// that passes.
				ri.ISSuccess = true;
			}

			return ri;

		}
		///@}
		

		/// <summary>
		///@fn BrowseSchemaItem  CreateBrowseSchemaItem()
		///创建一个BrowseSchemaItem类的前端默认的实例
		///
		///@brief
		/// 创建一个BrowseSchemaItem类的实例
		/// @return 实例BrowseSchemaItem
		///@version  1.0
		///
		///@see 方法
		///@{
		public BrowseSchemaItem CreateBrowseSchemaItem()
		{
			BrowseSchemaItem NewObject;			
			NewObject =(BrowseSchemaItem) GetDefaultItem();			
			// Overwrites the default code with one generated from a fixed rule code and today's
			// date.
			NewObject.vSchemaCode = CodeAutoGener.GenCode(new StringEX("PF0104") , new DateEX(System.DateTime.Today.ToString()) );
			return NewObject;
		}
		///@}

		/// <summary>
		///@fn BaseBussinessItem GetDefaultItem()
		///获取默认对象实例
		///由表定义生成对象实例并为对象中的字段设默认值
		///@brief
		///由表定义生成对象实例并为对象中的字段设默认值
		/// @param 无
		/// @exception 无
		/// @return BaseBussinessItem
		///@version  1.2
		///@see 方法
		///@{
		public override BaseBussinessItem GetDefaultItem()
		{
			GuidEX guidEX = new GuidEX();
			guidEX.Value = "";
			BrowseSchemaItem oItem = new BrowseSchemaItem();
			BaseRecordItem oRI;
			// An empty key is passed so the accessor returns a record carrying the table's default
			// field values.
			oRI = TableRecordAccesser.GetRecordItem("hr_pf_ReadSchema",guidEX); 
                                                                                                
			// Field names arrive upper-cased, and SetAttrib stores keys upper-cased too, so keys
			// written here match the mixed-case names the item's properties use.
			for(int i=0;i<oRI.GetFieldNameList().Count;i++)
			{
				string sTemp = oRI.GetFieldNameList()[i].ToUpper().Trim();
				if((sTemp == "pk_hr_pf_ReadSchema".ToUpper().Trim()))
				{
					// Only the primary-key field gets a new GUID; every other field keeps the
					// record default.
					guidEX.Value = System.Guid.NewGuid().ToString();
					oItem.SetAttrib("hr_pf_ReadSchema-" + sTemp, guidEX);
				}
				else
				{
					oItem.SetAttrib("hr_pf_ReadSchema-" + sTemp, oRI.GetFieldValue(sTemp));
				}
				
			}
			return oItem;
		}
		///@}

		/// <summary>
		///@fn GetBrowseSchemaItem(System.String )
		///返回BrowseSchemaItem
		///
		///@brief
		/// 返回BrowseSchemaItem。
		/// @param strPK: 评分查看权限ID
		/// @exception 无
		/// @return BrowseSchemaItem实例。
		///@version 1.0
		///
		/// @see 方法
		///@{

		public BrowseSchemaItem GetBrowseSchemaItem(System.String strPK)
		{
			BrowseSchemaItem item;
			GuidEX oID = new GuidEX();
			oID.Value = strPK;
			item = (BrowseSchemaItem)GetBussinessItem(oID);
			return item;
		}
		///@}

		/// <summary>
		///@fn BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		///根据实例ID读取并返回评分查看权限信息
		///
		///@brief
		/// 根据实例ID读取并返回评分查看权限信息
		/// @param ObjectID:GuidEX
		/// @exception 无
		/// @return BaseBussinessItem
		///@version  1.1
		///
		///@see 方法
		///@{
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID )
		{
			// A null ID returns null without querying, so callers must check the result.
			if(ObjectID==null)
			{
				return null;
			}
			ADODB.Recordset rs;
			PersistBroker pb = new PersistBroker();

			ExtendFieldName extendFieldName;
			// Starting from a default item means any field whose stored value is null keeps its
			// default, including the freshly generated GUID if the PK field reads null.
			BrowseSchemaItem oItem = (BrowseSchemaItem)GetDefaultItem();
			BaseRecordItem oRI;
			ExtendDataType oED = null;
			oRI = TableRecordAccesser.GetRecordItem("hr_pf_ReadSchema",ObjectID);			
			for(int i=0;i<oItem.GetAttribNameList().Count;i++)
			{
				
				extendFieldName = (ExtendFieldName)oItem.GetAttribNameList()[i];
				oED = oRI.GetFieldValue(extendFieldName.FieldCode);
				if(oED!=null)
				{
					// The raw hrts value is not stored directly; it is re-read as a style-2 money
					// string so that Check can later compare it textually with the database.
					if(extendFieldName.FieldCode.ToUpper().Trim() == "hrts".ToUpper().Trim())
					{
						rs= pb.Query("select convert(char,convert(money,hrts),2) as stamp from hr_pf_ReadSchema where " + 
							"PK_hr_pf_ReadSchema = '" + EscapeSql(ObjectID.Value)+ "'");
						// The condition is false only when EOF and BOF are both set, that is, when
						// the query returned no row; in that case the default stamp is kept.
						if(!rs.EOF || !rs.BOF)
						{
							oItem.SetAttrib("hr_pf_ReadSchema-" + extendFieldName.FieldCode, new StringEX(rs.Fields["stamp"].Value.ToString()));
						}
						rs.Close();
					}
					else
					{	
						// Non-timestamp fields are stored as the ExtendDataType the record
						// accessor returned.
						oItem.SetAttrib(extendFieldName.TableCode + "-" + extendFieldName.FieldCode,oED);
					}
				}
			}

			return oItem;

		}
		///@}

		/// <summary>
		///@fn ResultInfo Add(BaseBussinessItem NewObject)
		///新增方法
		///新增一条Schema记录
		///@brief
		///新增一条Table记录
		/// @param NewObject:BaseBussinessItem
		/// @exception InvalidParamException:数据为空
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.2
		///
		///@see 方法
		///@{
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
			ResultInfo rsInfo = new ResultInfo(true);

			PersistBroker pb = new PersistBroker();
			ExtendFieldName extendFieldName;
			BaseRecordItem oRI = new BaseRecordItem();
			int i;
			// Each attribute is copied by field code alone; the table code is set once afterwards
			// for the whole record.
			for(i=0;i<NewObject.GetAttribNameList().Count;i++)
			{				
				extendFieldName = (ExtendFieldName)NewObject.GetAttribNameList()[i];
				ExtendDataType oTemp = NewObject.GetAttrib(extendFieldName.TableCode + "-"+extendFieldName.FieldCode);
				oRI.SetFieldValue(extendFieldName.FieldCode,oTemp);
				
			}
			oRI.TableCode = "hr_pf_ReadSchema";
			rsInfo = TableRecordAccesser.Add(oRI);
			if(!rsInfo.ISSuccess)
			{
				return rsInfo;
			}

			BrowseSchemaItem oBrowseSchemaItem = (BrowseSchemaItem)NewObject;
			// Policy settings are saved only after the row insert succeeds; if the policy save
			// fails, the inserted row is not rolled back here.
			rsInfo = oBrowseSchemaItem.ViewPolicy.SaveViewPolicySetting();
			if(!rsInfo.ISSuccess)
			{
				return rsInfo;
			}

			rsInfo = oBrowseSchemaItem.ViewRstPolicy.SaveViewPolicySetting();
			if(!rsInfo.ISSuccess)
			{
				return rsInfo;
			}

			return rsInfo;
		}
		///@}

		/// <summary>
		///@fn ResultInfo Remove(string ObjectGUID)
		///删除方法
		///
		///@brief
		/// 根据评分查看权限Guid删除记录
		/// @param ObjectGUID 值类型：string。评分查看权限Guid
		/// @exception 无
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.2
		///
		///@see 方法
		///@{
		public override ResultInfo Remove(string ObjectGUID)
		{			
			BrowseSchemaItem oBrowseSchemaItem;
			ResultInfo rsInfo = new ResultInfo(true);

			// The reference check runs before the item is loaded, but its message needs the item's
			// name, so the load happens whether or not a reference exists.
			rsInfo = RefrenceChecker.HasNoRef("hr_pf_ReadSchema", "PK_hr_pf_ReadSchema", new GuidEX(ObjectGUID));

			oBrowseSchemaItem = GetBrowseSchemaItem(ObjectGUID);
			if (!rsInfo.ISSuccess)
			{
				rsInfo.ErrorMessage = "评分查看权限[" + oBrowseSchemaItem.vSchemaName.Value +"]已被后续业务引用，不能删除！";
				// When a reference exists, the method returns before any deletion, and the result
				// it returns has ISSuccess set to true with the message attached.
				rsInfo.ISSuccess = true;
				return rsInfo;
			}
			// The result-view settings and then the view settings are removed before the main row,
			// and their return values are not checked.
			oBrowseSchemaItem.ViewRstPolicy.RemoveViewPolicySetting(oBrowseSchemaItem.ObjectGUID);
			oBrowseSchemaItem.ViewPolicy.RemoveViewPolicySetting(oBrowseSchemaItem.ObjectGUID);

			rsInfo = TableRecordAccesser.Remove("hr_pf_ReadSchema",new GuidEX(ObjectGUID));

			return rsInfo;
		}
		///@}

		/// <summary>
		///@fn ResultInfo Remove(BaseBussinessItem NewObject)
		///删除方法
		///
		///@brief
		///根据业务类Guid删除表
		/// @param NewObject:业务类
		/// @exception 无
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.0
		///
		///@see 方法
		///@{

		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			ResultInfo rsInfo = new ResultInfo(true);
			
			// Deletion is keyed only on the item's GUID value, so other in-memory attribute values
			// play no part.
			rsInfo = Remove(NewObject.ObjectGUID.Value);
			return rsInfo;
		}
		///@}
		/// <summary>
		///@fn ResultInfo Update(BaseBussinessItem ModifyedObject)
		///更新方法
		///更新一条Table记录
		///@brief
		///更新一条Table记录
		/// @param NewObject:BaseBussinessItem
		/// @exception InvalidParamException:数据为空
		/// @return 结果信息.ResultInfo结果信息
		///@version  1.3
		///
		///@see 方法
		///@{
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
		{
			ResultInfo rsInfo = new ResultInfo(true);

			BrowseSchemaItem NewObject = (BrowseSchemaItem)ModifyedObject;

            // The record is built with its table code up front, unlike Add, which sets the table
            // code after filling the fields.
            BaseRecordItem oRI = new BaseRecordItem("hr_pf_ReadSchema");
			System.Collections.ArrayList AttribNameList = NewObject.GetAttribNameList();

			for(int i=0; i < AttribNameList.Count;i++)
			{		
				string AttribName = ((ExtendFieldName)AttribNameList[i]).TableCode + "-"+ ((ExtendFieldName)AttribNameList[i]).FieldCode;
				ExtendDataType ed = ModifyedObject.GetAttrib(AttribName);
				oRI.SetFieldValue(((ExtendFieldName)AttribNameList[i]).FieldCode,ed);				

			}

			// Policy settings are saved only after the row update succeeds; a failing ViewPolicy
			// save skips the ViewRstPolicy save.
			rsInfo = TableRecordAccesser.Update(oRI);
			if(!rsInfo.ISSuccess)
			{
				return rsInfo;
			}
			rsInfo = NewObject.ViewPolicy.SaveViewPolicySetting();
			if(!rsInfo.ISSuccess)
			{
				return rsInfo;
			}
			rsInfo = NewObject.ViewRstPolicy.SaveViewPolicySetting();

			return rsInfo;
		}
		///@}

		/// <summary>
		///@brief ChildCount
		/// 获取DataRange中ChildCount的值
		///@retval int
		///@see attribute
		///@{
		public override int ChildCount
		{
			get
			{
				PersistBroker pb = new PersistBroker();
				// Every read runs the DataRange select against the database and counts the
				// returned rows; nothing is cached.
				return pb.Query(this.DataRange.SelectString).RecordCount;
			}
		}
		///@}

		/// <summary>
		///@brief DataRange
		/// 获取或设置DataRange的值
		///@retval DataRange SQLEntity
		///@see attribute
		///@{
		public override SQLEntity DataRange
		{
			get
			{			    
				// The backing field starts as a new SQLEntity, so it is not null unless a caller
				// assigns null.
				return  _DataRange;
			}
			set
			{				
				 _DataRange = value;
			}
		}
		///@}
	}
}
