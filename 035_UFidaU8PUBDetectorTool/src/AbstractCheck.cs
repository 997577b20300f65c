/*
 * Holds the state that every check reports through ICheck. Subclasses fill the protected fields in
 * their constructor and in Check, and callers read them back through the read-only properties.
 * IsToBeDone uses the category flags to decide whether a check runs on this machine.
 */
using System;
using log4net;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 检测项目的基类：子类在构造时设置标题、类别等，在 Check 中设置结果。
	/// </summary>
	public abstract class AbstractCheck : ICheck
	{
		protected string title = string.Empty;
		protected string detial = string.Empty;
		protected string resultString = string.Empty;
		protected string todoString = string.Empty;
		protected string warningString = string.Empty;
		protected bool isInstalled;
		protected bool isConform;
		protected Category checkCategory;

		protected static readonly ILog log = LogManager.GetLogger(typeof(AbstractCheck));

		public string Title
		{
			get { return title; }
		}

		public string Detial
		{
			get { return detial; }
		}

		public string ResultString
		{
			get { return resultString; }
		}

		public bool IsInstalled
		{
			get { return isInstalled; }
		}

		public Category CheckCategory
		{
			get { return checkCategory; }
		}

		public bool IsConform
		{
			get { return isConform; }
		}

		public string TodoString
		{
			get { return todoString; }
		}

		public string WarningString
		{
			get { return warningString; }
		}

		public abstract void Check();

		/// <summary>
		/// 本机安装的类别中有一种属于本检测项目的类别时需要检测。
		/// </summary>
		public virtual bool IsToBeDone(Category istalledCategory)
		{
			// The flags are ANDed bit by bit. A check of AppSrv runs when the installed mask is
			// Client|AppSrv, because the AND leaves AppSrv. With no flag in common the AND is zero
			// and the check is skipped.
			return (checkCategory & istalledCategory) != 0;
		}
	}
}
