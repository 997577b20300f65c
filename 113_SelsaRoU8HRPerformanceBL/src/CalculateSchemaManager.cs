/*
 * Maintains calculation-scheme rows in hr_pf_CalSchema: it builds a default item, loads one row by
 * GUID, adds, updates and deletes rows, and runs validity checks. Data moves between a
 * CalculateSchema item and a BaseRecordItem by copying each attribute, with the item keyed as
 * "table-field" and the record keyed by field code. TableRecordAccesser or a PersistBroker query
 * does the database work. Check should run before a save: it rejects duplicate codes and names,
 * and for edits it re-reads the row to catch a deletion or a changed hrts stamp. Most methods
 * report database exceptions as a failed ResultInfo instead of throwing.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.BussinessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.DataAccessLayer.Schema;
using SelsaRo.U8.HR.Common.DataType;
using System.Runtime.InteropServices;
using System.Text;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	/// AutoDual makes COM generate a dual interface for this class, so COM clients can call its
	/// public members either early-bound or through IDispatch.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class CalculateSchemaManager : BaseCollectionManager
	{
		//存储从hr_pf_CalSchema表中取得的记录
		public Hashtable _CalSchemaAtributes;
		//取得记录数的SQL构建实体
		private SQLEntity pDataRange = new SQLEntity();
		
		public CalculateSchemaManager()
		{
			// The attribute table starts empty, so a manager made without a GUID holds no scheme
			// data until a caller fills it.
			_CalSchemaAtributes = new Hashtable();
		}
        public CalculateSchemaManager(GuidEX GUID)
        {
            _CalSchemaAtributes = new Hashtable();   
            // Loads the row for this GUID through the same path callers use. GetBussinessItem
            // returns the loaded item and does not fill _CalSchemaAtributes.
            GetBussinessItem(GUID);
        }

        //把值转换成可放入SQL字符串常量中的文本
        private static string QuoteSql(object value)
        {
            // Doubling each single quote lets the text sit inside a '...' SQL literal, so a'b
            // becomes a''b. A null value becomes an empty string through Convert.ToString.
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 重载该类的Check函数，判断编码和名称是否重
        /// </summary>
        /// <param name="NewObject"></param>
        /// <returns></returns>
        public override ResultInfo Check(BaseBussinessItem NewObject)
        {
            // NoRepeatInfo reports success when no row matches its condition, so each check below
            // fails as soon as a matching row exists.
            ResultInfo rsInfo = new ResultInfo();

            //转换成明细类，便于取明细类得属性
            CalculateSchema schema = (CalculateSchema)NewObject;
            
            //检测编码是否重复
            rsInfo = NoRepeatInfo("hr_pf_CalSchema", "vSchemaCode", "vSchemaCode = '" + QuoteSql(schema.vSchemaCode) +
                                  "' and PK_hr_pf_CalSchema <> '" + QuoteSql(schema.ObjectGUID.Value) + "'");
            // Each check returns right after it fails and replaces the message, so the caller sees
            // only the first problem, in the order code, name, deleted, stamp.
            if (!rsInfo.ISSuccess)
            {
                rsInfo.ErrorMessage = "方案编码不能重复！";
                return rsInfo;
            }

            // The name is checked the same way as the code, as an exact SQL equality, so names
            // that differ only in surrounding spaces are not treated as duplicates here.
            rsInfo = NoRepeatInfo("hr_pf_CalSchema", "vSchemaName", "vSchemaName = '" + QuoteSql(schema.vSchemaName) +
                                  "' and PK_hr_pf_CalSchema <> '" + QuoteSql(schema.ObjectGUID.Value) + "'");
            if (!rsInfo.ISSuccess)
            {
                rsInfo.ErrorMessage = "方案名称不能重复！";
                return rsInfo;
            }

            //如果为状态为EditObject,则先判断编码是否被删除,若没有删除,判断修改是否时间戳不一致
            if (schema.DataType != DataExistType.AddObject)
            {
                // Only edits are re-read against the database. Any DataType other than AddObject
                // or EditObject passes once the code and name checks succeed.
                if (schema.DataType == DataExistType.EditObject)
                {
                    // Here success means no row has this primary key. The row was deleted after
                    // the item was loaded, so the edit is refused.
                    rsInfo = NoRepeatInfo("hr_pf_CalSchema", "vSchemaCode",
                                          " PK_hr_pf_CalSchema = '" + QuoteSql(schema.ObjectGUID.Value) + "'");
                    if (rsInfo.ISSuccess)
                    {
                        rsInfo.ISSuccess = false;
                        rsInfo.ErrorMessage = "此计算方案已经被删除,修改失败!请刷新后进行操作!";
                        return rsInfo;
                    }
                    else
                    {
                        // Compares the stored hrts, written as convert(char, convert(money, hrts),
                        // 2), with the item's TimeFlag. GetBussinessItem produces the same text
                        // form for hrts. If no row matches both key and stamp, another save
                        // changed the row after this copy was read.
                        rsInfo = NoRepeatInfo("hr_pf_CalSchema", "vSchemaCode",
                                              " PK_hr_pf_CalSchema = '" + QuoteSql(schema.ObjectGUID.Value) +
                                              "' and convert(char ,convert(money ,hrts) ,2) = convert(money ,'" + QuoteSql(schema.TimeFlag.Value) + "')");

                        if (rsInfo.ISSuccess)
                        {
                            rsInfo.ISSuccess = false;
                            rsInfo.ErrorMessage = "此计算方案已经被修改,修改失败!请刷新后进行操作!";
                            return rsInfo;
                        }

                        // Both queries found rows, so the row still exists with the expected
                        // stamp. The failure flag left by the last query is reset to success.
                        rsInfo.ISSuccess = true;
                    }
                }
            }

            //根据增删改确定状态，把结果返回
            return rsInfo;
        }

        //为检验是否可重新设置用的
        private ResultInfo NoRepeatInfo(string sTableCode, string sFieldCode, string sWhere)
        {
            // Success starts as true and turns false only when the query returns a row or an
            // exception occurs. Callers read false as "a match exists".
            ResultInfo rsInfo = new ResultInfo();

            string sSelectString = "";
            ADODB.RecordsetClass rsTemp;
            PersistBroker pBroker = new PersistBroker();
            rsInfo.ISSuccess = true;

            #region 根据传进类型和条件生成查询语句
            try
            {
                // An empty condition selects the whole table, so the check fails if the table
                // holds any row at all.
                if (sWhere != "")
                {
                    sSelectString =
                        "select " + sFieldCode + " from " + sTableCode + " where " + sWhere;
                }
                else
                {
                    sSelectString =
                        "select " + sFieldCode + " from " + sTableCode;
                }
                rsTemp = pBroker.Query(sSelectString);
                // Only the row count matters; the selected field is never read.
                if (rsTemp.RecordCount > 0)
                {
                    rsInfo.ISSuccess = false;
                }
                rsTemp.Close();
            }
            #endregion
            #region 异常描述
            catch (Exception e)
            {
                rsInfo.ErrorCode = e.HResult.ToString();
                // This one HResult gets a fixed message asking the user to refresh and retry.
                // Every other exception passes its own message through.
                if (e.HResult == -2147467259)
                {
                    rsInfo.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    rsInfo.ErrorMessage = e.Message;
                }
                rsInfo.ISSuccess = false;
                return rsInfo;
            }
            #endregion

            return rsInfo;
        }

        public SelsaRo.U8.HR.Common.ResultInfo NoRepeatName(BaseBussinessItem Item)
        {
            long j;
            SelsaRo.U8.HR.Common.ResultInfo rsInfo = new ResultInfo();
            SelsaRo.U8.HR.Common.DataAccessLayer.PersistBroker pBroker = new PersistBroker();
            // The name is read from the item's attribute bag under the
            // "hr_pf_CalSchema-vSchemaName" key and trimmed before it is compared.
            string sTemp = Item.GetAttrib("hr_pf_CalSchema-vSchemaName").Value.Trim();
            string sSelectString = "";
            rsInfo.ISSuccess = true;
            // A blank name leaves the query empty, and the method returns success below without
            // touching the database.
            if (sTemp != "")
            {
                // With a GUID, the scheme's own row is left out so it does not clash with itself.
                // Without one, every stored name is compared.
                if (Item.ObjectGUID != null)
                {
                    sSelectString = "select vSchemaName from hr_pf_CalSchema where PK_hr_pf_CalSchema<>'" + QuoteSql(Item.ObjectGUID.ToString()) + "'";
                }
                else
                {
                    sSelectString = "select vSchemaName from hr_pf_CalSchema";
                }
              
            }

            try
            {
                ADODB.RecordsetClass rsTemp;
                if (sSelectString == "")
                {
                    return rsInfo;
                }
                rsTemp = pBroker.Query(sSelectString);
                if (rsTemp.RecordCount > 0)
                {
                    // Positions the cursor on the first row before the loop. The loop then steps
                    // through RecordCount rows with MoveNext.
                    rsTemp.MoveFirst();
                }


                for (j = 0; j < rsTemp.RecordCount; j++)
                {
                    // The comparison is done in C#, exact and case-sensitive, between the trimmed
                    // input and the stored value as read. A stored "A " therefore does not match
                    // input "A".
                    if (sTemp == rsTemp.Fields["vSchemaName"].Value.ToString())
                    {
                        rsInfo.ISSuccess = false;
                        rsInfo.ErrorMessage = "方案名称不能重复！";
                        // The recordset is closed before returning early on a match, just as it is
                        // after a full scan.
                        rsTemp.Close();
                        return rsInfo;
                    }
                    rsTemp.MoveNext();
                }
                rsTemp.Close();
            }
            #region 异常描述
            catch (Exception e)
            {
                rsInfo.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    rsInfo.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    rsInfo.ErrorMessage = e.Message;
                }
                rsInfo.ISSuccess = false;
                return rsInfo;
            }
            #endregion
            return rsInfo;
            
        }

		/// <summary>
		/// 根据客户端传过来的默认值来建立Item
		/// </summary>
		/// <returns></returns>
		public CalculateSchema CreateBussinessItem()
        {
            // GetDefaultItem supplies field defaults and a generated code; only the AddObject
            // state is set here, which tells Check that this is a new item.
            CalculateSchema Schema = (CalculateSchema)this.GetDefaultItem();

            Schema.DataType = DataExistType.AddObject;
            return Schema;
		}

		/// <summary>
		/// 从数据库中得到默认的计算方案对象.
		/// </summary>
		/// <returns></returns>
		public override BaseBussinessItem GetDefaultItem()
		{
            CalculateSchema Schema = new CalculateSchema();
 
			// The base class fills the item's attributes from the default values defined for the
			// hr_pf_CalSchema table.
			base.GetDefaultItemFromSchema("hr_pf_CalSchema",Schema);
			// Replaces any default code with one generated from the fixed key "PF0107" and today's
			// date, so repeated calls on one day depend on CodeAutoGener for distinct codes.
			Schema.vSchemaCode=CodeAutoGener.GenCode(new StringEX("PF0107"),new DateEX((System.DateTime.Today).ToString()));
		    return Schema;
		}

		/// <summary>
		/// 由一个对象ID获得一个完整的计算方案业务数据对象
		/// </summary>
		/// <param name="ObjectID"></param>
		/// <returns></returns>
		public override BaseBussinessItem GetBussinessItem(GuidEX ObjectID)
		{ 
			ADODB.Recordset rsTemp;

			PersistBroker pBroker = new PersistBroker();

				object temp = new Object();

				ExtendFieldName tempFN;

				CalculateSchema tempItem = new CalculateSchema();

			#region 如果ObjectID为空的话则返回空

				// A null reference returns null. A GuidEX whose IsNull is true skips loading below
				// and comes back as an empty item marked Exist.
				if (ObjectID == null)
				{
					return null;
				}
			#endregion
				SchemaTable tempHeader = TableSchemaDataLoader.GetTableSchemaRecord("hr_pf_CalSchema");

			#region 根据ObjectID 生成一个Row 并取得对象实例需要的属性
				try
				{
					if (!ObjectID.IsNull)
					{
						// 取得细表对应的细表记录实例对象
						BaseRecordItem dRow = TableRecordAccesser.GetRecordItem("hr_pf_CalSchema",ObjectID);
					
						if (dRow != null)
						{
							// Walks the item's declared attribute list and copies each field the
							// record holds. A field the record does not return is left at the
							// item's default.
							for (int i = 0; i < tempItem.GetAttribNameList().Count; i++)
							{
                                tempFN = (ExtendFieldName)tempItem.GetAttribNameList()[i];

                                ExtendDataType record = dRow.GetFieldValue(tempFN.FieldCode);


                                // hrts is not copied as stored. It is read again as text in the
                                // same convert(char, convert(money, hrts), 2) form that Check
                                // compares against TimeFlag.
                                if (tempFN.FieldCode == "hrts")
                                {
                                    if (record != null)
                                    {
                                        StringBuilder strTempString = new StringBuilder("select convert(char,convert(money,hrts),2) as stamp from hr_pf_CalSchema where PK_hr_pf_CalSchema = '");

                                        strTempString.Append(QuoteSql(ObjectID.Value));
                                        strTempString.Append("'");
                                        rsTemp = pBroker.Query(strTempString.ToString());
                                        // A non-empty recordset is not at both BOF and EOF. Only
                                        // then is the stamp text trimmed and written into the
                                        // record value before it is stored on the item.
                                        if (rsTemp.EOF == false || rsTemp.BOF == false)
                                        {
                                            temp = rsTemp.Collect["stamp"];

                                            record.Value = temp.ToString().Trim();
                                            tempItem.SetAttrib(tempFN.TableCode + "-" + tempFN.FieldCode, record);
                                        }
                                        rsTemp.Close();
                                    }
                                }
                                else
                                {
                                    if (record != null)
                                    {

                                        tempItem.SetAttrib(tempFN.TableCode + "-" + tempFN.FieldCode, record);
                                    }
                                }
							}	
						}
						else
						{
							// No row for the GUID yields null rather than an empty item, so
							// callers must check for null.
							tempItem = null;
							return tempItem;
						}
					}
				}
				catch (Exception)
				{
					// Any failure while loading also returns null. The caller cannot tell a
					// missing row from a database error.
					tempItem = null;
					return tempItem;
				}
			#endregion


				// The Exist state is set only after a successful load, which separates loaded
				// items from those made by CreateBussinessItem.
				tempItem.DataType = DataExistType.Exist;
				return tempItem;
		}

		/// <summary>
		/// 添加对象方法
		/// </summary>
		/// <param name="NewObject"></param>
		/// <returns></returns>
		public override ResultInfo Add(BaseBussinessItem NewObject)
		{
            ExtendFieldName FN;
            ResultInfo rsInfo = new ResultInfo();
            rsInfo.ISSuccess = true;
            //新生成一个数据库操作类
            PersistBroker pBroker = new PersistBroker();

			#region 增加getattrib属性的数据记录
		
		    
			try
            {
                BaseRecordItem record = new BaseRecordItem();

                // Each attribute of the item is copied into a flat record keyed only by field
                // code. Attributes that share a field code under different table codes would
                // overwrite each other.
                for (int i = 0; i < NewObject.GetAttribNameList().Count; i++)
                {
                    FN = (ExtendFieldName)NewObject.GetAttribNameList()[i];

                    ExtendDataType temp = NewObject.GetAttrib(FN.TableCode + "-" + FN.FieldCode);

                    record.SetFieldValue(FN.FieldCode, temp);
                }
                // The table is set after the fields are copied and before the insert, because
                // TableRecordAccesser.Add needs to know which table to target.
                record.TableCode = "hr_pf_CalSchema";

                rsInfo = TableRecordAccesser.Add(record);
                

            }
            #region 异常描述
            catch (Exception e)
            {
                rsInfo.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    rsInfo.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    rsInfo.ErrorMessage = e.Message;
                }
                rsInfo.ISSuccess = false;
                return rsInfo;
            }
            #endregion
            #endregion

            return rsInfo;
		}

		/// <summary>
		/// 删除字表对象
		/// </summary>
		/// <param name="ObjectGUID"></param>
		/// <returns></returns>
		public override ResultInfo Remove(string ObjectGUID)
		{
            // An empty batch leaves rsInfo successful, and execution goes straight on to the
            // main-table delete.
            string sTemp = "";
            ResultInfo rsInfo = new ResultInfo();
            rsInfo.ISSuccess = true;

            try
            {
                //新生成一个数据库操作类
                PersistBroker pBroker = new PersistBroker();

                //先删除相关子表
                sTemp = GenerateDelSubClass(ObjectGUID.Trim().Trim(new char[] { '{' }).Trim(new char[] { '}' }));
                if (sTemp != "")
                {
                    // The batch removes the scheme's rows in hr_pf_CalSchemaItems first, then the
                    // scheme row itself.
                    rsInfo = pBroker.ExecNoData(sTemp);
                }
                // If the child delete fails, the method returns at once and the main-table delete
                // is not attempted.
                if (!rsInfo.ISSuccess)
                {
                    return rsInfo;
                }
                else
                {
                    //再删除主表
                    rsInfo = pBroker.ExecNoData("delete hr_pf_CalSchema where PK_hr_pf_CalSchema = '" + QuoteSql(ObjectGUID.Trim().Trim(new char[] { '{' }).Trim(new char[] { '}' })) + "'");
                    return rsInfo;
                }

            }
            #region 异常描述
            catch (Exception e)
            {
                rsInfo.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    rsInfo.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    rsInfo.ErrorMessage = e.Message;
                }
                rsInfo.ISSuccess = false;
                return rsInfo;
            }
            #endregion
        }

		private string GenerateDelSubClass(string sTempGuid)
		{
			string sResult = "";
			if (sTempGuid.Trim() != "")
			{
                // Builds two statements separated by a semicolon, child rows first, so the scheme
                // row is deleted after its items. A blank GUID produces an empty string.
                sResult = "delete from hr_pf_CalSchemaItems where fk_pk_hr_pf_CalSchema= '" + QuoteSql(sTempGuid) + "';";

				sResult += "delete from hr_pf_CalSchema where pk_hr_pf_CalSchema = '" + QuoteSql(sTempGuid) + "'";
				
			}
			return sResult;
		}

		/// <summary>
		/// This overload builds a fresh ResultInfo and returns it without reading the item or
		/// touching the database.
		/// </summary>
		public override ResultInfo Remove(BaseBussinessItem NewObject)
		{
			return new ResultInfo();
		}

		/// <summary>
		/// 修改方法.
		/// </summary>
		/// <param name="ModifyedObject"></param>
		/// <returns></returns>
		public override ResultInfo Update(BaseBussinessItem ModifyedObject)
        {
            ExtendFieldName FN;
            ResultInfo rsInfo = new ResultInfo();
            rsInfo.ISSuccess = true;
            PersistBroker pBroker = new PersistBroker();


            CalculateSchemaManager bmTemp = new CalculateSchemaManager();

            try
            {
                // The current stored row is loaded first, so only fields present on the item are
                // overwritten and any other columns keep their stored values.
                BaseRecordItem record = TableRecordAccesser.GetRecordItem("hr_pf_CalSchema", ModifyedObject.ObjectGUID);
                // When no row has this GUID, nothing is written and the initial success result is
                // returned.
                if (record != null)
                {
                    for (int i = 0; i < ModifyedObject.GetAttribNameList().Count; i++)
                    {
                        FN = (ExtendFieldName)ModifyedObject.GetAttribNameList()[i];

                        ExtendDataType temp = ModifyedObject.GetAttrib(FN.TableCode + "-" + FN.FieldCode);

                        record.SetFieldValue(FN.FieldCode, temp);
                    }

                    // Check should run first; this call writes the record without checking the
                    // hrts stamp itself.
                    rsInfo = TableRecordAccesser.Update(record);

                }

            }
            #region 异常描述
            catch (Exception e)
            {
                rsInfo.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    rsInfo.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    rsInfo.ErrorMessage = e.Message;
                }
                rsInfo.ISSuccess = false;
                return rsInfo;
            }
            #endregion

            return rsInfo;
		}
		
		


		/// <summary>
		/// 检测是否以被应用
		/// </summary>
		/// <param name="ObjectGuid"></param>
		/// <returns></returns>
		public ResultInfo CheckRefInfo(string ObjectGuid)
        {
            ResultInfo rsInfo = new ResultInfo();

            string sSelectString = "";
            ADODB.RecordsetClass rsTemp;
            PersistBroker pBroker = new PersistBroker();
            rsInfo.ISSuccess = true;



            #region 根据传进类型和条件生成查询语句
            try
            {
                // Looks for performance tables in hr_pf_pftable that point to this scheme. Any
                // such row, even one whose plan is missing from the left join, makes the count
                // positive and blocks edits and deletes.
                sSelectString = String.Format("select distinct b.vPlanCode  from hr_pf_pftable a left join hr_pf_plan b on a.fk_pk_hr_pf_plan=b.pk_hr_pf_plan where a.fk_pk_hr_pf_calschema='{0}'", QuoteSql(ObjectGuid.Trim().Trim(new char[]{'{'}).Trim(new char[]{'}'})));

                rsTemp = pBroker.Query(sSelectString);
                if (rsTemp.RecordCount > 0)
                {
                    // A positive count sets the failure and its message together; with no
                    // referencing rows the result stays successful with no message.
                    rsInfo.ISSuccess = false;
                    rsInfo.ErrorMessage = "该计算方案已经被绩效计划应用,不能进行修改或删除操作!";
                }
                rsTemp.Close();
            }
            #endregion
            #region 异常描述
            catch (Exception e)
            {
                rsInfo.ErrorCode = e.HResult.ToString();
                if (e.HResult == -2147467259)
                {
                    rsInfo.ErrorMessage = "可能有很多用户在同时操作引起操作失败!请刷新后重新操作!";
                }
                else
                {
                    rsInfo.ErrorMessage = e.Message;
                }
                rsInfo.ISSuccess = false;
                return rsInfo;
            }
            #endregion
            return rsInfo;
		}

		/// <summary>
		/// 符合范围条件的记录数量返回接口用于分页
		/// </summary>
		public override int ChildCount
		{
			get
			{
				PersistBroker pBroker = new PersistBroker();
				
				// Runs whatever SelectString the current DataRange holds, so the count follows the
				// range a caller assigned. The default is a fresh SQLEntity.
				ADODB.Recordset rsTemp = pBroker.Query(this.DataRange.SelectString);

				return rsTemp.RecordCount;
			}
		}

		/// <summary>
		/// 返回及直接设置DataRange,用于分页
		/// </summary>
		public override SQLEntity DataRange
		{
			get
			{
				// pDataRange starts as a new SQLEntity, so the getter never returns null unless a
				// caller assigns null.
				return pDataRange;
			}
			set
			{
				pDataRange = value;
			}
		}
	}
}
