/*
 * Sets up the CRM UI process. The static constructor registers an AppDomain-wide assembly
 * resolver. Start copies the task's product context into LoginProductContext. The resolver first
 * returns an already-loaded assembly with the same full name. Otherwise it loads a DLL from an
 * install directory read from the local-machine registry, choosing the CRM or framework subfolder
 * from the requested name.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using Microsoft.Win32;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.PlatformAdapter;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Flow
{
	public class StartFlow : IFlow
	{
        private static ILog log;
        /// <summary>
        /// Runs once, before the first instance or static use, so the resolver is hooked before any
        /// later assembly lookup fails.
        /// </summary>
        static StartFlow()
        {
            log=LogManager.GetLogger(typeof(StartFlow));
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
        }

		public StartFlow()
		{}

		public TaskResult Start(SelsaRo.U8.Framework.UIProcess.Task task)
		{
            // The task must be a NamedValue with a ProductContext under "ProductContext", or the
            // casts throw. The value is stored in LoginAdapter, where SetContext reads it later.
            LoginProductContext.ProductContext = (ProductContext)((NamedValue)task)["ProductContext"];
            return null;
        }


        private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // String.Equals is ordinal and case-sensitive, so only an exact full-name match is
            // reused without touching the registry or disk.
            foreach (System.Reflection.Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            { 
                if (args.Name.Equals(asm.FullName))
                    return asm;
            }

            string filename = GetInstallPath();
            // Only the simple name before the first comma is kept, so version, culture and key are
            // ignored when building the file name; "SelsaRo.U8.CRM.Common, Version=..." becomes
            // "SelsaRo.U8.CRM.Common.dll".
            string filenameonly = args.Name.Split(',')[0] + ".dll";
            // This is a case-insensitive substring test. Any name containing "selsaro.u8.crm."
            // goes to <install>\CRM\ and everything else to <install>\framework\; for example,
            // "Foo.Bar, Version=..." becomes <install>\framework\Foo.Bar.dll.
            if (args.Name.ToLower().Contains("selsaro.u8.CRM.".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Common".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Framework.Entity".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Framework.Persistence".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.PlatformAdapter".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Reports".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Reports.VBUI".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.BF".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.UIP.DataView".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.UIPWork".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Word".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Excel".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.Office".ToLower()) ||
                args.Name.ToLower().Contains("SelsaRo.U8.CRM.ViewDO".ToLower()))
                filename += "\\CRM\\" + filenameonly;
            else
                filename += "\\framework\\" + filenameonly;
            return System.Reflection.Assembly.LoadFrom(filename);
        } 
        /// <summary>
        /// 获取安装路径
        /// </summary>
        /// <returns></returns>
        private static string GetInstallPath()
        {
            // Reads the key's default (unnamed) value. A missing key and a missing value raise the
            // same ApplicationException, which then escapes the resolver.
            RegistryKey U8rootkey = Registry.LocalMachine.OpenSubKey("Software\\selsaro\\wf\\v8.700\\install\\CurrentInstPath");
            if (U8rootkey == null) throw new ApplicationException("U8 do not install.");
            object temppath = U8rootkey.GetValue("");
            if (temppath == null) throw new ApplicationException("U8 do not install.");
            return temppath.ToString();
        }


        public void End()
        {
        }
    }
}
