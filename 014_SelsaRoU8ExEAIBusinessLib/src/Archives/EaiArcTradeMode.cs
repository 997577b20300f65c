/*
 * Imports one trade-mode record into a trade-mode archive and lists existing trade modes.
 * AddEaiTradeMode copies the passed recordset into a DataTable and writes its first row into the
 * dataset the edit BF creates. Along the way it turns three display texts into enum IDs: business
 * type, processing mode and the default flag. It then casts to ArcTradeMode, validates, saves, and
 * returns EAIReturnSuccess or a resource error string. GetTradeModeList queries view
 * v_ex_TradeMode and converts the dataset into a recordset, returning null on failure. Every BF
 * gets a fresh context bound to the thread's CalledContext before use.
 */
using System;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;
using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Archives;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.EX.Server.BusinessFacade.Eai;

using ADODB;
using System.Data;
using System.Data.OleDb;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Archives
{
    /// <summary>
    /// Imports a single trade-mode record from an ADODB recordset and lists trade-mode records.
    /// Error state is kept in the instance fields retStr and ufe. AddEaiTradeMode clears both
    /// when it starts; otherwise their values carry over between calls on the same instance.
    /// </summary>
    public class EaiArcTradeMode
    {
        #region private var
        /// <summary>
        /// Last dataset from Create or the list query; both public methods overwrite it.
        /// </summary>
        private UFDataSet ufds = null;

        /// <summary>
        /// Receives a copy of the input recordset; only its first row is written into the archive.
        /// </summary>
        private DataTable dtImport = null;
        private EaiArcTradeModeQueryBF queryBF = null;

        /// <summary>
        /// Recreated on each AddEaiTradeMode call, and given a context before Create and again
        /// before SaveArchive.
        /// </summary>
        private EaiArcTradeModeEditBF bf = null;
        #endregion

        /// <summary>
        /// Holds the input record for AddEaiTradeMode; GetTradeModeList replaces it with its
        /// result, or with null after a failed query.
        /// </summary>
        private ADODB.Recordset _obj;
        /// <summary>
        /// ADO ResultSet, Export Data
        /// </summary>
        public ADODB.Recordset InnerRecordSet
        {
            get { return _obj; }
            set { _obj = value; }
        }

        /// <summary>
        /// Common Func
        /// </summary>
        private CommonMethods _control = null;
        /// <summary>
        /// Built on first use and then reused, so its cached resource factory lives as long as this
        /// object.
        /// </summary>
        private CommonMethods control
        {
            get
            {
                if (_control == null)
                    _control = new CommonMethods();
                return _control;
            }
        }

        /// <summary>
        /// Error text of the last call; AddEaiTradeMode resets it, while GetTradeModeList writes it
        /// only on failure.
        /// </summary>
        private string retStr=string.Empty;
        private UFBizException ufe = new UFBizException();

        #region Interface
        public EaiArcTradeMode()
        { }

        /// <summary>
        /// Import Data
        /// </summary>
        /// <param name="obj">ADODB ResultSet</param>
        public EaiArcTradeMode(ADODB.Recordset obj)
        {
            _obj = obj;
        }

        /// <summary>
        /// Add EAI TradeMode
        /// </summary>
        /// <returns>EX_EAI_OK, or the error message</returns>
        public string AddEaiTradeMode()
        {
            try
            {
                #region new
                retStr = string.Empty;
                // A fresh exception object per call, so CheckValidate starts with an empty error
                // list.
                ufe = new UFBizException();
                bf = new EaiArcTradeModeEditBF();

                dtImport = new DataTable();
                
                //把传进来的recordset给DataTable
                control.FillData(dtImport, _obj);

                // Binds the edit BF to the thread's CalledContext; Create builds the archive
                // dataset whose first table's row 0 is filled below.
                LoginProductContext.SetContext(bf);
                ufds = bf.Create();

                
                int irow = 0;
                // Only the first row is imported; an empty recordset makes Rows[0] throw, and the
                // generic catch reports it.
                DataRow row = dtImport.Rows[0];
                //导入数据到来确认记录集
                foreach (DataColumn dataColumn in dtImport.Columns)
                {
                    // Each of three text columns, when nonempty, is mapped through its enum table
                    // to an ID column: cbustype to ibustype via ex_bustype, cprocessmode to itpmid
                    // via ex_TradeProcessMode, cdefault to idefault via ex_boolean. An empty text
                    // leaves the ID column as Create made it. Every input column, these texts
                    // included, is then copied by name, so each must exist in the target table.
                    if (dataColumn.ColumnName == "cbustype" && row["cbustype"].ToString() != string.Empty)
                    {
                        ufds.Tables[0].Rows[irow]["ibustype"] =  control.GetEnumDataID("ex_bustype", row[dataColumn.ColumnName].ToString());
                    }
                    if (dataColumn.ColumnName == "cprocessmode" && row["cprocessmode"].ToString() != string.Empty)
                    {
                        ufds.Tables[0].Rows[irow]["itpmid"] = control.GetEnumDataID("ex_TradeProcessMode", row[dataColumn.ColumnName].ToString());
                    }
                    if (dataColumn.ColumnName == "cdefault" && row["cdefault"].ToString() != string.Empty)
                    {
                        ufds.Tables[0].Rows[irow]["idefault"] = control.GetEnumDataID("ex_boolean", row[dataColumn.ColumnName].ToString());
                    }
                    ufds.Tables[0].Rows[irow][dataColumn.ColumnName] = row[dataColumn.ColumnName];
                }

                // Context is set again so that SaveArchive runs with the thread's current
                // CalledContext.
                LoginProductContext.SetContext(bf);
                ArcTradeMode arc = (ArcTradeMode)ufds;

                // CheckValidate throws rather than returning false, so the save happens only when
                // all rules pass.
                if (CheckValidate(arc))
                {
                    bf.SaveArchive(ref arc);
                }
                #endregion
            }
            catch (UFBizException uf)
            {
                // A validation failure throws ufe itself, whose Errors hold the rule's resource
                // ID, so ReturnResourceString reports that entry first.
                ufe.AddInnerUFBizException(uf);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (Exception ex)
            {
                // The exception's message text is passed on as a resource ID for the lookup.
                retStr = control.GetResourceByResId(ex.Message);
            }
            finally
            {
                // Any path that leaves retStr empty, including an empty resource lookup result,
                // reports EAIReturnSuccess.
                if (retStr == string.Empty)
                {
                    retStr = CommonMethods.EAIReturnSuccess;
                }
            }
            return retStr;
        }
        #endregion

        /// <summary>
        /// Overload query function for specified list type and query condition,
        /// tips:ufds as list type
        /// </summary>
        /// <param name="QueryString">Query Condition</param>
        /// <returns>ADO ResultSet</returns>
        public ADODB.Recordset GetTradeModeList(string QueryString)
        {
            // Cleared first, so any failure below returns null rather than an earlier query's
            // recordset.
            _obj = null;
            try
            {
                
                queryBF = new EaiArcTradeModeQueryBF();
                LoginProductContext.SetContext(queryBF);
                // The view name must match the one passed to GetRecordSet below.
                ufds = queryBF.GetArchivesLists("v_ex_TradeMode", QueryString);

                _obj = control.GetRecordSet(ufds, "v_ex_TradeMode");
                
            }
            catch (UFBizException uf)
            {
                // retStr and ufe are not reset by this method, so ufe keeps gathering inner
                // exceptions from failed queries.
                ufe.AddInnerUFBizException(uf);
                retStr = control.ReturnResourceString(uf);
            }
            catch (System.Exception)
            {
                // The message stays in retStr. The caller receives null.
                retStr = "导出信息失败！";
            }
            finally
            {
            }
            // The returned recordset is also what InnerRecordSet exposes afterwards.
            return _obj;
        }

        #region Validate

        /// <summary>
        /// Check input validation;
        /// </summary>
        /// <param name="CArc"></param>
        /// <returns></returns>
        private bool CheckValidate(ArcTradeMode CArc)
        {
            // Rules run in order and throw at the first failure: code nonblank and at most 10
            // characters after trimming, name nonblank and at most 30, remark at most 100.
            // Business type, processing mode and the default flag are not checked here. A ctmname
            // of 31 characters after trimming throws ArcTradeMode_NameTooLong, and a null field
            // makes Trim throw into the caller's generic catch.
            bool haveError = false;
            if (CArc.arcTradeModeHeader.ctmcode.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcTradeMode_CodeCanNotNull");
                haveError = true;
                throw (ufe);
            }
            if (CArc.arcTradeModeHeader.ctmcode.Trim().Length > 10)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcTradeMode_CodeTooLong");
                haveError = true;
                throw (ufe);
            }
            if (CArc.arcTradeModeHeader.ctmname.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcTradeMode_NameCanNotNull");
                haveError = true;
                throw (ufe);                
            }
            //中文30字符
            if (CArc.arcTradeModeHeader.ctmname.Trim().Length > 30)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcTradeMode_NameTooLong");
                haveError = true;
                throw (ufe);                
            }

            if (CArc.arcTradeModeHeader.ctmremark.Trim().Length > 100)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcTradeMode_RemarkTooLong");
                haveError = true;
                throw (ufe);
            }
            // Reached only when no rule failed, so the method returns true whenever it returns.
            return (!haveError);                        
        }
        #endregion
    }
}
