/*
 * Parameter handler for MSXML DOMDocumentClass values, declared under the handler name
 * DOMDocument. It reports which conversions it supports, maps the matching type name to
 * DOMDocumentClass, and creates empty documents when an instance is needed.
 */
using System;
using MSXML2;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Business.Interface
{
	[Guid("4b987b35-6eca-4ad5-a2fe-2a5835743aa5"),
	ProgId("SelsaRo.U8.Business.Interface.DOMDocumentParameterHandler"),
	ClassInterface(ClassInterfaceType.None)]
	public partial class DOMDocumentParameterHandler: IAPIParameterHandler
	{
		public const string HandlerName = "DOMDocument";

		public DOMDocumentParameterHandler()
		{
		}

		/// <summary>
		/// One side must be DOMDocumentClass. The pair is then supported when the other side is
		/// string, the target is object, or both types are the same. For example, string to
		/// DOMDocumentClass is true and DOMDocumentClass to int is false.
		/// </summary>
		public bool BeSupport(Type fromType, Type toType)
		{
			if (toType != typeof(DOMDocumentClass) && fromType !=typeof(DOMDocumentClass))
			{
				return false;
			}
			
			if (fromType == typeof(String) || toType ==typeof(String) || toType==typeof(object) || toType == fromType)
			{return true;}

			return false;
		}

		public Type GetType(string typeName)
		{
			//当自定义类型为此对象的处理器申明类型时，则该XML参数自动转换为DOMDocumentClass类型。
			//		<Parameter name="ds0_ap" type="DataSetHandler.DataSet">
			//			<Data>
			//			</Data>
			//		</Parameter>
			//当业务处理器准备将该参数转换为某种数据类型时，作如下定义
			//		<Parameter name="ds0_ap" type="DataSetHandler.DOMDocument">
			//		</Parameter>
			if (typeName.ToLower().Trim() == HandlerName.ToLower().Trim())
			{
				return typeof(DOMDocumentClass);
			}
			
			return null;
		}

		/// <summary>
		/// Throws NotSupportedException for any name GetType rejects; otherwise it returns a new,
		/// empty document.
		/// </summary>
		public object NewInstance(string typeinfo)
		{
			Type t = GetType(typeinfo);
			if (t == null)
			{
				throw new NotSupportedException("DOMDocumentParameterHandler is not support " + typeinfo + " !");
			}
			return new DOMDocumentClass();
		}

	}
}
