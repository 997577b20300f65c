using Microsoft.Win32;
using System.Security.Cryptography;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// RegFunction 的摘要说明。
	/// </summary>
	public class RegFunction
	{
		/// <summary>
		/// The name and version of the operating system the server runs on.
		/// </summary>
		public string GetSystemVersion()
		{
			return System.Environment.OSVersion.VersionString;
		}

		public RegFunction()
		{
		}

    //商品流通版本注册表信息
    private const string c_Ufsystem = "Ufsystem";
    /// <summary>
    /// The verbatim strings keep the doubled backslashes as they are, unlike c_InstallPath.
    /// </summary>
    private const string c_SQLPass_851 = @"Software\\SelsaRo\\WF\\V8.510\\Login\\";
    private const string c_SQLPass_850 = @"Software\\SelsaRo\\WF\\V8.50\\Login\\";
    private const string c_DBServer_851 = @"Software\\SelsaRo\\WF\\V8.510\\DbServer\\";
    private const string c_DBServer_850 = @"Software\\SelsaRo\\WF\\V8.50\\DbServer\\";
    
    public const string c_InstallPath = @"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath";

    /// <summary>
    /// 在本机的注册表定位 并 读取
    /// </summary>
    /// <param name="cKeyPos">注册表键位置</param>
    /// <param name="cCommand">注册表字符串内容</param>
    /// <returns></returns>
    public static string ReadKey(string cKeyPos, string cCommand)
    {
      // The opened key is never closed here.
      RegistryKey rksub = Registry.LocalMachine.OpenSubKey(cKeyPos);
      string cResult = null;
      if (rksub != null)
      	cResult = (string)rksub.GetValue(cCommand);
      
      return cResult;
    }    

	}
}
