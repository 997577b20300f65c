/*
 * Pairs an item code with a target code and carries the item group, a period type, an input-point
 * flag and a display name for the target.
 */
using PeriodType = SELSARO.U8.Budget.BO.BGEnum.PeriodType;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// ItemTarget 的摘要说明。
	/// </summary>
	public class ItemTarget
	{
        private string cItemCode;

        private string cItemGroup;

        private string cTargetCode;

        private PeriodType ePeriodType;

        private bool bInputPoint;

        private string cTargetShowName;

		public ItemTarget()
		{
		}

        /// <summary>
        /// The group, display name, input flag and period type keep their defaults: null, null,
        /// false and the enum's zero value.
        /// </summary>
        public ItemTarget(string itemCode, string targetCode) {
            cItemCode = itemCode;
            cTargetCode = targetCode;
        }

        public string ItemCode {
            get { return cItemCode; }
            set { cItemCode = value; }
        }

        public string ItemGroup {
            get { return cItemGroup; }
            set { cItemGroup = value; }
        }

        public string TargetCode {
            get { return cTargetCode; }
            set { cTargetCode = value; }
        }

        /// <summary>
        /// Joins the two codes with a comma; for example, "A01" and "T2" give "A01,T2". No other
        /// property affects it, and a comma inside a code can make two different pairs produce the
        /// same key.
        /// </summary>
        public string HashKey {
            get { return ItemCode + "," + TargetCode; }
        }

        public PeriodType PeriodType {
            get { return ePeriodType; }
            set { ePeriodType = value; }
        }


        public bool IsInputPoint {
            get { return bInputPoint; }
            set { bInputPoint = value; }
        }


        public string TargetShowName {
            get { return cTargetShowName; }
            set { cTargetShowName = value; }
        }
	}
}
