/*
 * One step of a lookup path through the calc tree: the node level it targets, the key to pick at
 * that level, and for caliber levels the caliber key that must match the collection's CaliberKey.
 */
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CalcParm
	{
		private CalcNodeType mNodeType;
		private string mCaliberKey;
		private string mKey;
		private BGEnum.PeriodType mPeriodType;

		public CalcParm()
		{
		}

		public CalcNodeType NodeType
		{
			get {return mNodeType;}
			set {mNodeType = value;}
		}

		public string Key
		{
			get {return mKey;}
			set {mKey = value;}
		}

		public string CaliberKey
		{
			get {return mCaliberKey;}
			set {mCaliberKey = value;}
		}

		public BGEnum.PeriodType PeriodType
		{
			get {return mPeriodType;}
			set {mPeriodType = value;}
		}
	}
}
