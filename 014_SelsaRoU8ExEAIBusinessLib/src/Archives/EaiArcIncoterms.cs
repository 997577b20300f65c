/*
 * Imports one incoterm archive record from an ADODB recordset and exports incoterm lists as
 * recordsets. AddEaiIncoterm copies the recordset into a DataTable and writes the first row's
 * columns onto a new model from the edit facade, turning the two yes/no text columns into enum
 * ids. It then validates and saves the model and reports the outcome as a string. GetIncotermsList
 * runs a filtered query on the v_ex_incoterms view through the query facade and turns the result
 * back into a recordset. Both paths share the lazily created CommonMethods helper and the
 * ufe/retStr error state.
 */
using System;
using System.Data;

using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Archives;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel.Archives;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;


namespace SelsaRo.U8.Ex.EAI.BusinessLib.Archives
{
    public class EaiArcIncoterms
    {
        /// <summary>
        /// 基础数据
        /// </summary>
        private UFDataSet ufds;
        /// <summary>
        /// 导入数据
        /// </summary>
        private DataTable dtImport;
        /// <summary>
        /// 贸易术语业务类库操作
        /// </summary>
        private EaiArcIncotermsEditBF  bf;
        /// <summary>
        /// 贸易术语查询业务类库操作对象
        /// </summary>
        private EaiArcIncotermsQueryBF queryBF;
        /// <summary>
        /// Recordset read by AddEaiIncoterm. GetIncotermsList clears it and stores its query result
        /// here, so after a failed query it is null.
        /// </summary>
        private ADODB.Recordset _obj;
        private CommonMethods _control;

        /// <summary>
        /// 数据的数据集供外部访问
        /// </summary>
        public ADODB.Recordset InnerRecordSet
        {
            get
            {
                return _obj;
            }
            set
            {
                _obj = value;
            }
        }
        /// <summary>
        /// Creates the helper on first use and reuses it for the rest of this instance's life.
        /// </summary>
        private CommonMethods control
        {
            get
            {
                if (_control == null)
                {
                    _control = new CommonMethods();
                }
                return _control;
            }
        }
        private string retStr = string.Empty;//用于反馈操作结果

        /// <summary>
        /// 异常处理
        /// </summary>
        private UFBizException ufe = new UFBizException();

