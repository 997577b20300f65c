/*
 * Holds a fixed list of checks and works through them in stages. GetTodoList filters the checks by
 * installed category and copies this object's host names and password into marked check properties
 * by reflection. CheckAll runs the filtered checks and raises an event after each one, and
 * GetReportText formats their results. CheckAll and GetReportText use only the list built by
 * GetTodoList, so the expected order is: SetInstalledCateCategory, then GetTodoList, then
 * CheckAll, then GetReportText.
 */
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for SystemCheck.
	/// </summary>
	public class SystemChecks
	{
        /// <summary>
        /// Until SetInstalledCateCategory is called, this holds the enum's default (zero) value.
        /// </summary>
        Category installedCategory;
        List<ICheck> checkList = new List<ICheck>();
        /// <summary>
        /// Rebuilt by GetTodoList, which returns this same list instance, so a caller's reference
        /// changes on the next call.
        /// </summary>
        List<ICheck> todoList = new List<ICheck>();
        private string hostName="";
        public string HostName
        {
            get
            {
                return hostName;
            }
            set
            {
                hostName = value;
            }
        }
        /// <summary>
        /// These values reach checks only when GetTodoList copies them. Setting them afterwards
        /// does not update checks already filled, until GetTodoList is called again.
        /// </summary>
        private string appSrvHostName = string.Empty;
        public string AppSrvHostName
        {
            get
            {
                return appSrvHostName;
            }
            set
            {
                appSrvHostName = value;
            }
        }
        private string databseSrvHostName = string.Empty;
        public string DataBaseSrvHostName
        {
            get
            {
                return databseSrvHostName;
            }
            set
            {
                databseSrvHostName = value;
            }
        }
        private string databaseSrvPassword = string.Empty;
        public string DataBaseSrvPassword
        {
            get
            {
                return databaseSrvPassword;
            }
            set
            {
                databaseSrvPassword = value;
            }
        }
        private string authHostName = string.Empty;
        public string AuthHostname
        {
            get
            {
                return authHostName;
            }
            set
            {
                authHostName = value;
            }
        }
        private string pop3HostName = string.Empty;
        public string Pop3Hostname
        {
            get
            {
                return pop3HostName;
            }
            set
            {
                pop3HostName = value;
            }
        }
        private string smtpHostName = string.Empty;
        public string SMTPHostname
        {
            get
            {
                return smtpHostName;
            }
            set
            {
                smtpHostName = value;
            }
        }
        private string fsHostName = string.Empty;
        public string FSHostname
        {
            get
            {
                return fsHostName;
            }
            set
            {
                fsHostName = value;
            }
        }
        
        public SystemChecks()
        {
            checkList.Add(new IISPortCheck(ResourceAccess.GetString("IIS端口")));
            checkList.Add(new RemotingCheck(ResourceAccess.GetString("应用服务器")));
            checkList.Add(new DatabaseCheck(ResourceAccess.GetString("数据库服务器")));
            checkList.Add(new ReportServiceCheck(ResourceAccess.GetString("报表服务"), 9023));
            checkList.Add(new AuthServerCheck(ResourceAccess.GetString("加密服务")));
            checkList.Add(new FileServerCheck(ResourceAccess.GetString("文件服务")));
            checkList.Add(new Pop3Check(ResourceAccess.GetString("邮件POP3服务")));
            checkList.Add(new SMTPCheck(ResourceAccess.GetString("邮件SMTP服务")));
            checkList.Add(new ADSICheck(ResourceAccess.GetString("虚拟目录权限")));
            checkList.Add(new AclCheck(ResourceAccess.GetString("本地目录权限")));
            checkList.Add(new DNSCheck(ResourceAccess.GetString("DNS解析")));
            checkList.Add(new FilesRegistCheck(ResourceAccess.GetString("组件注册")));
        }
        public void SetInstalledCateCategory(Category category)
        {
            this.installedCategory= category;
        }

        /// <summary>
        /// Clears and refills the list on each call, and fills each selected check again every
        /// time.
        /// </summary>
        public List<ICheck> GetTodoList()
        {
            todoList.Clear();
            foreach (ICheck check in checkList)
            {
                if (check.IsToBeDone(installedCategory))
                {
                    //添加到列表
                    todoList.Add(check);
                    //注入共有变量 如果变量名相同，且包含自定义属性，将属性赋值给从属check
                    UnsingSameNamePorperytAssignParamsWithCustomAttribute(check);
                }
            }
            return todoList;
        }

        /// <summary>
        /// For each public instance property of the check marked with CheckPropertyAttribute, this
        /// reads the public property of the same name on SystemChecks. The names must match
        /// exactly, case included, so AuthHostname matches only AuthHostname. Null values are
        /// skipped, but empty strings are copied. A failing setter, or one that is not public,
        /// throws inside the try and is only logged.
        /// </summary>
        private void UnsingSameNamePorperytAssignParamsWithCustomAttribute(ICheck check)
        {
            foreach (PropertyInfo propInfo in check.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                //判断是否存在自定义属性
                if (Attribute.GetCustomAttribute(propInfo, typeof(CheckPropertyAttribute)) != null)
                {
                    PropertyInfo thisPropInfo = this.GetType().GetProperty(propInfo.Name);
                    if (thisPropInfo != null)
                    {
                        object value = thisPropInfo.GetGetMethod().Invoke(this, null);
                        if (value != null)
                        {
                            try
                            {
                                propInfo.GetSetMethod().Invoke(check, new object[] { value });
                            }
                            catch (Exception e)
                            {
                                log.Error(e.Message);
                            }

                        }

                    }
                }
            }
        }

        /// <summary>
        /// Each line pads the title to 15 display columns, adds the result, and pads the line to 60
        /// columns. The explanation is added only for checks that do not conform. Example: the
        /// title "IIS端口" measures 3 + 2×2 = 7, so 8 spaces follow it.
        /// </summary>
        public string GetReportText()
        {
            string report = String.Empty;
            foreach (ICheck check in todoList)
            {
                string useString=check.Title+GetSpace(15-GetLen(check.Title));
                useString+=ResourceAccess.GetString("检测结果:  ") + check.ResultString;
                useString += GetSpace(60 - GetLen(useString));
                if (!check.IsConform)
                {
                    useString+= ResourceAccess.GetString("说明:  ") + check.TodoString;
                }
                report += useString+System.Environment.NewLine;
            }
            return report;
        }
        /// <summary>
        /// Counts characters below 255 as one column and all others as two, to estimate the width
        /// of CJK text in fixed-width output.
        /// </summary>
        private  int GetLen(string str)
        {
            int n = 0;
            foreach (char c in str)
            {
                if (c < 255)
                    n++;
                else
                    n += 2;
            }
            return n;
        }
        private string GetSpace(int number)
        {
            // Negative widths become zero, so an over-long title or result gets no padding and is
            // not cut short.
            if (number < 0) number = 0;
            return new string(' ', number);
        }

        /// <summary>
        /// Raised after every check, whether it succeeded or threw, with that check as the sender.
        /// </summary>
        public event CheckCompleteEventDeleagte CheckCompleteEvent;

        public void CheckAll()
        {
            foreach (ICheck check in todoList)
            {
                // Exceptions are logged and swallowed, so one failing check does not stop the
                // rest; the failed check keeps whatever state it reached.
                try
                {
                    check.Check();
                }
                catch (Exception e)
                {
                    log.Error(e.Message);
                    log.Debug(e.StackTrace);
                }
                // Raised on the thread that called CheckAll, before the next check starts.
                if (CheckCompleteEvent != null)
                {
                    CheckCompleteEvent(check, EventArgs.Empty);
                }
            }
        }
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(SystemChecks));
    }
}
