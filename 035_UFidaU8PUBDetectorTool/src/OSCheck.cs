/*
 * Classifies the running Windows version by its major and minor numbers, treats the major revision
 * as the service pack level, and records a display name and a conformance flag. The constructor
 * marks the check installed and common to all categories. Check reassigns os from
 * Environment.OSVersion each time before reading it, so a value stored by SetOs is replaced.
 */
using System;
using System.Text;
using Microsoft.Win32;
using System.Management;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	///  操作系统的检测
	/// </summary>
	class OSCheck : AbstractCheck
	{
		public OSCheck() 
		{
			title = "操作系统";
			detial = "Windows 2000 Professional+SP4或\r\n\tWindows 2000 Server+SP4或\r\n\tWindows 2000 Advance Server+SP4或\r\n\tWindows XP+SP2或\r\n\tWindows 2003+SP1\r\n\tWindows Vista";
			todoString = "";
			warningString = ResourceAccess.GetString("U8 无法使用");
			checkCategory = Category.Common;
			isInstalled = true;
		}

        private OperatingSystem os;
		public override void Check() 
		{
            os = Environment.OSVersion;
			int major = os.Version.Major;
			int minor = os.Version.Minor;
			// For example, 5.1 with MajorRevision 2 matches "Windows XP", conforms because 2 >= 2,
			// and later gets " SP2" appended.
			int revision = os.Version.MajorRevision;
			if ( major == 5 && minor == 2 ) 
			{
				resultString = "Windows 2003";
				isConform = ( revision >= 1 );
			}
			else if ( major == 5 && minor == 0 ) 
			{
				resultString = "Windows 2000";
				isConform = ( revision >= 4 );
			}
			else if ( major == 5 && minor == 1 ) 
			{
				resultString = "Windows XP";
				isConform = ( revision >= 2 );
			}
			else if ( major == 6 && minor == 0 ) 
			{
				resultString = "Windows Vista";
				isConform = true;
			}
			else 
				isConform = false;

			// The suffix is skipped when resultString is empty or the revision is zero.
			if ( resultString != string.Empty && os.Version.MajorRevision != 0 )
				resultString += " SP" + os.Version.MajorRevision;
		}
        /// <summary>
        /// 设置操作系统。
        /// </summary>
        /// <param name="major"></param>
        /// <param name="minor"></param>
        /// <param name="sp"></param>
        internal void SetOs(int major, int minor, int sp)
        {
            // Builds a Win32NT OperatingSystem from the given numbers, with the build fixed at 1
            // and sp passed as the revision.
            System.Version version = new Version(major, minor, 1, sp);
            os = new OperatingSystem(PlatformID.Win32NT, version);
        }
	}
}
