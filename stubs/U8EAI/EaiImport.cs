// Stand-in for the product's EAI import service, as the quick import hands a document to it (EaiImport.ImportToDB):
// one ufinterface document (roottag names the record elements) for the account of the login, answered in the EAI
// reply form, one <item succeed=".." dsc=".."/> per record, succeed="0" for a record imported. The service, which
// writes the records into the account's tables, is not part of this program: the stand-in opens the account database
// the login names (SQL Server, which does not run here) and answers every record with the error it got, or, when the
// database answers, with the service's absence. Nothing is imported.
using System;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using System.Xml;

namespace SelsaRo.U8.Framework.QuickImport
{
	public partial class EaiImport
	{
		public string ImportToDB(string xml, U8Login.clsLogin login)
		{
			XmlDocument request = new XmlDocument();
			request.LoadXml(xml);
			string roottag = request.DocumentElement.GetAttribute("roottag");
			string dsc;
			try
			{
				string connString = Regex.Replace(login.UfDbName, @"(^|;)\s*Provider\s*=[^;]*", "", RegexOptions.IgnoreCase).Trim(';');
				using (SqlConnection conn = new SqlConnection(connString))
				{
					conn.Open();
				}
				dsc = "EAI导入服务不在本程序中，没有导入。";
			}
			catch (Exception e)
			{
				dsc = e.Message;
			}
			XmlDocument reply = new XmlDocument();
			XmlElement root = reply.CreateElement("ufinterface");
			root.SetAttribute("roottag", roottag);
			reply.AppendChild(root);
			foreach (XmlNode record in request.SelectNodes("/ufinterface/" + roottag))
			{
				XmlElement item = reply.CreateElement("item");
				item.SetAttribute("succeed", "1");
				item.SetAttribute("dsc", dsc);
				root.AppendChild(item);
			}
			return reply.OuterXml;
		}
	}
}
