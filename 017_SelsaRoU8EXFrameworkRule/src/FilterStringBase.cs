/*
 * Base class that builds a SQL WHERE fragment by combining three parts in a fixed order: the
 * caller's filter, a data-permission condition from DataAuthManager, and a document-state
 * condition from GetBizOperationString. Subclasses supply the object ID and state conditions, and
 * some override the joining steps. All of them depend on OperationType, which must be set before
 * building. The operation-type overloads set it and then delegate. Each part is parenthesised
 * before it is joined with " and ", so the result can be dropped into a larger query.
 */
using System;
using System.Collections;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Auth;


namespace SelsaRo.U8.EX.Framework.Rule
{
    public abstract class FilterStringBase
    {
        /// <summary>
        /// Starts out null. The login property creates it on first read from the stored called
        /// context unless a caller has assigned one.
        /// </summary>
        private LoginService _login;
        /// <summary>
        /// The only thing taken from the login passed to the constructor. The login property
        /// rebuilds a LoginService from it.
        /// </summary>
        private  SelsaRo.U8.Framework.LoginContext.CalledContext _calledcontext;
        private UFBizOperationTypeEnum _operationType;
        /// <summary>
        /// Lazily filled by authTypeHt. It is protected so subclasses can replace the table
        /// contents.
        /// </summary>
        protected Hashtable _authTypeHt;

        /// <summary>
        /// 抽象方法，《业务单据业务逻辑类》中，创建数据权限过滤字符串类型
        /// </summary>
        /// <returns></returns>
        public abstract object CreateFS();

        /// <summary>
        /// 获取单据的ID
        /// </summary>
        /// <returns></returns>
        public abstract string GetObjectID();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="login"></param>
        public FilterStringBase(LoginService login)
        {
            // Only the context is kept. The login property creates a separate LoginService from it
            // when first read.
            this._calledcontext = login.Context;
        }

        /// <summary>
        /// 属性《登录服务》
        /// </summary>
        public LoginService login
        {
            get
            {
                // First read creates a LoginService from the saved context and caches it for later
                // reads.
                if(_login == null)
                {
                    _login = new LoginService(this._calledcontext);
                }
                return _login;
            }
            set
            {
                // Assigning a different instance replaces the cached one, and later permission
                // lookups use it.
                if (_login != value)
                {
                    _login = value;
                }
            }
        }

        /// <summary>
        /// 属性《业务操作类型》
        /// </summary>
        public UFBizOperationTypeEnum OperationType
        {
            get
            {
                return _operationType;
            }
            set
            {
                _operationType = value;
            }
        }

        /// <summary>
        /// 生成过滤条件字符串
        /// </summary>
        /// <returns></returns>
        public virtual string MakeFilterString()
        {
            // This overload adds only the permission condition, with no caller filter and no state
            // condition. It returns "" when there is no permission condition.
            string authString = string.Empty;
            authString = AddAuthString(authString);
            if (authString.Trim().Length != 0)
            {
                authString = "(" + authString + ")";
            }
            return authString;
        }

        /// <summary>
        /// 生成带数据权限过滤条件字符串
        /// </summary>
        /// <param name="operationType">业务类型</param>
        /// <param name="filterString">过滤条件</param>
        /// <returns></returns>
        public virtual string MakeFilterString(UFBizOperationTypeEnum operationType, string filterString)
        {
            // OperationType must be set first, because both GetAuthString and
            // GetBizOperationString read it.
            OperationType = operationType;
            return MakeFilterString(filterString);
        }

        /// <summary>
        /// 带单据状态，业务权限，数据权限查询语句。
        /// </summary>
        /// <param name="filterString">查询条件查询语句</param>
        /// <returns></returns>
        public virtual string MakeHeaderFilterString(UFBizOperationTypeEnum operationType, string filterString)
        {
            OperationType = operationType;
            return MakeHeaderFilterString(filterString);
        }

        /// <summary>
        /// 生成带数据权限过滤条件字符串
        /// </summary>
        /// <param name="filterString"></param>
        /// <returns></returns>
        public virtual string MakeFilterString(string filterString)
        {
            // For example, with filter "a=1", permission "(x)" and state "(y)", this builds
            // "(a=1)", then "(a=1) and (x)", then "(a=1) and (x) and (y)", and finally returns
            // "((a=1) and (x) and (y))".
            if (filterString != string.Empty)
            {
                filterString = "(" + filterString + ")";
            }
            string strResult = filterString;
            
            //数据权限
            strResult = AddAuthString(strResult);
            
            //业务控制类型---单据状态
            strResult = AddBizOperationString(strResult, false);

            // An empty result stays empty, with no "()" pair, so callers can test for "" to find
            // that there is no filter.
            if (strResult.Trim().Length != 0)
            {
                strResult = "(" + strResult + ")";
            }
            return strResult;
        }

        /// <summary>
        /// 生成表头过滤条件字符串
        /// 业务控制类型，数据权限
        /// </summary>
        /// <param name="filterString"></param>
        /// <returns></returns>
        public virtual string MakeHeaderFilterString(string filterString)
        {
            // As in MakeFilterString, the caller's filter is parenthesised so that an "or" inside
            // it cannot swallow the permission and state conditions joined after it with "and".
            if (!string.IsNullOrEmpty(filterString) && filterString.Trim().Length != 0)
            {
                filterString = "(" + filterString + ")";
            }
            string strResult = filterString;
            //数据权限
            strResult = AddAuthString(strResult);
            //业务控制类型---单据状态
            strResult = AddBizOperationString(strResult, true);
            
            // Same assembly as MakeFilterString(string), but the state condition is built with
            // bHeader true, which changes the result only in subclasses that look at the flag.
            if (strResult.Trim().Length != 0)
            {
                strResult = "(" + strResult + ")";
            }
            return strResult;
        }

