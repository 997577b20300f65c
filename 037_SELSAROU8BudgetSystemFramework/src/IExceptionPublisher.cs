/*
 * Two publisher contracts with an error-mode integer. One takes the exception object with extra
 * info and config settings, and the other takes exception details already built as an XmlDocument.
 */
using System;
using System.Collections.Specialized;
using System.Xml;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// Summary description for IExceptionPublisher.
	/// </summary>
	public interface IExceptionPublisher
	{	
		void Publish(Exception exception, NameValueCollection additionalInfo, NameValueCollection configSettings, int errMode);
	}

  public interface IExceptionXmlPublisher
  {	
    void Publish(XmlDocument exceptionInfo, NameValueCollection configSettings, int errMode);
  }
}
