/*
 * Defines the stock-failure exceptions: a base type that carries a message, and two subtypes that
 * carry an XML document describing the shortfall instead. CurrentStockServerBO tells the subtypes
 * apart by their type.
 */
using MSXML2;
using System;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
	public class CurrentStockException : System.ApplicationException
	{
		public CurrentStockException(string message)
			: base(message)
		{

		}

		public CurrentStockException()
			: base()
		{

		}

	}

	public class CurrentStockZeroOutException:CurrentStockException
	{
		private IXMLDOMDocument2 _docMsg;
		private string _Message;

		/// <summary>
		/// This calls the parameterless base constructor, so Message is the framework's default
		/// text and the details exist only in docMsg.
		/// </summary>
		public CurrentStockZeroOutException(IXMLDOMDocument2 docMsg)
			: base()
		{
			_docMsg = docMsg;
		}

		public IXMLDOMDocument2 docMsg
		{
			get
			{
				return _docMsg;
			}
		}

		public new string Message
		{
			get
			{
				return base.Message;
			}
		}
	}

	public class CurrentStockTrackZeroOutException : CurrentStockException
	{
		private IXMLDOMDocument2 _docMsg;
		private string _Message;

		public CurrentStockTrackZeroOutException(IXMLDOMDocument2 docMsg)
			: base()
		{
			_docMsg = docMsg;
		}

		public IXMLDOMDocument2 docMsg
		{
			get
			{
				return _docMsg;
			}
		}

		public new string Message
		{
			get
			{
				return base.Message;
			}
		}
		

	}
}
