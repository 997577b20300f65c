using System;
using MSXML2;

namespace SelsaRo.U8.Business.Interface
{
	public partial class DOMDocumentParameterHandler
	{
		/// <summary>
		/// XML text becomes a DOMDocument and a DOMDocument its XML text; a value that already fits the target
		/// (object, or the same type) is returned unchanged, and null stays null.
		/// </summary>
		public object ConvertTo(object paramValue, Type toType)
		{
			if (paramValue == null || toType.IsInstanceOfType(paramValue))
				return paramValue;
			if (toType == typeof(DOMDocumentClass) && paramValue is string)
			{
				DOMDocumentClass document = new DOMDocumentClass();
				if (!document.loadXML((string)paramValue))
					throw new ArgumentException("DOMDocumentParameterHandler: the value is not XML!");
				return document;
			}
			if (toType == typeof(string) && paramValue is DOMDocumentClass)
				return ((DOMDocumentClass)paramValue).xml;
			throw new NotSupportedException(string.Format("not support convert from {0} to {1}", paramValue.GetType().Name, toType.Name));
		}
	}
}
