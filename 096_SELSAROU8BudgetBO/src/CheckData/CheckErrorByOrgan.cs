/*
 * Groups check errors under one organization by holding its code, its name and an error
 * collection; the collection stays null until set, because the constructor creates nothing.
 */
namespace SELSARO.U8.Budget.BO.CheckData
{
	/// <summary>
	/// CheckErrorByOrgan 的摘要说明。
	/// </summary>
	public class CheckErrorByOrgan
	{
		private string mOrganCode;
		private string mOrganName;
		private CheckErrorCollection mCheckErrorCollection;

		public CheckErrorByOrgan()
		{
		}


		public string OrganCode
		{
			get { return mOrganCode;}
			set { mOrganCode = value;}
		}

		public string OrganName
		{
			get {return mOrganName;}
			set {mOrganName = value;}
		}

		public CheckErrorCollection  CheckErrorCollectionWithOrgan
		{
			get{ return mCheckErrorCollection;}
			set{ mCheckErrorCollection = value;}
		}

	}
}
