/*
 * Finds the install directory from a fixed key under HKEY_LOCAL_MACHINE, on this machine or on
 * another one. For another machine it first runs net use against that machine's IPC$ share with
 * the given credentials, and only on exit code 0 opens the remote registry. Both paths end in
 * Read, which throws U870NotInstallingException when the key or its default value is missing.
 */
using System;
using System.Diagnostics;
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 一台机器上安装的 U8 版本与安装目录，读自注册表 SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath。
	/// </summary>
	public class U8Version
	{
		private const string InstallKey = @"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath";

		private string version;
		private string u8softpath;

		private U8Version(string version, string u8softpath)
		{
			this.version = version;
			this.u8softpath = u8softpath;
		}

		public string Version
		{
			get { return version; }
		}

		/// <summary>
		/// 安装目录。
		/// </summary>
		public string U8softpath
		{
			get { return u8softpath; }
		}

		/// <summary>
		/// 本机安装的版本；没有安装时抛出 U870NotInstallingException。
		/// </summary>
		public static U8Version GetCurrentInstalledVersion()
		{
			return Read(Registry.LocalMachine);
		}

		/// <summary>
		/// 另一台机器（如应用服务器）安装的版本：先以 userName/password 连接该机器，再读它的注册表。
		/// </summary>
		public static U8Version GetInstalledVersion(string hostName, string userName, string password)
		{
			ProcessStartInfo info = new ProcessStartInfo("net.exe", "use \\\\" + hostName + "\\IPC$ \"" + password + "\" /user:" + userName);
			info.WindowStyle = ProcessWindowStyle.Hidden;
			Process process = Process.Start(info);
			// Waits up to 60 seconds. Reading ExitCode while the process is still running throws
			// InvalidOperationException.
			process.WaitForExit(60000);
			if (process.ExitCode != 0)
				throw new ImpersonationLevelException();
			return Read(RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, hostName));
		}

		private static U8Version Read(RegistryKey localMachine)
		{
			RegistryKey key = localMachine.OpenSubKey(InstallKey);
			if (key == null)
				throw new U870NotInstallingException();
			// GetValue("") reads the key's default value, which holds the path; the version string
			// is fixed, not read.
			string path = (string)key.GetValue("");
			key.Close();
			if (string.IsNullOrEmpty(path))
				throw new U870NotInstallingException();
			return new U8Version("8.700", path);
		}
	}
}
