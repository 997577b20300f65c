/*
 * Imports a freight voucher from a pair of ADODB recordsets into a dataset created by EaiFareBF
 * and saves it, and exports freight headers and details as recordsets through EaiFareQueryBF, with
 * the same flow as EaiCredit. AddEaiFare copies the recordsets into DataTables, fills the
 * FareHeader row, grows FareDetail to one row per imported row, and calls EaiSave. Failures are
 * turned into resource text, and success into EX_EAI_OK. Facades are created lazily, and the login
 * context is set on them before each use.
 */
using System;
using System.Data;
using SelsaRo.U8.EX.Server.BusinessFacade.Eai.Vouchers;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.ServerInterface;
using SelsaRo.U8.EX.Common;
using ADODB;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.Rule;

namespace SelsaRo.U8.Ex.EAI.BusinessLib.Vouchers
{
    public class EaiFare
    {
        private UFDataSet ufds;
        private DataTable dtHeaderImport;
        private DataTable dtDetailImport;
        private EaiFareQueryBF queryBF;
        private EaiFareBF bf;
        private ADODB.Recordset _headerobj;
        private ADODB.Recordset _detailobj;

        private Common.CommonMethods _control;
        /// <summary>
        /// 运费基本信息
        /// </summary>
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
        /// 运费列表信息
        /// </summary>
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
        private Common.CommonMethods control
        {
            get
            {
                if (_control == null)
                {
                    _control = new Common.CommonMethods();
                }
                return _control;
            }
        }
        /// <summary>
        /// Created once per instance. Each caught business exception is passed to its
        /// AddInnerUFBizException, and it is never reset between calls.
        /// </summary>
        UFBizException ufe = new UFBizException();
        /// <summary>
        /// Reset and returned only by AddEaiFare. The query methods set it on failure but return
        /// only a recordset.
        /// </summary>
        string retStr = string.Empty;

        public EaiFare()
        {
        }

        public EaiFare(ADODB.Recordset headerobj, ADODB.Recordset detailobj)
        {
            _headerobj = headerobj;
            _detailobj = detailobj;
        }

        private EaiFareBF CreateBF()
        {
            // The facade is kept after first use, but SetContext is applied on every call.
            if (bf == null)
                bf = new EaiFareBF();
            LoginProductContext.SetContext(bf);
            return bf;
        }
        private EaiFareQueryBF CreateQueryBF()
        {
            if (queryBF == null)
                queryBF = new EaiFareQueryBF();
            LoginProductContext.SetContext(queryBF);
            return queryBF;
        }

