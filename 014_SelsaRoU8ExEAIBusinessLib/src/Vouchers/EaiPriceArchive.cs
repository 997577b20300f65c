/*
 * Imports a PriceArchive voucher from a header recordset and a detail recordset, and exports
 * price-archive headers or details as recordsets. AddEaiPriceArchive fills DataTables from both
 * recordsets through CommonMethods and takes a new dataset from EaiPriceArchiveBF. It copies the
 * first header row into it and expands the detail table to one row per imported row before
 * EaiSave. The two query methods go through EaiPriceArchiveQueryBF and convert one named table
 * each. The header and detail fields hold save input and are overwritten by the matching query.
 */
using System;
using ADODB;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Vouchers;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;
using SelsaRo.U8.EX.ServerInterface;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Vouchers
{
    public class EaiPriceArchive
    {
        #region 成员变量
        private UFDataSet ufds;
        private DataTable dtHeaderImport;
        private DataTable dtDetailImport;
        private EaiPriceArchiveQueryBF queryBF;
        private EaiPriceArchiveBF bf;
        private UFBizException ufe = new UFBizException();
        private string retStr = string.Empty;
        private Recordset _headerobj;
        private Recordset _detailobj;

        /// <summary>
        /// This field is shared with the constructor, AddEaiPriceArchive and
        /// GetPriceArchiveHeaderList, which replaces it with its result or null.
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

        /// <summary>
        /// The query facade is created on first use and reused after that, with the login context
        /// applied again before each query.
        /// </summary>
        private EaiPriceArchiveQueryBF CreateQueryBF()
        {
            if (null == queryBF)
            {
                queryBF = new EaiPriceArchiveQueryBF();
            }

            LoginProductContext.SetContext(queryBF);
            return queryBF;
        }

        private CommonMethods _control;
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

        public EaiPriceArchive()
        { }

        public EaiPriceArchive(Recordset headerobj, Recordset detailobj)
        {
            _headerobj = headerobj;
            _detailobj = detailobj;
        }

        /// <summary>
        /// Inside AddEaiPriceArchive, bf was just assigned, so this returns that same facade with
        /// its context refreshed.
        /// </summary>
        private EaiPriceArchiveBF CreateBF()
		{
            if (null == bf) 
            {
                bf = new EaiPriceArchiveBF();
            }

            LoginProductContext.SetContext(bf);
            return bf;
		}
        #endregion

        #region 方法
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <returns></returns>
        public string AddEaiPriceArchive()
        {
            retStr = string.Empty;
            try
            {
                bf = new EaiPriceArchiveBF();
                dtHeaderImport = new DataTable();
                dtDetailImport = new DataTable();

                control.FillData(dtHeaderImport, _headerobj);
                control.FillData(dtDetailImport, _detailobj);

                LoginProductContext.SetContext(bf);                
                ufds = bf.Create();

                int j = 0;
                // An empty header recordset makes Rows[0] throw IndexOutOfRangeException, which
                // the general catch turns into the return text.
                DataRow oldRow = dtHeaderImport.Rows[0];
                // Every header column is copied, DBNull included, so a null in the import replaces
                // the value Create set. Only row 0 is written, because j is never changed.
                foreach (DataColumn col in dtHeaderImport.Columns)
                {
                    ufds.Tables["PriceArchiveHeader"].Rows[j][col.ColumnName] = oldRow[col.ColumnName];
                }

                PriceArchive priceArchive = (PriceArchive)ufds;
                int cnt = dtDetailImport.Rows.Count;

                if (cnt > 0)
                {
                    // AddDetail must leave a first detail row, since priceArchiveDetail[0] is read
                    // as the template right after.
                    CreateBF().AddDetail(ref ufds);
                    priceArchive = ufds as PriceArchive;
                    DataRow row = priceArchive.priceArchiveDetail[0].Row.InnerRow as DataRow;
                    DataTable tb = ufds.Tables["PriceArchiveDetail"].InnerTable;

                    // The loop adds cnt-1 clones that differ from the template only in guids, and
                    // no row number is assigned. For example, 4 imported rows give 3 clones,
                    // matching the import by index if one template row existed.
                    for (int i = 0; i < cnt - 1; i++)
                    {
                        DataRow nrow = tb.NewRow();
                        nrow.ItemArray = row.ItemArray;
                        nrow["guids"] = System.Guid.NewGuid().ToString();
                        tb.Rows.Add(nrow);
                    }

                    int k = 0;
                    // Row k of the import fills row k of the detail table, column by column,
                    // replacing whatever the clone copied, including guids if the import has that
                    // column.
                    foreach (DataRow oldRow1 in dtDetailImport.Rows)
                    {
                        foreach (DataColumn col in dtDetailImport.Columns)
                        {
                            ufds.Tables["PriceArchiveDetail"].Rows[k][col.ColumnName] = oldRow1[col.ColumnName];
                        }

                        k++;
                    }
                }

                LoginProductContext.SetContext(bf);
                bf.EaiSave(ref ufds);
            }
            catch (UFBizException e)
            {
                // Business failures are added as inner exceptions of the instance-level ufe, and
                // the text comes from that combined object.
                ufe.AddInnerUFBizException(e);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (System.Exception e)
            {
                retStr = control.GetResourceByResId(e.Message);
            }
            finally
            {
             
                // An empty retStr here means no catch ran with a message, and it is reported as
                // EX_EAI_OK.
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
        public Recordset GetPriceArchiveHeaderList(string QueryString)
        {
            // The field is reset first, so a failed query returns null, while the message stays in
            // retStr only.
            _headerobj = null;
            try
            {
                // The query passes id and 0 as given, and the result table read is ListData rather
                // than a header table.
                UFDataSet outSet = CreateQueryBF().GetEAIListData(QueryString, "id", 0);

                _headerobj = control.GetRecordSet(outSet, "ListData");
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
        public Recordset GetPriceArchiveDetailList(int id)
        {
            _detailobj = null;
            try
            {
                UFDataSet outSet = CreateQueryBF().GetEAIData(id);

                _detailobj = control.GetRecordSet(outSet, "PriceArchiveDetail");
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
