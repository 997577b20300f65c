using System;
using System.Runtime.Serialization;
using System.Security;
using System.Xml;

namespace SELSARO.SYDAFEN.SystemFramework.UserException
{
	/// <summary>
	/// The application's own exception: a number, with title, cause, resolution and person looked up in
	/// ExceptionFile.xml (loaded by Global at start into ExceptionFileContext), or set by the thrower.
	/// </summary>
	[Serializable]
	public class CommonException : ApplicationException
	{
		private static string strFileContext;

		private long number = -1;
		private string title = "";
		private string cause = "";
		private string resolve = "";
		private string person = "";

		public CommonException()
		{
		}

		public CommonException(long errorNumber)
		{
			FindErrorByNumber(errorNumber);
		}

		public CommonException(string errorCause) : base(errorCause)
		{
			cause = errorCause;
		}

		public CommonException(string errorCause, Exception inner) : base(errorCause, inner)
		{
			cause = errorCause;
		}

		protected CommonException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			number = info.GetInt64("Number");
			title = info.GetString("Title");
			cause = info.GetString("Cause");
			resolve = info.GetString("Resolve");
			person = info.GetString("Person");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("Number", number);
			info.AddValue("Title", title);
			info.AddValue("Cause", cause);
			info.AddValue("Resolve", resolve);
			info.AddValue("Person", person);
		}

		/// <summary>The root element of ExceptionFile.xml, as text; shared by the process.</summary>
		public static string ExceptionFileContext
		{
			get { return strFileContext; }
			set { strFileContext = value; }
		}

		public static bool IsExceptionFileContext()
		{
			if (strFileContext == null || "".Equals(strFileContext))
			{
				strFileContext = "";
				return false;
			}
			return true;
		}

		/// <summary>The exception a page reports: the innermost CommonException in the chain, else the innermost exception.</summary>
		public static object GetException(Exception e)
		{
			Exception innermost = e;
			for (Exception current = e; current != null; current = current.InnerException)
			{
				if (current is CommonException)
					return current;
				innermost = current;
			}
			return innermost;
		}

		public long ErrorNumber
		{
			get { return number; }
			set { number = value; }
		}

		public string ErrorTitle
		{
			get { return title; }
			set { title = value ?? ""; }
		}

		public string ErrorCause
		{
			get { return cause; }
			set { cause = value ?? ""; }
		}

		public string ErrorResolve
		{
			get { return resolve; }
			set { resolve = value ?? ""; }
		}

		public string ErrorPerson
		{
			get { return person; }
			set { person = value ?? ""; }
		}

		public override string Message
		{
			get { return cause.Length > 0 ? cause : base.Message; }
		}

		/// <summary>
		/// Reads the entry whose Code is the number from ExceptionFile.xml into title, cause, resolution
		/// and person. An unknown number keeps the number and leaves the texts as they are.
		/// </summary>
		public void FindErrorByNumber(long errorNumber)
		{
			number = errorNumber;
			if (!IsExceptionFileContext())
				return;
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(strFileContext);
			string code = errorNumber.ToString();
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element == null || element.GetAttribute("Code").Trim() != code)
					continue;
				title = element.GetAttribute("Title").Trim();
				cause = element.GetAttribute("Cause").Trim();
				resolve = element.GetAttribute("Resolve").Trim();
				person = element.GetAttribute("Person").Trim();
				return;
			}
		}

		/// <summary>The error as the error page reads it: one element with Number, Title, Cause, Resolve and Person.</summary>
		public string XmlError
		{
			get
			{
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Error");
				root.SetAttribute("Number", number.ToString());
				root.SetAttribute("Title", title);
				root.SetAttribute("Cause", cause);
				root.SetAttribute("Resolve", resolve);
				root.SetAttribute("Person", person);
				return root.OuterXml;
			}
		}
	}
}
