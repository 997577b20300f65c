/*
 * Calls the audit class's private escaping method through reflection and checks that an opinion
 * full of ampersands, angle brackets and both quote kinds becomes text that parses inside a
 * single-quoted XML attribute and reads back unchanged.
 */
using System.Reflection;
using System.Xml;
using UFIDA.U8.Audit.BusinessInfo;
using U8Workflow.NORTATIA.Adapter;
using Xunit;

namespace Workflow.Tests
{
	/// <summary>The audit history rows (082 ManualAudit_talberio) carry task names and opinions as attribute text.</summary>
	public class AuditHistoryTextTests
	{
		[Fact]
		public void OpinionWithSpecialCharactersInARowStaysWellFormed()
		{
			MethodInfo escape = typeof(ManualAudit_talberio).GetMethod("TanslateSpecialChar", BindingFlags.NonPublic | BindingFlags.Instance);
			string opinion = "A && B <<ok>> \"\"''";
			string text = (string)escape.Invoke(new ManualAudit_talberio(new AuditContext()), new object[] { opinion });
			XmlDocument row = new XmlDocument();
			row.LoadXml("<Row opinion='" + text + "' />");
			Assert.Equal(opinion, row.DocumentElement.GetAttribute("opinion"));
		}
	}
}
