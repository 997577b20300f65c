/*
 * Wraps the Interop.UFEXStockServer.StockCO COM object so a caller can commit queued stock changes
 * and then release the COM resources it acquired. The StockCO instance and an ADODB connection are
 * created lazily on first use and held in fields shared by CommitStock and Dispose. CommitStock
 * hands both to StockCO.CommitStock and turns a failed commit into one of three stock exceptions.
 * Dispose must be called after use; it releases StockCO, the login object and the connection.
 */
using System;
using MSXML2;
using ADODB;
using SelsaRo.U8.IM.Framework.LoginService;
using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;
using SelsaRo.U8.EX.Common;
using U8Login;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
    /// <summary>
    /// 对象:UFEXStockServer.StockCO
    /// 用途:为替代UFEXStockServer.StockCO 在使用中遇到的资源未释放问题
    /// 
    /// 注意： 
    /// 使用完本对象后，一定要调Dispose()方法将内部对象释放，否则会影响后面正常使用。
    /// UFEXStockServer.StockCO需要在U8环境下使用，所以不想自定义这样一个对象
    /// 这只是一次变通方法
    /// </summary>  
    public partial class StockCOWrapper : IDisposable
    {
        #region private mem
        /// <summary>
        /// Created lazily by the stockCO property; released, but not set back to null, in Dispose.
        /// </summary>
        private Interop.UFEXStockServer.StockCO _stockCo = null;
        /// <summary>
        /// Supplies the task id for the commit and the connection string and DB user id for the
        /// connection.
        /// </summary>
        private LoginService login;
        /// <summary>
        /// Shut down and then released in Dispose when non-null.
        /// </summary>
        private clsLogin _vblogin = null;
        /// <summary>
        /// Opened lazily by the conn property and passed by reference to StockCO.CommitStock, so it
        /// holds whatever connection the COM call leaves in it; closed if open and released in
        /// Dispose.
        /// </summary>
        private Connection _conn = null;
        #endregion

        #region constructor
        /// <summary>
        /// Only stores the login; no COM object or connection is created until CommitStock runs.
        /// </summary>
        public StockCOWrapper(LoginService login)
        {
            this.login = login;
        }
        #endregion

        #region public methods
        /// <summary>
        /// Commits the stock changes queued for the given object id.
        /// </summary>
        public void CommitStock(string objectId, bool bcheck)
        {
            string strErrMsg = string.Empty;
            // A fresh DOM document per call receives the COM call's message XML, which
            // HandleSTException inspects on failure.
            IXMLDOMDocument2 docMsg = new DOMDocumentClass();
            string strObjectId = objectId;
            // Boxed into an object because CommitStock takes the context by reference.
            object objInVeriContext = login.Context.TaskID;

            // Reading conn opens a new connection when none is held, so the ref argument below is
            // not null here.
            if (this._conn == null)
                this._conn = conn;

            // The COM call returns false on failure and fills strErrMsg and docMsg; bcheck and the
            // context are passed by reference as its signature requires.
            if (!this.stockCO.CommitStock(strObjectId, null, null, ref strErrMsg, ref this._conn, null, ref docMsg, ref bcheck, ref objInVeriContext))
            {
                HandleSTException(docMsg, strErrMsg);
            }
        }
        #endregion

        #region IDispose Members

        /// <summary>
        /// Set once Dispose(bool) has run, so later calls release nothing a second time.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// IDisposable接口的实现
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 受保护的释放资源方法的实现
        /// </summary>
        /// <param name="disposing">指示是否释放</param>
        protected void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                // COM references are released only on the explicit Dispose path; Dispose(false)
                // just sets the flag.
                if (disposing)
                {
                    if (_stockCo != null)
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_stockCo);

                    if (_vblogin != null)
                    {
                        _vblogin.ShutDown();
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_vblogin);
                    }

                    if (_conn != null)
                    {
                        // Close is called only on an open connection; one that is already closed
                        // is just released.
                        if (_conn.State == (int)ObjectStateEnum.adStateOpen)
                        {
                            _conn.Close();
                        }
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_conn);
                    }
                }
                this.disposed = true;
            }
        }

        protected void Finalize()
        {
            // Passes false, so no COM object is released here and only the disposed flag is set.
            this.Dispose(false);
        }

        #endregion

        #region private methods

        /// <summary>
        /// 处理 CurrentStockException 或 CurrentStockZeroOutException
        /// </summary>
        /// <param name="docMsg"></param>
        private void HandleSTException(IXMLDOMDocument2 docMsg, string errMsg)
        {
            if (docMsg.xml != string.Empty)
            {
                // A tracked zero-out (okonly equal to 1) is checked first and takes precedence
                // over the zero-out rows check and the plain error text.
                if (IsStockTrackZeroOut(docMsg))
                    throw new CurrentStockTrackZeroOutException(docMsg);

                // Without zero-out rows the error text, if any, becomes a CurrentStockException;
                // with rows the whole message document travels in CurrentStockZeroOutException.
                IXMLDOMNodeList zeroOutNode = docMsg.selectNodes("//rs:data/zeroout/z:row");
                if (zeroOutNode == null || zeroOutNode.length == 0)
                {
                    if (errMsg != string.Empty)
                        throw new CurrentStockException(errMsg);
                }
                else
                {
                    throw new CurrentStockZeroOutException(docMsg);
                }
            }
            else if (errMsg != string.Empty)
            {
                // With no message XML, only the error text is used.
                throw new CurrentStockException(errMsg);
            }
        }

        /// <summary>
        /// 判断是否存在未跟踪项目的缺零日结
        /// </summary>
        /// <param name="docMsg"></param>
        /// <returns></returns>
        private bool IsStockTrackZeroOut(IXMLDOMDocument2 docMsg)
        {
            try
            {
                // Returns false when there is no zeroout node or no okonly attribute; only the
                // attribute value "1" counts as tracked zero-out.
                IXMLDOMNode zeroOutNode = docMsg.selectSingleNode("//rs:data/zeroout");
                if (zeroOutNode == null)
                    return false;
                if (zeroOutNode.attributes.getNamedItem("okonly") == null)
                    return false;

                return zeroOutNode.attributes.getNamedItem("okonly").nodeValue.ToString() == "1";
            }
            catch (NullReferenceException)
            {
                // A null anywhere in the node chain, such as a null nodeValue, is treated as not
                // tracked zero-out instead of being raised.
                return false;
            }
        }

        #endregion

        #region private props
        private Interop.UFEXStockServer.StockCO stockCO
        {
            get
            {
                if (this._stockCo == null)
                {
                    // IniLogin must succeed before the object is cached for use; on failure the
                    // uninitialised instance is not kept and initialisation is retried on the next
                    // access.
                    Interop.UFEXStockServer.StockCO stockCo = new Interop.UFEXStockServer.StockCOClass();

                    string strErrMsg = string.Empty;
                    if (!stockCo.IniLogin(this.vblogin, ref strErrMsg))
                    {
                        // IniLogin's error text becomes the message of a plain Exception, and
                        // _stockCo stays null.
                        throw new Exception(strErrMsg);
                    }
                    this._stockCo = stockCo;
                }
                return this._stockCo;
            }
        }
        #endregion

        #region private members Initializer
        private Connection conn
        {
            get
            {
                if (this._conn == null)
                {
                    string strConn = this.login.UserInfo.ConnString;
                    this._conn = new Connection();
                    // The password is obtained from the connection string through
                    // CommonFunction.GetPassWd; adConnectUnspecified makes ADO open the connection
                    // synchronously.
                    this._conn.Open(this.login.UserInfo.ConnString, this.login.DBUserId, CommonFunction.GetPassWd(this.login.UserInfo.ConnString), (int)ConnectOptionEnum.adConnectUnspecified);
                }
                return this._conn;
            }
        }
        #endregion
    }
}
