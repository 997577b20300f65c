/*
 * Serves purchase records for a firm. Paged and single lookups, counts, firm names and
 * duplicate-date checks read through PurchaseAccess in using blocks, while adding, modifying,
 * applying and deleting go through the Purchase business-rule object. The page size is read once
 * from system parameters in the constructor and reused by every paged query on the instance. ID
 * arguments are checked with ApplicationAssert before any database work starts.
 */
using System;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;


namespace SELSARO.SYDAFEN.BusinessFacade
{
	
	public class PurchaseSystem : SystemBase
	{		
		/// <summary>
		/// Holds 0 only until the constructor replaces it with the configured number of lines per
		/// page.
		/// </summary>
		private int nLineNumPerPage =0;
		ResourceManager  resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;		
		/// <summary>
		/// 构造函数
		/// </summary>
		public PurchaseSystem(string AccConnStr):base(AccConnStr){
			
			// GetAccConnStr is usable here because the base constructor has already stored the
			// connection string. A parameter change made later is not seen by this instance.
			this.nLineNumPerPage = new SYDAFENSysParaSystem(GetAccConnStr()).LineNumPerPage;		
		}
		
		/// <summary>
		/// 取得所有进货信息
		/// </summary>
		/// <returns>PurchaseDataSet</returns>
		public PurchaseData GetPurchases(string FirmID, int  pageNo)
		{			
			// Accepts -1 as well as page numbers from 0; the value is forwarded to PurchaseAccess
			// together with the cached page size.
			ApplicationAssert.CheckCondition(pageNo >= -1 , resMgr.GetString("Error.PageNoError"),ApplicationAssert.LineNumber);
            
			using(PurchaseAccess purchaseAccess=new PurchaseAccess(GetAccConnStr()))
			{
				return purchaseAccess.GetPurchase(FirmID,pageNo,this.nLineNumPerPage);
			}			
		}

		/// <summary>
		/// 查询进货详细信息
		/// </summary>
		/// <returns>PurchaseDataSet</returns>
		public PurchaseData GetPurchaseByPurchaseID(int  PurchaseID)
		{			
			ApplicationAssert.CheckCondition(PurchaseID > 0, resMgr.GetString("Error.RoleIDError"),ApplicationAssert.LineNumber);
            
			using(PurchaseAccess purchaseAccess=new PurchaseAccess(GetAccConnStr()))
			{
				return purchaseAccess.GetPurchaseByPurchaseID(PurchaseID);
			}			
		}

		/// <summary>
		/// 增加进货状态
		/// </summary>
		/// <param name="paramList">进货信息</param>
		/// <returns>增加成功:true 失败:false</returns>
		public bool AddPurchase(System.Collections.ArrayList paramList)
		{
			// Returns true whenever AddPurchase returns normally; failures reach the caller only
			// as exceptions.
			new Purchase(GetAccConnStr()).AddPurchase(paramList);
			return true;
		}

		/// <summary>
		/// 修改进货单位、日期
		/// </summary>
		/// <param name="paramList">进货信息</param>
		public void ModifyPurchase(System.Collections.ArrayList paramList)
		{				
			new Purchase(GetAccConnStr()).ModifyPurchase(paramList);
		}

		/// <summary>
		/// 进货启用操作
		/// </summary>
		/// <param name="PurchaseID">进货ID</param>
		public bool ApplyPurchase(int  PurchaseID)
		{			
			// ApplyPurchase and Delete both require a positive ID before a Purchase rule object is
			// built.
			ApplicationAssert.CheckCondition(PurchaseID > 0, resMgr.GetString("Error.RoleIDError"),ApplicationAssert.LineNumber);
			return new Purchase(GetAccConnStr()).ApplyPurchase(PurchaseID);
		}

		/// <summary>
		/// 进货个数
		/// </summary>
		/// <returns>int</returns>
		public  int GetPurchaseCount(string firmID)
		{
			using(PurchaseAccess purchaseAccess = new PurchaseAccess(GetAccConnStr()))
			{
				return purchaseAccess.GetPurchaseCount(firmID);
			}			
		}

		/// <summary>
		/// 删除进货信息
		/// </summary>
		/// <returns>删除成功true 删除失败：false</returns>
		public bool Delete(int nPurchaseID)
		{			
			ApplicationAssert.CheckCondition(nPurchaseID > 0, resMgr.GetString("Error.RoleIDError"),ApplicationAssert.LineNumber);
			return new Purchase(GetAccConnStr()).Delete(nPurchaseID);
		}

		/// <summary>
		/// 根据进货公司编码获得进货公司名称
		/// </summary>
		/// <param name="firmID">进货公司编码</param>
		/// <returns></returns>
		public string GetFirmName(string firmID)
		{
			using(PurchaseAccess purchaseAccess = new PurchaseAccess(GetAccConnStr()))
			{
				return purchaseAccess.GetFirmName(firmID);
			}	
		}

		/// <summary>
		/// 查询当前进货日期是否重复
		/// </summary>
		/// <param name="firmID">进货公司编码</param>
		/// <param name="PurchaseDate">进货日期</param>
		/// <returns></returns>
		public bool GetSameDate(string firmID,DateTime PurchaseDate)
		{
			using(PurchaseAccess purchaseAccess = new PurchaseAccess(GetAccConnStr()))
			{
				return purchaseAccess.GetSameDate(firmID,PurchaseDate);
			}
		}
	}
}
