/*
 * Builds the login snapshot used by the CRM business layer and issues document numbers.
 * GetLoginInfo looks up UserData by the context token and wraps it in a new LoginData. LoginData
 * copies the plain login fields at once and loads user name, admin flag, person data and account
 * name through PersistBase only on first read, caching each behind a flag. The other service
 * methods each delegate one query to a new PersistBase. The two bill-number methods read the bill
 * component's XML format, fill prefix seeds from an opportunity (CS01) or activity (CS02) header,
 * get or take a number and check its length.
 */
using System;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.BO.SysCommon
{
    /// <summary>
    /// A per-call snapshot of one login; the internal constructor means only this assembly builds
    /// it, through GetLoginInfo.
    /// </summary>
    public class LoginData
    {
        /// <summary>
        /// Kept only for the PersistBase lookups behind the lazily loaded properties.
        /// </summary>
        private CalledContext context;
        /// <summary>
        /// Each load flag becomes true after its lookup runs, whether or not a record was found, so
        /// a miss is not queried again.
        /// </summary>
        private bool bPersonLoad;
        private bool bUserLoad;
        private bool bAccLoad;
        private bool miAdmin;
        private string mAccID;
        private string mAccName;
        private string mAppServer;
        private string mcSubID;
        private string mConnString;
        private string mDataSource;
        private string miYear;
        private bool mIsCompanyVer;
        private string mLanguageID;
        private string moperDate;
        private string mPassword;
        private string mRightServer;
        private string muuid;
        private string mUserId;
        private string mEmployeeId;
        private string mWorkStationSerial;
        private string mUserName;
        private string mPersonCode;
        private string mPersonName;
        /// <summary>
        /// Stamped once in the constructor from this process's clock and formatted as a short date
        /// in the current culture, not read from the database.
        /// </summary>
        private string mServerDate;
        /// <summary>
        /// Copies every plain field immediately; user name, admin flag, person data and account
        /// name stay unset until their properties are first read.
        /// </summary>
        internal LoginData(UserData userData, CalledContext context)
        {
            this.mAccID = userData.AccID;
            this.mAppServer = userData.AppServer;
            this.mConnString = userData.ConnString;
            this.mcSubID = userData.cSubID;
            this.mDataSource = userData.DataSource;
            this.mIsCompanyVer = userData.IsCompanyVer;
            this.miYear = userData.iYear;
            this.mLanguageID = userData.LanguageID;
            this.moperDate = userData.operDate;
            this.mPassword = userData.Password;
            this.mRightServer = userData.RightServer;
            this.mUserId = userData.UserId;
            this.mEmployeeId = userData.EmployeeId;
            this.muuid = userData.uuid;
            this.mWorkStationSerial = userData.WorkStationSerial;
            this.context = context;
            this.mServerDate = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// Fills both the name and the admin flag from one operator lookup by user id. If no record
        /// or a null name comes back, UserName stays null and iAdmin stays false.
        /// </summary>
        private void SetUserName()
        {
            SelsaRo.U8.CRM.Persist.PersistBase persist = new SelsaRo.U8.CRM.Persist.PersistBase(context);
            SelsaRo.U8.CRM.DO.Person.OperatorData userData = persist.GetUserByID(mUserId);
            if (userData != null && userData.cUser_Name != null)
            {
                mUserName = userData.cUser_Name;
                miAdmin = userData.iAdmin;
            }
            bUserLoad = true;
        }

        /// <summary>
        /// Looks up the person by employee id; both callers guard against a blank id before
        /// calling.
        /// </summary>
        private void SetUserPerson()
        {
            SelsaRo.U8.CRM.Persist.PersistBase persist = new SelsaRo.U8.CRM.Persist.PersistBase(context);
            SelsaRo.U8.CRM.DO.Person.PersonData personData = persist.GetPersonByEmpID(mEmployeeId);
            if (personData != null && personData.cPersonCode != null)
            {
                mPersonCode = personData.cPersonCode;
                mPersonName = personData.cPersonName;
            }
            bPersonLoad = true;
        }

        /// <summary>
        /// A null account name leaves mAccName null but still marks it loaded.
        /// </summary>
        private void SetAccName()
        {
            SelsaRo.U8.CRM.Persist.PersistBase persist = new SelsaRo.U8.CRM.Persist.PersistBase(context);
            string AccName = persist.GetAccNameByAccID(mAccID);
            if (AccName != null)
            {
                mAccName = AccName;
            }
            bAccLoad = true;
        }

        /// <summary>
        /// 是否是管理员
        /// </summary>
        public bool iAdmin
        {
            get
            {
                // Shares the user lookup with UserName, so reading either one first loads both.
                if (!bUserLoad)
                {
                    SetUserName();
                }
                return miAdmin;
            }
        }

        /// <summary>
        /// 账套ID
        /// </summary>
        public string AccID
        {
            get { return mAccID; }
        }

         /// <summary>
        /// 账套中文名
        /// </summary>
        public string AccName
        {
            get
            {
                // Loaded once per LoginData. Since GetLoginInfo builds a new instance on each
                // call, this cache does not carry across calls.
                if (!bAccLoad)
                {
                    SetAccName();
                }
                return mAccName;
            }
        }

        /// <summary>
        /// 应用服务端
        /// </summary>
        public string AppServer
        {
            get { return mAppServer; }
        }

        /// <summary>
        /// 账套子ID
        /// </summary>
        public string cSubID
        {
            get { return mcSubID; }
        }

        /// <summary>
        /// 数据连接字符串
        /// </summary>
        public string ConnString
        {
            get { return mConnString; }
        }

        /// <summary>
        /// 数据库服务器名
        /// </summary>
        public string DataSource
        {
            get { return mDataSource; }
        }

        /// <summary>
        /// 年度
        /// </summary>
        public string iYear
        {
            get { return miYear; }
        }

        /// <summary>
        /// 是否为管理版
        /// </summary>
        public bool IsCompanyVer
        {
            get { return mIsCompanyVer; }
        }

        /// <summary>
        /// 语种ID
        /// </summary>
        public string LanguageID
        {
            get { return mLanguageID; }
        }

        /// <summary>
        /// 登录业务日期
        /// </summary>
        public string operDate
        {
            get { return moperDate; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return mPassword; }
        }

        /// <summary>
        /// 权限服务端
        /// </summary>
        public string RightServer
        {
            get { return mRightServer; }
        }

        /// <summary>
        /// 当web方式访问时使用的Token
        /// </summary>
        public string uuid
        {
            get { return muuid; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get { return mUserId; }
        }

        /// <summary>
        /// 职员ID
        /// </summary>
        public string EmployeeId
        {
            get { return mEmployeeId; }
        }

        /// <summary>
        /// 工作站标识
        /// </summary>
        public string WorkStationSerial
        {
            get { return mWorkStationSerial; }
        }

        /// <summary>
        /// 用户中文名
        /// </summary>
        public string UserName
        {
            get
            {
                if (!bUserLoad)
                {
                    SetUserName();
                }
                return mUserName;
            }
        }

        /// <summary>
        /// 职员编码
        /// </summary>
        public string PersonCode
        {
            get
            {
                // With a null or blank EmployeeId no query runs and null is returned. The flag
                // stays false, but this guard keeps later reads from querying.
                if (!bPersonLoad && mEmployeeId != null && mEmployeeId.Trim().Length > 0)
                {
                    SetUserPerson();
                }
                return mPersonCode;
            }
        }

        /// <summary>
        /// 职员姓名
        /// </summary>
        public string PersonName
        {
            get
            {
                if (!bPersonLoad && mEmployeeId != null && mEmployeeId.Trim().Length > 0)
                {
                    SetUserPerson();
                }
                return mPersonName;
            }
        }

        /// <summary>
        /// 系统日期
        /// </summary>
        public string ServerDate
        {
            get
            {
                return mServerDate;
            }
        }
    }
    /// <summary>
    /// CRM SysCommon服务
    /// </summary>
    public class SysCommonService
    {
        /// <summary>
        /// The context whose token identifies the login and which each PersistBase receives.
        /// </summary>
        private CalledContext _context;
        public SysCommonService(CalledContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Nothing is cached: each call repeats the token lookup and returns a new LoginData, so
        /// its lazy loads start empty.
        /// </summary>
        public LoginData GetLoginInfo()
        {
            CreditIdentity creditIdentity = new CreditIdentity();
            // The token on the context selects which login's configuration is read.
            UserData userData = creditIdentity.GetConfigFromMem(_context.token);
            LoginData loginData = new LoginData(userData, _context);
            return loginData;
        }

        /// <summary>
        /// 根据参数状态判断是否系统初始化
        /// 全局参数-详细权限-结业是否允许修改单据   False：允许  True：不允许
        /// </summary>
        /// <returns>True/False</returns>
        public bool SAStartUp()
        {
            // Returns whatever ValidateSAStartUp reports, using a new PersistBase per call, as the
            // precision methods below also do.
            SelsaRo.U8.CRM.Persist.PersistBase p =
                   new SelsaRo.U8.CRM.Persist.PersistBase(_context);
            return p.ValidateSAStartUp();
        }

        /// <summary>
        /// 获取数量小数精度
        /// </summary>
        public int GetQuantityPrecision()
        {
            SelsaRo.U8.CRM.Persist.PersistBase p =
                   new SelsaRo.U8.CRM.Persist.PersistBase(_context);
            return p.GetQuantityPrecision();
        }
       
        
        /// <summary>
        /// 获取单价小数精度
        /// </summary>
        public int GetPricePrecision()
        {
            SelsaRo.U8.CRM.Persist.PersistBase p =
                   new SelsaRo.U8.CRM.Persist.PersistBase(_context);
            return p.GetPricePrecision();
        }        

        /// <summary>
        /// 获得单据编号
        /// </summary>
        /// <param name="voucherType">单据类型(商机机会的编码类型为CS01)(商机活动的编码类型为CS02)</param>
        /// <param name="data">DataObject DTO</param>
        /// <param name="saveAndValidate">SaveAndValidate</param>
        /// <returns>单据编号</returns>
        public string GetBillNumber(string voucherType, object data, bool saveAndValidate)
        {
            #region 流程说明
            //1. 获取编号的格式
            //2. 传递种子,部门编号,业务员编号,创建日期等信息
            //3. 获取编码
            //4. 更新单据所对应的编码设置表的现有量
            #endregion
            string strBillNumber = null;

            // Only one of these is used, chosen by voucherType. data is cast to that type, so a
            // DTO of the wrong type throws InvalidCastException, which the catch below turns into
            // BizException.
            SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData opptHeaderDto = null;
            SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData activeHeaderDto = null;

            try
            {
                UFBillComponent.clsBillComponentClass billComponent = new UFBillComponent.clsBillComponentClass();
                // The connection string comes from a fresh GetLoginInfo call. InitBill takes
                // voucherType by ref, so the component may change it before the CS01/CS02 tests
                // below.
                billComponent.InitBill(this.GetLoginInfo().ConnString, ref voucherType);

                //获得编号的格式
                string billFormat = billComponent.GetBillFormat();

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(billFormat);

                // Reads attributes of the root element of the format XML. A missing attribute
                // gives a null node and a NullReferenceException, which the catch reports as the
                // usual BizException.
                System.Xml.XmlNode xmlNodeAllowManual = doc.SelectSingleNode("/单据编号/@允许手工修改");
                string strAllowManual = xmlNodeAllowManual.InnerText;

                System.Xml.XmlNode xmlNode = doc.SelectSingleNode("/单据编号/@编号长度");
                string xmlInnerText = xmlNode.InnerText;
                // Sets the upper bound for the final number's length; a non-numeric value makes
                // int.Parse throw and ends in the same BizException.
                int maxNumLength = int.Parse(xmlInnerText == null ? "0" : xmlInnerText);
                // Manual editing set to "false" (compared case-insensitively) means the component
                // generates the number from seeded prefixes; any other value keeps the code
                // already on the DTO.
                if (strAllowManual.ToLower().Equals("false"))
                {
                    //盖章操作是对XML文档信息操作
                    System.Xml.XmlNodeList xmlNodeList = doc.SelectNodes("/单据编号/前缀");
                    // Each prefix names a DTO field in its source-field attribute and receives
                    // that field's value in its seed attribute. For example, on a CS01 header a
                    // prefix whose source field is cDepCode gets the department code as its seed.
                    foreach (System.Xml.XmlNode node in xmlNodeList)
                    {
                        System.Xml.XmlNode xmlAttrSeed = node.SelectSingleNode("@种子");
                        System.Xml.XmlNode xmlAttrDatasource = node.SelectSingleNode("@源表字段名");

                        #region 处理种子数据
                        if (voucherType.Equals("CS01"))
                        {
                            opptHeaderDto = (SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData)data;

                            // Field names are lowercased first, so matching ignores case; prefixes
                            // naming any other field keep their seed as read.
                            if (xmlAttrDatasource.InnerText.ToLower().Equals("cdepcode"))
                            {
                                // The seed is written before the null test. A null department ends
                                // the method with an empty string rather than an exception,
                                // because this return skips the final empty check.
                                xmlAttrSeed.InnerText = opptHeaderDto.cDepCode;
                                if (opptHeaderDto.cDepCode == null)
                                {
                                    return "";
                                }
                            }
                            else if (xmlAttrDatasource.InnerText.ToLower().Equals("dcreatdate"))
                            {
                                // Uses only the date part of dCreatDate, formatted as a short date
                                // in the current culture.
                                xmlAttrSeed.InnerText = opptHeaderDto.dCreatDate.Date.ToShortDateString();
                            }
                            else if (xmlAttrDatasource.InnerText.ToLower().Equals("coppprincipal"))
                            {
                                xmlAttrSeed.InnerText = opptHeaderDto.cOppPrincipal;
                                if (opptHeaderDto.cOppPrincipal == null)
                                {
                                    return "";
                                }
                            }
                        }

                        // This is a separate if, not an else: for a voucher type other than CS01
                        // and CS02 no seed is filled, and the XML goes to the component as read.
                        if (voucherType.Equals("CS02"))
                        {
                            activeHeaderDto = (SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData)data;
                            // For activity headers the seeds come from cActMaker and cActType; a
                            // null value in either returns an empty string early.
                            if (xmlAttrDatasource.InnerText.ToLower().Equals("cactmaker"))
                            {
                                xmlAttrSeed.InnerText = activeHeaderDto.cActMaker;
                                if (activeHeaderDto.cActMaker == null)
                                {
                                    return "";
                                }
                            }
                            else if (xmlAttrDatasource.InnerText.ToLower().Equals("cacttype"))
                            {
                                xmlAttrSeed.InnerText = activeHeaderDto.cActType;
                                if (activeHeaderDto.cActType == null)
                                {
                                    return "";
                                }
                            }
                        }
                        #endregion
                    }

                    //获取编号
                     strBillNumber = billComponent.GetNumberWithOutMTS(doc.OuterXml, saveAndValidate);

                    //处理返回值
                    if (strBillNumber == null || strBillNumber.Trim().Equals(""))
                    {
                        // An empty number is reported as an error; this exception is caught below
                        // and rethrown as the same kind with the same code.
                        throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                    }
                }
                else
                {
                    // Manual mode takes cOppCode or cActCode from the DTO. A null DTO, or any
                    // other voucher type, leaves the number null, which the final check rejects.
                    if (voucherType.Equals("CS01"))
                    {
                        opptHeaderDto = (SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData)data;
                        // A null DTO is allowed here, while the seeded path dereferences it and
                        // ends in BizException.
                        strBillNumber = opptHeaderDto == null ? null : opptHeaderDto.cOppCode;
                    }

                    if (voucherType.Equals("CS02"))
                    {
                        activeHeaderDto = (SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData)data;
                        strBillNumber = activeHeaderDto == null ? null : activeHeaderDto.cActCode;
                    }
                }

                // Releases the COM object once the number has been obtained.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(billComponent);

                // Checks the length against the format: with a length attribute of 10, a
                // 12-character number throws, while a 10-character one passes.
                if (strBillNumber != null && maxNumLength < strBillNumber.Length)
                {
                    throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                }
            }
            catch
            {
                // Every failure inside the try, including the BizExceptions thrown there, becomes
                // one BizException with the same code. Callers therefore see a single error for
                // format, cast, COM and length failures.
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }

            // Catches a null number from manual mode or from an unknown voucher type; the early
            // empty-string returns never reach this check.
            if (strBillNumber == null || strBillNumber.Trim().Equals(""))
            {
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }
            return strBillNumber;
        }

        /// <summary>
        /// 获得单据编号_New
        /// </summary>
        /// <param name="voucherType">单据类型(商机机会的编码类型为CS01)(商机活动的编码类型为CS02)</param>
        /// <param name="data">DataObject DTO</param>
        /// <param name="saveAndValidate">SaveAndValidate</param>
        /// <param name="times">取号次数</param>
        /// <returns>单据编号</returns>
        public string GetBillNumberNew(string voucherType, object data, bool saveAndValidate, int times)
        {
            #region 流程说明
            //1. 获取编号的格式
            //2. 传递种子,部门编号,业务员编号,创建日期等信息
            //3. 获取编码
            //4. 更新单据所对应的编码设置表的现有量
            #endregion
            string strBillNumber = null;

            // Works like GetBillNumber, adding a duplicate auto-refetch setting and the times
            // argument.
            SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData opptHeaderDto = null;
            SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData activeHeaderDto = null;

            try
            {
              UFBillComponent.clsBillComponentClass billComponent = new UFBillComponent.clsBillComponentClass();
              // Same setup as GetBillNumber: a fresh login lookup supplies the connection string,
              // and voucherType is passed by ref.
              billComponent.InitBill(this.GetLoginInfo().ConnString, ref voucherType);
                
              //获得编号的格式
              string billFormat = billComponent.GetBillFormat();
              System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
              doc.LoadXml(billFormat);

                System.Xml.XmlNode xmlNodeAllowManual = doc.SelectSingleNode("/单据编号/@允许手工修改");
                string strAllowManual = xmlNodeAllowManual.InnerText;

                // Reads the duplicate auto-refetch attribute. If it is missing, the lookup throws
                // and the catch reports BizException, so formats used here must carry it.
                System.Xml.XmlNode xmlNodeAutoGet = doc.SelectSingleNode("/单据编号/@重号自动重取");
                string strAutoGet = xmlNodeAutoGet.InnerText;

                System.Xml.XmlNode xmlNode = doc.SelectSingleNode("/单据编号/@编号长度");
                string xmlInnerText = xmlNode.InnerText;
                int maxNumLength = int.Parse(xmlInnerText == null ? "0" : xmlInnerText);
                
                if (strAllowManual.ToLower().Equals("false"))
                {
                    System.Xml.XmlNodeList xmlNodeList = doc.SelectNodes("/单据编号/前缀");
                    foreach (System.Xml.XmlNode node in xmlNodeList)
                    {
                        System.Xml.XmlNode xmlAttrSeed = node.SelectSingleNode("@种子");
                        System.Xml.XmlNode xmlAttrDatasource = node.SelectSingleNode("@源表字段名");

                        #region 处理种子数据
                        if (voucherType.Equals("CS01"))
                        {
                            opptHeaderDto = (SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData)data;

                            if (xmlAttrDatasource.InnerText.ToLower().Equals("cdepcode"))
                            {
                                // Seed handling repeats GetBillNumber's rules, including the early
                                // empty-string returns on null fields.
                                xmlAttrSeed.InnerText = opptHeaderDto.cDepCode;
                                if (opptHeaderDto.cDepCode == null)
                                {
                                    return "";
                                }
                            }
                            else if (xmlAttrDatasource.InnerText.ToLower().Equals("dcreatdate"))
                            {
                                xmlAttrSeed.InnerText = opptHeaderDto.dCreatDate.Date.ToShortDateString();
                            }
                            else if (xmlAttrDatasource.InnerText.ToLower().Equals("coppprincipal"))
                            {
                                xmlAttrSeed.InnerText = opptHeaderDto.cOppPrincipal;
                                if (opptHeaderDto.cOppPrincipal == null)
                                {
                                    return "";
                                }
                            }
                        }

                        if (voucherType.Equals("CS02"))
                        {
                            activeHeaderDto = (SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData)data;
                            if (xmlAttrDatasource.InnerText.ToLower().Equals("cactmaker"))
                            {
                                xmlAttrSeed.InnerText = activeHeaderDto.cActMaker;
                                if (activeHeaderDto.cActMaker == null)
                                {
                                    return "";
                                }
                            }
                            else if (xmlAttrDatasource.InnerText.ToLower().Equals("cacttype"))
                            {
                                xmlAttrSeed.InnerText = activeHeaderDto.cActType;
                                if (activeHeaderDto.cActType == null)
                                {
                                    return "";
                                }
                            }
                        }
                        #endregion
                    }

                    // On the first attempt (times 0) with auto-refetch on, the code already on the
                    // DTO becomes the result, while the component is still called with the seeded
                    // XML and saveAndValidate. Any later attempt, or auto-refetch off, takes the
                    // component's number: for example, times 1 returns a freshly generated number.
                    if (strAutoGet.ToLower().Trim().Equals("true") && times == 0)
                    {
                        //获取编号
                        if (voucherType.Equals("CS01"))
                        {
                            opptHeaderDto = (SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData)data;
                            strBillNumber = opptHeaderDto == null ? null : opptHeaderDto.cOppCode;
                        }

                        if (voucherType.Equals("CS02"))
                        {
                            activeHeaderDto = (SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData)data;
                            strBillNumber = activeHeaderDto == null ? null : activeHeaderDto.cActCode;
                        }
                        billComponent.GetNumberWithOutMTS(doc.InnerXml, saveAndValidate);
                    }
                    else
                    {
                        //获取编号
                        strBillNumber = billComponent.GetNumberWithOutMTS(doc.InnerXml, saveAndValidate);
                    }
                    //处理返回值
                    if (strBillNumber == null || strBillNumber.Trim().Equals(""))
                    {
                        throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                    }
                }
                else
                {
                    // Same as GetBillNumber's manual mode: the DTO's own code is used, and the
                    // component is not asked for a number.
                    if (voucherType.Equals("CS01"))
                    {
                        opptHeaderDto = (SelsaRo.U8.CRM.DO.Oppt.OpptHeaderData)data;
                        strBillNumber = opptHeaderDto == null ? null : opptHeaderDto.cOppCode;
                    }

                    if (voucherType.Equals("CS02"))
                    {
                        activeHeaderDto = (SelsaRo.U8.CRM.DO.Actives.ActiveHeaderData)data;
                        strBillNumber = activeHeaderDto == null ? null : activeHeaderDto.cActCode;
                    }
                }

                // Applies to both DTO-supplied and generated numbers.
                if (strBillNumber != null && maxNumLength < strBillNumber.Length)
                {
                    throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
                }
            }
            catch
            {
                // As in GetBillNumber, every failure becomes the same BizException.
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }

            // Also catches a null DTO code kept on the first auto-refetch attempt.
            if (strBillNumber == null || strBillNumber.Trim().Equals(""))
            {
                throw new BizException("GetVoucherCodeErr", "U8.CRM.BO.syscommonservice.00144");
            }
            return strBillNumber;
        }

              
    }

   
}
