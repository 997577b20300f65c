using System;
using System.Reflection;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Web.common;
using Xunit;

namespace Sydafen.Tests
{
	public class WebPageEventWiringTests
	{
		// Each search page attaches the client switch between firms and categories when it renders.
		[Fact]
		public void RenderedSearchPagesSwitchSpreadTypeOnClick()
		{
			string[] onclick = WebHost.InWebDomain((WiredPages pages) => Array.ConvertAll(new[] { "IndexFirmTime", "IndexTimeFirm", "TimeFirmIndex", "TimeIndexFirm" }, pages.SpreadTypeOnClick));
			Assert.Equal(new[] { "rbtFirmSpreadType_OnClick()", "rbtFirmSpreadType_OnClick()", "rbtFirmSpreadType_OnClick()", "rbtFirmSpreadType_OnClick()" }, onclick);
		}

		// OK on the firm fetch parameter page runs the save, which checks the firm's parameters in the account database.
		[Fact]
		public void FetchParameterOkButtonSavesUpToTheDatabase()
		{
			Assert.Equal("SqlException", WebHost.InWebDomain((WiredPages pages) => pages.ClickFetchParameterOk()));
		}
	}

	/// <summary>Pages of the web application in its domain, their controls set as the markup makes them.</summary>
	public class WiredPages : MarshalByRefObject
	{
		private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		private static Page Wired(Type type, params object[] fieldsAndControls)
		{
			WebHost.NewSession("SYDAFEN/common/main.aspx");
			Page page = (Page)Activator.CreateInstance(type);
			for (int i = 0; i < fieldsAndControls.Length; i += 2)
				type.GetField((string)fieldsAndControls[i], Any).SetValue(page, fieldsAndControls[i + 1]);
			type.GetMethod("InitializeComponent", Any).Invoke(page, null);
			return page;
		}

		public string SpreadTypeOnClick(string order)
		{
			RadioButtonList spreadType = new RadioButtonList();
			Page page = Wired(typeof(PageBase).Assembly.GetType("SELSARO.SYDAFEN.Web.aspx.IndexSearches.IndexSearchesBy" + order), "rbtFirmSpreadType", spreadType);
			typeof(Control).GetMethod("OnPreRender", Any).Invoke(page, new object[] { EventArgs.Empty });
			return spreadType.Attributes["onclick"];
		}

		public string ClickFetchParameterOk()
		{
			HtmlInputButton ok = new HtmlInputButton { CausesValidation = false };
			Wired(typeof(U8Fetch.WebFetchParameter), "btnOK", ok, "txtFirmCode", new TextBox(), "txtAppServerName", new TextBox(),
				"txtSourceName", new TextBox(), "txtAccDate", new TextBox(), "txtAccID", new TextBox());
			try
			{
				((IPostBackEventHandler)ok).RaisePostBackEvent("");
				return "not saved";
			}
			catch (Exception e)
			{
				return e.GetType().Name;
			}
		}
	}
}
