/*
 * Imports a Quotation voucher from a header recordset and a detail recordset, and exports
 * quotation headers or details as recordsets. AddEaiQuotation turns both recordsets into
 * DataTables with CommonMethods and gets a new dataset from EaiQuotationBF. It copies non-null
 * header values into the first header row and grows the detail table to the imported row count,
 * numbering rows, before EaiSave. GetHeaderList and GetDetailList query EaiQuotationQueryBF and
 * convert one named table each. The header and detail fields are both the save input and the
 * output of the matching query.
 */
using System;
using ADODB;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Vouchers;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;
using SelsaRo.U8.Ex.Filter;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Vouchers
{
    public class EaiQuotation
    {
        #region 成员变量
        private UFDataSet ufds;
        private DataTable dtHeaderImport;
        private DataTable dtDetailImport;
        private EaiQuotationQueryBF queryBF;
        private EaiQuotationBF bf;
        private UFBizException ufe = new UFBizException();
        private string retStr = string.Empty;
        private Recordset _headerobj;
        private Recordset _detailobj;

        /// <summary>
        /// The constructor, AddEaiQuotation and GetHeaderList all use this field, and the query
        /// overwrites it with its result or null.
        /// </summary>
        public Recordset InnerHeaderRecordSet
        {
            get { return _headerobj; }
            set
            {
                _headerobj = value;
            }
        }
        public Recordset InnerDetailRecordSet
        {
            get { return _detailobj; }
            set
            {
                _detailobj = value;
            }
        }

        private CommonMethods _control;
        /// <summary>
        /// CommonMethods is created on first access and then reused for filling, conversion and
        /// message lookup.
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
        #endregion

        #region 创建接口

        public EaiQuotation()
        { }

        public EaiQuotation(Recordset headerobj, Recordset detailobj)
        {
            _headerobj = headerobj;
            _detailobj = detailobj;
        }

        /// <summary>
        /// This returns the bf that AddEaiQuotation has just assigned, with the login context set
        /// again.
        /// </summary>
        private EaiQuotationBF CreateBF()
        {
            if (null == bf)
            {
                bf = new EaiQuotationBF();
            }
            LoginProductContext.SetContext(bf);
            return bf;
        }

        /// <summary>
        /// 查询接口
        /// </summary>
        /// <returns></returns>
        private EaiQuotationQueryBF CreateQueryBF()
        {
            if (null == queryBF)
            {
                queryBF = new EaiQuotationQueryBF();
            }

            LoginProductContext.SetContext(queryBF);
            return queryBF;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public string AddEaiQuotation()
        {
            retStr = string.Empty;
            try
            {
                bf = new EaiQuotationBF();
                dtHeaderImport = new DataTable();
                dtDetailImport = new DataTable();

                control.FillData(dtHeaderImport, _headerobj);
                control.FillData(dtDetailImport, _detailobj);

                LoginProductContext.SetContext(bf);
                ufds = bf.Create();

                int j = 0;
                // Only the first imported header row is read. With no rows, Rows[0] throws
                // IndexOutOfRangeException, and the general catch converts it.
                DataRow oldRow = dtHeaderImport.Rows[0];
                foreach (DataColumn col in dtHeaderImport.Columns)
                {
                    // DBNull values are skipped, so those fields keep the values Create gave the
                    // new header. Row 0 is the only row written.
                    if (oldRow[col.ColumnName] != DBNull.Value)
                        ufds.Tables["QuotationHeader"].Rows[j][col.ColumnName] = oldRow[col.ColumnName];
                }

                Quotation quotation = (Quotation)ufds;
                int cnt = dtDetailImport.Rows.Count;

                if (cnt > 0)
                {
                    // The template read next is quotationDetail[0], so AddDetail has to leave at
                    // least one detail row.
                    CreateBF().AddDetail(ref ufds);
                    quotation = ufds as Quotation;
                    DataRow row = quotation.quotationDetail[0].Row.InnerRow as DataRow;
                    DataTable tb = ufds.Tables["QuotationDetail"].InnerTable;

                    int rowno = 1;
                    // The loop appends cnt-1 clones with fresh guids and iquotationrowno counting
                    // up from 2. For example, 3 imported rows add rows numbered 2 and 3 after the
                    // template.
                    for (int i = 0; i < cnt - 1; i++)
                    {
                        DataRow nrow = tb.NewRow();
                        nrow.ItemArray = row.ItemArray;
                        nrow["guids"] = System.Guid.NewGuid().ToString();
                        nrow["iquotationrowno"] = ++rowno;
                        tb.Rows.Add(nrow);
                    }

                    int k = 0;
                    // Each imported row overwrites the detail row at the same index in every
                    // column it has, DBNull included, so imported row numbers or guids replace the
                    // generated ones.
                    foreach (DataRow oldRow1 in dtDetailImport.Rows)
                    {
                        foreach (DataColumn col in dtDetailImport.Columns)
                        {
                            ufds.Tables["QuotationDetail"].Rows[k][col.ColumnName] = oldRow1[col.ColumnName];
                        }

                        k++;
                    }
                }

                LoginProductContext.SetContext(bf);
                bf.EaiSave(ref ufds);
            }
            catch (UFBizException e)
            {
                // Business errors are added to the per-instance ufe, and the text is taken from
                // that accumulated object.
                ufe.AddInnerUFBizException(e);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (System.Exception e)
            {                
                retStr = control.GetResourceByResId(e.Message);
            }
            finally
            {

                // If neither catch produced text, retStr is still empty and the save is reported
                // as EX_EAI_OK.
                if (retStr == string.Empty)
                {
                    retStr = "EX_EAI_OK";
                }
            }

            return retStr;
        }

        /// <summary>
        /// 查询表头信息
        /// </summary>
        /// <param name="# QueryString">查询条件,为空查全部</param>
        /// <returns>返回表头信息</returns>
        public Recordset GetHeaderList(string QueryString)
        {
            // The field is cleared first, so any failure returns null, and retStr keeps the
            // message without it being returned.
            _headerobj = null;
            try
            {
                // The query passes ccode and 0 as given, and the HeaderListData table of the
                // result is converted.
                UFDataSet outSet = CreateQueryBF().GetEAIListData(QueryString, "ccode", 0);

                _headerobj = control.GetRecordSet(outSet, "HeaderListData");
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
                retStr = control.ReturnResourceString(e);
            }
            catch (System.Exception)
            {
                retStr = "导出表头信息失败！";
            }
            return _headerobj;
        }

        /// <summary>
        /// 根据主表ID号查询表体所有信息
        /// </summary>
        /// <param name="ID">表头ID号</param>
        /// <returns>返回ADODB.Recordset</returns>
        public Recordset GetDetailList(int id)
        {
            _detailobj = null;
            try
            {
                // Loads data for the given header id, and only its QuotationDetail table is
                // returned.
                UFDataSet outSet = CreateQueryBF().GetEAIData(id);

                _detailobj = control.GetRecordSet(outSet, "QuotationDetail");
            }
            catch (UFBizException e)
            {
                ufe.AddInnerUFBizException(e);
                retStr = control.ReturnResourceString(e);
            }
            catch (System.Exception)
            {
                retStr = "导出表体信息失败！";
            }
            return _detailobj;
        }

        #endregion      
    }
}
