/*
 * Runs an import for a document type and operation. The interface method rechecks the user token
 * and rejects an UnKnown type or operation. It then creates the matching Biz class by reflection,
 * sets its operation type and runs it on the data string, keeping its errors for GetErrors.
 */
using System;
using System.Reflection;
using System.Resources;

using SelsaRo.U8.BAS.UIP;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;


namespace SelsaRo.U8.WELNOREN.DTF
{
	/// <summary>
	/// Summary description for GeneralImportImpl.
	/// </summary>
	internal class GeneralImportImpl: BaseDTFImpl, IImport
	{
		public GeneralImportImpl()
		{
			System.Diagnostics.Trace.WriteLine("GeneralImportImpl Constructor ");
		}

		#region IImport 成员
		/// <summary>
		/// String overload: it validates the name by parsing it, does not refresh the user token
		/// and sets no operation type.
		/// </summary>
		public bool Import(string data,string docType)
		{
			if (!this._IsValidDocType(docType))
			{
				return false;
			}
			IDataImporter importer = this.__CreateImporter(docType);
			bool rtn = importer.Import(data);
			_Errors = importer.GetErrors();
			return rtn;
		}

		bool IImport.Import(string data, EnumDocType docType, EnumDocOpType opType)
		{
            try
            {
                this._CheckUserTokenAbate();
                System.Diagnostics.Trace.WriteLine("GenernalImport.IImport.Import Start");
                if (!this._IsValidDocType(docType) || !this._IsValidDocOperateType(opType))
                {
                    // A rejected type or operation returns false and leaves _Errors as it was.
                    return false;
                }
                IDataImporter importer = this.__CreateImporter(docType.ToString());
                // The operation type is assigned through XmlUIPParserObject before Import, so it
                // is in place when the data is processed.
                XmlUIPParserObject xmlParserObj = importer as XmlUIPParserObject;
                xmlParserObj.OperationType = opType;
                bool rtn = importer.Import(data);
                _Errors = importer.GetErrors();

                System.Diagnostics.Trace.WriteLine("GenernalImport.IImport.Import End");
                return rtn;
            }
            catch (Exception e)
            {
                Utils.TraceWriteException(e);
                throw e;
            }
		}
		/// <summary>
		/// 反射 创建导入类型对象
		/// </summary>
		/// <returns></returns>
		private IDataImporter __CreateImporter(string docType)
		{
			string assemblyQualifiedName = "SelsaRo.U8.WELNOREN.DTF.Biz." + docType;
			return (IDataImporter)Activator.CreateInstance(Assembly.GetExecutingAssembly().GetType(assemblyQualifiedName));
		}
		string IImport.GetErrors()
		{
			System.Diagnostics.Trace.WriteLine("GenernalImport.IImport.GetErrors Start");
			// Null errors are reported as an empty string.
			string errors = this._Errors == null ? string.Empty : this._Errors;
			System.Diagnostics.Trace.WriteLine("GenernalImport.IImport.GetErrors End");
			return errors;
		}
		#endregion
	}
}
