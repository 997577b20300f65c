/*
 * Links an item code to a target group, with an input flag and a period type; HashKey combines the
 * two codes into one lookup key.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for ItemTargetGroup.
	/// </summary>
	public class ItemTargetGroup
	{
		private string cItemCode;
		private string cTargetGroup;
		private bool bInput;
		private BGEnum.PeriodType ePeriodType;

		public string ItemCode
		{
			get{return cItemCode;}
			set{cItemCode = value;}
		}

		public string TargetGroup
		{
			get{return cTargetGroup;}
			set{cTargetGroup = value;}
		}

		public string HashKey
		{
			// Joins the codes with an apostrophe, for example "A01" and "G1" give "A01'G1";
			// ItemTargetGroupCollection builds its keys the same way.
			get{return this.ItemCode+"'"+this.TargetGroup;}
		}

		public bool IsInput
		{
			get {return bInput;}
			set {bInput = value;}
		}

		public BGEnum.PeriodType PeriodType
		{
			get
			{
				return ePeriodType;
			}
			set
			{
				ePeriodType = value;
			}
		}

		public ItemTargetGroup()
		{
		}
	}
}
