using System;
using static SELSARO.SYDAFEN.SystemFramework.Application;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Common.Enum
{
    #region 登录信息结构管理

    /// <summary>
    /// 登录信息结构管理
    /// </summary>
    public class LogonInfoStruct
    {
        /// <summary>
        /// The class holds no state and only scopes LogonMode and LogonInfo. LogonMode values are
        /// fixed integers from 0 to 6, each one less than the number in its summary, so reordering
        /// members does not change stored codes. LogonInfo is a struct, so assignment copies every
        /// field, and edits to a copy do not reach the original.
        /// </summary>
        public LogonInfoStruct()
        {
        }
        /// <summary>
        /// 登录方式
        /// </summary>
        public enum LogonMode
        {
            /// <summary>
            /// 1）用户不存在
            /// </summary>
            UserIsNotExist = 0,
            /// <summary>
            /// 2）成功
            /// </summary>
            Success = 1,
            /// <summary>
            /// 3）公司封存
            /// </summary>
            FirmIsCheckOut = 2,
            /// <summary>
            /// 4）用户被封存
            /// </summary>
            UserIsCheckOut = 3,
            /// <summary>
            /// 5）口令错误
            /// </summary>
            PwdIsWrong = 4,
            /// <summary>
            /// 6）用户没有注册，但口令正确。
            /// </summary>
            IsRegUser = 5,
            /// <summary>
            /// 7）没有注册，口令错误。
            /// </summary>
            RegPwdIsWrong = 6,
        }
        /// <summary>
        /// 登录信息
        /// </summary>
        public struct LogonInfo
        {
            /// <summary>
            /// 登录方式
            /// </summary>
            public LogonMode LogonStatus;
            /// <summary>
            /// 用户编码
            /// </summary>
            public string UserCode;
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName;
            /// <summary>
            /// 公司
            /// </summary>
            public string FirmID;
            /// <summary>
            /// 公司编码
            /// </summary>
            public string FirmCode;
            /// <summary>
            /// 公司名称
            /// </summary>
            public string FirmName;
            /// <summary>
            /// 登录时间
            /// </summary>
            public string LogonDate;
        }
    }

    #endregion
}
