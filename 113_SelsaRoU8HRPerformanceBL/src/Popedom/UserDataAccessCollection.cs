/*
 * An ArrayList that also carries one PopedomValue for the whole collection; the value starts at
 * PopedomValue.No until a caller sets it.
 */
using System.Collections ;

namespace SelsaRo.U8.HR.Performance.BL.Popedom
{
	public class UserDataAccessCollection:System.Collections.ArrayList 
	{
		private PopedomValue _CollectionPopedomValue=PopedomValue.No;

		public UserDataAccessCollection()
		{
		}

		public PopedomValue CollectionPopedomValue
		{
			get
			{
				return _CollectionPopedomValue;
			}
			set
			{
				_CollectionPopedomValue=value;
			}
		}
	}
}
