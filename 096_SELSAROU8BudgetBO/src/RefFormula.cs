/*
 * FormulaBase subclass that adds nothing and only runs the base constructor.
 */
namespace SELSARO.U8.Budget.BO
{
	using System.Data.SqlClient;
	using SELSARO.U8.Budget.SystemFramework.Utility;
	
	public class RefFormula : FormulaBase
	{
		
		public RefFormula() : base()
		{
		}
		
	}
}
