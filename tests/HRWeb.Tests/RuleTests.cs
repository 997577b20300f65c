/*
 * Pins down the rules that attendance bills and lists use: lengths checked against a time unit,
 * begin and end order, length conversions, forbidden characters in reasons, key-list splitting,
 * status names and photo type detection. Each test calls the static helpers directly with inputs
 * built in place, with no sign-in or database, and the only shared piece is Unit, which assembles
 * a time-unit entity.
 */
using System;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WorkFlow.TM;
using Xunit;

namespace HRWeb.Tests
{
	/// <summary>The rules the attendance bills and the lists rest on.</summary>
	public class RuleTests
	{
		/// <summary>
		/// Builds a time-unit entity by adding one named item per setting, so the tests can state
		/// the unit kind, the step a length must be a multiple of, and an optional minimum.
		/// </summary>
		static hr_tm_TimeUnit Unit(int unit, double step, bool useMin, double min)
		{
			hr_tm_TimeUnit u = new hr_tm_TimeUnit();
			u.Items.Add("iUnit").Value = unit;
			u.Items.Add("nCoefficient").Value = step;
			u.Items.Add("bUseMinValue").Value = useMin;
			u.Items.Add("nMinValue").Value = min;
			return u;
		}

		[Fact]
		public void BillLengthMustKeepToTheTimeUnit()
		{
			DateTime d = new DateTime(2024, 3, 15, 8, 0, 0);
			string message;
			// With no time unit any length passes, even 0.3.
			Assert.True(TMTools.CheckWithTimeUnit(null, d, d, 0.3, out message));
			// With a step of 0.5, a length of 1.5 is three whole steps and passes, while 1.2 is
			// not a whole multiple and fails with the step named in the message.
			Assert.True(TMTools.CheckWithTimeUnit(Unit(1, 0.5, true, 0.5), d, d, 1.5, out message));
			Assert.False(TMTools.CheckWithTimeUnit(Unit(1, 0.5, true, 0.5), d, d, 1.2, out message));
			Assert.Equal("时长必须是0.5天的整数倍!", message);
			// A step of 0 with a minimum of 4 only checks the minimum: a length of 3 falls below
			// it, and the message names 4.
			Assert.False(TMTools.CheckWithTimeUnit(Unit(2, 0, true, 4), d, d, 3, out message));
			Assert.Equal("时长不能小于4小时!", message);
		}

		[Fact]
		public void BillTimesAndLengths()
		{
			DateTime begin = new DateTime(2024, 3, 15, 8, 0, 0);
			DateTime end = new DateTime(2024, 3, 16, 20, 0, 0);
			string message;
			Assert.True(TMTools.CheckDiffDatetime(begin, end, out message));
			Assert.False(TMTools.CheckDiffDatetime(end, begin, out message));
			Assert.Equal("截止时间必须晚于开始时间!", message);
			// Begin to end spans 36 hours, so code "03" expects 1.5 and code "01" expects 36.
			Assert.Equal(1.5, TMTools.GetTMDays("03", begin, end));
			Assert.Equal(36, TMTools.GetTMDays("01", begin, end));
			Assert.Equal(1.5, TMTools.DateDiff("d", begin, end));
			// An unknown interval code throws instead of returning a number.
			Assert.Throws<ArgumentException>(() => TMTools.DateDiff("x", begin, end));
		}

		[Fact]
		public void ReasonsMayNotCarryCharactersThatBreakTheBill()
		{
			Assert.True(TMTools.IsValidStr("事假 3天"));
			// Each listed character on its own makes a reason invalid, and the string is passed as
			// the assertion message so a failure shows which one.
			foreach (string bad in new[] { "a<b", "a>b", "a&b", "a'b", "a\"b", "[a]" })
				Assert.False(TMTools.IsValidStr(bad), bad);
		}

		[Fact]
		public void ListKeysComeQuotedOrBare()
		{
			// Quoted keys lose their quotes and a doubled quote inside becomes one, bare keys are
			// trimmed, and the trailing comma adds no empty key.
			Assert.Equal(new[] { "a", "b'c", "d" }, EntityBiz.SplitKeys("'a','b''c', d ,"));
			Assert.Empty(EntityBiz.SplitKeys(""));
		}

		[Fact]
		public void BillStatusesAreShownByName()
		{
			Assert.Equal("未提交", WorkFlowService.GetStatus("0"));
			// A leading space still maps to a name, and an unknown code gives an empty string.
			Assert.Equal("审批中", WorkFlowService.GetStatus(" 1"));
			Assert.Equal("审批未通过", WorkFlowService.GetStatus("3"));
			Assert.Equal("", WorkFlowService.GetStatus("9"));
		}

		[Fact]
		public void PhotoTypeIsToldByItsBytes()
		{
			Assert.Equal("image/gif", PsnPhoto.ImageType(new byte[] { (byte)'G', (byte)'I', (byte)'F', (byte)'8' }));
			Assert.Equal("image/png", PsnPhoto.ImageType(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }));
			Assert.Equal("image/jpeg", PsnPhoto.ImageType(new byte[] { 0xFF, 0xD8, 0xFF, 0xE0 }));
			// Null bytes give an empty type instead of throwing.
			Assert.Equal("", PsnPhoto.ImageType(null));
		}
	}
}
