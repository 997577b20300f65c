/*
 * Imports a mark archive, a header with any number of detail rows, from two ADODB recordsets, and
 * exports mark headers and details. AddEaiMark fills one DataTable per recordset and copies the
 * header row onto a model from the edit facade. It then grows the detail table to match the
 * imported row count, copies each imported detail row over its model row, and validates and saves.
 * GetMarkHeaderList queries headers by a filter string, and GetMarkDetailList loads the details of
 * one mark by id; each stores its recordset in the matching inner field and returns it. Errors are
 * gathered in the shared ufe and turned into the returned message text.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Archives;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Archives
{
    public class EaiArcMark
    {
        #region 属性
        /// <summary>
        /// Gets or sets the inner header recordset.
        /// </summary>
        /// <value>The inner header recordset.</value>
        public ADODB.Recordset InnerHeaderRecordSet
        {
            get
            {
                return _headerobj;
            }
            set
            {
                _headerobj = value;
            }


        }
        /// <summary>
        /// Gets or sets the inner detail recordset.
        /// </summary>
        /// <value>The inner detail recordset.</value>
        public ADODB.Recordset InnerDetailRecordSet
        {
            get
            {
                return _detailobj;
            }
            set
            {
                _detailobj = value;
            }


        }
        /// <summary>
        /// Gets the control.
        /// </summary>
        /// <value>The control.</value>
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
        #endregion
        #region 字段
        /// <summary>
        /// 基础数据
        /// </summary>
        private UFDataSet ufds;
        /// <summary>
        /// 导入数据
        /// </summary>
        private DataTable dtHeaderImport;
        /// <summary>
        /// 导入数据
        /// </summary>
        private DataTable dtDetailImport;
        /// <summary>
        /// 唛头查询业务类库操作对象
        /// </summary>
        private EaiArcMarkQueryBF queryBF;
        /// <summary>
        /// Edit facade. AddEaiMark creates a new one for each call, and CreateBF reuses whatever is
        /// already here.
        /// </summary>
        private EaiArcMarkEditBF bf;
        /// <summary>
        /// 表头
        /// </summary>
        private ADODB.Recordset _headerobj;
        /// <summary>
        /// 表体
        /// </summary>
        private ADODB.Recordset _detailobj;
        /// <summary>
        /// Backing field for control, created on first use.
        /// </summary>
        private CommonMethods _control;
        private string retStr = string.Empty;//用于反馈操作结果
        /// <summary>
        /// 异常处理
        /// </summary>
        private UFBizException ufe = new UFBizException();
        #endregion
        /// <summary>
        /// Initializes a new instance of the <see cref="EaiArcMark"/> class.
        /// </summary>
        public EaiArcMark()
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="EaiArcMark"/> class.
        /// </summary>
        /// <param name="headerobj">The headerobj.</param>
        /// <param name="detailobj">The detailobj.</param>
        public EaiArcMark(ADODB.Recordset headerobj, ADODB.Recordset detailobj)
        {
            _headerobj = headerobj;
            _detailobj = detailobj;
        }
        /// <summary>
        /// Creates the BF.
        /// </summary>
        /// <returns></returns>
        private EaiArcMarkEditBF CreateBF()
        {
            // Keeps an existing facade and reapplies the login context on every call, so the
            // returned object is ready for use.
            if (bf == null)
            {
                bf = new EaiArcMarkEditBF();
            }
            LoginProductContext.SetContext(bf);
            return bf;
        }
        /// <summary>
        /// 导入数据
        /// </summary>
        /// <returns>返回操作结果标识，操作成功返回"EX_EAI_OK"!操作失败返回失败提示！</returns>
        public string AddEaiMark()
        {
            retStr = string.Empty;
            // A fresh exception collector for each import, so earlier messages on this instance
            // are not reported again.
            ufe = new UFBizException();
            try
            {
                bf = new EaiArcMarkEditBF();
                dtHeaderImport = new DataTable();
                dtDetailImport = new DataTable();
                // Both recordsets are copied before any model work. Only row 0 of the header table
                // is used, so an empty header recordset throws at Rows[0].
                control.FillData(dtHeaderImport, _headerobj);
                control.FillData(dtDetailImport, _detailobj);
                LoginProductContext.SetContext(bf);
                ufds = bf.Create();
                int i = 0;
                DataRow headerrow = dtHeaderImport.Rows[0];
                foreach (DataColumn col in dtHeaderImport.Columns)
                {
                    // Each header column name must exist in the ArcMarkHeader table. i stays 0, so
                    // all values go to the single header row.
                    ufds.Tables["ArcMarkHeader"].Rows[i][col.ColumnName] = headerrow[col.ColumnName];
                }
                // This cast serves validation when there are no detail rows. It is replaced after
                // AddDetail, because AddDetail takes ufds by ref.
                SelsaRo.U8.EX.Framework.DataModel.Archives.ArcMark mdoel = (SelsaRo.U8.EX.Framework.DataModel.Archives.ArcMark)(Object)ufds;
                int detailrowcount = dtDetailImport.Rows.Count;
                if (detailrowcount>0)
                {
                    // The code relies on AddDetail leaving one detail row, which the loop below
                    // uses as a template and clones count - 1 times.
                    CreateBF().AddDetail(ref ufds);
                    mdoel = ufds as SelsaRo.U8.EX.Framework.DataModel.Archives.ArcMark;
                    DataRow rd = mdoel.arcMarkDetail[0].Row.InnerRow as DataRow;
                    DataTable dtable = mdoel.Tables["ArcMarkDetail"].InnerTable;
                    int rowno = 1;
                    // Worked example: with 3 imported detail rows the template gets 2 copies with
                    // irowno 2 and 3, giving 3 model rows for the 3 imported rows.
                    for (int m = 0; m < detailrowcount - 1; m++)
                    {
                        DataRow arow = dtable.NewRow();
                        // Copying ItemArray carries over every template value, including its key
                        // columns, so guids and irowno are replaced right after.
                        arow.ItemArray = rd.ItemArray;

                        arow["guids"] = Guid.NewGuid().ToString();
                        // rowno is incremented before the assignment, so the first copy gets 2.
                        arow["irowno"] = rowno = rowno + 1;
                        dtable.Rows.Add(arow);
                    }
                    int j = 0;
                    // Imported row j overwrites model row j column by column. Columns missing from
                    // the import keep the template's values, and an imported column missing from
                    // ArcMarkDetail makes the assignment throw.
                    foreach (DataRow rowvalue in dtDetailImport.Rows)
                    {
                        foreach (DataColumn col in dtDetailImport.Columns)
                        {
                             ufds.Tables["ArcMarkDetail"].Rows[j][col.ColumnName] = rowvalue[col.ColumnName];
                        }
                        j++;
                    }
                   
                }
                // The context is reapplied before validation and save. The save uses ufds, the
                // same object that was validated through mdoel.
                LoginProductContext.SetContext(bf);
                if (CheckValidate(mdoel))
                {
                    bf.Save(ref ufds);
                }
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (Exception uEx)
            {
                retStr = control.GetResourceByResId(uEx.Message);
            }
            finally
            {
                if (retStr == string.Empty)
                {
                    retStr = "EX_EAI_OK";
                }
            }
            return retStr;
        }
        /// <summary>
        /// 根据过滤条件查询唛头表头列表
        /// </summary>
        /// <param name="QueryString">查询条件</param>
        /// <returns>导出的数据报文</returns>
        public ADODB.Recordset GetMarkHeaderList(string QueryString)
        {
            // Cleared first, so a failed query returns null. retStr then holds the reason but is
            // not returned here.
            _headerobj = null;
            try
            {
                queryBF = new EaiArcMarkQueryBF();
                LoginProductContext.SetContext(queryBF);
                // ArcHeads names both the query source and the result table that is converted into
                // the recordset.
                UFDataSet uds = queryBF.GetArcHeads("ArcHeads", QueryString);
                _headerobj = control.GetRecordSet(uds, "ArcHeads");
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                retStr = control.ReturnResourceString(uBiz);
            }
            catch (Exception)
            {
                retStr = "导出表头信息失败！";
            }
            return _headerobj;
        }
        /// <summary>
        /// Gets the mark detail list.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <returns></returns>
        public ADODB.Recordset GetMarkDetailList(int id)
        {
            // Cleared first, so a failed load returns null.
            _detailobj = null;
            try
            {
                queryBF = new EaiArcMarkQueryBF();
                LoginProductContext.SetContext(queryBF);
                // GetData loads the mark with this id, and only its ArcMarkDetail table becomes
                // the returned recordset.
                UFDataSet uds = queryBF.GetData(id);
                _detailobj = control.GetRecordSet(uds, "ArcMarkDetail");
            }
            catch (UFBizException uBiz)
            {
                ufe.AddInnerUFBizException(uBiz);
                retStr = control.ReturnResourceString(uBiz);
            }
            catch (Exception)
            {
                retStr = "导出表体信息失败！";
            }
            return _detailobj;
        }
        #region 保存检查

        /// <summary>
        /// 增加档案的业务检查
        /// </summary>
        /// <param name="CArc">主表视图行</param>
        /// <returns>检查是否通过</returns>
        private bool CheckValidate(SelsaRo.U8.EX.Framework.DataModel.Archives.ArcMark CArc)
        {
            // The trimmed header code must be non-blank and at most 30 characters, at least one
            // detail row must exist, and each row's trimmed context must be 1 to 255 characters.
            // Each failure throws ufe at once, so the method only ever returns true.
            bool checkFail = false;
            //判断唛头表头代码
            if (CArc.arcMarkHeader.cmarkcode.Trim() == "")
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcMark_CodeCanNotNull");
                checkFail = true;
                throw ufe;
            }
            if (CArc.arcMarkHeader.cmarkcode.Trim().Length > 30)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcMark_CodeTooLong");
                checkFail = true;
                throw ufe;
            }
            //判断表体行是否为空
            if (CArc.arcMarkDetail.PrimaryView.Count < 1)
            {
                ufe.AddException("", "SelsaRo.U8.EX.ArcMark_DetailCannotNull");
                checkFail = true;
                throw ufe;
            }
            #region 判断唛头表体内容

            // Row errors carry the 1-based row number as a message parameter and the 0-based
            // index. For example, a blank context on the third row reports "3" and index 2.
            for (int rowCount = 0; rowCount < CArc.arcMarkDetail.PrimaryView.Count; rowCount++)
            {
                if (CArc.arcMarkDetail[rowCount].context.Trim().Length > 255)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                "SelsaRo.U8.EX.ArcMark_RemarkTooLong", new string[] { "x", Convert.ToString(rowCount + 1) },
                "", "", rowCount));
                    throw ufe;
                }

                // A context of only spaces counts as empty because it is trimmed first.
                if (CArc.arcMarkDetail[rowCount].context.Trim().Length < 1)
                {
                    ufe.AddInnerUFBizException(new UFBizException("", "",
                        "SelsaRo.U8.EX.ArcMark_RemarkCanNotNull", new string[] { "x", Convert.ToString(rowCount + 1) },
                        "", "", rowCount));
                    throw ufe;
                }

            }
            #endregion
            return !checkFail;
        }
        #endregion

    }
}
