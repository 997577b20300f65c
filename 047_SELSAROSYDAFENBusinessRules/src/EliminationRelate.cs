/*
 * Maintains offset relations (抵消关系) for one offsetting firm by passing inserts, updates, state
 * changes and deletes to EliminationRelateAccess. Insert and Update first assert that the
 * EliminationRelate table has at least one row. Delete runs in order: it collects the firm's
 * sample IDs, checks whether any voucher in those samples uses the relation, removes such
 * vouchers, and only then deletes the relation. Each step opens a fresh access object for
 * myFirmID.
 */
using System.Data;
using System.Resources;  
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessRules
{
	/// <summary>
	/// 抵消关系表的维护功能（Insert/Update/Delete)
	/// </summary>
	public class EliminationRelate : RuleBase
	{
		#region 抵消单位ID和资源管理identifier
		/// <summary>
		/// Passed as the firm argument to every EliminationRelateAccess and to the sample-ID lookup
		/// in Delete.
		/// </summary>
		private string myFirmID;
		System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#endregion
        
		#region Construct
		
		/// <summary>
		/// 构造方法
		/// </summary>
		/// <param name="FirmID"></param>
		public EliminationRelate(string FirmID,string AccConnStr):base(AccConnStr)
		{
			myFirmID = FirmID;
		}

		#endregion
		#region Insert Update Delete

		/// <summary>
		/// 插入功能
		/// </summary>
		/// <param name="erData"></param>
		/// <returns>是否插入成功</returns>
		public bool Insert(EliminationRelateData erData)
		{
			// An empty table fails the assertion with the Relate.InsertError message and never
			// reaches the access layer.
			ApplicationAssert.CheckCondition(erData.Tables["EliminationRelate"].Rows.Count > 0, resMgr.GetString("Relate.InsertError"), ApplicationAssert.LineNumber);

			using(EliminationRelateAccess eraccess = new EliminationRelateAccess(myFirmID,GetAccConnStr()))
			{
				return eraccess.InsertEliminationRelate(erData);
			}
		}

		/// <summary>
		/// 更新功能
		/// </summary>
		/// <param name="erData"></param>
		/// <returns>是否更新成功</returns>
		public bool Update(EliminationRelateData erData, string stamp)
		{
			// The stamp is passed with the data so the access layer can compare it against the
			// stored row.
			ApplicationAssert.CheckCondition(erData.Tables["EliminationRelate"].Rows.Count > 0, resMgr.GetString("Relate.UpdateError"), ApplicationAssert.LineNumber);

			using(EliminationRelateAccess eraccess = new EliminationRelateAccess(myFirmID,GetAccConnStr()))
			{
				return eraccess.UpdateEliminationRelate(erData,stamp);
			}
		}

		/// <summary>
		/// 修改状态
		/// </summary>
		/// <param name="nEliminationRelateID"></param>
		/// <returns>是否修改状态成功</returns>
		public bool SetState(int nEliminationRelateID, int state, string stamp)
		{
			// The access call's return value is not passed on; true comes back whenever no
			// exception leaves the call.
			using(EliminationRelateAccess eraccess = new EliminationRelateAccess(myFirmID,GetAccConnStr()))
			{
				eraccess.SetState(nEliminationRelateID, state, stamp);
			}
			return true;
		}

		/// <summary>
		/// 删除功能
		/// </summary>
		/// <param name="nEliminationRelateID"></param>
		/// <returns>是否删除成功</returns>
		public bool Delete(int nEliminationRelateID, string stamp)
		{
			// resultIsUsedByVoucher starts true, so a relation that no voucher uses goes straight
			// on to the relation delete.
			bool isUsedByVoucher = false;
			bool resultIsUsedByVoucher = true;
			string[] sampleIDAry = new string[0];
            using(SampleAttribAccess sampleAccess = new SampleAttribAccess(GetAccConnStr()))
			{
				// Every sample of the firm is searched, so a voucher in any of them blocks a plain
				// delete.
				sampleIDAry = sampleAccess.GetAllSampleIDArrayByFirmCode(myFirmID);
			}

			using(EliminationRelateAccess eraccess = new EliminationRelateAccess(myFirmID,GetAccConnStr()))
			{
				isUsedByVoucher = eraccess.IsUsedERByVoucher(sampleIDAry, nEliminationRelateID);
			}
			// Used case: the vouchers tied to the relation are deleted first; if that returns
			// false, Delete returns false and the relation stays.
			if(isUsedByVoucher)
			{
				using(EliminationRelateAccess eraccess = new EliminationRelateAccess(myFirmID,GetAccConnStr()))
				{
					resultIsUsedByVoucher = eraccess.DeleteVoucherByER(sampleIDAry, nEliminationRelateID);
				}
			}
			if(resultIsUsedByVoucher)
			{
				using(EliminationRelateAccess eraccess = new EliminationRelateAccess(myFirmID,GetAccConnStr()))
				{
					resultIsUsedByVoucher = eraccess.DeleteEliminationRelate(nEliminationRelateID,stamp);
				}
			}
			else
				return false;

			// Result of the relation delete itself, reached only after the voucher step succeeded
			// or was not needed.
			return resultIsUsedByVoucher;
			
		}
		#endregion

	}
}
