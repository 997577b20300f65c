/*
 * Tells whether the processor is 64-bit and repairs a 32-bit product layout on 64-bit Windows.
 * Repair runs four steps in a fixed order. It copies the SelsaRo registry tree from the
 * Wow6432Node branch to the native branch, and copies named folders and files from SysWoW64 to
 * System32. It then runs IIS and ASP.NET tools that exist on disk, and grants NETWORK SERVICE
 * rights on the ASP.NET temporary folder. No step catches exceptions, so a failure in one step
 * skips the steps after it. IsProcessor64 is static and separate from Repair.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;


namespace UFida.U8.PUB.DetectorTool
{
    public class RepairProcessor
    {
        /// <summary>
        /// These are the Windows PROCESSOR_ARCHITECTURE codes. The ushort base makes the value fill
        /// exactly the first 16-bit field of the native structure.
        /// </summary>
        public enum Architecture : ushort
        {
            PROCESSOR_ARCHITECTURE_INTEL = 0,
            PROCESSOR_ARCHITECTURE_IA64 = 6,
            PROCESSOR_ARCHITECTURE_AMD64 = 9,
            PROCESSOR_ARCHITECTURE_UNKNOWN = 0xFFFF,
        }

        /// <summary>
        /// Field order and sizes must match the native SYSTEM_INFO, because GetNativeSystemInfo
        /// fills it by position. Its first 32 bits are split by InternalSYSTEM_INFO into the
        /// architecture and a reserved word.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SYSTEM_INFO
        {
            public InternalSYSTEM_INFO ProcessorInformation;
            public int dwPageSize;
            public IntPtr lpMinimumApplicationAddress;
            public IntPtr lpMaximumApplicationAddress;
            public IntPtr dwActiveProcessorMask;
            public int dwNumberOfProcessors;
            public int dwProcessorType;
            public int dwAllocationGranularity;
            public int dwProcessorLevel;
            public int dwProcessorRevision;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct InternalSYSTEM_INFO
        {
            public Architecture wProcessorArchitecture;
            public short wReserved;
        }
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal static extern void GetNativeSystemInfo(out SYSTEM_INFO systemInfo);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        public static extern IntPtr LoadLibrary(string lpFileName);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        public static extern int FreeLibrary(IntPtr hModule);
        [System.Runtime.InteropServices.DllImport("Kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

        public static bool IsProcessor64()
        {
            bool isOk = false;
            // The export is looked up before GetNativeSystemInfo is called, so the P/Invoke is
            // made only where kernel32 provides the function. Only whether the address is zero is
            // used, so the handle can be freed at once.
            IntPtr hand = LoadLibrary("kernel32.dll");
            IntPtr addr = GetProcAddress(hand, "GetNativeSystemInfo");
            FreeLibrary(hand);
            if (addr == IntPtr.Zero)
            {
                isOk = false;
            }
            else
            {
                SYSTEM_INFO sysinfo;
                GetNativeSystemInfo(out sysinfo);
                // AMD64 (9) and IA64 (6) give true. Intel (0), unknown (0xFFFF) and any other
                // value give false.
                switch (sysinfo.ProcessorInformation.wProcessorArchitecture)
                {
                    case Architecture.PROCESSOR_ARCHITECTURE_INTEL:
                        isOk = false;
                        break;
                    case Architecture.PROCESSOR_ARCHITECTURE_IA64:
                        isOk = true;
                        break;
                    case Architecture.PROCESSOR_ARCHITECTURE_AMD64:
                        isOk = true;
                        break;
                    case Architecture.PROCESSOR_ARCHITECTURE_UNKNOWN:
                        isOk = false;
                        break;
                    default:
                        isOk = false;
                        break;
                }
            }
            return isOk;
        }
        /// <summary>
        /// The order is fixed: registry, files, IIS, then ACL. An exception in any step stops the
        /// rest.
        /// </summary>
        public void Repair()
        {
            RepairRegistry();
            RepairSystemDirectory();
            RunIISOn32bit();
            EnableDirectoryACL();
        }

        private void  RepairRegistry()
        {
            RegistryKey LocalMachine = Registry.LocalMachine;
            string FromKeyPath = "Software\\Wow6432Node\\SelsaRo";
            string ToKeyPath = "Software\\SelsaRo";
            // Nothing is copied when the Wow6432Node branch is missing, since CopyRegistryKey reads FromKey directly.
            RegistryKey FromKey = LocalMachine.OpenSubKey(FromKeyPath, false);
            if (FromKey == null)
                return;
            // CreateSubKey opens the target if it already exists. Copied values overwrite
            // same-named values there, and other values are kept.
            RegistryKey ToKey = LocalMachine.CreateSubKey(ToKeyPath);
            CopyRegistryKey(FromKey, ToKey);
        }

        private void RepairSystemDirectory()
        {
            // Every path is built from %windir%. If that variable were unset, Path.Combine would
            // get null and throw.
            string windir = System.Environment.GetEnvironmentVariable("windir");
            string FromDirectory=System.IO.Path.Combine(windir, "SysWoW64");
            string ToDirectory=System.IO.Path.Combine(windir, "System32");
            // CopyDirectory creates the target first, then lists the source, which throws if the
            // source folder is missing. CopyFile, by contrast, skips a missing source without
            // error.
            CopyDirectory(System.IO.Path.Combine(FromDirectory,"UFComsql"), System.IO.Path.Combine(ToDirectory,"UFComsql"));
            CopyDirectory(System.IO.Path.Combine(FromDirectory,"U8MultiLangFramework"), System.IO.Path.Combine(ToDirectory,"U8MultiLangFramework"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"SQLSchema.xsd"), System.IO.Path.Combine(ToDirectory,"SQLSchema.xsd"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"UfAlertSvrMgr.exe"), System.IO.Path.Combine(ToDirectory,"UfAlertSvrMgr.exe"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"UfAuthSvrMgr.exe"), System.IO.Path.Combine(ToDirectory,"UfAuthSvrMgr.exe"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"selsaro.u8.resource.xml"), System.IO.Path.Combine(ToDirectory,"selsaro.u8.resource.xml"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"U8SMSConfig.exe"), System.IO.Path.Combine(ToDirectory,"U8SMSConfig.exe"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"Rar.exe"), System.IO.Path.Combine(ToDirectory,"Rar.exe"));
            CopyFile(System.IO.Path.Combine(FromDirectory,"U8FileServerExtendProc.dll"), System.IO.Path.Combine(ToDirectory,"U8FileServerExtendProc.dll"));
            CopyFile(System.IO.Path.Combine(FromDirectory, "DocumentUtility.exe"), System.IO.Path.Combine(ToDirectory, "DocumentUtility.exe"));
            CopyFile(System.IO.Path.Combine(FromDirectory, "DocUtil64.dll"), System.IO.Path.Combine(ToDirectory, "DocUtil64.dll"));
            CopyFile(System.IO.Path.Combine(FromDirectory, "docutil.snk"), System.IO.Path.Combine(ToDirectory, "docutil.snk"));
        }

        private  void RunIISOn32bit()
        {
            string systemdrive = System.Environment.GetEnvironmentVariable("systemdrive");
            string filePath = systemdrive + "\\Inetpub\\AdminScripts\\adsutil.vbs";
            // The command line becomes "<path> set W3SVC/AppPools/Enable32bitAppOnWin64 "true""
            // and runs through cscript. Each tool in this method runs only if its file exists.
            string args = filePath+ @" set W3SVC/AppPools/Enable32bitAppOnWin64 ""true""";
            if (System.IO.File.Exists(filePath))
            {
                RunCommand("cscript.exe", args, 60000);
            }

            string windir = System.Environment.GetEnvironmentVariable("windir");
            filePath = System.IO.Path.Combine(windir,@"Microsoft.NET\Framework\v2.0.50727\aspnet_regiis.exe");
            if (System.IO.File.Exists(filePath))
            {
                // Waits up to 600000 ms (10 minutes); the script calls wait 60000 ms (1 minute).
                RunCommand(filePath, @"-i -enable", 600000);
            }
            filePath = System.IO.Path.Combine(windir, @"system32\iisext.vbs");
            if (System.IO.File.Exists(filePath))
            {
                args = filePath + " /EnExt ASP";
                RunCommand("cscript.exe", args, 60000);
            }
        }

        private void EnableDirectoryACL()
        {
            string windir = System.Environment.GetEnvironmentVariable("windir");
            string dirName=System.IO.Path.Combine(windir,@"Microsoft.NET\Framework\v2.0.50727\Temporary ASP.NET Files");
            // Skipped when the folder does not exist; otherwise it waits up to 120000 ms (2
            // minutes).
            if (System.IO.Directory.Exists(dirName))
            {
                // /E edits the existing ACL instead of replacing it, /T recurses into subfolders,
                // and /G grants the NETWORK SERVICE account full control.
                RunCommand("cacls.exe", "\""+dirName+"\""+ @" /E /T /G ""NETWORK SERVICE"":F",120000);
            }
        }
        /// <summary>
        /// Copies every value of the key, then recurses depth-first into each subkey, creating
        /// matching subkeys under ToKey. SetValue infers each value's kind from the .NET type that
        /// GetValue returned.
        /// </summary>
        private void CopyRegistryKey( RegistryKey FromKey, RegistryKey ToKey )
        {
            string[] valuenames = FromKey.GetValueNames();
            int i = 0;
            for( i = 0; i < valuenames.Length; i++ )
            {
                string valuename = valuenames[i];
                ToKey.SetValue( valuename, FromKey.GetValue( valuename ) );
            }
            string[] subkeys = FromKey.GetSubKeyNames();
            for( i = 0; i < subkeys.Length; i++ )
            {
                string subkey = subkeys[i];
                RegistryKey fromsubkey = FromKey.OpenSubKey( subkey, false );
                RegistryKey tosubkey = ToKey.CreateSubKey( subkey );
                CopyRegistryKey( fromsubkey, tosubkey );
            }
        }
        /// <summary>
        /// Walks the source tree recursively. Subfolders recurse with the same name under the
        /// target, and every file goes through CopyFile.
        /// </summary>
        private void CopyDirectory(string FromDirectory, string ToDirectory)
        {
            if(!System.IO.Directory.Exists(ToDirectory))
                System.IO.Directory.CreateDirectory(ToDirectory);
            string[] entries =System.IO.Directory.GetFileSystemEntries(FromDirectory);
            foreach (string entry in entries)
            {
                if (System.IO.Directory.Exists(entry))
                {
                    CopyDirectory(entry, System.IO.Path.Combine(ToDirectory, System.IO.Path.GetFileName(entry)));
                }
                else
                {
                    CopyFile(entry, System.IO.Path.Combine(ToDirectory, System.IO.Path.GetFileName(entry)));
                }
            }
        }
        /// <summary>
        /// Copies with overwrite only when the source file exists; a missing source is skipped
        /// silently.
        /// </summary>
        private void CopyFile(string srcPath,string desPath)
        {
            string extension = System.IO.Path.GetExtension(srcPath).ToLower();
            if (extension != "dll" && extension != "ocx")
            {
                if (System.IO.File.Exists(srcPath))
                    System.IO.File.Copy(srcPath, desPath, true);
            }
        }
        		/// <summary>
		/// Starts the specified executable with a hidden window
		/// and waits for it to exit.
		/// </summary>
		/// <param name="ProcessName">The name of the executable process</param>
		/// <param name="Arguments">Process command line arguments</param>
		/// <param name="milliseconds">How long to wait for the process to exit</param>
		private void RunCommand( string ProcessName, string Arguments, int milliseconds)
		{
			//Create and ProcessStartInfo populate it with our values
			ProcessStartInfo objInfo = new ProcessStartInfo(ProcessName);

			objInfo.WindowStyle = ProcessWindowStyle.Hidden; //ProcessWindowStyle
			// After the timeout, WaitForExit just returns; the process keeps running and its exit
			// code is never read, so callers cannot tell whether the tool succeeded.
			objInfo.Arguments = Arguments;

			//Start process
            Process processor = Process.Start(objInfo);
			//Wait for its exit
			processor.WaitForExit(milliseconds);
        }

    }
}
