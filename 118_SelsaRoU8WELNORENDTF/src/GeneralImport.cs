/*
 * Public COM entry point for import, built like the export one. The base static constructor
 * registers logs, and the constructor builds the internal import implementation. Import and
 * GetErrors forward to that instance, so GetErrors reports the last Import on this object.
 */
using System;
using System.Resources;

using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;

using System.Runtime.InteropServices;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// 通用导入入口：
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("391045CA-8DEE-4e21-9475-574020AF0C47")]
	public class GeneralImport : BaseDTFAPI, IImport
	{

		#region IImport 成员
		private IImport m_impl;
		public GeneralImport()
			: base()
		{
			try
			{
				m_impl = new GeneralImportImpl();
			}
			catch (Exception e)
			{
				Utils.TraceWriteException(e, "GeneralImport Constructor!");
				throw e;
			}
		}
		public bool Import(string data, EnumDocType DocType, EnumDocOpType opType)
		{
			return m_impl.Import(data, DocType, opType);
		}

		public string GetErrors()
		{
			return m_impl.GetErrors();
		}
		#endregion
	}
}
