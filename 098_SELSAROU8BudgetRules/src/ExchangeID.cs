/*
 * Gathers the string identifiers for data-exchange operations, grouped by the comments into
 * downward and upward transfers; every constant's value equals its own name.
 */
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// Because these are const fields, their values are copied into calling assemblies at compile
	/// time, so changing one requires rebuilding the callers.
	/// </summary>
	public class ExchangeID
	{
		//下传
		public const string BasicArchiveDown = "BasicArchiveDown";
		public const string OrganDown = "OrganDown";
		public const string BgSystemDown = "BgSystemDown";
		public const string FormulaDown = "FormulaDown";
		public const string HypothesisDown = "HypothesisDown";
		public const string BudgetDataDown = "BudgetDataDown";
		public const string GoalDataDown = "GoalDataDown";
		public const string AuditMsgDown = "AuditMsgDown";
		public const string RegulateDown = "RegulateDown";
		
		
		//新增
		public const string ItemDown = "ItemDown";
		public const string ItemTypeDown = "ItemTypeDown";
		public const string GenreDown = "GenreDown";
		public const string RefFormulaDown = "RefFormulaDown";
		public const string BudgetFormulaDown = "BudgetFormulaDown";
		public const string ItemFormulaDown = "ItemFormulaDown";
		public const string FormFormulaDown = "FormFormulaDown";
		public const string RegulateAuditDown = "RegulateAuditDown";
		public const string FormOrganDown = "FormOrganDown";


		//上传
		public const string BasicArchiveUp = "BasicArchiveUp";
		public const string BudgetDataUp = "BudgetDataUp";
		public const string GoalDataUp = "GoalDataUp";
		public const string RegulateUp = "RegulateUp";
        //新增
        public const string FactDataUp = "FactDataUp";
        

		/// <summary>
		/// The class holds no instance state; its constants are reached through the type name.
		/// </summary>
		public ExchangeID()
		{
		}

	}
}
