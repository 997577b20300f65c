using System;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;



namespace SelsaRo.U8.BO.BE
{
    /// <summary>
    /// 定义BomBE使用的统一的接口
    /// </summary>
    public interface IBomEntity : IBaseBom, IDocMasterUserDefinedItems
	{	
        //------------------------------------
        //实体属性
        //------------------------------------
		int BomId		{ get; }		       //BOM 编号
		/// <summary>
		/// ECN request linked to this BOM.
		/// </summary>
		EcnApplyItem EcnApply { get;}          //ECN申请单 编号
		/// <summary>
		/// BOM type has a setter.
		/// </summary>
		EnumBOMCatalogType BomType{ get;set;}	       //BOM类型
		/// <summary>
		/// The current state and the original state are kept apart, so a state change can be
		/// compared with where it started.
		/// </summary>
		EnumBomState BomState { get; set; }//单据状态（当前）
        EnumBomState OrgBomState { get; set; } //单据状态（原始）
        /// <summary>
        /// Print template for the voucher.
        /// </summary>
        int VoucherTemplateID                  //单据打印模板
        {
            get;
            set;
        }

		//------------------------------------
		// 普通属性
		//------------------------------------
        /// <summary>
        /// 封存人
        /// </summary>
		String CloseUser		    { get;set; }
        /// <summary>
        /// 封存日期
        /// </summary>
		DateTime CloseDate		    { get;set; }
        /// <summary>
        /// 封存时间
        /// </summary>
		DateTime CloseTime		    { get;set; }
        /// <summary>
        /// 释放人
        /// </summary>
		String RelsUser 	        { get;set; }
        /// <summary>
        /// 释放日期
        /// </summary>
		DateTime RelsDate 	        { get;set; }
        /// <summary>
        /// 释放时间
        /// </summary>
		DateTime RelsTime 	        { get;set; }		
	}
}
