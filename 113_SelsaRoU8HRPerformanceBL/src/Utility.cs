/*
 * Reports whether a value converts to float; any conversion exception means false, and null
 * converts to 0, so it counts as a number.
 */
using System;
using System.Data.SqlClient;

namespace SelsaRo.U8.HR.Performance.BL
{
	public class Utility
	{
		public static bool IsNum(object val)
		{ 
			try
			{ 
				Convert.ToSingle(val);
				return true;
			}
			catch
			{ 
				return false;
			}
		}
	}
}
