/*
 * Declares a class whose only member is an empty parameterless constructor, so creating it does
 * nothing and it holds no state.
 */
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// Summary description for Devolve
	/// </summary>
	public class Devolve
	{
		public Devolve()
		{
		}
	}
	 
}
