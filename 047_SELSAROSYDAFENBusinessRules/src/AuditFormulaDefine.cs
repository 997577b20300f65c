/*
 * Saves audit formula definitions through AuditFormulaDefineAccess. Each save opens a fresh access
 * object inside a using block, so it is disposed before the boolean result is returned.
 */
using System;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;		
namespace SELSARO.SYDAFEN.BusinessRules
{
	public class AuditFormulaDefine : RuleBase
	{
		//构造函数
		public AuditFormulaDefine(string AccConnStr) : base(AccConnStr)
		{
		}
		#region 增加公式
		public bool Insert(AuditFormulaData ds)
		{
			bool bRes=false;
			// The access object lives only for this call, and its boolean result is returned
			// unchanged.
			using(AuditFormulaDefineAccess afda=new AuditFormulaDefineAccess(this.GetAccConnStr()))
			{
				bRes=afda.InsertAuditFormulaData(ds);
			}
			return bRes;
		}
		#endregion

		#region 编辑公式
		public bool Update(AuditFormulaData ds)
		{
			bool bRes=false;
			string formulaID=Convert.ToString(ds.Tables[0].Rows[0]["FormulaID"]);
			using(AuditFormulaDefineAccess afda=new AuditFormulaDefineAccess(this.GetAccConnStr()))
			{
                bRes = afda.UpdateAuditFormulaData(ds);
			}
			return bRes;
		}
		#endregion

		#region 审核
		public AuditResultData Audit(string sampleID,string reportFirmCode, string period)
		{
			return new AuditResultData();

		}
		#endregion

		#region 批量审核
		public AuditResultData BatAudit(string sampleID , string period , string[] firmList)
		{
			return new AuditResultData();
		}
		#endregion


	}
}
