using System;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.ReportServer;
using SelsaRo.U8.Ex.ResourceServer;
using Xunit;

namespace Report.Tests
{
	/// <summary>110: what callers get for calls the server turns down before any report is looked up.</summary>
	public class ReportServerTests
	{
		[Fact]
		public void ReportWithoutCodeIsRefused()
		{
			Exception e = Assert.Throws<Exception>(() => new IReportServer().OpenReportWithFilterEvent("", null));
			Assert.Equal(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReportUnDefine"), e.Message);
		}

		[Fact]
		public void VoucherWithMalformedIdIsRefused()
		{
			Assert.Throws<FormatException>(() => new IVoucherServer().ShowVoucher(null, "EX_Order", "not-a-guid"));
		}

		[Fact]
		public void MenuGroupEntryOpensNothing()
		{
			string system = IDataDictionary.SystemID;
			IDataDictionary.SystemID = "IM";
			try
			{
				new IVoucherServer().MenuClick(null, "EX12");
				// a group entry (four characters) returns before the server takes the menu's system and looks the entry up
				Assert.Equal("IM", IDataDictionary.SystemID);
			}
			finally
			{
				IDataDictionary.SystemID = system;
			}
		}
	}
}
