/*
 * Static logging entry point called throughout the plugins, plus helpers that build a log file
 * path from an install directory stored under a local-machine registry key.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace SelsaRo.U8.IM.WorkFlowPlugins
{
	internal class Logger
	{
		static public void Log( string msg)
		{
		}

        static string GetU8InstallPath()
        {
            return Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath").GetValue("").ToString();
        }   

        static string GetU8IMLogFile()
        {
            return GetU8InstallPath() + @"\Logs\SCMIMWorkFlow.log";
        }
	}
}
