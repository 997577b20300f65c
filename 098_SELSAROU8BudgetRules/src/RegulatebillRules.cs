/*
 * Implements the business rules for budget adjustment bills (Regulatebill headers with
 * Regulatebills child rows): saving, state changes and workflow, auditing into budget data,
 * permission filtering, and XML-driven queries. Each public operation goes through a lazily
 * created RegulatebillAccess that shares the base Transaction, so work done inside one
 * Open/Begin…Commit block commits or rolls back as a unit. Saving and auditing first run
 * RegulateCalculator to produce effect rows and store them with the bill code. Queries parse a
 * request XmlDocument, fetch bills, filter them by organ and item rights and by caliber routes,
 * fill in display names, and build a result XmlDocument. Instance fields cache archives, caliber
 * items and permission tables for as long as the object lives.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;

using SELSARO.U8.Budget.Rules.Calc;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

using SELSARO.U8.Budget.SystemFramework.Utility;
using static SELSARO.U8.Budget.BO.BGEnum;
using System.Xml;
using System.Data;
using System.Collections.Specialized;


using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Framework.LTM.Service;
using UFIDA.U8.Audit.ServiceProxy;


namespace SELSARO.U8.Budget.Rules
{	
	/// <summary>
	/// Holds per-instance caches and the last permission lookup results, so one instance is meant
	/// to serve a related sequence of calls sharing the same login and transaction.
	/// </summary>
	public class RegulatebillRules : RulesBase
	{
        /// <summary>
        /// Backing delegate for RegulateCollectionQueryEvent; ReBuild(RegulatebillsCollection)
        /// invokes it after filling names so that subscribers can apply data-permission checks.
        /// </summary>
        private BudgetDataAuthCallBackEventHandle mDataAuthHandler;
        /// <summary>
        /// Created on first use by GetAccess and reused afterwards, so it always carries the
        /// transaction that was current at that first call.
        /// </summary>
        private RegulatebillAccess mAccess;
        /// <summary>
        /// Archive list cached by GetArchives after the first read and never refreshed for the life
        /// of this instance.
        /// </summary>
        private ArchiveCollection mArchives;
        /// <summary>
        /// Caliber items cached per caliber key by GetArcItems, so repeated lookups for the same
        /// key during ReBuild hit the database only once.
        /// </summary>
        private Hashtable mArcItemsHt = new Hashtable();
        /// <summary>
        /// Allowed organ codes from the last non-admin FillOrganAuth(RegulatebillsCollection) call;
        /// it stays null until such a call, and admins never set it.
        /// </summary>
        private Hashtable mOrganAuthHash = null;
        /// <summary>
        /// Admin flag from the last FillOrganAuth(RegulatebillsCollection) call; true means no
        /// organ filtering applies.
        /// </summary>
        private bool mOrganAuthIsAdmin = true;

        /// <summary>
        /// Item permission table from the last non-admin FillItemAuth(RegulatebillsCollection)
        /// call; its values are ModuleAuth objects keyed by item code.
        /// </summary>
        private Hashtable mItemAuthHash = null;
        /// <summary>
        /// Admin flag from the last FillItemAuth(RegulatebillsCollection) call;
        /// QueryBillAndBillsFromEffects passes it to the internal overload together with
        /// mItemAuthHash.
        /// </summary>
        private bool mItemAuthIsAdmin = true;
		/// <summary>
		/// Passes the login and an optional outer transaction to RulesBase; when objTrans is null
		/// the base class supplies the Transaction used by every access object created here.
		/// </summary>
		public RegulatebillRules(LoginData objLogin, TransactionWrapper objTrans = null) : base(objLogin,objTrans)
		{

		}

        /// <summary>
        /// Custom event accessors over mDataAuthHandler; QueryBillAndBills also adds a handler to
        /// the same delegate directly.
        /// </summary>
        public event BudgetDataAuthCallBackEventHandle RegulateCollectionQueryEvent
        {
            // Synchronized on an instance accessor locks on this instance, so concurrent add and
            // remove calls cannot lose a subscription while combining delegates.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mDataAuthHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mDataAuthHandler -= value;
            }
        }

        /// <summary>
        /// Lazily builds the data access object bound to this instance's login and transaction.
        /// </summary>
        private RegulatebillAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new RegulatebillAccess(GetLoginData(), Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// 通过调整单编码及时间戳删除数据
        /// </summary>
        /// <param name="billCode">调整单编码</param>
        /// <param name="billStamp">时间戳</param>
        public void DeleteBillByBillCodeAndStamp(string billCode, string billStamp)
        {
            //删除与工作流的历史信息
            bool flag = true;
            // WorkFlowRules is given the same transaction so that the history delete and the bill
            // delete run in one unit of work; the using block disposes it even when the method
            // throws.
            using (WorkFlowRules wfrules = new WorkFlowRules(GetLoginData(),Transaction))
            {
                // Workflow history is deleted only when rows exist; if there are none, flag stays
                // true and the bill is deleted directly.
                DataSet ds = wfrules.GetWorkFlowStateList(billCode, "1");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A false result means the history could not be removed, and the bill is then
                    // left in place by the throw below.
                    flag = wfrules.DelWorkFlowStateList(billCode, billCode, "1");
                }
                // The bill delete runs only after the history step succeeds; the stamp lets the
                // access layer act only on the version the caller last read.
                if (flag)
                    GetAccess().DeleteBillByBillCodeAndStamp(billCode, billStamp);
                else
                    throw new SELSARO.U8.Budget.SystemFramework.AppException("删除工作流历史信息出错。", 99);
            }
        }

        /// <summary>
        /// 修改调整单
        /// </summary>
        /// <param name="bill">调整单</param>
        /// <returns>时间戳</returns>
        public string UpdateBill(SELSARO.U8.Budget.BO.Regulatebill bill)
        {
            //////调整单的调整构成保存时，保存最大因子（预算值与目标值之间的最大偏差值）与最大比例（预算值目标值比例值 和/或 目标值预算值的比例）
            decimal maxDiff = 0;
            // Largest new/old ratio, always at least 1 when set, because the larger value is
            // divided by the smaller one.
            decimal maxScale = 0;
            decimal maxValue;
            decimal minValue;
            // Worked example: rows (old 100, new 150) and (old 200, new 80) give diffs 50 and 120
            // and ratios 1.5 and 2.5, so DMaxDiff = 120 and DMaxScale = 2.500.
            foreach (SELSARO.U8.Budget.BO.Regulatebills regulateBill in bill.Bills)
            {
                // Rows whose TargetCode has '7' as its fourth character take no part in either
                // maximum; a TargetCode shorter than four characters makes Substring throw.
                if (regulateBill.TargetCode.Substring(3, 1) != "7")
                {
                    if (maxDiff < Math.Abs(regulateBill.DNewValue - regulateBill.DOldValue))
                    {
                        maxDiff = Math.Abs(regulateBill.DNewValue - regulateBill.DOldValue);
                    }
                    // The ratio is taken only when both values are positive, which keeps the
                    // division from failing on zero and keeps negative values out of it.
                    if (regulateBill.DOldValue > 0 && regulateBill.DNewValue > 0)
                    {
                        maxValue = Math.Max(regulateBill.DNewValue, regulateBill.DOldValue);
                        minValue = Math.Min(regulateBill.DNewValue, regulateBill.DOldValue);
                        // decimal division can overflow on extreme operands; any exception here
                        // happens before the transaction opens, so nothing needs rolling back.
                        if (maxScale < Convert.ToDecimal(maxValue / minValue))
                        {
                            maxScale = Convert.ToDecimal(maxValue / minValue);
                        }
                    }
                }
            }

            // The totals are stored on the bill itself so that the access-layer UpdateBill below
            // persists them together with the rows.
            bill.DMaxDiff = maxDiff;
            bill.DMaxScale = Math.Round(maxScale, 3);
            ////////////////////////////////////////////////////////////////////////

            // end of the process of saving MaxDiff and MaxScale.

            try
            {
                // Effects are saved before the bill update inside the same transaction, so a
                // failure in either step rolls back both.
                Transaction.Open();
                Transaction.Begin();
                //为调整单录入调整构成的时候，保存调整构成的影响状态
                SaveRegulateEffect(bill);

                // The access layer returns the new time stamp, which becomes the method's result.
                string str = GetAccess().UpdateBill(bill);

                Transaction.Commit();
                return str;
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                // The rollback runs first and the same exception object is then rethrown to the
                // caller; finally still closes the connection.
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// 插入一条调整单数据
        /// </summary>
        /// <param name="bill">调整单数据对象</param>
        /// <returns>时间戳</returns>
        public string InsertBill(SELSARO.U8.Budget.BO.Regulatebill bill)
        {
            // Unlike UpdateBill, the maximums are computed inside the try, and the transaction
            // uses Serializable isolation so the duplicate-constitute check below sees a stable
            // set of bills.
            try
            {

                Transaction.Open();
                Transaction.Begin(System.Data.IsolationLevel.Serializable);

                //////调整单的调整构成保存时，保存最大因子（预算值与目标值之间的最大偏差值）与最大比例（预算值目标值比例值 和/或 目标值预算值的比例）
                decimal maxDiff = 0;
                decimal maxScale = 0;
                decimal maxValue;
                decimal minValue;
                // Same MaxDiff/MaxScale rule as UpdateBill: rows with '7' as the fourth TargetCode
                // character are skipped, and ratios are taken only for positive pairs.
                foreach (SELSARO.U8.Budget.BO.Regulatebills regulateBill in bill.Bills)
                {
                    if (regulateBill.TargetCode.Substring(3, 1) != "7")
                    {
                        if (maxDiff < Math.Abs(regulateBill.DNewValue - regulateBill.DOldValue))
                        {
                            maxDiff = Math.Abs(regulateBill.DNewValue - regulateBill.DOldValue);
                        }
                        if (regulateBill.DOldValue > 0 && regulateBill.DNewValue > 0)
                        {
                            maxValue = Math.Max(regulateBill.DNewValue, regulateBill.DOldValue);
                            minValue = Math.Min(regulateBill.DNewValue, regulateBill.DOldValue);
                            if (maxScale < Convert.ToDecimal(maxValue / minValue))
                            {
                                maxScale = Convert.ToDecimal(maxValue / minValue);
                            }
                        }
                    }
                }

                bill.DMaxDiff = maxDiff;
                bill.DMaxScale = Math.Round(maxScale, 3);
                ////////////////////////////////////////////////////////////////////////

                // end of the process of saving MaxDiff and MaxScale.

                string str = GetAccess().InsertBill(bill);
                //检查Regulatebills里主键（构成）是否存在，
                //如果是，检查Regulatebill表中状态是否为已审批，如果不是那么报错
                foreach (SELSARO.U8.Budget.BO.Regulatebills rgbills in bill.Bills)
                {
                    // After the insert, each child's constitute is looked up in the bill's
                    // version; a match whose State is not 3 aborts the whole insert through the
                    // rollback in the catch.
                    SELSARO.U8.Budget.BO.Regulatebill rgTable = GetAccess().GetRegulatebillByConstitutes(rgbills, bill.VersionCode);
                    if (rgTable != null && rgTable.State != 3)
                    {
                        throw new AppException("已存在相同构成的未审批状态的调整单，请重新调整。", 99);
                    }
                }
                // The returned string is split on the apostrophe and its first part becomes
                // BillCode, so the effect rows saved next carry the code of the bill that was just
                // inserted.
                bill.BillCode = str.Split('\'')[0];
                // Effects are computed and inserted inside the same transaction, so they are
                // committed only together with the bill.
                SaveRegulateEffect(bill);
                Transaction.Commit();
                return str;
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }


        /// <summary>
        /// 更新数据状态
        /// </summary>
        /// <param name="billCode">调整单唯一标识</param>
        /// <param name="billState">单据状态</param>
        /// <param name="submit">送审人</param>
        /// <param name="auditor">审核人</param>
        /// <param name="billStamp">时间戳</param>
        /// <returns>时间戳</returns>
        public string UpdateBillState(string billCode, string billState, string submit, string auditor, string billStamp)
        {
            #region 如果启用工作流
            // Workflow handling is attempted only when the base reports flow enabled and the audit
            // service also confirms it for this product and operation; otherwise the method goes
            // straight to the plain state update.
            if (base.IsFlowEnabled)
            {
                AuditServiceProxy proxy = new AuditServiceProxy();
                //当取消提交时，系统会删掉方案的工作流状态
                string strProductID = "BM01";//产品
                string strOperationCode = "BM01.Submit";
                string strFailMsg = "";
                bool enableFlow = proxy.IsFlowEnabled(strProductID, strOperationCode, base.GetLoginData().CalledContextObject, ref strFailMsg);
                if (enableFlow)
                {
                    bool flag = false;
                    string strWarningMsg = "";
                    // The LTM service is started on the account database connection before the
                    // proxy calls and is finished in finally, even when a call throws.
                    UFLTMService objService = new UFLTMService();
                    try
                    {
                        objService.Start(base.GetLoginData().AccountDatabaseConnectionString);
                        // State "2" submits the bill to the flow; any other state revokes it, but
                        // only when the flow reports the bill as submitted, so for a bill that is
                        // not in the flow flag stays false.
                        if (billState == "2")
                            flag = proxy.SubmitApplicationMessage(strProductID, strOperationCode,
                                                                    billCode,
                                                                    base.GetLoginData().CalledContextObject,
                                                                    ref enableFlow, ref strFailMsg);
                        else
                        {
                            if (proxy.IsFlowSubmit(strProductID, strOperationCode, billCode, "1", billCode, base.GetLoginData().CalledContextObject))
                                flag = proxy.RevokeAudition(strProductID, strOperationCode,
                                                   billCode, "1", billCode, ref strWarningMsg, base.GetLoginData().CalledContextObject,
                                                   ref strFailMsg);
                        }
                    }
                    finally
                    {
                        objService.Finish();

                    }
                    // A false flag from either branch stops the state update and reports the
                    // message the proxy returned.
                    if (!flag)
                        throw new AppException(strFailMsg, 99);
                    //更新数据的时间戳
                    if (billState == "1")
                    {
                        // For state "1" the stamp is re-read from the stored bill after the
                        // revoke, and the caller's stamp is replaced before the state update uses
                        // it.
                        billStamp = this.GetRegulatebill(billCode).Stamp;
                    }
                }
            }
            #endregion
            // Reached both with and without workflow; the access layer returns the new stamp.
            return GetAccess().UpdateBillState(billCode, billState, submit, auditor, billStamp);
        }

        /// <summary>
        /// 反审核数据
        /// </summary>
        /// <param name="billCode">调整单编码</param>
        /// <param name="billStamp">时间戳</param>
        /// <returns>时间戳</returns>
        public string UnAuditBill(string billCode, string billStamp)
        {
            //一个调整单只存在一次，先获得调整单Bills,以此检查是否有相同的构成。
            SELSARO.U8.Budget.BO.Regulatebill bill = GetAccess().GetRegulatebill(billCode);
            // The child rows are loaded separately, because the header read does not fill Bills
            // and the constitute check below needs them.
            bill.Bills = GetAccess().GetRegulatebillsCollection(billCode);

            foreach (SELSARO.U8.Budget.BO.Regulatebills rgbills in bill.Bills)
            {
                // For each child, the bill holding the same constitute in this version is looked
                // up; null means no bill shares it.
                SELSARO.U8.Budget.BO.Regulatebill rgTable = GetAccess().GetRegulatebillByConstitutes(rgbills, bill.VersionCode);
                if (rgTable != null)
                {
                    // String.CompareTo is culture-sensitive; a sharing bill whose code sorts after
                    // billCode blocks this reversal, so for example, reversing "B1" while "B2"
                    // shares a constitute throws and names "B2".
                    if (rgTable.BillCode.CompareTo(billCode) > 0)
                    {
                        //构成相同的单据,rgTable所代表的单据应当优先反审核。
                        throw new AppException("调整单" + rgTable.BillCode + "中存在相同的调整构成，请先处理此调整单。", 99);
                    }
                }
            }

            // Reached only when no later-coded bill shares a constitute; the access layer performs
            // the reversal and returns the new stamp.
            return GetAccess().UnAuditBill(billCode, billStamp);
        }

        /// <summary>
        /// 设置调整单审核不通过状态
        /// </summary>
        /// <param name="bill">调整单</param>
        /// <returns>时间戳</returns>
        public string SetBillNotAudit(SELSARO.U8.Budget.BO.Regulatebill bill)
        {
            // Only the bill object is passed on: no effects or budget data are written here,
            // unlike SetBillAudit.
            return GetAccess().AuditBill(bill);
        }

        /// <summary>
        /// 设置调整单审核通过状态，保存调整单预算值
        /// </summary>
        /// <param name="bill">调整单</param>
        /// <returns>时间戳</returns>
        public string SetBillAudit(SELSARO.U8.Budget.BO.Regulatebill bill)
        {
            // Child rows are reloaded from storage, so the audit always works on saved rows rather
            // than on whatever the caller's bill holds.
            BO.RegulatebillsCollection regulateBillCol = GetAccess().GetRegulatebillsCollection(bill.BillCode);
            bill.Bills = regulateBillCol;

            BO.RegulatebillCollection billcol = new BO.RegulatebillCollection();
            billcol.Add(bill);
            // The calculator gets a null transaction and runs before Begin, so its reads are
            // outside the unit of work opened below.
            RegulateCalculator calc = new RegulateCalculator(GetLoginData(), null);

            RegulatebillsCollection datacal = calc.Calc(billcol);
            // Each effect row is tagged with the bill code so that InsertRegulateEffect stores it
            // under this bill.
            foreach (Regulatebills row in datacal)
            {
                row.BillCode = bill.BillCode;
            }


            Transaction.Open();
            Transaction.Begin();
            try
            {

                // Effects, budget data and the audit state are written in one transaction, so a
                // failure in any of them leaves none saved.
                GetAccess().InsertRegulateEffect(bill.BillCode, datacal);
                OrganAccess organaccess = new OrganAccess(GetLoginData(), Transaction);
                Organ organ = organaccess.GetOwnerOrgan();

                // Budget data is written only when IsNeedSaveBudgetData allows it; the audit state
                // is set in both cases.
                if(IsNeedSaveBudgetData(organ, bill))
                {
                    BudgetData budgetProgress;
                    BudgetDataText budgetProgressText;
                    ConvertRegulatebillsToBudgetData(bill, out budgetProgress, out budgetProgressText);
                    // The budget calculator runs only when numeric rows exist; with only text
                    // rows, the data is saved unchanged.
                    if (budgetProgress.Tables[0].Rows.Count > 0)
                    {
                        budgetProgress = new BudgetCalculator(GetLoginData(), Transaction).Calc(budgetProgress);
                    }
                    MakingAccess makingAccess = new MakingAccess(GetLoginData(), Transaction);
                    makingAccess.SaveBudgetData(budgetProgress,budgetProgressText);
                }

                string str = GetAccess().AuditBill(bill);

                Transaction.Commit();
                return str;
            }
            catch (Exception e)
            {
                Transaction.RollBack();
                throw e;
            }
            finally
            {
                Transaction.Close();
            }
        }




        /// <summary>
        /// Turns a bill's child rows into one numeric BudgetData and one text BudgetDataText,
        /// merging children that share a budget-data key into a single row with a value in each
        /// child's period column.
        /// </summary>
        public void ConvertRegulatebillsToBudgetData(SELSARO.U8.Budget.BO.Regulatebill bill, out BudgetData budgetData,
out BudgetDataText budgetDataText)
        {
            budgetData = new BudgetData();
            budgetDataText = new BudgetDataText();
            // Maps budget-data key to the numeric row already added, so that later children with
            // the same key write into that row rather than add another.
            Hashtable result = new Hashtable();  //计算目标，以便合并数据----主表
            Hashtable textResult = new Hashtable();//以便合并数据----文本表

            foreach (Regulatebills childRow in bill.Bills)
            {
                DataRow budgetDataRow;//表内容行
                //判断是否是文本调整
                if (BudgetTarget.GetTargetType(childRow.TargetCode) == TargetType.Text)
                {
                    budgetDataRow = GetBudgetDataTextRow(childRow, budgetDataText);
                }
                else
                {
                    budgetDataRow = GetBudgetDataRow(childRow, budgetData);
                }
                // The version is set before the key is built; GetBudgetDataKey reads the row, so
                // the version must already be on it.
                budgetDataRow["cVersionCode"] = bill.VersionCode;
                string key = DataTypeConvert.GetBudgetDataKey(budgetDataRow);
                int period = childRow.Period;

                if (BudgetTarget.GetTargetType(childRow.TargetCode) == TargetType.Text)
                {
                    // The first child for a key keeps the row built by the helper, which already
                    // holds its value; later children discard their new row and write only their
                    // period value into the stored one.
                    if (!textResult.Contains(key))
                    {
                        budgetDataText.BG_FormBGDatas.Rows.Add(budgetDataRow);
                        textResult.Add(key, budgetDataRow);
                    }
                    else
                    {
                        budgetDataRow = (DataRow)textResult[key];
                        // When PeriodType is 1, period p is written to column fPeriod(3p−2), so
                        // period 2 goes to fPeriod4; other types use p unchanged.
                        if (childRow.PeriodType == 1)
                        {
                            period = period * 3 - 2;
                        }
                        budgetDataRow["fPeriod" + period.ToString()] = childRow.SNewValue;
                    }
                }
                else
                {
                    // Same merge rule as for text rows, but writing DNewValue into the numeric
                    // table.
                    if (!result.Contains(key))
                    {
                        budgetData.BG_FormBGDatas.Rows.Add(budgetDataRow);
                        result.Add(key, budgetDataRow);
                    }
                    else
                    {
                        budgetDataRow = (DataRow)result[key];
                        if (childRow.PeriodType == 1)
                        {
                            period = period * 3 - 2;
                        }
                        budgetDataRow["fPeriod" + period.ToString()] = childRow.DNewValue;
                    }
                }

            }

        }

        /// <summary>
        /// Builds a detached numeric row with a new GUID id and the child's item, target, three
        /// caliber pairs and period type; the caller decides whether it is added to the table.
        /// </summary>
        private DataRow GetBudgetDataRow(SELSARO.U8.Budget.BO.Regulatebills obj, BudgetData budgetData)
        {
            BudgetData.BG_FormBGDatasRow row = budgetData.BG_FormBGDatas.NewBG_FormBGDatasRow();

            row.cFBDId = System.Guid.NewGuid();
            row.cItemCode = obj.ItemCode;
            row.cTargetCode = obj.TargetCode;
            row.cCaliberKey1 = obj.CaliberKey1;
            row.cCaliberCode1 = obj.CaliberCode1;
            row.cCaliberKey2 = obj.CaliberKey2;
            row.cCaliberCode2 = obj.CaliberCode2;
            row.cCaliberKey3 = obj.CaliberKey3;
            row.cCaliberCode3 = obj.CaliberCode3;
            row.iPeriodType = (short)obj.PeriodType;

            int period = obj.Period;
            // For seasonal periods, season s maps to month column 3s−2: seasons 1 to 4 give
            // fPeriod1, fPeriod4, fPeriod7 and fPeriod10.
            if (obj.PeriodType == (int)PeriodType.Season)
            {
                period = period * 3 - 2;
            }

            // Only the child's own period column is set; the other fPeriod columns keep the
            // defaults of a new row.
            row["fPeriod" + period.ToString()] = obj.DNewValue;

            return row;
        }

        /// <summary>
        /// Same layout as GetBudgetDataRow, but the row comes from the text table and stores the
        /// string value SNewValue.
        /// </summary>
        private DataRow GetBudgetDataTextRow(SELSARO.U8.Budget.BO.Regulatebills obj, BudgetDataText budgetDataText)
        {
            BudgetData.BG_FormBGDatasRow row = budgetDataText.BG_FormBGDatas.NewBG_FormBGDatasRow();
            //和基本表保持一致即可
            row.cFBDId = System.Guid.NewGuid();
            row.cItemCode = obj.ItemCode;
            row.cTargetCode = obj.TargetCode;
            row.cCaliberKey1 = obj.CaliberKey1;
            row.cCaliberCode1 = obj.CaliberCode1;
            row.cCaliberKey2 = obj.CaliberKey2;
            row.cCaliberCode2 = obj.CaliberCode2;
            row.cCaliberKey3 = obj.CaliberKey3;
            row.cCaliberCode3 = obj.CaliberCode3;
            row.iPeriodType = (short)obj.PeriodType;

            int period = obj.Period;
            if (obj.PeriodType == (int)PeriodType.Season)
            {
                period = period * 3 - 2;
            }
            row["fPeriod" + period.ToString()] = obj.SNewValue;
            return row;
        }

        /// <summary>
        /// Decides whether auditing must also write budget data: always when the owner organ has
        /// AuditAuth; otherwise it depends on the form and version sources and on whether any child
        /// changed a value.
        /// </summary>
        private bool IsNeedSaveBudgetData(Organ organ, Regulatebill bill)
        {
            bool needSaveBudget = false;

            if (organ.AuditAuth)
                needSaveBudget = true;
            else
            {
                // Without a form code the form and version cannot be checked, so no budget data is
                // written.
                if (bill.FormCode == "")
                    return false;

                VersionAccess vAccess = new VersionAccess(GetLoginData(), Transaction);
                SourceEnum versionSource = vAccess.GetVersionSource(bill.VersionCode);

                FormAccess fAccess = new FormAccess(GetLoginData(), Transaction);
                Form form = fAccess.GetForm(bill.FormCode);

                // A non-zero source on either the form or the version means budget data is saved
                // without checking values.
                if (form.Source != 0 || versionSource != 0)
                    needSaveBudget = true;
                else
                {
                    GroupRegulateRules rule = new GroupRegulateRules(GetLoginData(), Transaction);
                    // Caliber codes of the children are converted for this version before the old
                    // and new values are compared.
                    rule.ConvertBillsCaliberCode(bill.Bills, bill.VersionCode);

                    // A bill with no children counts as needing the save.
                    if (bill.Bills.Count < 1)
                    {
                        needSaveBudget = true;
                    }
                    else
                    {
                        foreach (Regulatebills child in bill.Bills)
                        {
                            // The first child whose text or numeric value changed makes the result
                            // false; only a bill whose children are all unchanged returns true.
                            if (child.SOldValue != child.SNewValue || child.DNewValue != child.DOldValue)
                                return false;
                        }
                        needSaveBudget = true;
                    }
                }
            }
            return needSaveBudget;
        }

        /// <summary>
        /// 根据调整单编码获得某一调整单的数据
        /// </summary>
        /// <param name="billcode">调整单编码</param>
        /// <returns>调整单数据</returns>
        public SELSARO.U8.Budget.BO.Regulatebill GetRegulatebill(string billcode)
        {
            // The bill is read first and the permission check follows, so a missing query right
            // still costs a read but returns nothing.
            SELSARO.U8.Budget.BO.Regulatebill bill = GetAccess().GetRegulatebill(billcode);

            Hashtable ht = new Hashtable();
            ht.Add("Organ", bill.OrganCode);
            // Checks module rights for the bill's organ; without IsQuery the message is also left
            // in ShareString for callers that read it, and the exception carries code 0.
            if (!new AuthSetAccess(GetLoginData(), Transaction).GetModuleAuth(ht).IsQuery)
            {
                ShareString = "您没有机构[" + bill.OrganCode + "]的查询权限。";
                throw new AppException(ShareString, 0);
            }

            return bill;
        }

        /// <summary>
        /// 返回指定编码的预算结构是否存在
        /// </summary>
        /// <param name="billcode">编码</param>
        /// <returns>True:存在，false:不存在</returns>
        public bool Contains(string billcode)
        {
            // Existence check passed straight through to the access layer.
            return GetAccess().Contains(billcode);
        }

        /// <summary>
        /// 得到调整单　用于显示
        /// </summary>
        /// <returns>顶端调整单集合</returns>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulatebillCollection()
		{
            //查询调整单信息
            SELSARO.U8.Budget.BO.RegulatebillCollection regulatebill = GetAccess().GetRegulatebillCollection();

            //调整单是否启用工作流
            if (base.IsFlowEnabled)
            {
                //查询在工作流中的调整单
                Hashtable htInWorkFlow = GetAccess().GetInWorkFlowRegulateBill();                

                //修改map的值
                foreach (Regulatebill child in regulatebill)
                {
                    // Values of the workflow table are bill codes and its keys combine bill code,
                    // user id and ",0"; BillWFState becomes 1 when this user's key is present, 2
                    // when the bill is in the flow under other keys, and 0 when it is absent.
                    if (htInWorkFlow.ContainsValue(child.BillCode))
                    {
                        //操作员须是工作流审核人
                        string key = child.BillCode + "," + base.GetLoginData().UserID + ",0";

                        if (htInWorkFlow.Contains(key))
                            child.BillWFState = 1;
                        else
                            child.BillWFState = 2;
                    }
                    else
                    {
                        child.BillWFState = 0;
                    }
                }
            }

            // When workflow is disabled, BillWFState is left as the access layer returned it.
            return regulatebill;
		}

        /// <summary>
        /// 得到指定单(billcode)的所有信息
        /// </summary>
        /// <param name="billcode">调整单编码</param>
        /// <returns>调整单子表数据集</returns>
        public SELSARO.U8.Budget.BO.RegulatebillsCollection GetRegulatebillsCollection(string billcode)
        {
            // Returns the child rows as stored, without the names or permission filtering that
            // ReBuild adds.
            return GetAccess().GetRegulatebillsCollection(billcode);
        }

        /// <summary>
        /// 获取多张调整单主表和子表数据-for 反审核调整单
        /// </summary>
        /// <param name="billcodes">billcodes</param>
        /// <returns>RegulatebillCollection</returns>
        public BO.RegulatebillCollection GetRegulateBillAndBillsCollection(string[] billcodes)
        {
            return GetAccess().GetRegulateBillAndBillsCollection(billcodes);
        }

        /// <summary>
        /// （调整单选定调整构成进行查询的功能）调整单查询－根据时间、调整构成等
        /// </summary>
        /// <param name="xmlDom">包含备查询调整单相关信息的dom</param>
        /// <returns>一个调整单子表含多条记录</returns>
        public XmlDocument QueryBillAndBills(XmlDocument xmlDom)
        {
            // The result starts as an empty root; GetBillNodeByBillInfo adds one Bill element per
            // bill code and each kept child adds a Bills element under it.
            XmlDocument resultDom = new XmlDocument();
            resultDom.LoadXml("<root></root>");
            XmlNode root = xmlDom.DocumentElement;

            //解析待查询的信息
            string startTime, endTime, versionCode;
            // The request must contain Date/StartTime, Date/EndTime, Version, ItemTarget and
            // Caliber; a missing node makes the read throw a NullReferenceException.
            XmlNode dateNode = root.SelectSingleNode("Date/StartTime");
            startTime = dateNode.InnerText;
            dateNode = root.SelectSingleNode("Date/EndTime");
            endTime = dateNode.InnerText;
            XmlNode versionNode = root.SelectSingleNode("Version");
            versionCode = versionNode.InnerText;

            StringDictionary itemCodeNameDic = new StringDictionary();
            StringDictionary targetCodeNameDic = new StringDictionary();
            XmlNode itemTargetNode = root.SelectSingleNode("ItemTarget");
            // Also fills the two name dictionaries passed by ref, which supply ItemName and
            // TargetName in the output.
            StringDictionary itemTargetPeriodDic = CreateItemTargetPeriodDicByXmlNode(itemTargetNode, ref itemCodeNameDic, ref targetCodeNameDic);
            RegulatebillCollection regulateBillCollection = new RegulatebillCollection();

            regulateBillCollection = GetAccess().GetRegulateBillCollectionByItemTargetPeriod(itemTargetPeriodDic, startTime, endTime, versionCode);
            int itemCount = regulateBillCollection.Count;
            // No matching bills at all is reported separately from having matches the user may not
            // see.
            if (itemCount == 0)
                throw new AppException("没有相应的调整单数据。", 0);

            // Only the first child of Caliber is read; its children hold the caliber lists
            // followed by the reject list.
            XmlNode caliberNode = root.SelectSingleNode("Caliber").ChildNodes[0];
            QueryRouteList routeFilterList = GetQueryRouteListByCaliberNode(caliberNode);

            regulateBillCollection = FillOrganAuth(regulateBillCollection);

            // itemCount holds the count from before the organ filter, so this distinguishes
            // "nothing found" from "all removed by permission".
            if (itemCount > 0 && regulateBillCollection.Count == 0)
                throw new AppException("在选中的调整单中，您没有相应的预算机构权限。", 0);

            bool isHaveAuth = false;
            foreach (Regulatebill bill in regulateBillCollection)
            {
                RegulatebillsCollection childs = bill.Bills;
                // A new handler instance is added to mDataAuthHandler on each pass of this loop,
                // so ReBuild raises the permission event for the children of each bill.
                mDataAuthHandler += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);
                // Fills period and caliber names and raises the data-permission event before the
                // children are written out.
                childs = ReBuild(childs);

                foreach (Regulatebills childRow in childs)
                {
                    // Set once any child survives permission checks, even if the route filter then
                    // leaves it out of the result.
                    isHaveAuth = true;
                    // With an empty route list every child is written; otherwise a route is built
                    // from the child's non-empty caliber pairs and only children whose route is
                    // matched are kept.
                    if (routeFilterList.Count < 1)
                        resultDom = CreateQueryResultDomByBillAndBills(resultDom, bill, childRow, itemCodeNameDic, targetCodeNameDic);
                    else
                    {
                        QueryRoute routeTmp = new QueryRoute();
                        CaliberItem item1 = new CaliberItem(childRow.CaliberKey1, childRow.CaliberCode1);
                        CaliberItem item2 = new CaliberItem(childRow.CaliberKey2, childRow.CaliberCode2);
                        CaliberItem item3 = new CaliberItem(childRow.CaliberKey3, childRow.CaliberCode3);
                        if (!item1.IsNull())
                            routeTmp.AddCaliberItem(item1);
                        if (!item2.IsNull())
                            routeTmp.AddCaliberItem(item2);
                        if (!item3.IsNull())
                            routeTmp.AddCaliberItem(item3);

                        if (routeFilterList.ContainsRoute(routeTmp))
                            resultDom = CreateQueryResultDomByBillAndBills(resultDom, bill, childRow, itemCodeNameDic, targetCodeNameDic);
                    }
                }
            }

            if (!isHaveAuth)
                throw new AppException("在选中的调整单中，您没有相应的预算机构或项目权限。", 0);

            return resultDom;
        }

        /// <summary>
        /// Appends one Bills element for a child row under its bill's Bill element, carrying
        /// display names and the old and new values, and returns the same document.
        /// </summary>
        private XmlDocument CreateQueryResultDomByBillAndBills(XmlDocument xmlDom, SELSARO.U8.Budget.BO.Regulatebill bill, SELSARO.U8.Budget.BO.Regulatebills bills, StringDictionary itemCodeNameDic, StringDictionary targetCodeNameDic)
        {
            //Bill
            XmlNode billNode = GetBillNodeByBillInfo(xmlDom, bill);

            //Bills
            XmlNode billsNode = xmlDom.CreateElement("Bills");

            XmlAttribute attrItemName = xmlDom.CreateAttribute("ItemName");
            // StringDictionary returns null for an unknown code, so the attribute is written with
            // a null value when the item was not in the request.
            attrItemName.Value = itemCodeNameDic[bills.ItemCode];
            billsNode.Attributes.Append(attrItemName);

            XmlAttribute attrCaliberKey1 = xmlDom.CreateAttribute("CaliberKey1");
            attrCaliberKey1.Value = bills.CaliberKey1Name;
            billsNode.Attributes.Append(attrCaliberKey1);

            XmlAttribute attrCaliberCode1 = xmlDom.CreateAttribute("CaliberCode1");
            attrCaliberCode1.Value = bills.CaliberCode1Name;
            billsNode.Attributes.Append(attrCaliberCode1);

            XmlAttribute attrCaliberKey2 = xmlDom.CreateAttribute("CaliberKey2");
            attrCaliberKey2.Value = bills.CaliberKey2Name;
            billsNode.Attributes.Append(attrCaliberKey2);

            XmlAttribute attrCaliberCode2 = xmlDom.CreateAttribute("CaliberCode2");
            attrCaliberCode2.Value = bills.CaliberCode2Name;
            billsNode.Attributes.Append(attrCaliberCode2);

            XmlAttribute attrCaliberKey3 = xmlDom.CreateAttribute("CaliberKey3");
            attrCaliberKey3.Value = bills.CaliberKey3Name;
            billsNode.Attributes.Append(attrCaliberKey3);

            XmlAttribute attrCaliberCode3 = xmlDom.CreateAttribute("CaliberCode3");
            attrCaliberCode3.Value = bills.CaliberCode3Name;
            billsNode.Attributes.Append(attrCaliberCode3);

            XmlAttribute attrTargetCode = xmlDom.CreateAttribute("TargetCode");
            attrTargetCode.Value = bills.TargetCode;
            billsNode.Attributes.Append(attrTargetCode);

            XmlAttribute attrTargetName = xmlDom.CreateAttribute("TargetName");
            attrTargetName.Value = targetCodeNameDic[bills.TargetCode];
            billsNode.Attributes.Append(attrTargetName);

            XmlAttribute attrPeriodName = xmlDom.CreateAttribute("PeriodName");
            attrPeriodName.Value = bills.PeriodName;
            billsNode.Attributes.Append(attrPeriodName);

            XmlAttribute attrOldValue = xmlDom.CreateAttribute("OldValue");
            // Numeric and text values are joined by an apostrophe, so DOldValue 100 with SOldValue
            // "x" gives "100'x".
            attrOldValue.Value = bills.DOldValue + "'" + bills.SOldValue;// 调整前的数值
            billsNode.Attributes.Append(attrOldValue);

            XmlAttribute attrNewValue = xmlDom.CreateAttribute("NewValue");
            attrNewValue.Value = bills.DNewValue + "'" + bills.SNewValue;// 调整后数值
            billsNode.Attributes.Append(attrNewValue);

            billNode.AppendChild(billsNode);

            return xmlDom;
        }

        /// <summary>
        /// Looks up the Bill element for the bill code among the root's direct children and creates
        /// and appends it when absent, so repeated children of one bill share one element.
        /// </summary>
        private XmlNode GetBillNodeByBillInfo(XmlDocument xmlDom, SELSARO.U8.Budget.BO.Regulatebill bill)
        {
            string billCode = bill.BillCode;
            XmlNode root = xmlDom.DocumentElement;

            // The bill code is placed directly inside the XPath string literal, so a code
            // containing an apostrophe produces an invalid expression.
            XmlNode billNode = root.SelectSingleNode("Bill[@BillCode='" + billCode + "']");

            if (billNode == null)
            {
                string state = bill.State.ToString();
                // Dates use the fixed yyyy-MM-dd pattern, e.g. 2 March in year 2024 becomes
                // "2024-03-02".
                string regualteDate = bill.RegulateDate.ToString("yyyy-MM-dd");
                string orign = bill.Organizer;
                string auditor = bill.Auditor;

                billNode = xmlDom.CreateElement("Bill");

                XmlAttribute attrBillCode = xmlDom.CreateAttribute("BillCode");
                attrBillCode.Value = billCode;
                billNode.Attributes.Append(attrBillCode);

                XmlAttribute attrState = xmlDom.CreateAttribute("State");
                attrState.Value = state;
                billNode.Attributes.Append(attrState);

                // The attribute is named "RegualteDate" exactly as written here; readers of this
                // XML must use that spelling.
                XmlAttribute attrRegualteDate = xmlDom.CreateAttribute("RegualteDate");
                attrRegualteDate.Value = regualteDate;
                billNode.Attributes.Append(attrRegualteDate);

                XmlAttribute attrOrgnizer = xmlDom.CreateAttribute("Organizer");
                attrOrgnizer.Value = orign;
                billNode.Attributes.Append(attrOrgnizer);

                XmlAttribute attrAuditor = xmlDom.CreateAttribute("Auditor");
                attrAuditor.Value = auditor;
                billNode.Attributes.Append(attrAuditor);

                root.AppendChild(billNode);
            }

            return billNode;
        }

        /// <summary>
        /// Walks ItemTarget three levels deep: second-level nodes give the item Code and Name,
        /// third-level nodes give the target Code and ShowName and a PeriodType child, and each
        /// third-level node adds an entry keyed "0", "1" and so on.
        /// </summary>
        private StringDictionary CreateItemTargetPeriodDicByXmlNode(XmlNode node, ref StringDictionary itemNameDic, ref StringDictionary targetNameDic)
        {
            string itemCode, targetCode, targetName, periodType;
            StringDictionary itemTargetDic = new StringDictionary();
            int dicIndex = 0;
            foreach (XmlNode itemNode in node)
            {
                foreach (XmlNode targetNode in itemNode)
                {
                    itemCode = targetNode.Attributes["Code"].Value;
                    // Only the first name seen for a code is kept; later duplicates are ignored
                    // rather than raising an error.
                    if (!itemNameDic.ContainsKey(itemCode))
                        itemNameDic.Add(itemCode, targetNode.Attributes["Name"].Value);

                    foreach (XmlNode periodNode in targetNode.ChildNodes)
                    {
                        targetCode = periodNode.Attributes["Code"].Value;
                        targetName = periodNode.Attributes["ShowName"].Value;
                        if (!targetNameDic.ContainsKey(targetCode))
                            targetNameDic.Add(targetCode, targetName);

                        periodType = periodNode.SelectSingleNode("PeriodType").InnerText;
                        // Each value has the form "item,target,periodType", so item A, target B
                        // and period type 2 give "A,B,2"; repeated pairs produce separate entries.
                        itemTargetDic.Add(dicIndex.ToString(), itemCode + "," + targetCode + "," + periodType);
                        dicIndex++;
                    }
                }
            }

            return itemTargetDic;
        }

        /// <summary>
        /// Builds the allowed caliber routes as the cross product of up to three caliber lists and
        /// then removes routes named in the reject list, which is always the node's last child.
        /// </summary>
        private QueryRouteList GetQueryRouteListByCaliberNode(XmlNode node)
        {
            // 查看是否有所选的构成列表，如果有则从中依次剔出它们并合成终极的查询路由
            //得到各个数据、机构构成的列表
            //将构成列表以预算机构为基准进行变型
            QueryRoute organCaliberList = new QueryRoute();
            QueryRoute curveCaliberList = new QueryRoute();
            QueryRoute moneyCaliberList = new QueryRoute();
            // count excludes the trailing reject list; only 1 to 3 leading lists are used, and
            // with none, or with four or more, no routes are built and the result is empty.
            int count = node.ChildNodes.Count - 1;
            if (count > 0 && count < 4)
            {
                XmlNode caliberNode = node.ChildNodes[0];
                organCaliberList = CreateCaliberListByNode(caliberNode);

                if (count > 1)
                {
                    caliberNode = node.ChildNodes[1];
                    curveCaliberList = CreateCaliberListByNode(caliberNode);

                    if (count > 2)
                    {
                        caliberNode = node.ChildNodes[2];
                        moneyCaliberList = CreateCaliberListByNode(caliberNode);
                    }
                }
            }

            QueryRouteList resultList = new QueryRouteList();
            // Cross product example: 2 entries in the first list and 3 in the second give 6
            // two-item routes; with a third list of 2 entries there are 12 three-item routes.
            foreach (CaliberItem organItem in organCaliberList)
            {
                QueryRoute routeTmp = new QueryRoute();
                routeTmp.AddCaliberItem(organItem);

                if (curveCaliberList.Count < 1)
                    resultList.AddQueryRoute(routeTmp);
                else
                {
                    foreach (CaliberItem curveItem in curveCaliberList)
                    {
                        QueryRoute routeTmp2 = new QueryRoute();
                        // The route is cloned so that each combination gets its own route object
                        // and does not share the parent route's list.
                        routeTmp2 = routeTmp.CloneRoute();
                        routeTmp2.AddCaliberItem(curveItem);
                        if (moneyCaliberList.Count < 1)
                            resultList.AddQueryRoute(routeTmp2);
                        else
                        {
                            foreach (CaliberItem moneyItem in moneyCaliberList)
                            {
                                QueryRoute routeTmp3 = new QueryRoute();
                                routeTmp3 = routeTmp2.CloneRoute();
                                routeTmp3.AddCaliberItem(moneyItem);
                                resultList.AddQueryRoute(routeTmp3);
                            }
                        }
                    }
                }
            }

            // Each child of the reject list is one route, whose children carry Key and Code
            // attributes.
            XmlNode rejectCaberList = node.ChildNodes[node.ChildNodes.Count - 1];
            for (int i = 0; i < rejectCaberList.ChildNodes.Count; i++)
            {
                XmlNode routeNode = rejectCaberList.ChildNodes[i];
                QueryRoute rejectRoute = new QueryRoute();

                for (int j = 0; j < routeNode.ChildNodes.Count; j++)
                {
                    XmlNode itemNode = routeNode.ChildNodes[j];
                    string key = itemNode.Attributes["Key"].Value;
                    string code = itemNode.Attributes["Code"].Value;
                    CaliberItem item = new CaliberItem(key, code);
                    rejectRoute.AddCaliberItem(item);
                }

                // Removal happens only when some route covers the reject route; RemoveQueryRoute
                // then drops the first route all of whose items occur in the reject route.
                if (resultList.ContainsRoute(rejectRoute))
                {
                    resultList.RemoveQueryRoute(rejectRoute);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Builds a one-key caliber list: the Archive node's Key paired with each
        /// ColumnData/ColumnValues child's Code.
        /// </summary>
        private QueryRoute CreateCaliberListByNode(XmlNode caliberNode)
        {
            QueryRoute list = new QueryRoute();
            string caliberKey = caliberNode.SelectSingleNode("Archive").Attributes["Key"].Value;
            XmlNode columnValuesNode = caliberNode.SelectSingleNode("ColumnData/ColumnValues");

            foreach (XmlNode columnValueNode in columnValuesNode)
            {
                string caliberCode = columnValueNode.Attributes["Code"].Value;
                CaliberItem item = new CaliberItem(caliberKey, caliberCode);
                list.AddCaliberItem(item);
            }

            return list;
        }

        /// <summary>
        /// 根据调整单编码得到调整效果数据
        /// </summary>
        /// <param name="billCode">调整单编码</param>
        /// <returns>调整效果数据</returns>
        public RegulatebillsCollection GetRegulateEffectDataByBillCode(string billCode)
        {
            // Effect rows as stored for the bill, returned without names or permission filtering.
            return GetAccess().GetRegulateEffectDataByBillCode(billCode);
        }

        /// <summary>
        /// 补充调整单的类型、状态、金额单位名称
        /// </summary>
        public Regulatebill ReBuild(Regulatebill ds)
        {
            // Fills display names for type, state and money unit on the given bill and returns the
            // same object.
            ds.TypeName = BGEnum.GetRegulateTypeName(ds.Type);
            ds.StateName = BGEnum.GetRegulateStateName(ds.State);
            ds.MoneyUnitName = BGEnum.GetMoneyUnitName(ds.MoneyUnit);
            return ds;
        }

        /// <summary>
        /// 补充调整单集合的类型、状态、金额单位名称
        /// </summary>
        public RegulatebillCollection ReBuild(RegulatebillCollection ds)
        {
            // Updates each bill in place; the returned collection is the one passed in.
            foreach (Regulatebill bill in ds)
            {
                bill.TypeName = BGEnum.GetRegulateTypeName(bill.Type);
                bill.StateName = BGEnum.GetRegulateStateName(bill.State);
                bill.MoneyUnitName = BGEnum.GetMoneyUnitName(bill.MoneyUnit);
            }
            return ds;
        }

        /// <summary>
        /// Lazily loads all caliber archives once per instance; later calls return the cached
        /// collection.
        /// </summary>
        private ArchiveCollection GetArchives()
        {
            if (mArchives == null)
            {
                mArchives = new CaliberArchiveAccessFactory(GetLoginData(), Transaction).GetArchives();
            }
            return mArchives;
        }

        private CaliberItemCollection GetArcItems(string caliberKey)
        {
            CaliberItemCollection items;
            if (mArcItemsHt.Contains(caliberKey))
            {
                items = (CaliberItemCollection)mArcItemsHt[caliberKey];
            }
            else
            {
                // Cache miss: the archive factory picks the access class for this caliber key and
                // its items are stored under the key.
                items = new CaliberArchiveAccessFactory(GetLoginData(), Transaction).GetCaliberAccessInstance(caliberKey).GetCaliberItems(caliberKey);
                mArcItemsHt.Add(caliberKey, items);
            }
            return items;
        }

        /// <summary>
        /// 补充调整单子表的期间名称及构成名称，并进行数据权限过滤
        /// </summary>
        /// <param name="ds">调整单子表</param>
        /// <returns>调整单子表</returns>
        public RegulatebillsCollection ReBuild(RegulatebillsCollection ds)
        {
            foreach (Regulatebills bills in ds)
            {
                // NotPeriod gives an empty name, Year gives "全" plus the type name, and any other
                // type gives the period number followed by the type name, e.g. period 3 gives "3"
                // plus that name.
                if (BGEnum.ToPeriodType(bills.PeriodType.ToString()) == PeriodType.NotPeriod)
                    bills.PeriodName = "";
                else if (BGEnum.ToPeriodType(bills.PeriodType.ToString()) == PeriodType.Year)
                    bills.PeriodName = "全" + BGEnum.GetPeriodTypeName(bills.PeriodType);
                else
                    bills.PeriodName = DataTypeConvert.ConvertToString(bills.Period) + BGEnum.GetPeriodTypeName(bills.PeriodType);

                // Names are looked up only for non-empty keys and codes; the indexers are used
                // directly, so their result for an unknown key or code decides what happens next.
                if (bills.CaliberKey1 != "")
                {
                    bills.CaliberKey1Name = GetArchives()[bills.CaliberKey1].Name;
                    CaliberItemCollection items = GetArcItems(bills.CaliberKey1);
                    if (bills.CaliberCode1 != "")
                        bills.CaliberCode1Name = items[bills.CaliberCode1].CaliberName;
                }
                if (bills.CaliberKey2 != "")
                {
                    bills.CaliberKey2Name = GetArchives()[bills.CaliberKey2].Name;
                    CaliberItemCollection items = GetArcItems(bills.CaliberKey2);
                    if (bills.CaliberCode2 != "")
                        bills.CaliberCode2Name = items[bills.CaliberCode2].CaliberName;
                }
                if (bills.CaliberKey3 != "")
                {
                    bills.CaliberKey3Name = GetArchives()[bills.CaliberKey3].Name;
                    CaliberItemCollection items = GetArcItems(bills.CaliberKey3);
                    if (bills.CaliberCode3 != "")
                        bills.CaliberCode3Name = items[bills.CaliberCode3].CaliberName;
                }
            }

            // The permission event is raised only when a handler is subscribed; the args carry the
            // same collection object that this method returns.
            if (mDataAuthHandler != null)
            {
                BudgetCollectionDataAuthArgs args = (BudgetCollectionDataAuthArgs)BudegetDataAuthFactory.getEventArgs(this, "BudgetCollectionDataAuthArgs", AuthControlType);
                args.DataCollection = ds;
                mDataAuthHandler(this, args);
            }
            return ds;
        }

        /// <summary>
        /// 通过工作流提交调整单
        /// </summary>
        /// <param name="EntityData">工作流实体数据</param>
        /// <returns>是否成功</returns>
        public bool SubmitRegulateByWorkFlow(WF_EntityData EntityData)
        {
            // Runs the state change and the workflow message in one transaction; every exception
            // is caught, its message is left in ShareString and false is returned.
            try
            {
                Transaction.Open();
                Transaction.Begin();
                using (WorkFlowRules wfrules = new WorkFlowRules(GetLoginData(), Transaction))
                {
                    // GetRegulatebill also checks the organ query right, so a user without it gets
                    // false here.
                    Regulatebill bill = GetRegulatebill(EntityData.Regulate);
                    // A bill that already has an auditor cannot be submitted; the error is raised
                    // by resource key.
                    if (bill.Auditor != "")
                    {
                        throw new AppException("WorkFlow.005", new string[0]);
                    }
                    // The current time is passed as the stamp, and UpdateBillState may run its own
                    // workflow service calls as part of this.
                    UpdateBillState(EntityData.Regulate, Convert.ToInt32(RegulateState.Submit).ToString(), GetLoginData().UserName, "", DateTime.Now.ToString());
                    wfrules.SendWorkFlowMessage(EntityData, WorkFlowObject.Regulate);
                }
                Transaction.Commit();
                return true;
            }
            catch (Exception e)
            {
                ShareString = e.Message;
                Transaction.RollBack();
                return false;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// 通过工作流取消提交调整单
        /// </summary>
        /// <param name="EntityData">工作流实体数据</param>
        /// <returns>是否成功</returns>
        public bool CancelSubmitRegulateByWorkFlow(WF_EntityData EntityData)
        {
            // Mirror of SubmitRegulateByWorkFlow that returns the bill to the edit state and
            // clears the submitter.
            try
            {
                Transaction.Open();
                Transaction.Begin();
                using (WorkFlowRules wfrules = new WorkFlowRules(GetLoginData(), Transaction))
                {
                    Regulatebill bill = GetRegulatebill(EntityData.Regulate);
                    if (bill.Auditor != "")
                    {
                        throw new AppException("WorkFlow.005", new string[0]);
                    }
                    UpdateBillState(EntityData.Regulate, Convert.ToInt32(RegulateState.Edit).ToString(), "", "", DateTime.Now.ToString());
                    wfrules.SendWorkFlowMessage(EntityData, WorkFlowObject.Regulate);
                }
                Transaction.Commit();
                return true;
            }
            catch (Exception e)
            {
                ShareString = e.Message;
                Transaction.RollBack();
                return false;
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// 按机构权限过滤调整单
        /// </summary>
        public RegulatebillCollection FillOrganAuth(RegulatebillCollection billCollection)
        {
            // The Organ entry with an empty code asks GetAuthDataCode for organ rights;
            // ControlType 1 and level 0 select the organ right table.
            Hashtable authHt = new Hashtable();
            bool isAdmin = true;
            authHt.Add("Organ", "");
            using (AuthSetAccess authAccess = new AuthSetAccess(GetLoginData(), Transaction))
            {
                authAccess.ControlType = 1;
                authHt = authAccess.GetAuthDataCode(authHt, ref isAdmin, 0);
            }
            if (!isAdmin)
            {
                // The loop runs backwards so removing a bill does not shift the indexes still to
                // be visited.
                for (int i = billCollection.Count - 1; i >= 0; i--)
                {
                    Regulatebill bill = billCollection[i];
                    if (!authHt.Contains(bill.OrganCode))
                    {
                        // Bills are removed by BillCode, and only bills whose OrganCode is missing
                        // from the allowed table; admins keep every bill.
                        billCollection.Remove(bill.BillCode);
                    }
                }
            }
            return billCollection;
        }

        /// <summary>
        /// 按机构权限过滤调整单子表
        /// </summary>
        public RegulatebillsCollection FillOrganAuth(RegulatebillsCollection billsCollection)
        {
            Hashtable authHt = new Hashtable();
            bool isAdmin = true;
            authHt.Add("Organ", "");
            using (AuthSetAccess authAccess = new AuthSetAccess(GetLoginData(), Transaction))
            {
                authAccess.ControlType = 1;
                authHt = authAccess.GetAuthDataCode(authHt, ref isAdmin, 0);
            }
            // The admin flag and the allowed table are kept on the instance and exposed through
            // OrganAuthIsAdmin and OrganAuthHash for reuse by the internal overload.
            mOrganAuthIsAdmin = isAdmin;
            if (!isAdmin)
            {
                mOrganAuthHash = authHt;
                for (int i = billsCollection.Count - 1; i >= 0; i--)
                {
                    Regulatebills bills = billsCollection[i];
                    // Only rows whose first caliber key is "Organ" are filtered; rows under any
                    // other first key are always kept.
                    if (!authHt.Contains(bills.CaliberCode1) && bills.CaliberKey1 == "Organ")
                    {
                        billsCollection.Remove(bills.RBId);
                    }
                }
            }
            return billsCollection;
        }

        /// <summary>
        /// 按项目与机构权限过滤调整单子表
        /// </summary>
        public RegulatebillsCollection FillItemAndOrganAuth(RegulatebillsCollection billsCollection)
        {
            // Checks each child's item and organ pair through module rights, asking the database
            // only once per distinct pair.
            Hashtable authKeys = new Hashtable();
            using (AuthSetAccess authAccess = new AuthSetAccess(GetLoginData(), Transaction))
            {
                Hashtable authCache = new Hashtable();
                for (int i = billsCollection.Count - 1; i >= 0; i--)
                {
                    Regulatebills bills = billsCollection[i];
                    authKeys.Clear();
                    authKeys.Add("Item", bills.ItemCode);
                    authKeys.Add("Organ", bills.CaliberCode1);
                    // The cache key joins item and first caliber code with an apostrophe, e.g.
                    // item A and organ B give "A'B"; the first caliber code is used as the organ
                    // whatever its key is.
                    string key = bills.ItemCode + "'" + bills.CaliberCode1;
                    if (authCache.Contains(key))
                    {
                        if (!((ModuleAuth)authCache[key]).IsItemQuery)
                            billsCollection.Remove(bills.RBId);
                    }
                    else
                    {
                        ModuleAuth auth = authAccess.GetModuleAuth(authKeys);
                        authCache.Add(key, auth);
                        if (!auth.IsItemQuery)
                            billsCollection.Remove(bills.RBId);
                    }
                }
            }
            return billsCollection;
        }

        /// <summary>
        /// Same filter as FillOrganAuth(RegulatebillsCollection) but with a table and flag the
        /// caller already holds, so no rights are read.
        /// </summary>
        internal RegulatebillsCollection FillOrganAuth(RegulatebillsCollection billsCollection, Hashtable ht, bool isAdmin)
        {
            if (!isAdmin)
            {
                for (int i = billsCollection.Count - 1; i >= 0; i--)
                {
                    Regulatebills bills = billsCollection[i];
                    if (!ht.Contains(bills.CaliberCode1) && bills.CaliberKey1 == "Organ")
                    {
                        billsCollection.Remove(bills.RBId);
                    }
                }
            }
            return billsCollection;
        }

        /// <summary>
        /// 按项目权限过滤调整单子表
        /// </summary>
        public RegulatebillsCollection FillItemAuth(RegulatebillsCollection billsCollection)
        {
            Hashtable authHt = new Hashtable();
            bool isAdmin = true;
            authHt.Add("Item", "");
            using (AuthSetAccess authAccess = new AuthSetAccess(GetLoginData(), Transaction))
            {
                // ControlType 3 at level -1 reads item rights; the returned table maps item codes
                // to ModuleAuth objects.
                authAccess.ControlType = 3;
                authHt = authAccess.GetAuthDataCode(authHt, ref isAdmin, -1);
            }
            mItemAuthIsAdmin = isAdmin;
            if (!isAdmin)
            {
                mItemAuthHash = authHt;
                for (int i = billsCollection.Count - 1; i >= 0; i--)
                {
                    Regulatebills bills = billsCollection[i];
                    // A row is removed when its item is absent from the table or its ModuleAuth
                    // lacks IsItemQuery; admins skip the filter entirely.
                    if (!authHt.Contains(bills.ItemCode) || !((ModuleAuth)authHt[bills.ItemCode]).IsItemQuery)
                    {
                        billsCollection.Remove(bills.RBId);
                    }
                }
            }
            return billsCollection;
        }

        /// <summary>
        /// Same item filter using a table and flag supplied by the caller, such as those kept in
        /// mItemAuthHash and mItemAuthIsAdmin.
        /// </summary>
        internal RegulatebillsCollection FillItemAuth(RegulatebillsCollection billsCollection, Hashtable ht, bool isAdmin)
        {
            if (!isAdmin)
            {
                for (int i = billsCollection.Count - 1; i >= 0; i--)
                {
                    Regulatebills bills = billsCollection[i];
                    if (!ht.Contains(bills.ItemCode) || !((ModuleAuth)ht[bills.ItemCode]).IsItemQuery)
                    {
                        billsCollection.Remove(bills.RBId);
                    }
                }
            }
            return billsCollection;
        }

        /// <summary>
        /// 检查调整的单元格是否已存在未审批的相同构成的调整单
        /// </summary>
        /// <param name="xml">调整单元格信息</param>
        /// <returns>重复的单元格（列,行）列表</returns>
        public ArrayList CheckRegulateCellRepeat(string xml)
        {
            // Returns "col,row" strings for request cells whose constitute already belongs to a
            // bill not in the Audit state, each cell at most once.
            ArrayList repeatCells = new ArrayList();
            XmlDocument doc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources such as DTDs named in
            // the input.
            doc.XmlResolver = null;
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;
            string formCode = root.SelectSingleNode("FormCode").InnerText;
            string versionCode = root.SelectSingleNode("VersionCode").InnerText;
            string organCode = root.SelectSingleNode("OrganCode").InnerText;
            string billCode = root.SelectSingleNode("BillCode").InnerText;
            XmlNode itemGroupsNode = root.SelectSingleNode("ItemGroups");

            using (MakingAccess makingAccess = new MakingAccess(GetLoginData(), Transaction))
            {
                // The form must have state rows for this version and organ under state type 4;
                // with none, the check stops before any cell is examined.
                StateData stateData = makingAccess.TableStateList(versionCode, 4, formCode, organCode);
                if (stateData.BG_State.Rows.Count == 0)
                    throw new AppException("调整的表未曾发布。", 99);
            }

            using (RegulatebillAccess access = new RegulatebillAccess(GetLoginData(), Transaction))
            {
                foreach (XmlNode groupNode in itemGroupsNode.ChildNodes)
                {
                    string caliberKey1 = "";
                    string caliberCode1 = "";
                    string caliberKey2 = "";
                    string caliberCode2 = "";
                    string caliberKey3 = "";
                    string caliberCode3 = "";
                    string itemCode = "";
                    string targetCode = "";
                    XmlNodeList archiveNodes = groupNode.SelectNodes("Archive");
                    int period = Convert.ToInt32(groupNode.SelectSingleNode("Period").Attributes["Value"].Value);
                    int index = 1;
                    // Archive nodes fill the caliber pairs in order; a fourth or later Archive is
                    // ignored, and missing ones leave empty strings.
                    foreach (XmlNode archiveNode in archiveNodes)
                    {
                        if (index == 1)
                        {
                            caliberKey1 = archiveNode.Attributes["Key"].Value;
                            caliberCode1 = archiveNode.Attributes["Code"].Value;
                        }
                        else if (index == 2)
                        {
                            caliberKey2 = archiveNode.Attributes["Key"].Value;
                            caliberCode2 = archiveNode.Attributes["Code"].Value;
                        }
                        else if (index == 3)
                        {
                            caliberKey3 = archiveNode.Attributes["Key"].Value;
                            caliberCode3 = archiveNode.Attributes["Code"].Value;
                        }
                        index++;
                        // Item and target codes are read inside the archive loop, so a group
                        // without Archive nodes keeps both as empty strings.
                        itemCode = groupNode.SelectSingleNode("Item").Attributes["Code"].Value;
                        targetCode = groupNode.SelectSingleNode("Target").Attributes["Code"].Value;
                    }

                    Regulatebills bills = new Regulatebills();
                    bills.ItemCode = itemCode;
                    bills.TargetCode = targetCode;
                    bills.CaliberKey1 = caliberKey1;
                    bills.CaliberKey2 = caliberKey2;
                    bills.CaliberKey3 = caliberKey3;
                    bills.CaliberCode1 = caliberCode1;
                    bills.CaliberCode2 = caliberCode2;
                    bills.CaliberCode3 = caliberCode3;
                    bills.Period = period;
                    bills.BillCode = billCode;

                    // The lookup uses the same constitute match that InsertBill checks, and the
                    // group's BillCode is set on the probe row passed in.
                    Regulatebill existBill = access.GetRegulatebillByConstitutes(bills, versionCode);
                    string cell = groupNode.SelectSingleNode("Col").InnerText + "," + groupNode.SelectSingleNode("Row").InnerText;
                    // Audit is the only state that does not count as a repeat; Contains keeps each
                    // cell once even when several groups point to it.
                    if (existBill != null && existBill.State != Convert.ToInt32(RegulateState.Audit) && !repeatCells.Contains(cell))
                    {
                        repeatCells.Add(cell);
                    }
                }
            }
            doc.RemoveAll();
            return repeatCells;
        }

        /// <summary>
        /// Organ table saved by the last non-admin FillOrganAuth(RegulatebillsCollection) call;
        /// null before any such call.
        /// </summary>
        internal Hashtable OrganAuthHash
        {
            get
            {
                return mOrganAuthHash;
            }
        }

        /// <summary>
        /// Reads true until a FillOrganAuth(RegulatebillsCollection) call has recorded a non-admin
        /// result.
        /// </summary>
        internal bool OrganAuthIsAdmin
        {
            get
            {
                return mOrganAuthIsAdmin;
            }
        }

        /// <summary>
        /// Item table saved by the last non-admin FillItemAuth(RegulatebillsCollection) call; null
        /// before any such call.
        /// </summary>
        internal Hashtable ItemAuthHash
        {
            get
            {
                return mItemAuthHash;
            }
        }

        /// <summary>
        /// Reads true until a FillItemAuth(RegulatebillsCollection) call has recorded a non-admin
        /// result.
        /// </summary>
        internal bool ItemAuthIsAdmin
        {
            get
            {
                return mItemAuthIsAdmin;
            }
        }

        /// <summary>
        /// An ordered set of caliber items describing one combination of key and code pairs; items
        /// added through AddCaliberItem go into the private list, which Count and the indexer read.
        /// </summary>
        internal class QueryRoute : ArrayList
        {
            ArrayList array = new ArrayList();
            public void AddCaliberItem(CaliberItem item)
            {
                array.Add(item);
            }

            public override int Count
            {
                get
                {
                    return array.Count;
                }
            }

            public override object this[int index]
            {
                get
                {
                    return array[index];
                }
            }

            /// <summary>
            /// Tests the items enumerated from this route one by one and returns false at the first
            /// that findRoute does not contain; an empty enumeration gives true.
            /// </summary>
            public bool CoverRoute(QueryRoute findRoute)
            {
                foreach (CaliberItem findItem in this)
                {
                    if (!findRoute.ContainsItem(findItem))
                        return false;
                }

                return true;
            }

            /// <summary>
            /// 判断某构成项是否在该列表中被包含了，主要用于从QueryRouteList.ContainsRoute 中被调用。
            /// </summary>
            /// <param name="findItem">要寻找的构成项</param>
            /// <returns>是或否</returns>
            public bool ContainsItem(CaliberItem findItem)
            {
                foreach (CaliberItem item in this)
                {
                    if (item.Equals(findItem))
                        return true;
                }

                return false;
            }

            /// <summary>
            /// Makes a new route with the same item references, so later additions to the clone
            /// leave the source unchanged.
            /// </summary>
            public QueryRoute CloneRoute()
            {
                QueryRoute retRoute = new QueryRoute();
                foreach (CaliberItem item in this)
                {
                    retRoute.AddCaliberItem(item);
                }
                return retRoute;
            }
        }

        /// <summary>
        /// List of QueryRoute objects held in a private list; AddQueryRoute, RemoveQueryRoute,
        /// ContainsRoute and Count all use that list.
        /// </summary>
        internal class QueryRouteList : ArrayList
        {
            ArrayList array = new ArrayList();
            public override int Count
            {
                get
                {
                    return array.Count;
                }
            }

            public void AddQueryRoute(QueryRoute item)
            {
                array.Add(item);
            }

            /// <summary>
            /// Removes the first stored route whose every item is contained in delItems; when none
            /// matches, delItem stays null and ArrayList.Remove leaves the list unchanged.
            /// </summary>
            public void RemoveQueryRoute(QueryRoute delItems)
            {
                QueryRoute delItem = null;
                int itemCount = 0;
                foreach (QueryRoute items in array)
                {
                    itemCount = 0;
                    foreach (CaliberItem item in items)
                    {
                        if (delItems.ContainsItem(item))
                            itemCount++;
                    }
                    if (items.Count == itemCount)
                    {
                        delItem = items;
                        break;
                    }
                }
                array.Remove(delItem);
            }

            /// <summary>
            /// True when any stored route covers findRoute, checked through CoverRoute on each
            /// stored route in turn.
            /// </summary>
            public bool ContainsRoute(QueryRoute findRoute)
            {
                foreach (QueryRoute listRoute in array)
                {
                    if (listRoute.CoverRoute(findRoute))
                        return true;
                }

                return false;
            }
        }
        
        /// <summary>
        /// One caliber key and code pair; both default to empty strings.
        /// </summary>
        internal class CaliberItem
        {
            public string CaliberKey
            {
                get
                {
                    return mKey;
                }
                set
                {
                    mKey = value;
                }
            }

            public string CaliberCode
            {
                get
                {
                    return mCode;
                }
                set
                {
                    mCode = value;
                }
            }

            private string mKey = "";
            private string mCode = "";

            public CaliberItem(string keyValue, string codeValue)
            {
                CaliberKey = keyValue;
                CaliberCode = codeValue;
            }

            /// <summary>
            /// Compares key and code with ordinal string equality; this overload does not override
            /// object.Equals, so collection lookups that use object.Equals compare by reference
            /// instead.
            /// </summary>
            public bool Equals(CaliberItem item)
            {
                if (item.CaliberKey == CaliberKey && item.CaliberCode == CaliberCode)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// A pair missing either part counts as empty and is left out when routes are built
            /// from child rows.
            /// </summary>
            public bool IsNull()
            {
                if (CaliberKey == "" || CaliberCode == "")
                    return true;
                else
                    return false;
            }
        }        

        /// <summary>
        /// （调整单选定调整构成进行查询的功能）调整单查询－根据时间、调整构成等，调整单子表从调整OR基期数据效果表取
        /// </summary>
        /// <param name="xmlDom">包含备查询调整单相关信息的dom</param>
        /// <returns>一个调整单子表含多条记录</returns>
        public XmlDocument QueryBillAndBillsFromEffects(XmlDocument xmlDom)
        {
            // Same request parsing as QueryBillAndBills, but the child rows come from the effect
            // data and the output is built by CreateQueryResultDomByEffects.
            XmlNode root = xmlDom.DocumentElement;

            //解析待查询的信息
            string startTime, endTime, versionCode;
            XmlNode dateNode = root.SelectSingleNode("Date/StartTime");
            startTime = dateNode.InnerText;
            dateNode = root.SelectSingleNode("Date/EndTime");
            endTime = dateNode.InnerText;
            XmlNode versionNode = root.SelectSingleNode("Version");
            versionCode = versionNode.InnerText;

            StringDictionary itemCodeNameDic = new StringDictionary();
            StringDictionary targetCodeNameDic = new StringDictionary();
            XmlNode itemTargetNode = root.SelectSingleNode("ItemTarget");
            StringDictionary itemTargetPeriodDic = CreateItemTargetPeriodDicByXmlNode(itemTargetNode, ref itemCodeNameDic, ref targetCodeNameDic);
            
            //开始去取数据
            //查询调整单以及他的调整构成只Bill查询“已审批”状态的单据。效果查询不限制
            ArrayList dsCol = GetAccess().GetRegulateBillEffectsByItemTargetPeriod(itemTargetPeriodDic, startTime, endTime, versionCode);
            // The access call returns bill headers at index 0 and effect child rows at index 1.
            RegulatebillCollection regulateBillCollection = (RegulatebillCollection)dsCol[0];
            RegulatebillsCollection regulateBillsCollection = (RegulatebillsCollection)dsCol[1];

            int itemCount = regulateBillCollection.Count;
            if (itemCount == 0)
                throw new AppException("没有相应的调整单数据。", 0);

            // Bills are filtered by organ; the child rows are filtered separately below and are
            // not limited to the surviving bills.
            regulateBillCollection = FillOrganAuth(regulateBillCollection);
            if (itemCount > 0 && regulateBillCollection.Count == 0)
                throw new AppException("在选中的调整单中，您没有相应的预算机构权限。", 0);

            bool isHaveAuth = false;
            // isHaveAuth means child rows existed before permission filtering, so the check below
            // can tell "removed by rights" apart from "none found".
            if (regulateBillsCollection.Count > 0)
                isHaveAuth = true;
            // The current user is looked up by UserID among all users; admins skip the item and
            // organ filtering of child rows.
            var ult = new SELSARO.U8.Budget.Access.UserAccess(GetLoginData(), null).GetUsers()[GetLoginData().UserID];
            if (!ult.IsAdmin)
            {
                // The first row's key decides the filter for all rows: "Organ" selects the
                // combined item and organ check, anything else selects item rights only.
                if (regulateBillsCollection.Count > 0 && regulateBillsCollection[0].CaliberKey1 == "Organ")
                {
                    regulateBillsCollection = FillItemAndOrganAuth(regulateBillsCollection);
                }
                else
                {
                    // The item table from an earlier FillItemAuth call on this instance is reused
                    // when present.
                    if (mItemAuthHash == null)
                        regulateBillsCollection = FillItemAuth(regulateBillsCollection);
                    else
                        regulateBillsCollection = FillItemAuth(regulateBillsCollection, mItemAuthHash, mItemAuthIsAdmin);
                }
            }

            if (isHaveAuth && regulateBillsCollection.Count == 0)
                throw new AppException("在选中的调整单中，您没有相应的预算机构或项目权限。", 0);

            // Names are filled and the permission event is raised only after the collection has
            // been filtered.
            regulateBillsCollection = ReBuild(regulateBillsCollection);

            return CreateQueryResultDomByEffects(xmlDom, regulateBillCollection, regulateBillsCollection, itemCodeNameDic, targetCodeNameDic);
        }


        
        /// <summary>
        /// （调整单查询、基期发布数据回显）得到调整OR基期初始数据集（所有）
        /// </summary>
        /// <param name="ds">ds</param>
        /// <param name="cVersionCode">CVersionCode</param>
        /// <returns>结果数据集</returns>
        public BudgetData GetRegulateInitBudgetData(BudgetData ds, string cVersionCode)
        {
            //A得到（调整or基期）发布数据集---->里只包含了“基本表目标值”和（考核表文字项）
            //B得到调整OR基期对应的效果数据集---->调整单数据只包含了调整值，需要在A的基础上创建新的行，同A的目标的旧表值。

            //生成B
            BudgetData modifyData = new BudgetData();
            // Maps caliber key to the published row whose GetTarget2 result is "1", so that effect
            // rows can write old values into it.
            Hashtable ht = new Hashtable();
            DataConvert dataCov = new DataConvert(null);

            // The copy is taken before the loop below gives those published rows new ids, so the
            // copied rows keep the earlier values of column 0.
            DataTable modifyTable = ds.BG_FormBGDatas.Copy();


            modifyData.Tables.Clear();
            modifyData.Tables.Add(modifyTable);

            ArrayList deletedRow = new ArrayList();
            //首先把发布数据中的目标值行，全部变成基本值
            //同时，生成发布数据的哈西表
            foreach (BudgetData.BG_FormBGDatasRow preRow in ds.BG_FormBGDatas.Rows)
            {
                // Only rows with GetTarget2 equal to "1" get a new id and an entry in the table;
                // for a repeated key, the first row is kept.
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTarget2(preRow.cTargetCode) == "1")  //是目标值
                {
                    preRow[0] = System.Guid.NewGuid().ToString();
                    string key = dataCov.GetCaliberKey(preRow, false);

                    //把发布数据值生成哈西项
                    if (!ht.Contains(key))
                        ht.Add(key, preRow);
                    
                }
            }

            //把调整数据中的值，统一改成基本值，同时把实际数据中的行添加至删除列表
            foreach (BudgetData.BG_FormBGDatasRow preRow in modifyData.Tables[0].Rows)
            {
                if (SELSARO.U8.Budget.BO.BudgetTarget.GetTarget2(preRow.cTargetCode) == "1")
                {
                    // In the copy, the second character of the target code is replaced with '6',
                    // so "A1B" becomes "A6B".
                    preRow.cTargetCode = preRow.cTargetCode.Substring(0, 1) + "6" + preRow.cTargetCode.Substring(2);
                }
                else
                {
                    // Rows are collected and removed after the loop, because removing them while
                    // enumerating Rows would break the enumeration.
                    deletedRow.Add(preRow);//把旧版实际值行加入删除行
                }
            }
            for (int i = 0; i < deletedRow.Count; i++)
            {
                modifyData.Tables[0].Rows.Remove((DataRow)deletedRow[i]);
            }

            //获得对应的效果表---调整前的数据（对应着基本数据中的旧值----对比：发布信息是应该是新值）
            DataSet changedTable = GetAccess().GetRegulateEffectByBudgetData(ds, cVersionCode);

            // Each effect row writes fOldValue into the matching published row's period column;
            // seasonal period s maps to fPeriod(3s−2), and other period types use iPeriod as it
            // is.
            foreach (DataRow mdfyRow in changedTable.Tables[0].Rows)
            {
                string key = dataCov.GetKey(mdfyRow);
                if (ht.Contains(key))//如果是在已有发布数据之下的内容
                {
                    if (Convert.ToInt32(mdfyRow["iPeriodType"]) == Convert.ToInt32(PeriodType.Season))
                    {
                        int period = Convert.ToInt32(mdfyRow["iPeriod"]) * 3 - 2;
                        ((DataRow)ht[key])["fPeriod" + period.ToString()] = mdfyRow["fOldValue"];
                    }
                    else//年，半年都
                    {
                        //修改上一期数据的值
                        ((DataRow)ht[key])["fPeriod" + mdfyRow["iPeriod"].ToString()] = mdfyRow["fOldValue"];
                    }

                }
            }

            // The renamed copy rows are merged into ds, so the caller gets the published rows with
            // old values plus the renamed rows.
            ds.Merge(modifyData);
            return ds;
        }

        /// <summary>
        /// Builds the result from effect rows: the root records the column choices and the largest
        /// number of adjustments under one Bills element, and each distinct child key gets a Bills
        /// element holding one Bill element per adjustment.
        /// </summary>
        private XmlDocument CreateQueryResultDomByEffects(XmlDocument xmlDom, RegulatebillCollection billCollection, RegulatebillsCollection billsCollection, StringDictionary itemCodeNameDic, StringDictionary targetCodeNameDic)
        {
            XmlDocument resultDom = new XmlDocument();
            // MaxRegulateCol is the first attribute, and is later set through Attributes[0]; the
            // checkbox attributes are added after it.
            resultDom.LoadXml("<root MaxRegulateCol=\"0\"></root>");
            //数据列头
            XmlNodeList showColNode = xmlDom.DocumentElement.SelectNodes("ShowColumn");
            // Each child of the first ShowColumn node becomes an attribute checkbox0, checkbox1
            // and so on, holding its text.
            for (int i = 0; i < showColNode[0].ChildNodes.Count; i++)
            {
                SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlAppendAttribute(resultDom, resultDom.DocumentElement, "checkbox" + i.ToString(), showColNode[0].ChildNodes[i].InnerText);
            }

            //构成
            XmlNode caliberNode = xmlDom.DocumentElement.SelectSingleNode("Caliber").ChildNodes[0];
            QueryRouteList routeFilterList = GetQueryRouteListByCaliberNode(caliberNode);
            int maxRegulateCol = 0;
            int curRegulateCol = 1;
            ArrayList listBillCode = new ArrayList();
            RegulatebillsCollection filterReCol = new RegulatebillsCollection();
            for (int i = 0; i < billsCollection.Count; i++)
            {
                Regulatebills bills = billsCollection[i];
                //根据构成进行筛选
                if (routeFilterList.Count > 0)
                {
                    QueryRoute routeTmp = new QueryRoute();
                    CaliberItem item1 = new CaliberItem(bills.CaliberKey1, bills.CaliberCode1);
                    CaliberItem item2 = new CaliberItem(bills.CaliberKey2, bills.CaliberCode2);
                    CaliberItem item3 = new CaliberItem(bills.CaliberKey3, bills.CaliberCode3);
                    if (!item1.IsNull())
                        routeTmp.AddCaliberItem(item1);
                    if (!item2.IsNull())
                        routeTmp.AddCaliberItem(item2);
                    if (!item3.IsNull())
                        routeTmp.AddCaliberItem(item3);

                    if (!routeFilterList.ContainsRoute(routeTmp))
                    {
                        continue;
                    }
                }
                //为了舍弃whichTable属性 添加两个字段 重建Bills的节点
                XmlNode billNode = GetBillNodeByBillInfo(resultDom, billCollection[bills.BillCode]);
                bills.ItemName = itemCodeNameDic[bills.ItemCode];
                bills.TargetAlias = targetCodeNameDic[bills.TargetCode];
                // The first child with a given Key starts a new Bills group; later ones with the
                // same Key join the last group, so rows must arrive grouped by Key.
                if (!listBillCode.Contains(bills.Key))
                {
                    listBillCode.Add(bills.Key);
                    filterReCol.Add(bills);
                    CreateQueryResultNodeByEffects(true, resultDom, billNode, bills);
                    // Counts adjustments per group: keys A, A, A, B make the A group 3 long, so
                    // the maximum becomes 3 when B starts and the counter goes back to 1.
                    if (curRegulateCol > maxRegulateCol)
                        maxRegulateCol = curRegulateCol;
                    curRegulateCol = 1;
                }
                else
                {
                    CreateQueryResultNodeByEffects(false, resultDom, billNode, bills);
                    curRegulateCol++;
                }
            }

            //如果调整数据查询 继续查找Fact数值填充
            if (resultDom.DocumentElement.Attributes["checkbox3"].InnerText != "0" && filterReCol.Count > 0)
            {
                //调用预算计算 得到调整单对应的本期值
                BudgetDataCell budgetDataCel = ConvertRegulatebillsToBudgetDataCell(filterReCol);
                // The query covers periods 1 to 12 with an empty version code.
                CustomQueryFormContent stg = new CustomQueryFormContent();
                stg.PeriodStart = 1;
                stg.PeriodEnd = 12;
                stg.VersionCode = "";
                using (MakingServiceAccess msAccess = new MakingServiceAccess(GetLoginData(), Transaction))
                {
                    budgetDataCel = msAccess.FillBudgetData(stg, budgetDataCel);
                }
                DataConvert dc = new DataConvert(null);
                Hashtable ht = new Hashtable();
                foreach (DataRow dr in budgetDataCel.Tables[0].Rows)
                {
                    //根据实体 -- 改单子的性质  
                    dr["cTargetCode"] = SELSARO.U8.Budget.BO.BudgetTarget.ConvertToBudget(dr["cTargetCode"].ToString());

                    string key = dc.GetKey(dr) + "'" + dr["iPeriod"].ToString();

                    //把发布数据值生成哈西项
                    ht.Add(key, dr);
                }

                //根据调整单构成拿到真实值并且填充XMl
                for (int i = 0; i < resultDom.DocumentElement.ChildNodes.Count; i++)
                {
                    // The root child at position i is paired with the filtered row at the same
                    // position, and the looked-up row's fPeriod becomes its FactData attribute.
                    DataRow dr = (DataRow)ht[dc.GetRegulatebillsKeyForNotPeriod(filterReCol[i]) + "'" + filterReCol[i].Period.ToString()];
                    XmlAttribute attr = resultDom.CreateAttribute("FactData");
                    attr.Value = Convert.ToString(dr["fPeriod"]);
                    resultDom.DocumentElement.ChildNodes[i].Attributes.Append(attr);

                }
            }

            //最后一个调整单的列数在循环结束后补充比较
            if (curRegulateCol > maxRegulateCol)
                maxRegulateCol = curRegulateCol;

            resultDom.DocumentElement.Attributes[0].Value = maxRegulateCol.ToString();
            return resultDom;
        }

        /// <summary>
        /// Moves the freshly appended Bill element from the root into a Bills group, creating a new
        /// group when type is true, and records the old and new values on the Bill element.
        /// </summary>
        private void CreateQueryResultNodeByEffects(bool type, XmlDocument resultDom, XmlNode billNode, Regulatebills bills)
        {
            XmlNode billsNode = null;
            
            // Removing the Bill element first makes the Bills element LastChild again; it also
            // means later lookups by this bill code no longer find it under the root, so each
            // adjustment gets its own Bill element.
            resultDom.DocumentElement.RemoveChild(billNode);

            if (type)
            {
                billsNode = resultDom.CreateElement("Bills");

                XmlAttribute attrItemName = resultDom.CreateAttribute("ItemName");
                attrItemName.Value = bills.ItemName;
                billsNode.Attributes.Append(attrItemName);

                XmlAttribute attrCaliberKey1 = resultDom.CreateAttribute("CaliberKey1");
                attrCaliberKey1.Value = bills.CaliberKey1Name;
                billsNode.Attributes.Append(attrCaliberKey1);

                XmlAttribute attrCaliberCode1 = resultDom.CreateAttribute("CaliberCode1");
                attrCaliberCode1.Value = bills.CaliberCode1Name;
                billsNode.Attributes.Append(attrCaliberCode1);

                XmlAttribute attrCaliberKey2 = resultDom.CreateAttribute("CaliberKey2");
                attrCaliberKey2.Value = bills.CaliberKey2Name;
                billsNode.Attributes.Append(attrCaliberKey2);

                XmlAttribute attrCaliberCode2 = resultDom.CreateAttribute("CaliberCode2");
                attrCaliberCode2.Value = bills.CaliberCode2Name;
                billsNode.Attributes.Append(attrCaliberCode2);

                XmlAttribute attrCaliberKey3 = resultDom.CreateAttribute("CaliberKey3");
                attrCaliberKey3.Value = bills.CaliberKey3Name;
                billsNode.Attributes.Append(attrCaliberKey3);

                XmlAttribute attrCaliberCode3 = resultDom.CreateAttribute("CaliberCode3");
                attrCaliberCode3.Value = bills.CaliberCode3Name;
                billsNode.Attributes.Append(attrCaliberCode3);

                XmlAttribute attrTargetCode = resultDom.CreateAttribute("TargetCode");
                attrTargetCode.Value = bills.TargetCode;
                billsNode.Attributes.Append(attrTargetCode);

                XmlAttribute attrTargetName = resultDom.CreateAttribute("TargetName");
                attrTargetName.Value = bills.TargetAlias;
                billsNode.Attributes.Append(attrTargetName);

                XmlAttribute attrPeriodName = resultDom.CreateAttribute("PeriodName");
                attrPeriodName.Value = bills.PeriodName;
                billsNode.Attributes.Append(attrPeriodName);

                resultDom.DocumentElement.AppendChild(billsNode);
            }
            // Both branches attach to the root's last child, which is the group just created or
            // the group started by the previous key.
            billsNode = resultDom.DocumentElement.LastChild;
            billsNode.AppendChild(billNode);

            XmlAttribute attrOldValue = resultDom.CreateAttribute("OldValue");
            // Values are joined as number, apostrophe and text, e.g. 100 and "x" give "100'x".
            attrOldValue.Value = bills.DOldValue + "'" + bills.SOldValue; // 调整前的数值
            billNode.Attributes.Append(attrOldValue);

            XmlAttribute attrNewValue = resultDom.CreateAttribute("NewValue");
            attrNewValue.Value = bills.DNewValue + "'" + bills.SNewValue; // 调整后数值
            billNode.Attributes.Append(attrNewValue);
        }

        /// <summary>
        /// 把调整单子表转换为预算数据单元集，用于取得调整构成对应的实际数据。
        /// </summary>
        /// <param name="execList">调整单的Bills（子表）</param>
        /// <returns>预算数据单元集</returns>
        internal BudgetDataCell ConvertRegulatebillsToBudgetDataCell(RegulatebillsCollection execList)
        {
            // One cell row per child, using the fact target code from ConvertToFact and an empty
            // form code, to be filled with actual values by MakingServiceAccess.
            BudgetDataCell bdt = new BudgetDataCell();
            for (int i = 0; i < execList.Count; i++)
            {
                System.Data.DataRow dr = bdt.Tables[0].NewRow();
                dr["cFormCode"] = "";
                dr["cItemCode"] = execList[i].ItemCode;
                dr["cTargetCode"] = SELSARO.U8.Budget.BO.BudgetTarget.ConvertToFact(execList[i].TargetCode);
                dr["cCaliberKey1"] = execList[i].CaliberKey1;
                dr["cCaliberKey2"] = execList[i].CaliberKey2;
                dr["cCaliberKey3"] = execList[i].CaliberKey3;
                dr["cCaliberCode1"] = execList[i].CaliberCode1;
                dr["cCaliberCode2"] = execList[i].CaliberCode2;
                dr["cCaliberCode3"] = execList[i].CaliberCode3;
                dr["iPeriodType"] = execList[i].PeriodType;
                dr["iPeriod"] = execList[i].Period;

                bdt.Tables[0].Rows.Add(dr);
            }
            return bdt;

        }

        /// <summary>
        /// Computes effect rows for a single bill and stores them under its BillCode, so BillCode
        /// must already be set; it runs in whatever transaction the caller has open.
        /// </summary>
        private void SaveRegulateEffect(SELSARO.U8.Budget.BO.Regulatebill bill)
        {
            BO.RegulatebillCollection billCol = new BO.RegulatebillCollection();
            billCol.Add(bill);
            // The calculator gets a null transaction, while the insert below uses this instance's
            // transaction through GetAccess.
            RegulateCalculator calc = new RegulateCalculator(GetLoginData(), null);
            RegulatebillsCollection data = calc.Calc(billCol);
            foreach (Regulatebills row in data)
            {
                row.BillCode = bill.BillCode;
            }
            GetAccess().InsertRegulateEffect(bill.BillCode, data);
        }
    }
}
