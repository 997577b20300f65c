/*
 * Wraps queries and updates of elimination and regulate vouchers for one sample. Each public
 * method first asserts its arguments and then hands the call to a lower layer built from the
 * account connection string that SystemBase holds. Reads go to an EliminationVoucherAccess object
 * that is disposed in a finally block after its one query. The manual insert, update and status
 * change go to the business-rules EliminationVoucher instead. Instance-based methods key vouchers
 * by instanceID, and the regulate-voucher methods key them by a non-empty during string. Every
 * method shares one fallback: if the sample ID fails the integer test, a CommonException loaded
 * with error number AbnormalError is thrown.
 */
using System.Resources;

using SELSARO.SYDAFEN.SystemFramework;
using UserException = SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.DataAccess;

namespace SELSARO.SYDAFEN.BusinessFacade
{
	public class EliminationVoucherSystem: SystemBase
	{
		/// <summary>
		/// 表达式结果不正确
		/// </summary>
		private const long AbnormalError = 3000;
		/// <summary>
		/// Resource manager from the shared SYDAFEN resources; each assertion below takes its
		/// message text from it by key, such as "Error.SampleIDIsNullError".
		/// </summary>
		System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#region constructor and destructor

		/// <summary>
		/// Stores nothing itself; the connection string goes to SystemBase, and each method reads
		/// it back through GetAccConnStr when it builds its access or rules object.
		/// </summary>
		public EliminationVoucherSystem(string AccConnStr) : base(AccConnStr)
		{
		}

		#endregion

		#region public mathod definition

		/// <summary>
		/// Fetches one elimination voucher identified by sample, instance, firm, sort and voucher
		/// code, asserting every argument before any access object is created.
		/// </summary>
		public EliminationVoucherData GetSingleEliminationVoucherBySortCodeAndInstance(
			int sampleID,
			int instanceID,
			string firmCode,
			string voucherSort,
			string voucherCode)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(instanceID > 0, resMgr.GetString("Error.InstanceIDIsNullError"), ApplicationAssert.LineNumber);
			// voucherSort must be exactly "A" or "M"; the comparison is case-sensitive, so "a"
			// does not pass.
			ApplicationAssert.CheckCondition((voucherSort == "A" || voucherSort == "M"), resMgr.GetString("Error.VoucherSortIsError"), ApplicationAssert.LineNumber);
			// voucherCode is a string but must parse to a positive number through
			// SYDAFENString.GetInt, so "0" or a non-numeric code is rejected here.
			ApplicationAssert.CheckCondition(SYDAFENString.GetInt(voucherCode) > 0, resMgr.GetString("Error.VoucherCodeIsError"), ApplicationAssert.LineNumber);
			// Only the empty string is rejected here; a null firmCode passes this comparison.
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			// sampleID is an int already asserted positive; it is turned into text and tested with
			// IsInt, and only a failed test leads to the else branch that throws.
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			// Starts as an empty data object and is replaced by the access result before it is
			// returned.
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				// Created before the try, so the finally block covers the query call and the
				// access object is disposed whether the query returns or throws.
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetSingleEliminationVoucherBySortCodeAndInstance(
						sampleID,
						instanceID,
						firmCode,
						voucherSort,
						voucherCode);
					return dt;
				}
				finally
				{
					// s is assigned before the try begins, so this test only guards the Dispose
					// call.
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				// The exception is filled from error number AbnormalError (3000) before it is
				// thrown, so callers get that error instead of an empty result.
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}

		/// <summary>
		/// Returns the bottom voucher for an instance and sort; it takes no voucher code, so only
		/// sort, firm and the two IDs are asserted.
		/// </summary>
		public EliminationVoucherData GetBottomEliminationVoucherByInstanceAndSort(
			int sampleID,
			int instanceID,
			string firmCode,
			string voucherSort)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(instanceID > 0, resMgr.GetString("Error.InstanceIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition((voucherSort == "A" || voucherSort == "M"), resMgr.GetString("Error.VoucherSortIsError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetBottomEliminationVoucherByInstanceAndSort(
						sampleID,
						instanceID,
						firmCode,
						voucherSort);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}
		
		/// <summary>
		/// Browse summary for one instance and firm; no sort or code is involved, so only the two
		/// IDs and firmCode are asserted before the same dispose-in-finally query.
		/// </summary>
		public EliminationVoucherData GetVoucherSumDataForBrowseByInstance(
			int sampleID,
			int instanceID,
			string firmCode)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(instanceID > 0, resMgr.GetString("Error.InstanceIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetVoucherSumDataForBrowseByInstance(
						sampleID,
						instanceID,
						firmCode);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}

		}

