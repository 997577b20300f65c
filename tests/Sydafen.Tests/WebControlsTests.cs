using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Web.UI;
using SELSARO.SYDAFEN.WebControls;
using Xunit;

namespace Sydafen.Tests
{
	/// <summary>The firm pickers' postbacks, as the page hands the posted form fields to each control.</summary>
	public class WebControlsTests
	{
		private static NameValueCollection Post(params string[] pairs)
		{
			NameValueCollection post = new NameValueCollection();
			for (int i = 0; i < pairs.Length; i += 2) post.Add(pairs[i], pairs[i + 1]);
			return post;
		}

		// The hidden fields hold "text:value,text:value"; firm names carry commas and colons. A rebind on the postback
		// writes only the bound items back.
		[Fact]
		public void DualListBoxKeepsNamesWithCommasAndColonsAndRebindsCleanly()
		{
			DualListBox box = new DualListBox { ID = "firms" };
			((IPostBackDataHandler)box).LoadPostData("firms", Post("firms_LeftListBoxAll", "North:01", "firms_RightListBoxAll", "Sales, East:02,Dept: Audit:03"));
			Assert.Equal(new[] { "Sales, East", "Dept: Audit" }, new[] { box.RightBoxItems[0].Text, box.RightBoxItems[1].Text });
			Assert.Equal("02,03", box.GetRightValues());

			DataSet ds = new DataSet();
			DataTable right = ds.Tables.Add("Right");
			right.Columns.Add("Name");
			right.Columns.Add("Code");
			right.Rows.Add("West", "04");
			box.DataSource = ds;
			box.DataRightBoxMember = "Right";
			box.DataRightBoxText = "Name";
			box.DataRightBoxValue = "Code";
			box.DataBind();
			StringWriter html = new StringWriter();
			box.RenderControl(new HtmlTextWriter(html));
			Assert.Contains("name=\"firms_RightListBoxAll\" value=\"West:04\"", html.ToString());
		}

		// The tree/list radios are never rendered, so no postback carries them: the company list stays chosen.
		[Fact]
		public void TreeListSelectKeepsTheCompanyListOnPostback()
		{
			TreeListSelect select = new TreeListSelect { ID = "firms" };
			Assert.Equal("L", select.ShowTreeOrList);
			((IPostBackDataHandler)select).LoadPostData("firms", Post("firms_RightListContent", "", "firms_Hide", "F"));
			Assert.Equal("L", select.ShowTreeOrList);
		}
	}
}
