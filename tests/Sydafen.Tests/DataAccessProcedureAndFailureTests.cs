/*
 * Tests data access classes against a connection string that points at a closed local port. One
 * test only inspects the SQL text that an access class generates. The others expect the failed
 * connection to surface as CommonException. SameFailureTwice runs one call twice on the same
 * instance and requires the second failure to have the first one's exception type.
 */
using System;
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using Xunit;

namespace Sydafen.Tests
{
	public class DataAccessProcedureAndFailureTests
	{
		// Nothing listens on port 1, so every connection fails at once.
		private const string NoServer = "Data Source=127.0.0.1,1;Initial Catalog=UFDATA_001_2024;User ID=sa;Password=x;Connect Timeout=2";

		[Fact]
		public void GeneratedProceduresDeleteContentBeforeSurfaceAndStoreTheVoucherPeriod()
		{
			SampleEditData data = new SampleEditData();
			DataRow row = data.Tables["SampleAlias"].NewRow();
			// SheetAttribID 5 and sort id "3" combine into the table name Content_3_5. Its DELETE
			// must appear before the one on Surface_3.
			row["SheetAttribID"] = 5;
			data.Tables["SampleAlias"].Rows.Add(row);
			SampleEditAccess access = new SampleEditAccess(NoServer);
			string sql = access.GetDeleteConsolidateDataBySortProcedure("3", data);
			Assert.True(sql.IndexOf("DELETE FROM Content_3_5") < sql.IndexOf("DELETE FROM Surface_3"));
			Assert.Contains("FirmCode,FirmName,During)", access.GetEVInsertBatchVoucherProcedure("3"));
		}

		[Fact]
		public void FirmOfTheLastLevelHasNoChildFirms()
		{
			// codes take one digit a level, zeros fill the levels below: 1234 is at the fourth and last
			Assert.Equal(0, new CompanyAccess(NoServer).GetChildFirm("1234").Tables["Company"].Rows.Count);
		}

		[Fact]
		public void FailedConnectionIsReportedAsTheAccessError()
		{
			Assert.Throws<CommonException>(() => new DefineFormulaAccess(NoServer).UpdateFormulaData("1", new SampleFormulaData()));
			Assert.Throws<CommonException>(() => new PurchaseAccess(NoServer).GetPurchase("001", 0, 20));
		}

		[Fact]
		public void SecondCallOnOneInstanceFailsLikeTheFirst()
		{
			AuditResultData result = new AuditResultData();
			result.Tables["HB_AuditResult"].Rows.Add(result.Tables["HB_AuditResult"].NewRow());
			AuditResultAccess resultAccess = new AuditResultAccess(NoServer);
			SameFailureTwice(() => resultAccess.InsertAuditResultData(result));

			AuditFormulaData formula = new AuditFormulaData();
			formula.Tables["HB_AuditFormula"].Rows.Add(formula.Tables["HB_AuditFormula"].NewRow());
			AuditFormulaDefineAccess formulaAccess = new AuditFormulaDefineAccess(NoServer);
			SameFailureTwice(() => formulaAccess.InsertAuditFormulaData(formula));

			SampleAttribAccess attribAccess = new SampleAttribAccess(NoServer);
			SameFailureTwice(() => attribAccess.LoadSampleAttribByID(1));

			ReportAccess reportAccess = new ReportAccess(NoServer);
			SameFailureTwice(() => reportAccess.GetSurfaceData("1", "1"));
		}

		private static void SameFailureTwice(Action call)
		{
			// Record.Exception returns the thrown exception, or null if the call returns normally,
			// without ending the test.
			Exception first = Record.Exception(call);
			Exception second = Record.Exception(call);
			Assert.NotNull(first);
			// When the second call does not throw, comparing against null makes the assert fail
			// instead of raising NullReferenceException.
			Assert.Equal(first.GetType(), second == null ? null : second.GetType());
		}
	}
}
