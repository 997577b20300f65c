/*
 * A COM+ serviced component that runs each call in a required transaction and exposes Audit and
 * UnAudit. Each method logs its inputs, hands keySet and auditAction to a new AuditPlugin's
 * DoAudition or UndoAudition, and returns that bool, or false if anything throws. A static
 * constructor hooks AssemblyResolve so that dependencies not found under the base directory are
 * looked up beneath an install path read from the registry. Logger appends timestamped lines to a
 * log file under that same install path, opening and closing the file on every call.
 */
using System;
using System.Text;
using System.Reflection;
using UFIDA.U8.Audit.Interface;
using SelsaRo.U8.IM.WorkFlowPlugins;

namespace SelsaRo.U8.IM.WorkFlow.Services
{
    /// <summary>
    /// With AutoComplete, a normal return votes commit and a thrown exception votes abort; both
    /// methods catch everything and return false, so the runtime always sees a normal return.
    /// </summary>
    [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    public class AuditService : System.EnterpriseServices.ServicedComponent
    {
        static AuditService()
        {
            //EA 事务会将应用程序目录设为 系统32目录， 会带来 某个程序集无法加载问题，自行处理解决
            // The static constructor runs once, before the first instance is made, so the handler
            // is added to the AppDomain once.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
        }
        /// <summary>
        /// 解决COM操作DLL时发生概率性丢失部分依赖程序集的问题
        /// </summary>
        /// <remarks>
        /// EA 自带执行线程， 该线程自行改变AppDomain.CurrentDomain.BaseDirectory值 为 C:\WINDOWS\system32\
        /// 动态加载赖程序集时会先从这个目录开始， 如果没有找到， AppDomain 会派发一个事件下来
        /// 为避免发生部分依赖性程序集丢失, 通过本方法补全依赖程序集
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static Assembly OnAssemblyResolve(Object sender, ResolveEventArgs args)
        {
            string assemblyName = args.Name;

            string[] nameTokens = assemblyName.Split(',');
            string name = nameTokens[0] + ".dll";


            string path = string.Empty;
            
            Microsoft.Win32.RegistryKey local = Microsoft.Win32.Registry.LocalMachine;
            string keyPath = "Software\\SelsaRo\\WF\\V8.700\\Install\\CurrentInstPath";
            // This registry read sits outside the try, so a missing key or value makes the handler
            // itself throw.
            Microsoft.Win32.RegistryKey key = local.OpenSubKey(keyPath);
            //不带反斜杠
            string installPath = (string)key.GetValue("");

            // Candidates are tried in this order and the first file that exists wins, e.g.
            // C:\X\AppServer\Bin\Framework\Foo.Bar.dll, then the JKGL folder, then CKGL.
            string[] subParts = new string[]{"\\AppServer\\Bin\\Framework\\","\\AppServer\\Bin\\JKGL\\","\\AppServer\\Bin\\CKGL\\"};

            Assembly loadAssembly = null;
            try
            {
                for (int i = 0; i <= subParts.GetUpperBound(0); i++)
                {
                    path = installPath + subParts[i] + name;
                    if (System.IO.File.Exists(path))
                    {
                        loadAssembly = Assembly.LoadFrom(path);
                        string msg = string.Format("Succeed Load Assembly:{0} Succeed!",path);
                        System.Console.WriteLine(msg);
                        return loadAssembly;
                    }
                }
                // Returning null tells the runtime this handler could not resolve the name, so the
                // original load failure stands.
                return null;
            }
            catch (Exception ex)
            {
                // path holds the candidate whose LoadFrom threw, and loadAssembly is still null,
                // so null is returned.
                string msg = string.Format("Load Assembly:{0} Failed!\nEX:{1}",path,ex.Message);
                System.Console.WriteLine(msg);
            }
            return loadAssembly;
        }
        [System.EnterpriseServices.AutoComplete]
        public bool Audit(object calledContext, 
                        string auditAction, string keySet)
        {
            try
            {
                // Prints "is not NULL" for a non-null action and "is  NULL" for null.
                Logger.Log("auditAction is " + (auditAction == null ? "" : "not") + " NULL" );
                Logger.Log(
                    string.Format(
                        @"string auditAction:{0}, string keySet:{1}"
                        , auditAction, keySet));

                // These lines record which copy of the assembly was loaded and the current base
                // directory, the details the resolve handler depends on.
                Logger.Log("this.GetType().FullName"+ this.GetType().FullName);
                Logger.Log("this.GetType().Assembly.CodeBase" + this.GetType().Assembly.CodeBase);
                Logger.Log("this.GetType().Assembly.FullName" + this.GetType().Assembly.FullName);
                Logger.Log("AppDomain.CurrentDomain.BaseDirectory" + System.AppDomain.CurrentDomain.BaseDirectory);
                Logger.Log("AppDomain.CurrentDomain.FriendlyName" + System.AppDomain.CurrentDomain.FriendlyName);

                string strWarningMAESS = string.Empty;
                string strErrorMAESS = string.Empty;
                //NOTE: 没有被 ServicedComponent 管理, 自行处理异常
                IAuditPlugin plugin = new AuditPlugin();
                // keySet is passed by ref and may be changed by the plugin; the warning and error
                // text it returns is discarded.
                return plugin.DoAudition(
                        ref keySet, auditAction
                        , ref strWarningMAESS, calledContext
                        , ref strErrorMAESS);
            }
            catch (Exception ex)
            {
                Logger.Log(ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
        }


        [System.EnterpriseServices.AutoComplete]
        public bool UnAudit(object calledContext, string auditAction,
                        string keySet)
        {
            try
            {
                Logger.Log("auditAction is " + (auditAction == null ? "" : "not") + " NULL");
                Logger.Log(
                    string.Format(
                        @"string auditAction:{0}, string keySet:{1}"
                        , auditAction, keySet));

                string strWarningMAESS = string.Empty;
                string strErrorMAESS = string.Empty;

                //NOTE: 没有被 ServicedComponent 管理, 自行处理异常
                IAuditPlugin plugin = new AuditPlugin();
                // Mirrors Audit: same logging, same discarded warning and error text, with
                // UndoAudition in place of DoAudition.
                return plugin.UndoAudition(
                        ref keySet, auditAction
                        , ref strWarningMAESS, calledContext
                        , ref strErrorMAESS);
            }
            catch (Exception ex)
            {
                Logger.Log("UnAudit" + ex.Message + "\r\n" + ex.StackTrace);
                return false;
            }
            
        }
    }

    class Logger
    {
        public static void Log(string msg)
        {
            // Opens in append mode with the system ANSI code page and a 256-char buffer; disposing
            // after each line flushes it to disk at once.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(GetU8IMLogFile(), true, Encoding.Default, 256);
            using (sw)
            {
                sw.WriteLine(DateTime.Now+"---" + msg);
            }

        }

        static string GetU8InstallPath()
        {
            // Registry key names are case-insensitive, so this reaches the same key as the resolve
            // handler despite the different casing.
            return Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Selsaro\\WF\\V8.700\\Install\\CurrentInstPath").GetValue("").ToString();
        }

        static string GetU8IMLogFile()
        {
            // For install path C:\X this gives C:\X\Logs\SCMIMWorkFlow.log; the Logs folder must
            // already exist or the writer throws.
            return GetU8InstallPath() + "\\" + @"Logs\SCMIMWorkFlow.log";
        }
    }
    
}