		/// <summary>
		/// Same checks and access pattern as the summary query above, but reads the schedule data
		/// for the instance and firm.
		/// </summary>
		public EliminationVoucherData GetVoucherScheduleByInstance(
			int sampleID,
			int instanceID,
			string firmCode)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(instanceID > 0, resMgr.GetString("Error.InstanceIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetVoucherScheduleByInstance(
						sampleID,
						instanceID,
						firmCode);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}

		}

		/// <summary>
		/// Inserts a manual elimination voucher through the business-rules EliminationVoucher
		/// rather than the access layer, after asserting the sample ID and that data is not null.
		/// The rules object is created per call and is not disposed here, and its bool result is
		/// returned as is.
		/// </summary>
		public bool InsertSingleManualEliminationVoucher(int sampleID, EliminationVoucherData data)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			if(isInt)
			{
				EliminationVoucher s = new EliminationVoucher(GetAccConnStr());
				return s.InsertSingleManualEliminationVoucher(sampleID, data);
			}
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}

		/// <summary>
		/// Mirrors the insert with the same two assertions, handing the data to the rules layer's
		/// update method and returning its bool result.
		/// </summary>
		public bool UpdateSingleManualEliminationVoucher(int sampleID, EliminationVoucherData data)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(data != null, resMgr.GetString("Error.UpdateEliminationVoucherDataIsNull"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			if(isInt)
			{
				EliminationVoucher s = new EliminationVoucher(GetAccConnStr());
				return s.UpdateSingleManualEliminationVoucher(sampleID, data);
			}
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}		
		}

		/// <summary>
		/// Sets the status of one manual voucher, identified by eliminationVoucherID, and returns
		/// the string the rules layer produces; voucherTimeStamp is passed through unchanged with
		/// the status.
		/// </summary>
		public string UpdateSingleManualEliminationVoucherStatus(
			int sampleID, 
			int eliminationVoucherID, 
			string status, 
			string voucherTimeStamp)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(eliminationVoucherID > 0, resMgr.GetString("Error.VoucherIDIsNullError"), ApplicationAssert.LineNumber);
			// status accepts exactly "T" or "F"; any other text, including lowercase, fails this
			// check.
			ApplicationAssert.CheckCondition(status == "T" || status == "F", resMgr.GetString("Error.VoucherStatusIsError"), ApplicationAssert.LineNumber);
			// Unlike the firmCode checks, the time stamp is tested against null, so an empty
			// string passes.
			ApplicationAssert.CheckCondition(voucherTimeStamp != null, resMgr.GetString("Error.VoucherTimeStampIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			if(isInt)
			{
				EliminationVoucher s = new EliminationVoucher(GetAccConnStr());
				return s.UpdateSingleManualEliminationVoucherStatus(sampleID, eliminationVoucherID, status, voucherTimeStamp);
			}
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}	
		}

		/// <summary>
		/// Regulate-voucher lookup keyed by a during string instead of an instance ID; during and
		/// firmCode must both be non-empty, and the sort and code rules match the instance-based
		/// single-voucher lookup.
		/// </summary>
		public EliminationVoucherData GetSingleRegulateVoucherBySortCodeAndFirmCode(
			int sampleID,
			string during,
			string firmCode,
			string voucherSort,
			string voucherCode)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition((voucherSort == "A" || voucherSort == "M"), resMgr.GetString("Error.VoucherSortIsError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(SYDAFENString.GetInt(voucherCode) > 0, resMgr.GetString("Error.VoucherCodeIsError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
			// As with firmCode, only "" is rejected; a null during passes.
			ApplicationAssert.CheckCondition(during != "", resMgr.GetString("Error.DuringIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetSingleRegulateVoucherBySortCodeAndFirmCode(
						sampleID,
						during,
						firmCode,
						voucherSort,
						voucherCode);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}

		/// <summary>
		/// Bottom regulate voucher for a during, firm and sort; like the instance-based bottom
		/// lookup, it takes no voucher code.
		/// </summary>
		public EliminationVoucherData GetBottomRegulateVoucherBySortCodeAndFirmCode(
			int sampleID,
			string during,
			string firmCode,
			string voucherSort)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition((voucherSort == "A" || voucherSort == "M"), resMgr.GetString("Error.VoucherSortIsError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(during != "", resMgr.GetString("Error.DuringIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetBottomRegulateVoucherBySortCodeAndFirmCode(
						sampleID,
						during,
						firmCode,
						voucherSort);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}
		
		/// <summary>
		/// Browse summary keyed by firm and during rather than instance; the assertions cover
		/// sampleID, firmCode and during only.
		/// </summary>
		public EliminationVoucherData GetVoucherSumDataForBrowseByFirmCodeAndDuring(
			int sampleID,
			string during,
			string firmCode)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(during != "", resMgr.GetString("Error.DuringIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetVoucherSumDataForBrowseByFirmCodeAndDuring(
						sampleID,
						during,
						firmCode);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}

		/// <summary>
		/// Schedule data keyed by firm and during; it uses the same checks and dispose-in-finally
		/// pattern as the summary method above.
		/// </summary>
		public EliminationVoucherData GetVoucherScheduleByFirmCodeAndDuring(
			int sampleID,
			string during,
			string firmCode)
		{
			ApplicationAssert.CheckCondition(sampleID > 0, resMgr.GetString("Error.SampleIDIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(firmCode != "", resMgr.GetString("Error.FirmCodeIsNullError"), ApplicationAssert.LineNumber);
			ApplicationAssert.CheckCondition(during != "", resMgr.GetString("Error.DuringIsNullError"), ApplicationAssert.LineNumber);

			bool isInt;
			isInt = SYDAFENString.IsInt(SYDAFENString.ToString(sampleID));
			EliminationVoucherData dt = new EliminationVoucherData();
			if(isInt)
			{
				EliminationVoucherAccess s = new EliminationVoucherAccess(GetAccConnStr());
				try
				{
					dt = s.GetVoucherScheduleByFirmCodeAndDuring(
						sampleID,
						during,
						firmCode);
					return dt;
				}
				finally
				{
					if(s != null)
					{
						s.Dispose();
					}
				}
			}		
			else
			{
				UserException.CommonException commonEx = new UserException.CommonException();
				commonEx.FindErrorByNumber(AbnormalError);
				throw commonEx;				
			}
		}
		#endregion

	}
}
