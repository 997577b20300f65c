/*
 * Serves as the facade over regulate bills. Most methods delegate to one RegulatebillRules object
 * that is created on first use and kept for the life of the facade, while a few build their own
 * access, rules or facade objects for a single call. Caller strings and XML are parsed into bill
 * collections or XmlDocuments and passed to the rules layer, and the results are serialized back
 * to XML or plain strings. Failures are mostly reported in the return value, often as "Err:" plus
 * the message. Batch methods handle bills one by one and collect one line per failed bill.
 */
using System;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Collections;
using System.Xml;
using System.IO;
using SELSARO.U8.Budget.Rules.Calc;


namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 调整单的业务逻辑Facade
	/// </summary>
	public class RegulatebillFacade : FacadeBase
	{
		#region 构造函数
		public RegulatebillFacade(LoginData objLogin):base(objLogin)
		{
		}
		#endregion
		#region 取规则类
		
		/// <summary>
		/// Cached rules object returned by GetRules. Every method of this facade shares it, so
		/// settings applied to it, such as AuthControlType or subscriptions to
		/// RegulateCollectionQueryEvent, stay in place for later calls on the same facade.
		/// </summary>
		private RegulatebillRules mRules = null;
		
		private RegulatebillRules GetRules()
		{
			if(mRules == null)
			{
				mRules = new RegulatebillRules(GetLoginData(),null);
			}
			return mRules;
		}
		#endregion
		
		public bool Contains(string billcode)
		{
			return GetRules().Contains(billcode);
		}
		public Regulatebill GetRegulatebill(string billcode)
		{
			// The raw bill from the rules layer is passed through ReBuild before it is returned,
			// unlike GetRegulatebillXml, which serializes the bill as loaded.
			Regulatebill objRegulatebill = GetRules().GetRegulatebill(billcode);
            return GetRules().ReBuild(objRegulatebill);
		}
		public string GetRegulatebillXml(string billcode)
		{
			// A single bill is wrapped in a new collection only so that the collection's GetXml
			// can serialize it.
			RegulatebillCollection objRegulatebillCollection = new RegulatebillCollection();
			objRegulatebillCollection.Add(GetRules().GetRegulatebill(billcode));
			return objRegulatebillCollection.GetXml();
		}
        public RegulatebillCollection GetRegulatebillCollection()
		{
            RegulatebillCollection objRegulatebillCollection = GetRules().GetRegulatebillCollection();
            return GetRules().ReBuild(objRegulatebillCollection);
		}

        public RegulatebillsCollection GetRegulatebillsCollection(string billcode)
        {
            RegulatebillRules rules=GetRules();
            // Auth control is closed and the data-auth callback is subscribed on the shared rules
            // object before the query and ReBuild run.
            rules.AuthControlType = AuthType.Close;
            rules.RegulateCollectionQueryEvent+=new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            RegulatebillsCollection objRegulatebillsCollection = rules.GetRegulatebillsCollection(billcode);
            rules.AuthControlType = AuthType.Close;
            return rules.ReBuild(objRegulatebillsCollection);
        }

		public string GetRegulatebillsXml(string billcode)
		{
			RegulatebillsCollection objRegulatebillsCollection = new RegulatebillsCollection();
            // Uses the shared rules object with whatever auth settings earlier calls left on it,
            // and skips ReBuild.
            objRegulatebillsCollection = GetRules().GetRegulatebillsCollection(billcode);
			return objRegulatebillsCollection.GetXml();
		}


        public void IsExistAnyExecVersion()
        { 
            // Acts as a guard: it returns normally when MakingReleaseFacade reports an execution
            // version, and otherwise throws AppException with key "Regulate.HasNoExcuteVersion"
            // for the caller to handle.
            MakingReleaseFacade facade=new MakingReleaseFacade(this.GetLoginData());
            bool iresult= facade.HasExecVersion();
            if (iresult==false)
            {
                AppException ex = new AppException("Regulate.HasNoExcuteVersion");
                throw ex;
            }
        }

        public DataTable GetExecuteVersion()
        {
            // The access object is disposed when the using block exits, after the table has been
            // obtained.
            using (MakingReleaseAccess access = new MakingReleaseAccess(this.GetLoginData(),null))
            {
                return access.GetExecuteVersion();
            }
        }
        /// <summary>
        /// 获取单据主从表
        /// </summary>
        public string QueryBillAndBills(string queryDomXmlString)
        {
            XmlDocument queryXmlDocument = new XmlDocument();
            XmlDocument resultXmlDocument = new XmlDocument();//value document
            // Loading happens outside the try, so malformed query XML raises XmlException to the
            // caller instead of being turned into a result string.
            queryXmlDocument.LoadXml(queryDomXmlString);
            try
            {
                resultXmlDocument = GetRules().QueryBillAndBills(queryXmlDocument);

            }
            catch (AppException e)
            {
                // Business errors come back as "Err:" plus the message, which callers can detect
                // by the prefix.
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                // Any other failure is stored in ShareString and an empty string is returned, so
                // an empty result alone does not show whether the query failed; callers must check
                // ShareString.
                this.ShareString = e.Message;
                return "";
            }
            return resultXmlDocument.OuterXml;
        }
        /// <summary>
        /// 获取单据主从表
        /// </summary>
        /// <param name="queryDomXmlString"></param>
        /// <returns></returns>
        public string QueryBillAndBillsFromEffects(string queryDomXmlString)
        {
            XmlDocument queryXmlDocument = new XmlDocument();
            XmlDocument resultXmlDocument = new XmlDocument();//value document
            // Same parsing and error handling as QueryBillAndBills; only the rules method called
            // differs.
            queryXmlDocument.LoadXml(queryDomXmlString);
            try
            {
                resultXmlDocument = GetRules().QueryBillAndBillsFromEffects(queryXmlDocument);

            }
            catch (AppException e)
            {
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                this.ShareString = e.Message;
                return "";
            }
            return resultXmlDocument.OuterXml;
        }

        public string GetAuditedRegulateEffectDataByBillCode(string billCode)
        {
            // The data is fetched before auth control is configured, so the closed auth setting
            // and the callback affect only the ReBuild step.
            RegulatebillsCollection Col = GetRules().GetRegulateEffectDataByBillCode(billCode);

            RegulatebillRules rules = GetRules();
            rules.AuthControlType = AuthType.Close;
            rules.RegulateCollectionQueryEvent += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
            Col = rules.ReBuild(Col);

            return Col.GetXml();
        }

        public string GetUnAuditRegulateEffectDataByBillCodeList(string billcodeList)
        {
            // Takes a comma-separated list of bill codes, so "B1,B2" yields two codes. The load
            // below runs outside the try, so any exception from it reaches the caller.
            string[] billcodeListArray=billcodeList.Split(",".ToCharArray());
            RegulatebillCollection objRegulatebillCollection = GetRules().GetRegulateBillAndBillsCollection(billcodeListArray);
            try
            {
                RegulateCalculator objRegulateCalculator = new RegulateCalculator(GetLoginData(), null);
                // RegulateCalculator turns the loaded bills into a detail collection, which is
                // then rebuilt with auth control closed and the auth callback subscribed on the
                // shared rules object.
                RegulatebillsCollection objRegulatebillsCollection = objRegulateCalculator.Calc(objRegulatebillCollection);


                RegulatebillRules rules=GetRules();
                rules.AuthControlType = AuthType.Close;
                rules.RegulateCollectionQueryEvent+=new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
                objRegulatebillsCollection = rules.ReBuild(objRegulatebillsCollection);

				//目标表的别名没有，重新获取
                TargetAccess objccess = new TargetAccess(this.GetLoginData(), null);
                // All targets are loaded once and looked up by each detail's TargetCode to fill
                // TargetAlias.
                TargetCollection targetCol = objccess.GetTargets();
            
                foreach (Regulatebills objRegulatebills in objRegulatebillsCollection)
                {
                    objRegulatebills.TargetAlias = DataTypeConvert.ConvertToString(targetCol[objRegulatebills.TargetCode].Alias);
                }

                ItemAccess itemAccess = new ItemAccess(this.GetLoginData(), null);
                // Likewise, all items are loaded once and looked up by each detail's ItemCode to
                // fill ItemName.
                ItemCollection itemCol=itemAccess.GetItems();
                foreach (Regulatebills objRegulatebills in objRegulatebillsCollection)
                {
                    objRegulatebills.ItemName = DataTypeConvert.ConvertToString(itemCol[objRegulatebills.ItemCode].ItemName);
                }

                //增加预算期间格式。前台需要升序，那个只能按字符串排序，所以这里先转换成两位，如果单期间就加0，避免出现1,10,11,2的情况
                DataSet ds = new DataSet();
                // The collection is round-tripped through XML into a DataSet so it can be sorted
                // as a DataTable. The first table produced by ReadXml holds the detail rows.
                StringReader sr = new StringReader(objRegulatebillsCollection.GetXml());
                ds.ReadXml(sr);
                DataTable dt = ds.Tables[0];
                DataColumn periodColumn = new DataColumn("FormatPeriod",Type.GetType("System.String"));
                dt.Columns.Add(periodColumn);

                for (int iCnt = 0; iCnt < dt.Rows.Count; iCnt++)
                {
                    DataRow dr = dt.Rows[iCnt];
                    string period = DataTypeConvert.ConvertToString(dr["Period"]);
                    // Pads the period to two characters by prepending "00" and keeping the last
                    // two: "3" becomes "003" then "03", "12" becomes "0012" then "12", and an
                    // empty period gives "00". A three-digit value such as "123" keeps only "23".
                    period = "00" + period;
                    string formatPeriod = period.Substring(period.Length - 2, 2);
                    dr["FormatPeriod"] = formatPeriod;
                }

                //增加升序排序
                string sortString = "ItemCode,TargetCode,CaliberCode1,CaliberCode2,CaliberCode3,FormatPeriod";
                // Select with an empty filter returns all rows ordered by the six sort columns,
                // item first and formatted period last. It does not reorder dt itself, which is
                // why the rows are copied into a new table below.
                DataRow[] sortRows = dt.Select("", sortString);
                // The new DataSet and table reuse the original names so the returned XML keeps the
                // same element names. Columns, including FormatPeriod, are copied by name and
                // type.
                DataSet newDataSet = new DataSet(ds.DataSetName);
                DataTable table=new DataTable(dt.TableName);
                foreach (DataColumn column in dt.Columns)
                {
                    table.Columns.Add(column.ColumnName, column.DataType);
                }
                foreach (DataRow sorttio in sortRows)
                {
                    DataRow newRow = sorttio;
                    // Rows are added by value through ItemArray because a DataRow that belongs to
                    // dt cannot be added to another table.
                    table.Rows.Add(newRow.ItemArray);
                }
                newDataSet.Tables.Add(table);
                return newDataSet.GetXml();
            }
            catch (AppException e)
            {
                // Only AppException is turned into "Err:". Other exceptions raised inside the try
                // propagate to the caller.
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 修改单据对象
        /// </summary>
        /// <param name="billDataXml">单据主表Xml</param>
        /// <param name="billsDataXml">单据附表Xml</param>
        /// <returns>提交状态字符串</returns>
        public string UpdateBill(string billCode,string billDataXml, string billsDataXml)
        {
            try
            {
                RegulatebillCollection billColl = new RegulatebillCollection();
                billColl.ReadXml(billDataXml);

                RegulatebillsCollection billsColl = new RegulatebillsCollection();
                billsColl.ReadXml(billsDataXml);

                // The bill in billDataXml whose code equals billCode receives the details parsed
                // from billsDataXml. Only that bill is passed to the rules layer, and its status
                // string is returned unchanged.
                billColl[billCode].Bills = billsColl;

                return GetRules().UpdateBill(billColl[billCode]);
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;

            }
            catch(Exception e)
            {
                // Both AppException and any other exception yield "Err:" plus the message, so
                // callers cannot tell them apart by the prefix.
                return "Err:"+e.Message;
            }
        }

        /// <summary>
        /// 新增单据
        /// </summary>
        /// <param name="billDataXml">单据主表Xml串</param>
        /// <param name="billsDataXml">单据附表Xml串</param>
        /// <returns>提交状态字符串</returns>
        public string InsertBill(string billCode, string billDataXml, string billsDataXml)
        {
            try
            {
                RegulatebillCollection billColl = new RegulatebillCollection();
                billColl.ReadXml(billDataXml);

                RegulatebillsCollection billsColl = new RegulatebillsCollection();
                billsColl.ReadXml(billsDataXml);

                // Same assembly as UpdateBill: the details are attached to the bill keyed by
                // billCode before InsertBill is called.
                billColl[billCode].Bills = billsColl;

                return GetRules().InsertBill(billColl[billCode]);
            }
            catch (AppException e)
            {
                return "Err:" + e.Message;

            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 设置调整单据状态----提交 
        /// </summary>
        /// <param name="billCodeAndStamp">编号和时间戳数组</param>
        /// <param name="state">调整单状态</param>
        /// <param name="submit"></param>
        /// <param name="auditor">审批人</param>
        /// <returns></returns>
        public string BatchSetBillState(string billCodeAndStamp, string state,string submit,string auditor)
        {
            // Input is "code'stamp" pairs joined by "&". For example, "B1'100&B2'200" gives bill
            // B1 with stamp 100 and bill B2 with stamp 200.
            string[] billCodeListArray = billCodeAndStamp.Split("&".ToCharArray());
            string sError = "";
            try
            {
                string billCode;
                string stamp; 
                for (int i = 0; i < billCodeListArray.Length; i++)
                {
                    // Parsing happens outside the per-bill try. An entry with no apostrophe,
                    // including an empty input, throws IndexOutOfRangeException, which ends the
                    // loop and returns "Err:" plus the message after earlier bills have already
                    // been processed.
                    billCode = billCodeListArray[i].Split("'".ToCharArray())[0];
                    stamp = billCodeListArray[i].Split("'".ToCharArray())[1];
                    try
                    {
                        // A failure for one bill is recorded as a line in sError and the loop
                        // moves on to the next bill. An empty return means every pair was
                        // processed without an exception.
                        stamp = GetRules().UpdateBillState(billCode, state,submit,auditor, stamp);
                    }
                    catch (Exception objE)
                    {
                        string error = billCode + "单据没有操作成功，错误信息为：" + objE.Message;
                        sError += error+"\n";

                    }
                }
                return sError;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 弃审(批量)
        /// </summary>
        /// <returns></returns>
        public string BatchUnAuditBill(string billCodeAndStamp)
        {
            string[] billCodeListArray = billCodeAndStamp.Split("&".ToCharArray());
            string sError = "";
            try
            {
                string billCode;
				string stamp; 
                for (int i = 0; i < billCodeListArray.Length; i++)
                {
                    billCode = billCodeListArray[i].Split("'".ToCharArray())[0];
                    stamp = billCodeListArray[i].Split("'".ToCharArray())[1];
                    try
                    {
                        Regulatebill objRegulatebill = GetRules().GetRegulatebill(billCode);
                        // A bill whose GroupBillCode is not the empty string is refused with
                        // "Regulate.HasGenerateGroupBill" before UnAuditBill is tried. The catch
                        // below reports that refusal like any other per-bill failure.
                        if (objRegulatebill.GroupBillCode != "")
                            throw new AppException("Regulate.HasGenerateGroupBill");
                        stamp = GetRules().UnAuditBill(billCode, stamp);
                    }
                    catch (Exception objE)
                    {
                        string error = billCode + "单据没有弃审成功，错误信息为：" + objE.Message;
                        sError += error+"\n";

                    }
                }
                return sError;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 删除(批量)
        /// </summary>
        /// <returns></returns>
        public string BatchDelete(string billCodeAndStamp)
        {
            try
            {

                string[] billCodeListArray = billCodeAndStamp.Split("&".ToCharArray());
                string sError = "";
                string billCode;
                string stamp; 
                for (int i = 0; i < billCodeListArray.Length; i++)
                {
                    billCode = billCodeListArray[i].Split("'".ToCharArray())[0];
                    stamp = billCodeListArray[i].Split("'".ToCharArray())[1];
                    try
                    {
                        Regulatebill objRegulatebill = GetRules().GetRegulatebill(billCode);
                        // Bills in the Audit or Invalid state are refused with
                        // "Regulate.DeleteBillError"; bills in any other state go on to deletion
                        // by code and stamp.
                        if (objRegulatebill.State == (int)RegulateState.Audit ||
                            objRegulatebill.State == (int)RegulateState.Invalid)
                            throw new AppException("Regulate.DeleteBillError");
                        GetRules().DeleteBillByBillCodeAndStamp(billCode, stamp);
                    }
                    catch (Exception objE)
                    {
                        string error =billCode + "单据没有删除成功，错误信息为：" + objE.Message;
                        sError += error+"\n";

                    }
                }
                return sError;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }

        /// <summary>
        /// 审批(批量)
        /// </summary>
        /// <param name="billGroupXml"></param>
        /// <returns></returns>
        public string BatchAudit(string billGroupXml)
        {
            string sError = "";
            try
            {
                RegulatebillCollection msCol = new RegulatebillCollection();
                // Each bill's State in the XML names the outcome to apply: NotAudit leads to
                // SetBillNotAudit and Audit leads to SetBillAudit.
                msCol.ReadXml(billGroupXml);
                foreach (Regulatebill regulatebill in msCol)
                {
                    // Bills with any other state are skipped and only their code plus "&" is
                    // appended. The result can therefore mix "code&" entries with
                    // newline-terminated error lines.
                    if (regulatebill.State != (int) RegulateState.Audit &&
                        regulatebill.State != (int) RegulateState.NotAudit)
                    {
                        sError += regulatebill.BillCode + "&";
                        continue;
                    }
                    try
                    {
                        if (regulatebill.State == (int)RegulateState.NotAudit)
                            GetRules().SetBillNotAudit(regulatebill);
                        else
                            GetRules().SetBillAudit(regulatebill);
                    }
                    catch (Exception objE)
                    {
                        string error =regulatebill.BillCode + "单据没有审批成功，错误信息为：" + objE.Message;
                        sError += error + "\n";

                    }
                }
                return sError;
            }
            catch (Exception e)
            {
                return "Err:"+e.Message;
            }
        }

        /// <summary>
        /// 审批流调用
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="userName">审批人</param>
        /// <returns></returns>
        public string DoAuditionForWF(string billCode,string userName)
        {
            try
            {
                // GetRegulatebill applies ReBuild, so the bill is rebuilt before its state, date
                // and auditor are set and it is saved as audited.
                Regulatebill objmaking = GetRegulatebill(billCode);
                objmaking.State = (int) RegulateState.Audit;
                objmaking.RegulateDate = DateTime.Now;
                objmaking.Auditor = userName;
                GetRules().SetBillAudit(objmaking);
                // Success is returned as bool.ToString(), which is "True" with a capital T.
                // Business errors come back prefixed with the bill code, and other errors come
                // back as the bare message.
                return true.ToString();
            }
            catch (AppException e)
            {
                return billCode + "单据没有审批成功，错误信息为：" + e.Message ;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        
        }

        /// <summary>
        /// 审批不通过
        /// </summary>
        /// <param name="billCode"></param>
        /// <param name="AuditOpinion">审核意见</param>
        /// <returns></returns>
        public string DoNotAuditionForWF(string billCode, string AuditOpinion)
        {
            try
            {
                Regulatebill objmaking = GetRegulatebill(billCode);
                // Same flow as DoAuditionForWF, but it sets NotAudit and the opinion text and
                // leaves Auditor as loaded.
                objmaking.State = (int)RegulateState.NotAudit;
                objmaking.AuditOpinion = AuditOpinion;
                objmaking.RegulateDate = DateTime.Now;
                GetRules().SetBillNotAudit(objmaking);
                return true.ToString();
            }
            catch (AppException e)
            {
                return billCode + "单据没有审批成功，错误信息为：" + e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }

        }

        /// <summary>
        /// 弃审流程
        /// </summary>
        /// <param name="billCode"></param>
        /// <returns></returns>
        public string UndoAuditionForWF(string billCode)
        {
            try
            {
                Regulatebill objRegulatebill = GetRegulatebill(billCode);
                // Same group-bill guard as BatchUnAuditBill, but the stamp comes from the loaded
                // bill rather than from the caller.
                if (objRegulatebill.GroupBillCode != "")
                    throw new AppException("Regulate.HasGenerateGroupBill");
                
                GetRules().UnAuditBill(billCode, objRegulatebill.Stamp);
                return true.ToString();
            }
            catch (AppException e)
            {
                return billCode + "单据没有弃审成功，错误信息为：" + e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        public string GetCellOldValueByXmlInfo(string xmlInfo,string versionCode)
        {
            try
            {
                Regulatebills objRegulateBills = new Regulatebills();
                XmlDocument doc = new XmlDocument();
                // xmlInfo must hold Item and Target elements with a Code attribute and a Period
                // element with Type and Value. A missing element or attribute causes a
                // NullReferenceException, which is returned as "Err:".
                doc.LoadXml(xmlInfo);
                XmlElement root = doc.DocumentElement;
                objRegulateBills.RBId = "aa";
                objRegulateBills.ItemCode = root.SelectSingleNode("Item").Attributes["Code"].Value;
                objRegulateBills.TargetCode = root.SelectSingleNode("Target").Attributes["Code"].Value;
                objRegulateBills.PeriodType = DataTypeConvert.ConvertToInt32(root.SelectSingleNode("Period").Attributes["Type"].Value);
                objRegulateBills.Period = DataTypeConvert.ConvertToInt32(root.SelectSingleNode("Period").Attributes["Value"].Value);
                // Up to three Archive elements fill the caliber keys and codes in document order.
                // Any beyond the third are ignored, and missing ones leave the fields unset.
                XmlNodeList archiveNodeList = root.SelectNodes("Archive");
                int numArchive = archiveNodeList.Count;
                if (numArchive > 0)
                {
                    objRegulateBills.CaliberKey1 = archiveNodeList[0].Attributes["Key"].Value;
                    objRegulateBills.CaliberCode1 = archiveNodeList[0].Attributes["Code"].Value;
                    if (numArchive > 1)
                    {
                        objRegulateBills.CaliberKey2 = archiveNodeList[1].Attributes["Key"].Value;
                        objRegulateBills.CaliberCode2 = archiveNodeList[1].Attributes["Code"].Value;
                        if (numArchive > 2)
                        {
                            objRegulateBills.CaliberKey3 = archiveNodeList[2].Attributes["Key"].Value;
                            objRegulateBills.CaliberCode3 = archiveNodeList[2].Attributes["Code"].Value;
                        }
                    }
                }
                using (MakingServiceAccess objMakingServiceAccess = new MakingServiceAccess(this.GetLoginData(), null))
                {
                    // The object built above and versionCode are handed to FillRegulateData. The
                    // old value is then read back from SOldValue or DOldValue.
                    objMakingServiceAccess.FillRegulateData(objRegulateBills, versionCode);
                }
                string code = objRegulateBills.TargetCode;
                string cellvalue = "";
                // The fourth character of the target code picks the value returned: "7" returns
                // SOldValue as is, and anything else returns DOldValue converted to a string. A
                // target code shorter than four characters makes Substring throw, which ends as
                // "Err:".
                if (code.Substring(3, 1) == "7")
                    cellvalue = objRegulateBills.SOldValue;
                else
                    cellvalue = DataTypeConvert.ConvertToString(objRegulateBills.DOldValue);
                return cellvalue;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }

        public string FilterBillsItemByOrganAndForm(string formCode, string xmlInfo)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xmlInfo);
                XmlElement root = doc.DocumentElement;
                // Children are visited from last to first so that removing one does not shift the
                // indexes of children still to be visited.
                int i = root.ChildNodes.Count - 1;
                while (i > -1)
                {
                    XmlNode node = root.ChildNodes[i];
                    string code = node.SelectSingleNode("Item").Attributes["Code"].Value;
                    XmlNodeList archiveNodeList = node.SelectNodes("Archive");
                    // Children without an Archive element are kept. Only children whose first
                    // Archive has Key "Organ" are checked.
                    if (archiveNodeList.Count < 1)
                    { }
                    else
                    {
                        string key = archiveNodeList[0].Attributes["Key"].Value;
                        if (key == "Organ")
                        {
                            string value = archiveNodeList[0].Attributes["Code"].Value;
                            FormOrganItemAccess access = new FormOrganItemAccess(GetLoginData(), null);
                            // A new access object and hide-list query are made for each matching
                            // child, using the form code and that child's organ code. The child is
                            // removed when its Item code is in the list.
                            ArrayList itemList = access.GetNeedHideItems(formCode, value);
                            if (itemList.Contains(code))
                            {
                                root.RemoveChild(node);
                            }
                        }
                    }
                    
                    i--;
                }
                // The modified root element is returned instead of the whole document, so no XML
                // declaration is included.
                return doc.DocumentElement.OuterXml;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }

        public string CheckOrganDatasForDynamic(string xml)
        {
            using (RegulatebillAccess access = new RegulatebillAccess(this.GetLoginData(), null))
            {
                return access.CheckOrganDatasForDynamic(xml);
            }
        }

        /// <summary>
        /// 审批流定义是否启动
        /// </summary>
        /// <returns></returns>
        public bool IsWorkFlowStart()
        {
            WorkFlowRules rule = new WorkFlowRules(this.GetLoginData(),null);
            return rule.IsStartWorkFlow(WorkFlowObject.Regulate);
        }

        /// <summary>
        /// 审批流方案获取调整数据集
        /// </summary>
        /// <returns></returns>
        public ArrayList GetRegulateListByWorkFlow()
        {
            WorkFlowRules rule = new WorkFlowRules(this.GetLoginData(), null);
            // Fetches workflow entity data for the logged-in user's ID under the Regulate workflow
            // object.
            return rule.GetEntityDataByUser(this.GetLoginData().UserID, WorkFlowObject.Regulate,"Regulate");
        }

        /// <summary>
        /// 审批流提交调整数据集确定提交
        /// </summary>
        /// <returns></returns>
        public string SubmitRegulateByWorkFlow(string codeAndStampList, string state, string auditInfo)
        {
            string exp = "";
            // Same "code'stamp" pairs joined by "&" as the batch methods. Only the bill code,
            // auditInfo and state are placed in wfData.
            string[] codeListArray = codeAndStampList.Split("&".ToCharArray());
            string billCode;
            string stamp;
            // A single WF_EntityData instance is reused, with its fields overwritten for each bill
            // before submission.
            WF_EntityData wfData  = new WF_EntityData();
            try
            {
                for (int i = 0; i < codeListArray.Length; i++)
                {
                    billCode = codeListArray[i].Split("'".ToCharArray())[0];
                    stamp = codeListArray[i].Split("'".ToCharArray())[1];
                    wfData.Regulate = billCode;
                    wfData.Remark = auditInfo;
                    // state must parse as a 16-bit integer. Otherwise Convert.ToInt16 throws and
                    // the exception message is returned.
                    wfData.State = Convert.ToInt16(state);
                    // The first bill the rules reject stops the loop and returns "Err:" plus the
                    // rules' ShareString; bills before it are not undone here. Exceptions return
                    // the bare message, and an empty string means every bill was accepted.
                    if (!GetRules().SubmitRegulateByWorkFlow(wfData))
                        return "Err:"+this.GetRules().ShareString;
                }
            }
            catch (Exception e)
            {
                exp = e.Message;
            }
            return exp;
        }

        public string CancelSubmitRegulateByWorkFlow(string codeAndStampList, string state, string auditInfo)
        {
            string exp = "";
            string[] codeListArray = codeAndStampList.Split("&".ToCharArray());
            string billCode;
            string stamp;
            WF_EntityData wfData = new WF_EntityData();
            try
            {
                for (int i = 0; i < codeListArray.Length; i++)
                {
                    billCode = codeListArray[i].Split("'".ToCharArray())[0];
                    stamp = codeListArray[i].Split("'".ToCharArray())[1];
                    wfData.Regulate = billCode;
                    wfData.Remark = auditInfo;
                    wfData.State = Convert.ToInt16(state);
                    // Mirrors SubmitRegulateByWorkFlow: it stops at the first rejected bill and
                    // returns exceptions without the "Err:" prefix.
                    if (!GetRules().CancelSubmitRegulateByWorkFlow(wfData))
                        return "Err:" + this.GetRules().ShareString;
                }
            }
            catch (Exception e)
            {
                exp = e.Message;
            }
            return exp;
        }
        

        public string CheckRegulateCellRepeat(string xml)
        { 
            try
            {
                // A separate rules instance is created and disposed here, so the cached one and
                // its settings are not involved.
                using (RegulatebillRules r = new RegulatebillRules(this.GetLoginData(),null))
                {
                    ArrayList al = r.CheckRegulateCellRepeat(xml);
                    string crs = "";
                    // Codes are joined with apostrophes and the trailing one is removed: ["A","B"]
                    // gives "A'B'" and then "A'B". An empty list returns "".
                    foreach (string code in al)
                    {
                        crs = crs + code + "'";
                    }
                    if (crs.Length > 0 && crs.Substring(crs.Length - 1) == "'")
                        crs = crs.Remove(crs.Length - 1);
                    return crs;
                }
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 过滤组织对应的应该过滤掉的组织
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="organCode"></param>
        /// <param name="itemsXml"></param>
        /// <returns></returns>
        public string FilterOrganByFormItem(string formCode,string organCode,string itemsXml)
        {
            try
            {
                //Form对应的组织列表
                FormOrganFacade facade = new FormOrganFacade(GetLoginData());
                // Starts from the organs attached to the form and removes the current organ code
                // from that collection.
                OrganCollection inOrgans = facade.GetOrgansByFormCode(formCode);
                inOrgans.Remove(organCode);
                //过滤掉的组织列表
                XmlDocument doc = new XmlDocument();
                doc.LoadXml("<root></root>");
                AuthSetFacade authFacade = new AuthSetFacade(GetLoginData());
                XmlDocument resDoc = new XmlDocument();
                resDoc.LoadXml(itemsXml);
                XmlNode node = resDoc.DocumentElement.SelectSingleNode("ItemGroups");
                // The auth argument carries the ItemGroups node from itemsXml, the organ
                // collection and the current organ. The callback is invoked directly rather than
                // through an event subscription.
                OrganAuthDataEventArg arg = (OrganAuthDataEventArg)BudegetDataAuthFactory.getEventArgs(GetLoginData(), "OrganAuthDataEventArg", AuthType.Close);
                arg.CurrentNode = node;
                arg.OrganCollection = inOrgans;
                OrganAccess access = new OrganAccess(GetLoginData(), null);
                Organ organOb = access.GetOrgan(organCode);
                arg.CurrentOrgan = organOb;
                BudegetDataAuthFactory.BudgetDataAuthCallBack(this, arg);
                // Whatever inOrgans holds after the callback is written as Organ elements, with
                // OrganCode and OrganName attributes, under the root element.
                foreach (Organ org in inOrgans)
                {
                    XmlElement childEle = doc.CreateElement("Organ");
                    XmlAttribute childAt = doc.CreateAttribute("OrganCode");
                    childAt.Value = org.OrganCode;
                    XmlAttribute childAt2 = doc.CreateAttribute("OrganName");
                    childAt2.Value = org.OrganName;
                    childEle.Attributes.Append(childAt);
                    childEle.Attributes.Append(childAt2);
                    doc.DocumentElement.AppendChild(childEle);
                }
                return doc.DocumentElement.OuterXml;
            }
            catch (Exception e)
            {
                // Any exception is returned as "Err:" plus its message.
                return "Err:" + e.Message;
            }
        }
    }
}
