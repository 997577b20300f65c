/*
 * Runs an export for a document type. It rechecks the user token and rejects UnKnown. It then uses
 * reflection to create the class in the Biz namespace named exactly after the enum value, and
 * stores that exporter's errors for GetErrors.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Xml.Serialization;

using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// Summary description for GeneralExportImpl.
	/// </summary>
	internal class GeneralExportImpl : BaseDTFImpl, IExport
	{
		public GeneralExportImpl()
		{
			System.Diagnostics.Trace.WriteLine("GeneralExportImpl Constructor ");
		}
		#region IExport 成员

		string IExport.Export(EnumDocType docType, string filterCondition)
		{
			try
			{
				this._CheckUserTokenAbate();
				if (!this._IsValidDocType(docType))
				{
					// An invalid type returns an empty string and leaves _Errors unchanged.
					return string.Empty;
				}
				IDataExporter exporter = __CreateExporter(docType.ToString());
				string rtn= exporter.Export(filterCondition);
				_Errors = exporter.GetErrors();
				return rtn;
			}
			catch (TargetInvocationException e)
			{
				Utils.TraceWriteException(e.InnerException);
				throw e.InnerException;
			}
			catch (Exception e)
			{
				Utils.TraceWriteException(e);
				throw e;
			}
		}
		/// <summary>
		/// 反射 创建导出类型对象
		/// </summary>
		/// <returns></returns>
		private IDataExporter __CreateExporter(string docType)
		{
			// The type is looked up by namespace-qualified name in this assembly only.
			string assemblyQualifiedName = "SelsaRo.U8.WELNOREN.DTF.Biz." + docType;
			return (IDataExporter)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(assemblyQualifiedName));
		}

		string IExport.GetErrors()
		{
			System.Diagnostics.Trace.WriteLine("GenernalExport.IExport.GetErrors Start");
			// Null errors are reported as an empty string.
			string errors = this._Errors == null ? string.Empty : this._Errors;
			System.Diagnostics.Trace.WriteLine("GenernalExport.IExport.GetErrors End");
			return errors;
		}

		#endregion
	}
}
