/*
 * Runs the production-order archive steps of loading, deleting and restoring by handing each
 * request to a new MOrderDAC built from the connection and transaction stored by SetConnection.
 * SetConnection must therefore be called first, and every step then shares that one transaction.
 * RestoreData turns a loaded DataSet into an MOrderDs before adding it back.
 */
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.DBArchiver.DAC;
using SelsaRo.U8.DBArchiver.WELNOREN.MO;
using SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC;

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO
{
    /// <summary>
    /// <b>功能: </b>BLL层，MO归档流程处理类；<br/>
    /// <b>日期: </b>2008-03-21 10:47<br/>
    /// <b>模块: </b>BLL.MO.MOProcess;<br/>
    /// </summary>
    internal class MOPrcocess
    {
        #region 构造函数
        /// <summary>
        /// Set only through SetConnection and passed unchanged to every MOrderDAC created below.
        /// </summary>
        public SqlConnection m_conn;
        public SqlTransaction m_tran;

        public void SetConnection(SqlConnection conn, SqlTransaction tran)
        {
            m_conn = conn;
            m_tran = tran;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 根据传入的条件归档流程，查询生产订单
        /// </summary>
        public DataSet LoadData(MOCondition condition)
        {
            MOrderDAC dac = new MOrderDAC(m_conn, m_tran);
            return dac.Load(condition);
        }
       
        /// <summary>
        /// 根据传入的条件归档流程，删除生产订单
        /// </summary>
        public void DeleteData(MOCondition condition)
        {
            MOrderDAC dac = new MOrderDAC(m_conn, m_tran);
            dac.Delete(condition);
        }

        public void DeleteData(V870.MO.DO.MOrderDs ds)
        {
            MOrderDAC dac = new MOrderDAC(m_conn, m_tran);
            dac.Delete(ds);
        }

        public void RestoreData(DataSet ds)
        {
            // CopyAsNewState receives the dataset and the seventeen table names to carry over; the
            // cast throws InvalidCastException if its result is not an MOrderDs.
            V870.MO.DO.MOrderDs newDs
                 = (V870.MO.DO.MOrderDs)DataObjectReBuilder.CopyAsNewState(ds
                 , "mom_order", "mom_orderdetail", "mom_remorder", "mom_morder"
                 , "mom_mormk", "mom_moallocate", "mom_moallocatesub", "sfc_morouting"
                 , "sfc_moroutingdetail", "sfc_moroutinginsp", "sfc_moroutingres"
                 , "sfc_moroutingshift", "sfc_optransform", "sfc_workhrnote", "sfc_workhrnotesum"
                 , "sfc_workhrnotereason", "sfc_workhrnotedetail");
            MOrderDAC dac = new MOrderDAC(m_conn, m_tran);
            dac.Add(newDs);
        }
        #endregion
    }
}
