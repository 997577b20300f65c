/*
 * Defines four exception types derived from ApplicationException, each with only a parameterless
 * constructor, so callers tell the failures apart by exception type rather than by message or
 * extra data.
 */
using System;

namespace UFida.U8.PUB.DetectorTool
{
	public class ImpersonationLevelException : ApplicationException
	{
		public ImpersonationLevelException() : base()
		{
		}
	}

	public class KeyNotExistException : ApplicationException
	{
		public KeyNotExistException() : base()
		{
		}
	}

	/// <summary>
	/// 安装的U870的文件没有更新
	/// </summary>
	public class U870NotInstallingException : ApplicationException
	{
		public U870NotInstallingException() : base()
		{
		}
	}
	/// <summary>
	/// U870的SP1没有安装
	/// </summary>
	public class U870SP1NotInstalledException : ApplicationException
	{
		public U870SP1NotInstalledException() : base()
		{
		}
	}
}
