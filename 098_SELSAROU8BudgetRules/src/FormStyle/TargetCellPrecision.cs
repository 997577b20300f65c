/*
 * Stores a cell position, a number of decimal places and a separator flag, all set by the
 * constructor.
 */
namespace SELSARO.U8.Budget.Rules.FormStyle
{
	/// <summary>
	/// Plain holder: the properties read and write the three fields with no checks.
	/// </summary>
	public class TargetCellPrecision
	{
		private int pos;
		private int precision;
		private bool bSeparator;
		
		public int CellPos
		{
			get
			{
				return pos;
			}
			set
			{
				pos = value;
			}
		}
		public int Precision
		{
			get
			{
				return precision;
			}
			set
			{
				precision = value;
			}
		}
		public bool IsSeparator
		{
			get
			{
				return bSeparator;
			}
			set
			{
				bSeparator = value;
			}
		}

		public TargetCellPrecision(int pos,int precision,bool bSeparator)
		{
			this.pos = pos;
			this.precision = precision;
			this.bSeparator = bSeparator;
		}
	}
}
