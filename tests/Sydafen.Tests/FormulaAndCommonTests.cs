/*
 * Calls formula helpers, string and enum utilities, encryption, DataSet binary serialization and
 * the tree builder directly. Each test builds its own inputs and shares no state with the others.
 * Coor2Alias is private, so it is called by reflection, and its filled argument is read back from
 * the argument array.
 */
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using Microsoft.Web.UI.WebControls;
using Xunit;

namespace Sydafen.Tests
{
	public class FormulaAndCommonTests
	{
		[Fact]
		public void RepeatedFormulaDoesNotStopTheOthers()
		{
			StringDictionary input = new StringDictionary();
			input.Add("N1", "1");
			input.Add("N2", "2");
			// N2 is listed twice, and both results must still equal their inputs.
			StringDictionary result = Calc.CalcExpression(input, new string[] { "N1", "N2", "N2" });
			Assert.Equal(1m, decimal.Parse(result["N1"]));
			Assert.Equal(2m, decimal.Parse(result["N2"]));
		}

		[Fact]
		public void FormulaNamedAfterAProductNameIsSeenAsUsingIt()
		{
			// N12 starts with N1, the target of the product formula. The asserts expect N12 in
			// DicMultiply and nothing in ArrAdd.
			FormulaClass f = new FormulaClass(new string[] { "N1=N2*N3", "N12=N1+N4" });
			Assert.True(f.DicMultiply.ContainsKey("N12"));
			Assert.Empty(f.ArrAdd);
		}

		[Fact]
		public void FormulasThatReferToEachOtherAreExpandedOnce()
		{
			StringDictionary formula = new StringDictionary();
			formula.Add("N1", "N2*N3");
			formula.Add("N2", "N1*N4");
			// N1 expands to N2*N3, the N2 in it expands to N1*N4, and the N1 inside that is left
			// as it is, giving ((N1*N4)*N3).
			Assert.Equal("((N1*N4)*N3)", new FormulaAnalyse(new string[] { "N1" }, formula).GetFormula()["N1"]);
		}

		// An audit formula's cell references are swapped for their aliases; one reference may start or end another.
		[Fact]
		public void AuditFormulaTakesTheAliasOfEachWholeCellReference()
		{
			StringDictionary aliasDic = new StringDictionary();
			aliasDic.Add("S!A1", "s1");
			aliasDic.Add("S!A12", "s2");
			aliasDic.Add("XS!A1", "s3");
			// The third slot is filled by the method. After Invoke it holds the aliases used, in
			// formula order.
			object[] args = { "S!A1+S!A12-XS!A1", aliasDic, null };
			string formula = (string)typeof(SELSARO.SYDAFEN.BusinessFacade.AuditResultSystem)
				.GetMethod("Coor2Alias", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(new SELSARO.SYDAFEN.BusinessFacade.AuditResultSystem(""), args);
			// Matching is by whole reference, so S!A1 is not replaced inside S!A12 or XS!A1.
			Assert.Equal("s1+s2-s3", formula);
			Assert.Equal(new[] { "s1", "s2", "s3" }, (string[])args[2]);
		}

		[Fact]
		public void ExtendedAnalysisTakesExpressionsWithSpaces()
		{
			FormulaAnalyseEx f = new FormulaAnalyseEx(new string[] { "N1 + N2" }, new StringDictionary());
			// The result is keyed by the expression with its spaces removed.
			Assert.Equal("N1+N2", f.GetFormula()["N1+N2"]);
		}

		[Fact]
		public void NumberBeyondIntRangeIsNoInt()
		{
			Assert.False(SYDAFENString.IsInt("99999999999"));
			// Eleven digits exceed the int range, and ToInt is expected to return -1 instead of
			// throwing.
			Assert.Equal(-1, SYDAFENString.ToInt("99999999999"));
		}

		[Fact]
		public void ChinesePasswordSurvivesEncryption()
		{
			EnDecryptStrings crypt = new EnDecryptStrings();
			Assert.Equal("合并密码1", crypt.DecryptString(crypt.EncryptString("合并密码1")));
		}

		[Fact]
		public void OneOffPeriodCodeRoundTrips()
		{
			Assert.Equal(SampleAttribEnum.AttribTypeEnum.Only, SampleAttribEnum.FindAttribTypeEnum("O"));
			// Both "O" and the Chinese one-off name map to Only, and Only maps back to "O".
			Assert.Equal("O", SampleAttribEnum.GetAttribTypeValue(SampleAttribEnum.FindAttribTypeEnum("一次性")));
		}

		[Fact]
		public void DraftDefinitionSurvivesBinarySerialization()
		{
			DefineDraftData data = new DefineDraftData();
			data.Tables["DraftDefine"].Rows.Add(new object[] { 1, "资产" });
			MemoryStream ms = new MemoryStream();
			new BinaryFormatter().Serialize(ms, data);
			ms.Position = 0;
			DefineDraftData copy = (DefineDraftData)new BinaryFormatter().Deserialize(ms);
			Assert.Equal("资产", copy.Tables["DraftDefine"].Rows[0]["DraftItemName"]);
		}

		[Fact]
		public void TreeTargetSetBeforeBuildGoesToTheView()
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("ID");
			dt.Columns.Add("FatherID");
			dt.Rows.Add("1", null);
			TreeViewBuilderByDataSet builder = new TreeViewBuilderByDataSet();
			builder.DT = dt;
			builder.NodeIdColumn = "ID";
			builder.ParentNodeIdColumn = "FatherID";
			builder.Target = "main";
			TreeView tv = new TreeView();
			builder.Build(tv);
			Assert.Equal("main", tv.Target);
		}
	}
}
