using System;
using System.Text;
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	///  IE的检测
	/// </summary>
	public class IECheck :AbstractCheck
	{
		public IECheck():base()
		{
			title = ResourceAccess.GetString("浏览器");
			detial = "Internet Explorer 6 SP6 or Internet Explorer 7";
			todoString = "Internet Explorer 6 SP6 or Internet Explorer 7";
			warningString = ResourceAccess.GetString("不能使用BS客户端");
			checkCategory = Category.Client;
		}


        /// <summary>
        /// 对于C/S端、WEB端需要IE的相应版本
        /// </summary>
		public override void Check()
		{
			// 检查IE是否安装
			RegistryKey regIE = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer");
			// When the key is absent the method returns at once without touching isInstalled,
			// isConform or resultString.
			if(regIE == null)
				return;

			// 浏览器检测 IE 6.0 SP2 IE 7.0
            isInstalled = true;
            String ieVersion = (string) regIE.GetValue("Version");

            // Version parsing throws if the Version value is missing or is not a dotted number
            // string.
            System.Version version = new Version(ieVersion);
            int Majori = version.Major;
            int Minori = version.Minor;
            int Buildi = version.Build;
            // Branches are tested in order, and only 6.0 builds 2800, 3790 and 2900 and any 7.0
            // conform; e.g. 6.0.2900.2180 gives Major 6, Minor 0, Build 2900, so resultString is
            // "Internet Explorer 6.0 SP2" and isConform is true.
            if (Majori == 5 && Minori == 50)                        //IE5.5
            {
                resultString = "Internet Explorer 5.5";
            }
            else if (Majori == 6 && Minori == 0 && Buildi == 2600)   //IE6.0+SP0
            {
                resultString =  "Internet Explorer 6.0";
            }
            else if (Majori == 6 && Minori == 0 && Buildi == 2800)   //IE6.0+SP1
            {
                resultString = "Internet Explorer 6.0 SP1";
                isConform = true;
            }
            else if (Majori == 6 && Minori == 0 && Buildi == 3790)   //IE6.0+SP1
            {
                resultString = "Internet Explorer 6.0 SP1";
                isConform = true;
            }
            else if (Majori == 6 && Minori == 0 && Buildi == 2900)  //IE6.0+SP2
            {
                resultString = "Internet Explorer 6.0 SP2";
                isConform = true;
            }
            else if (Majori == 7 && Minori == 0)
            {
                resultString = "Internet Explorer 7.0";
                isConform = true;
            }
            else if (Majori <= 5 && Minori < 50)   //所有IE版本
            {
                resultString = "Internet Explorer " + Majori + "." + Minori;
            }
		}

	}


}
