/*
 * Read-only holder for one enum type's parallel arrays of display strings, integer values and key
 * strings, as GetDisplayData builds it.
 */
namespace SelsaRo.U8.WELNOREN.DP.DisplayEnum
{
	public class EnumListData
	{
		private string[] __displayData;
		private int[] __valueData;
		private string[] __keyData;

		public EnumListData (string[] disps, int[] vals, string[] keys)
		{
			__displayData = disps;
			__valueData = vals;
			__keyData = keys;
		}

		public string[] DisplayData
		{
			get { return __displayData; }
		}

		public int[] ValueData
		{
			get { return __valueData; }
		}

		public string[] KeyData
		{
			get { return __keyData; }
		}
	}
}
