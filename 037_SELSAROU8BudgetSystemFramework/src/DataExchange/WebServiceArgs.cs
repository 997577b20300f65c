/*
 * Serializable holder for the settings of one network connection (host, domain, user, password,
 * proxy, port and a station directory); it only stores values and opens nothing. ReceiveAttribute,
 * declared alongside it, is a marker with no data that may be placed only on methods.
 */
using System;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// WebService参数类
    /// </summary>
    [Serializable]
    public class WebServiceArgs
    {
        private string host;
        private string sDomain;
        private string sPassword;
        private string sUser;
        private string stationDirectory;
        private string sProxy;
        /// <summary>
        /// An int with no initializer, so Port is 0 until it is set; nothing here checks its range.
        /// </summary>
        private int iPort;

        /// <summary>
        /// Sets only the host and the station directory; Domain, User, Password and Proxy stay null
        /// until assigned.
        /// </summary>
        public WebServiceArgs(string Host, string stationDirectory)
        {
            host = Host;
            this.stationDirectory = stationDirectory;
        }

        /// <summary>
        /// Leaves Host null along with the other connection fields; only StationDirectory is set.
        /// </summary>
        public WebServiceArgs(string stationDirectory)
        {
            this.stationDirectory = stationDirectory;
        }

        /// <summary>
        /// 服务器IP地址
        /// </summary>
        public string Host
        {
            get
            {
                return host;
            }
            set
            {
                host = value;
            }
        }

        /// <summary>
        /// NET连接中的域值
        /// </summary>
        public string Domain
        {
            get
            {
                return sDomain;
            }
            set
            {
                sDomain = value;
            }
        }

        /// <summary>
        /// NET连接中的密码
        /// </summary>
        public string Password
        {
            get
            {
                return sPassword;
            }
            set
            {
                sPassword = value;
            }
        }

        /// <summary>
        /// NET连接中的用户
        /// </summary>
        public string User
        {
            get
            {
                return sUser;
            }
            set
            {
                sUser = value;
            }
        }

        /// <summary>
        /// NET连接中的Proxy
        /// </summary>
        public string Proxy
        {
            get
            {
                return sProxy;
            }
            set
            {
                sProxy = value;
            }
        }

        /// <summary>
        /// NET连接中的端口号
        /// </summary>
        public int Port
        {
            get
            {
                return iPort;
            }
            set
            {
                iPort = value;
            }
        }

        /// <summary>
        /// 操作的站点目录
        /// </summary>
        public string StationDirectory
        {
            get
            {
                return stationDirectory;
            }
            set
            {
                stationDirectory = value;
            }
        }
    }

    /// <summary>
    /// 数据接收标记
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class ReceiveAttribute : Attribute
    {
        /// <summary>
        /// Takes no arguments and stores nothing, so code that finds this attribute can only test
        /// whether a method carries it.
        /// </summary>
        public ReceiveAttribute()
        {
        }
    }
}
