/*
 * Loads the system option rows from a SystemOptionBF into the ufds dataset and hands them to the
 * UI as a recordset. It edits those rows in memory as properties change or reference picks return,
 * and on save sends the whole dataset back before clearing the option caches. Initialize runs
 * GetOption first, so ufds is loaded before PropertyChange, Reference, ReferenceATP or SaveOption
 * read SystemOptionTable. The bCanChangePriceChanged flag is set by PropertyChange and used and
 * reset by SaveOption. Most tasks record failures in TaskResult and still return "OK".
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Server.BusinessFacade;
using SelsaRo.U8.EX.Framework.Reference;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Framework.SystemInfo.BF.SystemOption;
using SelsaRo.U8.Framework.UIProcess;
using U8Login;
using SelsaRo.U8.Ex.QueryDefinition;


namespace SelsaRo.U8.EX.Client.Controller
{
    public class SystemOptionController : EXControlBase
    {
        public SystemOptionController()
        { }

        /// <summary>
        /// Null until GetOption assigns it, and each later GetOption call replaces it, dropping any
        /// edits that were not saved.
        /// </summary>
        private UFDataSet ufds;
        /// <summary>
        /// Rows in this table are found by their cName column and edited through their cValue
        /// column.
        /// </summary>
        private UFDataTable SystemOptionTable
        {
            get
            {
                if (ufds.Tables[0] != null)
                {
                    return ufds.Tables[0] ;
                }
                return null;
            }
        }

        /// <summary>
        /// Flips on each change of bCanChangePrice, so two changes cancel out; SaveOption calls the
        /// matching facade method only while it is true.
        /// </summary>
        bool bCanChangePriceChanged = false;

        private SystemOptionBF _BF;
        /// <summary>
        /// Created once on first use through CreateBF, then reused, so GetOption, SaveOption and
        /// Exit all act on the same facade instance.
        /// </summary>
        private SystemOptionBF BF
        {
            get
            {
                if (_BF == null)
                {
                    _BF = (SystemOptionBF)CreateBF();
                }
                return _BF;
            }
        }
        #region 创建BF，通过多态的方式
        /// <summary>
        /// Returns a new facade after LoginProductContext.SetContext has given it the login
        /// context; CreateBF below builds it the same way.
        /// </summary>
        public override object CreateQueryBF()
        {
            SystemOptionBF bf = new SystemOptionBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }

        public override object CreateBF()
        {
            SystemOptionBF bf = new SystemOptionBF();
            LoginProductContext.SetContext(bf);
            return bf;

        }

        public override string GetObjectID()
        {
            return "";
        }
        #endregion

         


        /// <summary>
        /// The five enum arrays are fetched by short names that GetEnumDataArray maps to enum
        /// tables, and each is added to the result under the short name plus "Array".
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            GetOption();
            string[] priceFromType = GetEnumDataArray("PriceFrom");
            result.Add("PriceFromArray", priceFromType);

            string[] controlTypeCanToSave = GetEnumDataArray("ControlTypeSave");
            result.Add("ControlTypeSaveArray", controlTypeCanToSave);

            string[] controlTypeCanToAudit = GetEnumDataArray("ControlTypeAudit");
            result.Add("ControlTypeAuditArray", controlTypeCanToAudit);

            string[] CheckCreditAndInvoiceArray = GetEnumDataArray("CheckCreditAndInvoice");
            result.Add("CheckCreditAndInvoiceArray", CheckCreditAndInvoiceArray);

            string[] FloatRateRuleArray = GetEnumDataArray("FloatRateRule");
            result.Add("FloatRateRuleArray", FloatRateRuleArray);                  
        }

        [Task("SaveOption")]
        public string SaveOption()
        {
            try
            {
                // The facade's price-change method is called before the dataset is saved.
                if (bCanChangePriceChanged)
                    BF.bCanChangePriceChanged();
                BF.SaveOption(this.ufds);
                // The flag is cleared only after SaveOption returns; if the save throws, the flag
                // stays set and the next save calls the method again.
                bCanChangePriceChanged = false;
                // 缓存的清除
                OptionRepManager.SetDirty(LoginProductContext.ProductContext.calledContext);
                OptionRepManager.Remove(LoginProductContext.ProductContext.calledContext.token);
                VoucherQueryBF voucher = new VoucherQueryBF();
                LoginProductContext.SetContext(voucher);
                voucher.RemoveOption();
                voucher.SetDirty();
                return "OK";
            }
            catch (UFBizException ex)
            {
                // A business error is added to TaskResult and "OK" is still returned, so callers
                // must read TaskResult to see whether the save worked.
                ArchivesCommon.AddErrorToTaskResult2(TaskResult, ex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(TaskResult, ex);
                return "OK";
            }
        }


        [Task("GetOption")]
        public string GetOption()
        {
            try
            {
                ufds = BF.GetOption();

                // Writes each caption and value of the header table to the log.
                for (int i = 0; i < ufds.Tables["SystemOptionHeader"].Rows.Count; i++)
                {
                    LogInfo.Log("ufds-->" + ufds.Tables["SystemOptionHeader"].Rows[i]["cCaption"].ToString() + "-->" + ufds.Tables["SystemOptionHeader"].Rows[i]["cValue"].ToString());
                }
                // The old recordset entry is removed first, so calling GetOption again adds a
                // single fresh entry under the same key.
                ArchivesCommon.RemoveItemFromTaskResult(this.TaskResult, "SystemOptionHeader");

                LogInfo.Log("GetOption-->GetRecordSet->1");
                // The header table is turned into an ADODB recordset for the client.
                ADODB.Recordset rs = ArchivesCommon.GetRecordSet(ufds, "SystemOptionHeader"); 
                LogInfo.Log("GetOption-->GetRecordSet->2");
                TaskResult.Add("SystemOptionHeader", rs);
             
                return "OK";
            }
            catch (UFBizException ex)
            {
                ArchivesCommon.AddErrorToTaskResult(TaskResult, ex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(TaskResult, ex);
                return "OK";
            }
        }



        
        #region 属性改变
        [Task("PropertyChange")]
        public string PropertyChange()
        {
            try
            {
                int i;
                string PName = task["PName"].ToString();

                string PValue;
                // If the task has no PValue, the option's value is set to an empty string.
                if (task.Contains("PValue"))
                { PValue = task["PValue"].ToString(); }
                else
                { PValue = ""; }

                // Matching trims PName and ignores case, updates every row that matches, and
                // changes nothing when no row matches. The bCanChangePrice check after the loop is
                // exact and case-sensitive. For example, setting it to 1 and then back to 0 flips
                // the flag twice, leaving it false.
                for (i = 0; i < SystemOptionTable.Rows.Count; i++)
                {
                    if (SystemOptionTable.Rows[i]["cName"].ToString().ToLower() == PName.Trim().ToLower())
                        SystemOptionTable.Rows[i]["cValue"] = PValue;
                }
                // 需要判断是否启用 可改价控制
                if (PName == "bCanChangePrice")
                    bCanChangePriceChanged = !bCanChangePriceChanged;


                return "OK";
            }
            catch (UFBizException ex)
            {
                ArchivesCommon.AddErrorToTaskResult2(TaskResult, ex);
                return "OK";
            }
            catch (Exception ex)
            {
                ArchivesCommon.AddSysErrorToTaskResult2(TaskResult, ex);
                return "OK";
            }
        }
        #endregion
        [Task("Exit")]
        public string Exit()
        {
            // No try block, so an exception from the facade reaches the caller.
            BF.Exit();
            return "OK";
        }

        #region 参照
        /// <summary>
        /// 参照类型的对象
        /// </summary>
        /// <returns>OK</returns>
        [Task("Reference")]
        public string Reference()
        {
            try
            {
                clsLogin loginobj = task["LOGIN"] as clsLogin;

                SelsaRo.U8.EX.Common.ChangedItems.FieldInfo finfo =
                    task["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
                string field = string.Empty;
                // A pick on catpprojectname writes to the catpprojectcode row; any other field
                // goes to the StatExchName row. GetRowNum gives -1 when no row has that name.
                if (finfo.FieldName == "catpprojectname")
                {
                    finfo.Row = GetRowNum("catpprojectcode");
                    field = "catpprojectcode";
                }
                else
                {
                    finfo.Row = GetRowNum("StatExchName");
                }
                
                // STYLE is passed as an integer, unchanged, to EXReference.
                int style = Convert.ToInt32(task["STYLE"]);
                EXReferenceWrapper reference = new EXReferenceWrapper(loginobj, this.ufds);


                // EXReference takes finfo by ref, so the FieldValue returned to the caller and
                // stored below is the value after the pick.
                SelsaRo.U8.EX.Common.ChangedItems.ChangedItems citems = reference.EXReference(ref finfo, style);
                TaskResult.Add("CHANGEDITEMS", citems);
                TaskResult.Add("RETURNVALUE", finfo.FieldValue);
                // The value is written into the row chosen above; "statexchname" is written in
                // lowercase, but GetRowNum ignores case, so it finds the same row as StatExchName.
                if (field != string.Empty)
                {
                    this.SystemOptionTable.Rows[GetRowNum("catpprojectcode")]["cValue"] = finfo.FieldValue.ToString();
                }
                else
                    this.SystemOptionTable.Rows[GetRowNum("statexchname")]["cValue"] = finfo.FieldValue.ToString();

                OnNotify(TaskResult);
                return "OK";
            }
            catch (NoMatchingContentException)
            {
                // No match is reported as an error key in TaskResult. Any other exception is
                // printed to the console and thrown again rather than added to TaskResult.
                TaskResult.AddError("ERROR", "SelsaRo.U8.EX.Reference.NoMatchContents");
                return "OK";
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + e.StackTrace);
                throw e;
            }
        }
        /// <summary>
        /// 参照类型的对象
        /// </summary>
        /// <returns>OK</returns>
        [Task("ReferenceATP")]
        public string ReferenceATP()
        {
            try
            {
                clsLogin loginobj = task["LOGIN"] as clsLogin;

                SelsaRo.U8.EX.Common.ChangedItems.FieldInfo  finfo =
                    task["FIELDINFO"] as SelsaRo.U8.EX.Common.ChangedItems.FieldInfo;
                // This variant always targets the project name row, whatever field the task
                // supplies.
                finfo.Row = this.GetRowNum("catpprojectname"); ;
                int style = Convert.ToInt32(task["STYLE"]);
                
                EXReferenceWrapper reference = new EXReferenceWrapper(loginobj, this.ufds);


                SelsaRo.U8.EX.Common.ChangedItems.ChangedItems citems = reference.EXReference(ref finfo, style);
                TaskResult.Add("CHANGEDITEMS", citems);
                TaskResult.Add("RETURNVALUE", finfo.FieldValue);

                // The project code comes from the changed items, so one pick updates both the code
                // row and the name row.
                foreach (SelsaRo.U8.EX.Common.ChangedItems.AChangedItem item in citems)
                {
                    if (item.GetFieldInfo().FieldName.ToLower() == "catpprojectcode")
                    {
                        this.SystemOptionTable.Rows[GetRowNum("catpprojectcode")]["cValue"] = item.GetFieldInfo().FieldValue;
                    }
                }
                this.SystemOptionTable.Rows[GetRowNum("catpprojectname")]["cValue"] = finfo.FieldValue.ToString();

               
                OnNotify(TaskResult);
                return "OK";
            }
            catch (NoMatchingContentException)
            {
                TaskResult.AddError("ERROR", "SelsaRo.U8.EX.Reference.NoMatchContents");
                return "OK";
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message + e.StackTrace);
                throw e;
            }
        }
        #endregion



        /// <summary>
        /// Hides the base method and maps each short name to its enum table, such as PriceFrom to
        /// ex_pricefrom; any other name returns an empty array and does not call the base.
        /// </summary>
        public new string[] GetEnumDataArray(string enumTable)
        {
            string[] strResult;
            switch (enumTable)
            {
                case "PriceFrom":
                    strResult = base.GetEnumDataArray("ex_pricefrom");
                    break;
                case "ControlTypeSave":
                    strResult = base.GetEnumDataArray("ex_controltypesave");
                    break;
                case "ControlTypeAudit":
                    strResult = base.GetEnumDataArray("ex_ControlTypeAudit");
                    break;
                case "CheckCreditAndInvoice":
                    strResult = base.GetEnumDataArray("ex_CheckCreditAndInvoice");
                    break;
                case "FloatRateRule":
                    strResult = base.GetEnumDataArray("ex_FloatRateRule");
                    break;
                default:
                    strResult = new string[] 
                    {
                        
                    };
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// Scans cName ignoring case and returns the first matching index. If no row matches, the
        /// loop stops with i equal to Rows.Count, which becomes -1; for example, with 3 rows and no
        /// match, i reaches 3 and -1 is returned. Callers use the result directly as a row index.
        /// </summary>
        private int GetRowNum(string str)
        {
            int i = 0;
            for (i = 0; i < this.SystemOptionTable.Rows.Count; i++)
            {
                if (this.SystemOptionTable.Rows[i]["cName"].ToString().ToLower() == str.ToLower())
                    break;
            }
            if (i == this.SystemOptionTable.Rows.Count)
                i = -1;
            return i;
        }
        
    }
}
