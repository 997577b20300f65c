/*
 * Holds the module name that the UIP classes pass to their base constructors, plus schema name
 * strings; the private constructor prevents instances.
 */
namespace SelsaRo.U8.BAS.UIP
{
	/// <summary>
	/// 基础档案列表
	/// </summary>
	internal class ConstDef
	{
		public const string ModuleName="BAS";
		public const string MP01001_Entry_HeadUIPSchema = "MP01001_EntryHead";
		public const string MP01001_Entry_DetailUIPSchema = "MP01001_EntryDetail";
		public const string MP01001_HeadUIPSchema = "MP01001_Head";
		public const string MP01001_DetailUIPSchema = "MP01001_Detail";

		private ConstDef()
		{
		}
	}
}