        /// <summary>
        /// 新增运费接口
        /// </summary>
        /// <returns></returns>
        public string AddEaiFare()
        {
            retStr = string.Empty;
            try
            {
                //创建运费类
                bf = new EaiFareBF();
                dtHeaderImport = new DataTable();
                dtDetailImport = new DataTable();
                control.FillData(dtHeaderImport, _headerobj);//表头数据集
                control.FillData(dtDetailImport, _detailobj);//表体数据集
                LoginProductContext.SetContext(bf);
                ufds = bf.Create();//实例化运费数据集
                int i = 0;
                // Only the first imported header row is used. An empty header recordset makes this
                // throw, and the generic handler converts the message into the result.
                DataRow drHeaderImport = dtHeaderImport.Rows[0];

                #region 赋值获取到的EAI到EAI数据集
                foreach (DataColumn dc in dtHeaderImport.Columns)
                {
                    // Null imported values leave the created row's value in place. An imported
                    // cconsignmentcode column is always set to an empty string.
                    if (drHeaderImport[dc.ColumnName] != System.DBNull.Value)
                    {
                        ufds.Tables["FareHeader"].Rows[i][dc.ColumnName] = drHeaderImport[dc.ColumnName];
                    }
                    //判断导入的表头是否包含cConsignCode
                    if (dc.ColumnName.ToLower().Equals("cconsignmentcode"))
                    {
                        ufds.Tables["FareHeader"].Rows[i][dc.ColumnName] = "";
                    }
                }
                #endregion

                Fare Fare = (Fare)ufds;//实例化运费类

                int RowCount = dtDetailImport.Rows.Count;
                if (RowCount > 0)//判断从EAI导入的字表信息的条数
                {
                    // AddDetail's first detail row is copied RowCount - 1 times with new guids and
                    // irowno 2, 3 and so on; two imported rows give one copy with irowno 2.
                    CreateBF().AddDetail(ref ufds);
                    Fare = ufds as Fare;
                    DataRow newrow = Fare.fareDetail[0].Row.InnerRow as DataRow;//实例化一个新的字表
                    DataTable detail = Fare.Tables["FareDetail"].InnerTable;
                    int row_no = 1;
                    for (int j = 0; j < RowCount - 1; j++)
                    {
                        DataRow row = detail.NewRow();
                        row.ItemArray = newrow.ItemArray;
                        row["guids"] = System.Guid.NewGuid().ToString();
                        row["irowno"] = (row_no += 1);
                        detail.Rows.Add(row);
                    }
                    int k = 0;
                    // Imported detail rows overwrite table rows in order, DBNull values included,
                    // and each then has irowno cleared. Every imported column must exist in
                    // FareDetail.
                    foreach (DataRow dr in dtDetailImport.Rows)
                    {
                        foreach (DataColumn dc in dtDetailImport.Columns)
                        {
                            ufds.Tables["FareDetail"].Rows[k][dc.ColumnName] = dr[dc.ColumnName];
                        }
                        ufds.Tables["FareDetail"].Rows[k]["irowno"] = System.DBNull.Value;
                        k++;
                    }
                    
                }
                // bf is the facade created at the start of this call, so setting its context and
                // calling it directly matches using CreateBF.
                LoginProductContext.SetContext(bf);
                bf.EaiSave(ref ufds);//调用运费的Save方法，把结果集保存到数据库
            }
            catch (UFBizException ex)
            {
                // Business exceptions are reported through ReturnResourceString on the collected
                // ufe; any other exception's message is passed to GetResourceByResId.
                ufe.AddInnerUFBizException(ex);
                retStr = this.control.ReturnResourceString(ufe); ;
            }
            catch (Exception ex)
            {
                retStr = this.control.GetResourceByResId(ex.Message);
            }
            finally
            {
                // Only an untouched, empty message becomes EX_EAI_OK.
                if (retStr == string.Empty)
                {
                    retStr = "EX_EAI_OK";
                }
            }
            return retStr;
        }
        /// <summary>
        /// 查询运费表头
        /// </summary>
        /// <returns></returns>
        public ADODB.Recordset GetHeaderList(string QueryString)
        {
            _headerobj = null;
            try
            {
                // The caller's query is passed with ccode and 0, and the ListData table becomes
                // the returned recordset, also stored as InnerHeaderRecordSet. Any failure leaves
                // it null.
                UFDataSet ufdsHead = CreateQueryBF().GetEAIListData(QueryString, "ccode", 0);
                _headerobj = control.GetRecordSet(ufdsHead, "ListData");
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
                retStr = this.control.ReturnResourceString(ex);
            }
            catch (Exception)
            {
                retStr = "导出表头信息失败！";
            }
            return _headerobj;
        }

        /// <summary>
        /// 查询运费表体
        /// </summary>
        /// <returns></returns>
        public ADODB.Recordset GetDetailList(int id)
        {
            _detailobj = null;
            try
            {
                // Loads the voucher by id and exports only FareDetail; failures return null with
                // the message kept in retStr.
                UFDataSet ufdsDetail = CreateQueryBF().GetEAIData(id);
                _detailobj = control.GetRecordSet(ufdsDetail, "FareDetail");
            }
            catch (UFBizException ex)
            {
                ufe.AddInnerUFBizException(ex);
                retStr = this.control.ReturnResourceString(ex);
            }
            catch (Exception)
            {
                retStr = "导出表体信息失败！";
            }
            return _detailobj;
        }

    }
}
