/*
 * Imports an Order voucher from a header recordset and a detail recordset, and exports order
 * headers or details back as recordsets. AddEaiOrder copies both recordsets into DataTables
 * through CommonMethods and gets a new dataset from EaiOrderBF. It fills that dataset's first
 * header row and grows the detail table to one row per imported row, then calls EaiSave.
 * GetHeaderList and GetDetailList run EaiOrderQueryBF and convert one named table of the result.
 * The two recordset fields are shared state: the constructor or the Inner properties supply input
 * for a save, and each query overwrites the matching field.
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
using SelsaRo.U8.EX.ServerInterface;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Vouchers
{
    public class EaiOrder
    {
        #region 成员变量
        private UFDataSet ufds;
        private DataTable dtHeaderImport;
        private DataTable dtDetailImport;
        private EaiOrderQueryBF queryBF;
        private EaiOrderBF bf;
        private UFBizException ufe = new UFBizException();
        private string retStr = string.Empty;
        private Recordset _headerobj;
        private Recordset _detailobj;

        /// <summary>
        /// This is the same field that the two-argument constructor sets, AddEaiOrder reads and
        /// GetHeaderList overwrites, so assigning it before a save supplies the header input.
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

        public EaiOrder()
        { }

        public EaiOrder(Recordset headerobj, Recordset detailobj)
        {
            _headerobj = headerobj;
            _detailobj = detailobj;
        }

		/// <summary>
		/// When bf already exists it is reused, so inside AddEaiOrder this returns the facade that
		/// method just created; the login context is applied again on every call.
		/// </summary>
		private EaiOrderBF CreateBF()
		{
            if (null == bf) 
            {
                bf = new EaiOrderBF();
            }
            LoginProductContext.SetContext(bf);
            return bf;
		}
        
        /// <summary>
        /// 查询接口
        /// </summary>
        /// <returns></returns>
		private EaiOrderQueryBF CreateQueryBF()
		{
            if (null == queryBF)
            {
                queryBF = new EaiOrderQueryBF();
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
        public string AddEaiOrder()
        {
            retStr = string.Empty;
            try
            {
                bf = new EaiOrderBF();
                dtHeaderImport = new DataTable();
                dtDetailImport = new DataTable();

                control.FillData(dtHeaderImport, _headerobj);
                control.FillData(dtDetailImport, _detailobj);

                LoginProductContext.SetContext(bf);                
                ufds = bf.Create();

                int j = 0;
                // Only the first imported header row is used. An empty header recordset makes
                // Rows[0] throw IndexOutOfRangeException, and the general catch turns that into
                // the return text.
                DataRow oldRow = dtHeaderImport.Rows[0];
                // Each column name is wrapped in single quotes before the IndexOf search, so only
                // whole names match. For example, a column named verifier searches for 'verifier',
                // which is not inside 'cverifier'.
                string noFields = "'cverifier','dverifierdate','dverifysystime','iverifystate'";
                
                foreach (DataColumn col in dtHeaderImport.Columns)
                {
                    // DBNull values and the four listed columns are skipped, so those fields keep
                    // what Create put there. Because j stays 0, only header row 0 is written.
                    if (oldRow[col.ColumnName] != DBNull.Value && noFields.IndexOf("'" + col.ColumnName.ToLower() + "'") < 0)
                        ufds.Tables["OrderHeader"].Rows[j][col.ColumnName] = oldRow[col.ColumnName];
                }

                Order order = (Order)ufds;
                int cnt = dtDetailImport.Rows.Count;

                if (cnt > 0)
                {
                    // The next lines read orderDetail[0], so they rely on AddDetail leaving at
                    // least one detail row to serve as the template.
                    CreateBF().AddDetail(ref ufds);
                    order = ufds as Order;
                    DataRow row = order.orderDetail[0].Row.InnerRow as DataRow;
                    DataTable tb = ufds.Tables["OrderDetail"].InnerTable;

                    int rowno = 1;
                    // The loop appends cnt-1 clones of the template, each with a new guid and row
                    // numbers counting from 2. With 3 imported rows it adds irowno 2 and 3, and if
                    // one template row existed the table holds 3 rows.
                    for (int i=0; i < cnt-1; i++)
                    {
                        DataRow nrow = tb.NewRow();
                        nrow.ItemArray = row.ItemArray;
                        nrow["guids"] = System.Guid.NewGuid().ToString();
                        nrow["irowno"] = ++rowno;
                        tb.Rows.Add(nrow);
                    }

                    int k = 0;
                    // Every imported column, DBNull included, is written into the row at the same
                    // index, overwriting the cloned values and any guids or irowno the import
                    // carries.
                    foreach (DataRow oldRow1 in dtDetailImport.Rows)
                    {
                        foreach (DataColumn col in dtDetailImport.Columns)
                        {
                            ufds.Tables["OrderDetail"].Rows[k][col.ColumnName] = oldRow1[col.ColumnName];
                        }

                        k++;
                    }
                }

                LoginProductContext.SetContext(bf);
                bf.EaiSave(ref ufds);
            }
            catch (UFBizException e)
            {
                // Business errors are added to the per-instance ufe, and the return text is built
                // from that whole object.
                ufe.AddInnerUFBizException(e);
                retStr = control.ReturnResourceString(ufe);
            }
            catch (System.Exception e)
            {
                retStr = control.GetResourceByResId(e.Message);
            }
            finally
            {
             
                // Reaching here with an empty retStr means neither catch set a message, so the
                // result becomes EX_EAI_OK.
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
            // The field is cleared first, so any failure below returns null. The error text goes
            // only into retStr, which this method does not return.
            _headerobj = null;
            try
            {
                // The query text, the column name ccode and int.MaxValue go to the facade as
                // given, and the result's OrderHeader table becomes the recordset.
                UFDataSet outSet = CreateQueryBF().GetEAIListData(QueryString, "ccode", int.MaxValue);

                _headerobj = control.GetRecordSet(outSet, "OrderHeader");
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
                UFDataSet outSet = CreateQueryBF().GetEAIData(id);

                _detailobj = control.GetRecordSet(outSet, "OrderDetail");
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
