/*
 * Declares an empty class with nothing but a parameterless constructor.
 */
using System.Web;
using System.Web.Security;


namespace SELSARO.SYDAFEN.Common.Data
{
	public class CodeData
	{
		public CodeData()
		{
		}
	}
}
