/*
 * Maps a document id string, or an archive name, to a new data-access object for one capability,
 * such as querying, saving, auditing, opening, batch locking or closing. Each concrete class is
 * handed the shared static login. Callers choose the factory method for the interface they need,
 * and its switch picks the concrete class, so one class such as OrderDAC comes back typed as many
 * different interfaces. Every call builds a fresh instance and nothing is cached. Ids a switch
 * does not list throw, a few listed ids yield null, and several methods take no id and return one
 * fixed class.
 */
using System;
using System.Web;
using SelsaRo.U8.IM.Server.DAC;
using SelsaRo.U8.IM.Server.DAC.Interfaces;
using SelsaRo.U8.IM.Server.DAC.Service;
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.BusinessObject
{
	/// <summary>
	/// DAC工厂类,使用外观模式向外隐藏具体实现细节,直接提供DAC的实例
	/// </summary>
	public sealed class DACFactory
	{
		/// <summary>
		/// Every DAC built here receives this field's current value through its constructor.
		/// Nothing in this class assigns it, so it stays null until code in the same assembly sets
		/// it, and reassigning it does not change DACs already created.
		/// </summary>
		internal static LoginService login;
		#region IQueryDAC
		/// <summary>
		/// 取得单据操作的IQueryDAC实现的接口
		/// </summary>
		/// <param name="ObjectId">单据ID</param>
		/// <returns>IQueryDAC实现的接口</returns>
		public static IQueryDAC CreateQueryDAC(string ObjectId)
		{
			// Ten ids are recognised. A null or unlisted id falls to default and throws
			// ApplicationException, and matching is exact and case-sensitive, so "im23" is
			// rejected.
			switch (ObjectId)
			{
				case "IM23":// 订单
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				case "IM90":
					return new InvoiceDAC(login);
				case "IM91":
					return new UnInvoiceDAC(login);
				case "IM92":
					return new FeeInvoiceDAC(login);
				case "IM93":
					return new UnFeeInvoiceDAC(login);
				case "IM29":
					return new CalcDAC(login);
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login); 
				default:
					throw new ApplicationException("no such a DAC!!");
			}
		} 

		#endregion
		#region IPersistDAC
		/// <summary>
		/// 取得单据操作的IPersistDAC实现的接口
		/// </summary>
		/// <param name="ObjectId">单据ID</param>
		/// <returns>IPersistDAC实现的接口</returns>
		public static IPersistDAC CreatePersistDAC(string ObjectId)
		{
			// The id-to-class table is the same as in CreateQueryDAC, so each listed class must
			// implement both IQueryDAC and IPersistDAC. Adding an id to one switch does not add it
			// to the other.
			switch (ObjectId)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				case "IM90":
					return new InvoiceDAC(login);
				case "IM91":
					return new UnInvoiceDAC(login);
				case "IM92":
					return new FeeInvoiceDAC(login);
				case "IM93":
					return new UnFeeInvoiceDAC(login);
				case "IM29":
					return new CalcDAC(login);
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login); 
				default:
					throw new ApplicationException("no such a DAC!!");
			}
		}

		#endregion
		#region IAuditDAC
		/// <summary>
		/// 取得审核的IAuditDAC实现的接口
		/// </summary>
		/// <param name="ObjectId">单据ID</param>
		/// <returns>IAuditDAC实现的接口</returns>
		public static IAuditDAC CreateAuditDAC(string ObjectId) 
		{
			// This accepts fewer ids than the query switch: IM25, IM26 and IM27 throw here even
			// though CreateQueryDAC accepts them.
			switch (ObjectId)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM28" :
					return new CreditDAC(login);
				// IM29 is accepted but yields null instead of an instance, so callers must
				// null-check the result before use.
				case "IM29":
					return null;
				case "IM90":
					return new InvoiceDAC(login);
				case "IM91":
					return new UnInvoiceDAC(login);
				case "IM92":
					return new FeeInvoiceDAC(login);
				case "IM93":
					return new UnFeeInvoiceDAC(login);
				default:
					throw new ApplicationException("no such a DAC!!");
			}
		} 

		/// <summary>
		/// 取得单据操作的IOrderAuditDAC实现的接口
		/// </summary>
		/// <param name="ObjectId">单据ID</param>
		/// <returns>IOrderAuditDAC实现的接口</returns>
		public static IOrderAuditDAC CreateOrderAuditDAC(string ObjectId)
		{
			// Every call returns a new OrderDAC, and no id check is made here.
			return new OrderDAC(login);
		}
		#endregion
		#region IOpenDAC
		/// <summary>
		/// 取得打开接口的IOpenDAC实现的接口
		/// </summary>
		/// <param name="ObjectId">单据ID</param>
		/// <returns>IOpenDAC实现的接口</returns>
		public static IOpenDAC CreateOpenDAC(string ObjectId)
		{
			// Only IM23, IM28 and IM25–IM27 get instances here. IM90–IM93 throw, although they
			// have query and audit DACs.
			switch(ObjectId)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				// As in CreateAuditDAC, IM29 gives null rather than an exception.
				case "IM29":
					return null;
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login);
				default:
					throw new ApplicationException("no such a DAC!!");
			}
		} 
		#endregion
		#region IArchiveDAC
		/// <summary>
		/// 取得档案操作的IArchiveDAC实现的接口
		/// </summary>
		/// <param name="archiveName">档案名称</param>
		/// <returns>IArchiveDAC实现的接口</returns>
		public static IArchiveDAC CreateArchiveDAC(string archiveName)
		{
			// Lower-casing makes the match case-insensitive, so "Inventory" and "INVENTORY" both
			// reach InventoryDAC. A null name throws NullReferenceException from ToLower before
			// the switch is reached.
			switch (archiveName.ToLower())
			{
				case "inventory":
					return new InventoryDAC(login);
				default:
					throw new ApplicationException("no such a DAC!!");
 
			} 
		} 
		#endregion

		#region IEnum
		/// <summary>
		/// 取得枚举读取的IEnumDAC实现的接口
		/// </summary>
		/// <returns></returns>
		public static IEnumDAC CreateEnumDAC()
		{
			// This takes no id: the same EnumDAC class serves every caller, with one new instance
			// per call.
			return new EnumDAC(login);
		}

		#endregion

		#region 单据关联接口
		/// <summary>
		/// 理算单据操作接口
		/// </summary>
		/// <returns></returns>
		public static ISettlementDAC CreateSettlementDAC()
		{ 
			// Any exception the SettlementDAC constructor throws is replaced by an
			// ApplicationException with a fixed message, so the original type, message and stack
			// trace do not reach the caller.
			try
			{
				return new SettlementDAC(login);
			}
			catch (Exception) 
			{ 
				throw new ApplicationException("no such a DAC!!");
			}
		}

		#endregion


		/// <summary>
		/// Only IM23 and IM28 are supported. Unlike most methods here, an unknown id throws
		/// ArgumentException, which does not derive from ApplicationException, so a handler
		/// catching ApplicationException will not catch it.
		/// </summary>
		public static IBatchLockDAC CreateBatchLockDAC(string objectid)
		{
			switch (objectid)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				default:
					throw new ArgumentException("No such a DAC!", "objectId");
			}
 
		}

		/// <summary>
		/// This uses the same two ids and the same ArgumentException behaviour as
		/// CreateBatchLockDAC.
		/// </summary>
		public static IBatchAuditDAC CreateBatchAuditDAC(string objectid)
		{
			switch (objectid)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				default:
					throw new ArgumentException("No such a DAC!", "objectId");
			}
		}

		public static IBatchCloseDAC CreateBatchCloseDAC(string ObjectId)
		{
			// IM90 and IM29 are recognised but return null, while IM91–IM93 are not listed and
			// throw, so callers see two different outcomes for ids outside the supported set.
			switch(ObjectId)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				case "IM90":
					return null;
				case "IM29":
					return null;
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login);
				default:
					throw new ApplicationException("no such a DAC!!");
 
			}
		}

		/// <summary>
		/// 订单业务关闭使用DAC
		/// </summary>
		/// <returns></returns>
		public static IOrderBatchCloseDAC CreateOrderBarchCloseDAC(string objectid)
		{
			// Unlike CreateBatchCloseDAC, this does not offer CreditDAC (IM28). The IM25–IM27
			// classes must implement IOrderBatchCloseDAC as well as IBatchCloseDAC.
			switch (objectid)
			{
				case "IM23":
					return new OrderDAC(login);
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login); 
				default:
					throw new ApplicationException("no such a DAC!!");
			}
		}
		/// <summary>
		/// This takes no id and returns a fresh VoucherServiceDAC on each call.
		/// </summary>
		public static IVoucherServiceDAC CreateVoucherServiceDAC()
		{
			return new VoucherServiceDAC(login);
		}

		/// <summary>
		/// 单据参照接口
		/// </summary>
		/// <returns></returns>
		public static IReferDAC CreateIReferDAC(string objectId)
		{
			// IM92 is absent here, so it throws even though IM90, IM91 and IM93 succeed. This
			// exception's message differs from the other switches'.
			switch (objectId)
			{ 
				case "IM23":
					return new OrderDAC(login);
				case "IM28":
					return new CreditDAC(login);
				case "IM90":
					return new InvoiceDAC(login);
				case "IM91":
					return new UnInvoiceDAC(login);
				case "IM93":
					return new UnFeeInvoiceDAC(login);
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login); 
				default:
					throw new ApplicationException("no such a IReferDAC!!");
			}		
		}

		/// <summary>
		/// 订单上游支持能回写的单据DAC
		/// </summary>
		/// <returns></returns>
		public static IOrderWriteBackDAC CreateOrderWriteBackDAC()
		{
			// OrderDAC is also returned below as ILockDAC and IVendorInventoryPriceDAC, so it
			// implements all three interfaces as well as the ones above.
			return new OrderDAC(login);
		}

		/// <summary>
		/// 到货单回写到货通知单之dac
		/// </summary>
		/// <returns></returns>
		public static IArrivalWriteBackDAC CreateArrivalWriteBackDAC()
		{
			// ArrivalDAC is the only IArrivalWriteBackDAC this factory produces.
			return new  ArrivalDAC(login);
		}

		/// <summary>
		/// 创建锁的接口
		/// </summary>
		/// <param name="objectId"></param>
		/// <returns></returns>
		public static ILockDAC CreateLockDAC(string objectId)
		{
			// Every call returns a new OrderDAC, and no id check is made.
			return new OrderDAC(login);
		}

		/// <summary>
		/// 供应商存货单价的接口
		/// </summary>
		/// <returns></returns>
		public static IVendorInventoryPriceDAC CreateVendorInventoryPriceDAC()
		{
			return new OrderDAC(login);
		}

		/// <summary>
		/// 批号回填
		/// </summary>
		/// <returns></returns>
		public static IBackFillDAC CreateBackFillDAC()
		{
			    // Like CreateCurrentStockDAC below, this has no switch and returns one fixed class
			    // bound to login.
			    return new BackFillDAC(login);
		}

		/// <summary>
		/// 即时库存查询
		/// </summary>
		/// <returns></returns>
		public static ICurrentStockDAC CreateCurrentStockDAC()
		{
			return new CurrentStockDAC(login);
		}

		/// <summary>
		/// 检查计划处理所对应的DAC
		/// </summary>
		/// <returns></returns>
		public static ICheckDAC CreateCheckDAC(string ObjectId)
		{
			// Only IM25–IM27 are supported. IM23 and IM28 throw here even though most other
			// methods accept them.
			switch (ObjectId)
			{
				case "IM25":
					return new ArrivalDAC(login);
				case "IM26":
					return new UnArrivalDAC(login);
				case "IM27":
					return new RejectDAC(login);
				default:
					throw new ApplicationException("no such a DAC!!");
 
			}
 
		}

	}
}
