/*
 * Declares the read and write surface shared by BOM component objects, covering the part
 * reference, routing, dates, quantity and substitutes. The part reference, quantity, routing
 * option and warehouse collection are read-only here, so callers change them through the returned
 * objects or through the settable id properties such as ComponentId and OptionsId.
 */
using System;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BO.BE
{
    public interface IComponentProperty
	{	
        //------------------------------------
        //实体属性
        //------------------------------------
		int OpComponentId		    { get; } //BomOpComponent 编号
        int SortSeq                 { get; set; } //序号
        string OpSeq                { get; set; } //工序行号
        int ComponentId             { get; set; } //物料 编号
        PartRefItem ComponentPart	{ get; } //物料 编号对应的物料
		bool ByproductFlag          { get; set; } //副产品标识
		EnumProductType ProductType	{ get; set; } //产品类型
		DateTime EffBegDate         { get; set; } //生效日期
		DateTime EffEndDate         { get; set; } //失效日期		
		decimal CompScrap           { get; set; } //材料清单--子件--损耗率
		EnumFVFlag FVFlag	        { get; set; } //固定/变动标识		
        ComponentQty ComponentQty   { get; } //材料清单--子件--数量
        int OptionsId               { get; set; }//工艺路线-- 结构： ID -- 工艺路线   
        ComponentOption ComponentOpt{ get; } //工艺路线-- 结构： ID -- 工艺路线
        ComponentLocCollection ComponentLocs { get; } //领料仓库
		String Remark { get; set; }                 //备注
        /// <summary>
        /// Substitutes and SubFlag can only be read; substitution is managed through the returned
        /// collection.
        /// </summary>
        ComponentSubstituteCollection Substitutes { get; }
        bool SubFlag { get; }
        void SetPartId( string invCode , string[] freeItem );
    }
}
