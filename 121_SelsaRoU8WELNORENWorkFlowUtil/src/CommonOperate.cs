/*
 * Routes workflow callbacks to voucher-specific executors by voucher type code, through a lazily
 * created single instance. Codes other than "EC21" and "MO21" are ignored without error.
 */
using System;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.WELNOREN.WorkFlow.Util
{
	/// <summary>
	/// 常用非静态动作集合
	/// </summary>
	public class CommonOperate
	{
		/// <summary>
		/// 构造私有化
		/// </summary>
		private CommonOperate()
		{
		}
        [System.Runtime.InteropServices.DllImport("user32")] 
        public static extern int ReplyMessage(Int32 lReply);

        private static CommonOperate __singleton = null;
		/// <summary>
		/// 获得类对象的实例
		/// </summary>
		public static CommonOperate Instance
		{
			get
			{
				// The instance is created on the first read of Instance and reused afterwards; the
				// private constructor leaves this as the only way to get one.
				if(__singleton == null) 
					__singleton = new CommonOperate();
				return __singleton;
			}
		}

        /// <summary>
        /// 更新工作流审批状态
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="docCode"></param>
        /// <param name="VoucherId"></param>
        /// <param name="verifyState"></param>
        /// <param name="context"></param>
        public void UpdateFlowState(string VoucherType, string docCode,int VoucherId, int verifyState, SelsaRo.U8.WELNOREN.WorkFlow.Util.U8Context context)
        {
            // The match is exact and case-sensitive. For "EC21" docCode is passed through to the
            // executor, and for "MO21" it is not used.
            switch (VoucherType)
            {
                case "EC21":
                    ECNExecutor.BFEcnApply_UpdateWorkFlowState(VoucherId, docCode, verifyState, context);
                    break;
                case "MO21":
                    MOMExecutor.BFMom_UpdateWorkFlowState(VoucherId, verifyState, context);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 增加流程审批次数
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="docCode"></param>
        /// <param name="voucherId"></param>
        /// <param name="context"></param>
        public void IncreaseReturnCount(string voucherType, string docCode, int voucherId, U8Context context)
        {
            switch (voucherType)
            {
                case "EC21":
                    ECNExecutor.BFEcnApply_RejectApply(voucherId, docCode, context);
                    break;
                case "MO21":
                    // For "MO21", docCode must carry the code and an inner id joined by '&':
                    // "M001&7" gives docCode "M001" and id 7. Without '&', indexing [1] throws
                    // IndexOutOfRangeException, and a non-numeric id makes Convert.ToInt32 throw
                    // FormatException.
                    string[] voucherCodeArr = docCode.Split('&');
                    docCode = voucherCodeArr[0];
                    int processOrderMadeInnerId = Convert.ToInt32(voucherCodeArr[1]);
                    MOMExecutor.BFMomProcess_Reject(voucherId, docCode, processOrderMadeInnerId, context);
                    break;
                default:
                    break;
            }
        }

	}
}
