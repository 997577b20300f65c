using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Util.SYDAFENFormula;
using SELSARO.SYDAFEN.Common.Modal.Query.Filters;
using SELSARO.SYDAFEN.Common.Util.SYDAFENFormula.Compute;
using SELSARO.SYDAFEN.Common.Util.SYDAFENFormula.Resolve;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessRules.Parse;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util.SYDAFENFormula.Convert;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for Devolve
	/// </summary>
	public class Devolve
	{
		/// <summary>
		/// An empty class with only a default constructor; unlike the other rule classes it does
		/// not derive from RuleBase.
		/// </summary>
		public Devolve()
		{
		}
	}
	 
}
