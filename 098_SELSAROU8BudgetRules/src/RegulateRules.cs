/*
 * Implements the rules for budget adjustment forms. It saves and updates forms after duplicate
 * checks and bill-number assignment. It submits, approves and deletes them through the
 * clsU8ExamineClass workflow over an ADODB Connection, next to SqlTransaction writes. It
 * recomputes affected budget data with FormulaRules and merges company rows into group-level
 * forms. Failures return false or null and leave a message in ShareString, mostly from resMgr or
 * an access object. Only the LoginData constructor sets mLogin, which the workflow, permission and
 * organ-name methods read. SetCaliber1 shifts caliber slots right and puts an organ key in slot 1,
 * and ResetCaliber1 shifts them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Resources;
using System.Data.SqlClient;

using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Common.Data;

using u8ExamineAndApprove;
using ADODB;


namespace SELSARO.U8.Budget.Rules
{
    /// <summary>调整单规则
    /// 
    /// </summary> 
    public class RegulateRules : RulesBase
    {
        #region 构造函数

        /// <summary>
        /// Of the two constructors only this one sets mLogin, which GetNewBillCode, the approval,
        /// submit and delete methods, GetDepAuth, GetFormAuth and AddOrganName all read. The base
        /// receives the login's account connection string.
        /// </summary>
        public RegulateRules(LoginData data)
            : base(data.AccountDatabaseConnectionString)            
        {
            mLogin = data;

            // ShareString starts empty. Methods overwrite it with a resource or access-layer
            // message when they return false or null. UpdateRegulateAudit also uses it for notices
            // on success, such as the list of skipped bills.
            ShareString = "";
        }

        /// <summary>
        /// With this constructor mLogin stays null. Calling any method that reads it, for example
        /// GetNewBillCode, GetDepAuth or UpdateRegulateAudit, on such an instance throws a
        /// NullReferenceException.
        /// </summary>
        public RegulateRules(string ConnString)
            : base(ConnString)
        {
            ShareString = "";
        }

        #endregion

        #region 变量定义

        /// <summary>
        /// Login context. It supplies the user name and ID, the operating date, the LoginObject
        /// handed to clsU8ExamineClass.init, the UfDbName string parsed by GetEAFConnection, and
        /// the IsGroupVer flag that picks EntityUnit or Department as the organ archive.
        /// </summary>
        LoginData mLogin;

        #endregion

        #region 保存调整单

        /// <summary>拉平调整单里的单头和单身
        /// 
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        private DataTable GetSaveDataTable(RegulateData ds)
        {
            // Header values come from row 0 of RegulateInfoTable, so the dataset must hold a
            // header row; an empty header table throws here before anything is written.
            string strFormCode = ds.Tables["RegulateInfoTable"].Rows[0]["cFormCode"].ToString();

            string strVersionCode = ds.Tables["RegulateInfoTable"].Rows[0]["cVersionCode"].ToString();

            string strOrganCode = ds.Tables["RegulateInfoTable"].Rows[0]["cOrganCode"].ToString();

            // The copy keeps the caller's content table free of the three added columns. The
            // flattened table feeds only the duplicate check and the bill-code scan in
            // InsertRegulateForm and UpdateRegualteForm, never the insert itself.
            DataTable dt = ds.Tables["RegulateContentTable"].Copy();

            dt.Columns.Add("cFormCode", Type.GetType("System.String"));

            dt.Columns.Add("cVersionCode", Type.GetType("System.String"));

            dt.Columns.Add("cOrganCode", Type.GetType("System.String"));

            // Every content row receives the same header values, so IsUniqueData can judge each
            // row with its form, version and organ without a join to the header.
            foreach (DataRow dr in dt.Rows)
            {
                dr["cFormCode"] = strFormCode;

                dr["cVersionCode"] = strVersionCode;

                dr["cOrganCode"] = strOrganCode;
            }

            return dt;
        }

        /// <summary>获得单据号
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetNewBillCode()
        {
            string strBillCode = "";

            // The current user's owner organ supplies the prefix of the bill number.
            OrganData organData = new OrganData();

            using (OrganAccess organAccess = new OrganAccess(mLogin))
            {
                organData = organAccess.GetOwnerOrganData();
            }

            DataRowCollection dataRowCol = organData.Tables["Bg_Organ"].Rows;

            string strDepCode = "";

            // No owner organ row, or an organ row with an empty code, both fall back to the prefix
            // "0000".
            if (dataRowCol.Count == 0)
            {
                strDepCode = "0000";
            }
            else
            {
                strDepCode = organData.Tables["Bg_Organ"].Rows[0]["cOrganCode"].ToString();

                if (strDepCode == "")
                {
                    strDepCode = "0000";
                }
            }

            // Numbers run per prefix: the access layer returns the latest code for this prefix, or
            // "" when none exists yet.
            using (RegulateAccess regulateAccess = new RegulateAccess(this.AccountSqlConnectionString))
            {
                strBillCode = regulateAccess.GetLastBillCode(strDepCode);
            }

            // First bill for a prefix: the prefix plus "000001", so "0000" gives "0000000001".
            if (strBillCode == "")
            {
                return strDepCode + "000001";
            }
            else
            {
                // Everything after the first four characters is parsed as the sequence, so the
                // prefix is taken to be four characters long; a non-numeric tail makes
                // Convert.ToInt32 throw. Example: last code "0000000041" gives "000041", then 41,
                // then 42.
                string strNo = strBillCode.Substring(4);

                int iSeq = Convert.ToInt32(strNo);

                iSeq++;

                strNo = iSeq.ToString();

                // Left-pads to six digits: 42 becomes "000042" and the result is "0000000042".
                // Past 999999 the number grows to seven digits with no padding and no wrap-around.
                for (int i = strNo.Length; i < 6; i++)
                {
                    strNo = "0" + strNo;
                }

                strBillCode = strDepCode + strNo.ToString();

                return strBillCode;
            }
        }

        /// <summary>保存调整单
        /// 
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool InsertRegulateForm(RegulateData ds)
        {
            string strOrganCode = ds.Tables["RegulateInfoTable"].Rows[0]["cOrganCode"].ToString();            

            DataTable dt = GetSaveDataTable(ds);

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                // The flattened copy is checked against stored forms. The second argument tells
                // the access layer whether group audit authority is on.
                bool bIsUnique = regulateAccess.IsUniqueData(dt,IsGroupAuditAuth());

                if (bIsUnique)
                {
                    // Even when IsUniqueData returns true, a nonempty cBillCode in any flattened
                    // row stops the save with message 4004, and a nonempty cBillCode2 stops it
                    // with 4030. The content rows of a new form must therefore arrive with both
                    // columns blank. Nothing has been written yet at this point.
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (dr["cBillCode"].ToString() != "")
                        {
                            ShareString = resMgr.GetString("4004");

                            return false;
                        }

                        if (dr["cBillCode2"].ToString() != "")
                        {
                            ShareString = resMgr.GetString("4030");

                            return false;
                        }
                    }

                    // The number is assigned only after every check passes. It is written into the
                    // caller's dataset (header and each content row), not into the flattened copy,
                    // so the caller sees the new code after a successful save.
                    string strBillCode = GetNewBillCode();

                    ds.Tables["RegulateInfoTable"].Rows[0]["cBillCode"] = strBillCode;

                    foreach (DataRow dr in ds.Tables["RegulateContentTable"].Rows)
                    {
                        dr["cBillCode"] = strBillCode;
                    }

                    // Local forms are inserted with false and an empty user name.
                    // ReceiveRegulateUpData calls the same access method with true and the current
                    // user name.
                    bool bSuccess = regulateAccess.InsertRegulateForm(ds, false, "");

                    if (bSuccess)
                    {
                        return true;
                    }
                    else
                    {
                        ShareString = regulateAccess.ShareString;
                    }
                }
                else
                {
                    // A failed uniqueness test reuses message 4004, the same text as a conflicting
                    // bill code found in the rows.
                    ShareString = resMgr.GetString("4004");
                }
            }

            return false;
        }

        #endregion

        #region 修改调整单

        /// <summary>更新调整单
        /// 
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public bool UpdateRegualteForm(RegulateData ds)
        {
            // Code of the form being edited; rows already carrying it are not treated as conflicts
            // below.
            string strBillCode = ds.Tables["RegulateInfoTable"].Rows[0]["cBillCode"].ToString();

            DataTable dt = GetSaveDataTable(ds);

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                bool bIsUnique = regulateAccess.IsUniqueData(dt, IsGroupAuditAuth());

                if (bIsUnique)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Only a different nonempty code counts as a conflict. When editing
                        // "0000000042", a row carrying "0000000042" or "" passes, while one
                        // carrying "0000000017" fails with 4004. Any nonempty cBillCode2 still
                        // fails with 4030.
                        if (dr["cBillCode"].ToString() != "" && dr["cBillCode"].ToString() != strBillCode)
                        {
                            ShareString = resMgr.GetString("4004");

                            return false;
                        }

                        if (dr["cBillCode2"].ToString() != "")
                        {
                            ShareString = resMgr.GetString("4030");

                            return false;
                        }
                    }

                    // Unlike the insert path, no new number is generated; the header keeps its
                    // existing code.
                    bool bSuccess = regulateAccess.UpdateRegualteForm(ds);

                    if (bSuccess)
                    {
                        return true;
                    }
                    else
                    {
                        ShareString = regulateAccess.ShareString;
                    }
                }
                else
                {

                    ShareString = resMgr.GetString("4004");
                }
            }

            return false;
        }        

        #endregion

        #region 审批调整单

        /// <summary>
        /// 更新调整单的审批状态
        /// </summary>
        /// <param name="dt">保存审批状态的表</param>
        /// <param name="isDown">是否是集团审批</param>
        /// <returns></returns>
        public bool UpdateRegulateAudit(DataTable dt,bool isDown)
        {
            CheckAuditTable(dt);

            // Works on a copy so the caller's table keeps its schema. On the copy, iSaveAudit
            // marks a row 1 when its final state may be posted to the account database and 0 when
            // it may not.
            DataTable saveDt = dt.Copy();

            SqlConnection sqlConn = null;

            SqlTransaction sqlTran = null;
            
            // Two transactions run side by side: this ADODB one on the workflow database, begun
            // before the loop, and a SqlTransaction on the account database opened much later.
            // Every early return rolls back the ADODB one, and the success path commits it before
            // the SQL one.
            Connection conn = GetEAFConnection();

            conn.BeginTrans();

            saveDt.Columns.Add("iSaveAudit", Type.GetType("System.Int16"));

            saveDt.Columns.Add("cItemCode", Type.GetType("System.String"));

            try
            {
                RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString);

                string sFailBillCode="";

                clsU8ExamineClass clsU8ExamineClass = new clsU8ExamineClass();

                object login = mLogin.LoginObject;

                clsU8ExamineClass.init(ref login);

                foreach (DataRow dr in saveDt.Rows)
                {
                    // Rows coming down from the group (isDown true, via ReceiveRegulateDownData)
                    // bypass the workflow entirely and are all marked for posting.
                    if (isDown) 
                    {
                        dr["iSaveAudit"] = 1;
                        continue;
                    }
                    
                    string strBillCode = dr["cBillCode"].ToString();

                    string strItemCode = "15" + strBillCode; //表名 + 数据编码；

                    // GetEAO_ID yields "" when the bill has no form code. Such rows skip
                    // NeedEAFControl and reach the branch that marks them postable without any
                    // workflow step.
                    string strOAO_ID = GetEAO_ID(strBillCode);

                    string strProcId = "";

                    string sRefInfo = "";

                    string sSysCode = "12";

                    bool bShowUI = true;

                    bool bEAFControl = false;

                    if (strOAO_ID != "")
                    {
                        bEAFControl = clsU8ExamineClass.NeedEAFControl(ref strOAO_ID, ref strItemCode, ref sSysCode);
                    }

                    if (bEAFControl)
                    {
                        // For controlled rows the workflow UI data must load. A failure aborts the
                        // whole batch with message 4005, undoing the workflow submissions already
                        // made for earlier rows.
                        if (!clsU8ExamineClass.LoadEAUI(ref strOAO_ID, ref strItemCode, ref strProcId, ref sSysCode, ref bShowUI, ref sRefInfo))
                        {
                            ShareString = resMgr.GetString("4005");

                            conn.RollbackTrans();

                            return false;
                        }

                        string EAAID = "";

                        // The action id written into the task XML depends on the row's iState: 3
                        // selects "001" and any other state selects "002". Only the "002" path
                        // queries GetEASInfo with code 301 before submitting.
                        if (Convert.ToInt16(dr["iState"]) == 3)
                        {
                            EAAID = "001"; 
                        }
                        else
                        {
                            EAAID = "002"; 

                            object vat_Id = null;
                            clsU8ExamineClass.GetEASInfo(ref strOAO_ID, ref strItemCode, 301, ref vat_Id, ref sSysCode);

                            if (Convert.ToInt16(vat_Id) == 1)
                            {
                                //执行审批之前先显示审批流信息
                                ShareString = "show";
                            }
                        }                      

                        // Rebuilds sRefInfo from scratch, discarding what LoadEAUI returned: one
                        // task element carrying EAAID and the row's cAuditOpinion as remark.
                        // Because the opinion is set as an attribute value, XmlDocument escapes
                        // any quotes or angle brackets in it.
                        sRefInfo = "<?xml version=\"1.0\" encoding=\"gb2312\" ?> <EASTdata> </EASTdata>";
                        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                        xmlDoc.LoadXml(sRefInfo);
                        System.Xml.XmlNode xmlNode = xmlDoc.DocumentElement;
                        System.Xml.XmlElement xmlElement = xmlDoc.CreateElement("task");
                        System.Xml.XmlNode XmlNodeA = xmlNode.AppendChild(xmlElement);
                        System.Xml.XmlAttribute nAttr = xmlDoc.CreateAttribute("EAAID");
                        nAttr.Value = EAAID;
                        XmlNodeA.Attributes.Append(nAttr);
                        nAttr = xmlDoc.CreateAttribute("remark");
                        nAttr.Value = dr["cAuditOpinion"].ToString();
                        XmlNodeA.Attributes.Append(nAttr);
                        sRefInfo = xmlDoc.InnerXml;

                        if (regulateAccess.GetBillState(strBillCode) != 2) //判断该单据的当前状态是否是在审状态
                        {
                            // Bills not in the checked state are collected as "A,B," and left
                            // unposted. The loop goes on and nothing is rolled back, so one
                            // wrong-state bill does not block the others.
                            sFailBillCode = sFailBillCode + strBillCode + ",";

                            dr["iSaveAudit"] = 0;
                        }
                        else
                        {
                            // Submission runs on the same ADODB connection, inside the workflow
                            // transaction. A failure here with message 4005 therefore also undoes
                            // every earlier row's submission.
                            if (!clsU8ExamineClass.submit_EA_Stream(ref conn, ref strOAO_ID, ref strItemCode, ref sRefInfo, ref sSysCode))
                            {
                                ShareString = resMgr.GetString("4005");

                                conn.RollbackTrans();

                                return false;
                            }

                            // Only the final approval step posts the row. Intermediate steps leave
                            // the stored state untouched and record progress in the workflow
                            // alone.
                            if (clsU8ExamineClass.IsLastAudit)
                            {
                                dr["iSaveAudit"] = 1;
                            }
                            else
                            {
                                dr["iSaveAudit"] = 0; //标记为不能保存
                            }

                        }
                    }
                    else
                    {
                        dr["iSaveAudit"] = 1;
                    }
                }

                // Copies the rows marked 1 into a clone of saveDt by column index, so dtTemp has
                // the same columns in the same order.
                DataView dv = saveDt.DefaultView;

                dv.RowFilter = "iSaveAudit = 1";

                DataTable dtTemp = saveDt.Clone();

                foreach (DataRowView drv in dv)
                {
                    DataRow dr = dtTemp.NewRow();

                    for (int i = 0; i < dtTemp.Columns.Count; i++)
                    {
                        dr[i] = drv[i];
                    }

                    dtTemp.Rows.Add(dr);
                }

                // Nothing to post. The skipped list loses its trailing comma ("A,B," becomes
                // "A,B") and gets message 4032 appended. The workflow submissions are committed,
                // and true is returned even when some bills were skipped.
                if (dtTemp.Rows.Count == 0)
                {
                    if (sFailBillCode != "")
                    {
                        sFailBillCode = sFailBillCode.Substring(0, sFailBillCode.Length - 1);

                        ShareString = sFailBillCode + resMgr.GetString("4032"); 
                    }

                    conn.CommitTrans();

                    return true; 
                }

                // Here a stored audit setting of 0 makes isGroupAuth true, while IsGroupAuditAuth
                // returns false for the same 0. The two flags are therefore not interchangeable
                // when editing either place.
                bool isGroupAuth = false;

                OptionAccess optionAcccess = new OptionAccess(AccountSqlConnectionString);

                if (optionAcccess.GetAuditAuth() == 0)
                {
                    isGroupAuth = true;
                }

                string strFormCodes = "";

                // Columns are read by position: column 3 is compared with state 3 and column 0 is
                // collected as the bill code, so callers must keep that column order. Example:
                // rows A in state 3 and B in state 4 give "in ('A')".
                foreach (DataRow dr in dtTemp.Rows)
                {
                    if (Convert.ToInt16(dr[3]) == 3)
                    {
                        strFormCodes = strFormCodes + "'" + dr[0].ToString() + "'" + ",";
                    }
                }

                if (strFormCodes != "")
                {
                    strFormCodes = strFormCodes.Substring(0, strFormCodes.Length - 1);

                    strFormCodes = "in (" + strFormCodes + ")";

                    // Decides which bills get budget data recalculated. Downward data with group
                    // authority recalculates none, and downward data without it keeps the list.
                    // Local approval with group authority keeps the list, and local approval
                    // without it lets GetCompanyForm rewrite the list.
                    if (isDown)
                    {
                        if (isGroupAuth)
                        {
                            strFormCodes = ""; 
                        }
                    }
                    else
                    {
                        if (!isGroupAuth)
                        {
                            strFormCodes = regulateAccess.GetCompanyForm(strFormCodes);
                        } 
                    }
                }

                BudgetData bDataDs = null;

                if (strFormCodes != "")
                {
                    // Recalculation runs before the SQL transaction opens. A null result means a
                    // formula failure (ShareString already set) and aborts. An access layer
                    // returning no data yields an empty BudgetData, which counts as success.
                    bDataDs = CalcBudgetData(strFormCodes,isDown,null);

                    if (bDataDs == null)
                    {
                        conn.RollbackTrans();

                        return false;
                    } 
                }

                //过账最终的审批状态

                sqlConn = new SqlConnection(AccountSqlConnectionString);

                sqlConn.Open();

                // From here on, writes to the account database share sqlTran; everything earlier
                // only read it or wrote to the workflow database.
                sqlTran = sqlConn.BeginTransaction();

                bool bSuccess = regulateAccess.UpdateRegulateAudit(sqlConn, sqlTran, dtTemp);
                
                

                // When posting fails, ShareString gets the access message plus 4020 and the first
                // recalculation is discarded. Budget data is then recalculated only for bills not
                // named in the error text, inside sqlTran. Execution continues afterwards, so both
                // transactions may still commit.
                if (!bSuccess)
                {
                    string strFormCodeErr = "";

                    string strErr = regulateAccess.ShareString;

                    ShareString = strErr + resMgr.GetString("4020");

                    bDataDs = null;

                    if (strFormCodes != "")
                    {
                        // Strips the "in (" prefix and the ")" suffix: "in ('A','B')" gives
                        // "'A','B'", which splits into "'A'" and "'B'".
                        int i = strFormCodes.IndexOf("(");

                        strFormCodes = strFormCodes.Substring(i + 1, strFormCodes.Length - i - 2);

                        string[] strCodes = strFormCodes.Split(',');

                        string[] strErrCodes = strErr.Split(',');

                        for (int j = 0; j < strCodes.Length; j++)
                        {
                            string strCode = strCodes[j];

                            bool bSame = false;

                            for (int h = 0; h < strErrCodes.Length; h++)
                            {
                                // Matching is by substring. With error text "B", the code "'B'"
                                // contains it and is dropped, leaving "in ('A')". An empty error
                                // text splits into one empty fragment, which IndexOf finds in
                                // every code, so nothing is recalculated.
                                i = strCode.IndexOf(strErrCodes[h]);

                                if (i > -1)  //如果之前的审批过程中出错存在的话
                                {
                                    bSame = true;

                                    break;
                                }
                            }

                            if (!bSame)
                            {
                                strFormCodeErr = strFormCodeErr + strCode + ","; 
                            }
                        }

                        if (strFormCodeErr != "")
                        {
                            strFormCodeErr = strFormCodeErr.Substring(0, strFormCodeErr.Length - 1);

                            strFormCodeErr = "in (" + strFormCodeErr + ")";

                            SqlCommand sqlCmd=new SqlCommand();

                            sqlCmd.Connection=sqlConn;

                            sqlCmd.Transaction=sqlTran;

                            bDataDs = CalcBudgetData(strFormCodeErr, isDown, sqlCmd);

                            if (bDataDs == null)
                            {
                                conn.RollbackTrans();

                                sqlTran.Rollback();

                                return false;
                            } 
                        }
                    }
                }               
                
                // Budget data is saved only when a recalculation produced rows; a still-null or
                // empty result skips the save.
                if (bDataDs != null && bDataDs.Tables[0].Rows.Count > 0)
                {
                    MakingAccess makingAccess = new MakingAccess(AccountSqlConnectionString);

                    bool bNeedSave = makingAccess.SaveBudgetData(bDataDs);

                    if (!bNeedSave)
                    {
                        ShareString = regulateAccess.ShareString;

                        conn.RollbackTrans();

                        sqlTran.Rollback();

                        return false;
                    }
                }

                // Bills skipped for being in the wrong state are reported in ShareString even on
                // success, in the same "A,B" plus 4032 form as above.
                if (sFailBillCode != "")
                {
                    sFailBillCode = sFailBillCode.Substring(0, sFailBillCode.Length - 1);

                    ShareString = sFailBillCode + resMgr.GetString("4032"); 
                }

                // Commit order is the workflow database first, the account database second.
                conn.CommitTrans();

                sqlTran.Commit();
            }
            catch (Exception ex)
            {
                // Any exception rolls back the workflow transaction and, if it was opened, the SQL
                // one. It is then rethrown as an AppException that carries only the caught
                // exception's message.
                conn.RollbackTrans();

                if (sqlTran != null)
                {
                    sqlTran.Rollback();
                }

                throw new AppException(ex.Message);
            }            
            finally
            {
                // Both connections are closed here on every path, early returns included.
                if (sqlConn != null && sqlConn.State == ConnectionState.Open)
                {
                    sqlConn.Close();
                }
                                                    
                if (conn.State == (int)ObjectStateEnum.adStateOpen)
                {
                    conn.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Loads budget rows for a code filter given as an "in (...)" clause, shifts their calibers
        /// with SetCaliber1 using each item's department flag, and runs the formulas on them. No
        /// ResetCaliber1 follows, so callers save the shifted layout. A null load becomes an empty
        /// BudgetData. A formula failure returns null with the FormulaRules message in ShareString.
        /// sqlCom is handed to GetSaveDataByCode; UpdateRegulateAudit passes one bound to its open
        /// connection and transaction.
        /// </summary>
        private BudgetData CalcBudgetData(string sBillCodes, bool isDown, SqlCommand sqlCom) 
        {
            RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString);

            BudgetData bDataDs = regulateAccess.GetSaveDataByCode(sBillCodes, isDown, sqlCom);

            if (bDataDs == null)
            {
                return new BudgetData();
            }

            SetCaliber1(bDataDs.Tables[0],"");

            FormulaRules formulaRules = new FormulaRules(mLogin);

            bool bSuccess = formulaRules.CalcBudgetDataFormulaByBudgetData(ref bDataDs);

            if (!bSuccess)
            {
                ShareString = formulaRules.ShareString;

                return null; 
            }

            return bDataDs;
        }

        /// <summary>在EAF流中更新审批状态后检查表中是否有错误
        /// 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool CheckAuditTable(DataTable dt)
        {
            // Returns false at the first row whose column 0 is empty, or whose columns 1 and 2 are
            // both empty; an empty table returns true. Columns are read by position, not by name.
            foreach (DataRow dr in dt.Rows)
            {
                if (dr[0].ToString() == "" || (dr[1].ToString() == "" && dr[2].ToString() == ""))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region 删除调整单

        /// <summary>保存或提交调整单
        /// 
        /// </summary>
        /// <param name="strFormCode"></param>
        /// <param name="strOrganCode"></param>
        /// <param name="strBillCode"></param>
        /// <param name="cSubmit"></param>
        public bool UpdateRegualteSubmit(string strFormCode, string strOrganCode, string strBillCode, string cSubmit)
        {
            // The SQL transaction begins before the try block. Each failure path inside rolls it
            // back, and the finally block closes the connection.
            SqlConnection sqlConn = new SqlConnection(AccountSqlConnectionString);

            sqlConn.Open();

            SqlTransaction sqlTran = sqlConn.BeginTransaction();
            
            RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString);

            try
            {
                BgFormRules bgFormRules = new BgFormRules(AccountSqlConnectionString);

                // The workflow form code is looked up from the form code passed in, not from the
                // stored bill.
                string strOAF_ID = bgFormRules.GetEAFormCode(strFormCode);

                string strItemCode = "15" + strBillCode; //表名 + 数据编码；

                string sSysCode = "12";

                clsU8ExamineClass clsU8ExamineClass = new clsU8ExamineClass();

                object login = mLogin.LoginObject;

                clsU8ExamineClass.init(ref login);

                // Only Initialize_EA_Stream in the submit branch uses this ADODB connection, and
                // no transaction is begun on it.
                Connection conn = GetEAFConnection();

                if (cSubmit != "")
                {//保存并提交

                    // The submit flag is written first, inside sqlTran, so any workflow failure
                    // below can undo it by rolling back.
                    bool bSuccess = regulateAccess.UpdateRegualteSubmit(sqlConn, sqlTran, strBillCode, cSubmit);

                    if (!bSuccess)
                    {
                        sqlTran.Rollback();

                        return false;
                    }

                    string strProcID = "";

                    string strPhaseCode = "";

                    string sRefInfo = "";

                    string strOrganCodes = "";

                    // When the workflow form is not under control, the submit path skips the
                    // stream and the SQL change is committed.
                    bool bEAOEFControl = clsU8ExamineClass.EAONeedEAFControl(ref strOAF_ID, ref sSysCode);

                    if (bEAOEFControl)
                    {
                        bSuccess = clsU8ExamineClass.GetEAOConstrain(ref strOAF_ID, ref strProcID, ref sSysCode);

                        if (!bSuccess)
                        {
                            ShareString = resMgr.GetString("4006");

                            sqlTran.Rollback();

                            return false;
                        }

                        // Procedure id "002" passes the form's organ code into GetEAConstrain.
                        // With that id a failed GetEAConstrain still commits the submit without
                        // starting a stream; any other id aborts with 4006.
                        if (strProcID == "002")
                        {
                            strOrganCodes = strOrganCode;
                        }

                        bSuccess = clsU8ExamineClass.GetEAConstrain(ref strOAF_ID, ref strProcID, ref strPhaseCode, ref sRefInfo, ref strOrganCodes, ref sSysCode);

                        if (!bSuccess)
                        {
                            if (strProcID != "002")
                            {
                                ShareString = resMgr.GetString("4006");

                                sqlTran.Rollback();

                                return false;
                            }
                        }
                        else
                        {
                            bSuccess = clsU8ExamineClass.Initialize_EA_Stream(ref conn, ref sRefInfo, ref strItemCode, ref strPhaseCode);

                            if (!bSuccess && clsU8ExamineClass.ErrNum != 104) // 调用此接口中如果转审的时候也会提示 提交前必须先打开该数据表的单据     
                            {
                                ShareString = resMgr.GetString("4006");

                                sqlTran.Rollback();

                                return false;
                            }
                        }
                    }                   
                }
                else
                {  //保存

                    // Save-only path. If the bill is under workflow control and GetEASInfo with
                    // code 301 reports a value above 1, saving is refused with 4007 before
                    // anything is written. A null result converts to 0 and allows the save.
                    bool bEAFControl = clsU8ExamineClass.NeedEAFControl(ref strOAF_ID, ref strItemCode, ref sSysCode);

                    if (bEAFControl)
                    {
                        object vat_Id = null;

                        clsU8ExamineClass.GetEASInfo(ref strOAF_ID, ref strItemCode, 301, ref vat_Id, ref sSysCode);

                        if (Convert.ToInt16(vat_Id) > 1)
                        {
                            ShareString = resMgr.GetString("4007");

                            sqlTran.Rollback();

                            return false;
                        }
                    }

                    bool bSuccess = regulateAccess.UpdateRegualteSubmit(sqlConn, sqlTran, strBillCode, cSubmit);

                    if (!bSuccess)
                    {
                        sqlTran.Rollback();

                        return false;
                    }
                }

                // Reached on every path that did not return early; the finally block then closes
                // the connection.
                sqlTran.Commit();
            }
            catch (Exception ex)
            {
                sqlTran.Rollback();

                throw new AppException(ex.Message);
            }
            finally
            {
                if (sqlConn.State == ConnectionState.Open)
                {
                    sqlConn.Close();
                }
            }

            return true;
        }

        /// <summary>根据编码删除调整单
        /// 
        /// </summary>
        /// <param name="strFormCode"></param>
        /// <param name="strBillCode"></param>
        public bool DeleteRegulateFormByCode(string strFormCode, string strBillCode)
        {
            SqlConnection sqlConn = new SqlConnection(AccountSqlConnectionString);

            sqlConn.Open();

            SqlTransaction sqlTran = sqlConn.BeginTransaction();                        

            try
            {
                bool bSuccess = false;

                using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
                {
                    // Rows are deleted inside sqlTran first, and the workflow stream is removed
                    // afterwards on a separate ADODB connection. A failed stream removal rolls
                    // back the row delete.
                    bSuccess = regulateAccess.DeleteRegulateFormByCode(sqlConn, sqlTran, strBillCode);

                    if (!bSuccess)
                    {
                        // Returns without an explicit rollback; the uncommitted transaction is
                        // rolled back when the finally block closes the connection.
                        ShareString = regulateAccess.ShareString;

                        return false;
                    }
                }

                BgFormRules bgFormRules = new BgFormRules(AccountSqlConnectionString);

                string strOAF_ID = bgFormRules.GetEAFormCode(strFormCode);

                string strItemCode = "15" + strBillCode; //表名 + 数据编码；

                string sSysCode = "12";

                clsU8ExamineClass clsU8ExamineClass = new clsU8ExamineClass();

                object login = mLogin.LoginObject;

                clsU8ExamineClass.init(ref login);

                //删除对应的EAF流
                bSuccess = clsU8ExamineClass.NeedEAFControl(ref strOAF_ID, ref strItemCode, ref sSysCode);

                // Only bills under workflow control have a stream to remove; the others finish
                // with the SQL delete alone.
                if (bSuccess)
                {
                    Connection conn = GetEAFConnection();

                    bSuccess = clsU8ExamineClass.Delete_EA_Stream(ref conn, ref strOAF_ID, ref strItemCode, ref sSysCode);

                    if (!bSuccess)
                    {
                        // The workflow's own error description becomes the message, not a resource
                        // text.
                        ShareString = clsU8ExamineClass.ErrDescript;

                        sqlTran.Rollback();

                        return false;
                    } 
                }

                sqlTran.Commit();
            }
            catch (Exception ex)
            {
                sqlTran.Rollback();

                throw new AppException(ex.Message);
            }
            finally
            {
                if (sqlConn.State == ConnectionState.Open)
                {
                    sqlConn.Close();
                }
            }

            return true;
        }

        #endregion 

        #region 调整单上报

        /// <summary>获取调整单单据
        /// 
        /// </summary>
        /// <returns></returns>
        public RegulateData GetRegulateUpReportData()
        {
            RegulateData regulateData = new RegulateData();

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                regulateData = regulateAccess.GetRegulateUpReportData();
            }

            // An empty header table is returned as loaded, without the formatting below.
            if (regulateData.Tables[0].Rows.Count == 0)
            {
                return regulateData;
            }

            foreach (DataRow dr in regulateData.Tables[0].Rows)
            {
                // Drops the time part and formats with the current culture's short date pattern,
                // so the column holds display text afterwards.
                DateTime dt = Convert.ToDateTime(dr["dRegulateDate"].ToString());

                dr["dRegulateDate"] = dt.Date.ToShortDateString();

                // Label in cType: an empty cGroupBillCode means not yet reported (未上报); any value
                // means reported (已上报).
                if (dr["cGroupBillCode"].ToString() == "")
                {
                    dr["cType"] = "未上报";
                }
                else
                {
                    dr["cType"] = "已上报";
                }
            }

            foreach (DataRow dr in regulateData.Tables[1].Rows)
            {
                // Trims trailing fractional zeros for display; see TrimLastZero.
                dr["fOldValue"] = TrimLastZero(dr["fOldValue"]);

                dr["fNewValue"] = TrimLastZero(dr["fNewValue"]);
            }

            string strWhere = " Where iType = 1 Order by cOrganCode"; 

            // Fills cDepName on the headers; group-type rows get the owner organ's name.
            AddOrganName(regulateData.Tables["RegulateInfoTable"],strWhere);

            return regulateData;
        }

        /// <summary>取得权限内调整单组织列表
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetRegulateOrgan()
        {
            string strOrgan = "";

            string strOrgans = GetDepAuth();

            // Permission filter. A null from GetDepAuth restricts to rows with an empty organ
            // code, and "" applies no filter. A list such as "'01','02'" gives "(cOrganCode = ''
            // or cOrganCode in ('01','02'))".
            if (strOrgans == null)
            {
                strOrgan = " cOrganCode = '' ";
            }
            else if (strOrgans != "")
            {
                strOrgan = "(cOrganCode = '' or cOrganCode in (" + strOrgans + "))";
            }

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                return regulateAccess.GetRegulateOrgan(strOrgan);
            }
        }

        /// <summary>
        /// 更新调整单上报标志
        /// </summary>
        /// <param name="strBillCodes"></param>
        /// <returns></returns>
        public bool UpdateRegulateUpReportFlag(string strBillCodes)
        {
            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                // The bill code list goes to the access layer unchanged; on failure its message is
                // copied into ShareString.
                bool bSucess = regulateAccess.UpdateRegulateUpReportFlag(strBillCodes);

                if (!bSucess)
                {
                    ShareString = regulateAccess.ShareString;

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region 调整单下发

        /// <summary>取得下发数据
        /// 
        /// </summary>
        /// <param name="strOrganCodes"></param>
        /// <returns></returns>
        public DataTable GetRegulateDownSendData(string strOrganCodes)
        {
            // An empty organ list returns null without querying. A query with no rows throws an
            // AppException with message 4022 rather than returning an empty table.
            if (strOrganCodes == "")
            {
                return null;
            }

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                DataTable dt = regulateAccess.GetRegulateDownSendData(strOrganCodes,IsGroupAuditAuth());

                if (dt.Rows.Count == 0)
                {
                    throw new AppException(resMgr.GetString("4022"));
                }

                return dt;
            }
        }       

        #endregion 

        #region 调整单接收

        /// <summary>接收企业上报数据
        /// 
        /// </summary>
        /// <param name="ds"></param>
        public bool ReceiveRegulateUpData(RegulateData ds)
        {          
            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                // Organ code of the sending unit, taken from row 0 of the header.
                string strOrganCode = ds.Tables["RegulateInfoTable"].Rows[0]["cOrganCode"].ToString();

                DataTable dtContent = ds.Tables["RegulateContentTable"];
               
                // Cell positions are computed with the sender's organ as caliber 1. SetCaliber1
                // with a nonempty organ shifts every row and writes EntityUnit plus that code into
                // slot 1. SetRegulateCellPos works on that layout, and ResetCaliber1 shifts back,
                // leaving slot 3 empty.
                SetCaliber1(dtContent,strOrganCode);

                regulateAccess.SetRegulateCellPos(dtContent);

                ResetCaliber1(dtContent);

                //防止 regulateData的引用
                string strXML = ds.GetXml();

                // The XML round trip produces an independent RegulateData, so the insert cannot
                // touch the objects of the caller's dataset; the dataset name is copied across by
                // hand.
                StringReader sr = new StringReader(strXML);

                RegulateData regulateData = new RegulateData();

                regulateData.ReadXml(sr);

                regulateData.DataSetName = ds.DataSetName;
                
                // Inserted with true and the current user name, unlike the false and "" used for
                // locally created forms.
                bool bSuccess = regulateAccess.InsertRegulateForm(regulateData,true, mLogin.UserName);

                if (!bSuccess)
                {
                    ShareString = regulateAccess.ShareString;

                    return false;
                } 
            }
            
            return true;
        }

        #endregion 

        #region 调整单下发

        /// <summary>接收企业的下发数据
        /// 
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool ReceiveRegulateDownData(DataTable dt)
        {
            // Delegates with isDown true, which marks every row postable without consulting the
            // workflow; any message stays in ShareString.
            if (UpdateRegulateAudit(dt,true))
            {
                return true;
            }
            
            return false;
        }

        #endregion 

        #region 调整单生成

        /// <summary>获得调整单影响数据
        /// 
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="bCreate"></param>
        public void GetEffectData(RegulateData ds, bool bCreate)
        {
           // Works in place on ds; callers read the computed content rows afterwards.
           var dtInfo = ds.Tables["RegulateInfoTable"];

            var dtContent = ds.Tables["RegulateContentTable"];

            // With no content rows it returns before anything is added or computed, so the
            // cOrganCode column is not added either.
            if (dtContent.Rows.Count == 0)
            {
                return;
            }

            // For stored forms the content rows lack an organ code, so a temporary relation on
            // cBillCode copies each header's cOrganCode to its child rows. RemoveAt(0) takes the
            // relation just added to be the only one in ds.
            if (!bCreate)
            {
                dtContent.Columns.Add("cOrganCode", Type.GetType("System.String"));
                
                DataColumn dtBillCodeTop=dtInfo.Columns["cBillCode"];

                DataColumn dtBillCodeBottom=dtContent.Columns["cBillCode"];

                DataRelation dtBillRelation = ds.Relations.Add(dtBillCodeTop, dtBillCodeBottom);

                foreach (DataRow dr in dtInfo.Rows)
                {
                    string sOrgancode = dr["cOrganCode"].ToString();

                    foreach (DataRow dr2 in dr.GetChildRows(dtBillRelation))
                    {
                        dr2["cOrganCode"] = sOrgancode;
                    }
                }

                ds.Relations.RemoveAt(0);  
            }
            
            // Shifts calibers per item and computes the formula effects. The layout stays shifted
            // on return, and both callers read the content in that shifted layout.
            SetCaliber1(dtContent, ""); 
            
            FormulaRules fr = new FormulaRules(mLogin);           

            fr.CalcBudgetDataFormulaByRegulateForm(ds);

            if (bCreate)
            {
                bool bDeleteOwn = false;
                // AcceptChanges first, so Delete inside the foreach only marks unchanged rows
                // instead of removing added rows from the collection being enumerated. The second
                // AcceptChanges drops the marked rows.
                dtContent.AcceptChanges();
                foreach (DataRow dr in dtContent.Rows)
                {
                    // Removes rows whose iXPos is -1 and rows whose item has bDepartment false.
                    // Items not found in the project table are kept.
                    if (Convert.ToInt32(dr["iXPos"]) == -1)
                    {
                        dr.Delete();
                        continue;
                    }

                    string strItemCode = dr["cItemCode"].ToString();

                    ProjectAccess pa = new ProjectAccess(AccountSqlConnectionString);

                    ProjectData dsDepAuth = pa.GetProjectByID(strItemCode);

                    if (dsDepAuth.Rows.Count != 0)
                    {
                        bDeleteOwn = Convert.ToBoolean(dsDepAuth.Rows[0]["bDepartment"]);

                        if (!bDeleteOwn)
                        {
                            dr.Delete();
                        }
                    }
                }

                dtContent.AcceptChanges();
            }
        }

        /// <summary>通过调整单编号查询调整单
        /// 
        /// </summary>
        /// <param name="strCodes"></param>
        /// <returns></returns>
        public RegulateData GetRegulateEffectByCodes(string strCodes)
        {
            RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString);            

            // strCodes goes straight to the access layer as its code filter.
            RegulateData resultDS = regulateAccess.GetRegulateFormByCode(strCodes,false);

            DataTable dtInfo = resultDS.Tables["RegulateInfoTable"];

            DataTable dtContent = resultDS.Tables["RegulateContentTable"];

            GetEffectData(resultDS, false);

            // Empty content returns the dataset without the display columns added below.
            if (dtContent.Rows.Count == 0)
            {
                return resultDS;
            }

            dtContent.Columns.Add("cFormCode", Type.GetType("System.String"));

            dtContent.Columns.Add("cFormName", Type.GetType("System.String"));

            dtContent.Columns.Add("cShowPeriod", Type.GetType("System.String"));

            // Expression column computed by the DataTable itself: old 100 and new 150 show 50, and
            // it follows later edits to either value.
            dtContent.Columns.Add("fRegulateValue", Type.GetType("System.Decimal"),"fNewValue-fOldValue");

            string strProjectIDs = "";

            string strProjectID = "";

            // Skips a code only when it equals the previous row's, so only adjacent repeats are
            // removed. A, A, B, A gives "'A','B','A'", which is harmless inside an IN list.
            foreach (DataRow dr in dtContent.Rows)
            {
                string strTempID = dr["cItemCode"].ToString();

                if (strProjectID != strTempID)
                {
                    strProjectIDs = strProjectIDs + "'" + strTempID + "',";

                    strProjectID = strTempID;
                }
            }

            if (strProjectIDs != "")
            {
                strProjectIDs = strProjectIDs.Substring(0, strProjectIDs.Length - 1);
            }            

            DataTable dt = new DataTable();

            using (BgFormAccess bgAccess = new BgFormAccess(AccountSqlConnectionString))
            {
                dt = bgAccess.GetProjectFromTable("", "", strProjectIDs);

                // Keyed on the third column, the item code, for Find below; columns 0 and 1 are
                // read as form code and form name.
                dt.PrimaryKey = new DataColumn[] { dt.Columns[2] };

                //添加期间、指标、项目档案名称
                BgFormHeadData dsBgFormHead;

                using (BgFormAccess formAccess = new BgFormAccess(AccountSqlConnectionString))
                {
                    dsBgFormHead = formAccess.BgFormList(1);
                }

                dsBgFormHead.PrimaryKey = new DataColumn[] { dsBgFormHead.Columns["cFormCode"] };

                TargetData dsTargetData;

                using (TargetAccess tatAccess = new TargetAccess(AccountSqlConnectionString))
                {
                    dsTargetData = tatAccess.GetTargetData("");
                }

                dsTargetData.PrimaryKey = new DataColumn[] { dsTargetData.Columns["cTargetCode"] };

                ProjectData dsProject;

                using (ProjectAccess proAccess = new ProjectAccess(AccountSqlConnectionString))
                {
                    dsProject = proAccess.ProjectList(0);
                }

                dsProject.PrimaryKey = new DataColumn[] { dsProject.Columns["cItemCode"] };                

                DataTable dtArchiveCode = new DataTable();

                dtArchiveCode.Columns.Add("cCaliberKey", Type.GetType("System.String"));

                dtArchiveCode.Columns.Add("cCaliberCode", Type.GetType("System.String"));

                DataRow dr;

                // Collects caliber key/code pairs with the same nesting used when reading names
                // back: slot 2 only when slot 1 is set, and slot 3 only when slot 2 is.
                foreach (DataRow dr0 in dtContent.Rows)
                {
                    if (dr0["cCaliberKey1"].ToString()!="")
                    {
                        dr = dtArchiveCode.NewRow();

                        dr["cCaliberKey"] = dr0["cCaliberKey1"].ToString();

                        dr["cCaliberCode"] = dr0["cCaliberCode1"].ToString();

                        dtArchiveCode.Rows.Add(dr);

                        if (dr0["cCaliberKey2"].ToString() != "")
                        {
                            dr = dtArchiveCode.NewRow();

                            dr["cCaliberKey"] = dr0["cCaliberKey2"].ToString();

                            dr["cCaliberCode"] = dr0["cCaliberCode2"].ToString();

                            dtArchiveCode.Rows.Add(dr);

                            if (dr0["cCaliberKey3"].ToString() != "")
                            {
                                dr = dtArchiveCode.NewRow();

                                dr["cCaliberKey"] = dr0["cCaliberKey3"].ToString();

                                dr["cCaliberCode"] = dr0["cCaliberCode3"].ToString();

                                dtArchiveCode.Rows.Add(dr);
                            }
                        }
                    }
                }

                // Replaces the pairs with one row per name the archive returns, then keys them by
                // (key, code). A pair whose name the archive does not return makes Find return
                // null, and the name lookups below then throw.
                GetCaliberNameForMoreForm(dtArchiveCode,false);

                dtArchiveCode.PrimaryKey = new DataColumn[] { dtArchiveCode.Columns[0], dtArchiveCode.Columns[1] };

                int iCount = 1;

                foreach (DataRow drItem in dtContent.Rows)
                {
                    drItem["fOldValue"] = TrimLastZero(drItem["fOldValue"]);

                    drItem["fNewValue"] = TrimLastZero(drItem["fNewValue"]);

                    // Serial numbers are 1-based, in content row order.
                    drItem["nSerialNum"] = iCount++;

                    DataRow row = dt.Rows.Find(drItem["cItemCode"].ToString());

                    // Month (月) is the default period unit when the item sits on no form;
                    // otherwise the form's cPeriod text applies, so iPeriod 3 with 季 shows "3季".
                    string strCycleSetting = "月";

                    if (row != null)
                    {
                        drItem["cFormCode"] = row[0];

                        drItem["cFormName"] = row[1];

                        strCycleSetting = dsBgFormHead.Rows.Find(row[0])["cPeriod"].ToString();
                    }

                    drItem["cShowPeriod"] = (drItem["iPeriod"].ToString()) + strCycleSetting;

                    row = dsProject.Rows.Find(drItem["cItemCode"]);

                    if (row != null)
                    {
                        drItem["cItemName"] = row["cItemName"];
                    }

                    row = dsTargetData.Rows.Find(drItem["cTargetCode"]);

                    if (row != null)
                    {
                        // The target name is the four latitude names concatenated with no
                        // separator.
                        drItem["cTargetName"] = row["cLatitudeName1"].ToString() + row["cLatitudeName2"].ToString() + row["cLatitudeName3"].ToString() + row["cLatitudeName4"].ToString();
                    }

                    string strKey = drItem["cCaliberKey1"].ToString();

                    string strCode = drItem["cCaliberCode1"].ToString();

                    if (strKey != "")
                    {
                        drItem["cCaliberName1"] = dtArchiveCode.Rows.Find(new object[] { strKey, strCode })["cCaliberName"].ToString();

                        strKey = drItem["cCaliberKey2"].ToString();

                        strCode = drItem["cCaliberCode2"].ToString();

                        if (strKey != "")
                        {
                            drItem["cCaliberName2"] = dtArchiveCode.Rows.Find(new object[] { strKey, strCode })["cCaliberName"].ToString();

                            strKey = drItem["cCaliberKey3"].ToString();

                            strCode = drItem["cCaliberCode3"].ToString();

                            if (strKey != "")
                            {
                                drItem["cCaliberName3"] = dtArchiveCode.Rows.Find(new object[] { strKey, strCode })["cCaliberName"].ToString();
                            }
                        }
                    }                    
                }
            }

            return resultDS;
        }

        /// <summary>取得部门权限
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetDepAuth()
        {
            // Returns a three-way result that callers branch on. It is null when the permission
            // string is the "1=2" sentinel (message 4008). It is "" when Power returns null and no
            // organ filter applies. Otherwise it is a list placed inside "in (...)".
            Power power = new Power(mLogin);

            string userAuthString = power.GetAuthString("department");

            if (userAuthString == "1=2")  //用户部门权限错误
            {
                ShareString = resMgr.GetString("4008");

                return null;
            }

            if (userAuthString == null)
            {
                userAuthString = "";
            }

            return userAuthString;
        }

        /// <summary>取得调整公式单名称权限
        /// 
        /// </summary>
        /// <returns></returns>
        public string GetFormAuth()
        {
            // Same three-way result as GetDepAuth, with message 4009 for "1=2". A nonempty value
            // is appended directly after "b.cFormCode ", so it must be a complete predicate tail.
            TableAuthAccess authAcc = new TableAuthAccess(mLogin.AccountDatabaseConnectionString);

            string tblAuthString = authAcc.GetTableAuthStringByUserCode(mLogin.UserID);

            if (tblAuthString == "1=2")
            {
                ShareString = resMgr.GetString("4009");

                return null;
            }

            if (tblAuthString == null)
            {
                tblAuthString = "";
            }

            return tblAuthString;
        }

        /// <summary>获得符合条件的调整单
        /// 
        /// </summary>
        /// <param name="nStatus"></param>
        /// <returns></returns>
        public RegulateData GetRegulateFormInfoByStatus(Int16 nStatus)
        {
            string strWhere = "";

            string strAuthStatusWhere = "";

            string strWorkStatusWhere = "";

            // Status 1 selects state 1, and 2 selects state 2 on company forms (iType 0). Status 3
            // selects states 3 or 4, and 0 selects states 1 or 2. Any other value leaves strWhere
            // empty.
            if (nStatus == 1)
            {
                strWhere = " where b.iState = 1 ";
            }
            else if (nStatus == 2)
            {
                strWhere = "where b.iState = 2  and b.iType = 0";
            }
            else if (nStatus == 3)
            {
                strWhere = "where (b.iState = 3 or b.iState = 4)";
            }
            else if (nStatus == 0)
            {
                strWhere = "where (b.iState = 1 or b.iState = 2)";
            }
               
            // Missing form permission returns null with 4009 in ShareString.
            string strFormAuth = GetFormAuth();

            if (strFormAuth == null)
            {
                return null;
            }

            string strCompanyOrgan = "";

            string strDepAuth = GetDepAuth();   

            // Organ condition. A null permission limits to rows with an empty organ code, and ""
            // adds no condition. A list limits company forms to an empty or listed organ, while
            // group forms (iType 1) pass regardless.
            if (strDepAuth == null)
            {               
                //企业没有所有组织的权限
                strCompanyOrgan = " b.cOrganCode= '' ";
            }
            else if (strDepAuth !="")
            {
                strCompanyOrgan = " (((b.cOrganCode = '' or b.cOrganCode in(" + strDepAuth + ")) and b.iType = 0) or b.iType = 1) ";  //企业调整单现在也有权限可有可无的
            }

            string strFormCode = "";

            string strFormWhere = "";

            // Two clauses go to the access layer. strFormWhere covers forms with a form code and
            // adds the form permission when there is one. strWorkStatusWhere covers forms without
            // a form code and carries only the organ condition.
            if (strFormAuth != "")
            {
                if (strCompanyOrgan == "")
                {
                    strFormCode = "( b.cFormCode " + strFormAuth + ")";   
                }
                else
                {
                    strFormCode = strCompanyOrgan + " and b.cFormCode " + strFormAuth + "";
                }                
            }

            if (strFormCode != "")
            {
                strFormWhere = strWhere + " and " + strFormCode;
            }
            else
            {
                strFormWhere = strWhere;
            }

            if (strCompanyOrgan == "")
            {
                strFormCode = "( isnull(b.cFormCode,'') = '')";
            }
            else
            {
                strFormCode = strCompanyOrgan + " and isnull(b.cFormCode,'') = ''";
            }

            strWorkStatusWhere = strWhere + " and " + strFormCode;

            string strConn = AccountSqlConnectionString;

            RegulateAccess regulateAccess = new RegulateAccess(strConn);

            RegulateData regulateData = regulateAccess.GetRegulateFormInfoByStatus(nStatus, strFormWhere, strWorkStatusWhere);

            foreach (DataRow dr in regulateData.Tables[1].Rows)
            {
                dr["fOldValue"] = TrimLastZero(dr["fOldValue"]);

                dr["fNewValue"] = TrimLastZero(dr["fNewValue"]);
            }

            AddOrganName(regulateData.Tables["RegulateInfoTable"], strWhere);

            DataTable dtInfo = regulateData.Tables["RegulateInfoTable"];

            foreach (DataRow dr in dtInfo.Rows)
            {
                DateTime dt = Convert.ToDateTime(dr["dRegulateDate"].ToString());

                dr["dRegulateDate"] = dt.Date.ToShortDateString();

                // iType 0 is labelled a company adjustment form (公司调整单); any other value a group
                // adjustment form (集团调整单).
                if (Convert.ToInt16(dr["iType"]) == 0)
                {
                    dr["cType"] = "公司调整单";
                }
                else 
                {
                    dr["cType"] = "集团调整单"; 
                }
            }           

            // Pending forms are reduced to those the current user may approve. FilterAuditRows
            // gets a copy because dtInfo is cleared before the view is read, which would empty a
            // view over dtInfo itself.
            if (nStatus == 2)
            {
                DataView dv = FilterAuditRows(dtInfo.Copy());

                dtInfo.Clear();

                foreach (DataRowView drv in dv)
                {
                    DataRow dr = dtInfo.NewRow();

                    for (int i = 0; i < dtInfo.Columns.Count; i++)
                    {
                        dr[i] = drv[i];
                    }

                    dtInfo.Rows.Add(dr);
                }
            }            

            return regulateData;
        }

        /// <summary>根据条件查询调整单情况
        /// 
        /// </summary>
        /// <param name="strOrgan"></param>
        /// <returns></returns>
        public DataView GetRegulateBillCodeByOrgan(string strOrgan)
        {
            string strWhere = "";

            string strFormWhere = "";

            string strWorkWhere = "";

            strWhere = " where b.iState = 2 and iType = 0 ";

            string strCondition = "";            

            string strDepAuth;

            // A null organ limits to empty organ codes, and a given organ matches exactly, with
            // single quotes doubled ("A'B" becomes 'A''B'). "" falls back to permissions: null
            // gives empty codes, "" gives any nonempty code, and a list gives an IN clause.
            if (strOrgan == null)
            {
                //企业没有所有组织的权限
                strCondition = " b.cOrganCode= '' ";
            }
            else if (strOrgan != "")
            {
                strCondition = " b.cOrganCode= '" + strOrgan.Replace("'", "''") + "' ";
            }
            else if (strOrgan == "")
            {
                strDepAuth = GetDepAuth();

                if (strDepAuth == null)
                {
                    strCondition = " b.cOrganCode= '' ";
                }
                else if (strDepAuth == "")
                {
                    strCondition = " (b.cOrganCode <> '')";
                }
                else
                {
                    strCondition = " (b.cOrganCode in(" + strDepAuth + "))";
                }                 
            }            

            // Missing form permission returns null with 4009 in ShareString.
            string strFormAuth = GetFormAuth();

            if (strFormAuth == null)
            {
                return null;
            }
            
            string strFormCodeCondition = "";  

            if (strFormAuth != "")
            {
                if (strCondition == "")
                {
                    strFormCodeCondition = "( b.cFormCode " + strFormAuth + ")";   
                }
                else
                {
                    strFormCodeCondition = strCondition + " and (b.cFormCode " + strFormAuth + ")";
                }               
            }

            // One clause covers forms with a form code and another forms without one; both carry
            // the organ condition.
            if (strFormCodeCondition != "")
            {
                strFormWhere = strWhere + " and " + strFormCodeCondition;
            }
            else
            {
                strFormWhere = strWhere + " and " + strCondition;
            }

            if (strCondition == "")
            {
                strFormCodeCondition = "( isnull(b.cFormCode,'') = '')";
            }
            else
            {
                strFormCodeCondition = strCondition + " and (isnull(b.cFormCode,'') = '')";
            }

            strWorkWhere = strWhere + " and " + strFormCodeCondition;

            DataTable dt = null;

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                dt = regulateAccess.GetRegulateBillCodeByOrgan(strFormWhere, strWorkWhere);
            }            

            // cDepName is added here because AddOrganName writes it for each row.
            dt.Columns.Add("cDepName", Type.GetType("System.String"));

            AddOrganName(dt,strWhere);

            // An empty result returns the unfiltered default view without the approval check.
            if (dt.Rows.Count == 0)
            {
                return dt.DefaultView;
            }

            // The returned view is dt's DefaultView with a RowFilter limited to bills the current
            // user may approve.
            DataView dv = FilterAuditRows(dt);

            return dv;
        }

        /// <summary>非底层单位生成集团调整单
        /// 
        /// </summary>
        /// <returns></returns>
        public RegulateData CreateGroupForm()
        {
            // 当前公司的单位编码和单位名称，当前操作员作为制单人和申请人

            string strUserName = mLogin.UserName;

            // The operating date becomes the form date of the new group form.
            string strOpDate = mLogin.OpDate;

            VersionAccess vAccess = new VersionAccess(AccountSqlConnectionString);

            // Executing version: element 0 is its code and element 1 its name.
            string[] sGroupVersionInfo = vAccess.GetExecuteVersion();

            string strOrganCode = "";

            string strOrganName = "";

            using (OrganAccess organAccess = new OrganAccess(mLogin))
            {
                OrganData organData = organAccess.GetOwnerOrganData();

                // Organ code and name are filled only when exactly one owner organ row exists;
                // otherwise both stay "".
                if (organData.Tables[0].Rows.Count == 1)
                {
                    strOrganCode = organData.Tables[0].Rows[0]["cOrganCode"].ToString();

                    strOrganName = organData.Tables[0].Rows[0]["cOrganName"].ToString();
                }
            }

            RegulateData dsRegulateData = new RegulateData();

            DataTable dtInfo = dsRegulateData.Tables["RegulateInfoTable"];

            DataTable dtContent = dsRegulateData.Tables["RegulateContentTable"];

            // cOrganCode is added before loading because the merge steps compare it and later
            // steps overwrite it.
            dtContent.Columns.Add("cOrganCode",Type.GetType("System.String"));

            RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString);

            string[] iGroupVer = sGroupVersionInfo;

            // Fills dtContent with company data for the executing version; an empty result stops
            // with message 4023.
            regulateAccess.GetCompanyFormData(iGroupVer[0], dtContent);

            if (dtContent.Rows.Count == 0)
            {
                ShareString = resMgr.GetString("4023");

                return null;
            }

            foreach (DataRow drAdd in dtContent.Rows)
            {
                drAdd["cVersionCode"] = iGroupVer[0];
            }

            // Splits the new bill code into a four-character prefix and a six-digit number and
            // rebuilds it, so "0000000042" gives "0000" and 42, then "0000000042" again. The code
            // needs at least ten characters or Substring throws.
            string strNewBillCode = GetNewBillCode();

            string strPreNumber = strNewBillCode.Substring(0, 4);

            int iEndNumber = Convert.ToInt32(strNewBillCode.Substring(4, 6));

            string strEndNumber = iEndNumber.ToString();

            for (int i = strEndNumber.Length; i < 6; i++)
            {
                strEndNumber = "0" + strEndNumber;
            }

            string strBillCode = strPreNumber + strEndNumber;

            // The header is rebuilt as a single row: a group form (iType 1) in state 2, labelled
            // not reported, with the current user as organizer and submitter.
            dtInfo.Clear();

            DataRow dr1 = dtInfo.NewRow();

            dr1["cBillCode"] = strBillCode;

            dr1["dRegulateDate"] = strOpDate;

            dr1["cVersionCode"] = iGroupVer[0];

            dr1["cVersionName"] = iGroupVer[1];

            dr1["cOrganCode"] = strOrganCode;

            dr1["cDepName"] = strOrganName;

            dr1["cOrganizer"] = strUserName;

            dr1["cSubmit"] = strUserName;

            dr1["iType"] = 1;

            dr1["cType"] = "未上报";

            dr1["iState"] = 2;

            dtInfo.Rows.Add(dr1);
            
            // Merges adjacent rows equal on item, target, calibers, organ and period;
            // DealDataBySameOrgan decides which values survive.
            DealDataBySameOrgan(dtContent);            

            // Drops unplaced and non-department rows and computes effects, leaving the calibers
            // shifted.
            GetEffectData(dsRegulateData,true);

            // After the shift and the formulas, slot 1 holds the organ code. It is saved into
            // cOrganCode before ResetCaliber1 restores the slot order.
            foreach (DataRow dr in dtContent.Rows)
            {
                dr["cOrganCode"] = dr["cCaliberCode1"];
            }

            ResetCaliber1(dtContent);

            // Sums adjacent rows that differ only in organ into one row per item, target, calibers
            // and period.
            DealDataByDiffOrgan(dtContent);

            //检查有没有数据，如何没有则返回
            if (dtContent.Rows.Count == 0)
            {
                ShareString = resMgr.GetString("4023");

                return null;
            }

            //将档案从企业档案类型记录转成集团档案类型记录.
            ConvertCaliberFormCompanyToGroup(dtContent);

            // After merging, every content row carries the current company's organ code.
            foreach (DataRow drContent in dtContent.Rows)
            {
                drContent["cOrganCode"] = strOrganCode;
            }

             //检查这条单据是否已经存在           
            bool bIsUnique = regulateAccess.IsUniqueUpData(dtContent,iGroupVer[0]);

            dtContent.AcceptChanges();

            // When IsUniqueUpData returns true, any row with a nonempty cBillCode stops creation
            // with 4031. When it returns false no row is checked and creation continues.
            if (bIsUnique)
            {
                foreach (DataRow dr in dtContent.Rows)
                {
                    if (dr["cBillCode"].ToString() != "")
                    {
                        ShareString = resMgr.GetString("4031");

                        return null;
                    }
                }
            }

            foreach (DataRow drContent in dtContent.Rows)
            {
                drContent["cBillCode"] = strBillCode;
            }

            // The copy is shifted with the company's organ code, so with a nonempty code every row
            // gets EntityUnit and that code in slot 1.
            DataTable dtCopy = dtContent.Copy();

            SetCaliber1(dtCopy, strOrganCode);

            //修改因为档案类型变化而造成无法显示到单体的问题

            DataRow drTemp = dtCopy.NewRow();

            DataView view = dtCopy.DefaultView;

            // The sort makes rows with equal keys and period adjacent, and the loop folds each run
            // into its first row. Example: rows 100/120 and 50/80 become one row 150/200, the
            // second marked isDel.
            view.Sort = "cItemCode,cTargetCode,cCaliberKey1,cCaliberCode1,cCaliberKey2,cCaliberCode2,cCaliberKey3,cCaliberCode3,iPeriod";

            dtCopy.Columns.Add("isDel", Type.GetType("System.Boolean"));


            DataRow drNew = dtCopy.NewRow();

            for (int j = 0; j < view.Count; j++)
            {
                DataRowView row = view[j];

                if (
                    (drTemp["cItemCode"].ToString() == row["cItemCode"].ToString())
                    && (drTemp["cTargetCode"].ToString() == row["cTargetCode"].ToString())
                    && (drTemp["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString())
                    && (drTemp["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString())
                    && (drTemp["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString())
                    && (drTemp["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString())
                    && (drTemp["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString())
                    && (drTemp["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString())
                    && (Convert.ToInt16(drTemp["iPeriod"]) == Convert.ToInt16(row["iPeriod"]))
                       )
                {
                    drTemp["fOldValue"] = DataTypeConvert.ConvertToDecimal(drTemp["fOldValue"]) + DataTypeConvert.ConvertToDecimal(row["fOldValue"]);
                    drTemp["fNewValue"] = DataTypeConvert.ConvertToDecimal(drTemp["fNewValue"]) + DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                    row.Row["isDel"] = true;
                }
                else
                {
                    drTemp = row.Row;
                }

            }

            // AcceptChanges first, so Delete marks rows instead of removing them from the
            // collection being enumerated; the second AcceptChanges drops them.
            dtCopy.AcceptChanges();

            foreach (DataRow dr in dtCopy.Rows)
            {
                if (dr["isDel"] != DBNull.Value)
                {
                    dr.Delete();
                }
                else
                {
                    //处理当指标为年度指标时删掉公司的期间金额
                    string strTargetCode = dr["cTargetCode"].ToString();
                    // Kept rows whose target code has "4" as its fourth character get both values
                    // zeroed. A target code shorter than four characters throws here.
                    if (strTargetCode.Substring(3, 1) == "4")
                    {
                        dr["fOldValue"] = 0;
                        dr["fNewValue"] = 0;
                    }
                }

            }
            dtCopy.AcceptChanges();
            dtCopy.Columns.Remove("isDel");
            // Rewrites each row's old and new values against the stored group data for the
            // version; see UpdateGroupData.
            UpdateGroupData(dtCopy, iGroupVer[0],IsGroupAuditAuth());

            // The content table is refilled from the copy by column index. The copy has the same
            // columns in the same order once isDel is removed, and cType is added after them, so
            // cType stays empty.
            dtContent.Clear();


            dtContent.Columns.Add("cType", Type.GetType("System.String"));

            foreach (DataRow row in dtCopy.Rows)
            {
                drNew = dtContent.NewRow();

                for (int i = 0; i < dtCopy.Columns.Count; i++)
                {
                    drNew[i] = row[i];
                }

                dtContent.Rows.Add(drNew);
            }

            //防止计算公式时候，更改了单位档案代码，在后面无法显示单位档案名称
            ResetCaliber1(dtContent);

            // Inserts the group form; a failure returns null with the access message in
            // ShareString.
            bool bSuccess = regulateAccess.InsertGroupRegulateForm(dsRegulateData);

            if (!bSuccess)
            {
                ShareString = regulateAccess.ShareString;

                return null;
            }

            return dsRegulateData;
        }

        /// <summary>处理此时单据源数据，用于生成集团调整单
        /// 
        /// </summary>
        /// <returns></returns>
        private void DealDataBySameOrgan(DataTable dtContent)
        {
            // Rebuilds dtContent from a copy by grouping runs of adjacent rows equal on item,
            // target, all three caliber pairs, organ and period. The input is not sorted here, so
            // equal rows that are not adjacent stay separate.
            DataTable dtTemp = dtContent.Copy(); ;

            dtContent.Clear();

            // A blank detached row stands in as the previous row for the first comparison.
            DataRow OldRow = dtTemp.NewRow();

            DataTable retailTempDs = dtTemp.Clone();

            DataRow NewRow = dtTemp.NewRow();

            retailTempDs.NewRow();

            DataRow NewRow1 = retailTempDs.NewRow();

            DataRow NewRow2 = dtContent.NewRow();

            int rowCount = dtTemp.Columns.Count;

            int rowCount2 = dtContent.Columns.Count;

            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                DataRow row = dtTemp.Rows[i];

                if ((OldRow["cItemCode"].ToString() == row["cItemCode"].ToString())
                    && (OldRow["cTargetCode"].ToString() == row["cTargetCode"].ToString())
                    && (OldRow["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString())
                    && (OldRow["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString())
                    && (OldRow["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString())
                    && (OldRow["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString())
                    && (OldRow["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString())
                    && (OldRow["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString())
                    && (OldRow["cOrganCode"].ToString() == row["cOrganCode"].ToString())
                    && (Convert.ToInt16(OldRow["iPeriod"]) == Convert.ToInt16(row["iPeriod"]))
                    )
                {
                    // The row belongs to the current run and is buffered until the run ends.
                    NewRow1 = retailTempDs.NewRow();

                    CopyRow(NewRow1, row, rowCount);

                    retailTempDs.Rows.Add(NewRow1);

                }
                else
                {
                    if (retailTempDs.Rows.Count > 0)
                    {
                        NewRow1 = retailTempDs.NewRow();

                        if (retailTempDs.Rows.Count > 1) //合并非底层单位时只取新金额
                        {
                            // For runs of several rows, the audit authority of the run's item
                            // decides. A value of 0 keeps the first row with fNewValue taken from
                            // the last row; anything else keeps the last row whole. Example:
                            // 100/110 then 110/130 give 100/130 for 0 and 110/130 otherwise.
                            short GroupAuditAuth = GetAuditAuthByItem(retailTempDs.Rows[0]["cItemCode"].ToString());

                            if (GroupAuditAuth == 0)
                            {
                                NewRow1 = retailTempDs.Rows[0];

                                NewRow1["fNewValue"] = DataTypeConvert.ConvertToDecimal(retailTempDs.Rows[retailTempDs.Rows.Count - 1]["fNewValue"]);

                            }
                            else
                            {
                                NewRow1 = retailTempDs.Rows[retailTempDs.Rows.Count - 1];
                            }
                        }
                        else
                        {
                            NewRow1 = retailTempDs.Rows[0];
                        }

                        // The chosen row is copied into dtContent by column index with dtContent's
                        // column count, then the buffer is cleared for the next run.
                        NewRow2 = dtContent.NewRow();

                        CopyRow(NewRow2, NewRow1, rowCount2);

                        dtContent.Rows.Add(NewRow2);

                        retailTempDs.Clear();

                    }

                    // The current row starts a new run.
                    NewRow1 = retailTempDs.NewRow();

                    CopyRow(NewRow1, row, rowCount);

                    retailTempDs.Rows.Add(NewRow1);
                }

                OldRow = row;
            }

            // Flushes the last run with the same rule, since the loop emits a run only when the
            // next one begins.
            if (retailTempDs.Rows.Count > 0)
            {
                NewRow1 = retailTempDs.NewRow();

                if (retailTempDs.Rows.Count > 1) //合并非底层单位时只取新金额
                {
                    short GroupAuditAuth = GetAuditAuthByItem(retailTempDs.Rows[0]["cItemCode"].ToString());

                    if (GroupAuditAuth == 0)
                    {
                        NewRow1 = retailTempDs.Rows[0];

                        NewRow1["fNewValue"] = DataTypeConvert.ConvertToDecimal(retailTempDs.Rows[retailTempDs.Rows.Count - 1]["fNewValue"]);
                    }
                    else
                    {
                        NewRow1 = retailTempDs.Rows[retailTempDs.Rows.Count - 1];
                    }
                }
                else
                {
                    NewRow1 = retailTempDs.Rows[0];
                }

                NewRow2 = dtContent.NewRow();

                CopyRow(NewRow2, NewRow1, rowCount2);

                dtContent.Rows.Add(NewRow2);
            }
        }

        /// <summary>处理此时单据源数据，用于生成集团调整单
        /// 
        /// </summary>
        /// <returns></returns>
        private void DealDataByDiffOrgan(DataTable dtContent)
        {
            // Rebuilds dtContent by folding runs of adjacent rows that share item, target,
            // calibers and period but whose organ differs from the previous row's. Two adjacent
            // rows with the same organ start separate results.
            DataTable dtTemp = dtContent.Copy(); ;

            dtContent.Clear();           

            DataRow OldRow = dtTemp.NewRow();

            DataTable retailTempDs = dtTemp.Clone();

            DataRow NewRow = dtTemp.NewRow(); 

            retailTempDs.NewRow();

            DataRow NewRow1 = retailTempDs.NewRow();

            DataRow NewRow2 = dtContent.NewRow();

            int rowCount = dtTemp.Columns.Count;

            int rowCount2 = dtContent.Columns.Count;


            for (int i = 0; i < dtTemp.Rows.Count; i++)
            {
                DataRow row = dtTemp.Rows[i];

                if ((OldRow["cItemCode"].ToString() == row["cItemCode"].ToString())
                    && (OldRow["cTargetCode"].ToString() == row["cTargetCode"].ToString())
                    && (OldRow["cCaliberKey1"].ToString() == row["cCaliberKey1"].ToString())
                    && (OldRow["cCaliberCode1"].ToString() == row["cCaliberCode1"].ToString())
                    && (OldRow["cCaliberKey2"].ToString() == row["cCaliberKey2"].ToString())
                    && (OldRow["cCaliberCode2"].ToString() == row["cCaliberCode2"].ToString())
                    && (OldRow["cCaliberKey3"].ToString() == row["cCaliberKey3"].ToString())
                    && (OldRow["cCaliberCode3"].ToString() == row["cCaliberCode3"].ToString())
                    && (OldRow["cOrganCode"].ToString() != row["cOrganCode"].ToString())
                    && (Convert.ToInt16(OldRow["iPeriod"]) == Convert.ToInt16(row["iPeriod"]))
                    )
                {
                    if (NewRow["fOldValue"] == DBNull.Value)//只能是新增和修改的数据才能产生集团调整单，删除的数据不能
                    {
                        CopyRow(NewRow, row, rowCount);
                    }
                    else
                    {
                        // Sums old and new values: organ A with 100/120 followed by organ B with
                        // 50/60 gives one row 150/180.
                        NewRow["fOldValue"] = DataTypeConvert.ConvertToDecimal(NewRow["fOldValue"]) + DataTypeConvert.ConvertToDecimal(row["fOldValue"]);

                        NewRow["fNewValue"] = DataTypeConvert.ConvertToDecimal(NewRow["fNewValue"]) + DataTypeConvert.ConvertToDecimal(row["fNewValue"]);
                    }
                }
                else
                {
                    // The finished accumulator is emitted before a new one starts from the current
                    // row; an accumulator whose fOldValue is DBNull is dropped.
                    if (NewRow["fOldValue"] != DBNull.Value)//只能是新增和修改的数据才能产生集团调整单，删除的数据不能
                    {
                        NewRow2 = dtContent.NewRow();

                        CopyRow(NewRow2, NewRow, rowCount2);

                        dtContent.Rows.Add(NewRow2);
                    }

                    // The accumulator is a detached dtContent row filled with dtTemp's column
                    // count.
                    NewRow = dtContent.NewRow();

                    CopyRow(NewRow, row, rowCount);
                }

                OldRow = row;
            }

            // Flushes the last accumulator, under the same DBNull rule.
            if (NewRow["fOldValue"] != DBNull.Value)//只能是新增和修改的数据才能产生集团调整单，删除的数据不能
            {
                NewRow2 = dtContent.NewRow();

                CopyRow(NewRow2, NewRow, rowCount2);

                dtContent.Rows.Add(NewRow2);
            }
        }

        /// <summary>更新单据数据，用于集团调整单审批流转
        /// 
        /// </summary>
        /// <param name="saveDt"></param>
        /// <param name="sVersionCode"></param>
        /// <param name="isGroupAuth"></param>
        private void UpdateGroupData(DataTable saveDt, string sVersionCode, bool isGroupAuth)
        {
            // For each saved row, looks up the stored budget row with the same item, target and
            // calibers for the version and reads the value at the row's period. It then rewrites
            // old and new so the row's change applies on top of that stored value.
            MakingRules makeRules = new MakingRules(AccountSqlConnectionString);
            
            string strProjectIds = "";

            BudgetData makingDs = new BudgetData();

            foreach (DataRow dr in saveDt.Rows)
            {
                DataRow NewRow = makingDs.Tables[0].NewRow();

                NewRow["cItemCode"] = dr["cItemCode"];

                NewRow["cTargetCode"] = dr["cTargetCode"];

                NewRow["cVersionCode"] = sVersionCode;

                NewRow["cCaliberKey1"] = dr["cCaliberKey1"];

                NewRow["cCaliberKey2"] = dr["cCaliberKey2"];

                NewRow["cCaliberKey3"] = dr["cCaliberKey3"];

                NewRow["cCaliberCode1"] = dr["cCaliberCode1"];

                NewRow["cCaliberCode2"] = dr["cCaliberCode2"];

                NewRow["cCaliberCode3"] = dr["cCaliberCode3"];

                // DBNull calibers are sent as "", which matches the ToString comparison used when
                // results are matched back.
                if (NewRow["cCaliberKey1"] == DBNull.Value)
                {
                    NewRow["cCaliberKey1"] = "";
                }

                if (NewRow["cCaliberKey2"] == DBNull.Value)
                {
                    NewRow["cCaliberKey2"] = "";
                }

                if (NewRow["cCaliberKey3"] == DBNull.Value)
                {
                    NewRow["cCaliberKey3"] = "";
                }

                if (NewRow["cCaliberCode1"] == DBNull.Value)
                {
                    NewRow["cCaliberCode1"] = "";
                }

                if (NewRow["cCaliberCode2"] == DBNull.Value)
                {
                    NewRow["cCaliberCode2"] = "";
                }

                if (NewRow["cCaliberCode3"] == DBNull.Value)
                {
                    NewRow["cCaliberCode3"] = "";
                }

                makingDs.Tables[0].Rows.Add(NewRow);

                string sProject = "'" + dr["cItemCode"].ToString() + "'";

                // Item codes are deduplicated by searching for the quoted code in the list built
                // so far.
                if (strProjectIds.IndexOf(sProject) == -1)
                {
                    strProjectIds = strProjectIds + sProject + ",";
                }
            }

            // Trims the trailing comma. An empty saveDt leaves "" and Substring throws, so at
            // least one row is required.
            strProjectIds = strProjectIds.Substring(0, strProjectIds.Length - 1);

            using (BgFormAccess bgFormAccess = new BgFormAccess(AccountSqlConnectionString))
            {
                DataTable dtProCycle = bgFormAccess.GetPeriodByProject(strProjectIds);

                // Fills the request rows in place with the stored values fPeriod1 to fPeriod12.
                makeRules.RegulateNeedfulData(ref makingDs);

                foreach (DataRow dr in saveDt.Rows)
                {
                    // Matching ignores the period, so a stored row matched by several saved rows
                    // is read once per saved row, each time at that row's own period.
                    foreach (DataRow drMake in makingDs.Tables[0].Rows)
                    {
                        if (drMake["cItemCode"].ToString() == dr["cItemCode"].ToString()
                            && drMake["cTargetCode"].ToString() == dr["cTargetCode"].ToString()
                            && drMake["cCaliberKey1"].ToString() == dr["cCaliberKey1"].ToString()
                            && drMake["cCaliberKey2"].ToString() == dr["cCaliberKey2"].ToString()
                            && drMake["cCaliberKey3"].ToString() == dr["cCaliberKey3"].ToString()
                            && drMake["cCaliberCode1"].ToString() == dr["cCaliberCode1"].ToString()
                            && drMake["cCaliberCode2"].ToString() == dr["cCaliberCode2"].ToString()
                            && drMake["cCaliberCode3"].ToString() == dr["cCaliberCode3"].ToString()
                            )
                        {
                            object objValue = null;

                            // Change carried by the row: old 470 and new 500 give 30.
                            decimal decValue = DataTypeConvert.ConvertToDecimal(dr["fNewValue"]) - DataTypeConvert.ConvertToDecimal(dr["fOldValue"]);

                            string cyclestr = "月";
                            string strItemCode = dr["cItemCode"].ToString();

                            DataRow[] drs = dtProCycle.Select("cItemCode='" + strItemCode + "'");

                            if (drs.Length > 0)
                            {
                                cyclestr = drs[0]["cPeriod"].ToString();
                            }
                            int iPeriod = Convert.ToInt32(dr["iperiod"]);

                            // Maps the row's period to a month column by the item's cycle. Monthly
                            // keeps it, and quarterly (季) gives 3p-2, so quarter 2 reads fPeriod4.
                            // Yearly (年) reads fPeriod1, and an item without a form row counts as
                            // monthly.
                            if (cyclestr == "季")
                            {
                                iPeriod = iPeriod * 3 - 2;
                            }
                            else if (cyclestr == "年")
                            {
                                iPeriod = 1;
                            }


                            // Periods outside 1 to 12 leave objValue null.
                            switch (iPeriod)
                            {
                                case 1:
                                    objValue = drMake["fPeriod1"];
                                    break;

                                case 2:
                                    objValue = drMake["fPeriod2"];
                                    break;

                                case 3:
                                    objValue = drMake["fPeriod3"];
                                    break;

                                case 4:
                                    objValue = drMake["fPeriod4"];
                                    break;

                                case 5:
                                    objValue = drMake["fPeriod5"];
                                    break;

                                case 6:
                                    objValue = drMake["fPeriod6"];
                                    break;

                                case 7:
                                    objValue = drMake["fPeriod7"];
                                    break;

                                case 8:
                                    objValue = drMake["fPeriod8"];
                                    break;

                                case 9:
                                    objValue = drMake["fPeriod9"];
                                    break;

                                case 10:
                                    objValue = drMake["fPeriod10"];
                                    break;

                                case 11:
                                    objValue = drMake["fPeriod11"];
                                    break;

                                case 12:
                                    objValue = drMake["fPeriod12"];
                                    break;
                            }

                            // With group authority the stored value becomes the old value and the
                            // change is added: stored 500 and change 30 give 500/530. Without it
                            // the stored value becomes the new value, giving 470/500.
                            if (isGroupAuth)//如果是启用集团债权
                            {
                                dr["fOldValue"] = objValue;

                                dr["fNewValue"] = DataTypeConvert.ConvertToDecimal(objValue) + decValue;
                            }
                            else
                            {
                                dr["fOldValue"] = DataTypeConvert.ConvertToDecimal(objValue) - decValue;

                                dr["fNewValue"] = objValue;
                            }
                        }
                    }
                }                
            }
        }

        /// <summary>取得预算项目或调整公式的审批权
        /// 
        /// </summary>
        /// <param name="strFormCode"></param>
        /// <returns></returns>
        private short GetAuditAuth(string strFormCode)
        {
            short nFormSource = 0;

            using (BgFormAccess bgFormAccess = new BgFormAccess(AccountSqlConnectionString))
            {
                BgFormHeadData dsForm = bgFormAccess.GetBgFormByID(strFormCode);

                nFormSource = Convert.ToInt16(dsForm.Rows[0]["iSource"]); 
            }            

            if (nFormSource == 1)
            {
                return 0;
            }
            else
            {
                //来源于调整单的调整公式，权限取用户定义
                OptionAccess optionAccess = new OptionAccess(AccountSqlConnectionString);

                return (short)optionAccess.GetAuditAuth(); 
            }
        }

        /// <summary>取得预算项目或调整公式的审批权
        /// 
        /// </summary>
        /// <param name="strItemCode"></param>
        /// <returns></returns>
        private short GetAuditAuthByItem(string strItemCode)
        {
            short nItemResource = 0;

            using (BgFormAccess bgFormAccess = new BgFormAccess(AccountSqlConnectionString))
            {
                // Reads iSource from the first row returned for the item; no row throws. Source 1
                // returns 0 regardless of the option, and any other source returns the stored
                // audit setting.
                DataTable dt = bgFormAccess.GetSourceByProject("'" + strItemCode + "'");

                nItemResource = Convert.ToInt16(dt.Rows[0]["iSource"]); 
            }

            if (nItemResource == 1)
            {
                return 0;
            }
            else
            {
                //来源于调整单的调整公式，权限取用户定义
                OptionAccess optionAccess = new OptionAccess(AccountSqlConnectionString);

                return (short)optionAccess.GetAuditAuth(); 
            }
        }

        /// <summary>将企业档案转为集团档案
        /// 
        /// </summary>
        /// <param name="contentDt"></param>
        private void ConvertCaliberFormCompanyToGroup(DataTable contentDt)
        {
            // Maps company archive codes in caliber slots 1 and 2 to their group parents, then
            // shortens codes that fall under a sorted group code.
            DataTable dtUnionCode = new DataTable();

            dtUnionCode.Columns.Add("sChildArcKey", Type.GetType("System.String"));

            dtUnionCode.Columns.Add("sChildCode", Type.GetType("System.String"));

            dtUnionCode.Columns.Add("sChildName", Type.GetType("System.String"));

            dtUnionCode.Columns.Add("sParentArcKey", Type.GetType("System.String"));

            dtUnionCode.Columns.Add("sParentCode", Type.GetType("System.String"));

            dtUnionCode.Columns.Add("sParentName", Type.GetType("System.String"));

            // Slot 2 is collected only when slot 1 is set, mirroring the nesting used when mapping
            // back.
            foreach (DataRow dr in contentDt.Rows)
            {
                string arcKey = dr["cCaliberKey1"].ToString();                

                if (arcKey != "")
                {
                    DataRow childRow = dtUnionCode.NewRow();

                    childRow["sChildArcKey"] = arcKey;

                    childRow["sChildCode"] = dr["cCaliberCode1"];

                    dtUnionCode.Rows.Add(childRow);

                    arcKey = dr["cCaliberKey2"].ToString();

                    if (arcKey != "")
                    {
                        childRow = dtUnionCode.NewRow();

                        childRow["sChildArcKey"] = arcKey;

                        childRow["sChildCode"] = dr["cCaliberCode2"];

                        dtUnionCode.Rows.Add(childRow);
                    }
                }                
            }

            // Removes duplicate key/code pairs before the mapping query.
            FilterSameRows(dtUnionCode);            

            if (dtUnionCode.Rows.Count > 0)
            {
                string strItemCode="";

                using (ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString))
                {
                    // The returned table replaces the request and supplies the parent key, code
                    // and name for each child pair.
                    dtUnionCode = archiveAccess.GetArchiveContraByChild(dtUnionCode);
                }

                dtUnionCode.PrimaryKey = new DataColumn[] { dtUnionCode.Columns["sChildArcKey"], dtUnionCode.Columns["sChildCode"] };

                foreach (DataRow dr in contentDt.Rows)
                {
                    // Every row's item code is added to the IN list, duplicates included.
                    strItemCode =strItemCode+ "'" + dr["cItemCode"].ToString()+"'"+",";

                    DataRow row = null;

                    // A pair with no mapping makes Find return null and the assignment throw, so
                    // every company caliber in slots 1 and 2 needs a group counterpart.
                    if (dr["cCaliberKey1"].ToString() != "")
                    {
                        row = dtUnionCode.Rows.Find(new object[] { dr["cCaliberKey1"], dr["cCaliberCode1"] });

                        dr["cCaliberKey1"] = row["sParentArcKey"];

                        dr["cCaliberCode1"] = row["sParentCode"];

                        dr["cCaliberName1"] = row["sParentName"];

                        if (dr["cCaliberKey2"].ToString() != "")
                        {
                            row = dtUnionCode.Rows.Find(new object[] { dr["cCaliberKey2"], dr["cCaliberCode2"] });

                            dr["cCaliberKey2"] = row["sParentArcKey"];

                            dr["cCaliberCode2"] = row["sParentCode"];

                            dr["cCaliberName2"] = row["sParentName"];
                        }
                    }
                }


                if (strItemCode != "")
                {
                    strItemCode = strItemCode.Substring(0, strItemCode.Length - 1);

                    strItemCode=" in("+strItemCode+")";

                    DataTable dtGroupArchives=new DataTable();

                    using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
                    {
                        dtGroupArchives = regulateAccess.GetGroupCaliber(strItemCode);
                    }

                    using (ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString))
                    {
                        foreach (DataRow dr in dtGroupArchives.Rows)
                        {
                            string strProItemCode = dr["cItemCode"].ToString();

                            string strGroupArchiveKey = dr["cCaliberKey"].ToString();

                            string strGroupArchiveCode = dr["cCaliberCode"].ToString();

                            // Only sorted archives are shortened, and only when the key is not two
                            // characters long or the code has no "@". In each matching slot of the
                            // same item and key, a code that starts with the group code is cut to
                            // it, so group code "01" turns "0103" into "01".
                            if (archiveAccess.GetArchive(strGroupArchiveKey).IsSort)
                            {
                                if (strGroupArchiveKey.Length != 2 || strGroupArchiveCode.IndexOf("@") <= -1)
                                {
                                    foreach (DataRow drContent in contentDt.Rows)
                                    {
                                        if (drContent["cItemCode"].ToString() == strProItemCode && drContent["cCaliberKey1"].ToString() == strGroupArchiveKey && drContent["cCaliberCode1"].ToString().IndexOf(strGroupArchiveCode) == 0)
                                        {
                                            drContent["cCaliberCode1"] = strGroupArchiveCode;
                                        }

                                        if (drContent["cItemCode"].ToString() == strProItemCode && drContent["cCaliberKey2"].ToString() == strGroupArchiveKey && drContent["cCaliberCode2"].ToString().IndexOf(strGroupArchiveCode) == 0)
                                        {
                                            drContent["cCaliberCode2"] = strGroupArchiveCode;
                                        }

                                        if (drContent["cItemCode"].ToString() == strProItemCode && drContent["cCaliberKey3"].ToString() == strGroupArchiveKey &&  drContent["cCaliberCode3"].ToString().IndexOf(strGroupArchiveCode) == 0)
                                        {
                                            drContent["cCaliberCode3"] = strGroupArchiveCode;
                                        }
                                    }

                                }
                            }
                        }
                    } 
                }
            }
        }

        #endregion 

        #region 调整单审批查询

        /// <summary>
        /// 取得某一张单据的数据
        /// </summary>
        /// <param name="strBillCode"></param>
        /// <param name="isUp"></param>
        /// <returns></returns>
        public RegulateData GetRegulateFormByCode(string strBillCode, bool isUp)
        {
            RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString);

            // strBillCode is concatenated after "b.cBillCode " in the where clause below, so it
            // must begin with an operator.
            RegulateData retailDs = regulateAccess.GetRegulateFormByCode(strBillCode,isUp);

            DataTable RetailinfoDs = retailDs.Tables["RegulateInfoTable"];

            DataTable RetailsaveDs = retailDs.Tables["RegulateContentTable"];

            // No content rows: returned without names, date formatting or trimming.
            if (RetailsaveDs.Rows.Count == 0)
            {
                return retailDs;
            }

            string strWhere = " where b.cBillCode " + strBillCode + "";

            AddOrganName(retailDs.Tables["RegulateInfoTable"],strWhere);

            // The type in row 0 decides whether caliber names come from group archives (group
            // forms) or company archives.
            short strType = Convert.ToInt16(retailDs.Tables["RegulateInfoTable"].Rows[0]["iType"]);

            bool needSortCode = false;

            if (strType == (int)SELSARO.U8.Budget.BO.BGEnum.RegulateType.Group)
            {
                needSortCode = true;
            }

            foreach (DataRow drInfo in retailDs.Tables["RegulateInfoTable"].Rows)
            {
                DateTime dt = Convert.ToDateTime(drInfo["dRegulateDate"].ToString());

                drInfo["dRegulateDate"] = dt.Date.ToShortDateString();
            }            

            DataTable dtCaliberCode = new DataTable();

            dtCaliberCode.Columns.Add("cCaliberKey", Type.GetType("System.String"));

            dtCaliberCode.Columns.Add("cCaliberCode", Type.GetType("System.String"));

            DataRow dr;

            foreach (DataRow dr0 in RetailsaveDs.Rows)
            {                
                // Pairs are collected with the same slot nesting as elsewhere, and values are
                // trimmed in the same pass.
                if (dr0["cCaliberKey1"].ToString() != "")
                {
                    dr = dtCaliberCode.NewRow();

                    dr["cCaliberKey"] = dr0["cCaliberKey1"].ToString();

                    dr["cCaliberCode"] = dr0["cCaliberCode1"].ToString();

                    dtCaliberCode.Rows.Add(dr);

                    if (dr0["cCaliberKey2"].ToString() != "")
                    {
                        dr = dtCaliberCode.NewRow();

                        dr["cCaliberKey"] = dr0["cCaliberKey2"].ToString();

                        dr["cCaliberCode"] = dr0["cCaliberCode2"].ToString();

                        dtCaliberCode.Rows.Add(dr);

                        if (dr0["cCaliberKey3"].ToString() != "")
                        {
                            dr = dtCaliberCode.NewRow();

                            dr["cCaliberKey"] = dr0["cCaliberKey3"].ToString();

                            dr["cCaliberCode"] = dr0["cCaliberCode3"].ToString();

                            dtCaliberCode.Rows.Add(dr);
                        }
                    }
                }                

                dr0["fOldValue"] = TrimLastZero(dr0["fOldValue"]);

                dr0["fNewValue"] = TrimLastZero(dr0["fNewValue"]);
                
            }

            GetCaliberNameForMoreForm(dtCaliberCode, needSortCode);           

            // Composite key for Find; a pair the archive did not name makes Find return null and
            // the lookup below throw.
            dtCaliberCode.PrimaryKey = new DataColumn[] { dtCaliberCode.Columns[0], dtCaliberCode.Columns[1] };

            foreach (DataRow dr0 in RetailsaveDs.Rows)
            {
                string strKey = dr0["cCaliberKey1"].ToString();

                string strCode = dr0["cCaliberCode1"].ToString();

                if (strKey != "")
                {
                    dr0["cCaliberName1"] = dtCaliberCode.Rows.Find(new object[] { strKey, strCode })["cCaliberName"].ToString();

                    strKey = dr0["cCaliberKey2"].ToString();

                    strCode = dr0["cCaliberCode2"].ToString();

                    if (strKey != "")
                    {
                        dr0["cCaliberName2"] = dtCaliberCode.Rows.Find(new object[] { strKey, strCode })["cCaliberName"].ToString();

                        strKey = dr0["cCaliberKey3"].ToString();

                        strCode = dr0["cCaliberCode3"].ToString();

                        if (strKey != "")
                        {
                            dr0["cCaliberName3"] = dtCaliberCode.Rows.Find(new object[] { strKey, strCode })["cCaliberName"].ToString();
                        }
                    }
                }                
            }

            OptionAccess optionAccess = new OptionAccess(AccountSqlConnectionString);

            // The dataset name tells the caller the audit setting: 0 gives "Company" and anything
            // else "Group".
            if (optionAccess.GetAuditAuth() == 0)
            {
                retailDs.DataSetName = "Company";
            }
            else
            {
                retailDs.DataSetName = "Group";
            }

            return retailDs;
        }

        private void GetCaliberNameForMoreForm(DataTable dtCaliber, bool isGroup)
        {
            // Replaces the table's rows with names. It sorts a copy by key, clears the table and
            // adds cCaliberName. For each run of equal keys it asks the archive once with all
            // codes of that key and adds one row per returned code and name. Example:
            // (K1,a),(K2,b),(K1,c) give one call for K1 with a,c and one for K2 with b. Codes the
            // archive does not return are left out.
            DataRow[] drs = dtCaliber.Copy().Select("", "cCaliberKey");

            dtCaliber.Rows.Clear();

            dtCaliber.Columns.Add("cCaliberName", Type.GetType("System.String"));

            string strKey = "";

            string strCodes = "";

            for (int j = 0; j < drs.Length; j++)
            {
                string sKey = drs[j][0].ToString();

                string sCode = drs[j][1].ToString();

                // A key change flushes the codes gathered for the previous key; the first row only
                // records its key.
                if (strKey != sKey && strKey !="")
                {
                    if (strCodes != "")
                    {
                        strCodes = strCodes.Substring(0, strCodes.Length - 1);

                        string[] sCodeItem = strCodes.Split(','); 

                        using (ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString))
                        {
                            DataTable dt = new DataTable();

                            if (isGroup)
                            {
                                dt = archiveAccess.GetGroupArchiveItemName(strKey, sCodeItem);
                            }
                            else
                            {
                                dt = archiveAccess.GetArchiveItemName(strKey, sCodeItem);
                            }
                            
                            foreach (DataRow drItem in dt.Rows)
                            {
                                DataRow drAdd=dtCaliber.NewRow();

                                drAdd["cCaliberKey"] = strKey;

                                drAdd["cCaliberCode"] = drItem[0];

                                drAdd["cCaliberName"] = drItem[1];

                                dtCaliber.Rows.Add(drAdd);
                            }

                        }
                    }

                    strCodes = "";

                    strKey = sKey;
                }
                else if (strKey == "")
                {
                    strKey = sKey;
                }

                strCodes = strCodes + sCode + ",";
            }

            // Flushes the codes of the last key, which the loop never reaches a key change for.
            if (strCodes != "")
            {
                strCodes = strCodes.Substring(0, strCodes.Length - 1);

                string[] sCodes = strCodes.Split(',');

                using (ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString))
                {
                    DataTable dt = new DataTable();
                    if (isGroup)
                    {
                        dt = archiveAccess.GetGroupArchiveItemName(strKey, sCodes); 
                    }
                    else
                    {
                        dt = archiveAccess.GetArchiveItemName(strKey, sCodes); 
                    }
                      

                    foreach (DataRow dr in dt.Rows)
                    {
                        DataRow drAdd = dtCaliber.NewRow();

                        drAdd["cCaliberKey"] = strKey;

                        drAdd["cCaliberCode"] = dr[0];

                        drAdd["cCaliberName"] = dr[1];

                        dtCaliber.Rows.Add(drAdd);
                    }
                }
            }
        }

        private DataSet GetCaliberName(DataTable dt, bool isGroup)
        {
            ArchiveAccess arcAccess = new ArchiveAccess(AccountSqlConnectionString);
            
            DataTable caliberDs1 = new DataTable();

            DataTable caliberDs2 = new DataTable();

            DataTable caliberDs3 = new DataTable();

            string caliberKey1 = ""; 

            string caliberKey2 = ""; 

            string caliberKey3 = "";

            string caliberCodes1 = "";

            string caliberCodes2 = "";

            string caliberCodes3 = "";

            caliberKey1 = dt.Rows[0]["cCaliberKey1"].ToString();

            caliberKey2 = dt.Rows[0]["cCaliberKey2"].ToString();

            caliberKey3 = dt.Rows[0]["cCaliberKey3"].ToString();

            foreach (DataRow dr in dt.Rows)
            {
                if (caliberKey1 != "")
                {
                    caliberCodes1 = caliberCodes1 + dr["cCaliberCode1"].ToString() + ",";
                }

                if (caliberKey2 != "")
                {
                    caliberCodes2 = caliberCodes2 + dr["cCaliberCode2"].ToString() + ",";
                }

                if (caliberKey3 != "")
                {
                    caliberCodes3 = caliberCodes3 + dr["cCaliberCode3"].ToString() + ",";
                }
            }

            if (caliberCodes1 != "")
            {
                caliberCodes1 = caliberCodes1.Substring(0, caliberCodes1.Length - 1);
            }

            if (caliberCodes2 != "")
            {
                caliberCodes2 = caliberCodes2.Substring(0, caliberCodes2.Length - 1);
            }

            if (caliberCodes3 != "")
            {
                caliberCodes3 = caliberCodes3.Substring(0, caliberCodes3.Length - 1);
            }

            string[] codes1 = caliberCodes1.Split(',');

            string[] codes2 = caliberCodes2.Split(',');

            string[] codes3 = caliberCodes3.Split(',');

            if (caliberKey1 != "")
            {
                if (isGroup)
                {
                    caliberDs1 = arcAccess.GetGroupArchiveItemName(caliberKey1, codes1);
                }
                else
                {
                    caliberDs1 = arcAccess.GetArchiveItemName(caliberKey1, codes1);
                }

                caliberDs1.TableName = "CaliberTable1";

                caliberDs1.PrimaryKey = new DataColumn[] { caliberDs1.Columns[1] };
            }

            if (caliberKey2 != "")
            {                
                if (isGroup)
                {
                    caliberDs2 = arcAccess.GetGroupArchiveItemName(caliberKey2, codes2);
                }
                else
                {
                    caliberDs2 = arcAccess.GetArchiveItemName(caliberKey2, codes2);
                }

                caliberDs2.TableName = "CaliberTable2";

                caliberDs2.PrimaryKey = new DataColumn[] { caliberDs2.Columns[1] };
            }

            if (caliberKey3 != "")
            {
                if (isGroup)
                {
                    caliberDs3 = arcAccess.GetGroupArchiveItemName(caliberKey3, codes3);
                }
                else
                {
                    caliberDs3 = arcAccess.GetArchiveItemName(caliberKey3, codes3);
                }
                
                caliberDs3.TableName = "CaliberTable3";

                caliberDs3.PrimaryKey = new DataColumn[] { caliberDs3.Columns[1] };
            }

            DataSet caliberDs = new DataSet();

            caliberDs.Tables.Add(caliberDs1.Copy());

            caliberDs.Tables.Add(caliberDs2.Copy());

            caliberDs.Tables.Add(caliberDs3.Copy());

            return caliberDs;
        }

        #endregion

        #region EAF相关操作

        /// <summary>获取调整单的EAS相关信息
        /// 
        /// </summary>
        /// <param name="strBillCode"></param>
        /// <returns></returns>
        public string GetEASInfo(string strBillCode)
        {
            // Three outcomes: LoadEAUI's reference info when the bill is under workflow control,
            // null with the workflow error text when loading fails, and "" when the bill has no
            // workflow form or is not controlled.
            clsU8ExamineClass clsU8ExamineClass = new clsU8ExamineClass();

            object login = mLogin.LoginObject;

            clsU8ExamineClass.init(ref login);

            string strOAO_ID = GetEAO_ID(strBillCode);

            string strItemCode = "15" + strBillCode; //表名 + 数据编码；

            string strProcID = "";

            string sRefInfo = "";

            string sSysCode = "12";

            bool bShowUI = true;

            bool bEAOEFControl=false;

            if (strOAO_ID != "")
            {
                bEAOEFControl = clsU8ExamineClass.NeedEAFControl(ref strOAO_ID, ref strItemCode, ref sSysCode);
            }            

            if (bEAOEFControl)
            {
                if (!clsU8ExamineClass.LoadEAUI(ref strOAO_ID, ref strItemCode, ref strProcID, ref sSysCode, ref bShowUI, ref sRefInfo))
                {
                    ShareString = clsU8ExamineClass.ErrDescript;

                    return null;
                }

                return sRefInfo;
            }

            return "";
        }

        /// <summary>
        /// 取得当前审核人
        /// </summary>
        /// <param name="strBillCode"></param>
        /// <returns></returns>
        public string GetAuditName(string strBillCode)
        {
            // Same pattern with GetEASInfo code 202: its value as text under control, null on
            // failure, "" otherwise.
            clsU8ExamineClass clsU8ExamineClass = new clsU8ExamineClass();

            object login = mLogin.LoginObject;

            clsU8ExamineClass.init(ref login);

            string strOAO_ID = GetEAO_ID(strBillCode);

            string strItemCode = "15" + strBillCode; //表名 + 数据编码；

            string sSysCode = "12";

            bool bEAOEFControl = false;

            if (strOAO_ID != "")
            {
                bEAOEFControl = clsU8ExamineClass.NeedEAFControl(ref strOAO_ID, ref strItemCode, ref sSysCode);

            }            
           
            object vatName = null;

            if (bEAOEFControl)
            {
                if (!clsU8ExamineClass.GetEASInfo(ref strOAO_ID, ref strItemCode, 202, ref vatName, ref sSysCode))
                {
                    ShareString = clsU8ExamineClass.ErrDescript;

                    return null;
                }

                return vatName.ToString();
            }

            return "";
        }

        private string[] GetAuditNameNoInit(clsU8ExamineClass ex, string strBillCode, string strFormCode)
        {
            // Takes an already initialised examine object, so FilterAuditRows initialises once for
            // many rows, and takes the form code directly instead of looking it up from the bill.
            // Returns the value split on tabs, or null when not controlled or on failure.
            BgFormRules formRules = new BgFormRules(AccountSqlConnectionString);

            string strOAO_ID = formRules.GetEAFormCode(strFormCode);

            string strItemCode = "15" + strBillCode; //表名 + 数据编码；

            string sSysCode = "12";

            bool bEAOEFControl = ex.NeedEAFControl(ref strOAO_ID, ref strItemCode, ref sSysCode);

            object vatName = null;

            if (bEAOEFControl)
            {
                if (!ex.GetEASInfo(ref strOAO_ID, ref strItemCode, 202, ref vatName, ref sSysCode))
                {
                    ShareString = ex.ErrDescript;

                    return null;
                }

                string sRet = vatName.ToString();

                return sRet.Split('\t');
            }

            return null;

        }

        /// <summary>取得EAF定义库的连接
        /// 
        /// </summary>
        /// <returns></returns>
        public Connection GetEAFConnection()
        {
            // Reads user and password out of UfDbName. Each value runs from just after "USER ID="
            // or "PASSWORD=" (case-sensitive, searched from index 1) to the next ";", so both must
            // be present and followed by a semicolon. The caller owns the returned connection and
            // closes it.
            string strDbName=mLogin.UfDbName;

            int i=strDbName.IndexOf("USER ID=",1)+8;

            int j=strDbName.IndexOf(";",i);

            string strUserName=strDbName.Substring(i,j-i);

            i=strDbName.IndexOf("PASSWORD=",1)+9;

            j=strDbName.IndexOf(";",i);

            string strPassword=strDbName.Substring(i,j-i);

            Connection conn = new Connection();

            try
            {
                conn.Open(mLogin.UfDbName, strUserName, strPassword, 0); 
            }
            catch (Exception ex)
            {
                // If the first open fails and the password is wrapped in single quotes, the open
                // is retried once without them ("'x'" becomes "x"); otherwise the failure is
                // rethrown as an AppException.
                if (strPassword.Length > 1 && strPassword.StartsWith("'") && strPassword.EndsWith("'"))
                {
                    strPassword = strPassword.Substring(1, strPassword.Length - 2);

                    try
                    {
                        conn.Open(mLogin.UfDbName, strUserName, strPassword, 0); 
                    }
                    catch( Exception ex1)
                    {
                        throw new AppException(ex1.Message, ex1.InnerException);
                    }
                }
                else
                {
                    throw new AppException(ex.Message);
                }
            }

            return conn;
        }

        private string GetEAO_ID(string strBillCode)
        {
            // Goes from bill code to form code to workflow form code; returns "" when the bill has
            // no form code.
            string strFormCode="";

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                strFormCode = regulateAccess.GetFormCodeByBillCode(strBillCode);                
            }

            if (strFormCode == "")
            {
                return "";                    
            }

            BgFormRules bgFormRules = new BgFormRules(AccountSqlConnectionString);

            return bgFormRules.GetEAFormCode(strFormCode);
        }

        #endregion

        #region 客户端调用

        /// <summary>
        /// 筛选审批权限
        /// </summary>
        private DataView FilterAuditRows(DataTable dt)
        {
            // For each row, asks the workflow who may approve. A row passes when the answer is
            // null (no workflow control or a failed lookup) or contains the current user ID,
            // compared case-insensitively.
            string sUserCode = mLogin.UserID;

            clsU8ExamineClass ex = new clsU8ExamineClass();

            object login = mLogin.LoginObject;

            ex.init(ref login);

            string strWhere = "";

            foreach (DataRow dr in dt.Rows)
            {
                string sBillCode = dr["cBillCode"].ToString();

                string sFormCode = dr["cFormCode"].ToString();

                string[] sAuditUser = GetAuditNameNoInit(ex, sBillCode, sFormCode);

                bool bCanAudit = false;

                if (sAuditUser != null)
                {
                    for (int i = 0; i < sAuditUser.Length; i++)
                    {
                        if (sUserCode.ToUpper() == sAuditUser[i].ToUpper())
                        {
                            bCanAudit = true;

                            break;
                        }
                    }
                }

                if (sAuditUser == null || bCanAudit)
                {
                    strWhere = strWhere + "'" + sBillCode + "',";
                }
            }

            // The filter is set on dt's DefaultView, which every user of that view shares. When no
            // bill passes, dt is cleared so the view is empty.
            DataView dv = dt.DefaultView;

            if (strWhere != "")
            {
                // Example filter: "cBillCode in('A','B')".
                strWhere = strWhere.Substring(0, strWhere.Length - 1);

                dv.RowFilter = "cBillCode in(" + strWhere + ")";
            }
            else
            {
                dt.Clear();
            }

            return dv;
        }

        /// <summary>
        /// 判断当前调整单是不是在EAF流中
        /// </summary>
        /// <param name="strBillCode"></param>
        /// <returns></returns>
        public string[] IsInEAStream(string strBillCode)
        {
            // Returns the workflow form id and the item code ("15" plus the bill code) when the
            // bill is under workflow control, otherwise null.
            clsU8ExamineClass ex = new clsU8ExamineClass();

            object login = mLogin.LoginObject;

            ex.init(ref login);

            string strItemCode="15" + strBillCode;

            string strOAO_ID = GetEAO_ID(strBillCode);

            string sSysCode = "12";

            bool bEAOEFControl = false;

            if (strOAO_ID != "")
            {
                bEAOEFControl = ex.NeedEAFControl(ref strOAO_ID, ref strItemCode, ref sSysCode);
            }            

            if (bEAOEFControl)
            {
                string[] strRet=new string[2];

                strRet[0] = strOAO_ID;

                strRet[1] = strItemCode;

                return strRet;
            }            

            return null;
        }       

        private void SetCaliber1(DataTable dt,string strOrganCode)
        {
            BgFormAccess bgFormAccess = new BgFormAccess(AccountSqlConnectionString);

            // With a nonempty organ argument every row is shifted; otherwise only rows whose item
            // has bDepartment true, and items not found are left alone. The shift moves slot 2 to
            // 3 and slot 1 to 2, so an existing slot 3 is overwritten.
            foreach (DataRow dr in dt.Rows)
            {
                bool bDepAuth = false;

                if (strOrganCode != "")
                {
                    bDepAuth = true;
                }
                else
                {
                    string strItemCode = dr["cItemCode"].ToString();

                    // One project query per row when no organ argument is given.
                    ProjectAccess pa = new ProjectAccess(AccountSqlConnectionString);

                    ProjectData dsDepAuth = pa.GetProjectByID(strItemCode);

                    if (dsDepAuth.Rows.Count != 0)
                    {
                        bDepAuth = Convert.ToBoolean(dsDepAuth.Rows[0]["bDepartment"]);
                    }
                }               

                if (bDepAuth)
                {
                    dr["cCaliberKey3"] = dr["cCaliberKey2"];

                    dr["cCaliberCode3"] = dr["cCaliberCode2"];

                    dr["cCaliberKey2"] = dr["cCaliberKey1"];

                    dr["cCaliberCode2"] = dr["cCaliberCode1"];

                    //如果是启用了集团债权会计体系,如果是录入集团调整单的话，这里设置部门关键字为单位关键字

                    if (strOrganCode != "")
                    {
                        //人为修改返回的调整单中的单位内部核算单位编码
                        dr["cCaliberKey1"] = "EntityUnit"; //如果是底层单位设置为单位关键字
                        dr["cCaliberCode1"] = strOrganCode;
                    }
                    else
                    {
                        // Without an organ argument the row's own cOrganCode is used, so the table
                        // needs that column; IsGroupVer picks EntityUnit over Department as the
                        // key.
                        string sOrganCode = dr["cOrganCode"].ToString();

                        if (mLogin.IsGroupVer)
                        {
                            dr["cCaliberKey1"] = "EntityUnit"; //如果是底层单位设置为单位关键字
                        }
                        else
                        {
                            dr["cCaliberKey1"] = "Department"; //如果是底层单位设置为部门关键字
                        }

                        dr["cCaliberCode1"] = sOrganCode;  
                    }                   
                }            
            }
        }

        private void ResetCaliber1(DataTable dt)
        {
            // Inverse shift applied to every row, with slot 3 set to "":
            // (EntityUnit,O1),(K1,c1),(K2,c2) becomes (K1,c1),(K2,c2),("",""). A row that
            // SetCaliber1 left unshifted loses its slot 1 here, so the table should hold only
            // shifted rows.
            foreach (DataRow dr in dt.Rows)
            {
                dr["cCaliberKey1"] = dr["cCaliberKey2"];

                dr["cCaliberCode1"] = dr["cCaliberCode2"];

                dr["cCaliberKey2"] = dr["cCaliberKey3"];

                dr["cCaliberCode2"] = dr["cCaliberCode3"];

                dr["cCaliberKey3"] = "";

                dr["cCaliberCode3"] = "";
            }
        }

        private void AddOrganName(DataTable dt, string strWhere)
        {
            // Fills cDepName. Group-type rows (iType 1) get the owner organ's name; other rows
            // with an organ code get the name found in the EntityUnit or Department archive.
            string strDepName = "";

            OrganData ds = new OrganData();

            using (OrganAccess organAccess = new OrganAccess(mLogin))
            {
                ds = organAccess.GetOwnerOrganData();

                if (ds.Tables[0].Rows.Count == 1)
                {
                    strDepName = ds.Tables[0].Rows[0]["cOrganName"].ToString();
                }
            }

            string strOrganCodes = "";

            foreach (DataRow dr in dt.Rows)
            {
                string strOrganCode = dr["cOrganCode"].ToString();

                // The codes of all rows, empty ones included, form the lookup list.
                strOrganCodes = strOrganCodes + strOrganCode + ","; 
            }

            if (strOrganCodes == "")
            {
                return;
            }
            else
            {
                strOrganCodes = strOrganCodes.Substring(0, strOrganCodes.Length - 1);
            }


            string[] codes = strOrganCodes.Split(',');

            string strBgTable="";

            if (mLogin.IsGroupVer)
            {
                strBgTable = "EntityUnit";
            }
            else
            {
                strBgTable = "Department";
            }

            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToInt16(dr["iType"]) == 1)
                {
                    dr["cDepName"] = strDepName;
                }
                else
                {
                    if (dr["cOrganCode"].ToString() != "")
                    {
                        // The archive is queried again for each such row with the full code list.
                        // A code the archive does not return makes Find return null and the
                        // indexer throw.
                        DataTable dtArchive = new DataTable();

                        using (ArchiveAccess archiveAccess = new ArchiveAccess(AccountSqlConnectionString))
                        {
                            dtArchive = archiveAccess.GetArchiveItemName(strBgTable, codes);
                        }

                        dtArchive.PrimaryKey = new DataColumn[] { dtArchive.Columns[0] };

                        object findValues = dr["cOrganCode"];

                        dr["cDepName"] = dtArchive.Rows.Find(findValues)[1].ToString();
                    }
                }
            }
        }

        private void CopyRow(DataRow newRow, DataRow oldRow, int nField)
        {
            // Copies the first nField columns by position, so the two rows' schemas must line up
            // for that many columns.
            for (int i = 0; i < nField; i++)
            {
                newRow[i] = oldRow[i];
            }
        }

        /// <summary>
        /// 获取查询后的结果
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="strDepName"></param>
        /// <param name="nStatus"></param>
        /// <returns></returns>
        public RegulateData GetQueryResult(string strWhere, string strDepName, Int16 nStatus)
        {
            RegulateData resultDS = null;

            string strFormAuth = GetFormAuth();

            // Missing form permission returns an empty RegulateData rather than null.
            if (strFormAuth == null)
            {
                return new RegulateData();
            }

            string strFormAuthOwn="";

            string strDepAuth=GetDepAuth();

            // These organ conditions begin with " and", so the caller's strWhere must already
            // contain a where clause.
            if (strDepAuth == null)
            {
                strFormAuthOwn = " and b.cOrganCode= '' ";
            }
            else if (strDepAuth != "")
            {
                //企业现在也有权限可有可无属性
                strFormAuthOwn = " and (((b.cOrganCode = '' or b.cOrganCode in(" + strDepAuth + ")) and b.iType = 0) or b.iType = 1) ";
            }

            strWhere = strWhere + strFormAuthOwn;

            // strFormAuthOwn is reused. It holds the form condition when GetFormAuth returned a
            // list, and otherwise still holds the organ condition, or "", built above.
            if (strFormAuth != "")
            {
                strFormAuthOwn = " and b.cFormCode " + strFormAuth + ""; 
            }

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                resultDS = regulateAccess.GetQueryResult(strWhere, strFormAuthOwn, nStatus);
            }
            
            DataTable RetailinfoDs = resultDS.Tables["RegulateInfoTable"];

            AddOrganName(RetailinfoDs,strWhere);

            // AcceptChanges first, so Delete below marks rows instead of removing them mid-loop;
            // the second AcceptChanges drops them.
            RetailinfoDs.AcceptChanges();

            // A nonempty department name keeps only rows whose name equals it exactly; rows
            // without an organ code are dropped.
            if (strDepName != "")
            {
                foreach (DataRow dr in RetailinfoDs.Rows)
                {
                    if (dr["cOrganCode"].ToString() != "")
                    {
                        string strTempDepName = dr["cDepName"].ToString();

                        if (strTempDepName == strDepName)
                        {
                            dr["cDepName"] = strTempDepName;
                        }
                        else
                        {
                            dr.Delete();
                        }
                    }
                    else
                    {
                        dr.Delete();
                    }                    
                }
            }

            RetailinfoDs.AcceptChanges();

            return resultDS;
        }

        private string GetEASerialNo(string strBillCode)
        {
            string strEASerialNo = "15" + strBillCode;

            if (strEASerialNo.Length != 12)
            {
                strEASerialNo = strEASerialNo + "____";
            }

            return strEASerialNo;
        }

        private void FilterSameRows(DataTable dt)
        {
            // Deduplicates by (sChildArcKey, sChildCode). A sorted view makes duplicates adjacent,
            // the first row of each run is kept, and the rest are marked in a temporary isDel
            // column and deleted. Example: (K,a),(K,a),(K,b) become (K,a),(K,b).
            dt.Columns.Add("isDel", Type.GetType("System.Boolean"));

            DataView view = dt.DefaultView;

            view.Sort = "sChildArcKey,sChildCode";

            DataRow drOld = dt.NewRow();

            for (int j = 0; j < view.Count; j++)
            {
                DataRowView row = view[j];

                if (row["sChildArcKey"].ToString() == drOld["sChildArcKey"].ToString()
                     && row["sChildCode"].ToString() == drOld["sChildCode"].ToString()
                       )
                {
                    row.Row["isDel"] = true;
                }
                else
                {
                    drOld = row.Row;
                }
            }

            // AcceptChanges before deleting, so deletes inside the foreach only mark rows; the
            // second call drops them.
            dt.AcceptChanges();

            foreach (DataRow dr in dt.Rows)
            {
                if (dr["isDel"] != DBNull.Value)
                {
                    dr.Delete();
                }
            }

            dt.AcceptChanges();

            dt.Columns.Remove("isDel");
        }

        public bool IsGroupAuditAuth()
        {
            //获取集团体系下的权限设置（包括往下取数的权限也在内），判断是否是按照集团审批权限
            OptionAccess optionAccess = new OptionAccess(AccountSqlConnectionString);
            // A stored setting of 0 returns false, and any other value true.
            if (optionAccess.GetAuditAuth() == 0)
            {
                return false;
            }
            return true;
        }

        public void SetFormName(DataTable dtInfo)
        {
            // Names come from BgFormList(1). Rows with a DBNull or empty cFormCode, or a code not
            // in the list, are left unchanged.
            BgFormHeadData bgFormHead = new BgFormHeadData();

            using (BgFormAccess bgFormAccess = new BgFormAccess(AccountSqlConnectionString))
            {
                bgFormHead = bgFormAccess.BgFormList(1);
            }

            foreach (DataRow dr in dtInfo.Rows)
            {
                if (dr["cFormCode"] != DBNull.Value && dr["cFormCode"].ToString() != "")
                {
                    DataRow[] drBgForm = bgFormHead.Select("cFormCode = '" + dr["cFormCode"].ToString() + "'");

                    if (drBgForm.Length > 0)
                    {
                        dr["cFormName"] = drBgForm[0]["cFormName"];
                    }
                }
            }
        }        

        private decimal TrimLastZero(object obj)
        {
            // Trims trailing zeros only when the text contains ".", so the parsed decimal has a
            // smaller scale and displays shorter. "12.5000" gives 12.5, and "3.000" gives "3." and
            // then 3. Text without "." is parsed as is, so "100" keeps its zeros. A DBNull yields
            // "", which Convert.ToDecimal rejects with a FormatException.
            string strValue = obj.ToString();

            if (strValue.IndexOf(".") != -1)
            {
                strValue = strValue.TrimEnd('0');
            }            

            return Convert.ToDecimal(strValue);
        }

        public void SetShowPeriod(RegulateData ds)
        {
            // Adds cShowPeriod as the period number plus the item's cycle text, monthly (月) when
            // the item has no form row. Example: iPeriod 2 on a quarterly (季) item shows "2季".
            string strProjectID = "";

            DataTable dtContent = ds.Tables["RegulateContentTable"];

            dtContent.Columns.Add("cShowPeriod", Type.GetType("System.String"));

            foreach (DataRow dr in dtContent.Rows)
            {
                string strTempID = "'" + dr["cItemCode"].ToString() + "'";

                if (strProjectID.IndexOf(strTempID) == -1)
                {
                    strProjectID = strProjectID + strTempID + ",";
                }
            }

            // An empty content table leaves the list "" and Substring throws, so at least one row
            // is required.
            strProjectID = strProjectID.Substring(0, strProjectID.Length - 1);

            using (BgFormAccess bgAccess = new BgFormAccess(AccountSqlConnectionString))
            {
                DataTable dtProCycle = bgAccess.GetPeriodByProject(strProjectID);

                foreach(DataRow dr in dtContent.Rows)
                {
                    string sItemCode = dr["cItemCode"].ToString();

                    DataRow[] drs = dtProCycle.Select("cItemCode='" + sItemCode + "'");

                    string cyclestr = "月";

                    if (drs.Length > 0)
                    {
                        cyclestr = drs[0]["cPeriod"].ToString();
                    }

                    dr["cShowPeriod"] = (dr["iPeriod"].ToString()) + cyclestr;
                }
            }
        }

        public DataTable GetFormMakingList(string strVersionCode)
        {
            string strOrgan = "";

            // Same organ filter as GetRegulateOrgan: null restricts to empty organ codes, ""
            // applies none, and a list allows empty or listed codes.
            string strOrgans = GetDepAuth();

            if (strOrgans == null)
            {
                strOrgan = " cOrganCode = '' ";
            }
            else if (strOrgans != "")
            {
                strOrgan = "(cOrganCode = '' or cOrganCode in (" + strOrgans + "))";
            }

            using (RegulateAccess regulateAccess = new RegulateAccess(AccountSqlConnectionString))
            {
                return regulateAccess.GetFormMakingList(strVersionCode, strOrgan);
            }

        }

        #endregion
        #region 资源管理

        /// <summary>
        /// Message source for ShareString and AppException texts, looked up by numeric keys such as
        /// "4004".
        /// </summary>
        System.Resources.ResourceManager resMgr = ResourcesConfig.BudgetRes().BudgetResMgr;

        #endregion
    }
}