        /// <summary>
        /// Initializes a new instance of the <see cref="EaiArcIncoterms"/> class.
        /// </summary>
        public EaiArcIncoterms()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="EaiArcIncoterms"/> class.
        /// </summary>
        /// <param name="obj">The obj.</param>
        public EaiArcIncoterms(ADODB.Recordset obj)
        {
            _obj = obj;
        }
        /// <summary>
        /// Adds the eai incoterm.
        /// </summary>
        /// <returns>返回操作结果标识，操作成功返回"EX_EAI_OK"!操作失败返回失败提示！</returns>
        public string AddEaiIncoterm()
        {
            retStr = string.Empty;
            // A fresh exception collector for each import, so messages from an earlier call on the
            // same instance are not reported again.
            ufe = new UFBizException();
            try
            {
                bf = new EaiArcIncotermsEditBF();
                dtImport = new DataTable();
                // Only row 0 of the imported table is used. An empty recordset makes Rows[0]
                // throw, and the general catch turns that into a resource text.
                control.FillData(dtImport, _obj);
                // The login context is applied to the facade before Create, and again before the
                // save.
                LoginProductContext.SetContext(bf);
                ufds = bf.Create();
                // i stays 0, so every column is written to the first row of the model's first
                // table.
                int i = 0;
                DataRow row = dtImport.Rows[0];
                foreach (DataColumn col in dtImport.Columns)
                {
                    // Yes/no text in cstartused and cdefault is mapped through the ex_boolean enum
                    // to istartused and idefault. The text column itself is still copied by the
                    // assignment below, and empty text leaves the id column untouched.
                    if (col.ColumnName == "cstartused" && row["cstartused"].ToString() != string.Empty)
                    {
                        ufds.Tables[0].Rows[i]["istartused"] = control.GetEnumDataID("ex_boolean", row[col.ColumnName].ToString());
                    }
                    if (col.ColumnName == "cdefault" && row["cdefault"].ToString() != string.Empty)
                    {
                        ufds.Tables[0].Rows[i]["idefault"] = control.GetEnumDataID("ex_boolean", row[col.ColumnName].ToString());
                    }
                    // Every imported column name must exist in the model table; otherwise the
                    // assignment throws and the import fails with that message.
                    ufds.Tables[0].Rows[i][col.ColumnName] = row[col.ColumnName];
                }
                LoginProductContext.SetContext(bf);
                // The data set from Create is cast to the typed archive model so validation can
                // read header fields.
                ArcIncoterms mdoel = (ArcIncoterms)(Object)ufds;
                // CheckValidate throws on its first failed rule instead of returning false, so a
                // failure lands in the UFBizException catch.
                if (CheckValidate(mdoel))
                {
                    bf.SaveArchive(ref mdoel);
                }
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                // The collected business errors become a resource string that is returned in place
                // of the success flag.
                retStr = control.ReturnResourceString(ufe);
            }
            catch (Exception uEx)
            {
                retStr = control.GetResourceByResId(uEx.Message);
            }
            finally
            {
                // Any path that left retStr empty, including a normal save, reports EX_EAI_OK.
                if (retStr == string.Empty)
                {
                    retStr = "EX_EAI_OK";
                }
            }
            return retStr;
        }
        /// <summary>
        /// 根据过滤条件查询贸易术语列表
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns>导出报文</returns>
        public ADODB.Recordset GetIncotermsList(string QueryString)
        {
            try
            {
                _obj = null;
                queryBF = new EaiArcIncotermsQueryBF();
                LoginProductContext.SetContext(queryBF);
                ufds = queryBF.GetArchivesLists("v_ex_incoterms", QueryString);
                _obj = control.GetRecordSet(ufds, "v_ex_incoterms");
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                retStr = control.ReturnResourceString(uBiz);
            }
            catch (Exception)
            {
                // On failure only retStr records the reason; the caller receives the null _obj.
                retStr = "导出信息失败！";
            }
            return _obj;
        }
        #region 保存检查
        /// <summary>
        /// 增加档案的业务检查
        /// </summary>
        /// <param name="CArc">主表视图行</param>
        /// <returns>检查是否通过</returns>
        private bool CheckValidate(ArcIncoterms CArc)
        {
            // The rules run in order. The trimmed code must be non-blank, contain only ASCII
            // letters, digits and underscore, and be at most 10 characters; remark and memo may
            // each be at most 120 characters. For example, the code "FOB-1" fails the character
            // rule before the length rule is reached.
            bool checkFail = false;

            if (CArc.arcIncotermsHeader.cincotermcode.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcIncoterm_CodeCanNotNull");
                checkFail = true;
                throw ufe;
            }
            if (ArcIncotermsCodeHasIllegalChar(CArc.arcIncotermsHeader.cincotermcode.Trim()))
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcIncoterm_CodeHasIllegalChar");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcIncotermsHeader.cincotermcode.Trim().Length > 10)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcIncoterm_CodeTooLong");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcIncotermsHeader.cincotermsremark.Trim().Length > 120)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcIncoterm_RemarkTooLong");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcIncotermsHeader.cincotermsmemo.Trim().Length > 120)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcIncoterm_MemoTooLong");
                checkFail = true;
                throw ufe;
            }
            return !checkFail;
        }
        /// <summary>
        /// Returns true as soon as one character is outside the allowed set. An empty code returns
        /// false, but CheckValidate has already rejected blank codes.
        /// </summary>
        private bool ArcIncotermsCodeHasIllegalChar(string mCode)
        {
            foreach (char c in mCode)
            {
                if ("ABCDEFGHIJKLMNOPQRSTUVWXYZabcedfghijklmnopqrstuvwxyz0123456789_".IndexOf(c) < 0)
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// True when GetArchive finds an existing archive for the code; mArc is passed through but
        /// not read.
        /// </summary>
        private bool CheckCodeRepeated(string CCode, ArcIncoterms mArc)
        {
            if (GetArchive(CCode, mArc) != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A blank or all-space id returns null without a query; any other id is looked up through
        /// queryBF.
        /// </summary>
        private ArcIncoterms GetArchive(string ArcID, ArcIncoterms mArc)
        {
            switch (ArcID.Trim())
            {
                case "":
                    return null;
                default:
                    return queryBF.GetArchive(ArcID);
            }
        }
        #endregion
    }
}
