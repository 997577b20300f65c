/*
 * Holds a genre's code, name, end flag, source number and stamp as plain settable properties. It
 * serves ISortItem consumers through SortItemCode and SortItemName, which read GenreCode and
 * GenreName on every access.
 */
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for Genre.
	/// </summary>
	public class Genre: ISortItem
	{
		#region cGenreCode属性
		private string mGenreCode;
		public string GenreCode
		{
			get
			{
				return mGenreCode;
			}
			set
			{
				mGenreCode = value;
			}
		}
		#endregion

		#region cGenreName属性
		private string mGenreName;
		public string GenreName
		{
			get
			{
				return mGenreName;
			}
			set
			{
				mGenreName = value;
			}
		}
		#endregion

		#region bEnd属性
		private bool mEnd;
		public bool End
		{
			get
			{
				return mEnd;
			}
			set
			{
				mEnd = value;
			}
		}
		#endregion

		#region nSource属性
		private int mSource;
		public int Source
		{
			get
			{
				return mSource;
			}
			set
			{
				mSource = value;
			}
		}
		#endregion

		#region cStamp属性
		private string mStamp;

		public string Stamp
		{
			get
			{
				return mStamp;
			}
			set
			{
				mStamp = value;
			}
		}
		#endregion


		#region ISortItem 成员

		/// <summary>
		/// Read-only view of GenreCode with no field of its own, so any later change to GenreCode
		/// shows up here at once.
		/// </summary>
		public string SortItemCode
		{
			get
			{
				return GenreCode;
			}
		}

		public string SortItemName
		{
			get
			{
				return GenreName;
			}
		}

		#endregion
	}
}
