/*
 * Imports one port record from an ADODB recordset, saves it as a port archive, and lists port
 * records as a recordset. AddEaiPort copies the recordset into a DataTable and writes its first
 * row into the dataset the edit BF creates. It turns the port attribute text into an enum ID,
 * casts the dataset to ArcPort, runs CheckValidate, saves, and returns EAIReturnSuccess or a
 * resource error string. GetPortList queries view v_ex_Port through the query BF and converts the
 * dataset back into a recordset. Every BF is given a fresh context bound to the calling thread's
 * CalledContext before it is used.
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
    public class EaiArcPort
    {
        #region private var
        /// <summary>
        /// Holds the dataset from the last Create or list query; AddEaiPort and GetPortList both
        /// overwrite it.
        /// </summary>
        private UFDataSet ufds = null;
        
        /// <summary>
        /// Receives a copy of the input recordset; only its first row is imported.
        /// </summary>
        private DataTable dtImport = null;
        private EaiArcPortQueryBF queryBF = null;

        /// <summary>
        /// Recreated on every AddEaiPort call, and given a context before Create and again before
        /// SaveArchive.
        /// </summary>
        private EaiArcPortEditBF bf = null;
        #endregion

        /// <summary>
        /// Serves as both input and output: the constructor or InnerRecordSet supplies the record
        /// to import, and GetPortList replaces it with its query result, or with null on failure.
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
        /// Created on first use and then reused, so one CommonMethods instance, with its cached
        /// resource factory, serves every call on this object.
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
        /// Error text of the last call; AddEaiPort resets it, while GetPortList only writes it on
        /// failure.
        /// </summary>
        private string retStr=string.Empty;
        /// <summary>
        /// Collects validation errors; CheckValidate adds to and throws this same instance.
        /// </summary>
        private UFBizException ufe = new UFBizException();

        #region Interface
        public EaiArcPort()
        { }

        /// <summary>
        /// Import Data
        /// </summary>
        /// <param name="obj">ADODB ResultSet</param>
        public EaiArcPort(ADODB.Recordset obj)
        {
            _obj = obj;
        }

        /// <summary>
        /// Add EAI Port
        /// </summary>
        /// <returns>EX_EAI_OK, or the error message</returns>
        public string AddEaiPort()
        {
            try
            {
                #region new
                // Reset first, so a previous call's error text or exception list does not carry
                // into this result.
                retStr = string.Empty;
                ufe = new UFBizException();
                bf = new EaiArcPortEditBF();

                dtImport = new DataTable();

                //把传进来的recordset给DataTable
                control.FillData(dtImport, _obj);

                // The new Context points at the thread's CalledContext; Create then builds the
                // archive dataset whose first table's row 0 is filled below.
                LoginProductContext.SetContext(bf);
                ufds = bf.Create();

                
                int irow = 0;
                // Only the first input row is read. An empty recordset makes Rows[0] throw, and
                // the generic catch turns that into an error string.
                DataRow row = dtImport.Rows[0];
                //导入数据到来确认记录集
                foreach (DataColumn dataColumn in dtImport.Columns)
                {
                    // A nonempty cportattr text is looked up in enum table ex_portattr, and its ID
                    // goes into iportattrid; the next statement still copies the text itself.
                    // Every input column name must exist in the dataset's first table, or that
                    // assignment throws.
                    if (dataColumn.ColumnName == "cportattr" && row["cportattr"].ToString() != string.Empty)
                    {
                        ufds.Tables[0].Rows[irow]["iportattrid"] = control.GetEnumDataID("ex_portattr", row[dataColumn.ColumnName].ToString());
                    }
                    ufds.Tables[0].Rows[irow][dataColumn.ColumnName] = row[dataColumn.ColumnName];
                }

                // Set again so that SaveArchive runs with the thread's current context.
                LoginProductContext.SetContext(bf);
                ArcPort arc = (ArcPort)ufds;

                // CheckValidate throws on the first failed rule instead of returning false, so
                // SaveArchive runs only when every rule passes.
                if (CheckValidate(arc))
                {
                    bf.SaveArchive(ref arc);
                }
                #endregion
            }
            catch (UFBizException uf)
            {
                // For a validation failure uf is ufe itself, whose Errors already hold the rule's
                // resource ID, so ReturnResourceString finds that entry first.
                ufe.AddInnerUFBizException(uf);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (Exception ex)
            {
                // The exception's message text is used as the resource ID for the lookup.
                retStr = control.GetResourceByResId(ex.Message);
            }
            finally
            {
                // Any path that leaves retStr empty, including a resource lookup that returns an
                // empty string, yields EAIReturnSuccess.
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
        public ADODB.Recordset GetPortList(string QueryString)
        {
            try
            {
                
                // A new query BF is made on each call and given the thread's context before it
                // runs.
                queryBF = new EaiArcPortQueryBF();
                LoginProductContext.SetContext(queryBF);
                // The same view name is used for the query and for the recordset conversion, so
                // both must change together.
                ufds = queryBF.GetArchivesLists("v_ex_Port", QueryString);

                _obj = control.GetRecordSet(ufds, "v_ex_Port");
                
            }
            catch (UFBizException uf)
            {
                // Unlike AddEaiPort, this method does not reset retStr and ufe, so inner
                // exceptions build up in ufe across calls on the same object.
                ufe.AddInnerUFBizException(uf);
                retStr = control.ReturnResourceString(uf);
                _obj = null;
            }
            catch (System.Exception)
            {
                // This message is stored in retStr but not returned. The caller gets null.
                retStr = "导出信息失败！";
                _obj = null;
            }
            finally
            {
            }
            // Returns the same recordset that InnerRecordSet now exposes.
            return _obj;
        }

        #region Validate

        /// <summary>
        /// Check input validation;
        /// </summary>
        /// <param name="CArc"></param>
        /// <returns></returns>
        private bool CheckValidate(ArcPort CArc)
        {
            // Rules run in order and throw at the first failure: code nonblank and at most 10
            // characters after trimming, name nonblank and at most 30, English name at most 50,
            // port attribute nonblank, remark at most 100. For example, cportcode "  ABCDEFGHIJK "
            // trims to 11 characters and throws ArcPort_CodeTooLong. A null field makes Trim throw
            // NullReferenceException, which AddEaiPort's generic catch reports.
            bool haveError = false;
            if (CArc.arcPortHeader.cportcode.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_CodeCanNotNull");
                haveError = true;
                throw (ufe);
            }
            if (CArc.arcPortHeader.cportcode.Trim().Length > 10)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_CodeTooLong");
                haveError = true;
                throw (ufe);
            }
            if (CArc.arcPortHeader.cportname.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_NameCanNotNull");
                haveError = true;
                throw (ufe);                
            }
            if (CArc.arcPortHeader.cportname.Trim().Length > 30)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_NameTooLong");
                haveError = true;
                throw (ufe);                
            }
            if (CArc.arcPortHeader.cportenglish.Trim().Length > 50)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_ENameTooLong");
                haveError = true;
                throw (ufe);
            }
            if (CArc.arcPortHeader.cportattr.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_PortAttrCanNotNull");
                haveError = true;
                throw (ufe);
            }
            if (CArc.arcPortHeader.cportremark.Trim().Length > 100)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcPort_RemarkTooLong");
                haveError = true;
                throw (ufe);
            }

            // Reached only when no rule failed, so the method returns true whenever it returns.
            return (!haveError);                        
        }
        #endregion
    }
}
