using System;
using UFIDA.U8.HR.Framework.EM;
namespace UFIDA.U8.HR.Framework.Entity
{
	///<summary>
	///假期余额实体
	///</summary>	

    [Serializable]
	public class hr_tm_VacRate : EntityManaged
	{		
		///<summary>
		///iRecordId
		///</summary>
		public EntityItem iRecordId{ get { return Items["iRecordId"]; } }
		///<summary>
		///cPsn_Num
		///</summary>
		public EntityItem cPsn_Num{ get { return Items["cPsn_Num"]; } }
		///<summary>
		///vDepCode
		///</summary>
		public EntityItem vDepCode{ get { return Items["vDepCode"]; } }
		///<summary>
		///cYear
		///</summary>
		public EntityItem cYear{ get { return Items["cYear"]; } }
		///<summary>
		///cVacType
		///</summary>
		public EntityItem cVacType{ get { return Items["cVacType"]; } }
		///<summary>
		///dBeginDate
		///</summary>
		public EntityItem dBeginDate{ get { return Items["dBeginDate"]; } }
		///<summary>
		///dEndDate
		///</summary>
		public EntityItem dEndDate{ get { return Items["dEndDate"]; } }
		///<summary>
		///nTotal
		///</summary>
		public EntityItem nTotal{ get { return Items["nTotal"]; } }
		///<summary>
		///nRested
		///</summary>
		public EntityItem nRested{ get { return Items["nRested"]; } }
		///<summary>
		///vRemark
		///</summary>
		public EntityItem vRemark{ get { return Items["vRemark"]; } }
		///<summary>
		///pk_hr_tm_VacRate
		///</summary>
		public EntityItem pk_hr_tm_VacRate{ get { return Items["pk_hr_tm_VacRate"]; } }
		///<summary>
		///nStatus1
		///</summary>
		public EntityItem nStatus1{ get { return Items["nStatus1"]; } }
		///<summary>
		///vStatus2
		///</summary>
		public EntityItem vStatus2{ get { return Items["vStatus2"]; } }
		///<summary>
		///bLastFlag
		///</summary>
		public EntityItem bLastFlag{ get { return Items["bLastFlag"]; } }
		///<summary>
		///vBalanceMoth
		///</summary>
		public EntityItem vBalanceMoth{ get { return Items["vBalanceMoth"]; } }
		///<summary>
		///bCanceled
		///</summary>
		public EntityItem bCanceled{ get { return Items["bCanceled"]; } }
		///<summary>
		///bDisable
		///</summary>
		public EntityItem bDisable{ get { return Items["bDisable"]; } }
		///<summary>
		///nInitDoneVac
		///</summary>
		public EntityItem nInitDoneVac{ get { return Items["nInitDoneVac"]; } }
		///<summary>
		///nDelDataVac
		///</summary>
		public EntityItem nDelDataVac{ get { return Items["nDelDataVac"]; } }
		///<summary>
		///nDoneVac
		///</summary>
		public EntityItem nDoneVac{ get { return Items["nDoneVac"]; } }
		///<summary>
		///nBalancedVac
		///</summary>
		public EntityItem nBalancedVac{ get { return Items["nBalancedVac"]; } }
		///<summary>
		///nVacRete
		///</summary>
		public EntityItem nVacRete{ get { return Items["nVacRete"]; } }
		///<summary>
		///nHasDeducted
		///</summary>
		public EntityItem nHasDeducted{ get { return Items["nHasDeducted"]; } }
		///<summary>
		///bBalance
		///</summary>
		public EntityItem bBalance{ get { return Items["bBalance"]; } }
		/// <summary>
		/// One leave-balance row per person, year and leave type over the begin and end dates.
		/// nTotal, nRested and the done, balanced and deducted fields hold related amounts, but the
		/// shown code neither computes them nor keeps them consistent with one another. Unlike the
		/// other entities, the status pair here is numeric nStatus1 with text vStatus2, and the
		/// last-row flag is spelled bLastFlag, so generic code that reads these fields must use
		/// this table's names.
		/// </summary>
		public hr_tm_VacRate()
			:base()
		{
		}
	}
}
