/*
 * Wraps named stored-procedure and SQL entries from the WELNOREN catalogue. Each method builds a
 * fresh ExecuteParameters, runs it through the inherited _ExecuteNonQuery or _ExecuteScalar, and
 * reads its answer either from the scalar result or from a parameter slot after the call. For the
 * slot-based methods, the value placed in the slot beforehand is only what the caller gets back if
 * the procedure leaves that slot unchanged. _RemoteId feeds GetBillID, preferring the login
 * context's RemoteID and falling back to the GetRemoteID procedure when that is null or empty.
 */
using System;

using SelsaRo.U8.WELNOREN.DAC;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNORENCommon.DAC
{
    /// <summary>
    /// Thin wrappers over named SQL entries in the "WELNOREN" catalogue; results come back either as a
    /// scalar or through output slots in ExecuteParameters read after the call.
    /// </summary>
    public class DACSystem : DACObject
    {
        ///<summary>
        /// 获取单据帐套ID值 
        /// </summary>
        /// <param name="accID">账套ID</param>
        /// <param name="voucherType">单据类型</param>
        /// <param name="amount">个数</param>
        /// <param name="headID">返回时为第一个ID</param>
        /// <param name="detailID">返回时 下一个ID</param>
        public void GetBillID(string accID, string voucherType, int amount, out int headID, out int detailID)
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            // Reading _RemoteId can itself run the GetRemoteID procedure when the login context
            // has no remote ID, so this line may cost an extra database call before GetID runs.
            executeParams.Add("@RemoteId", this._RemoteId);
            executeParams.Add("@cAcc_Id", accID);
            executeParams.Add("@cVouchType", voucherType);
            executeParams.Add("@iAmount", amount);
            executeParams.Add("@iFatherId", -1); //设置为输出
            executeParams.Add("@iChildId", -1); //设置为输出

            //执行SQL 并获取返回结果
            this._ExecuteNonQuery("WELNOREN", "SQLCBill", "GetID",
                EnumSqlFunctionType.ExecuteStoreProc, executeParams);


            //输出参数
            headID = (int)executeParams["@iFatherId"];
            // Both casts unbox to int, so after the call the slots must hold a boxed Int32; a
            // DBNull, decimal or long there throws InvalidCastException instead of converting.
            detailID = (int)executeParams["@iChildId"];

        }

        /// <summary>
        /// 取得系统日期
        /// </summary>
        /// <returns>系统日期</returns>
        public DateTime GetSystemDate()
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            // DateTime.Now only seeds the @SystemDate slot; the procedure's value is read back
            // from the same slot, and if the procedure leaves it unchanged the caller gets the
            // local clock.
            executeParams.Add("@SystemDate", DateTime.Now);
            //执行SQL 并获取返回结果
            this._ExecuteNonQuery("WELNOREN", "SQLCBill", "GetSystemDate",
                EnumSqlFunctionType.ExecuteStoreProc, executeParams);

            return Convert.ToDateTime(executeParams["@SystemDate"]);
        }

        /// <summary>
        /// 取得系统DateTime
        /// </summary>
        /// <returns>系统DateTime</returns>
        public DateTime GetSystemDateTime()
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            //执行SQL 并获取返回结果
            Object osys = this._ExecuteScalar("WELNOREN", "SQLCBill", "GetSystemDateTime",
                EnumSqlFunctionType.ExecuteStoreProc, executeParams);

            // Only a null scalar triggers the local-clock fallback, so from the returned value
            // alone a caller cannot tell database time from local time.
            if (osys != null)
            {
                return Convert.ToDateTime(osys);
            }
            else
            {
                return DateTime.Now;
            }
        }



        /// <summary>
        /// 取得最早的系统日期
        /// </summary>
        /// <returns>最早的系统日期</returns>
        public DateTime GetMinSystemDate()
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            // Same seed-and-read-back pattern as GetSystemDate, against the GetMinSystemDate
            // entry.
            executeParams.Add("@SystemDate", DateTime.Now);
            //执行SQL 并获取返回结果
            this._ExecuteNonQuery("WELNOREN", "SQLCBill", "GetMinSystemDate",
                EnumSqlFunctionType.ExecuteStoreProc, executeParams);

            return Convert.ToDateTime(executeParams["@SystemDate"]);
        }

        /// <summary>
        /// 取得最晚的系统日期
        /// </summary>
        /// <returns>最晚的系统日期</returns>
        public DateTime GetMaxSystemDate()
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            // Same seed-and-read-back pattern, against the GetMaxSystemDate entry.
            executeParams.Add("@SystemDate", DateTime.Now);
            //执行SQL 并获取返回结果
            this._ExecuteNonQuery("WELNOREN", "SQLCBill", "GetMaxSystemDate",
                EnumSqlFunctionType.ExecuteStoreProc, executeParams);

            return Convert.ToDateTime(executeParams["@SystemDate"]);
        }
        /// <summary>
        /// 获取数据库连接本地 oid
        /// </summary>
        private const string Const_RemoteID = "00";

        /// <summary>
        /// Nothing is cached: whenever the login RemoteID is null or empty, every read of this
        /// property runs GetRemoteID against the database again.
        /// </summary>
        protected string _RemoteId
        {
            get
            {

                string remoteid = UserContextGetter.U8LoginInfo.RemoteID;

                if (remoteid == null || remoteid.Length == 0)
                    remoteid = GetRemoteID();

                return remoteid;
            }
        }
        public string GetRemoteID()
        {
            // Const_RemoteID seeds @RemoteId, so if the procedure does not overwrite the slot the
            // method simply returns "00".
            string remoteid = DACSystem.Const_RemoteID;
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            executeParams.Add("@RemoteId", remoteid);

            //执行SQL,
            this._ExecuteNonQuery("WELNOREN", "SQLCBill", "GetRemoteID",
                EnumSqlFunctionType.ExecuteStoreProc, executeParams);

            // A direct string cast: a null reference in the slot comes back as null, but a DBNull
            // throws InvalidCastException.
            return (string)executeParams["@RemoteId"];
        }

        /// <summary>
        /// 单据系统方法 - SYS 根据用户ID获取用户姓名
        /// </summary>
        /// <param name="userID">用户ID</param>
        /// <returns>用户姓名</returns>
        public string GetUserName(string userID)
        {
            ExecuteParameters executeParams = new ExecuteParameters();
            executeParams.Add("@UserID", userID);

            object o = this._ExecuteScalar(
                "WELNOREN", "SQLCSystem", "GetUserName",
                EnumSqlFunctionType.Unknown, executeParams);

            // A null scalar, meaning no matching row, yields null; any other result is cast
            // directly to string.
            if (o != null)
                return (string)o;
            else
                return null;
        }

        /// <summary>
        /// 保存对象到DB
        /// </summary>
        /// <param name="id">id</param>
        /// <param name="writeOK"></param>
        /// <param name="writedClass">对象</param>
        /// <returns></returns>
        public Boolean SaveObjectToDB(string id, string writeOK, byte[] writedClass)
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            executeParams.Add("@ID", id);
            executeParams.Add("@WriteOK", writeOK);
            executeParams.Add("@ClassData", writedClass);

            //执行SQL 并获取返回结果
            int res = this._ExecuteNonQuery("WELNOREN", "SQLCSystem", "SaveObjectToDB",
                EnumSqlFunctionType.Unknown, executeParams);

            // Success means exactly one affected row; zero rows and two or more rows both report
            // false.
            return res == 1;
        }
        /// <summary>
        /// 查询数据库中指定ID的记录
        /// </summary>
        /// <param name="id">字段</param>
        /// <returns></returns>
        public byte[] GetObjectFromDB(string id)
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            executeParams.Add("@ID", id);

            //执行SQL 并获取返回结果
            object res = this._ExecuteScalar("WELNOREN", "SQLCSystem", "GetObjectFromDB",
                EnumSqlFunctionType.Unknown, executeParams);

            // A null scalar gives null; any other result must already be a byte array, as the cast
            // does not convert.
            if (res == null)
                return null;
            else
                return (byte[])res;
        }

        /// <summary>
        ///  MO方法－获取单据默认模版省ID
        /// </summary>
        /// <param name="cardNumber">单据模版号</param>
        /// <param name="isPrint"> true 获取 打印模板 ； false 为 获取默认模板</param>
        /// <returns>成功返回省，失败返回-1</returns>
        public int GetBillDefaultVTID(string cardNumber, bool isPrint)
        {
            //设置参数
            ExecuteParameters executeParams = new ExecuteParameters();
            executeParams.Add("@CardNumber", cardNumber);

            // isPrint only chooses which catalogue entry runs; both entries receive the same
            // single @CardNumber parameter.
            object res;
            //执行SQL
            if (isPrint)
            {
                res = this._ExecuteScalar("WELNOREN", "SQLCSystem", "GetBillDefaultPrintVTID",
                     EnumSqlFunctionType.Unknown, executeParams);
            }
            else
            {
                res = this._ExecuteScalar("WELNOREN", "SQLCSystem", "GetBillDefaultVTID",
                     EnumSqlFunctionType.Unknown, executeParams);
            }
            // -1 stands for "no template"; otherwise the unbox requires the scalar to be exactly
            // Int32, so a decimal or DBNull result throws.
            if (res == null)
                return -1;
            return (int)res;
        }
    }
}
