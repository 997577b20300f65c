/*
 * Acts as the facade between callers and the budget-form data, access and rules classes: almost
 * every public method builds a fresh access or rules object from AccountSqlConnectionString and
 * passes its result back, sometimes reshaped into XML or Base64. Saving a form follows a fixed
 * path: the Dept attribute is read from the form XML, head and body tables are built, archive
 * references are checked, both tables are written, and then table permissions are granted to each
 * listed department and to the saving user. Project lists are enriched by turning up to three
 * caliber keys into one readable name. The hypothesis methods turn an XML request into caliber
 * rows, fetch values, scale money amounts and return XML. Failures in the permission step are
 * stored in ShareString and replaced by a message saying the form itself was saved.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.IO;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Common;
using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Holds no data of its own beyond what FacadeBase gives it; each call opens its own access or
    /// rules objects, so calls do not depend on each other's order.
    /// </summary>
    public class BgFormFacade:FacadeBase
    {
        /// <summary>
        /// The connection string is handed to FacadeBase, and every method below reads it back
        /// through AccountSqlConnectionString.
        /// </summary>
        public BgFormFacade(string AccountSqlConnectionString):base(AccountSqlConnectionString)
        {
        }
        /// <summary>
        /// The list, genre and project methods here pass iType straight to the access layer without
        /// checking it.
        /// </summary>
        public BgFormHeadData BgFormList(int iType)
        {
            BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
            return access.BgFormList(iType);
        }
        public GenreData GenreList()
        {
            GenreAccess access = new GenreAccess(AccountSqlConnectionString);
            return access.GenreList();
        }
        public ProjectData ProjectList(int iType)
        {
            ProjectAccess access = new ProjectAccess(AccountSqlConnectionString);
            return access.ProjectList(iType);
        }
        /// <summary>
        /// Always loads project list type 0, whatever bEntity is; bEntity only chooses which
        /// organisation archive key goes into the first caliber slot of department rows.
        /// </summary>
        public ProjectData ProjectListDept(bool bEntity)
        {
            ArchiveAccess access=new ArchiveAccess(AccountSqlConnectionString);
            ProjectData data=ProjectList(0);
            data.Columns.Add("cCaliber",typeof(string));
            foreach(DataRow row in data.Rows)
            {
                row.BeginEdit();
                // For department projects the caliber keys shift down one slot and slot 1 takes
                // the department or entity-unit key; the old third key is dropped, so a row with
                // keys A,B,C becomes Dept,A,B.
                if(row["bDepartment"].ToString()=="True")
                {
                    row["cCaliberKey3"]=row["cCaliberKey2"].ToString();
                    row["cCaliberKey2"]=row["cCaliberKey1"].ToString();
                    row["cCaliberKey1"]=GetDeptKey(bEntity);
                }

                string strShow="";
                string strValue="";
                // Builds the cCaliber display text from each non-empty key's archive name, joined
                // with "+"; for example the names Dept and Item give "Dept+Item", and a failed
                // lookup adds nothing.
                if(row["cCaliberKey1"].ToString()!="")
                {
                    try
                    {
                        strValue=access.GetArchiveName(row["cCaliberKey1"].ToString());
                    }
                    catch
                    {
                        strValue="";
                    }
                    strShow=strValue;
                }
                if(row["cCaliberKey2"].ToString()!="")
                {
                    try
                    {
                        strValue=access.GetArchiveName(row["cCaliberKey2"].ToString());
                    }
                    catch
                    {
                        strValue="";
                    }

                    // The separator goes in only when both the text so far and the new name are
                    // non-empty, so a missing name never leaves a leading or doubled "+".
                    if(strShow!="" & strValue!="")
                    {strShow+="+";}

                    strShow+=strValue;
                }
                if(row["cCaliberKey3"].ToString()!="")
                {
                    try
                    {
                        strValue=access.GetArchiveName(row["cCaliberKey3"].ToString());
                    }
                    catch
                    {
                        strValue="";
                    }

                    if(strShow!="" & strValue!="")
                    {strShow+="+";}

                    strShow+=strValue;
                }
                row["cCaliber"]=strShow;
                row.EndEdit();
            }
            // The raw key columns are removed once their names are folded into cCaliber, so
            // callers only see the combined text.
            data.Columns.Remove("cCaliberKey1");
            data.Columns.Remove("cCaliberKey2");
            data.Columns.Remove("cCaliberKey3");
            // AcceptChanges clears the edit state left by the row updates above, so the returned
            // table carries no pending changes.
            data.AcceptChanges();
            return data;
        }
        /// <summary>
        /// Does the same name-joining as ProjectListDept but without the department key shift, and
        /// returns the table serialized as XML inside a new DataSet.
        /// </summary>
        public string ProjectListByXml(int iType)
        {
            ArchiveAccess access=new ArchiveAccess(AccountSqlConnectionString);
            ProjectData data=ProjectList(iType);
            data.Columns.Add("cCaliber",typeof(string));
            foreach(DataRow row in data.Rows)
            {
                string strShow="";
                string strValue="";
                if(row["cCaliberKey1"].ToString()!="")
                {
                    try
                    {
                        strValue=access.GetArchiveName(row["cCaliberKey1"].ToString());
                    }
                    catch
                    {
                        strValue="";
                    }
                    strShow=strValue;
                }
                if(row["cCaliberKey2"].ToString()!="")
                {
                    try
                    {
                        strValue=access.GetArchiveName(row["cCaliberKey2"].ToString());
                    }
                    catch
                    {
                        strValue="";
                    }

                    if(strShow!="" & strValue!="")
                    {strShow+="+";}

                    strShow+=strValue;
                }
                if(row["cCaliberKey3"].ToString()!="")
                {
                    try
                    {
                        strValue=access.GetArchiveName(row["cCaliberKey3"].ToString());
                    }
                    catch
                    {
                        strValue="";
                    }

                    if(strShow!="" & strValue!="")
                    {strShow+="+";}

                    strShow+=strValue;
                }
                row["cCaliber"]=strShow;
            }
            data.Columns.Remove("cCaliberKey1");
            data.Columns.Remove("cCaliberKey2");
            data.Columns.Remove("cCaliberKey3");
            data.AcceptChanges();
            DataSet dataset=new DataSet();
            dataset.Tables.Add(data);
            return dataset.GetXml();
        }
        /// <summary>
        /// Builds the access object from login data rather than the account connection string and
        /// returns only the first table of the result.
        /// </summary>
        public DataTable AccountYearList(LoginData data)
        {
            LoginAccess access = new LoginAccess(data);
            return access.GetYearListByAccountID().Tables[0];
        }
        /// <summary>
        /// Returns the permission string for the user, keyed on the cFormCode column of the
        /// authorisation data.
        /// </summary>
        public string GetRight(string strUserID)
        {
            TableAuthAccess access = new TableAuthAccess(AccountSqlConnectionString);
            return access.GetTableAuthStringByUserCode(strUserID, "cFormCode");
        }
        /// <summary>
        /// Saves without a transaction: if anything fails after the head is written, the head is
        /// deleted again as a compensating step. Returns the result of the rules-layer save.
        /// </summary>
        public bool BgFormSave(string strData, bool bNew, bool bEntity, string strUserID)
        {
            string strDept = "";
            string[] DeptList = new string[1];
            // Only the first node the reader reaches is examined for a Dept attribute; an empty
            // value means no department rows are added, and DeptList then keeps its single unused
            // slot.
            XmlReader r = new XmlTextReader(new StringReader(strData)) { XmlResolver = null };
            if (r.Read())
            {
                if (r.MoveToAttribute("Dept"))
                {
                    if (r.Value == "")
                        strDept = "";
                    else
                    {
                        // A non-empty Dept value yields the organisation archive key plus one ID
                        // per listed department, parsed by GetDeptIDs.
                        strDept = GetDeptKey(bEntity);
                        DeptList = GetDeptIDs(r.Value);
                    }
                }
            }

            DataTable dtForm = new BgFormHeadData().GetBgFormHeadData(strData, bNew);

            BgFormRules rules = new BgFormRules(AccountSqlConnectionString);
            bool bResult=rules.BgFormSave(dtForm);

            if (bResult)
            {
                // The body comes from the form XML; each department then adds one row with its
                // archive key in cCaliberKey1 and its ID in cCaliberCode1.
                DataTable dtCali = new BgFormHeadData().GetTmpBgBody(strData, dtForm.Rows[0]["cFormCode"].ToString());
                if (strDept != "")
                {
                    for (int i = 0; i < DeptList.Length; i++)
                    {
                        DataRow r2 = dtCali.NewRow();
                        r2["cFormCode"] = dtForm.Rows[0]["cFormCode"].ToString();
                        r2["cCaliberKey1"] = strDept;
                        r2["cCaliberCode1"] = DeptList[i];
                        dtCali.Rows.Add(r2);
                    }
                }

                BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
                try
                {
                    ArchiveAccess archAccess=new ArchiveAccess(AccountSqlConnectionString);
                    // Every archive key/code pair in the body, including the added department
                    // rows, must exist before the body is written.
                    if(!archAccess.IsArchiveDataExit(dtCali, "cCaliberKey1", "cCaliberCode1"))
                    {
                        throw new Exception("预算档案不存在，请重新进入重试！");
                    }

                    access.UpdateBgForms(dtCali,dtForm.Rows[0]["iFormType"].ToString(),dtForm.Rows[0]["cFormCode"].ToString());
                }
                catch(Exception e)
                {
                    // Deletes the just-saved head so a failed body write does not leave a form
                    // without its body, then rethrows the original exception.
                    access.BgFormDel(dtForm.Rows[0]["cFormCode"].ToString()); 
                    throw e;
                }
            }

            // The permission step only runs after a successful save, so its failure cannot undo
            // the form.
            if (bResult)
            {
                try
                {
                    TableAuthRules auth = new TableAuthRules(AccountSqlConnectionString);
                    if(strDept!="")
                    {
                        for(int i=0;i<DeptList.Length;i++)
                        {
                            // Each department gets access to the new form; any single failure
                            // stops the loop, and the saving user is then not granted access by
                            // this call.
                            if(!auth.SetTableAuthByDepartCode(DeptList[i],dtForm.Rows[0]["cFormCode"].ToString()))
                            {
                                throw new Exception("权限设置错误！");
                            }
                        }
                    }
                    auth.AddTableAuthByUserCode(strUserID,dtForm.Rows[0]["cFormCode"].ToString());
                }
                catch(Exception e)
                {
                    // The real cause is kept in ShareString while the caller gets a message saying
                    // the form was saved but permissions need to be set by hand.
                    ShareString=e.Message;
                    throw new Exception("预算表保存成功，但权限设置错误！\n建议手动设置预算表权限。"); 
                }
            }

            return bResult;
        }

        /// <summary>
        /// Transactional variant: the project check, archive check, head save and body save all use
        /// one command bound to one transaction, so they commit or roll back together. Permissions
        /// are granted afterwards, outside the transaction.
        /// </summary>
        public bool BgFormSave(string strData, bool bNew, bool bEntity,string strUserID,string strProject)
        {
            SqlConnection conn=new SqlConnection(AccountSqlConnectionString);
            conn.Open();
            // The transaction is opened before anything is read so that every check inside the try
            // block sees the same transaction as the writes.
            SqlTransaction transaction =conn.BeginTransaction("BgFormSave");
            SqlCommand comm=new SqlCommand();
            comm.Connection=conn;
            comm.Transaction=transaction;

            string strDept = "";
            string[] DeptList = new string[1];
            XmlReader r = new XmlTextReader(new StringReader(strData)) { XmlResolver = null };
            if (r.Read())
            {
                if (r.MoveToAttribute("Dept"))
                {
                    if (r.Value == "")
                        strDept = "";
                    else
                    {
                        strDept = GetDeptKey(bEntity);
                        DeptList = GetDeptIDs(r.Value);
                    }
                }
            }

            DataTable dtForm = new BgFormHeadData().GetBgFormHeadData(strData, bNew);
            BgFormRules rules = new BgFormRules(AccountSqlConnectionString);

            //保存表体信息（所属科目）
            DataTable dtCali = new BgFormHeadData().GetTmpBgBody(strData, dtForm.Rows[0]["cFormCode"].ToString());
            // Department rows are added exactly as in the non-transactional save: one row per
            // department ID with the organisation key in slot 1.
            if (strDept != "")
            {
                for (int i = 0; i < DeptList.Length; i++)
                {
                    DataRow r2 = dtCali.NewRow();
                    r2["cFormCode"] = dtForm.Rows[0]["cFormCode"].ToString();
                    r2["cCaliberKey1"] = strDept;
                    r2["cCaliberCode1"] = DeptList[i];
                    dtCali.Rows.Add(r2);
                }
            }

            try
            {
                ProjectRule prRule=new ProjectRule(AccountSqlConnectionString);
                // A project that no longer passes CheckProject aborts the save before anything is
                // written.
                if(!prRule.CheckProject(strProject,comm))
                {
                    throw new Exception("预算项目过期，请重新进入重试！");
                }
                ArchiveAccess archAccess = new ArchiveAccess(comm);
                if(!archAccess.IsArchiveDataExit(dtCali, "cCaliberKey1", "cCaliberCode1"))
                {
                    throw new Exception("预算档案不存在，请重新进入重试！");
                }

                // The rules and access objects get the shared command here, so these writes join
                // the open transaction.
                rules.BgFormSave(dtForm, comm);

                BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
                access.UpdateBgForms(dtCali, dtForm.Rows[0]["iFormType"].ToString(), dtForm.Rows[0]["cFormCode"].ToString(),comm);  

                // Nothing is visible to other connections until this commit; any exception above
                // skips it and reaches the rollback.
                transaction.Commit();
            }
            catch(Exception e)
            {
                transaction.Rollback();
                // The exception text decides what the caller sees: text containing 重复 becomes the
                // duplicate-code message, text containing 预算 (as the two validation messages above
                // do) is rethrown as is, and anything else becomes a generic save failure.
                if (e.Message.IndexOf("重复") > 0)
                {
                    throw new Exception("预算表编号重复！");
                }
                if(e.Message.IndexOf("预算")>0)
                {
                    throw e;
                }
                else
                    throw new Exception("预算表保存失败，请重新进入后重试！");
            }
            finally
            {
                // The connection is closed on every path, after either commit or rollback.
                conn.Close();
            }

            try
            {
                    TableAuthRules auth = new TableAuthRules(AccountSqlConnectionString);
                    if(strDept!="")
                    {
                        for(int i=0;i<DeptList.Length;i++)
                        {
                            if(!auth.SetTableAuthByDepartCode(DeptList[i],dtForm.Rows[0]["cFormCode"].ToString()))
                            {
                                throw new Exception("权限设置错误！");
                            }
                        }
                    }
                    auth.AddTableAuthByUserCode(strUserID,dtForm.Rows[0]["cFormCode"].ToString());
                    // True is returned only once all permissions are set; this overload never
                    // returns false, it throws instead.
                    return true;
            }
            catch(Exception e)
            {
                ShareString=e.Message;
                throw new Exception("预算表保存成功，但权限设置错误！\n建议手动设置预算表权限。"); 
            }
        }

        /// <summary>
        /// The form is deleted first and its permissions second; if removing the permissions fails,
        /// an exception is thrown even though the form is already gone.
        /// </summary>
        public bool BgFormDel(string strID)
        {
            BgFormAccess access=new BgFormAccess(AccountSqlConnectionString);
            bool bResult=access.BgFormDel(strID);

            if(bResult)
            {
                TableAuthRules auth=new TableAuthRules(AccountSqlConnectionString);
                if(!auth.DeleteTableAuthByTableCode(strID))
                {
                    throw new Exception("权限删除失败！");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The stored file bytes are returned as Base64 text so they can travel inside a string
        /// result.
        /// </summary>
        public string BgFormFileLoad(string strID)
        {
            BgFormAccess access=new BgFormAccess(AccountSqlConnectionString);
            return Convert.ToBase64String(access.BgFormFileLoad(strID));
        }

        public string BgGroupFormFileLoad(string strID)
        {
            BgFormAccess access=new BgFormAccess(AccountSqlConnectionString);
            return Convert.ToBase64String(access.BgGroupFormFileLoad(strID));

        }

        /// <summary>
        /// Stores the raw bytes under the form ID and returns the access layer's result.
        /// </summary>
        public bool BgFormFileSave(string strID,byte[] reportContent)
        {
            BgFormAccess access=new BgFormAccess(AccountSqlConnectionString);
            return access.BgFormFileSave(strID,reportContent);
        }

        /// <summary>
        /// strFormat is a list of column names, each followed by an apostrophe; for example
        /// "code'name'" loses its last character and splits into code and name.
        /// </summary>
        public string GetArchiveByXml(string strTypeID, string strID,string strFormat)
        {
            //去除strFormat 最后的分隔符
            if (strFormat.Length > 1)
            {
                strFormat = strFormat.Remove(strFormat.Length - 1,1);
            }
            string[] colArray = strFormat.Split('\'');
            ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
            DataTable dt = access.GetArchiveColumnData(strTypeID, colArray, strID);
            // Serializes the DataSet that owns the returned table, not just the table.
            return dt.DataSet.GetXml();
        }


        /// <summary>
        /// Works from the archive's display name: the name is turned into a key, both the column
        /// list and the item ID list are split on apostrophes, and the DataSet is renamed to the
        /// type name so it becomes the root element of the returned XML.
        /// </summary>
        public string GetArchiveItemsByXml(string strTypeName, string strItemIDs, string strFormat)
        {
            //去除strFormat 最后的分隔符
            if (strFormat.Length > 1)
            {
                strFormat = strFormat.Remove(strFormat.Length - 1,1);
            }
            
            ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
            Archive ar = access.GetArchive(GetArchiveKeyByName(strTypeName));
            DataSet dset = ar.GetArchiveColumnData(strFormat.Split('\''), strItemIDs.Split('\''), false); 
            dset.DataSetName=strTypeName;
            return dset.GetXml();
        }

        /// <summary>
        /// Rebuilds the form body from the style XML, with department rows when the form XML
        /// carries a Dept value, and hands it to the rules layer together with the new state.
        /// </summary>
        public bool SetFormState(string strID, string strXml, string strStyleXml, bool bAudit, string strUser,bool bEntity,int iType)
        {
            string strDept = "";
            string[] DeptList = new string[1];
            DataTable dtCali = new DataTable();
            BgFormRules rule = new BgFormRules(AccountSqlConnectionString);

            XmlReader r = new XmlTextReader(new StringReader(strXml)) { XmlResolver = null };
            if (r.Read())
            {
                if (r.MoveToAttribute("Dept"))
                {
                    if (r.Value == "")
                        strDept = "";
                    else
                    {
                        strDept = GetDeptKey(bEntity);
                        DeptList = GetDeptIDs(r.Value);
                    }
                }
            }

            dtCali = new BgFormBodyData().GetBgFormBodyData(strStyleXml, strID,strDept,DeptList);
            // Only type 1 forms being audited are checked, for missing archives and for circular
            // references between forms; other cases go straight to the state change.
            if (iType == 1)
            {
                if (bAudit)
                {
                    rule.CheckArchive(dtCali);

                    FormulaRules fRule = new FormulaRules(AccountSqlConnectionString);
                    // The relation check receives only the distinct form and item pairs taken from
                    // the body.
                    if (!fRule.CheckTableRelation(GetTableAndItem(dtCali)))
                    {
                        throw new Exception("预算表定义关系循环！");
                    }

                }
            }
            return rule.SetFormState(strID, strXml, dtCali, bAudit, strUser, iType);
        }

        /// <summary>
        /// Collects each distinct pair of cFormCode and cItemCode where both are non-empty;
        /// duplicates are found with a Select filter on the result built so far, and cFormName is
        /// always left empty.
        /// </summary>
        private DataTable GetTableAndItem(DataTable dt)
        {
            DataTable dtResult=new DataTable();
            dtResult.Columns.Add("cFormCode",typeof(string));
            dtResult.Columns.Add("cFormName",typeof(string));
            dtResult.Columns.Add("cItemCode",typeof(string));
            foreach(DataRow r in dt.Rows)
            {
                if(r["cItemCode"].ToString()!="" && r["cFormCode"].ToString()!="")
                {
                    string strFilter="cFormCode='"+r["cFormCode"].ToString()+"' and cItemCode='"+r["cItemCode"].ToString()+"'";
                    DataRow[] dr=dtResult.Select(strFilter);
                    if(dr.Length<=0)
                    {
                        DataRow r1=dtResult.NewRow();
                        r1["cFormCode"]=r["cFormCode"];
                        r1["cItemCode"]=r["cItemCode"];
                        r1["cFormName"]="";

                        dtResult.Rows.Add(r1);
                    }

                }
            }
            return dtResult;
        }

        /// <summary>
        /// Takes a department list such as "Sales【01】'HR【02】'", drops the final character, splits
        /// on apostrophes and keeps the text between 【 and 】, giving 01 and 02.
        /// </summary>
        private string[] GetDeptIDs(string strDept)
        {
            string strTemp = strDept.Substring(0, strDept.Length - 1);
            string[] strs = strTemp.Split('\'');
            for (int i = 0; i < strs.Length; i++)
            {
                // Each entry must contain both brackets, with 【 before 】; otherwise Substring gets
                // an invalid start or length and throws.
                strs[i] = strs[i].Substring(strs[i].IndexOf("【") + 1, strs[i].IndexOf("】") - strs[i].IndexOf("【") - 1);
            }
            return strs;
        }

        public string[] GetArchiveColumn(string strTypeID)
        {
            ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
            return access.GetArchiveColumnNames(strTypeID);
        }

        public string GetArchiveKeyByName(string strName)
        {
            ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
            return access.GetArchiveKey(strName);
        }

        /// <summary>
        /// Returns whether the archive with this key is marked as sorted.
        /// </summary>
        public Boolean GetIsSort(string strKey)
        {
            ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
            return access.GetArchive(strKey).IsSort;
        }

        /// <summary>
        /// Returns null when the archive has no parent organisation archive. The EntityUnit key
        /// reads its own basic data; any other key reads its parent's basic data, passing a
        /// different flag.
        /// </summary>
        public DataTable GetArchiveParent(string strKey)
        {
            ArchiveAccess access=new ArchiveAccess(AccountSqlConnectionString);
            Archive ar=access.GetArchive(strKey);
            if(ar.OrgArchive==null)
                return null;
            if(strKey=="EntityUnit")
                return ar.GetBasicData(null,false).Tables[0];
            else
                return ar.OrgArchive.GetBasicData(null,true).Tables[0];
            
        }

        /// <summary>
        /// The root is the parent organisation archive when there is one, otherwise the archive
        /// itself.
        /// </summary>
        public string GetRootName(string strKey)
        {
            ArchiveAccess access=new ArchiveAccess(AccountSqlConnectionString);
            Archive ar=access.GetArchive(strKey);
            if(ar.OrgArchive==null)
                return ar.Name;
            return ar.OrgArchive.Name;
        }

        /// <summary>
        /// Chooses which organisation archive key is used as the department caliber: the
        /// entity-unit key when bEntity is true, the department key otherwise.
        /// </summary>
        public string GetDeptKey(bool bEntity)
        {
            ArchiveRules rule=new ArchiveRules(AccountSqlConnectionString);
            string strKey;
            if(bEntity)
            {
                strKey=rule.GetDrawUpOrganization(BGEnum.DrawUpOrganizationEnum.EntityUnit);
            }
            else
            {
                strKey=rule.GetDrawUpOrganization(BGEnum.DrawUpOrganizationEnum.Department);
            }
            return strKey;
        }

        /// <summary>
        /// Looks up the same key as GetDeptKey and returns that archive's display name.
        /// </summary>
        public string GetDeptName(bool bEntity)
        {
            ArchiveAccess access=new ArchiveAccess(AccountSqlConnectionString);
            string strKey=GetDeptKey(bEntity);
            return access.GetArchive(strKey).Name;
        }

        /// <summary>
        /// Reads the compressed cStyle column of the first matching row and decompresses it; a form
        /// ID with no row makes the row index throw.
        /// </summary>
        public string GetFormXMLStyle(string strID)
        {
            BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
            BgFormHeadData data = access.GetBgFormByID(strID);
            return BgFormHeadData.DoUnZip(data.Rows[0]["cStyle"].ToString());
        }

        /// <summary>
        /// Returns the coding rule stored for Genre as an array of integers.
        /// </summary>
        public int[] GetGenreCodeRule()
        {
            CodingRuleManager rule = new CodingRuleManager(AccountSqlConnectionString);
            return rule.GetRule("Genre");

        }

        /// <summary>
        /// Passes the target and project IDs to the project rules unchanged.
        /// </summary>
        public bool CheckTarget(string TargetID,string[] ProjectIDs)
        {
            ProjectRule rule = new ProjectRule(AccountSqlConnectionString);
            return rule.TargetCheck(TargetID, ProjectIDs);
        }

        public bool IsItemInForm(string strID, string strName, string strFormCode)
        {
            BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
            return access.IsItemInInputForm(strID, strName,strFormCode);
        }

        /// <summary>
        /// Both lists are comma-separated and paired by position, so strNames needs at least as
        /// many entries as strIDs; the result is true as soon as one pair is found in the form.
        /// </summary>
        public bool IsItemsInForm(string strIDs, string strNames, string strFormCode)
        {
            string[] strID=strIDs.Split(',');
            string[] strName=strNames.Split(',');
            for(int i=0;i<strID.Length;i++)
            {
                if(IsItemInForm(strID[i],strName[i],strFormCode))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Turns a hypothesis request into one row per child element of the root, fetches each
        /// value, scales money amounts to the requested unit and returns XML that keeps only
        /// iRowPos, iColPos and fHypValue.
        /// </summary>
        public string GetBgHypData(string strXml,string strDeptCode,string strPeriod,bool bEntity,string strMoneyUnit)
		{
			DataTable dtResult = new DataTable("BG_CaliberHypothesis");
			dtResult.Columns.Add(new DataColumn("cHypCode",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("cCaliberKey1",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("cCaliberCode1",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("cCaliberKey2",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("cCaliberCode2",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("cCaliberKey3",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("cCaliberCode3",System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cPeriod",System.Type.GetType("System.String")));
			dtResult.Columns.Add(new DataColumn("iPeriod",System.Type.GetType("System.Int16")));
			dtResult.Columns.Add(new DataColumn("iRowPos",System.Type.GetType("System.Int16")));
			dtResult.Columns.Add(new DataColumn("iColPos",System.Type.GetType("System.Int16")));
            dtResult.Columns.Add(new DataColumn("fHypValue",System.Type.GetType("System.Double")));

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(strXml);
			XmlElement root = doc.DocumentElement;
            // iMoneyUnit starts at 1 and is only changed by the switch below, so an unrecognised
            // unit keeps the last value set, which is 1 until a known unit appears.
            int iMoneyUnit = 1;

			for(int i=0;i<root.ChildNodes.Count;i++)
			{
				DataRow r = dtResult.NewRow();
				r["cHypCode"]=root.ChildNodes[i].Attributes["id"].Value;
                r["cPeriod"]=strPeriod;
				r["iPeriod"]=root.ChildNodes[i].Attributes["period"].Value;
				int j=1;
				// Caliber slots are filled in order: the department takes slot 1 when a code is
				// given, then each Archive child takes the next slot. Only three slots exist, so a
				// fourth key would name a column that is not there and throw.
				if(strDeptCode!="")
				{
					r["cCaliberKey"+j]=GetDeptKey(bEntity);
					r["cCaliberCode"+j]=strDeptCode;
					j++;
				}
				for(int k=0;k<root.ChildNodes[i].ChildNodes.Count;k++)
				{
					XmlNode node = root.ChildNodes[i].ChildNodes[k];
					switch(node.Name)
					{
						case "Archive":
							r["cCaliberKey"+j]=node.Attributes["typeid"].Value;
							r["cCaliberCode"+j]=node.Attributes["id"].Value;
							j++;
							break;
						// A Period child overrides the period attribute read from the element
						// itself.
						case "Period":
							r["iPeriod"]=node.Attributes["id"].Value;
							break;
						case "row":
                            r["iRowPos"] = node.Attributes["value"].Value;
							break;
						case "col":
                            r["iColPos"] = node.Attributes["value"].Value;
							break;
						default:
							break;
					}
				}
                dtResult.Rows.Add(r);
			}
			dtResult.AcceptChanges();

            //给指标取值
            DataSet dset = new DataSet();
            // The table is placed in a DataSet because the result is returned through dset.GetXml
            // at the end.
            dset.Tables.Add(dtResult);
			HypothesisAccess hypAccess = new HypothesisAccess(AccountSqlConnectionString);
            dtResult = hypAccess.GetHypothesisValue(dtResult);

            foreach (DataRow row in dtResult.Rows)
            {
                // Only hypotheses whose iHypType is "0" are scaled; GetBgHypInfo runs one lookup
                // per row, and a missing hypothesis returns "" and is left unscaled.
                if (GetBgHypInfo(row["cHypCode"].ToString()) == "0")
                {
                    switch (strMoneyUnit)
                    {
                        case "元":
                            iMoneyUnit = 1;
                            break;
                        case "千元":
                            iMoneyUnit = 1000;
                            break;
                        case "万元":
                            iMoneyUnit = 10000;
                            break;
                    }
                    try
                    {

                        // The stored value is divided by the unit, so 25000 requested in 万元
                        // (divisor 10000) becomes 2.5.
                        row["fHypValue"] = (Convert.ToDouble(row["fHypValue"].ToString()) / iMoneyUnit);
                        
                    }
                    catch (Exception e)
                    {
                        // A value that cannot be read as a number, such as an empty one, keeps its
                        // original content and the error text goes to ShareString.
                        ShareString = e.Message;
                    }
                }
            
            }

			// Nine of the twelve columns are removed, leaving iRowPos, iColPos and fHypValue in
			// the XML.
			dtResult.Columns.Remove("cHypCode");
			dtResult.Columns.Remove("cCaliberKey1");
			dtResult.Columns.Remove("cCaliberCode1");
			dtResult.Columns.Remove("cCaliberKey2");
			dtResult.Columns.Remove("cCaliberCode2");
			dtResult.Columns.Remove("cCaliberKey3");
			dtResult.Columns.Remove("cCaliberCode3");
            dtResult.Columns.Remove("cPeriod");
			dtResult.Columns.Remove("iPeriod");
			dtResult.AcceptChanges();
			return dset.GetXml();
            
		}

        /// <summary>
        /// Performs the same XML-to-row conversion as the first GetBgHypData, without fetching
        /// values or scaling.
        /// </summary>
        public DataTable ConvertHypXmlToTable(XmlElement root, string strDeptCode, string strPeriod, bool bEntity,bool bGroup)
        {
            DataTable dtResult = new DataTable("BG_CaliberHypothesis");
            dtResult.Columns.Add(new DataColumn("cHypCode", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cCaliberKey1", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cCaliberCode1", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cCaliberKey2", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cCaliberCode2", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cCaliberKey3", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cCaliberCode3", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("cPeriod", System.Type.GetType("System.String")));
            dtResult.Columns.Add(new DataColumn("iPeriod", System.Type.GetType("System.Int16")));
            dtResult.Columns.Add(new DataColumn("iRowPos", System.Type.GetType("System.Int16")));
            dtResult.Columns.Add(new DataColumn("iColPos", System.Type.GetType("System.Int16")));
            dtResult.Columns.Add(new DataColumn("fHypValue", System.Type.GetType("System.Double")));
            


            for (int i = 0; i < root.ChildNodes.Count; i++)
            {
                DataRow r = dtResult.NewRow();
                r["cHypCode"] = root.ChildNodes[i].Attributes["id"].Value;
                r["cPeriod"] = strPeriod;
                r["iPeriod"] = root.ChildNodes[i].Attributes["period"].Value;
                int j = 1;
                if (strDeptCode != "")
                {
                    // In group mode slot 1 always uses the entity-unit key, because bGroup is true
                    // in that branch; otherwise bEntity chooses, as elsewhere.
                    if (bGroup)
                    {
                        r["cCaliberKey" + j] = GetDeptKey(bGroup);
                    }
                    else
                    {
                        r["cCaliberKey" + j] = GetDeptKey(bEntity);
                    }
                    r["cCaliberCode" + j] = strDeptCode;
                    j++;
                }
                for (int k = 0; k < root.ChildNodes[i].ChildNodes.Count; k++)
                {
                    XmlNode node = root.ChildNodes[i].ChildNodes[k];
                    switch (node.Name)
                    {
                        case "Archive":
                            r["cCaliberKey" + j] = node.Attributes["typeid"].Value;
                            r["cCaliberCode" + j] = node.Attributes["id"].Value;
                            j++;
                            break;
                        case "Period":
                            r["iPeriod"] = node.Attributes["id"].Value;
                            break;
                        case "row":
                            r["iRowPos"] = node.Attributes["value"].Value;
                            break;
                        case "col":
                            r["iColPos"] = node.Attributes["value"].Value;
                            break;
                        default:
                            break;
                    }
                }
                dtResult.Rows.Add(r);
            }
            dtResult.AcceptChanges();

            DataSet dset = new DataSet();
            // Attaching the table to a DataSet lets callers serialize it through
            // dtResult.DataSet.GetXml.
            dset.Tables.Add(dtResult);    
            return dtResult;
        }



        /// <summary>
        /// Group-aware variant: after conversion, group requests have their caliber codes replaced
        /// by child archive codes before values are fetched; scaling and column trimming then work
        /// as in the first overload.
        /// </summary>
        public string GetBgHypData(string strXml, string strDeptCode, string strPeriod, bool bEntity, string strMoneyUnit,bool bGroup)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(strXml);
            XmlElement root = doc.DocumentElement;
            int iMoneyUnit = 1;

            DataTable dtResult = ConvertHypXmlToTable(root, strDeptCode, strPeriod, bEntity,bGroup);
            if (bGroup)
            {
                dtResult = ConvertHypGroup(dtResult);
            }

            HypothesisAccess hypAccess = new HypothesisAccess(AccountSqlConnectionString);
            dtResult = hypAccess.GetHypothesisValue(dtResult);

            foreach (DataRow row in dtResult.Rows)
            {
                if (GetBgHypInfo(row["cHypCode"].ToString()) == "0")
                {
                    switch (strMoneyUnit)
                    {
                        case "元":
                            iMoneyUnit = 1;
                            break;
                        case "千元":
                            iMoneyUnit = 1000;
                            break;
                        case "万元":
                            iMoneyUnit = 10000;
                            break;
                    }
                    try
                    {
                        row["fHypValue"] = (Convert.ToDouble(row["fHypValue"].ToString()) / iMoneyUnit);

                    }
                    catch (Exception e)
                    {
                        ShareString = e.Message;
                    }
                }

            }

            dtResult.Columns.Remove("cHypCode");
            dtResult.Columns.Remove("cCaliberKey1");
            dtResult.Columns.Remove("cCaliberCode1");
            dtResult.Columns.Remove("cCaliberKey2");
            dtResult.Columns.Remove("cCaliberCode2");
            dtResult.Columns.Remove("cCaliberKey3");
            dtResult.Columns.Remove("cCaliberCode3");
            dtResult.Columns.Remove("cPeriod");
            dtResult.Columns.Remove("iPeriod");
            dtResult.AcceptChanges();
            return dtResult.DataSet.GetXml();

        }

        /// <summary>
        /// Handles slots 1 to 3 in turn; a slot is processed only when the first row has a key
        /// there, so an empty table throws at Rows[0]. Each pass builds a new table and the next
        /// pass works on that result.
        /// </summary>
        public DataTable ConvertHypGroup(DataTable dt)
        {
            ArchiveAccess access = new ArchiveAccess(AccountSqlConnectionString);
            for (int j = 1; j < 4; j++)
            {
                string strKey = Convert.ToString(j,10);

 
                if (dt.Rows[0]["cCaliberKey"+strKey].ToString()!="")
                {
                    // Copy followed by Clear keeps the columns but removes all rows, giving an
                    // empty table with the same schema.
                    DataTable dtResult = dt.Copy();
                    dtResult.Clear();
                    foreach (DataRow row in dt.Rows)
                    {
                        DataTable dtchild = access.GetChildArchiveData(row["cCaliberKey" + strKey].ToString(), row["cCaliberCode" + strKey].ToString());

                        // A row with child archive data is copied with the slot's key and code
                        // replaced by the first child's sArcKey and code. A row without children
                        // is kept unchanged only when its key is the entity-unit key; every other
                        // such row is dropped.
                        if (dtchild.Rows.Count > 0)
                        {
                            DataRow rchild = dtchild.Rows[0];

                            DataRow r = dtResult.LoadDataRow(row.ItemArray, true);
                            r["cCaliberKey" + strKey] = rchild["sArcKey"].ToString();
                            r["cCaliberCode" + strKey] = rchild["code"].ToString();
                        }
                        else if (row["cCaliberKey" + strKey].ToString() == GetDeptKey(true))
                        {
                            DataRow r = dtResult.LoadDataRow(row.ItemArray, true);
                        }

                    }
                    dt = dtResult;
                }
            }
            dt.AcceptChanges();
            // Ensures the result belongs to a DataSet, because the caller serializes it through
            // dt.DataSet.GetXml.
            if (dt.DataSet == null)
            {
                DataSet dst = new DataSet();
                dst.Tables.Add(dt);
            }
            return dt;
        }

        /// <summary>
        /// Returns the hypothesis type as text, or "" when no hypothesis has this ID.
        /// </summary>
        public string GetBgHypInfo(string strID)
        {
            HypothesisAccess hypaccess = new HypothesisAccess(AccountSqlConnectionString);
            DataRow hyprow= hypaccess.GetHypDataRow(strID);
            if (hyprow == null)
                return "";
            return hyprow["iHypType"].ToString();
        }



        public string GetFormState(string strID)
        {
            BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
            return access.GetFormState(strID);
        }

        public DataTable GetVersionList()
        {
            VersionAccess access = new VersionAccess(AccountSqlConnectionString);
            return access.GetVersionList();
        }
        public void BgFormUpdateStyle(string strID,string strStyle)
        {
            BgFormAccess access = new BgFormAccess(AccountSqlConnectionString);
            access.BgFormUpdateStyle(strID, strStyle);
        }
        /// <summary>
        /// Joins the keys with an apostrophe after each one, so A and B give "A'B'", the same
        /// trailing-separator format that GetArchiveByXml strips.
        /// </summary>
        public string GetItemGroupKeys()
        {
            string strResult="";
            ArchiveAccess access=new ArchiveAccess(AccountSqlConnectionString);
            string[] strKeys=access.GetItemBigSortArcKeys();
            for(int i=0;i<strKeys.Length;i++)
            {
                strResult=strResult+strKeys[i]+"'";
            }
            return strResult;
        }

        /// <summary>
        /// Throws an AppException when the owner organisation is not set; it returns nothing on
        /// success.
        /// </summary>
        public void CheckOwnerFlag(LoginData data)
        {
            OptionRules rule=new OptionRules(data);
            if(!rule.CheckOwnerFlag())
            {
                throw new AppException("没有设置本级单位！");
            }
        }

        /// <summary>
        /// Returns false when strDept contains the owner organisation code in parentheses after its
        /// first character; for owner 001, "Head Office(001)" gives false.
        /// </summary>
        public bool CheckDept(string strDept,LoginData data)
        {
            string strCurOrg;
            OrganAccess access=new OrganAccess(data);
            strCurOrg=access.GetOwnerOrganCode();
            if(strDept.IndexOf("("+strCurOrg+")")>0)
            {
                return false;
            }
            return true;
        }

        //获取指定预算表的组套样式
        public string GetGroupStyle(string strID)
        {
            // An empty style from the rules layer is returned as an empty string without any XML
            // parsing.
            BgFormRules rule=new BgFormRules(AccountSqlConnectionString);
            string strStyle=rule.GetGroupStyle(strID);

            if (strStyle == "")
            {
                return "";
            }

            //取出需要的节点样式
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(strStyle);
            // Uses the document's first node and returns the outer XML of its third child; with
            // two or fewer children the result is "".
            XmlNode root=doc.FirstChild;
            if(root.ChildNodes.Count>2)
            {
               return root.ChildNodes.Item(2).OuterXml;
            }
            return "";

        }

    }
}
