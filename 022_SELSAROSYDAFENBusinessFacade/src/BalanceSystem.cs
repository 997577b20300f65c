/*
 * Offsets a debtor consolidation item against a lender one for a single report and period. The
 * report's SampleAttrib row supplies the firm code. That code scopes two ConsolidateItemAccess
 * lookups, which fetch the display names of both items. The names, the codes and the remaining
 * options then go into BalanceAccess.Balance, whose BalanceData is returned. Each access object is
 * disposed in a finally block before the next one is created.
 */
using System.Data;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.DataAccess;

using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 业务门面Balance系统
    /// </summary>
    public class BalanceSystem :SystemBase
    {
	    public BalanceSystem(string AccConnStr) : base(AccConnStr)
        {
        }

        
		#region 抵消操作
		/// <summary>
		/// 抵消操作
		/// </summary>
		/// <param name="debtorItemCode">借方合并项目编码</param>
		/// <param name="lenderItemCode">贷方合并项目编码</param>
		/// <param name="firmCodeList">债务企业集合，英文逗号分隔，为空表示仅合操作</param>
		/// <param name="sampleID">报表ID</param>
		/// <param name="period">工作时期</param>
		/// <param name="isBalance">是否进行差额计算</param>
		/// <param name="balanceDeal">差额处理方式</param>
		/// <param name="strIsSelf">是否把集团自身的会计科目转换成合并项目</param>
		/// <param name="priorityFirmCode">优先企业</param>
		/// <returns>抵消的结果</returns>
		public BalanceData Balance(string debtorItemCode,string lenderItemCode,string firmCodeList,string sampleID,string period,string isBalance,string balanceDeal,string strIsSelf,string priorityFirmCode)
		{
			SampleAttribSystem sSampleAttrib=new SampleAttribSystem(GetAccConnStr());
			// sampleID arrives as text and is converted with SYDAFENString.ToInt for the attribute
			// lookup.
			SampleAttribData sampleAttrib=sSampleAttrib.GetSampleAttribByID(SYDAFENString.ToInt(sampleID));
			DataTable dtSampleAttrib=sampleAttrib.Tables["SampleAttrib"];
			// Only row 0 is read; a report with no SampleAttrib row makes this indexer throw
			// before any balancing takes place.
			string firmCode=SYDAFENString.ToString(dtSampleAttrib.Rows[0]["FirmCode"]);
			
			BalanceData brd=new SELSARO.SYDAFEN.Common.Data.BalanceData();//打印出的凭单数据
			string debtorItemName="";
			string lenderItemName="";
			
			ConsolidateItemAccess ciA=new ConsolidateItemAccess(firmCode,GetAccConnStr());
          
		
			try
			{
              // The name comes from row 0 of the first table; an unknown debtor code throws here,
              // and the finally block still disposes the access object.
              debtorItemName=SYDAFENString.ToString(ciA.GetConsolidateItemByCode(debtorItemCode).Tables[0].Rows[0]["ConsolidateItemName"]);
			}
			finally
			{
				if(ciA!=null)
					ciA.Dispose();
			}

			// A new access object is needed because the first one was disposed above.
			ciA=new ConsolidateItemAccess(firmCode,GetAccConnStr());
			try
			{
				lenderItemName=SYDAFENString.ToString(ciA.GetConsolidateItemByCode(lenderItemCode).Tables[0].Rows[0]["ConsolidateItemName"]);
			}			
			finally
			{
				if(ciA!=null)
					ciA.Dispose();
			}
			
            BalanceAccess bA = new BalanceAccess(GetAccConnStr());
			
			BalanceData result;
			
			try
			{
				// Both names travel alongside the codes; per the parameter note, an empty
				// firmCodeList means a merge-only run.
				result=bA.Balance(debtorItemCode,debtorItemName,lenderItemCode,lenderItemName,firmCodeList,sampleID,period,isBalance,balanceDeal,strIsSelf,priorityFirmCode);
			}
			finally
			{
				if(bA!=null)
					bA.Dispose();
			}

                return result;
            
        }
        #endregion


    }
}
