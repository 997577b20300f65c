/*
 * Declares an empty class with only a parameterless constructor and no other members.
 */
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SELSARO.SYDAFEN.Common.Util
{
	public class ValidatorFunction
	{
		public ValidatorFunction()
		{
		}
	}
}