        /// <summary>
        /// 数据权限过滤条件字符串
        /// </summary>
        /// <param name="filterString"></param>
        /// <returns></returns>
        public virtual string AddAuthString(string filterString)
        {
            string strResult = string.Empty;
            // GetAuthString already returns its condition in parentheses. A whitespace-only result
            // is treated as empty below, so no dangling " and " is produced.
            string authString = GetAuthString();
            if (authString.Trim().Length == 0)
            {
                authString = string.Empty;
            }
            // When there is a permission condition, it is joined after the filter with " and ", or
            // used alone when the filter is empty. Without one, the filter is returned as it was
            // given.
            if (string.Empty != authString)
            {
                if (authTypeHt.Contains(this.OperationType))
                {
                    if (filterString != string.Empty)
                    {
                        strResult = filterString + " and " + authString;
                    }
                    else
                    {
                        strResult = authString;
                    }
                }
                else if (filterString != string.Empty)
                {
                    strResult = filterString + " and " + authString;
                }
                else
                {
                    strResult = authString;
                }
            }
            else
            {
                strResult = filterString;
            }


            return strResult;
        }
        
        /// <summary>
        /// 业务控制类型---单据状态
        /// </summary>
        /// <param name="filterString"></param>
        /// <returns></returns>
        public string AddBizOperationString(string filterString, bool bHeader)
        {
            string strResult = filterString;
            // GetBizOperationString is virtual, so each subclass decides the state condition for
            // the current OperationType and header flag.
            string sBizOptionString = this.GetBizOperationString(bHeader);
            if (sBizOptionString.Trim().Length == 0)
            {
                sBizOptionString = string.Empty;
            }
            // When the filter is empty the state condition becomes the whole result, even if it is
            // empty itself. A non-empty filter only gets " and " plus the condition when the
            // condition exists.
            if ( filterString != string.Empty)
            {
                if (string.Empty != sBizOptionString)
                {
                    strResult = filterString + " and " + sBizOptionString;
                }
            }
            else
            {
                strResult = sBizOptionString;
            }
            return strResult;
        }

        /// <summary>
        ///获取业务控制类型---单据状态 
        /// </summary>
        /// <returns></returns>
        public virtual string GetBizOperationString(bool bHeader)
        {
            return string.Empty;
        }

        /// <summary>
        /// 获取数据权限字符串
        /// </summary>
        /// <returns></returns>
        public virtual string GetAuthString()
        {
            String srtResult;
            // InitialState is not sent to the permission lookup. The lookup is made as ChangeAudit
            // with dynamic type, whatever the table below says for InitialState.
            if( this.OperationType == UFBizOperationTypeEnum.ubot_Operation_InitialState)
            {
                srtResult = DataAuthManager.GetAuthString(login, GetObjectID(), UFBizOperationTypeEnum.ChangeAudit, AuthStringType.ausType_Dynamic);
            }
            else
            {
                srtResult= DataAuthManager.GetAuthString(login, GetObjectID(), this.OperationType, this.getAuthType(this.OperationType));
            }
            // Whitespace-only results become empty, and any other result is wrapped so it can be
            // joined safely.
            if (srtResult.Trim().Length == 0)
            {
                srtResult = string.Empty;
            }
            if (srtResult != string.Empty)
            {
                srtResult = "(" + srtResult + ")";
            }
            
            return srtResult;
        }

        /// <param name="operationType"></param>
        /// <returns></returns>
        protected virtual AuthStringType getAuthType(UFBizOperationTypeEnum operationType)
        {
            // Operations listed in authTypeHt ask for static permission strings and all others for
            // dynamic ones.
            if (authTypeHt.Contains(operationType))
            {
                return AuthStringType.ausType_Static;
            }
            else
            {
                return AuthStringType.ausType_Dynamic;
            }
        }

        /// <summary>
        /// 属性《业务操作类型与数据权限获取类型对照表》
        /// </summary>
        protected virtual Hashtable authTypeHt
        {
            get
            {
                // The table is built once on first read. Only its keys are tested with Contains,
                // and the values just repeat the keys.
                if (this._authTypeHt == null)
                {
                    // Nine operation types are listed. Hashtable.Add throws on a duplicate key, so
                    // adding an operation that is already in the list fails on first read.
                    this._authTypeHt = new Hashtable();
                    this._authTypeHt.Add(UFBizOperationTypeEnum.ubot_Operation_Conspire, UFBizOperationTypeEnum.ubot_Operation_Conspire);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.Modify, UFBizOperationTypeEnum.Modify);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.UnLock, UFBizOperationTypeEnum.UnLock);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.Audit, UFBizOperationTypeEnum.Audit);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.UnAudit, UFBizOperationTypeEnum.UnAudit);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.ChangeAudit, UFBizOperationTypeEnum.ChangeAudit);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.ChangeUnAudit, UFBizOperationTypeEnum.ChangeUnAudit);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.ChangeDelete, UFBizOperationTypeEnum.ChangeDelete);
                    this._authTypeHt.Add(UFBizOperationTypeEnum.ubot_Operation_InitialState, UFBizOperationTypeEnum.ubot_Operation_InitialState);
                }
                return this._authTypeHt;
            }

        }

    }
}
