/*
 * Ordered lookup path for the calc tree with a cursor: nodes read CurrentCalcParm, advance with
 * MoveToNext when they consume a step, and reset Point to revisit the same step for each sibling
 * they sum.
 */
using System.Collections;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CalcParmCollection
	{
		private string mTargetCode;
		private ArrayList mList = new ArrayList();
		private int mPoint = 0;

		public CalcParmCollection()
		{
		}

		public string TargetCode
		{
			get {return mTargetCode;}
		}

		public void Add(CalcParm obj)
		{
			// The last added Target-level parameter sets TargetCode, which caliber nodes use to
			// decide whether totalling is allowed.
			if(obj.NodeType == CalcNodeType.Target)
				mTargetCode = obj.Key;

			mList.Add(obj);
		}

		public IEnumerator GetEnumerator()
		{
			return mList.GetEnumerator();
		}

		public int Point
		{
			get {return mPoint;}
			set {mPoint = value;}
		}

		public void MoveToNext()
		{
			mPoint ++;
		}

		public CalcParm CurrentCalcParm
		{
			// No bounds check on the cursor: reading past the last step throws
			// ArgumentOutOfRangeException, and after Dispose any use throws because the list is
			// null.
			get {return (CalcParm)mList[mPoint];}
		}
		
		public void Dispose()
		{
			mList.Clear();
			mList = null;
		}
	}
}
