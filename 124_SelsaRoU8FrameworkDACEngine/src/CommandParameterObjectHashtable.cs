using System;
using System.Collections;
using System.Data.SqlClient;

namespace SelsaRo.U8.Framework.DAC.Engine
{
	/// <summary>
	/// The Hashtable for storing CommandParameter objects.
	/// </summary>
	internal class CommandParameterObjectHashtable:Hashtable
	{
		/// <summary>
		/// Convert CommandParameter objects stored in CommandParameterObjectHashtable to an array of SqlParameter.
		/// </summary>
		/// <returns>An array of SqlParameter.</returns>
		public SqlParameter[] ToArray()
		{
			// Slots whose value is not a SqlParameter end up null. The order follows Hashtable
			// enumeration, not insertion order.
			SqlParameter[] sParameterArray=new SqlParameter[Count];
			int iCounter=0;
			foreach(DictionaryEntry de in this)
			{
				sParameterArray[iCounter++]=(de.Value as SqlParameter);
			}
			return sParameterArray;
		}
	}
}
