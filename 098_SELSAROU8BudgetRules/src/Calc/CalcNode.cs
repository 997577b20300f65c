/*
 * Base node of the calculation tree, holding a key, a two-slot value and text value, state flags,
 * a period range, an optional payload, a parent link and a lazily created child collection.
 * Lookups by parameter path and per-slot recalculation are virtual; this base returns 0 or an
 * empty string and only forwards CalcTarget to its children.
 */
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules.Calc
{
	public class CalcNode
	{
		private string mKey;
		private decimal[] mValue = new decimal[2]; //为报表展现的多维值，依据最小计算项有关，后加第二维值存放“新值”
        /// <summary>
        /// Text slots start as empty strings, not null, so readers of TextValue[0] such as the XML
        /// export can call ToString without a null check.
        /// </summary>
        private string[] mTextValue = new string[2]{ "", "" };
		private bool mIsEnd = false;
		private bool mIsCalced;
		private bool mIsRegulate;
        /// <summary>
        /// Nodes count as authorized unless cleared; tree and caliber lookups return 0 for a
        /// non-authorized child.
        /// </summary>
        private bool mIsAuthed = true;
		private int beginPeriod;
		private int endPeriod;
		private CalcNodeCollection mCalcNodes;
		private object mOtherData;
		private CalcNode parentnode;
          
        #region 属性
		public decimal[] Value
		{
			get {return mValue;}
			set {mValue = value;}
		}
        public string[] TextValue
        {
            get { return mTextValue; }
            set { mTextValue = value; }
        }
		public bool IsEnd
		{
			get {return mIsEnd;}
			set {mIsEnd = value;}
		}
		
		public string Key
		{
			get {return mKey;}
			set {mKey = value;}
		}

		public bool IsCalced
		{
			get {return mIsCalced;}
			set {mIsCalced = value;}
		}

		public bool IsRegulate
		{
			get {return mIsRegulate;}
			set {mIsRegulate = value;}
		}

		public int BeginPeriod
		{
			get {return beginPeriod;}
			set {beginPeriod = value;}
		}

		public int EndPeriod
		{
			get {return endPeriod;}
			set {endPeriod = value;}
		}

		public virtual decimal GetValue(CalcParmCollection parms,int valueindex)
		{
			return 0;
		}
        public virtual string GetTextValue(CalcParmCollection parms, int valueindex)
        {
            return "";
        }
		
		public CalcNodeCollection CalcNodes
		{
			// The child collection is created on first read, so callers can enumerate CalcNodes on
			// a leaf without a null check; setting null makes the next read create a fresh empty
			// one.
			get {if(mCalcNodes == null) {mCalcNodes = new CalcNodeCollection ();} return mCalcNodes;}
			set {mCalcNodes = value;}
		}

		public object OtherData
		{
			get {return mOtherData;}
			set {mOtherData = value;}
		}
		public CalcNode ParentNode
		{
			get {return parentnode;}
			set {this.parentnode = value;}
        }

        public bool IsAuthed
        {
            get { return mIsAuthed; }
            set { mIsAuthed = value; }
        }

        #endregion
        public CalcNode()
        {
        }
		
        /// <summary>
        /// Depth-first walk: the base node does nothing itself and passes the same value slot to
        /// each child in insertion order.
        /// </summary>
        public virtual void CalcTarget(int valueindex)
        {
            foreach (CalcNode objNode in CalcNodes)
            {
                objNode.CalcTarget(valueindex);
            }
        }

	}
}
