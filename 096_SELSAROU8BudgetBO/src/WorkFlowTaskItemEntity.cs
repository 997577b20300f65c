/*
 * Entity holding the fields of one workflow task item, all as plain strings. getEntityPrimaryKey
 * returns the task id, the value stored through CTK_ID.
 */
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.BO
{
	public class WorkFlowTaskItemEntity:EntityBase
	{

		string taskid;
		string taskname;
		string userid;
		string vouchertype;
		string vouchercode;
		string voucherid;
		string account;
		string taskstate;
		string tasktype;
		string taskyear;


		public override object getEntityPrimaryKey()
		{
			
			{
				// This returns the field that CTK_ID sets, so the key is null until CTK_ID is
				// assigned.
				return taskid;
			}
		}
		public string CTK_ID
		{
			get{return taskid;}
			set{taskid = value;}
		}
		public string CTK_Name
		{
			get{return taskname;}
			set{taskname = value;}
		}
		public string cUserID
		{
			get{return userid;}
			set{userid = value;}
		}
		public string cVoucherType
		{
			get{return vouchertype;}
			set{vouchertype = value;}
		}
		/// <summary>
		/// ExtendField3 reads and writes the vouchercode field, so the voucher code is reached only
		/// through this property.
		/// </summary>
		public string ExtendField3
		{
			get{return vouchercode;}
			set{vouchercode = value;}
		}
		public string cVoucherID
		{
			get{return voucherid;}
			set{voucherid = value;}
		}
		public string cAccountID
		{
			get{return account;}
			set{account = value;}
		}
		public string CTK_State
		{
			get{return taskstate;}
			set{taskstate = value;}
		}
		public string cTaskType
		{
			get{return tasktype;}
			set{tasktype = value;}
		}
		/// <summary>
		/// Every field, TaskYear included, is a string stored without parsing or checks, so any
		/// text is kept exactly as given.
		/// </summary>
		public string TaskYear
		{
			get{return taskyear;}
			set{taskyear = value;}
		}



	} // end of the class
}
