/*
 * Declares a public class with only an empty parameterless constructor and no state.
 */
using System.Data.SqlClient;
using System.Resources;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
namespace SELSARO.SYDAFEN.DataAccess
{
	public class DevolveAccess
	{
		public DevolveAccess()
		{			
		}		
	}
}
